/*
 * Displays a paged board of OggettoPelbeTia items through an IPelbeTia view, either a fixed grid
 * or a dynamic layout, and exchanges values with a parent Controllo through IControlloUI.
 * SetValoreDaValoreFacade is the entry point for server data: it builds or reuses the view,
 * restores the selection and cross-highlighting, plays an optional sound, restarts the refresh
 * timer and may start the blink timer. User selections and notification clicks go back out through
 * InoltraRichiesta, which drops them while the control is blocked. Paging is driven by toolbar
 * buttons and by two semi-transparent top-level arrow forms that AggiornaToolbar keeps aligned
 * over the control's left and right edges and shows or hides by page position.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using ComFacadeGUI.FacadeComune;
using ComFacadeGUI.FacadeComune.Protocollo;
using ComFacadeGUI.FacadeComune.StruttureComuni.DSPelbeTia;
using TipiGui.PelbeTia;
using Utility;
using Utility.Controlli;
using System.Diagnostics.CodeAnalysis;

namespace TipiGui
{
	public class ControlloPelbeTia : UserControl, IControlloUI
	{
		/// <summary>
		/// Replaced on every SetValoreDaValoreFacade call according to the requested font size,
		/// then handed to the view's Inizializza.
		/// </summary>
		RendererDG mRendererDG;
		/// <summary>
		/// Current selection. It is rebuilt from user clicks and from server values, and its Righe
		/// drive the cross-highlighting reapplied after each refresh.
		/// </summary>
		Selezione mSelezione;
		/// <summary>
		/// These three flags are only copied into the toolbar buttons and check boxes by
		/// AggiornaToolbar.
		/// </summary>
		bool mVisualizzaElementiAltriCentri;
		bool mVisualizzaElementiProdotti;
		bool mVisualizzaElementiNonInviati;
		/// <summary>
		/// Centred both ways, used to draw the text inside the badge on the notifications button.
		/// </summary>
		StringFormat sfCenter;
		/// <summary>
		/// Top-level arrow forms, not children of this control, so their positions are kept in
		/// screen coordinates.
		/// </summary>
		FormNoPopUp mFormSinistra;
		FormNoPopUp mFormDestra;
		Timer mTimerLampeggio;
		/// <summary>
		/// Ticks elapsed in the current blink cycle, reset to 0 whenever a new value arrives.
		/// </summary>
		int mContaTickLampeggio = 0;
		/// <summary>
		/// Tick limit for the blink cycle, derived from the server's highlight duration and the 700
		/// ms interval.
		/// </summary>
		int mNumTickLampeggio = 0;

		public RendererDG Renderer
		{
			get
			{
				return mRendererDG;
			}
		}

		/// <summary>
		/// Local mirror of EnumModalitaSelezionePelbeTia; any unmapped value becomes Completa.
		/// </summary>
		public enum ModSelezione
		{
			Completa,
			Uscite,
			Comanda
		}

		public ControlloPelbeTia()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The arrow forms and the blink timer are created before GestioneRisposta runs, and the
		/// StringFormat after it.
		/// </summary>
		public ControlloPelbeTia(ComControllo oggetto, string nome, string nomePadre, TipoGui tipo, StileFinestra stileFinestra)
		{
			InitializeComponent();

			mControllo = new Controllo(this, nome, nomePadre, stileFinestra);

			// creo i form semitrasparenti da visualizzare ai bordi per il cambio di pagina
			// creo il form sulla sinistra
			mFormSinistra = new FormNoPopUp();
			// Showing and then hiding creates the form's window before the remaining properties
			// are set, without leaving it on screen.
			mFormSinistra.Show();
			mFormSinistra.Hide();

			// The arrow image also fixes the form's size; AggiornaToolbar and
			// AggiornaFormCambioPagina reapply it.
			mFormSinistra.StartPosition = FormStartPosition.Manual;
			mFormSinistra.FormBorderStyle = FormBorderStyle.None;
			mFormSinistra.BackgroundImage = RisorseApplicazione.appbar_navigate_previous;
			mFormSinistra.Size = mFormSinistra.BackgroundImage.Size;
			mFormSinistra.Opacity = 0.4;
			mFormSinistra.ShowInTaskbar = false;
			mFormSinistra.Click += (sender, e) =>
			{
				PaginaIndietro();
			};
			// creo il form sulla destra
			mFormDestra = new FormNoPopUp();
			mFormDestra.Show();
			mFormDestra.Hide();
			mFormDestra.StartPosition = FormStartPosition.Manual;
			mFormDestra.FormBorderStyle = FormBorderStyle.None;
			mFormDestra.BackgroundImage = RisorseApplicazione.appbar_navigate_next;
			mFormDestra.Size = mFormDestra.BackgroundImage.Size;
			mFormDestra.Opacity = 0.4;
			mFormDestra.ShowInTaskbar = false;
			mFormDestra.Click += (sender, e) =>
			{
				PaginaAvanti();
			};

			// The blink timer is only started by SetValoreDaValoreFacade, when a row asks for a
			// state change to be highlighted.
			mTimerLampeggio = new Timer();
			mTimerLampeggio.Interval = 700;
			mTimerLampeggio.Tick += mTimerLampeggio_Tick;
							
			GestioneRisposta(oggetto);

			// definisco la formattazione per il testo della notifica
			sfCenter = new StringFormat();
			sfCenter.LineAlignment = StringAlignment.Center;
			sfCenter.Alignment = StringAlignment.Center;
		}

		#region "ciclo di vita"
				
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			AggiornaFormCambioPagina();
		}

		protected override void OnEnter(EventArgs e)
		{
			base.OnEnter(e);
			AggiornaFormCambioPagina();
		}

		/// <summary>
		/// FindForm returns null until the control is placed on a form, so nothing happens before
		/// that. It runs on both load and enter because the owning form can differ between the two.
		/// </summary>
		void AggiornaFormCambioPagina()
		{
			Form frmOwner = FindForm();
			if (frmOwner != null)
			{
				if (mFormSinistra != null && mFormSinistra.Owner != frmOwner)
				{
					// modifico l'owner
					mFormSinistra.Owner = frmOwner;			
					// The arrow forms become owned windows of the host form, so they stay above
					// it.
					mFormSinistra.TopLevel = true;
					mFormSinistra.Size = mFormSinistra.BackgroundImage.Size;
				}
				if (mFormDestra != null && mFormDestra.Owner != frmOwner)
				{
					mFormDestra.Owner = frmOwner;
					mFormDestra.TopLevel = true;
					mFormDestra.Size = mFormDestra.BackgroundImage.Size;
				}
				// Removing each handler before adding it keeps a single subscription even though
				// this method runs on every load and enter.
				frmOwner.Enter -= owner_Enter;
				frmOwner.Enter += owner_Enter;
				frmOwner.Leave -= owner_Leave;
				frmOwner.Leave += owner_Leave;

				AggiornaToolbar();
			}
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			// riallineo i due form semitrasparenti
			if (mPelbeTia != null)
			{
				mPelbeTia.Aggiorna();
			}
		}

		#region "gestione apertura/chiusura finestra"

		/// <summary>
		/// When the host form loses focus, both arrows are hidden. owner_Enter brings them back
		/// through AggiornaToolbar according to the current page.
		/// </summary>
		void owner_Leave(object sender, EventArgs e)
		{
			// nascondo i form semitrasparenti con le freccette
			if (mFormSinistra != null && mFormDestra != null)
			{
				mFormSinistra.Hide();
				mFormDestra.Hide();
			}
		}		

		void owner_Enter(object sender, EventArgs e)
		{
			AggiornaToolbar();
		}

		#endregion //"gestione apertura/chiusura finestra"

		#endregion //ciclo di vita

		#region "IControlloUI"

		private IPelbeTia mPelbeTia;
		Controllo mControllo;

		public void ForzaEsecuzioneValidazioni()
		{
			// dovendo fare solo la visualizzazione, non ho validazioni da eseguire
		}

		public void EseguiValidazione(object valore, bool isUrgente)
		{
			// dovendo fare solo la visualizzazione, non ho validazioni da eseguire
		}

		public object GetValoreFacade()
		{
			return null;
		}

		/// <summary>
		/// Every call returns null. The refresh timer and blink timer are stopped first and
		/// restarted at the end, so neither fires during the rebuild.
		/// </summary>
		public object SetValoreDaValoreFacade(object valore)
		{
			ValorePelbeTia val = valore as ValorePelbeTia;

			if (val != null)
			{
				mTimerAggiornamento.Stop();
				mTimerLampeggio.Stop();
				mContaTickLampeggio = 0;

				EnumTipoSelezionePelbeTia TipoSelezione = val.TipoSelezione;

				// A new RendererDG is built on every call, even when the size is unchanged;
				// unknown sizes fall back to Normale.
				switch (val.DimensioneCarattere)
				{
					case EnumDimensioneCarattere.Piccolo:
						mRendererDG = new RendererDG(EnumDimensioneFont.Piccolo);
						break;
					case EnumDimensioneCarattere.Grande:
						mRendererDG = new RendererDG(EnumDimensioneFont.Grande);
						break;
					case EnumDimensioneCarattere.Normale:
					default:
						mRendererDG = new RendererDG(EnumDimensioneFont.Normale);
						break;
				}
				
				TipoPelbeTia tipo = val.TipoPelbeTia;
				ModSelezione modo;
				switch (val.ModalitaSelezione)
				{
					case EnumModalitaSelezionePelbeTia.Uscite:
						modo = ModSelezione.Uscite;
						break;
					case EnumModalitaSelezionePelbeTia.Comanda:
						modo = ModSelezione.Comanda;
						break;
					case EnumModalitaSelezionePelbeTia.Completa:
					default:
						modo = ModSelezione.Completa;
						break;
				}
				int IndiceAttuale = 0;

				switch (tipo)
				{
					case TipoPelbeTia.Fisso:
						if (mPelbeTia != null)
						{
							// The existing view is discarded when its type changes or its grid
							// size differs, e.g. a 3x4 fixed view receiving NumRighe 4 stays only
							// if rows and columns both match.
							if (mPelbeTia is PelbeTiaDinamico || ((PelbeTiaFisso)mPelbeTia).NumRighe != val.NumRighe || ((PelbeTiaFisso)mPelbeTia).NumColonne != val.NumColonne)
							{
								// Handlers are detached before disposal so the discarded view
								// raises nothing into this control.
								mPelbeTia.SelezioneModificata -= mPelbeTia_SelezioneModificata;
								mPelbeTia.ClickNotifica -= mPelbeTia_ClickNotifica;
								((Control)mPelbeTia).Parent = null;
								((Control)mPelbeTia).Dispose();
								mPelbeTia = null;
							}							
						}
						if (mPelbeTia == null)
						{
							mPelbeTia = new PelbeTiaFisso();
							mPelbeTia.SelezioneModificata += mPelbeTia_SelezioneModificata;
							mPelbeTia.ClickNotifica += mPelbeTia_ClickNotifica;
							((PelbeTiaFisso)mPelbeTia).Parent = this;
							((PelbeTiaFisso)mPelbeTia).Dock = DockStyle.Fill;
							// Docking is applied from the back of the z-order forward, so sending
							// the bars back lets them claim the top edge before the Fill-docked
							// view takes the rest.
							toolStrip1.SendToBack();
							mPanelToolbar.SendToBack();							
						}
						else
						{
							// When the view is reused, its page index is kept and passed to
							// Seleziona below. A new view starts at page 0.
							IndiceAttuale = mPelbeTia.IndicePagina;
						}

						((PelbeTiaFisso)mPelbeTia).Inizializza(val.NumRighe, val.NumColonne, val.Dati.Tables[0], val.Dati.Tables[1], val.Dati.Tables[2],
							val.Soglia1TempoAttesa, val.Soglia2TempoAttesa, val.UscitaEvidenziata, modo, val.TipoIntestazione,
							val.ConsentiSelezioneAltriCentri, mSelezione, val.DimensioneIntestazione, val.VisualizzaUscite,
							val.VisualizzaStatoRighe, Renderer, TipoSelezione, val.ConsentiSelezioneConsegnati, val.ModalitaPelbeTia,
							val.EvidenziazioneRigheUguali);
						break;
					case TipoPelbeTia.Dinamico:
						if (mPelbeTia != null)
						{
							// Only the column count is compared for the dynamic view; it has no
							// fixed row count.
							if (mPelbeTia is PelbeTiaFisso || ((PelbeTiaDinamico)mPelbeTia).NumColonne != val.NumColonne)
							{
								mPelbeTia.SelezioneModificata -= mPelbeTia_SelezioneModificata;
								mPelbeTia.ClickNotifica -= mPelbeTia_ClickNotifica;
								((Control)mPelbeTia).Parent = null;
								((Control)mPelbeTia).Dispose();
								mPelbeTia = null;
							}							
						}
						if(mPelbeTia == null)
						{
							mPelbeTia = new PelbeTiaDinamico();
							mPelbeTia.SelezioneModificata += mPelbeTia_SelezioneModificata;
							mPelbeTia.ClickNotifica += mPelbeTia_ClickNotifica;
							((PelbeTiaDinamico)mPelbeTia).Parent = this;
							((PelbeTiaDinamico)mPelbeTia).Dock = DockStyle.Fill;
							toolStrip1.SendToBack();
							mPanelToolbar.SendToBack();							
						}
						else
						{
							IndiceAttuale = mPelbeTia.IndicePagina;
						}
						((PelbeTiaDinamico)mPelbeTia).Inizializza(val.NumColonne, val.Dati.Tables[0], val.Dati.Tables[1], val.Dati.Tables[2],
							val.Soglia1TempoAttesa, val.Soglia2TempoAttesa, val.UscitaEvidenziata, modo, val.TipoIntestazione,
							val.ConsentiSelezioneAltriCentri, mSelezione, Renderer, val.VisualizzaSoloIntestazione, val.DimensioneIntestazione,
							val.VisualizzaUscite, val.VisualizzaStatoRighe, TipoSelezione, val.ConsentiSelezioneConsegnati,
							val.ModalitaPelbeTia, val.EvidenziazioneRigheUguali);
						break;
					default:
						break;
				}



				// la pagina resta quella che è, per cui resetto la selezione
				if (val.ResetSelezione)
				{
					// The selection is cleared on the current page, and every object drops its own
					// selected rows as well.
					mSelezione = Selezione.Nulla;
					mPelbeTia.Seleziona(IndiceAttuale, mSelezione);
					foreach (OggettoPelbeTia ogg in mPelbeTia.ListaOggetti)
					{
						ogg.ResetSelezione();
					}
				}

				// richiesto di evidenziare una comanda
				if (val.IDComandaSelezionata != 0 && mSelezione.IdComanda != val.IDComandaSelezionata)
				{
					// A new comanda id from the server differs from the current one, so Cerca
					// pages forward until it finds the item. The Righe of the previous selection
					// are not carried over.
					mSelezione = new Selezione(val.IDComandaSelezionata, null);
					Cerca(mSelezione);
				}
				else if (mSelezione.IdComanda != 0)
				{
					// devo modificare la selezione, anche se non è stato richiesto:
					// la comanda selezionata nello scrolling potrebbe essersi evasa e non visualizzarsi più
					mPelbeTia.Seleziona(IndiceAttuale, mSelezione);
				}

				// tengo in memoria se ho già una lista di righe evidenziate da preservare allo spostamento tra le pagine
				if (mSelezione.Righe != null)
				{
					// Highlighting is recomputed after the view is refreshed, because the rows may
					// have changed with the new data.
					EvidenziaRighe(mSelezione.Righe.ToList());
				}
				
				System.IO.Stream sw = null;
				switch (val.Suono)
				{
					case EnumTipoSuonoPelbeTia.TipoSuonoNotifica1:
						sw = RisorseApplicazione.SuonoNotifica1;
						break;
					case EnumTipoSuonoPelbeTia.TipoSuonoNotifica2:
						sw = RisorseApplicazione.SuonoNotifica2;
						break;
					case EnumTipoSuonoPelbeTia.TipoSuonoNotifica3:
						sw = RisorseApplicazione.SuonoNotifica3;
						break;
					default:
						break;
				}

				// Only the three notification sounds are mapped; any other value plays nothing.
				if (sw != null)
				{
					System.Media.SoundPlayer sp = new System.Media.SoundPlayer(sw);
					sp.Play();
				}

				AggiornaToolbar();

				// The interval is in seconds on the value, e.g. 10 gives 10000 ms, the same as the
				// designer default. It is assigned only when it changes.
				if (mTimerAggiornamento.Interval != (val.IntervalloAggiornamento * 1000))
				{
					mTimerAggiornamento.Interval = val.IntervalloAggiornamento * 1000;
				}
				mTimerAggiornamento.Start();

				// controllo se ci sono comande con cambio di stato da evidenziare
				if (val != null && val.Dati != null && val.Dati.DTComanda != null)
				{
					// One flagged row is enough to start blinking. The blink then applies to every
					// object whose EvidenziaTitolo is set.
					DTComandaRow firstRow = val.Dati.DTComanda.AsEnumerable().FirstOrDefault(x => (bool)x["EvidenziaCambioStato"]);
					if (firstRow != null)
					{
						// Example: a 7-second interval gives 7000/700 = 10 ticks. A 2.1-second
						// interval gives 2100/700 = 3.
						mNumTickLampeggio = (val.IntervalloEvidenziaCambioStato*1000)/mTimerLampeggio.Interval;
						mTimerLampeggio.Start();
					}
				}
			}
			return null;
		}

		/// <summary>
		/// On a 10-tick limit, ticks 1 to 9 blink and tick 10 stops the timer and blinks too. On a
		/// 3-tick limit, tick 3 stops without blinking, so the number of Blink calls is the limit
		/// rounded down to even.
		/// </summary>
		private void mTimerLampeggio_Tick(object sender, EventArgs e)
		{
			mContaTickLampeggio++;
			// A tick count of 0 stops the timer on its first tick, without toggling.
			if (mContaTickLampeggio >= mNumTickLampeggio)
			{
				mTimerLampeggio.Stop();
				if ((mContaTickLampeggio%2) != 0)
				{
					return;
				}
			}

			foreach (OggettoPelbeTia ogg in mPelbeTia.ListaOggetti)
			{
				if (ogg.EvidenziaTitolo)
				{
					ogg.Blink();
				}
			}
		}

		/// <summary>
		/// Notification clicks are forwarded as urgent requests carrying the item's IdTestata.
		/// Selection changes are sent as non-urgent.
		/// </summary>
		void mPelbeTia_ClickNotifica(object sender, EventArgs e)
		{
			// The sender is assumed to be an OggettoPelbeTia. Any other sender throws on the
			// cast result.
			ValorePelbeTia val = new ValorePelbeTia((sender as OggettoPelbeTia).IdTestata);
			RichiestaInterfaccia ric = new RichiestaInterfaccia(EventoCampo.CambioValore, this.ControlloPadre.NomeTarget, Name, val);
			this.InoltraRichiesta(ric, true);
		}

		void mPelbeTia_SelezioneModificata(object sender, SelezionePelbeTiaEventArags e)
		{
			// Nothing is stored or forwarded while IsModificaServer is true, which the getter also
			// reports when there is no Controllo.
			if (!IsModificaServer)
			{
				if (e.IdRighe != null)
				{
					mSelezione = new Selezione(e.IdComanda, e.IdRighe.ToArray());
					// evidenzio le righe dell'altra macchina che lavora la stessa riga
					EvidenziaRighe(e.IdRighe);
				}
				else
				{
					// se sto deselezionando, elimino le eventuali evidenziature altrui
					foreach (OggettoPelbeTia ogg in mPelbeTia.ListaOggetti)
					{
						ogg.RigheEvidenziate.Clear();
					}
					mSelezione = new Selezione(e.IdComanda, null);
				}

				// Both selection and deselection are forwarded. On deselection, IdRighe is null.
				ValorePelbeTia val = new ValorePelbeTia(e.IdComanda, e.IdRighe);
				RichiestaInterfaccia ric = new RichiestaInterfaccia(EventoCampo.CambioValore, this.ControlloPadre.NomeTarget, Name, val);
				this.InoltraRichiesta(ric, false);
			}
		}

		/// <summary>
		/// The first pass gathers the IdElemento of every highlighted row across all objects. The
		/// second pass marks, in each object, the other rows that share one of those IdElemento.
		/// </summary>
		void EvidenziaRighe(List<int> listaIdRigheEvidenziate)
		{
			// cerco le righe elemento associate alle righe evidenziate
			List<int> listaRigheElementi = new List<int>();
			foreach (OggettoPelbeTia ogg in mPelbeTia.ListaOggetti)
			{
				IEnumerable<int> listaId = ogg.Righe.Where(x => listaIdRigheEvidenziate.Contains((int) x["Id"])).Select(x => (int) x["IdElemento"]);
				listaRigheElementi.AddRange(listaId);
			}

			foreach (OggettoPelbeTia oggettoPlanning in mPelbeTia.ListaOggetti)
			{
				// Each object's list is rebuilt from scratch, so highlights from an earlier
				// selection do not accumulate.
				oggettoPlanning.RigheEvidenziate.Clear();

				// Example: row 10 with IdElemento 3 is highlighted, and another object holds row
				// 25 with IdElemento 3. Row 25 is marked, but row 10 is not, and rows already
				// selected in their own object are skipped.
				IEnumerable<int> listaId = oggettoPlanning.Righe.Where(x => listaRigheElementi.Contains((int) x["IdElemento"])).
					Where(x=> oggettoPlanning.IdRigheSelezionate==null || !oggettoPlanning.IdRigheSelezionate.Contains((int)x["Id"])).
					Where(x=>!listaIdRigheEvidenziate.Contains((int) x["Id"])).Select(x => (int) x["Id"]);
				oggettoPlanning.RigheEvidenziate.AddRange(listaId);
			}
		}

		public void GetFocusControllo(object valore)
		{
			mControllo.GetFocusControllo(valore);
		}

		public void LostFocusControllo(object valore)
		{
			mControllo.LostFocusControllo(valore);
		}

		public void GestioneRisposta(ComControllo oggetto)
		{
			mControllo.GestioneRisposta(oggetto);
		}
		
		public StileFinestra StileFinestra
		{
			// When there is no Controllo, each of these properties falls back to a neutral value
			// instead of dereferencing it.
			get { return mControllo == null ? StileFinestra.Normale : mControllo.StileFinestra; }
		}

		public bool IsMessaggioPermesso(Message m)
		{
			return mControllo == null || mControllo.IsMessaggioPermesso(m);
		}

		public Controllo ControlloPadre
		{
			get { return mControllo; }
		}
		
		public ContextMenu ContextMenuControllo
		{
			get { return ContextMenu; }
			// The first menu assigned becomes the control's menu; later assignments are merged
			// into it.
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
		
		public bool IsBloccato
		{
			get { return mControllo != null && mControllo.IsBloccato; }
			// The flag is pushed down to every board object so they reflect the blocked state too.
			set
			{
				if (mControllo != null)
				{
					mControllo.IsBloccato = value;
				}
				if (mPelbeTia != null && mPelbeTia.ListaOggetti != null)
				{
					foreach (OggettoPelbeTia ogg in mPelbeTia.ListaOggetti)
					{
						ogg.IsBloccato = value;
					}
				}
			}
		}

		public bool IsModificaServer
		{
			get { return mControllo == null || mControllo.IsModificaServer; }
			set
			{
				if (mControllo != null)
				{
					mControllo.IsModificaServer = value;
				}
			}
		}

		public System.Collections.IDictionary ListaAzioniControllo
		{
			get { return mControllo.ListaAzioniControllo; }
		}

		public string Titolo
		{
			get { return mControllo.Titolo == null ? string.Empty : mControllo.Titolo; }
		}

		public TipoValidazioneCampo TipoValidazione
		{
			get { return mControllo == null ? TipoValidazioneCampo.NessunaValidazione : mControllo.TipoValidazione; }
		}

		/// <summary>
		/// While the control is blocked, requests are dropped silently rather than queued.
		/// </summary>
		public void InoltraRichiesta(RichiestaInterfaccia richiestaInt, bool isUrgente)
		{
			if (!IsBloccato)
			{
				this.ControlloPadre.InoltraRichiesta(richiestaInt, isUrgente);
			}
		}

		public bool IsAbilitato
		{
			get { return mControllo.IsAbilitato; }
		}
		#endregion //IControlloUI

		#region "Overrides del controllo"
		/// <summary>
		/// Messages the Controllo rejects never reach the base window procedure.
		/// </summary>
		protected override void WndProc(ref Message m)
		{
			if (IsMessaggioPermesso(m))
			{
				base.WndProc(ref m);
			}
		}
		#endregion //Overrides del controllo

		#region "toolbar"

		private void mTSBIndietro_Click(object sender, EventArgs e)
		{
			PaginaIndietro();
		}

		private void mTSBAvanti_Click(object sender, EventArgs e)
		{
			PaginaAvanti();
		}

		/// <summary>
		/// Redraw is suspended around the page change, and the finally block restores it even if
		/// paging throws.
		/// </summary>
		private void PaginaIndietro()
		{
			BeginUpdate();
			try
			{
				mPelbeTia.PaginaIndietro();
				AggiornaToolbar();
			}
			finally
			{
				EndUpdate();
			}

		}

		private void PaginaAvanti()
		{
			BeginUpdate();
			try
			{
				mPelbeTia.PaginaAvanti();
				AggiornaToolbar();
			}
			finally
			{
				EndUpdate();
			}
		}
		/// <summary>
		/// WM_SETREDRAW with 0 stops painting of this window. It must be paired with EndUpdate, or
		/// the control stays frozen.
		/// </summary>
		public void BeginUpdate()
		{
			NativeMethods.SendMessage(Handle, NativeMethods.WM_SETREDRAW, IntPtr.Zero, IntPtr.Zero);
		}

		public void EndUpdate()
		{
			NativeMethods.SendMessage(Handle, NativeMethods.WM_SETREDRAW, new IntPtr(1), IntPtr.Zero);
			// Invalidating the parent and its children repaints everything that was skipped while
			// drawing was off.
			Parent.Invalidate(true);
		}

		/// <summary>
		/// The search starts at the current page and only moves forward. If the comanda is on no
		/// later page, it returns false and stays on the last page. Example: on page 0 with the
		/// item on page 2, the loop advances twice and then selects on page 2.
		/// </summary>
		public bool Cerca(Selezione selezione)
		{
			bool ok = false;
			bool paginaSuccessiva = true;
			BeginUpdate();
			try
			{
				while (paginaSuccessiva)
				{
					foreach (OggettoPelbeTia ogg in mPelbeTia.ListaOggetti)
					{
						if (ogg.IdTestata == selezione.IdComanda)
						{
							paginaSuccessiva = false;
							ok = true;
							mPelbeTia.Seleziona(mPelbeTia.IndicePagina, selezione);
							break;
						}
					}
					if (paginaSuccessiva)
					{
						if (mPelbeTia.HasMorePages)
						{
							mPelbeTia.PaginaAvanti();
						}
						else
						{
							paginaSuccessiva = false;
						}
					}
				}

			}
			finally
			{
				EndUpdate();
			}
			return ok;
		}

		/// <summary>
		/// Nothing happens until there is a view and a parent, or once either arrow form has been
		/// disposed.
		/// </summary>
		private void AggiornaToolbar()
		{
			if (mPelbeTia != null && Parent != null)
			{
				if ((mFormDestra != null && mFormDestra.IsDisposed) || (mFormSinistra != null && mFormSinistra.IsDisposed))
				{
					return;
				}
				// riallineo la posizione dei pulsanti per pagina
				// posizione e visibilità freccette andata indietro
				mFormSinistra.Size = mFormSinistra.BackgroundImage.Size;
				// The arrow is centred vertically. E.g. a height of 319 with a 48-pixel image
				// gives y = (319-48)/2 = 135, then the point is converted to screen coordinates
				// because the forms are top-level.
				Point newPos = new Point(0, (this.Height - mFormSinistra.Height)/2);
				newPos = PointToScreen(newPos);
				mFormSinistra.Location = newPos;
				// posizione e visibilità freccetta andata avanti
				mFormDestra.Size = mFormDestra.BackgroundImage.Size;
				newPos = new Point (Width - mFormDestra.Width, (this.Height - mFormDestra.Height)/2);
				newPos = PointToScreen(newPos);
				mFormDestra.Location = newPos;
				// Forward paging is enabled only while more pages exist, and backward paging only
				// away from page 0. The toolbar button, panel button and arrow form are all kept
				// in step.
				if (mPelbeTia.HasMorePages)
				{
					mTSBAvanti.Enabled = true;
					mBRight.Enabled = true;
					mFormDestra.BringToFront();
					mFormDestra.Show();
				}
				else
				{
					mTSBAvanti.Enabled = false;
					mBRight.Enabled = false;
					mFormDestra.Hide();
				}

				if (mPelbeTia.IndicePagina == 0)
				{
					mTSBIndietro.Enabled = false;
					mBLeft.Enabled = false;
					mFormSinistra.Hide();
				}
				else
				{
					mTSBIndietro.Enabled = true;
					mBLeft.Enabled = true;
					mFormSinistra.BringToFront();
					mFormSinistra.Show();
				}

				// aggiorno i flag delle toolbar
				mTSBVisualizzaElementiAltriCentri.Checked = mVisualizzaElementiAltriCentri;
				mTSBProdotti.Checked = mVisualizzaElementiProdotti;
				mTSBNonInviati.Checked = mVisualizzaElementiNonInviati;
				mCBAltriCentri.Checked = mVisualizzaElementiAltriCentri;
				mCBProdotti.Checked = mVisualizzaElementiProdotti;
				mCBNonInviati.Checked = mVisualizzaElementiNonInviati;
			}
		}

		#region "click dei pulsanti di filtraggio del pelbeTia"

		private void mTSBVisualizzaElementiAltriCentri_Click(object sender, EventArgs e)
		{
			FiltraElementiAltriCentri();
		}

		private void mTSBNonInviati_Click(object sender, EventArgs e)
		{
			FiltraElementiNonInviati();
		}

		private void mTSBProdotti_Click(object sender, EventArgs e)
		{
			FiltraElementiProdotti();
		}

		private void mCBAltriCentri_CheckedChanged(object sender, EventArgs e)
		{
			FiltraElementiAltriCentri();
		}

		private void mCBNonInviati_CheckedChanged(object sender, EventArgs e)
		{
			FiltraElementiNonInviati();
		}

		private void mCBProdotti_CheckedChanged(object sender, EventArgs e)
		{
			FiltraElementiProdotti();
		}

		/// <summary>
		/// These panel buttons page directly, without the redraw suspension that PaginaIndietro and
		/// PaginaAvanti use.
		/// </summary>
		private void mBLeft_Click(object sender, EventArgs e)
		{
			mPelbeTia.PaginaIndietro();
			AggiornaToolbar();
		}

		private void mBRight_Click(object sender, EventArgs e)
		{
			mPelbeTia.PaginaAvanti();
			AggiornaToolbar();
		}
		#endregion //click dei pulsanti di filtraggio del pelbeTia

		private void FiltraElementiProdotti()
		{
		}

		private void FiltraElementiNonInviati()
		{
		}

		private void FiltraElementiAltriCentri()
		{
		}
		#endregion //toolbar
		
		/// <summary>
		/// After the base scaling, the panel height is reset, so the toolbar stays 50 pixels tall
		/// at any scale factor.
		/// </summary>
		protected override void ScaleCore(float dx, float dy)
		{
			base.ScaleCore(dx, dy);

			mPanelToolbar.Height = 50;
		}

		private void mBNotifiche_Paint(object sender, PaintEventArgs e)
		{
			// The badge is drawn at the right edge of the button, whatever part is repainted.
			Rectangle rettNot = new Rectangle(mBNotifiche.ClientRectangle.Right - 25, 2, 22, 22);
			// The Graphics object's smoothing mode is saved and restored so the anti-aliasing used
			// for the badge does not carry over.
			SmoothingMode oldMode = e.Graphics.SmoothingMode;
			e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
			e.Graphics.FillEllipse(Brushes.Red, rettNot);
			// sfCenter
			rettNot = new Rectangle(mBNotifiche.ClientRectangle.Right - 25, 1, 23, 23);
			e.Graphics.DrawString("5", Font, Brushes.White, rettNot, sfCenter);
			e.Graphics.SmoothingMode = oldMode;
		}

		/// <summary>
		/// Each tick asks the parent Controllo to refresh the window; that refresh is what delivers
		/// new values here.
		/// </summary>
		private void mTimerAggiornamento_Tick(object sender, EventArgs e)
		{
			this.ControlloPadre.AggiornaFinestra();
		}		

		/// <summary>
		/// The arrow forms are not in this control's Controls collection, so base.Dispose does not
		/// reach them. They, the owner-form handlers and both timers are released here.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
				Form frmOwner = FindForm();
				if (frmOwner != null)
				{
					frmOwner.Enter -= new EventHandler(owner_Enter);
					frmOwner.Leave -= new EventHandler(owner_Leave);
				}
				if (mFormDestra != null)
				{
					mFormDestra.Dispose();
					mFormDestra = null;
				}
				if (mFormSinistra != null)
				{
					mFormSinistra.Dispose();
					mFormSinistra = null;
				}
				if (mTimerAggiornamento != null)
				{
					mTimerAggiornamento.Stop();
					mTimerAggiornamento.Enabled = false;
					mTimerAggiornamento.Tick -= mTimerAggiornamento_Tick;
					mTimerAggiornamento.Dispose();
				}
				if (mTimerLampeggio != null)
				{
					mTimerLampeggio.Stop();
					mTimerLampeggio.Enabled = false;
					mTimerLampeggio.Tick -= mTimerLampeggio_Tick;
					mTimerLampeggio.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Metodi

		#region Codice generato da Progettazione componenti

		/// <summary>
		/// Designer container; the refresh timer is created inside it.
		/// </summary>
		private IContainer components;
		private ToolStrip toolStrip1;
		private ToolStripButton mTSBIndietro;
		private ToolStripButton mTSBAvanti;
		private ToolStripButton mTSBVisualizzaElementiAltriCentri;
		private ToolStripButton mTSBNonInviati;
		private ToolStripButton mTSBProdotti;
		private PanelToolbar mPanelToolbar;
		private Button mBLeft;
		private Button mBRight;
		private CheckBox mCBProdotti;
		private CheckBox mCBNonInviati;
		private CheckBox mCBAltriCentri;
		private Button mBNotifiche;
		/// <summary>
		/// Its interval is set in seconds by SetValoreDaValoreFacade, and it is stopped and
		/// restarted on every call there.
		/// </summary>
		private Timer mTimerAggiornamento;

		/// <summary> 
		/// Metodo necessario per il supporto della finestra di progettazione. Non modificare 
		/// il contenuto del metodo con l'editor di codice.
		/// </summary>
		[SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
		private void InitializeComponent()
		{
			components = new Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ControlloPelbeTia));
			toolStrip1 = new ToolStrip();
			mTSBIndietro = new ToolStripButton();
			mTSBAvanti = new ToolStripButton();
			mTSBVisualizzaElementiAltriCentri = new ToolStripButton();
			mTSBNonInviati = new ToolStripButton();
			mTSBProdotti = new ToolStripButton();
			mPanelToolbar = new PanelToolbar();
			mBNotifiche = new Button();
			mBLeft = new Button();
			mBRight = new Button();
			mCBProdotti = new CheckBox();
			mCBNonInviati = new CheckBox();
			mCBAltriCentri = new CheckBox();
			mTimerAggiornamento = new Timer(components);
			toolStrip1.SuspendLayout();
			mPanelToolbar.SuspendLayout();
			SuspendLayout();
			//
			// toolStrip1
			//
			toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip1.ImageScalingSize = new Size(45, 45);
			toolStrip1.ImeMode = ImeMode.On;
			toolStrip1.Items.AddRange(new ToolStripItem[] { mTSBIndietro, mTSBAvanti, mTSBVisualizzaElementiAltriCentri, mTSBNonInviati, mTSBProdotti });
			toolStrip1.LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
			toolStrip1.Location = new Point(0, 0);
			toolStrip1.Name = "toolStrip1";
			toolStrip1.RenderMode = ToolStripRenderMode.System;
			toolStrip1.Size = new Size(404, 52);
			toolStrip1.TabIndex = 0;
			toolStrip1.Text = "toolStrip1";
			toolStrip1.Visible = false;
			//
			// mTSBIndietro
			//
			mTSBIndietro.DisplayStyle = ToolStripItemDisplayStyle.Image;
			mTSBIndietro.Image = ((Image)(resources.GetObject("mTSBIndietro.Image")));
			mTSBIndietro.ImageTransparentColor = Color.Magenta;
			mTSBIndietro.Name = "mTSBIndietro";
			mTSBIndietro.Size = new Size(49, 49);
			mTSBIndietro.Text = "Indietro";
			mTSBIndietro.Click += new EventHandler(mTSBIndietro_Click);
			//
			// mTSBAvanti
			//
			mTSBAvanti.DisplayStyle = ToolStripItemDisplayStyle.Image;
			mTSBAvanti.Image = ((Image)(resources.GetObject("mTSBAvanti.Image")));
			mTSBAvanti.ImageTransparentColor = Color.Magenta;
			mTSBAvanti.Name = "mTSBAvanti";
			mTSBAvanti.Size = new Size(49, 49);
			mTSBAvanti.Text = "Avanti";
			mTSBAvanti.Click += new EventHandler(mTSBAvanti_Click);
			//
			// mTSBVisualizzaElementiAltriCentri
			//
			mTSBVisualizzaElementiAltriCentri.DisplayStyle = ToolStripItemDisplayStyle.Text;
			mTSBVisualizzaElementiAltriCentri.ImageTransparentColor = Color.Magenta;
			mTSBVisualizzaElementiAltriCentri.Name = "mTSBVisualizzaElementiAltriCentri";
			mTSBVisualizzaElementiAltriCentri.Size = new Size(66, 49);
			mTSBVisualizzaElementiAltriCentri.Text = "Altri centri";
			mTSBVisualizzaElementiAltriCentri.Click += new EventHandler(mTSBVisualizzaElementiAltriCentri_Click);
			//
			// mTSBNonInviati
			//
			mTSBNonInviati.DisplayStyle = ToolStripItemDisplayStyle.Text;
			mTSBNonInviati.Image = ((Image)(resources.GetObject("mTSBNonInviati.Image")));
			mTSBNonInviati.ImageTransparentColor = Color.Magenta;
			mTSBNonInviati.Name = "mTSBNonInviati";
			mTSBNonInviati.Size = new Size(69, 49);
			mTSBNonInviati.Text = "Non inviati";
			mTSBNonInviati.Click += new EventHandler(mTSBNonInviati_Click);
			//
			// mTSBProdotti
			//
			mTSBProdotti.DisplayStyle = ToolStripItemDisplayStyle.Text;
			mTSBProdotti.Image = ((Image)(resources.GetObject("mTSBProdotti.Image")));
			mTSBProdotti.ImageTransparentColor = Color.Magenta;
			mTSBProdotti.Name = "mTSBProdotti";
			mTSBProdotti.Size = new Size(74, 49);
			mTSBProdotti.Text = "Già prodotti";
			mTSBProdotti.Click += new EventHandler(mTSBProdotti_Click);
			//
			// mPanelToolbar
			//
			mPanelToolbar.Controls.Add(mBNotifiche);
			mPanelToolbar.Controls.Add(mBLeft);
			mPanelToolbar.Controls.Add(mBRight);
			mPanelToolbar.Controls.Add(mCBProdotti);
			mPanelToolbar.Controls.Add(mCBNonInviati);
			mPanelToolbar.Controls.Add(mCBAltriCentri);
			mPanelToolbar.Dock = DockStyle.Top;
			mPanelToolbar.Location = new Point(0, 0);
			mPanelToolbar.Name = "mPanelToolbar";
			mPanelToolbar.Padding = new Padding(1);
			mPanelToolbar.Size = new Size(822, 50);
			mPanelToolbar.TabIndex = 1;
			mPanelToolbar.Visible = false;
			//
			// mBNotifiche
			//
			mBNotifiche.Dock = DockStyle.Left;
			mBNotifiche.Location = new Point(391, 1);
			mBNotifiche.Name = "mBNotifiche";
			mBNotifiche.Size = new Size(130, 48);
			mBNotifiche.TabIndex = 7;
			mBNotifiche.Text = "Notifiche";
			mBNotifiche.UseVisualStyleBackColor = true;
			mBNotifiche.Visible = false;
			mBNotifiche.Paint += mBNotifiche_Paint;
			//
			// mBLeft
			//
			mBLeft.Dock = DockStyle.Right;
			mBLeft.Image = ((Image)(resources.GetObject("mBLeft.Image")));
			mBLeft.Location = new Point(561, 1);
			mBLeft.Name = "mBLeft";
			mBLeft.Size = new Size(130, 48);
			mBLeft.TabIndex = 6;
			mBLeft.UseVisualStyleBackColor = true;
			mBLeft.Click += mBLeft_Click;
			//
			// mBRight
			//
			mBRight.Dock = DockStyle.Right;
			mBRight.Image = ((Image)(resources.GetObject("mBRight.Image")));
			mBRight.Location = new Point(691, 1);
			mBRight.Name = "mBRight";
			mBRight.Size = new Size(130, 48);
			mBRight.TabIndex = 5;
			mBRight.UseVisualStyleBackColor = true;
			mBRight.Click += mBRight_Click;
			//
			// mCBProdotti
			//
			mCBProdotti.Appearance = Appearance.Button;
			mCBProdotti.Dock = DockStyle.Left;
			mCBProdotti.Location = new Point(261, 1);
			mCBProdotti.Name = "mCBProdotti";
			mCBProdotti.Size = new Size(130, 48);
			mCBProdotti.TabIndex = 4;
			mCBProdotti.Text = "Prodotti";
			mCBProdotti.TextAlign = ContentAlignment.MiddleCenter;
			mCBProdotti.UseVisualStyleBackColor = true;
			mCBProdotti.Visible = false;
			mCBProdotti.CheckedChanged += mCBProdotti_CheckedChanged;
			//
			// mCBNonInviati
			//
			mCBNonInviati.Appearance = Appearance.Button;
			mCBNonInviati.Dock = DockStyle.Left;
			mCBNonInviati.Location = new Point(131, 1);
			mCBNonInviati.Name = "mCBNonInviati";
			mCBNonInviati.Size = new Size(130, 48);
			mCBNonInviati.TabIndex = 3;
			mCBNonInviati.Text = "Non inviati";
			mCBNonInviati.TextAlign = ContentAlignment.MiddleCenter;
			mCBNonInviati.UseVisualStyleBackColor = true;
			mCBNonInviati.Visible = false;
			mCBNonInviati.CheckedChanged += mCBNonInviati_CheckedChanged;
			//
			// mCBAltriCentri
			//
			mCBAltriCentri.Appearance = Appearance.Button;
			mCBAltriCentri.Dock = DockStyle.Left;
			mCBAltriCentri.Location = new Point(1, 1);
			mCBAltriCentri.Name = "mCBAltriCentri";
			mCBAltriCentri.Size = new Size(130, 48);
			mCBAltriCentri.TabIndex = 2;
			mCBAltriCentri.Text = "Altri centri";
			mCBAltriCentri.TextAlign = ContentAlignment.MiddleCenter;
			mCBAltriCentri.UseVisualStyleBackColor = true;
			mCBAltriCentri.Visible = false;
			mCBAltriCentri.CheckedChanged += mCBAltriCentri_CheckedChanged;
			//
			// mTimerAggiornamento
			//
			mTimerAggiornamento.Interval = 10000;
			mTimerAggiornamento.Tick += mTimerAggiornamento_Tick;
			//
			// ControlloPelbeTia
			//
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			Controls.Add(mPanelToolbar);
			Controls.Add(toolStrip1);
			Name = "ControlloPelbeTia";
			Size = new Size(822, 319);
			toolStrip1.ResumeLayout(false);
			toolStrip1.PerformLayout();
			mPanelToolbar.ResumeLayout(false);
			ResumeLayout(false);
			PerformLayout();
		}
		#endregion
		#endregion
	}
}
