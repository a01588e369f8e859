/*
 * Applies one server response to a flex grid control and runs the grid's own validation,
 * drag-and-drop and style set-up. GestioneRisposta reads optional properties from the response and
 * copies each one that is present into the C1FlexGrid settings and into private flags. These flags
 * include tree mode, paging, the filter row, selection, sorting, subtotals and title. It sets
 * IsModificaServer for the whole update so that other handlers can tell server-driven changes from
 * user edits. It saves the row states of tree nodes at the start and restores them after
 * everything else has run. ForzaEsecuzioneValidazioni commits any pending edit and then runs the
 * row, table or cell validation chosen by the validation type that the response stored.
 * Drag-and-drop members are passed on to the wrapped controllo object, and CreaStili registers one
 * named cell style per TipoGui value.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ComFacadeGUI;
using ComFacadeGUI.FacadeComune;
using ComFacadeGUI.FacadeComune.Protocollo;
using C1.Win.C1FlexGrid;
using Utility;

namespace TipiGui
{
    ///<summary>
    /// Controllo User che eredita dalla C1FlexGrid sovrascrivendone i metodi principali.
    ///</summary>
    public partial class GrigliaFlex : C1FlexGrid, IControlloUI, IDragAndDrop, ITastieraOnScreen
    {
        #region Gestione risposta server
        /// <summary>
        /// Applies a ComControllo received from the server; each block runs only when its property
        /// is non-null, so a partial response changes only what it carries. The order matters:
        /// columns are built before styles, selection, sorting and widths refer to them. The second
        /// StileGriglia pass runs after controllo.GestioneRisposta and the context-menu refresh.
        /// Node row states are restored last so that the rebuilt rows get them back.
        /// </summary>
        public void GestioneRisposta(ComFacadeGUI.FacadeComune.Protocollo.ComControllo ogg)
        {
            // Sono in modifica server e non devo inviare nessuna modifica all'utente
            IsModificaServer = true;
            // The finally block resets IsModificaServer and stamps mUltimaRisposta even when a
            // step throws, for example on an unknown sort column.
            try
            {
                // Mi metto falso che non faccio altre modifiche
                mIsValidazioneInCorso = false;
                // Reused scratch holder: each "(obj = ogg.Proprieta[...]) != null" test both
                // fetches a property and checks whether the response carries it.
                object obj = null;

                // Salvo gli stati delle righe
                Dictionary<object, bool> oldStatiRigaNodi = SalvaStatoRigaNodi();

                // Assegno le dimensioni delle righe
                if (StileFinestra == StileFinestra.Touch || mIsAltezzaRigheTouch)
                {
                    // The default row height is reassigned only when it differs, and only in touch
                    // mode or when touch row heights were enabled by an earlier response.
                    if (this.Rows.DefaultSize != defaultRowSize)
                    {
                        this.Rows.DefaultSize = defaultRowSize;
                    }//if
                }//if

                // Cerco gli eventuali "Oggetti interni" e gli passo al metodo per la creazione
                if (ogg.OggettiInterni != null && ogg.OggettiInterni.Count > 0)
                {
                    // Columns are rebuilt only when the response carries inner objects; otherwise
                    // the existing column set is kept.
                    CreaColonne(ogg);
                }//if

                // Ora aggiorno tutti i valori
                #region Stili

                if ((obj = ogg.Proprieta[ProprietaCampo.StileGriglia]) != null)
                {
                    // StileGriglia is a bit set; each test below checks one flag with a mask, so
                    // several features can arrive in a single value.
                    StileGriglia stile = ((StileGriglia)obj);
                    // Like most flags in this block, tree mode is only ever switched on here; a
                    // later response without the bit does not clear it.
                    if ((stile & StileGriglia.GriglieAlbero) == StileGriglia.GriglieAlbero)
                    {
                        mIsGrigliaAlberoAbilitata = true;
                    }

                    if ((stile & StileGriglia.StatoRiga) == StileGriglia.StatoRiga)
                    {
                        mIsStatoRigaAbilitato = true;
                    }

                    // NoHeader hides fixed row 0 and records this in isHeaderVisible.
                    if ((stile & StileGriglia.NoHeader) == StileGriglia.NoHeader)
                    {
                        isHeaderVisible = false;
                        this.Rows[0].Visible = false;
                    }//if

                    // The filter row and its menu item are shown only if the filter row object
                    // already exists; otherwise the flag is silently ignored.
                    if ((stile & StileGriglia.Filtro) == StileGriglia.Filtro)
                    {
                        if (rigaFiltro != null)
                        {
                            rigaFiltro.Visible = true;
                            miRigaFiltro.Visible = true;
                            miRigaFiltro.Checked = true;
                        }//if
                    }

                    if ((stile & StileGriglia.Footer) == StileGriglia.Footer)
                    {
                        IsFooterVisibile = true;
                    }//if

                    if ((stile & StileGriglia.AbilitaTestoACapo) == StileGriglia.AbilitaTestoACapo)
                    {
                        mIsAbilitaTestoACapo = true;
                    }//if
                    if ((stile & StileGriglia.FusioneIntestazioni) == StileGriglia.FusioneIntestazioni)
                    {
                        this.AllowMerging = AllowMergingEnum.Spill;
                    }//if
                    if ((stile & StileGriglia.DisabilitaLarghezzaModificabileDallUtente) == StileGriglia.DisabilitaLarghezzaModificabileDallUtente)
                    {
                        mDisabilitaScaleColonne = true;
                    }//if
                    if ((stile & StileGriglia.SelezioneNonVisibile) == StileGriglia.SelezioneNonVisibile)
                    {
                        mIsSelezioneInvisibile = true;
                        mIsUtilizzaOwnerDraw = true;
                    }//if
                    // Touch scrolling creates the swipe timer once and reuses it on later
                    // responses; the Tick handler is attached only at creation, so it is never
                    // attached twice.
                    if ((stile & StileGriglia.AbilitaScrollTouch) == StileGriglia.AbilitaScrollTouch)
                    {
                        mAbilitazioneScrollTouch = EnumTipoScrollTouch.Direzionale;
                        if (mTimerStrisciate == null)
                        {
                            mTimerStrisciate = new Timer();
                            mTimerStrisciate.Interval = DefaultIntervalTimerScroll;
                            mTimerStrisciate.Tick += new EventHandler(this.TimerStrisciate_Tick);
                        }//if
                        // The scroll buttons are added as child controls only when the client
                        // options ask for them, and each one only once.
                        if (Utility.OpzioniClient.GetOpzioni().VisualizzaBottoniScroll)
                        {
                            if (mScrollButtonH == null)
                            {
                                //Aggiungo bottoni per scrollare le griglie in stile notouch
                                mScrollButtonH = new ScrollButtonFlexGrid(this, ScrollOrientation.HorizontalScroll);
                                this.Controls.Add(mScrollButtonH);
                            }
                            if (mScrollButtonV == null)
                            {
                                //Aggiungo bottoni per scrollare le griglie in stile notouch
                                mScrollButtonV = new ScrollButtonFlexGrid(this, ScrollOrientation.VerticalScroll);
                                this.Controls.Add(mScrollButtonV);
                            }
                        }//if
                    }//if

                    // Stored here but read at the top of the next response, which resets the
                    // default row size; this response's own row-size check has already run.
                    if ((stile & StileGriglia.AbilitaAltezzaRigheTouch) == StileGriglia.AbilitaAltezzaRigheTouch)
                    {
                        mIsAltezzaRigheTouch = true;
                    }//if

                }//if
                if ((obj = ogg.Proprieta[ProprietaGriglia.EnableDelete]) != null)
                {
                    this.AllowDelete = (bool)obj;
                }//if
                if ((obj = ogg.Proprieta[ProprietaGriglia.EnableInserimento]) != null)
                {
                    //Inserisco un nuovo flag per discriminare l'inserimento del server da quello del controllo
                    mIsInserimentoAbilitato = (bool)obj;
                    // A tree grid never gets the built-in new row, whatever the server sends;
                    // mIsInserimentoAbilitato still keeps the server's value for other code to
                    // read.
                    if (!mIsGrigliaAlberoAbilitata)
                    {
                        this.AllowAddNew = mIsInserimentoAbilitato;
                    }
                    else
                    {
                        this.AllowAddNew = false;
                    }//if
                }//if
                if ((obj = ogg.Proprieta[ProprietaGriglia.ShowSort]) != null)
                {
                    this.ShowSort = (bool)obj;
                }//if

                //Tipo validazione griglia
                if ((obj = ogg.Proprieta[ProprietaCampo.TipoValidazioneGriglia]) != null)
                {
                    tipoValidazioneGriglia = ((TipoValidazioneGriglia)obj);
                    // NoditoNoValidazione turns the grid into a read-only browser: no buttons,
                    // editing or deleting, search from the cursor, columns can be frozen and
                    // dragged, and a click always notifies selection.
                    if (tipoValidazioneGriglia == TipoValidazioneGriglia.NoditoNoValidazione)
                    {
                        this.ShowButtons = ShowButtonsEnum.Never;
                        this.AllowEditing = false;
                        this.AllowDelete = false;
                        this.AutoSearch = AutoSearchEnum.FromCursor;
                        this.AllowFreezing = AllowFreezingEnum.Columns;
                        this.AllowDragging = AllowDraggingEnum.Columns;
                        mIsNotificaSempreSelezioneAlClick = true;
                    }
                    else if (tipoValidazioneGriglia == TipoValidazioneGriglia.NoValidazione)
                    {
                        // NoValidazione keeps editing as it is but removes buttons, auto search
                        // and freezing.
                        this.ShowButtons = ShowButtonsEnum.Never;
                        this.AutoSearch = AutoSearchEnum.None;
                        this.AllowFreezing = AllowFreezingEnum.None; //Altrimenti in base al mouse il controllo della posizione della colonna rompe
                    }
                    else
                    {
                        // Any other validation type only turns column dragging off.
                        this.AllowDragging = AllowDraggingEnum.None; //Altrimenti peggiora le prestazioni
                    }
                }
                // Processed after the validation type, so an explicit EnableOrdinamentoColonne
                // overrides the AllowDragging value chosen just above.
                if ((obj = ogg.Proprieta[ProprietaGriglia.EnableOrdinamentoColonne]) != null)
                {
                    if ((bool)obj)
                    {
                        this.AllowDragging = AllowDraggingEnum.Columns;
                    }
                    else
                    {
                        this.AllowDragging = AllowDraggingEnum.None; //Altrimenti peggiora le prestazioni
                    }
                }
                #endregion

                // Mi occupo del ricevimento delle "informazioni aggiuntive"
                controllo.GestioneRisposta(ogg);

                // Refreshes the context menu for the current cursor column after the delegated
                // handling has run.
                AggiornaMenuContestuale(this.Col);

                #region Titolo + Stile

                // Second read of StileGriglia: title, single-column sort and paging are handled
                // after the delegated response handling.
                if ((obj = ogg.Proprieta[ProprietaCampo.StileGriglia]) != null)
                {
                    StileGriglia stile = ((StileGriglia)obj);

                    if ((stile & StileGriglia.Titolo) == StileGriglia.Titolo)
                    {
                        // The title label is created at most once and only for a non-empty Titolo;
                        // later responses only refresh its text further down.
                        if (labelTitolo == null && Titolo != String.Empty)
                        {
                            labelTitolo = new LTitolo(this);
                            labelTitolo.Text = Titolo;
                            labelTitolo.TextAlign = ContentAlignment.MiddleLeft;
                            labelTitolo.ForeColor = System.Drawing.Color.Black;
                            // The label starts as wide as the grid and as tall as the header; in
                            // touch mode it is scaled before the grid is moved, so the shift uses
                            // the scaled height.
                            labelTitolo.Size = new Size(this.Width, this.HeaderHeight);
                            //Settaggio style
                            if (Tema.Corrente.GrigliaCaptionBackColorNonFocus != null)
                            {
                                labelTitolo.BackColor = Tema.Corrente.GrigliaCaptionBackColorNonFocus.Value;
                            }
                            if (Tema.Corrente.GrigliaCaptionForeColorNonFocus != null)
                            {
                                labelTitolo.ForeColor = Tema.Corrente.GrigliaCaptionForeColorNonFocus.Value;
                            }

                            labelTitolo.Click += new EventHandler(LabelTitoloClick);

                            if (StileFinestra == StileFinestra.Touch)
                            {
                                //Scalo la griglia in base alla risoluzione, la dimensione originale è studiata per
                                //l'utilizzo della griglia a risoluzione hd 1366x768
                                labelTitolo.Scale(new System.Drawing.SizeF(scaleX, scaleY));
                            }
                            // The grid moves down by the label height and shrinks by the same
                            // amount, so the pair fills the original area; for example Y=100 and
                            // height 300 with a 20-pixel label become Y=120 and height 280.
                            this.Location = new Point(this.Location.X, this.Location.Y + labelTitolo.Height);

                            this.Height = this.Height - labelTitolo.Height;

                            // The grid border is removed whenever the title label is first
                            // created.
                            this.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None;
                            //Aggiungo l'intestazione solo se lo container associato ha un parent con una collezione di controlli 
                            //che non contengono già l'intestazione, in quanto controlli "temporanei", ad esempio le tooltip
                            if (this.Parent != null && !this.Parent.Controls.Contains(labelTitolo))
                            {
                                AggiungiHeader();
                            }//if
                        }//if
                    }//if

                    //Se l'ordinamento di più colonne contemporaneamente è disabilitato cerco se è
                    //richiesto l'ordinamento a livello di colonna;
                    if ((stile & StileGriglia.Disabilita1OrdinamentoPerColonna) == StileGriglia.Disabilita1OrdinamentoPerColonna)
                    {
                        // Unlike most flags, this one is set both ways, so every response that
                        // carries StileGriglia redefines it.
                        mIsOrdinamento1Colonna = true;
                    }
                    else
                    {
                        mIsOrdinamento1Colonna = false;
                    }
                    if ((stile & StileGriglia.Paginazione) == StileGriglia.Paginazione)
                    {
                        mIsPaginazione = true;
                    }
                }

                #endregion

                //XHTML - Gestione ApreDettaglio
                if ((obj = ogg.Proprieta[ProprietaGriglia.EnableApreDettaglio]) != null)
                {
                    isAperturaDettaglioAbilitata = ((bool)obj);
                }

                // Selezione riga corrente
                if ((obj = ogg.Proprieta[ProprietaCampo.Selezione]) != null)
                {
                    IList lista = (IList)obj;

                    // Selection is skipped when the list holds exactly one element equal to -2;
                    // any other list, including an empty one, goes through the loop.
                    if (lista.Count != 1 || (int)lista[0] != -2)
                    {
                        int i;
                        // Each id is handled only when the grid has an XOID column; without it the
                        // list is walked with no effect.
                        IEnumerator enumer = lista.GetEnumerator();
                        while (enumer.MoveNext())
                        {
                            if (this.Cols.Contains("XOID"))
                            {
                                // An id of -1 moves the cursor to the last row; any other id is
                                // looked up in the XOID column.
                                if ((int)enumer.Current != -1)
                                {
                                    int iCol = this.Cols["XOID"].Index;
                                    // The search starts at the first non-fixed row, so header rows
                                    // are never matched.
                                    i = this.FindRow(enumer.Current, this.Rows.Fixed, iCol, false);

                                    // Moving the cursor here happens while IsModificaServer is
                                    // true.
                                    this.Row = i;
                                    if (ImpostazioniGenerali.IsLogExceptionAbilitato)
                                    {
                                        //Scrivo il rowdata su log exception
                                        string rowData = String.Empty;
                                        try
                                        {
                                            foreach (Column col in Cols)
                                            {
                                                if (col.Name != String.Empty)
                                                {
                                                    rowData += this.Rows[i][col.Name] != null ? this.Rows[i][col.Name].ToString() + "|" : "|";
                                                }//if
                                            }//foreach
                                        }
                                        catch { }//try catch
                                        Debug.Listeners["LogClient"].WriteLine(DateTime.Now.ToString() + " IMPOSTO SELEZIONE SERVER " +
                                                    i.ToString() + " VALORI: " + rowData);
                                    }//if
                                    //Cancello la lista di selezione per quando il server
                                    //mi da solo la selezione corrente
                                    listaSelezione.Clear();
                                    // The list is cleared before each add, so with several ids
                                    // only the last survives; for example [5, 7] leaves
                                    // listaSelezione holding just 7, with the cursor on the row
                                    // whose XOID is 7.
                                    listaSelezione.Add((int)enumer.Current);

                                    //Resetto i valori iniziali della riga se user ha inserito in cache
                                    ResetValoriInizialiRiga(this.Row);

                                }
                                else
                                {
                                    // The -1 case moves the cursor but does not touch
                                    // listaSelezione or reset the row's initial values.
                                    this.Row = this.Rows.Count - 1;
                                    if (ImpostazioniGenerali.IsLogExceptionAbilitato)
                                    {
                                        //Scrivo il rowdata su log exception
                                        string rowData = String.Empty;
                                        try
                                        {
                                            foreach (Column col in Cols)
                                            {
                                                if (col.Name != String.Empty)
                                                {
                                                    rowData += this.Rows[this.Row][col.Name] != null ? this.Rows[this.Row][col.Name].ToString() + "|" : "|";
                                                }//if
                                            }//foreach
                                        }
                                        catch { }//try catch
                                        Debug.Listeners["LogClient"].WriteLine(DateTime.Now.ToString() + " IMPOSTO SELEZIONE SERVER ULTIMA RIGA.  VALORI: " + rowData);
                                    }//if
                                }
                            }
                        }
                        //Imposto la colonna corrente alla colonna fissata iniziale se non è valorizzata o è fuori dai limiti
                        //della griglia (ad esempio se la griglia ha cambiato template altrimenti mi trovo a gestire da programma
                        //un indice fuori dai limiti che poi non mi viene aggiornato.
                        if (this.Col < this.Cols.Fixed || this.Col >= this.Cols.Count)
                        {
                            // For example, with one fixed column and four columns in total, a
                            // cursor column of 7 after a template change is reset to 1.
                            this.Col = this.Cols.Fixed;
                        }
                    }
                }

                #region Ordinamento
                // All sort marks are cleared first, so an empty ListaOrdinamento string means no
                // column is sorted.
                if ((obj = ogg.Proprieta[ProprietaGriglia.ListaOrdinamento]) != null)
                {
                    //Resetto l'icona su tutte le colonne prima di reimpostare quelle ordinabili
                    foreach (Column obCol in Cols)
                    {
                        ColonnaFlex cf = obCol.UserData as ColonnaFlex;
                        if (cf != null)
                        {
                            cf.Ordinamento = OrdinamentoColonna.Nessuno;
                        }
                    }
                    if ((string)obj != String.Empty)
                    {
                        String colonna = String.Empty;
                        SortFlags tipo = SortFlags.None;

                        // The string is a comma-separated list of column names, each optionally in
                        // brackets and followed by ASC or DESC.
                        String[] col = ((string)obj).Split(',');
                        // Entries are applied in reverse order; if a column appears twice, its
                        // first occurrence in the string is applied last and wins.
                        Array.Reverse(col);

                        foreach (string comp in col)
                        {
                            colonna = comp.Trim();
                            // Analizzo stringa di ordinamento
                            // 1) Verifico se ha il suffisso relativo all'ordinamento
                            if (comp.EndsWith("ASC"))
                            {
                                // Impostazioni di ordinamento
                                tipo = SortFlags.Ascending;
                                // For example, " [Data] ASC" loses " ASC" and the brackets and
                                // becomes " Data"; the lookup below trims it to "Data".
                                colonna = comp.Remove(comp.IndexOf(" ASC"), 4).Replace("[", string.Empty).Replace("]", string.Empty);
                            }
                            else if (comp.EndsWith("DESC"))
                            {
                                tipo = SortFlags.Descending;
                                // The DESC test runs only after ASC fails; "DESC" does not end
                                // with "ASC", so the two suffixes cannot be confused.
                                colonna = comp.Remove(comp.IndexOf(" DESC"), 5).Replace("[", string.Empty).Replace("]", string.Empty);
                            }
                            else
                            {
                                // An entry with no suffix is treated as ascending.
                                tipo = SortFlags.Ascending;
                                colonna = colonna.Replace("[", string.Empty).Replace("]", string.Empty);
                            }

                            // 2) Applico sulla giusta colonna
                            C1.Win.C1FlexGrid.Column colFlGrid;
                            // The lookup is by column name; a column found without a ColonnaFlex
                            // in UserData is skipped without error.
                            if ((colFlGrid = this.Cols[colonna.Trim()]) != null)
                            {
                                ColonnaFlex col1 = colFlGrid.UserData as ColonnaFlex;
                                if (col1 != null)
                                {
                                    switch (tipo)
                                    {
                                        case SortFlags.Ascending:
                                            col1.Ordinamento = OrdinamentoColonna.Ascendente;
                                            break;
                                        case SortFlags.Descending:
                                            col1.Ordinamento = OrdinamentoColonna.Discendente;
                                            break;
                                        default:
                                            col1.Ordinamento = OrdinamentoColonna.Nessuno;
                                            break;
                                    }
                                }
                            }
                            else
                            {
                                // An unknown column name aborts the rest of the response handling,
                                // including the node state restore; the finally block still runs.
                                throw new Exception(string.Format(Multilingua.GetRisorsa("ErrColonnaNonPresenteInGriglia"), colonna, this.Name));
                            }
                        }//foreach
                    }//if
                }//if
                #endregion
                // The sort images are refreshed on every response, whether or not a sort list
                // arrived.
                AggiornaImgSort();
                #region Abilitazone Editazione

                // Multiselection switches between ListBox selection, where several rows can be
                // picked, and single-row selection.
                if ((obj = ogg.Proprieta[ProprietaCampo.Multiselezione]) != null)
                {
                    if ((bool)obj)
                    {
                        this.SelectionMode = SelectionModeEnum.ListBox;
                    }
                    else
                    {
                        this.SelectionMode = SelectionModeEnum.Row;
                    }//if
                }//if

                if ((obj = ogg.Proprieta[ProprietaCampo.NotificaSelezione]) != null)
                {
                    tipoNotificaSelezione = ((TipoNotificaSelezione)obj);
                }

                if ((obj = ogg.Proprieta[ProprietaGriglia.NotificaSelezioneColonna]) != null)
                {
                    tipoNotificaSelezioneColonna = ((TipoNotificaSelezione)obj);
                }

                #endregion

                #region Colonna ancorata

                // The anchored column moves the cursor column only when it differs from the
                // current one; an empty name or an unknown column leaves the cursor column
                // unchanged.
                if ((obj = ogg.Proprieta[ProprietaGriglia.ColonnaAncorata]) != null)
                {
                    if (((string)obj) != string.Empty)
                    {
                        Column colonna;
                        if ((colonna = GetColonna((string)obj)) != null)
                        {
                            if (!base.Col.Equals(colonna.Index))
                            {
                                base.Col = colonna.Index;
                            }
                        }
                    }
                }
                //Mi salvo il nome per il controllo di "UltimaColonnaTotalmenteVisibile()"
                if ((obj = ogg.Proprieta[ProprietaGriglia.ColonnaAncorataFissata]) != null)
                {
                    if (((string)obj) != string.Empty)
                    {
                        Column colonna;
                        if ((colonna = GetColonna((string)obj)) != null)
                        {
                            // Only the name is stored, taken from the found column rather than
                            // from the raw string.
                            nomeColonnaAncorata = colonna.Name;
                        }//if
                    }//if
                }//if
                #endregion
                #region Subtotali
                // Subtotals are reloaded only when the control state is Modificato and a
                // TableFacade is attached; other states keep the previous subtotals.
                if ((obj = ogg.Proprieta[ProprietaCampo.Stato]) != null)
                {
                    if ((StatoCampo)obj == StatoCampo.Modificato)
                    {
                        obj = ogg.Proprieta[ProprietaCampo.TableFacade];
                        if (obj != null)
                        {
                            subtotali = ((TableFacade)obj).SubTotali;
                            // Subtotal rows are not built on an empty grid, but the new definition
                            // is still kept in subtotali.
                            if (!IsVuota())
                            {
                                ImpostaSubtotale();
                            }//if
                        }//if
                    }//if
                }//if
                #endregion
                #region Imposto filtro applicato
                if ((obj = ogg.Proprieta[ProprietaGriglia.Filtro]) != null)
                {
                    rigaFiltro.SetFiltro((string)obj);
                }//if
                #endregion
                #region Titolo
                // Keeps an existing title label in step with Titolo on every response.
                if (labelTitolo != null && labelTitolo.Text != Titolo)
                {
                    labelTitolo.Text = Titolo;
                }//if
                #endregion

                #region Imposto larghezza default delle colonne

                // Column widths are recomputed when the grid is being created or the server asks
                // for it explicitly, and never when automatic widths are disabled.
                bool isImpostaLarghezzaDefault = false;

                if ((obj = ogg.Proprieta[ProprietaGriglia.ImpostaLarghezzaColonne]) != null)
                {
                    isImpostaLarghezzaDefault = (bool)obj;

                }

                //Metto la derivazione da isInCreazione perchè non fa nulla su altri eventi,ma se non richiede  il flag
                //di ricalcolo della larghezza mi evita di ricreare la griglia all'aggiornamento di nr_riga per il filtraggio
                if (!isDisabilitaLarghColAutomatica && (this.isInCreazione || isImpostaLarghezzaDefault))
                {
                    // Skipping this on plain data refreshes avoids recomputing widths, for example
                    // when only row numbers change after filtering.
                    ImpostaLarghezzaColonne();
                }//if

                #endregion

                #region Gestione testo a capo
                //Gestione "a capo" testo
                if (mIsAbilitaTestoACapo)
                {
                    // Word wrap is enabled on the Frozen style, and then all non-fixed rows are
                    // auto-sized.
                    this.Styles.Frozen.WordWrap = true;
                    // AutoSizeRows covers every non-fixed cell, adds 10 pixels of extra space and,
                    // with SameSize, gives all rows the same height.
                    this.AutoSizeRows(this.Rows.Fixed, this.Cols.Fixed, this.Rows.Count - 1, this.Cols.Count - 1, 10, AutoSizeFlags.SameSize);

                }//if
                #endregion

                // Runs after widths and row heights are settled, so the anchored column is
                // positioned against the final layout.
                AggiornaColonnaAncorata();

                //Se mi corregge la paginazione
                if (base.Row == rigaFiltro.Riga)
                {
                    // When the cursor sits on the filter row, its editor is refreshed to match the
                    // data just received.
                    rigaFiltro.AggiornaEditor();
                }//if

                //Se siamo in stile touch necessario aggiornae posizione bottoni scroll
                if (mScrollButtonH != null)
                {
                    // Scroll buttons are repositioned after every response because column widths
                    // and row heights may have changed.
                    mScrollButtonH.AggiornaPosizioneScroll();
                }//if
                if (mScrollButtonV != null)
                {
                    mScrollButtonV.AggiornaPosizioneScroll();
                }//if

                #region Paginazione
                // The paging flag is only ever set, never cleared, so the navigator stays once
                // paging has been requested.
                if (mIsPaginazione)
                {
                    if (pnav == null)
                    {
                        // The navigator is built once, docked right inside the footer, and wired
                        // to the five paging handlers.
                        pnav = new PageNavigator();
                        // 10 is only the initial page count; a NumeroPagine property in the same
                        // or a later response overwrites it.
                        pnav.NumPagine = 10;
                        pnav.Dock = DockStyle.Right;
                        pnav.IsStileTouchScreen = StileFinestra == StileFinestra.Touch;
                        pnav.ClickAvanti += new EventHandler(ButtonAvantiClick);
                        pnav.ClickIndietro += new EventHandler(ButtonIndietroClick);
                        pnav.ClickInizio += new EventHandler(ButtonInizioClick);
                        pnav.ClickFine += new EventHandler(ButtonFineClick);
                        pnav.CambioPagina += new EventHandler(TxtPaginaChanged);
                        footer.Controls.Add(pnav);
                    }//if

                    // The current page, page count and total rows are each applied only when
                    // present, so a response can update any one of them alone.
                    if ((obj = ogg.Proprieta[ProprietaGriglia.PaginaCorrente]) != null)
                    {
                        pnav.PaginaCorrente = (int)obj;
                    }//if

                    if ((obj = ogg.Proprieta[ProprietaGriglia.NumeroPagine]) != null)
                    {
                        pnav.NumPagine = (int)obj;
                    }//if
                    if ((obj = ogg.Proprieta[ProprietaGriglia.RigheTotali]) != null)
                    {
                        // The total row count is stored for paging and the footer is redrawn at
                        // once to show it.
                        mNumRigheTotalixPaginazione = (int)obj;
                        AggiornaFooter();
                    }//if
                }//if
                #endregion
                // Node states saved at the start are put back on the rebuilt rows.
                RipristinaStatoRigaNodi(oldStatiRigaNodi);
            }
            finally
            {
                // Cleared in finally so that user edits after a failed response are not taken for
                // server changes.
                IsModificaServer = false;
                // Records the time of the last processed response, success or failure.
                mUltimaRisposta = DateTime.Now;
            }//try finally
        }
        #endregion

        #region Gestione validazione
        /// <summary>
        /// Forces the pending validations before leaving the grid: commits the editor, applies the
        /// filter row, runs the validation for the current mode, drops an empty non-last row and,
        /// when a filter is set, notifies the selection.
        /// </summary>
        public void ForzaEsecuzioneValidazioni()
        {
            // FinishEditing commits the active cell editor, so the validations below see the
            // edited value.
            base.FinishEditing();

            // A pending filter row edit is applied as a filter instead of being validated as data.
            if (this.Row == rigaFiltro.Riga)
            {
                rigaFiltro.UpdateFilter();
            }//if

            // Table validation runs only when something was modified.
            if (tipoValidazioneGriglia == TipoValidazioneGriglia.ValidazioneTabella)
            {
                if (isGrigliaModificata)
                {
                    EseguiValidazioneTabella();
                }//if
            }

            // Row validation on the current row is used both for ValidazioneRigaNoMantieniRiga and
            // for NoValidazione.
            if (tipoValidazioneGriglia == TipoValidazioneGriglia.ValidazioneRigaNoMantieniRiga || tipoValidazioneGriglia == TipoValidazioneGriglia.NoValidazione)
            {
                if (isGrigliaModificata)
                {
                    EseguiValidazioneRiga(base.Row);
                }//if
            }//if

            //Gestione griglia validazione colonna: eseguo la validazione cella se la colonna non è già in cell validation
            if (tipoValidazioneGriglia == TipoValidazioneGriglia.GrigliaValidazioneColonna)
            {
                // The column index is bounds-checked before Cols[Col] is read; a fixed or
                // out-of-range column skips cell validation.
                if (isGrigliaModificata && this.Col>=this.Cols.Fixed && this.Col <this.Cols.Count)
                {
                    // Columns already set to CellValidation are skipped, as are columns whose
                    // validation type is null.
                    object col_validazione = (this.Cols[this.Col].UserData as ColonnaFlex).TipoValidazione;
                    if (col_validazione == null || (TipoValidazioneCampo)col_validazione!=TipoValidazioneCampo.CellValidation)
                    {
                        EseguiValidazioneCella(base.Row, this.Col);
                    }
                }
            }//if

            //Se la riga corrente è vuota e non è la riga di inserimento la rimuovo
            if (base.AllowAddNew && IsRigaVuota(base.Row) && base.Row >= this.Rows.Fixed && base.Row != this.Rows.Count - 1)
            {
                int i = base.Row;
                if (this.Rows.Count > this.Rows.Fixed)
                {
                    // The cursor moves to the first data row before the removal, so it does not
                    // point at the row being removed; for example, with one fixed row and five
                    // rows, an empty row 2 is removed after the cursor moves to row 1.
                    this.Row = this.Rows.Fixed;
                }//if
                this.Rows.Remove(i);
            }//if

            // With an active filter, the current row is notified again as selected, with the
            // second argument set to true.
            if (!String.IsNullOrEmpty(rigaFiltro.Filtro))
            {
                NotificaSelezione(this.Row, true);
            }//if

        }

        #endregion

        #region Gestione drag and drop

        /// <summary>
        /// Delega l'operazione di gestione del drag and drop al controllo vero
        /// </summary>
        /// <param name="sender">Controllo che ha iniziato il drag and drop</param>
        /// <param name="valoreDato">Valore del dato da trascinare</param>
        public void DragDropStart(Control sender, object valoreDato)
        {
            // Nothing is handled locally; the wrapped controllo carries out the drag.
            controllo.DragDropStart(sender, valoreDato);
        }

        /// <summary>
        /// Delega l'operazione di stop delle operazioni di drag and drop al controllo vero e proprio/
        /// </summary>
        /// <param name="e">Evento di drag del framework .NET</param>
        /// <param name="info">Informazioni aggiuntive sul possibile evento di drag and drop</param>
        public void DragDropStop(DragEventArgs e, ComFacadeGUI.FacadeComune.InfoSupplemetariDragDrop info)
        {
            // Passes the drop event and its extra data to the wrapped controllo unchanged.
            controllo.DragDropStop(e, info);
        }

        #endregion

        #region IDragAndDrop Membri di

        /// <summary>
        /// The drag-and-drop type is read from the wrapped controllo on every access, so it follows
        /// any change made there.
        /// </summary>
        public TipoDragDrop TipoDragDropControllo
        {
            get { return controllo.TipoDragDropControllo; }
        }

        #endregion

        #region Codice generato da Designer
        /// <summary>
        /// Base grid setup: row selection, Tab moving across cells, add-new enabled, eight rows
        /// sized to the header height, and the StartEdit handler attached; the ISupportInitialize
        /// pair batches these assignments.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            //C1FlexGrid
            this.AllowAddNew = true;
            this.AllowSorting = AllowSortingEnum.None;
            this.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D;
            this.ColumnInfo = "2,1,0,0,0,85,Columns:";
            this.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)(93));
            this.KeyActionTab = KeyActionEnum.MoveAcross;
            this.Rows.Count = 8;
            this.Rows.DefaultSize = HeaderHeight;
            this.SelectionMode = SelectionModeEnum.Row;
            this.ShowCellLabels = true;
            this.ShowCursor = true;
            this.StartEdit += new RowColEventHandler(this.GrigliaFlex_StartEdit);

            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        /// <summary>
        /// Cursor changes are ignored while a touch scroll is in progress, so the scrolling cursor
        /// is not replaced halfway through.
        /// </summary>
        public override Cursor Cursor
        {
            get
            {
                return base.Cursor;
            }
            set
            {
                if (mIsScrollTouchInCorso == EnumStato.Off)
                {
                    base.Cursor = value;
                }//if
            }
        }
        #endregion

        #region Event raiser OnBeginEdit, OnEndEdit
        /// <summary>
        /// These raisers do nothing when no handler is subscribed; derived classes can override
        /// them to act before or instead of raising the event.
        /// </summary>
        protected virtual void OnBeginEdit(BeginEditEventArgs e)
        {
            if (BeginEdit != null)
                BeginEdit(this, e);
        }

        protected virtual void OnEndEdit(EventArgs e)
        {
            if (EndEdit != null)
                EndEdit(this, e);
        }
        protected virtual void OnColonneAggiornate(EventArgs e)
        {
            if (ColonneAggiornate != null)
                ColonneAggiornate(this, e);
        }
        #endregion

        #region Costruzione stili

        /// <summary>
        /// Crea tutti gli stili necessari al funzionamento della griglia
        /// </summary>
        private void CreaStili()
        {
            // Each TipoGui value is registered as a named style, with its data type and, where
            // needed, an editor and a display format.
            CellStyle stile;
            //Febbraio 2006 - La colonna è di default in sola lettura, quindi se non ci sono degli stili particolari
            //lascio lo stile di base con in notevole aumento delle prestazioni rispetto all'utilizzo del controllo
            base.Styles.Add(TipoGui.CampoTesto.ToString()).DataType = typeof(String);

            stile = base.Styles.Add(TipoGui.CampoDati.ToString());
            stile.DataType = typeof(String);
            stile.Display = DisplayEnum.TextOnly;


            // The Display value None leaves the visual to owner code, while the non-empty
            // ComboList keeps the button visible.
            stile = base.Styles.Add(TipoGui.CampoColorPicker.ToString());
            stile.DataType = typeof(Colore);
            //Per far comparire "..." sempre mi basta inserire una stringa non vuota,il resto la
            //butta tutta nel Display
            stile.ComboList = "...";
            stile.Display = DisplayEnum.None;

            // Boolean data makes the grid draw a check box, centered in the cell.
            stile = base.Styles.Add(TipoGui.CampoCheckBox.ToString());
            stile.DataType = typeof(bool);
            stile.ImageAlign = ImageAlignEnum.CenterCenter;


            base.Styles.Add(TipoGui.CampoCombo.ToString()).DataType = typeof(String);

            stile = base.Styles.Add(TipoGui.CampoPath.ToString());
            stile.DataType = typeof(String);
            // Path, tree combo, second combo, input and date columns each get their own editor
            // instance, shared by every cell using that style.
            stile.Editor = new ControlloPathGriglia();

            stile = base.Styles.Add(TipoGui.CampoCombobox.ToString());
            stile.DataType = typeof(String);
            stile.Editor = new ComboAlberoGriglia(this);

            stile = base.Styles.Add(TipoGui.CampoCombobox2.ToString());
            stile.DataType = typeof(String);
            stile.Editor = new InputPosGriglia();

            stile = base.Styles.Add(TipoGui.CampoInput.ToString());
            stile.DataType = typeof(String);
            stile.Editor = new CAGrigliaFlex(String.Empty, this);

            //Aggiunto formato data standard in base alla localizzazione sennò utilizza l'US con mese su data
            stile = base.Styles.Add(TipoGui.CampoData.ToString());
            stile.DataType = typeof(System.DateTime);
            // The same short date pattern of the current culture is used for both display and the
            // picker, so the edited value and the shown value look alike.
            stile.Format = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
            ControlloDataGriglia cdg = new ControlloDataGriglia(String.Empty, this);
            cdg.Format = DateTimePickerFormat.Custom;
            cdg.CustomFormat = DateTimeFormatInfo.CurrentInfo.ShortDatePattern;
            stile.Editor = cdg;

            // "#0" shows integers with no grouping, for example 1234567 as 1234567 and 0 as 0.
            stile = base.Styles.Add(TipoGui.CampoInteroNoSeparatoreMigliaia.ToString());
            stile.DataType = typeof(Int32);
            stile.Format = "#0";

            stile = base.Styles.Add(TipoGui.CampoIntero.ToString());
            stile.DataType = typeof(Int32);
            // Three sections are used for positive, negative and zero values; positives are
            // grouped in thousands, so 1234567 becomes 1,234,567 with a comma group separator, and
            // zero shows as 0.
            stile.Format = "###,##0; ;0";

            stile = base.Styles.Add(TipoGui.CampoNumerico.ToString());
            stile.DataType = typeof(Decimal);
            stile.Format = Utility.Costanti.FormatoNumericoDecimale;

            // The polymorphic cell style shares the decimal type and format of CampoNumerico.
            stile = base.Styles.Add(StileValoreCellaPolimorfica.ToString());
            stile.DataType = typeof(decimal);
            stile.Format = Utility.Costanti.FormatoNumericoDecimale;

            stile = base.Styles.Add(TipoGui.CampoTestoMultilinea.ToString());
            stile.DataType = typeof(String);

            //Stili per il CampoPannello
            stile = base.Styles.Add(TipoGui.CampoUserBox.ToString());
            // Images in the user box style are scaled to fit the cell.
            stile.ImageAlign = ImageAlignEnum.Scale;

            stile.DataType = typeof(Image);
        }

        /// <summary>
        /// Crea lo stile per la cella. Se non trova uno stile già creato se uno ne crea
        /// uno nuovo da zero, settando le cose standard
        /// </summary>
        private void CreaStile(TipoGui tipo)
        {
            // Delegates to the three-argument overload with empty strings for the name and the
            // last argument.
            CreaStile(tipo, string.Empty, string.Empty);
        }

        /// <summary>
        /// Crea lo stile per la cella e la colonna. Se non trova uno stile già creato se uno ne crea
        /// uno nuovo da zero, settando le cose standard
        /// </summary>
        private CellStyle CreaStile(TipoGui tipo, string nome)
        {
            // Same delegation, keeping the name and returning the style that the three-argument
            // overload produces.
            return CreaStile(tipo, nome, string.Empty);
        }
        #endregion
    }

}
