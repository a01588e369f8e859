/*
 * Links a named screen element to the barcode readers in ImpostazioniGenerali.LettoriBarcode and
 * re-raises every reading they produce as its own Lettura event. The constructor stores the names
 * and then runs GestioneRisposta, which reads the scanner setting from the server object. That
 * setting can make DatalogicMagellan readers beep, and then either detaches and suspends the
 * readers and marks the component blocked, or attaches and starts them and marks it unblocked.
 * AttesaLettura and SospendiLettura add and remove the same private handler on each reader, so
 * readings reach Lettura only while this component is subscribed.
 */
using ComFacadeGUI.FacadeComune;
using ComFacadeGUI.FacadeComune.Protocollo;
using IdentifyDeviceLib;
using IdentifyDeviceLib.BarcodeReader;
using Utility;

namespace TipiGui
{
    public class ComponenteBarcode
    {
        /// <summary>
        /// Holds the BloccoScanner value last applied by GestioneRisposta; it stays false until a
        /// reply carrying the scanner property arrives.
        /// </summary>
        private bool mIsBloccato;
        private string mNome;
        private string mNomeTarget;

        public string Nome
        {
            get { return mNome; }
        }

        public string NomeTarget
        {
            get { return mNomeTarget; }
        }

        public bool IsBloccato
        {
            get 
            {
                return mIsBloccato;
            }
            private set
            {
                mIsBloccato = value;
            }
        }

        public ComponenteBarcode(string nome, string nomeTarget, ComControllo oggetto)
        {
            mNome = nome;
            mNomeTarget = nomeTarget;
            GestioneRisposta(oggetto);
        }

        public void GestioneRisposta(ComControllo oggetto)
        {
            // When the reply has no scanner property, or no reader list exists, nothing changes:
            // subscriptions stay as they are and IsBloccato keeps its previous value.
            object valore = oggetto.Proprieta[ProprietaCampo.ValoreBarcodeScanner];
            if (valore != null)
            {
                if (ImpostazioniGenerali.LettoriBarcode != null)
                {
                    // Direct cast, so a property of any other type throws InvalidCastException
                    // here.
                    ValoreBarcodeScanner vbs = (ValoreBarcodeScanner)valore;
                    if (vbs.AttivaSuono)
                    {
                        //facendo così produco comnque una emissione di suono
                        foreach (IdentifyDevice ri in ImpostazioniGenerali.LettoriBarcode)
                        {
                            // Only DatalogicMagellan readers are asked to beep; other reader types
                            // in the list are skipped.
                            if (ri != null && ri is DatalogicMagellan)
                            {
                                ((DatalogicMagellan)ri).EmettiSuono();
                            }
                        }
                    }
                    // Blocking detaches the handler and stops waiting readers; otherwise the
                    // handler is attached and idle readers are started.
                    if (vbs.BloccoScanner)
                    {
                        SospendiLettura(true);
                        IsBloccato = true;
                    }
                    else
                    {
                        AttesaLettura(true);
                        IsBloccato = false;
                    }
                }
            }
        }

        public void AttesaLettura()
        {
            if (ImpostazioniGenerali.LettoriBarcode != null)
            {
                foreach (IdentifyDevice mIdentifyDevice in ImpostazioniGenerali.LettoriBarcode)
                {
                    if (mIdentifyDevice != null)
                    {
                        // Removing before adding leaves at most one subscription of this component
                        // per reader, so repeated calls never deliver one reading twice.
                        mIdentifyDevice.Lettura -= new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);
                        mIdentifyDevice.Lettura += new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);
                    }
                }
            }
        }

        /// <summary>
        /// Does the same subscription as the parameterless overload and, when attivaLettore is
        /// true, also starts readers that are not already waiting. An exception from one reader is
        /// swallowed so the loop goes on with the rest.
        /// </summary>
        public void AttesaLettura(bool attivaLettore)
        {
            if (ImpostazioniGenerali.LettoriBarcode != null)
            {
                foreach (IdentifyDevice ri in ImpostazioniGenerali.LettoriBarcode)
                {
                    if (ri != null)
                    {
                        try
                        {
                            ri.Lettura -= new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);
                            ri.Lettura += new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);
                            if (attivaLettore && !ri.IsAttesaLettura)
                            {
                                ri.AttesaLettura();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Always detaches this component's handler; the device itself is stopped only when
        /// sospendiLettore is true and it is currently waiting. Errors per reader are swallowed
        /// like in AttesaLettura.
        /// </summary>
        public void SospendiLettura(bool sospendiLettore)
        {
            if (ImpostazioniGenerali.LettoriBarcode != null)
            {
                foreach (IdentifyDevice ri in ImpostazioniGenerali.LettoriBarcode)
                {
                    if (ri != null)
                    {
                        try
                        {
                            ri.Lettura -= new IdentifyDevice.OnLetturaEventHandler(mIdentifyDevice_OnLettura);
                            if (sospendiLettore && ri.IsAttesaLettura)
                            {
                                ri.SospendiLettura();
                            }
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces the device as sender with this component before passing the reading on.
        /// </summary>
        private void mIdentifyDevice_OnLettura(object sender, object letturaEventArg)
        {
            OnLettura(letturaEventArg);
        }

        public event IdentifyDevice.OnLetturaEventHandler Lettura;
        protected void OnLettura(object letturaEventArg)
        {
            if (Lettura != null)
            {
                Lettura(this, letturaEventArg);
            }
        }
    }
}
