/*
 * A radio button for the server-driven GUI that hands most of its behaviour to a Controllo built
 * in each constructor. Server replies go through GestioneRisposta, which lets Controllo process
 * them first and then applies the title as text and the radio style. Focus changes, checked
 * changes and window messages are routed through Controllo for validation and filtering, and the
 * facade value is exchanged as a bool. Painting chooses the text colour from Tema.Corrente
 * depending on button style and checked state.
 */
#region Using

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ComFacadeGUI.FacadeComune;
using ComFacadeGUI.FacadeComune.Protocollo;

using Utility;

#endregion

namespace TipiGui
{
	[System.ComponentModel.Designer(typeof(Designers.GenericChild))]	
	public class ControlloRadio : RadioBase, IControlloUI 
    {
        #region Variabili

        /// <summary>
        /// Assigned in both constructors and never replaced in this class; some members still guard
        /// against null, others use it directly.
        /// </summary>
        private Controllo controllo;

        #endregion

        #region Proprieta` delle variabili

        public bool IsAbilitato
        {
            get
            {
                return controllo.IsAbilitato;
            }
        }

        /// <summary>
        /// The first assignment sets the menu; later assignments merge their items into the
        /// existing menu instead of replacing it.
        /// </summary>
        public ContextMenu ContextMenuControllo
        {
            get
            {
                return ContextMenu;
            }
            set
            {
                if (ContextMenu == null)
                {
                    ContextMenu = value;
                }
                else
                {
                    ContextMenu.MergeMenu(value);
                }
            }
        }

        public Controllo ControlloPadre
        {
            get
            {
                return controllo;
            }
        }

        /// <summary>
        /// With no Controllo, reads as unblocked and writes are ignored.
        /// </summary>
        public bool IsBloccato
        {
            get
            {
                if (controllo != null)
                {
                    return controllo.IsBloccato;
                }
                return false;
            }
            set
            {
                if (controllo != null)
                {
                    controllo.IsBloccato = value;
                }
            }
        }

        /// <summary>
        /// Defaults to true with no Controllo, which keeps OnCheckedChanged from starting a
        /// validation.
        /// </summary>
        public bool IsModificaServer
        {
            get
            {
                if (controllo != null)
                {
                    return controllo.IsModificaServer;
                }
                return true;
            }
            set
            {
                if (controllo != null)
                {
                    controllo.IsModificaServer = value;
                }
            }
        }

        public bool Valore
        {
            get { return Checked; }
            set { Checked = value; }
        }

        /// <summary>
        /// Falls back to Lieve when there is no Controllo.
        /// </summary>
        public TipoValidazioneCampo TipoValidazione
        {
            get
            {
                if (controllo != null)
                {
                    return controllo.TipoValidazione;
                }
                return TipoValidazioneCampo.Lieve;
            }
        }

        /// <summary>
        /// A null title from Controllo is returned as an empty string.
        /// </summary>
        public string Titolo
        {
            get
            {
                if (controllo.Titolo != null)
                {
                    return controllo.Titolo;
                }
                return String.Empty;
            }
        }

        public IDictionary ListaAzioniControllo
        {
            get
            {
                return controllo.ListaAzioniControllo;
            }
        }

        public StileFinestra StileFinestra
        {
            get
            {
                if (controllo != null)
                {
                    return controllo.StileFinestra;
                }
                return StileFinestra.Normale;
            }
        }

        #endregion

        #region Metodi delle variabili

        /// <summary>
        /// With no Controllo every message passes; WndProc uses this result to drop messages.
        /// </summary>
        public bool IsMessaggioPermesso(Message m)
        {
            if (controllo != null)
            {
                return controllo.IsMessaggioPermesso(m);
            }
            return true;
        }

        public void GetFocusControllo(object valore)
        {
            controllo.GetFocusControllo(valore);
        }

        public void LostFocusControllo(object valore)
        {
            controllo.LostFocusControllo(valore);
        }

        public void EseguiValidazione(object valore, bool isUrgente)
        {
            controllo.EseguiValidazione(valore, isUrgente);
        }

        public void InoltraRichiesta(RichiestaInterfaccia richiestaInterfaccia, bool isUrgente)
        {
            controllo.InoltraRichiesta(richiestaInterfaccia, isUrgente);
        }

        #endregion

        #region IControlloUI Members

        public object GetValoreFacade()
        {
            return Valore;
        }

        /// <summary>
        /// Null clears the radio and any non-bool value throws EccezioneClient with the localized
        /// ErrTipoValoreRadio text naming the control. Returns the value actually applied, so null
        /// gives false.
        /// </summary>
        public object SetValoreDaValoreFacade(object valore)
        {
            if (valore != null)
            {
                if (!(valore is bool))
                {
                    throw new EccezioneClient(string.Format(Multilingua.GetRisorsa("ErrTipoValoreRadio"), this.Name), false);
                }

                Valore = (bool)valore;
            }
            else
            {
                Valore = false;
            }
            return Valore;
        }

        #endregion

        #region IControlloUI Members

        public void GestioneRisposta(ComControllo ogg)
        {
            object valProp = null;

            // Debug trace of the control name and how many properties the reply carries.
            if (ImpostazioniGenerali.IsDebugAbilitato)
            {
                string outDebug = string.Format("            Nome = {0}", this.Name);
                System.Diagnostics.Debug.Listeners["Debug"].WriteLine(outDebug);
                outDebug = string.Format("            Numero Proprieta  ={0}", ogg.Proprieta.Count.ToString());
                System.Diagnostics.Debug.Listeners["Debug"].WriteLine(outDebug);
            }

            // Controllo handles the shared properties before the radio-specific title and style
            // below.
            controllo.GestioneRisposta(ogg);

            valProp = ogg.Proprieta[ProprietaCampo.Titolo];
            if (valProp != null)
            {
                Text = (string)valProp;
            }

            valProp = ogg.Proprieta[ProprietaCampo.Stile];
            if (valProp != null)
            {
                StileRadio stile = (StileRadio)valProp;
                // Only ElementoBottone changes anything; ElementoStandard leaves IsBottone
                // untouched, so button style set by an earlier reply is not reverted.
                switch (stile)
                {
                    case StileRadio.ElementoStandard:
                        break;
                    case StileRadio.ElementoBottone:
                        IsBottone = true;
                        break;
                    default:
                        break;
                }
            }
        }

        #endregion

        #region Metodi publici

        /// <summary>
        /// Goes through the same path as losing focus, with the current checked state, so
        /// validations run without moving focus.
        /// </summary>
        public void ForzaEsecuzioneValidazioni()
        {
            LostFocusControllo(Valore);
        }

        #endregion

        #region Costruttori

        public ControlloRadio(): base()
        {
            // Empty name and parent with Normale style; the transparent background lets the parent
            // show through.
            controllo = new Controllo(this, String.Empty, String.Empty, StileFinestra.Normale);

            BackColor = Color.Transparent;
        }

        public ControlloRadio(ComControllo oggetto, string nome, string nomePadre, TipoGui tipo, StileFinestra stileFinestra)
            : base()
        {
            controllo = new Controllo(this, nome, nomePadre, stileFinestra);
            BackColor = Color.Transparent;

            // Applies the initial server object straight away, which needs controllo already
            // created on the line above.
            GestioneRisposta(oggetto);
        }

        #endregion

        #region Eventi sovrascritti della form

        protected override void OnEnter(EventArgs e)
        {
            GetFocusControllo(Valore);
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs ea)
        {
            LostFocusControllo(Valore);
            base.OnLeave(ea);
        }

        protected override void OnCheckedChanged(EventArgs ea)
        {
            // Validates urgently only when the change does not come from the server and the field
            // is of type Interrogazione.
            if (!IsModificaServer && TipoValidazione == TipoValidazioneCampo.Interrogazione)
            {
                EseguiValidazione(Valore, true);
            }
            base.OnCheckedChanged(ea);
        }

        #endregion

        #region Metodi di utilita` sovrascritti

        protected override void OnPaint(PaintEventArgs e)
        {
            // ForeColor is assigned only when it differs, because setting it to a new value
            // invalidates the control and would otherwise request another paint from inside
            // OnPaint.
            if (!IsBottone)
            {
                if (ForeColor != Tema.Corrente.CtrlTesto)
                    ForeColor = Tema.Corrente.CtrlTesto;
            }
            else
            {
                // In button style a checked radio uses the selected-button text colour, an
                // unchecked one the normal text colour.
                if (Checked)
                {
                    if (ForeColor != Tema.Corrente.CtrlRadioCheckTestoBottoneSelezionato)
                        ForeColor = Tema.Corrente.CtrlRadioCheckTestoBottoneSelezionato;
                }
                else
                {
                    if (ForeColor != Tema.Corrente.CtrlTesto)
                        ForeColor = Tema.Corrente.CtrlTesto;
                }
            }
            base.OnPaint(e);
        }

        protected override void WndProc(ref Message m)
        {
            // Messages refused by Controllo are discarded entirely and never reach the base
            // handling.
            if (IsMessaggioPermesso(m))
            {
                base.WndProc(ref m);
            }
        }
        #endregion
    }
}
