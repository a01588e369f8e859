/*
 * A WinForms user control that shows one order: a header row of data (the testata) in a header
 * control on top, and its detail rows in a flex grid below. Inizializza stores the data and the
 * display options, then ImpostaGriglia turns each DataRow into a grid row and adds separator rows
 * for output groups, composite roots, secondary centres or summary groups. Split can spread the
 * rows over several new controls of the same kind, one per column. These controls are linked
 * through OggettoPrecedente, OggettoSuccessivo and OggettoCollegato, and each gets a border style.
 * The selection flag drives the orange frame drawn in OnPaintBackground. Events from the grid and
 * the header are raised again with this control as sender.
 */
using ComFacadeGUI.FacadeComune;

using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Utility;


namespace TipiGui.PelbeTia
{
    public partial class OggettoPelbeTia : UserControl
    {
        /// <summary>
        /// Integer status codes compared with the Stato column of each row. ImpostaGriglia uses
        /// them for row heights and for restyling group headers. The Planning getter also reuses
        /// StatoElementoVarianteDaCancellare as a search depth.
        /// </summary>
        public const int StatoElementoInAttesa = 0, StatoElementoInProduzione = 1, StatoElementoFatto = 2,
                         StatoElementoCancellato = 3, StatoElementoProdottoDaCancellare = 5,
                         StatoElementoAttesaDaCancellare = 6, StatoElementoNuovo = 7,
                         StatoElementoPreventivo = 9, StatoElementoVarianteDaCancellare = 10;

        /// <summary>
        /// Where a control sits in a sequence built by Split: the first control gets Inizio, the
        /// last gets Ultimo and any between get Mezzo. A control that was never split keeps
        /// Completo, the first member and therefore the default. OnPaintBackground draws the frame
        /// and arrows from this value, and AggiornaStato chooses the grid container padding from
        /// it.
        /// </summary>
        public enum StileBordoOggetto
        {
            Completo, Inizio, Mezzo, Ultimo
        }
        /// <summary>
        /// Kind stored in the TipoRiga cell of every grid row. ImpostaGriglia writes Uscita,
        /// IntestazioneComposto, IntestazioneCentroSecondario or GruppoRiepilogo for the separator
        /// rows it adds, and Elemento, Variante or VarianteEvidenziata for rows that come from
        /// data.
        /// </summary>
        public enum TipoRiga
        {
            Elemento, Variante, VarianteEvidenziata, Uscita, IntestazioneComposto, IntestazioneCentroSecondario, GruppoRiepilogo
        }

        /// <summary>
        /// Selection mode and selection type, set by Inizializza and copied to every control Split
        /// creates. SelezioneMultipla is derived from the type.
        /// </summary>
        private ControlloPelbeTia.ModSelezione mModalitaSelezione;
        private EnumTipoSelezionePelbeTia mTipoSelezione;

        /// <summary>
        /// The constructor applies Margine as the control margin and ValorePadding as its padding.
        /// That padding is the band where OnPaintBackground draws the frame and arrows, and
        /// AdattaAlContenuto counts it in the height.
        /// </summary>
        public const int Margine = 1;
        public const int ValorePadding = 5;

        #region Nome Colonne
        /// <summary>
        /// The code indexes both grid columns and DataRow fields by these names. Most of them are
        /// read from the source rows by ImpostaGriglia and written to the grid column with the same
        /// name.
        /// </summary>
        public const string NomeColDescrizione = "Descrizione";
        public const string NomeColNome = "Nome";
        public const string NomeColUscita = "Uscita";
        public const string NomeColGruppoRiepilogo = "GruppoRiepilogo";
        public const string NomeColStato = "Stato";
        public const string NomeColId = "Id";
        public const string NomeColIdElemento = "IdElemento";
        public const string NomeColNumPezzi = "NumPezzi";
        /// <summary>
        /// Read only from the testata, and only when an output is being highlighted.
        /// </summary>
        public const string NomeColComandaUscitaCorrente = "UscitaCorrente";
        public const string NomeColTipoRiga = "TipoRiga";
        public const string NomeColCentroSecondario = "CentroProduzione";
        public const string NomeColIsVariante = "IsVariante";
        public const string NomeColElementoCompostoPadre = "ElementoCompostoPadre";
        public const string NomeColCompostoRaggruppato = "CompostoRaggruppato";
        public const string NomeColIsInLavorazione = "IsInLavorazione";
        public const string NomeColEvidenziaCambioStato = "EvidenziaCambioStato";
        public const string NomeColSelezionato = "Selezionato";
        public const string NomeColInvioProduzione = "InvioProduzione";
        public const string NomeColTavolo = "Tavolo";
        /// <summary>
        /// Piece-count summaries copied as text into the grid. ModalitaPelbeTia decides which of
        /// the three columns are visible.
        /// </summary>
        public const string NomeColRiepNumPezziInLav = "RiepNumPezziInLav";
        public const string NomeColRiepNumPezziNonInv = "RiepNumPezziNonInv";
        public const string NomeColRiepNumPezziCons = "RiepNumPezziCons";
        #endregion

        /// <summary>
        /// Name of a row column that holds image bytes. The same string is written into the
        /// Descrizione cell of rows that carry such bytes.
        /// </summary>
        public const string ValoreFaxMessage = "FaxMessage";

        /// <summary>
        /// Links between the controls produced by Split. Previous and next form a chain from one
        /// column to the next. Every control after the first has OggettoCollegato set to the first
        /// control.
        /// </summary>
        private OggettoPelbeTia mOggettoCollegato;
        private OggettoPelbeTia mOggettoPrecedente;
        private OggettoPelbeTia mOggettoSuccessivo;

        /// <summary>
        /// Source data: the order header row, its detail rows and the notification rows. Split
        /// hands the same arrays to every control it creates.
        /// </summary>
        private DataRow mTestata;
        private DataRow[] mRighe;
        private DataRow[] mRigheNotifiche;

        /// <summary>
        /// Set by the Seleziona family of methods. It drives the orange frame, the Selezionato
        /// getter and whether a header click takes focus.
        /// </summary>
        private bool mSelezionato;
        /// <summary>
        /// Set by NascondiIntestazione so that AdattaAlContenuto leaves the header height out of
        /// the total.
        /// </summary>
        private bool mIntestazioneNascosta;
        /// <summary>
        /// When it is not NessunaUscita, ImpostaGriglia reads the current output from the testata.
        /// The value is also passed to every style lookup.
        /// </summary>
        private EnumUscitaEvidenziata mUscitaEvidenziata;

        private bool mConsentiSelezioneAltriCentri;
        private bool mConsentiSelezioneConsegnati;
        private ValorePelbeTia.EnumModalitaPelbeTia mModalitaPelbeTia;
        private ValorePelbeTia.EnumDimensioneIntestazione mDimensioneIntestazione;

        /// <summary>
        /// Supplies the default row height and the status colours. Split passes the same renderer
        /// to every control it creates.
        /// </summary>
        private RendererDG mRenderer;

        /// <summary>
        /// Each of these events is raised with this control as sender, after the inner grid or
        /// header reports the matching action.
        /// </summary>
        public event ClickIntestazioneEventHandler ClickIntestazione;

        public event EventHandler SelezioneModificata;

        public event RichiestaQuantitaEventHandler RichiestaQuantita;

        public event EventHandler GetFocus;


        #region Proprietà

        /// <summary>
        /// Write-only. It forwards to the grid and does nothing while the grid is null.
        /// </summary>
        public bool IsBloccato
        {
            set
            {
                if (Griglia != null)
                    Griglia.IsBloccato = value;
            }
        }

        /// <summary>
        /// Inizializza sets this to true when the testata's EvidenziaCambioStato field is true.
        /// </summary>
        internal bool EvidenziaTitolo { get; set; }
        /// <summary>
        /// When true, Inizializza does not build the grid and hides its container, AggiornaStato
        /// does nothing, and Blink leaves the grid container alone.
        /// </summary>
        internal bool VisualizzaSoloIntestazioni { get; set; }
        public List<int> RigheEvidenziate = new List<int>();

        public bool ConsentiSelezioneAltriCentri
        {
            get { return mConsentiSelezioneAltriCentri; }
            set { mConsentiSelezioneAltriCentri = value; }
        }

        public bool ConsentiSelezioneConsegnati
        {
            get
            {
                return mConsentiSelezioneConsegnati;
            }
            set
            {
                mConsentiSelezioneConsegnati = value;
            }
        }

        /// <summary>
        /// Besides storing the mode, the setter changes grid columns. It must therefore run after
        /// InitializeComponent, which the constructor does. Modes not listed in the switch keep the
        /// column visibility set by the designer.
        /// </summary>
        public ValorePelbeTia.EnumModalitaPelbeTia ModalitaPelbeTia
        {
            get { return mModalitaPelbeTia; }
            set
            {
                mModalitaPelbeTia = value;

                switch (value)
                {
                    // Atl shows the time and table columns and turns row 0 into a fixed caption
                    // row with localized, upper-case titles.
                    case ValorePelbeTia.EnumModalitaPelbeTia.Atl:
                        c1FlexGrid1.Cols[NomeColInvioProduzione].Visible = true;
                        c1FlexGrid1.Cols[NomeColTavolo].Visible = true;
                        // With one fixed row, ImpostaGriglia starts writing at row 1 and sizes the
                        // grid as data rows plus one. Split copies only rows from Fixed onward and
                        // adds one row height of space for the caption row.
                        c1FlexGrid1.Rows.Fixed = 1;
                        c1FlexGrid1.Rows[0][NomeColInvioProduzione] = Multilingua.GetRisorsa("Ora").ToUpper();
                        c1FlexGrid1.Rows[0][NomeColTavolo] = Multilingua.GetRisorsa(NomeColTavolo).ToUpper();
                        c1FlexGrid1.Rows[0][NomeColNumPezzi] = Multilingua.GetRisorsa("Qta").ToUpper();
                        c1FlexGrid1.Rows[0][NomeColDescrizione] = Multilingua.GetRisorsa("Elemento").ToUpper();
                        break;
                    case ValorePelbeTia.EnumModalitaPelbeTia.DetailPrioritaTL:
                        c1FlexGrid1.Cols[NomeColRiepNumPezziInLav].Visible = true;
                        c1FlexGrid1.Cols[NomeColRiepNumPezziNonInv].Visible = true;
                        c1FlexGrid1.Cols[NomeColRiepNumPezziCons].Visible = true;
                        break;
                    case ValorePelbeTia.EnumModalitaPelbeTia.TecnicoPubblicoDispositivo:
                        c1FlexGrid1.Cols[NomeColRiepNumPezziInLav].Visible = true;
                        c1FlexGrid1.Cols[NomeColRiepNumPezziNonInv].Visible = false;
                        c1FlexGrid1.Cols[NomeColRiepNumPezziCons].Visible = false;
                        break;
                    case ValorePelbeTia.EnumModalitaPelbeTia.TecnicoCassa:
                        c1FlexGrid1.Cols[NomeColRiepNumPezziInLav].Visible = true;
                        c1FlexGrid1.Cols[NomeColRiepNumPezziNonInv].Visible = true;
                        c1FlexGrid1.Cols[NomeColRiepNumPezziCons].Visible = false;
                        break;
                    case ValorePelbeTia.EnumModalitaPelbeTia.TecnicoPubblicoPianoConsegna:
                        c1FlexGrid1.Cols[NomeColRiepNumPezziInLav].Visible = true;
                        c1FlexGrid1.Cols[NomeColRiepNumPezziNonInv].Visible = false;
                        c1FlexGrid1.Cols[NomeColRiepNumPezziCons].Visible = true;
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// SelezionaTutto sets this to true. While it is true, IdRigheSelezionate returns null,
        /// meaning the whole order rather than single rows.
        /// </summary>
        public bool SelezioneTotale { get; set; }
        public StileBordoOggetto StileBordo { get; set; }
        public GrigliaOggettoPlanning Griglia { get { return c1FlexGrid1; } }
        public ValorePelbeTia.EnumTipoIntestazione TipoIntestazione { get; set; }
        /// <summary>
        /// Setting the size also resizes the header through GetAltezzaIntestazione. Split uses the
        /// same helper when it measures space.
        /// </summary>
        public ValorePelbeTia.EnumDimensioneIntestazione DimensioneIntestazione
        {
            get { return mDimensioneIntestazione; }
            set
            {
                mDimensioneIntestazione = value;
                mIntestazione.Height = GetAltezzaIntestazione(mDimensioneIntestazione);
            }
        }
        public bool VisualizzaUscite { get; set; }
        public bool VisualizzaStatoRighe { get; set; }
        /// <summary>
        /// Both thresholds live in the header control; these properties only forward to it.
        /// </summary>
        public int Soglia1TempoAttesa
        {
            get { return mIntestazione.Soglia1TempoAttesa; }
            set { mIntestazione.Soglia1TempoAttesa = value; }
        }
        public int Soglia2TempoAttesa
        {
            get { return mIntestazione.Soglia2TempoAttesa; }
            set { mIntestazione.Soglia2TempoAttesa = value; }
        }
        public EnumEvidenziazioneRigheUguali EvidenziazioneRigheUguali { get; set; }
        public DataRow Testata { get { return mTestata; } set { mTestata = value; } }
        public DataRow[] Righe { get { return mRighe; } set { mRighe = value; } }
        public DataRow[] RigheNotifiche { get { return mRigheNotifiche; } set { mRigheNotifiche = value; } }

        private int mColonna = -1;
        public int Colonna { get { return mColonna; } set { mColonna = value; } }

        private int mRiga = -1;
        public int Riga { get { return mRiga; } set { mRiga = value; } }
        public ControlloPelbeTia.ModSelezione ModSelezione { get { return mModalitaSelezione; } set { mModalitaSelezione = value; } }
        public EnumTipoSelezionePelbeTia TipoSelezione { get { return mTipoSelezione; } set { mTipoSelezione = value; } }
        /// <summary>
        /// True for both Multipla and MultiplaSingolaComanda.
        /// </summary>
        public bool SelezioneMultipla { get { return (mTipoSelezione == EnumTipoSelezionePelbeTia.Multipla || mTipoSelezione == EnumTipoSelezionePelbeTia.MultiplaSingolaComanda); } }

        #endregion

        /// <summary>
        /// Header height in pixels: Grande gives 186, Media gives 92, and Piccola or any other
        /// value gives 62. It is static so that Split can measure space before it builds new
        /// controls.
        /// </summary>
        static public int GetAltezzaIntestazione(ValorePelbeTia.EnumDimensioneIntestazione dimensioneIntestazione)
        {
            switch (dimensioneIntestazione)
            {
                case ValorePelbeTia.EnumDimensioneIntestazione.Grande:
                    return 186;
                case ValorePelbeTia.EnumDimensioneIntestazione.Media:
                    return 92;
                case ValorePelbeTia.EnumDimensioneIntestazione.Piccola:
                default:
                    return 62;
            }
        }

        public RendererDG Renderer { get { return mRenderer; } }

        /// <summary>
        /// The order of steps matters. InitializeComponent creates the child controls before
        /// anything else touches them. The renderer is stored before the grid takes its row height
        /// from it. The mode setter changes columns before InizializzaGriglia and
        /// InizializzaIntestazione receive the back-reference to this control.
        /// </summary>
        public OggettoPelbeTia(RendererDG renderer, ValorePelbeTia.EnumModalitaPelbeTia modalitaPelbeTia)
        {
            InitializeComponent();

            mRenderer = renderer;
            this.ModalitaPelbeTia = modalitaPelbeTia;

            c1FlexGrid1.InizializzaGriglia(this);
            mIntestazione.InizializzaIntestazione(this);

            // Turning off auto scaling keeps font scaling from changing the sizes that
            // AdattaAlContenuto and Split set by code.
            this.AutoScaleMode = AutoScaleMode.None;

            c1FlexGrid1.SelezioneModificata += c1FlexGrid1_SelChange;
            c1FlexGrid1.RichiestaQuantita += c1FlexGrid1_RichiestaQuantita;
            c1FlexGrid1.AfterScroll += c1FlexGrid1_AfterScroll;

            // Replaces the designer's default row height of 19 with the renderer's height.
            c1FlexGrid1.Rows.DefaultSize = mRenderer.AltezzaRighe;

            // Spill lets text run into empty cells beside it. Separator rows write their label
            // only into the NumPezzi cell, so the label can stretch across the row.
            c1FlexGrid1.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Spill;
            c1FlexGrid1.Styles.Normal.TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter;
            this.Margin = new Padding(Margine);
            this.Padding = new Padding(ValorePadding);

            this.mIntestazione.ClickIntestazione += new ClickIntestazioneEventHandler(panel1_ClickIntestazione);
            c1FlexGrid1.MouseDown += c1FlexGrid1_MouseDown;
        }

        /// <summary>
        /// A mouse press anywhere in the grid raises GetFocus for this control.
        /// </summary>
        private void c1FlexGrid1_MouseDown(object sender, MouseEventArgs e)
        {
            OnGetFocus(EventArgs.Empty);
        }

        private void c1FlexGrid1_RichiestaQuantita(object sender, RichiestaQuantitaEventArgs e)
        {
            OnRichiestaQuantita(e);
        }

        /// <summary>
        /// Selects the whole order: row-level selection in the grid is cleared and SelezioneTotale
        /// is set. Pass notifica as false to update without raising SelezioneModificata. Refresh
        /// repaints at once so the frame appears.
        /// </summary>
        public void SelezionaTutto(bool notifica = true)
        {
            mSelezionato = true;
            c1FlexGrid1.Selezionato = true;
            SelezioneTotale = true;
            c1FlexGrid1.ResetSelezione();
            if (notifica)
                OnSelezioneModificata(EventArgs.Empty);
            this.Refresh();
        }

        /// <summary>
        /// Clears the selection flags and the grid's row selection. It raises no
        /// SelezioneModificata event.
        /// </summary>
        public void ResetSelezione()
        {
            mSelezionato = false;
            c1FlexGrid1.Selezionato = false;
            c1FlexGrid1.ResetSelezione();
            this.Refresh();
        }

        /// <summary>
        /// With selezionato true and no ids, the control is marked selected without choosing rows.
        /// With false, idRighe is ignored and only the flags change.
        /// </summary>
        public void Seleziona(bool selezionato, int[] idRighe = null)
        {
            mSelezionato = selezionato;
            c1FlexGrid1.Selezionato = selezionato;

            if (selezionato && idRighe != null)
            {
                Griglia.SelezionaRighe(idRighe);
            }
            this.Refresh();
        }

        private void panel1_ClickIntestazione(object sender, ClickIntestazioneEventArgs e)
        {
            OnClickIntestazione(e);
        }

        /// <summary>
        /// Raises ClickIntestazione with this control as sender. Nothing happens when there are no
        /// subscribers.
        /// </summary>
        protected virtual void OnClickIntestazione(ClickIntestazioneEventArgs e)
        {
            if (ClickIntestazione != null)
                ClickIntestazione(this, e);
        }

        /// <summary>
        /// The grid's own event data is dropped and EventArgs.Empty is passed on.
        /// </summary>
        private void c1FlexGrid1_SelChange(object sender, EventArgs e)
        {
            OnSelezioneModificata(EventArgs.Empty);
        }

        #region Genealogia

        public OggettoPelbeTia OggettoCollegato
        {
            get { return mOggettoCollegato; }
            set { mOggettoCollegato = value; }
        }
        public OggettoPelbeTia OggettoPrecedente
        {
            get { return mOggettoPrecedente; }
            set { mOggettoPrecedente = value; }
        }
        public OggettoPelbeTia OggettoSuccessivo
        {
            get { return mOggettoSuccessivo; }
            set { mOggettoSuccessivo = value; }
        }

        #endregion

        public bool Selezionato
        {
            get { return mSelezionato; }
        }
        /// <summary>
        /// Returns -1 when there is no testata; otherwise the Id field cast to int.
        /// </summary>
        public int IdTestata
        {
            get
            {
                int id = -1;
                if (mTestata != null)
                    id = (int)mTestata[NomeColId];
                return id;
            }
        }
        /// <summary>
        /// Null means either a whole-order selection or no selected rows at all. Otherwise the list
        /// holds the distinct Ids of the selected grid rows, in grid order. Separator rows built by
        /// ImpostaGriglia have an empty Id cell, so the null check skips them even when they are
        /// selected. For example, selected rows with Ids 5, 5 and 7 give the list 5, 7.
        /// </summary>
        public List<int> IdRigheSelezionate
        {
            get
            {
                List<int> ids = null;
                if (!SelezioneTotale)
                {
                    ids = new List<int>();
                    if (mTestata != null)
                    {
                        for (int i = 0; i < c1FlexGrid1.Rows.Count; i++)
                        {
                            C1.Win.C1FlexGrid.Row riga = c1FlexGrid1.Rows[i];
                            if (c1FlexGrid1.IsRigaSelezionata(i))
                            {
                                if (riga[NomeColId] != null && !ids.Contains((int)riga[NomeColId]))
                                    ids.Add((int)riga[NomeColId]);
                            }
                        }
                    }
                    // An empty list becomes null, so callers such as Split only have to check for
                    // null.
                    if (ids.Count == 0) ids = null;
                }
                return ids;
            }
        }


        /// <summary>
        /// Main entry after construction. The options are stored first because ImpostaGriglia reads
        /// VisualizzaUscite, VisualizzaStatoRighe, mUscitaEvidenziata and Testata. The testata and
        /// selezione arguments are dereferenced directly and must not be null.
        /// </summary>
        public void Inizializza(DataRow testata, DataRow[] righe, DataRow[] righeNotifiche,
                                int soglia1TempoAttesa, int soglia2TempoAttesa,
                                EnumUscitaEvidenziata uscitaEvidenziata,
                                ControlloPelbeTia.ModSelezione modalitaSelezione,
                                ValorePelbeTia.EnumTipoIntestazione tipoIntestazione,
                                Selezione selezione,
                                Boolean nascondiIntestazione,
                                bool consentiSelezioneAltriCentri,
                                bool visualizzaSoloIntestazioni,
                                ValorePelbeTia.EnumDimensioneIntestazione dimensioneIntestazione,
                                bool visualizzaUscite,
                                bool visualizzaStatoRighe,
                                EnumTipoSelezionePelbeTia tipoSelezione,
                                bool consentiSelezioneConsegnati,
                                EnumEvidenziazioneRigheUguali evidenziazioneRigheUguali)
        {
            mModalitaSelezione = modalitaSelezione;
            mTipoSelezione = tipoSelezione;
            this.TipoIntestazione = tipoIntestazione;
            this.DimensioneIntestazione = dimensioneIntestazione;
            this.VisualizzaUscite = visualizzaUscite;
            this.VisualizzaStatoRighe = visualizzaStatoRighe;
            mConsentiSelezioneAltriCentri = consentiSelezioneAltriCentri;
            mConsentiSelezioneConsegnati = consentiSelezioneConsegnati;
            mUscitaEvidenziata = uscitaEvidenziata;


            this.Testata = testata;
            this.Righe = righe;
            this.RigheNotifiche = righeNotifiche;
            this.VisualizzaSoloIntestazioni = visualizzaSoloIntestazioni;


            // The grid is built only when more than the header is shown; otherwise its container
            // is hidden.
            if (!visualizzaSoloIntestazioni)
                ImpostaGriglia(righe, selezione);
            else
                mContenitoreGriglia.Visible = false;

            if ((bool)testata[NomeColEvidenziaCambioStato])
            {
                EvidenziaTitolo = true;
            }

            // If the selection names this order, the whole control is marked selected;
            // ImpostaGriglia has already selected the matching rows. Otherwise, in
            // MultiplaSingolaComanda mode, the selection's row Ids found in righe are selected.
            // For example, a selection of 4 and 9 with rows 3, 4 and 5 gives Seleziona(true, [4]).
            if ((selezione.IdComanda == (int)testata[NomeColId]))
            {
                Seleziona(true);
            }
            else if (mTipoSelezione == EnumTipoSelezionePelbeTia.MultiplaSingolaComanda && selezione.Righe != null)
            {
                List<int> righeDaSelezionare = new List<int>();
                foreach (int idRiga in selezione.Righe)
                {
                    foreach (DataRow row in righe)
                    {
                        if ((int)row[NomeColId] == idRiga)
                            righeDaSelezionare.Add(idRiga);
                    }
                }
                if (righeDaSelezionare.Count > 0)
                    Seleziona(true, righeDaSelezionare.ToArray());
            }
            // The thresholds and the highlighting of identical rows are applied after the grid has
            // been built.
            this.Soglia1TempoAttesa = soglia1TempoAttesa;
            this.Soglia2TempoAttesa = soglia2TempoAttesa;
            this.EvidenziazioneRigheUguali = evidenziazioneRigheUguali;

            // Padding is reset to zero here; AggiornaStato, called last, may widen it again to
            // show a status colour.
            mContenitoreGriglia.Padding = new Padding(0);

            if (nascondiIntestazione)
                NascondiIntestazione();

            AggiornaStato();
        }

        public void NascondiIntestazione()
        {
            mIntestazione.Visible = false;
            mIntestazioneNascosta = true;
        }

        /// <summary>
        /// Height becomes the sum of every row's display height, including fixed rows, plus the
        /// control's top and bottom padding, the container's bottom padding and the header height
        /// unless it is hidden. A nonzero maxHeight caps the result, and 0 means no cap. For
        /// example, five rows of 20 px with padding 5/5 and a 62 px header give 172, or 150 with
        /// maxHeight 150. The scroll indicator appears when the rows are taller than the grid's
        /// client area.
        /// </summary>
        public void AdattaAlContenuto(int maxHeight = 0)
        {

            int altezzaRighe = 0;

            for (int i = 0; i < c1FlexGrid1.Rows.Count; i++)
            {
                altezzaRighe += c1FlexGrid1.Rows[i].HeightDisplay;
            }

            this.Height = altezzaRighe + Padding.Top + Padding.Bottom + mContenitoreGriglia.Padding.Bottom;
            if (!mIntestazioneNascosta)
                this.Height += mIntestazione.Height;

            if (maxHeight != 0 && this.Height > maxHeight)
                this.Height = maxHeight;

            if (altezzaRighe > c1FlexGrid1.ClientRectangle.Height)
                mPanelScrollBar.Visible = true;
            else
                mPanelScrollBar.Visible = false;
        }

        #region Gestione griglia

        /// <summary>
        /// Redraw is switched off and BeginInit is called so the bulk writes do not repaint the
        /// grid row by row. The count starts at data rows plus fixed rows. Each separator adds one
        /// to the count before it is used, so indiceRiga stays in range. For example, with outputs
        /// shown and rows A (output 1), B (output 1) and C (output 2, centre Bar), the grid gets an
        /// output 1 header, A, B, an output 2 header, a "*** Bar ***" row and C: six rows.
        /// </summary>
        private void ImpostaGriglia(DataRow[] righe, Selezione selezione)
        {
            c1FlexGrid1.Redraw = false;
            c1FlexGrid1.BeginInit();
            c1FlexGrid1.Rows.Count = righe.Length + c1FlexGrid1.Rows.Fixed;

            // -1 stands for no current output and leaves resetTesseraComanda at its starting
            // value.
            int comandaUscitaCorrente = -1; //Uscita corrente per questa comanda
            if (mUscitaEvidenziata != EnumUscitaEvidenziata.NessunaUscita)
                comandaUscitaCorrente = (int)mTestata[NomeColComandaUscitaCorrente];

            string elementoRadice = string.Empty;
            string cSecondarioPrecedente = string.Empty;
            // Rows are preselected only when the selection names this order.
            bool idMonitorSel = (selezione.IdComanda == (int)this.Testata[NomeColId]);
            // Because these trackers start at -1 or empty, the first row with a valid output opens
            // an output header. The header indices are kept so that later data rows can restyle
            // the header.
            int ultimaUscitaSeparata = -1;
            int ultimoStatoUscitaSeparata = -1;
            int ultimoStatoElementoRadiceSeparata = -1;
            int rigaIntestazioneUscitaSeparata = -1;
            int rigaIntestazioneElementoRadiceSeparata = -1;
            int indiceRiga = c1FlexGrid1.Rows.Fixed;
            bool selezionatoRigaUscitaSeparata = false;
            bool selezionatoRigaElementoRadiceSeparata = false;
            // Starts as true and is recomputed only when an output header is opened while a
            // current output is known. Its value carries over to every row that follows.
            bool resetTesseraComanda = true;
            int rigaSelezionata = -1;
            string gruppoRiepilogoPrecedente = String.Empty;
            foreach (DataRow riga in righe)
            {
                int id = (int)riga[NomeColId];
                int uscita = (int)riga[NomeColUscita];
                string gruppoRiepilogo = string.Empty;
                // GruppoRiepilogo, Stato, CentroProduzione, CompostoRaggruppato and
                // InvioProduzione may be DBNull and fall back to defaults; Stato falls back to -1.
                // The other fields are cast directly and must hold values.
                if (riga[NomeColGruppoRiepilogo] != DBNull.Value)
                    gruppoRiepilogo = (String)riga[NomeColGruppoRiepilogo];

                int stato = -1;
                if (riga[NomeColStato] != DBNull.Value)
                    stato = (int)riga[NomeColStato];

                bool isVariante = (bool)riga[NomeColIsVariante];

                string cSecondario = string.Empty;
                if (riga[NomeColCentroSecondario] != DBNull.Value)
                    cSecondario = (string)riga[NomeColCentroSecondario];

                string elementoCompostoPadre = (string)riga[NomeColElementoCompostoPadre];

                bool compostoRaggruppato = false;
                if (riga[NomeColCompostoRaggruppato] != DBNull.Value)
                    compostoRaggruppato = (bool)riga[NomeColCompostoRaggruppato];

                string nome = (string)riga[NomeColNome];

                int idElemento = (int)riga[NomeColIdElemento];

                bool isInLavorazione = (bool)riga[NomeColIsInLavorazione];

                string tavolo = (string)riga[NomeColTavolo];
                string invioInProduzione = string.Empty;

                // The send-to-production time is shown as hours and minutes only.
                if (riga[NomeColInvioProduzione] != DBNull.Value)
                    invioInProduzione = ((DateTime)riga[NomeColInvioProduzione]).ToString("HH:mm");


                C1.Win.C1FlexGrid.CellStyle style = null;

                // True when this order is the selected one and its selection lists this row's Id.
                bool selezioneMonitor = (idMonitorSel && selezione.Righe != null && selezione.Righe.Contains(id));

                // Grouping by output, then by composite root, then by secondary centre, each
                // adding a header row when its key changes.
                if (VisualizzaUscite)
                {
                    //Raggruppo per uscite
                    //Se cambia l'uscita, gestisco le righe di intestazione

                    if (uscita != ultimaUscitaSeparata)
                    {
                        string nomeIntestazione = string.Format(Multilingua.GetRisorsa("MonitorUscita"), uscita);
                        ultimaUscitaSeparata = uscita;
                        // Output header rows get a display height of 23 px.
                        c1FlexGrid1.Rows[indiceRiga].HeightDisplay = 23;
                        c1FlexGrid1.Rows.Count++;

                        c1FlexGrid1[indiceRiga, NomeColUscita] = uscita;
                        c1FlexGrid1[indiceRiga, NomeColTipoRiga] = TipoRiga.Uscita;
                        c1FlexGrid1[indiceRiga, NomeColStato] = stato;
                        c1FlexGrid1[indiceRiga, NomeColCentroSecondario] = cSecondario;

                        // With current output 2: output 1 gives false, while output 2 and output 0
                        // give true.
                        if (comandaUscitaCorrente > -1)
                        {
                            if (comandaUscitaCorrente != ultimaUscitaSeparata && ultimaUscitaSeparata != 0)
                            {
                                resetTesseraComanda = false;
                            }
                            else
                            {
                                resetTesseraComanda = true;
                            }
                        }

                        style = Griglia.FromElementoToStile(stato, cSecondario, false, true, resetTesseraComanda, false, false, mUscitaEvidenziata, isInLavorazione, VisualizzaStatoRighe, false, uscita);

                        //Visualizzo in attesa anche in caso di in lavorazione non presente di default
                        if (stato == StatoElementoInAttesa || stato == StatoElementoNuovo)
                            nomeIntestazione = string.Format(Multilingua.GetRisorsa("MonitorUscitaAttesa"), uscita);
                        // Output 99 takes the upper-case "Subito" resource instead, even over the
                        // waiting label.
                        if (uscita == 99) nomeIntestazione = Multilingua.GetRisorsa("Subito").ToUpper();

                        c1FlexGrid1.Rows[indiceRiga].Style = style;
                        c1FlexGrid1[indiceRiga, NomeColNumPezzi] = nomeIntestazione;

                        // The first row's status and the header index are remembered for the
                        // restyling done after each data row.
                        ultimoStatoUscitaSeparata = stato;
                        rigaIntestazioneUscitaSeparata = indiceRiga;

                        // The flag lets a later row in production, which is not itself selected,
                        // deselect this header.
                        if (selezioneMonitor)
                        {
                            c1FlexGrid1.SelezionaRiga(indiceRiga, true);
                            selezionatoRigaUscitaSeparata = true;
                        }
                        indiceRiga++;
                    }

                    //Raggruppo per radice.
                    //Se cambia la radice, gestisco le righe di intestazione.
                    if (elementoRadice != elementoCompostoPadre)
                    {
                        elementoRadice = elementoCompostoPadre;

                        // A composite header is added only for a non-empty parent whose rows are
                        // grouped. Its text is the parent name.
                        if (!String.IsNullOrEmpty(elementoCompostoPadre) & compostoRaggruppato)
                        {
                            c1FlexGrid1.Rows.Count++;

                            c1FlexGrid1[indiceRiga, NomeColUscita] = uscita;
                            c1FlexGrid1[indiceRiga, NomeColTipoRiga] = TipoRiga.IntestazioneComposto;
                            c1FlexGrid1[indiceRiga, NomeColStato] = stato;
                            c1FlexGrid1[indiceRiga, NomeColCentroSecondario] = cSecondario;
                            style = Griglia.FromElementoToStile(stato, cSecondario, false, false, resetTesseraComanda, false, false, mUscitaEvidenziata, isInLavorazione, VisualizzaStatoRighe, false, uscita);
                            c1FlexGrid1[indiceRiga, NomeColElementoCompostoPadre] = elementoCompostoPadre;
                            c1FlexGrid1[indiceRiga, NomeColDescrizione] = elementoCompostoPadre;
                            c1FlexGrid1.Rows[indiceRiga].Style = style;

                            rigaIntestazioneElementoRadiceSeparata = indiceRiga;
                            ultimoStatoElementoRadiceSeparata = stato;
                            if (selezioneMonitor)
                            {
                                c1FlexGrid1.SelezionaRiga(indiceRiga, true);
                                selezionatoRigaElementoRadiceSeparata = true;
                            }
                            indiceRiga++;
                        }

                    }

                    // Children of a grouped composite are indented by three spaces under their
                    // header.
                    if (compostoRaggruppato)
                    {
                        nome = "   " + nome;
                    }

                    // A centre header is added when the centre changes to a non-empty value. The
                    // previous centre is not reset when the output changes, so an unchanged centre
                    // gets no new header under a new output.
                    if (cSecondarioPrecedente != cSecondario)
                    {
                        cSecondarioPrecedente = cSecondario;

                        if (!String.IsNullOrEmpty(cSecondarioPrecedente))
                        {
                            c1FlexGrid1.Rows.Count++;

                            c1FlexGrid1[indiceRiga, NomeColUscita] = uscita;
                            c1FlexGrid1[indiceRiga, NomeColTipoRiga] = TipoRiga.IntestazioneCentroSecondario;
                            c1FlexGrid1[indiceRiga, NomeColStato] = stato;
                            c1FlexGrid1[indiceRiga, NomeColCentroSecondario] = cSecondario;
                            style = Griglia.FromElementoToStile(stato, cSecondario, false, false, resetTesseraComanda, true, false, mUscitaEvidenziata, isInLavorazione, VisualizzaStatoRighe, false, uscita);
                            c1FlexGrid1[indiceRiga, NomeColNumPezzi] = "*** " + cSecondario + " ***";
                            c1FlexGrid1.Rows[indiceRiga].Style = style;


                            indiceRiga++;
                        }
                    }



                }
                else
                {
                    //Intestazione per gruppo riepilogo
                    if (gruppoRiepilogo != gruppoRiepilogoPrecedente)
                    {
                        gruppoRiepilogoPrecedente = gruppoRiepilogo;
                        c1FlexGrid1.Rows[indiceRiga].HeightDisplay = 23;
                        c1FlexGrid1.Rows.Count++;

                        c1FlexGrid1[indiceRiga, NomeColUscita] = uscita;
                        c1FlexGrid1[indiceRiga, NomeColTipoRiga] = TipoRiga.GruppoRiepilogo;
                        c1FlexGrid1[indiceRiga, NomeColStato] = stato;
                        c1FlexGrid1[indiceRiga, NomeColCentroSecondario] = cSecondario;
                        style = Griglia.FromElementoToStile(stato, cSecondario, false, false, resetTesseraComanda, false, false, mUscitaEvidenziata, isInLavorazione, VisualizzaStatoRighe, true, uscita);
                        c1FlexGrid1.Rows[indiceRiga].Style = style;

                        c1FlexGrid1[indiceRiga, NomeColNumPezzi] = gruppoRiepilogoPrecedente;

                        ultimoStatoUscitaSeparata = stato;
                        rigaIntestazioneUscitaSeparata = indiceRiga;
                        indiceRiga++;
                    }

                    // Without output grouping, rows are never treated as grouped composite
                    // children, so no indenting and no composite restyling take place.
                    compostoRaggruppato = false;
                }

                // The seventh argument marks children of a grouped composite.
                style = Griglia.FromElementoToStile(stato, cSecondario, isVariante, false, resetTesseraComanda, false, (!String.IsNullOrEmpty(elementoCompostoPadre) & compostoRaggruppato), mUscitaEvidenziata, isInLavorazione, VisualizzaStatoRighe, false, uscita);
                // The source DataRow rides along as UserData; InsericiRigaGriglia copies it when
                // Split moves the row.
                c1FlexGrid1.Rows[indiceRiga].UserData = riga;
                c1FlexGrid1.Rows[indiceRiga].Style = style;
                c1FlexGrid1[indiceRiga, NomeColId] = (int)riga[NomeColId];
                c1FlexGrid1[indiceRiga, NomeColStato] = stato;
                c1FlexGrid1[indiceRiga, NomeColCompostoRaggruppato] = compostoRaggruppato;
                c1FlexGrid1[indiceRiga, NomeColCentroSecondario] = cSecondario;
                c1FlexGrid1[indiceRiga, NomeColIdElemento] = idElemento;
                c1FlexGrid1[indiceRiga, NomeColTavolo] = tavolo;
                c1FlexGrid1[indiceRiga, NomeColInvioProduzione] = invioInProduzione;
                c1FlexGrid1[indiceRiga, NomeColRiepNumPezziInLav] = riga[NomeColRiepNumPezziInLav].ToString();
                c1FlexGrid1[indiceRiga, NomeColRiepNumPezziNonInv] = riga[NomeColRiepNumPezziNonInv].ToString();
                c1FlexGrid1[indiceRiga, NomeColRiepNumPezziCons] = riga[NomeColRiepNumPezziCons].ToString();

                // Variant rows get no piece count. They become VarianteEvidenziata when their
                // frwStatoRigaTabella is EndOfSession.
                if (isVariante)
                {
                    if ((StatoRigaTabella)riga["frwStatoRigaTabella"] == StatoRigaTabella.EndOfSession)
                        c1FlexGrid1[indiceRiga, NomeColTipoRiga] = TipoRiga.VarianteEvidenziata;
                    else
                        c1FlexGrid1[indiceRiga, NomeColTipoRiga] = TipoRiga.Variante;
                }
                else
                {
                    c1FlexGrid1[indiceRiga, NomeColTipoRiga] = TipoRiga.Elemento;
                    c1FlexGrid1[indiceRiga, NomeColNumPezzi] = riga[NomeColNumPezzi].ToString();
                }

                c1FlexGrid1[indiceRiga, NomeColDescrizione] = nome;
                c1FlexGrid1[indiceRiga, NomeColUscita] = uscita;
                c1FlexGrid1[indiceRiga, NomeColElementoCompostoPadre] = elementoCompostoPadre;

                // Rows with image bytes store them in the grid's image dictionary under the row
                // Id, and the description cell is replaced by the marker string.
                if (riga[ValoreFaxMessage] != DBNull.Value)
                {
                    c1FlexGrid1.DizImmagini.Add((int)riga[NomeColId], (byte[])riga[ValoreFaxMessage]);
                    c1FlexGrid1[indiceRiga, NomeColDescrizione] = ValoreFaxMessage;
                }

                // Rows in production, or produced and waiting for cancellation, that have no
                // secondary centre get a 23 px display height.
                if (stato == StatoElementoProdottoDaCancellare || stato == StatoElementoInProduzione)
                {
                    if (String.IsNullOrEmpty(cSecondario))
                        c1FlexGrid1.Rows[indiceRiga].HeightDisplay = 23;
                }


                //Se la riga è proveniente dal driver, viene selezionata
                if (selezioneMonitor)
                {
                    rigaSelezionata = indiceRiga;
                    c1FlexGrid1.SelezionaRiga(indiceRiga, true);
                }


                //Reset dell'intestazione delle uscite
                if ((ultimoStatoUscitaSeparata != -1) && (ultimoStatoUscitaSeparata != StatoElementoInProduzione))
                {
                    int nuovoStato = ultimoStatoUscitaSeparata;
                    if ((stato == StatoElementoAttesaDaCancellare || stato == StatoElementoInAttesa || stato == StatoElementoNuovo))
                    {
                        nuovoStato = StatoElementoInAttesa;
                    }
                    else if (stato == StatoElementoInProduzione)
                        nuovoStato = StatoElementoInProduzione;

                    style = Griglia.FromElementoToStile(nuovoStato, cSecondario, false, true, resetTesseraComanda, false, false, mUscitaEvidenziata, isInLavorazione, VisualizzaStatoRighe, false, uscita);
                    c1FlexGrid1.Rows[rigaIntestazioneUscitaSeparata].Style = style;
                    c1FlexGrid1[rigaIntestazioneUscitaSeparata, NomeColStato] = stato;
                }

                // A selected output header is deselected when an unselected row in production
                // follows.
                if (selezionatoRigaUscitaSeparata && stato == StatoElementoInProduzione && !selezioneMonitor)
                {
                    c1FlexGrid1.SelezionaRiga(rigaIntestazioneUscitaSeparata, false);
                }

                // Restyles the composite header only when the composite was opened by a row in
                // production and this child's status differs from it.
                if (compostoRaggruppato && (ultimoStatoElementoRadiceSeparata != -1) && (ultimoStatoElementoRadiceSeparata == StatoElementoInProduzione) && (ultimoStatoElementoRadiceSeparata != stato))
                {
                    int nuovoStato = ultimoStatoElementoRadiceSeparata;
                    if ((stato == StatoElementoAttesaDaCancellare || stato == StatoElementoInAttesa || stato == StatoElementoNuovo))
                    {
                        nuovoStato = StatoElementoInAttesa;
                    }
                    else if (stato == StatoElementoInProduzione)
                        nuovoStato = StatoElementoInProduzione;
                    style = Griglia.FromElementoToStile(nuovoStato, cSecondario, false, false, resetTesseraComanda, false, false, mUscitaEvidenziata, isInLavorazione, VisualizzaStatoRighe, false, uscita);
                    c1FlexGrid1.Rows[rigaIntestazioneElementoRadiceSeparata].Style = style;
                    c1FlexGrid1[rigaIntestazioneElementoRadiceSeparata, NomeColStato] = stato;
                }

                if (compostoRaggruppato && selezionatoRigaElementoRadiceSeparata && !selezioneMonitor)
                {
                    c1FlexGrid1.SelezionaRiga(rigaIntestazioneElementoRadiceSeparata, false);
                }

                indiceRiga++;
            }
            // AutoSizeRows then sets each row's height to fit its content, and ShowCell scrolls
            // the last preselected row into view.
            c1FlexGrid1.Redraw = true;
            c1FlexGrid1.EndInit();
            c1FlexGrid1.AutoSizeRows();
            if (rigaSelezionata != -1)
            {
                c1FlexGrid1.ShowCell(rigaSelezionata, c1FlexGrid1.LeftCol);
            }
            //Evidenzio o meno lo scrollBar
            if (c1FlexGrid1.AltezzaRighe > c1FlexGrid1.ClientRectangle.Height)
                mPanelScrollBar.Visible = true;
            else
                mPanelScrollBar.Visible = false;

        }
        #endregion

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Entering or leaving the control repaints it.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            this.Invalidate();
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            this.Invalidate();
        }

        /// <summary>
        /// When the control is selected and not in Atl mode, an orange 5 px frame is drawn. Its
        /// shape follows StileBordo, and the padding band on the sides facing neighbouring columns
        /// is filled in. White down arrows are then drawn in the bands toward the previous and next
        /// column, whether or not the control is selected. They sit at a fifth, the centre and four
        /// fifths of the width; with width 233 and an 11 px arrow, integer division puts them at x
        /// = 41, 111 and 179.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            if (mSelezionato && mModalitaPelbeTia != ValorePelbeTia.EnumModalitaPelbeTia.Atl)
            {
                using (Pen p = new Pen(Brushes.Orange, 5))
                {
                    switch (StileBordo)
                    {
                        case StileBordoOggetto.Completo:
                            Rectangle rect = new Rectangle(2, this.Padding.Top - 5 + 2, this.Width - 5, this.Height - this.Padding.Top - this.Padding.Bottom + 5);
                            e.Graphics.DrawRectangle(p, rect);
                            break;
                        case StileBordoOggetto.Inizio:
                            e.Graphics.DrawLines(p, new Point[] { new Point(2, this.Height), new Point(2, 2), new Point(this.Width - 3, 2), new Point(this.Width - 3, this.Height) });

                            //Area sotto riempita
                            Rectangle areaVuotaDi = new Rectangle(2, this.Height - this.Padding.Bottom, this.Width - 5, this.Padding.Bottom);
                            e.Graphics.FillRectangle(Brushes.Orange, areaVuotaDi);

                            break;
                        case StileBordoOggetto.Mezzo:
                            e.Graphics.DrawLine(p, 2, 2, 2, this.Height);
                            e.Graphics.DrawLine(p, this.Width - 3, 2, this.Width - 3, this.Height);

                            //Area sotto riempita
                            Rectangle areaVuotaD = new Rectangle(2, this.Height - this.Padding.Bottom, this.Width - 5, this.Padding.Bottom);
                            e.Graphics.FillRectangle(Brushes.Orange, areaVuotaD);

                            //Area sopra riempita
                            Rectangle areaVuotaS = new Rectangle(2, 2, this.Width - 5, this.Padding.Top);
                            e.Graphics.FillRectangle(Brushes.Orange, areaVuotaS);
                            break;
                        case StileBordoOggetto.Ultimo:
                            e.Graphics.DrawLines(p, new Point[] { new Point(2, 2), new Point(2, this.Height - this.Padding.Bottom + 2), new Point(this.Width - 5, this.Height - this.Padding.Bottom + 2), new Point(this.Width - 5, 2) });

                            //Area sopra riempita
                            Rectangle areaVuotaU = new Rectangle(2, 2, this.Width - 5, this.Padding.Top);
                            e.Graphics.FillRectangle(Brushes.Orange, areaVuotaU);
                            break;
                        default:
                            break;
                    }
                }
            }
            switch (StileBordo)
            {
                case StileBordoOggetto.Completo:
                    break;
                case StileBordoOggetto.Inizio:
                    //Frecce            
                    Image frecciaU = RisorseApplicazione.ImgFrecciaGiuBianca;
                    e.Graphics.DrawImage(frecciaU, (this.Width - frecciaU.Width) / 2, this.Height - this.Padding.Bottom + 2);
                    e.Graphics.DrawImage(frecciaU, (this.Width / 5) - frecciaU.Width / 2, this.Height - Padding.Bottom + 2);
                    e.Graphics.DrawImage(frecciaU, (this.Width / 5) * 4 - frecciaU.Width / 2, this.Height - Padding.Bottom + 2);

                    break;
                case StileBordoOggetto.Mezzo:
                    Image frecciaUI = RisorseApplicazione.ImgFrecciaGiuBianca;
                    e.Graphics.DrawImage(frecciaUI, (this.Width - frecciaUI.Width) / 2, this.Height - this.Padding.Bottom + 2);
                    e.Graphics.DrawImage(frecciaUI, (this.Width / 5) - frecciaUI.Width / 2, this.Height - Padding.Bottom + 2);
                    e.Graphics.DrawImage(frecciaUI, (this.Width / 5) * 4 - frecciaUI.Width / 2, this.Height - Padding.Bottom + 2);

                    //Frecce
                    Image frecciaDI = RisorseApplicazione.ImgFrecciaGiuBianca;
                    e.Graphics.DrawImage(frecciaDI, (this.Width - frecciaDI.Width) / 2, 2);
                    e.Graphics.DrawImage(frecciaDI, (this.Width / 5) - frecciaDI.Width / 2, 2);
                    e.Graphics.DrawImage(frecciaDI, (this.Width / 5) * 4 - frecciaDI.Width / 2, 2);

                    break;
                case StileBordoOggetto.Ultimo:
                    Image frecciaI = RisorseApplicazione.ImgFrecciaGiuBianca;
                    e.Graphics.DrawImage(frecciaI, (this.Width - frecciaI.Width) / 2, 2);
                    e.Graphics.DrawImage(frecciaI, (this.Width / 5) - frecciaI.Width / 2, 2);
                    e.Graphics.DrawImage(frecciaI, (this.Width / 5) * 4 - frecciaI.Width / 2, 2);
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Returns columns keyed from 1. If only one column is free and more than half its height
        /// remains, this control is fitted to the space and returned alone. Otherwise the non-fixed
        /// rows are moved into new controls: the first keeps the header, later ones hide it. A new
        /// control starts whenever the running height exceeds spazioDisponibile, except in the last
        /// column, which takes every remaining row.
        /// </summary>
        public Dictionary<int, OggettoPelbeTia> Split(int spazioDisponibile, int altezzaColonna, int larghezzaColonna, int colonneDisponibili)
        {
            Dictionary<int, OggettoPelbeTia> colonne = new Dictionary<int, OggettoPelbeTia>();

            // Key 1 exists from the start, so the dictionary is never empty.
            colonne.Add(1, null);
            // For example, one column, 300 px free and a column height of 500: 300 is more than
            // 250, so this control is capped at 300.
            if (colonneDisponibili == 1 && spazioDisponibile > altezzaColonna / 2)
            {
                AdattaAlContenuto(spazioDisponibile);
                colonne[1] = this;
            }
            else
            {
                List<C1.Win.C1FlexGrid.Row> righeGriglia = new List<C1.Win.C1FlexGrid.Row>();
                for (int j = c1FlexGrid1.Rows.Fixed; j < c1FlexGrid1.Rows.Count; j++)
                {
                    righeGriglia.Add(c1FlexGrid1.Rows[j]);
                }

                int colonna = 1;


                //Misura referenze esterne
                int spazioEsterno = 2 + GetAltezzaIntestazione(DimensioneIntestazione);
                spazioEsterno += this.Padding.Top + this.Padding.Bottom;

                if (mModalitaPelbeTia == ValorePelbeTia.EnumModalitaPelbeTia.Atl)
                    spazioEsterno += mRenderer.AltezzaRighe;

                // Width is set and the column widths are recomputed before any row is copied, so
                // AutoSizeRow measures the copied rows against the final description width.
                OggettoPelbeTia oggettoPiastrella = new OggettoPelbeTia(Renderer, mModalitaPelbeTia);
                oggettoPiastrella.Width = larghezzaColonna;
                oggettoPiastrella.AggiornaAltezzaRighe();

                oggettoPiastrella.Testata = mTestata;
                oggettoPiastrella.Righe = mRighe;
                oggettoPiastrella.RigheNotifiche = mRigheNotifiche;
                oggettoPiastrella.Soglia1TempoAttesa = Soglia1TempoAttesa;
                oggettoPiastrella.Soglia2TempoAttesa = Soglia2TempoAttesa;
                oggettoPiastrella.ModSelezione = mModalitaSelezione;
                oggettoPiastrella.TipoSelezione = TipoSelezione;
                oggettoPiastrella.TipoIntestazione = TipoIntestazione;
                oggettoPiastrella.DimensioneIntestazione = DimensioneIntestazione;
                oggettoPiastrella.VisualizzaUscite = VisualizzaUscite;
                oggettoPiastrella.VisualizzaStatoRighe = VisualizzaStatoRighe;
                oggettoPiastrella.ConsentiSelezioneAltriCentri = ConsentiSelezioneAltriCentri;
                oggettoPiastrella.ConsentiSelezioneConsegnati = ConsentiSelezioneConsegnati;
                oggettoPiastrella.EvidenziazioneRigheUguali = EvidenziazioneRigheUguali;

                // Read once from this control and reused for every new control, so all columns
                // keep the same selected rows.
                int[] righeSelezionate = null;
                if (IdRigheSelezionate != null)
                    righeSelezionate = IdRigheSelezionate.ToArray();

                oggettoPiastrella.Seleziona(mSelezionato, righeSelezionate);

                // Images are copied so that rows with image data still have their bytes in the new
                // grid.
                foreach (KeyValuePair<int, byte[]> img in c1FlexGrid1.DizImmagini)
                {
                    oggettoPiastrella.c1FlexGrid1.DizImmagini.Add(img.Key, img.Value);
                }

                if (!colonne.ContainsKey(colonna))
                    colonne.Add(colonna, null);
                colonne[colonna] = oggettoPiastrella;


                OggettoPelbeTia opSucc = oggettoPiastrella;
                for (int i = 0; i < righeGriglia.Count; i++)
                {
                    C1.Win.C1FlexGrid.Row rigaGriglia = righeGriglia[i];

                    spazioEsterno += rigaGriglia.HeightDisplay;

                    // For example, with 200 free and an overhead of 74, rows of 40 px fit up to a
                    // total of 194; the fourth row reaches 234 and starts a new column.
                    if (spazioDisponibile > spazioEsterno || colonna == colonneDisponibili)
                    {
                        oggettoPiastrella.InsericiRigaGriglia(rigaGriglia);
                        oggettoPiastrella.Seleziona(mSelezionato, righeSelezionate);
                        // In the last column, every added row fits the control again, capped at
                        // the column height minus 100.
                        if (colonna == colonneDisponibili)
                        {
                            oggettoPiastrella.AdattaAlContenuto(altezzaColonna - 100);
                        }

                        if (i == righeGriglia.Count - 1)
                        {
                            if (!colonne.ContainsKey(colonna))
                                colonne.Add(colonna, null);
                            colonne[colonna] = oggettoPiastrella;
                        }
                    }
                    else
                    {
                        // The overflowing row opens the new column. The new control is linked back
                        // to the previous one and to the first, and its header is hidden.
                        OggettoPelbeTia oggettoPrecedente = oggettoPiastrella;

                        oggettoPiastrella = new OggettoPelbeTia(Renderer, mModalitaPelbeTia);
                        oggettoPiastrella.OggettoCollegato = opSucc;
                        oggettoPiastrella.Width = larghezzaColonna;
                        oggettoPiastrella.AggiornaAltezzaRighe();

                        oggettoPiastrella.mTestata = mTestata;
                        oggettoPiastrella.mRighe = mRighe;
                        oggettoPiastrella.RigheNotifiche = mRigheNotifiche;

                        oggettoPiastrella.InsericiRigaGriglia(rigaGriglia);

                        oggettoPiastrella.NascondiIntestazione();


                        oggettoPiastrella.Soglia1TempoAttesa = Soglia1TempoAttesa;
                        oggettoPiastrella.Soglia2TempoAttesa = Soglia2TempoAttesa;
                        oggettoPiastrella.ModSelezione = mModalitaSelezione;
                        oggettoPiastrella.TipoSelezione = TipoSelezione;
                        oggettoPiastrella.TipoIntestazione = TipoIntestazione;
                        oggettoPiastrella.DimensioneIntestazione = DimensioneIntestazione;
                        oggettoPiastrella.VisualizzaUscite = VisualizzaUscite;
                        oggettoPiastrella.VisualizzaStatoRighe = VisualizzaStatoRighe;
                        oggettoPiastrella.ConsentiSelezioneAltriCentri = ConsentiSelezioneAltriCentri;
                        oggettoPiastrella.ConsentiSelezioneConsegnati = ConsentiSelezioneConsegnati;
                        oggettoPiastrella.EvidenziazioneRigheUguali = EvidenziazioneRigheUguali;
                        foreach (KeyValuePair<int, byte[]> img in c1FlexGrid1.DizImmagini)
                        {
                            oggettoPiastrella.c1FlexGrid1.DizImmagini.Add(img.Key, img.Value);
                        }

                        // The top padding is set equal to the bottom padding, giving the new
                        // column a top band for the arrows and fill.
                        oggettoPiastrella.Padding = new Padding(this.Padding.Left, this.Padding.Bottom, this.Padding.Right, this.Padding.Bottom);
                        oggettoPiastrella.OggettoPrecedente = oggettoPrecedente;
                        // The forward link is set only if it is still empty.
                        if (oggettoPrecedente.OggettoSuccessivo == null) oggettoPrecedente.OggettoSuccessivo = oggettoPiastrella;
                        oggettoPiastrella.Seleziona(mSelezionato, righeSelezionate);


                        colonna++;

                        // New budget: with a column height of 500, a first row of 40 and a bottom
                        // padding of 5, spazioEsterno restarts at 12 and spazioDisponibile becomes
                        // 448. Later rows add to 12 and are compared with 448.
                        spazioEsterno = 2 + this.Padding.Bottom + this.Padding.Bottom;
                        spazioDisponibile = altezzaColonna - rigaGriglia.HeightDisplay - spazioEsterno;

                        if (!colonne.ContainsKey(colonna))
                            colonne.Add(colonna, null);
                        colonne[colonna] = oggettoPiastrella;
                    }
                }

                // Styles follow insertion order: first Inizio, last Ultimo, any others Mezzo.
                // AggiornaStato then recomputes padding for the new style. A single column keeps
                // its existing style.
                if (colonne.Count > 1)
                {
                    int j = 0;
                    foreach (var item in colonne)
                    {
                        if (j == 0)
                            item.Value.StileBordo = StileBordoOggetto.Inizio;
                        else if (j == colonne.Count - 1)
                            item.Value.StileBordo = StileBordoOggetto.Ultimo;
                        else
                            item.Value.StileBordo = StileBordoOggetto.Mezzo;

                        item.Value.AggiornaStato();

                        j++;
                    }
                }
            }

            return colonne;
        }

        /// <summary>
        /// Counts fixed rows too.
        /// </summary>
        public int NumeroRighe { get { return c1FlexGrid1.Rows.Count; } }
        public C1.Win.C1FlexGrid.Row GetUltimaRiga { get { return c1FlexGrid1.Rows[c1FlexGrid1.Rows.Count - 1]; } }

        public void RimuoviUltimaRiga()
        {
            c1FlexGrid1.Redraw = false;
            c1FlexGrid1.Rows.Count--;
            c1FlexGrid1.Redraw = true;
        }

        /// <summary>
        /// Acts only for Piastrella headers when the grid is shown. A completed order takes the
        /// done colour; otherwise an order in progress takes the in-progress colour. Padding on the
        /// container lets that colour show as a frame: left, right and bottom for Completo and
        /// Ultimo, sides only for Inizio, none otherwise. With neither status, padding and colour
        /// are left as they are. The testata must hold StatoRigheInviate and IsInLavorazione.
        /// </summary>
        public void AggiornaStato()
        {
            if (!VisualizzaSoloIntestazioni)
            {
                if (TipoIntestazione == ValorePelbeTia.EnumTipoIntestazione.Piastrella)
                {
                    int statoRigheInviate = (int)mTestata["StatoRigheInviate"];
                    bool inLavorazione = (bool)mTestata[NomeColIsInLavorazione];

                    Color statoElemento = Color.Empty;

                    if (statoRigheInviate == (int)ValorePelbeTia.EnumStatoComanda.Completata)
                        statoElemento = Renderer.ColoreStatoElementoFatto;
                    else
                        if (inLavorazione)
                        statoElemento = Renderer.ColoreStatoElementoInLavorazione;

                    if (statoElemento != Color.Empty)
                    {
                        switch (StileBordo)
                        {
                            case StileBordoOggetto.Completo:
                            case StileBordoOggetto.Ultimo:
                                mContenitoreGriglia.Padding = new Padding(5, 0, 5, 5);
                                break;
                            case StileBordoOggetto.Inizio:
                                mContenitoreGriglia.Padding = new Padding(5, 0, 5, 0);
                                mContenitoreGriglia.Padding = new Padding(5, 0, 5, 0);
                                break;
                            default:
                                mContenitoreGriglia.Padding = new Padding(0, 0, 0, 0);
                                break;
                        }

                        mContenitoreGriglia.BackColor = statoElemento;
                    }
                }
            }
        }

        /// <summary>
        /// The description column gets whatever width remains after NumPezzi and the columns the
        /// mode shows. For example, a 226 px grid, NumPezzi at 30 and Atl columns of 40 and 50
        /// leave 106, or 99 if the rows overflow and the 7 px indicator is shown. The overflow test
        /// uses row heights from before this resize. AutoSizeRows then recomputes the heights for
        /// the new width.
        /// </summary>
        public void AggiornaAltezzaRighe()
        {
            bool scrollBarVisibile = c1FlexGrid1.AltezzaRighe > c1FlexGrid1.ClientRectangle.Height;

            int larghezzaCelleFisse = c1FlexGrid1.Width - c1FlexGrid1.Cols[NomeColNumPezzi].WidthDisplay;

            if (this.mModalitaPelbeTia == ValorePelbeTia.EnumModalitaPelbeTia.Atl)
                larghezzaCelleFisse -= (c1FlexGrid1.Cols[NomeColInvioProduzione].WidthDisplay + c1FlexGrid1.Cols[NomeColTavolo].WidthDisplay);
            else if (this.mModalitaPelbeTia == ValorePelbeTia.EnumModalitaPelbeTia.DetailPrioritaTL)
                larghezzaCelleFisse -= (c1FlexGrid1.Cols[NomeColRiepNumPezziInLav].WidthDisplay + c1FlexGrid1.Cols[NomeColRiepNumPezziNonInv].WidthDisplay + c1FlexGrid1.Cols[NomeColRiepNumPezziCons].WidthDisplay);
            else if (this.mModalitaPelbeTia == ValorePelbeTia.EnumModalitaPelbeTia.TecnicoPubblicoDispositivo)
                larghezzaCelleFisse -= (c1FlexGrid1.Cols[NomeColRiepNumPezziInLav].WidthDisplay);
            else if (this.mModalitaPelbeTia == ValorePelbeTia.EnumModalitaPelbeTia.TecnicoCassa)
                larghezzaCelleFisse -= (c1FlexGrid1.Cols[NomeColRiepNumPezziInLav].WidthDisplay + c1FlexGrid1.Cols[NomeColRiepNumPezziNonInv].WidthDisplay);
            else if (this.mModalitaPelbeTia == ValorePelbeTia.EnumModalitaPelbeTia.TecnicoPubblicoPianoConsegna)
                larghezzaCelleFisse -= (c1FlexGrid1.Cols[NomeColRiepNumPezziInLav].WidthDisplay + c1FlexGrid1.Cols[NomeColRiepNumPezziCons].WidthDisplay);

            c1FlexGrid1.Cols[NomeColDescrizione].Width = larghezzaCelleFisse;

            if (scrollBarVisibile)
            {
                c1FlexGrid1.Cols[NomeColDescrizione].Width -= this.mPanelScrollBar.Width;
            }

            c1FlexGrid1.AutoSizeRows();

            //Evidenzio o meno lo scrollBar
            if (scrollBarVisibile)
                mPanelScrollBar.Visible = true;
            else
                mPanelScrollBar.Visible = false;
        }

        /// <summary>
        /// Copies values by column index, along with the style and UserData. The source row must
        /// therefore come from a grid with the same column order, such as the source grid in Split.
        /// The new row is then sized to its content.
        /// </summary>
        public void InsericiRigaGriglia(C1.Win.C1FlexGrid.Row rigaGriglia)
        {
            c1FlexGrid1.Redraw = false;
            c1FlexGrid1.Rows.Count++;
            int indiceRiga = c1FlexGrid1.Rows.Count - 1;
            for (int j = 0; j < c1FlexGrid1.Cols.Count; j++)
            {
                c1FlexGrid1[indiceRiga, j] = rigaGriglia[j];
                c1FlexGrid1.Rows[indiceRiga].Style = rigaGriglia.Style;
            }

            c1FlexGrid1.Rows[indiceRiga].UserData = rigaGriglia.UserData;
            c1FlexGrid1.Redraw = true;
            c1FlexGrid1.AutoSizeRow(indiceRiga);
        }

        /// <summary>
        /// Each On method raises its event only when there are subscribers.
        /// </summary>
        protected virtual void OnSelezioneModificata(EventArgs e)
        {
            if (SelezioneModificata != null)
            {
                SelezioneModificata(this, e);
            }
        }

        protected virtual void OnGetFocus(EventArgs e)
        {
            if (GetFocus != null)
                GetFocus(this, e);
        }

        protected virtual void OnRichiestaQuantita(RichiestaQuantitaEventArgs e)
        {
            if (RichiestaQuantita != null)
                RichiestaQuantita(this, e);
        }

        /// <summary>
        /// A header click on an unselected control gives it focus and raises GetFocus; on a
        /// selected control it does nothing.
        /// </summary>
        private void panel1_Click(object sender, EventArgs e)
        {
            if (!mSelezionato)
            {
                this.Focus();
                OnGetFocus(EventArgs.Empty);
                this.Refresh();
            }
        }

        /// <summary>
        /// Draws a custom scroll thumb. Its height is the grid height times visible height over
        /// total row height, and its top is the scroll offset times the same ratio. For example,
        /// 400 px of rows, 200 visible and a 217 px grid give a ratio of 0.5 and a thumb of 108.5
        /// px, placed at 50 after scrolling 100.
        /// </summary>
        private void mPanelScrollBar_Paint(object sender, PaintEventArgs e)
        {
            float altezzaPanel = c1FlexGrid1.AltezzaRighe;
            float altezzaView = c1FlexGrid1.ScrollableRectangle.Height;

            float rapportoAltezza = altezzaView / altezzaPanel;
            float nuovoHeight = c1FlexGrid1.Height * rapportoAltezza;

            RectangleF progoScrollbar = new RectangleF(1, Math.Abs(c1FlexGrid1.ScrollPosition.Y) * rapportoAltezza, 5, nuovoHeight);
            e.Graphics.FillRectangle(Brushes.Gray, progoScrollbar);
        }

        /// <summary>
        /// Scrolling invalidates the indicator so the thumb is drawn again at its new position.
        /// </summary>
        private void c1FlexGrid1_AfterScroll(object sender, C1.Win.C1FlexGrid.RangeEventArgs e)
        {
            mPanelScrollBar.Invalidate();
        }

        /// <summary>
        /// Each call toggles the header's visibility. The grid container follows when it is shown,
        /// so two calls restore the starting state.
        /// </summary>
        public void Blink()
        {
            this.mIntestazione.Visible = !this.mIntestazione.Visible;

            if (!VisualizzaSoloIntestazioni)
                mContenitoreGriglia.Visible = mIntestazione.Visible;
        }

        /// <summary>
        /// The search starts at the parent, so this control itself is never returned.
        /// </summary>
        public IPelbeTia Planning
        {
            get
            {
                bool continuaRicerca = true;
                Control control = this;
                // The search depth reuses the constant StatoElementoVarianteDaCancellare (10), so
                // changing that status value also changes how far this climbs. Because of the
                // post-decrement the loop stops at the eleventh ancestor at the latest, or where the
                // parents end, and the result is null if it stops on no IPelbeTia.
                int numRiferimenti = StatoElementoVarianteDaCancellare;
                while (continuaRicerca)
                {
                    control = control.Parent;
                    if (control == null || control is IPelbeTia || numRiferimenti-- <= 0)
                        continuaRicerca = false;
                }

                return control as IPelbeTia;
            }
        }
    }
}
