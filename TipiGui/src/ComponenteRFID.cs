/*
 * Connects one card reader to a staff or customer login, and hands each card value it reads to
 * listeners as an event. The constructor picks staff or customer mode from the control's style.
 * Inizializza then reads the global settings and builds a private device with a 500 ms retry
 * timer, unless the settings point to a shared, always-active reader. AttesaLettura and
 * SospendiLettura start and stop waiting for a card. With a private device, the timer retries the
 * device's own wait. With the shared reader, the component only subscribes or unsubscribes its
 * handler. Calls are expected in this order: constructor, Inizializza, then AttesaLettura and
 * SospendiLettura as needed, and Chiudi last.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

using ComFacadeGUI.FacadeComune;
using ComFacadeGUI.FacadeComune.Protocollo;
using IdentifyDeviceLib;
using TipiGui;
using Utility;
using Utility.FormInstall;

namespace TipiGui
{
    /// <summary>
    /// Binds one card reader to a named target, either for staff login (Personale) or customer
    /// login (Clienti). Each read value is passed on through the Lettura event.
    /// </summary>
    public class ComponenteRFID
    {
        /// <summary>
        /// The sender passed to listeners is this component, not the underlying device, so one
        /// handler can tell several components apart by Nome or NomeTarget.
        /// </summary>
        public delegate void OnLetturaEventHandler(ComponenteRFID sender, object letturaEventArg);
        /// <summary>
        /// The error arguments carry only a type and a message, built in mIdentifyDevice_OnErrore.
        /// </summary>
        public delegate void OnErroreEventHandler(ComponenteRFID sender, ControlloRFID.ErroreLettoreEventArgs e);

        public enum EnumTipoAutenticazione
        {
            Personale,
            Clienti
        }

        /// <summary>
        /// Nessuno whenever card login is switched off for the authentication type of this
        /// component, even if a reader type is configured.
        /// </summary>
        public EnumTipoCodiceTessera TipoCodiceTessera
        {
            get
            {
                EnumTipoCodiceTessera tipoLettore = EnumTipoCodiceTessera.Nessuno;

                // Each branch requires both the matching authentication type and its own enable
                // flag. A Personale component never reads the customer settings, and a Clienti
                // component never reads the staff ones. Example: with customer login enabled and
                // TipoCodiceTesseraClienti set to NFCSH1102, a Clienti component returns
                // NFCSH1102, while a Personale component returns Nessuno if staff login is off.
                if ((TipoAutenticazione == EnumTipoAutenticazione.Clienti) && (ImpostazioniGenerali.IsAttivaLoginCodiceTesseraClienti))
                {
                    tipoLettore = ImpostazioniGenerali.TipoCodiceTesseraClienti;
                }
                else if ((TipoAutenticazione == EnumTipoAutenticazione.Personale) && (ImpostazioniGenerali.IsAttivaLoginCodiceTessera))
                {
                    tipoLettore = ImpostazioniGenerali.TipoCodiceTessera;
                }

                return tipoLettore;
            }
        }

        public EnumTipoAutenticazione TipoAutenticazione
        {
            get { return mTipoAutenticazione; }
        }

        public string Nome
        {
            get { return mNome; }
        }

        public string NomeTarget
        {
            get { return mNomeTarget; }
        }

        private EnumTipoAutenticazione mTipoAutenticazione;
        private string mNome;
        private string mNomeTarget;

        /// <summary>
        /// Holds only a device this component created in Inizializza. It stays null when card login
        /// is off, when the shared reader is used, or when setting up a Delegate device fails
        /// before the instance exists.
        /// </summary>
        private IdentifyDevice mIdentifyDevice = null;
        /// <summary>
        /// Counts failed timer ticks since the last AttesaLettura, which resets it to zero.
        /// </summary>
        private int tentativiIdentifyDevice = 0;
        /// <summary>
        /// Created only together with a private device and never started before AttesaLettura.
        /// Because this is a Windows Forms timer, its Tick runs on the UI thread, so ticks do not
        /// overlap with the other UI-thread calls into this component.
        /// </summary>
        private Timer mTimerIdentifyDevice;

        public event OnLetturaEventHandler Lettura;
        protected void OnLettura(object letturaEventArg)
        {
            // With no subscribers the read value is simply dropped.
            if (Lettura != null)
            {
                Lettura(this, letturaEventArg);
            }
        }

        public event OnErroreEventHandler Errore;
        protected void OnErrore(ControlloRFID.ErroreLettoreEventArgs e)
        {
            if (Errore != null)
            {
                Errore(this, e);
            }
        }

        /// <summary>
        /// When oggetto or its style is missing, or the style is not one of the two handled,
        /// mTipoAutenticazione keeps the enum default, Personale.
        /// </summary>
        public ComponenteRFID(string nome, string nomeTarget, ComControllo oggetto)
        {
            mNome = nome;
            mNomeTarget = nomeTarget;
            if (oggetto != null)
            {
                object valore = oggetto.Proprieta[ProprietaCampo.Stile];
                if (valore != null)
                {
                    // The stored property value is unboxed straight to StileRfid. Any other style
                    // value matches no case and leaves the default in place.
                    switch ((StileRfid)valore)
                    {
                        case StileRfid.Generico:
                            mTipoAutenticazione = EnumTipoAutenticazione.Clienti;
                            break;
                        case StileRfid.Personale:
                            mTipoAutenticazione = EnumTipoAutenticazione.Personale;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Retries starting the wait on the device every timer tick. The timer stops on the first
        /// success, and also when there is no device. It stops after the 11th failure: 11 ticks of
        /// 500 ms is about 5.5 seconds.
        /// </summary>
        private void mTimerIdentifyDevice_Tick(object sender, EventArgs e)
        {
            try
            {
                if (mIdentifyDevice != null)
                {
                    // A throw from the device's AttesaLettura skips the Stop below and lands in
                    // the catch, so the timer keeps ticking for the next attempt.
                    mIdentifyDevice.AttesaLettura();
                }
                mTimerIdentifyDevice.Stop();
            }
            catch
            {
                tentativiIdentifyDevice++;

                //se tento per 5 secondi fermo il timer
                if (tentativiIdentifyDevice > 10)
                {
                    mTimerIdentifyDevice.Stop();
                }
            }
        }

        public void Inizializza()
        {
            // Must run before AttesaLettura. Without it no private device or timer exists, and
            // AttesaLettura can act only in the shared-reader branches.
            switch (mTipoAutenticazione)
            {
                case EnumTipoAutenticazione.Personale:

                    InizializzaLettoreTesserePersonale();
                    break;

                case EnumTipoAutenticazione.Clienti:
                   
                    InizializzaLettoreTessereClienti();
                    break;
            }
        }

        /// <summary>
        /// Creates a private device only when login with a staff card is enabled. With an
        /// always-active reader, Combiphoto and Delegate create nothing here, and the shared reader
        /// is used in AttesaLettura instead.
        /// </summary>
        private void InizializzaLettoreTesserePersonale()
        {
            // When staff card login is disabled, nothing is created and the fields stay null. The
            // component can then react only through the shared-reader branches of AttesaLettura.
            if (ImpostazioniGenerali.IsAttivaLoginCodiceTessera)
            {
                switch (ImpostazioniGenerali.TipoCodiceTessera)
                {
                    case EnumTipoCodiceTessera.Nessuno:
                        break;
                    case EnumTipoCodiceTessera.OrdercardDriver:
                        // The whole staff configuration string is passed to the device unchanged,
                        // unlike Combiphoto and Delegate, which split it on '|'.
                        mIdentifyDevice = new OrdercardDriver();
                        mIdentifyDevice.Inizializzazione(ImpostazioniGenerali.ConfigurazioneCodiceTessera);
                        mIdentifyDevice.Lettura += new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);

                        mTimerIdentifyDevice = new Timer();
                        // Sets the gap between retries. The first attempt also waits one interval
                        // after Start, because a Windows Forms timer fires its first Tick after
                        // the interval, not at once.
                        mTimerIdentifyDevice.Interval = 500;
                        mTimerIdentifyDevice.Tick += new EventHandler(mTimerIdentifyDevice_Tick);
                        break;
                    case EnumTipoCodiceTessera.CartaElettronicaSH5526:
                        mIdentifyDevice = new IdentifyDeviceLib.RFIDs.RFIDSerialeUsb();
                        mIdentifyDevice.Inizializzazione(ImpostazioniGenerali.ConfigurazioneCodiceTessera);
                        mIdentifyDevice.Lettura += new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);

                        mTimerIdentifyDevice = new Timer();
                        mTimerIdentifyDevice.Interval = 500;
                        mTimerIdentifyDevice.Tick += new EventHandler(mTimerIdentifyDevice_Tick);
                        break;
                    case EnumTipoCodiceTessera.Combiphoto:
                        // With the always-active setting, this component creates no Combiphoto
                        // device here. AttesaLettura then uses ImpostazioniGenerali.LettoreTessere
                        // instead.
                        if (!ImpostazioniGenerali.IsLettoreTessereSempreAttivo)
                        {
                            mIdentifyDevice = new AddimatAssi();
                            // Only the first '|'-separated field of the configuration is used, as
                            // the port.
                            string porta = ImpostazioniGenerali.ConfigurazioneCodiceTessera.Split('|')[0];
                            mIdentifyDevice.Inizializzazione(porta);
                            mIdentifyDevice.Lettura += new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);

                            mTimerIdentifyDevice = new Timer();
                            mTimerIdentifyDevice.Interval = 500;
                            mTimerIdentifyDevice.Tick += new EventHandler(mTimerIdentifyDevice_Tick);
                        }
                        break;
                    case EnumTipoCodiceTessera.Delegate:

                        // The Delegate type loads a reader class at run time from an external
                        // assembly named in the configuration.
                        if (!ImpostazioniGenerali.IsLettoreTessereSempreAttivo)
                        {
                            try
                            {
                                string percorsoAssemby = string.Empty;
                                string nomeClasse = string.Empty;
                                string configurazione = string.Empty;
                                bool isSerializzatoJsonParameters = false;

                                // Configuration layout: assembly path | class name | boolean flag
                                // | device configuration. Missing trailing fields stay empty or
                                // false.
                                string[] temp = ImpostazioniGenerali.ConfigurazioneCodiceTessera.Split('|');

                                // Split always returns at least one element, so this first check
                                // always passes. An empty configuration gives an empty path, and
                                // LoadFrom then throws an ArgumentException, which the catch below
                                // logs.
                                if (temp.Length > 0)
                                {
                                    percorsoAssemby = temp[0];
                                }

                                if (temp.Length > 1)
                                {
                                    nomeClasse = temp[1];
                                }

                                if (temp.Length > 2)
                                {
                                    Boolean.TryParse(temp[2], out isSerializzatoJsonParameters);
                                }

                                if (temp.Length > 3)
                                {
                                    // Example: "Reader.dll|Ns.Reader|true|COM3" gives path
                                    // "Reader.dll", class "Ns.Reader", flag true and configuration
                                    // "COM3". Any text after a fourth '|' is dropped, so
                                    // "a|b|c|d|e" gives configuration "d".
                                    configurazione = temp[3];
                                }

                                Assembly asm = Assembly.LoadFrom(percorsoAssemby);
                                // CreateInstance needs the namespace-qualified type name and a
                                // public parameterless constructor. If the loaded type is not an
                                // IdentifyDevice, the cast throws InvalidCastException, which the
                                // catch below also handles.
                                mIdentifyDevice = (IdentifyDevice)asm.CreateInstance(nomeClasse);

                                // CreateInstance returns null when the class is not found. This is
                                // turned into an exception so it reaches the log below.
                                if (mIdentifyDevice == null)
                                {
                                    throw new Exception(string.Format(Multilingua.GetRisorsa("ErrTrovareClasseInAssembly"), nomeClasse, Path.GetFileName(percorsoAssemby)));
                                }

                                // If Inizializzazione throws here, mIdentifyDevice stays set but
                                // no timer is created. AttesaLettura needs both, so it then starts
                                // nothing.
                                mIdentifyDevice.Inizializzazione(configurazione);
                                mIdentifyDevice.Lettura += new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);

                                mTimerIdentifyDevice = new Timer();
                                mTimerIdentifyDevice.Interval = 500;
                                mTimerIdentifyDevice.Tick += new EventHandler(mTimerIdentifyDevice_Tick);
                            }
                            catch (Exception ex)
                            {
                                // Every setup failure is absorbed here, so Inizializza never
                                // throws for a bad Delegate configuration. The component just ends
                                // up without a device. It is logged only when exception logging is
                                // enabled.
                                if (ImpostazioniGenerali.IsLogExceptionAbilitato)
                                {
                                    // The entry is written to the debug listener named
                                    // "LogClient", prefixed with a day/month/year hour:minute
                                    // timestamp.
                                    Debug.Listeners["LogClient"].WriteLine(DateTime.Now.ToString("dd/MM/yy HH:mm") + "\t*** ERRORE Configurazione lettore tessere: " + ex.ToString());
                                }
                            }
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Same setup for customer cards. Combiphoto is not supported for customers and is skipped
        /// along with Nessuno.
        /// </summary>
        private void InizializzaLettoreTessereClienti()
        {
            // Uses the customer enable flag, type and configuration, which are separate from the
            // staff ones read in InizializzaLettoreTesserePersonale.
            if (ImpostazioniGenerali.IsAttivaLoginCodiceTesseraClienti)
            {
                switch (ImpostazioniGenerali.TipoCodiceTesseraClienti)
                {
                    case EnumTipoCodiceTessera.Nessuno:
                    case EnumTipoCodiceTessera.Combiphoto:
                        break;

                    case EnumTipoCodiceTessera.OrdercardDriver:
                        mIdentifyDevice = new OrdercardDriver();
                        mIdentifyDevice.Inizializzazione(ImpostazioniGenerali.ConfigurazioneCodiceTesseraClienti);
                        mIdentifyDevice.Lettura += new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);

                        mTimerIdentifyDevice = new Timer();
                        mTimerIdentifyDevice.Interval = 500;
                        mTimerIdentifyDevice.Tick += new EventHandler(mTimerIdentifyDevice_Tick);
                        break;

                    case EnumTipoCodiceTessera.CartaElettronicaSH5526:
                        mIdentifyDevice = new IdentifyDeviceLib.RFIDs.RFIDSerialeUsb();
                        mIdentifyDevice.Inizializzazione(ImpostazioniGenerali.ConfigurazioneCodiceTesseraClienti);
                        mIdentifyDevice.Lettura += new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);

                        mTimerIdentifyDevice = new Timer();
                        mTimerIdentifyDevice.Interval = 500;
                        mTimerIdentifyDevice.Tick += new EventHandler(mTimerIdentifyDevice_Tick);
                        break;
                    case EnumTipoCodiceTessera.Delegate:
                        // Checks the customer always-active flag, not the staff one. A shared
                        // customer reader therefore stops this component from building its own
                        // Delegate device.
                        if (!ImpostazioniGenerali.IsLettoreTessereSempreAttivoClienti)
                        {
                            try
                            {
                                string percorsoAssemby = string.Empty;
                                string nomeClasse = string.Empty;
                                string configurazione = string.Empty;
                                bool isSerializzatoJsonParameters = false;

                                // The customer configuration is split with the same four-field
                                // layout as the staff Delegate case.
                                string[] temp = ImpostazioniGenerali.ConfigurazioneCodiceTesseraClienti.Split('|');

                                if (temp.Length > 0)
                                {
                                    percorsoAssemby = temp[0];
                                }

                                if (temp.Length > 1)
                                {
                                    nomeClasse = temp[1];
                                }

                                if (temp.Length > 2)
                                {
                                    Boolean.TryParse(temp[2], out isSerializzatoJsonParameters);
                                }

                                if (temp.Length > 3)
                                {
                                    configurazione = temp[3];
                                }

                                Assembly asm = Assembly.LoadFrom(percorsoAssemby);
                                mIdentifyDevice = (IdentifyDevice)asm.CreateInstance(nomeClasse);

                                if (mIdentifyDevice == null)
                                {
                                    throw new Exception(string.Format(Multilingua.GetRisorsa("ErrTrovareClasseInAssembly"), nomeClasse, Path.GetFileName(percorsoAssemby)));
                                }

                                mIdentifyDevice.Inizializzazione(configurazione);
                                mIdentifyDevice.Lettura += new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);

                                mTimerIdentifyDevice = new Timer();
                                mTimerIdentifyDevice.Interval = 500;
                                mTimerIdentifyDevice.Tick += new EventHandler(mTimerIdentifyDevice_Tick);
                            }
                            catch (Exception ex)
                            {
                                if (ImpostazioniGenerali.IsLogExceptionAbilitato)
                                {
                                    Debug.Listeners["LogClient"].WriteLine(DateTime.Now.ToString("dd/MM/yy HH:mm") + "\t*** ERRORE Configurazione lettore tessere: " + ex.ToString());
                                }
                            }
                        }
                        break;
                    // This is the only device type whose Errore event is forwarded to this
                    // component's Errore event.
                    case EnumTipoCodiceTessera.NFCSH1102:
                        // The staff switch has no NFCSH1102 case, so this device type is created
                        // only for customer login.
                        mIdentifyDevice = new IdentifyDeviceLib.NFC.NFCDevice();
                        mIdentifyDevice.Inizializzazione(ImpostazioniGenerali.ConfigurazioneCodiceTesseraClienti);
                        mIdentifyDevice.Lettura += new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);
                        mIdentifyDevice.Errore += new IdentifyDevice.OnErroreEventHandler(mIdentifyDevice_OnErrore);

                        mTimerIdentifyDevice = new Timer();
                        mTimerIdentifyDevice.Interval = 500;
                        mTimerIdentifyDevice.Tick += new EventHandler(mTimerIdentifyDevice_Tick);
                        break;
                }
            }
        }

        /// <summary>
        /// A private device is started through the retry timer, with the counter reset. A shared,
        /// always-active reader is not started here; this component only subscribes to its reads.
        /// </summary>
        public void AttesaLettura()
        {
            // Both the device and the timer must exist. Otherwise control falls through to the
            // shared-reader checks.
            if (mIdentifyDevice != null && mTimerIdentifyDevice != null)
            {
                // Resetting the counter gives every new wait a full set of retries, even if an
                // earlier wait gave up.
                tentativiIdentifyDevice = 0;
                mTimerIdentifyDevice.Start();
            }
            else if (ImpostazioniGenerali.IsLettoreTessereSempreAttivo && mTipoAutenticazione == EnumTipoAutenticazione.Personale)
            {
                // This local variable hides the field, so the shared reader is never stored in the
                // component and is not closed by Chiudi.
                IdentifyDevice mIdentifyDevice = ImpostazioniGenerali.LettoreTessere as IdentifyDevice;
                // A missing shared reader, or one that is not an IdentifyDevice, gives null here,
                // and the subscription is skipped.
                if (mIdentifyDevice != null)
                {
                    // Removing the handler before adding it keeps a single subscription when
                    // AttesaLettura is called repeatedly.
                    mIdentifyDevice.Lettura -= new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);
                    mIdentifyDevice.Lettura += new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);
                }

                // The Combiphoto reader may already hold a card value. It is delivered at once
                // instead of waiting for a new read.
                if (Utility.ImpostazioniGenerali.TipoCodiceTessera == EnumTipoCodiceTessera.Combiphoto)
                {
                    // ValoreChiave is read only when the shared reader is an AddimatAssi. For any
                    // other reader, or none, val is null and nothing is raised.
                    string val = (mIdentifyDevice as AddimatAssi)?.ValoreChiave;
                    if (!string.IsNullOrEmpty(val))
                    {
                        // The value is raised synchronously, before AttesaLettura returns, so
                        // Lettura handlers must already be attached when AttesaLettura is called.
                        OnLettura(val);
                    }
                }
            }
            else if (ImpostazioniGenerali.IsLettoreTessereSempreAttivoClienti && mTipoAutenticazione == EnumTipoAutenticazione.Clienti)
            {
                // Mirrors the staff branch for the shared customer reader, but has no step that
                // delivers a value the reader already holds.
                IdentifyDevice mIdentifyDevice = ImpostazioniGenerali.LettoreTessereClienti as IdentifyDevice;
                if (mIdentifyDevice != null)
                {
                    mIdentifyDevice.Lettura -= new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);
                    mIdentifyDevice.Lettura += new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);
                }
            }
        }

        /// <summary>
        /// The timer is stopped before the device is suspended, so a pending tick cannot restart
        /// the wait. A shared reader is not suspended; the component only unsubscribes.
        /// </summary>
        public void SospendiLettura()
        {
            // The private-device branch takes priority. The shared-reader branches run only when
            // this component created no device.
            if (mIdentifyDevice != null)
            {
                if (mTimerIdentifyDevice != null && mTimerIdentifyDevice.Enabled)
                {
                    mTimerIdentifyDevice.Stop();
                }
                // Called whether or not a timer attempt ever succeeded, so the device receives a
                // suspend even if its wait never started.
                mIdentifyDevice.SospendiLettura();
            }
            else if (ImpostazioniGenerali.IsLettoreTessereSempreAttivo && mTipoAutenticazione == EnumTipoAutenticazione.Personale)
            {
                IdentifyDevice mIdentifyDevice = ImpostazioniGenerali.LettoreTessere as IdentifyDevice;
                if (mIdentifyDevice != null)
                {
                    // Only this component's handler is removed. The shared reader keeps running
                    // for any other subscribers.
                    mIdentifyDevice.Lettura -= new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);
                }
            }
            else if (ImpostazioniGenerali.IsLettoreTessereSempreAttivoClienti && mTipoAutenticazione == EnumTipoAutenticazione.Clienti)
            {
                IdentifyDevice mIdentifyDevice = ImpostazioniGenerali.LettoreTessereClienti as IdentifyDevice;
                if (mIdentifyDevice != null)
                {
                    // Removing a handler that was never added does nothing, so calling this
                    // without a prior AttesaLettura is harmless.
                    mIdentifyDevice.Lettura -= new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);                    
                }
            }
        }

        /// <summary>
        /// Releases only a device created by this component. Removing the Errore handler is
        /// harmless for device types that never subscribed it.
        /// </summary>
        public void Chiudi()
        {
            if (mIdentifyDevice != null)
            {
                // The Tick handler is detached only while the timer is running. A stopped timer
                // keeps its handler but does not tick again unless AttesaLettura starts it.
                if (mTimerIdentifyDevice != null)
                {
                    if (mTimerIdentifyDevice.Enabled)
                    {
                        mTimerIdentifyDevice.Tick -= new EventHandler(mTimerIdentifyDevice_Tick);
                        mTimerIdentifyDevice.Stop();
                    }
                }
                // The device is suspended before its handlers are removed and it is closed. A
                // shared reader is never stored in mIdentifyDevice, so it is not affected here.
                mIdentifyDevice.SospendiLettura();
                mIdentifyDevice.Lettura -= new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);
                mIdentifyDevice.Errore -= new IdentifyDevice.OnErroreEventHandler(mIdentifyDevice_OnErrore);
                mIdentifyDevice.Chiudi();
            }
        }

        /// <summary>
        /// Forwards a read from either a private or a shared device. The device's own sender is
        /// dropped in favour of this component.
        /// </summary>
        private void mIdentifyDevice_OnLettura(object sender, object letturaEventArg)
        {
            OnLettura(letturaEventArg);
        }

        private void mIdentifyDevice_OnErrore(TipoErroreIdetifyDevice tipo, string errore, int codiceErrore)
        {
            // Only the error type and message reach the event arguments. The numeric codiceErrore
            // is not passed on.
            OnErrore(new ControlloRFID.ErroreLettoreEventArgs(tipo, errore));
        }
    }
}
