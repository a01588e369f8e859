/*
 * Paints grid cells by hand, choosing for each cell whether to draw it here or leave it to the
 * grid's own drawing by setting e.Handled. The OnOwnerDrawCell override covers button cells,
 * white-style check boxes, polymorphic button cells, masked passwords, row-state colours driven by
 * the hidden frwStatoRigaTabella column, status dots on tree node rows and colour swatches. It
 * reads shared grid state: the current Row and Col, the filter row, and the owner-draw, row-state,
 * tree and invisible-selection flags. Button and check-box branches paint and return at once.
 * Later branches can paint over earlier ones, so the order of the checks matters. Paths that do
 * not return early draw the current row's frame with DisegnaBordoSelezione and then call the base
 * handler.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using ComFacadeGUI;
using ComFacadeGUI.FacadeComune;
using Designers;
using System.ComponentModel;
using System.Collections.Generic;
using Utility;
using System.Drawing.Drawing2D;
using System.Linq;

namespace TipiGui
{
    public partial class GrigliaFlex : C1FlexGrid, IControlloUI, IDragAndDrop, ITastieraOnScreen
    {
        #region OwnerDraw

        /// <summary>
        /// Runs for every owner-drawn cell, in this order: theme filter row, list-box glyph,
        /// column-type cases (some of which return), password masking, node bookkeeping, current
        /// cell, row-state painting, column style, invisible selection, node status dots, colour
        /// swatches, selection frame, base call. Many blocks set e.Handled and go on, so a later
        /// block can repaint a cell an earlier block already handled.
        /// </summary>
        protected override void OnOwnerDrawCell(OwnerDrawCellEventArgs e)
        {
            // pezza
            // su alcuni temi non viene replicato il riclocco della finestra in senso verticale,
            // di conseguenza non viene rimossa la riga di filtro facendo si che ci sia ancora del testo anche fuori dalla griglia.
            // la prima condizione impedisce una eccezione che provoca un crash, la seconda evita che la griglie viene disegnata 
            // ancora una volta nella riga di filtro (quando l'ownerdraw per questa riga viene disattivato).
            if (e.Graphics == null || e.Bounds.Width == 0 || e.Bounds.Height == 0)
                return;

            // On the Obralin and Torlanex themes, scrollable cells of the filter row get a plain
            // white background before content and border are drawn. The method does not return
            // here, so later blocks may still draw over this cell.
            if (
                (Tema.Corrente.ViewStyle == ClientViewStyle.Obralin || Tema.Corrente.ViewStyle == ClientViewStyle.Torlanex) &&
                e.Row == rigaFiltro.Riga && e.Col >= Cols.Fixed)
            {
                e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                e.DrawCell(DrawCellFlags.Content | DrawCellFlags.Border);
                e.Handled = true;
            }

            // In ListBox selection mode, column 0 of each selected row other than the current one
            // shows the selected-row glyph. The current row is left out because the selection
            // block near the end fills column 0 of that row itself.
            if (SelectionMode == SelectionModeEnum.ListBox && e.Col == 0 && e.Row != Row && Rows[e.Row].Selected)
            {
                e.Image = MieGlyphs.RigaSelezionata;
                e.DrawCell();
                e.Handled = true;
            }

            // Worked out once and reused by the button case, the password mask and the whole
            // owner-draw block.
            bool isCellaDati = IsCellaDati(e.Row, e.Col);
            Column column = Cols[e.Col];
            // Column metadata is kept in Column.UserData. A column without a ColonnaFlex skips the
            // type-specific cases, the password mask and the column-style branch below.
            ColonnaFlex colonna = column.UserData as ColonnaFlex;
            if (colonna != null)
            {
                switch (colonna.TipoGui)
                {
                    case TipoGui.Bottone:
                        // Only non-polymorphic columns, data cells and rows that are not the
                        // new-row template are drawn as buttons here. Polymorphic cells are
                        // decided per cell in the block after the switch.
                        if (!colonna.IsPolimorfica && isCellaDati && !Rows[e.Row].IsNew)
                        {
                            Rectangle bounds;
                            // In Normale window style the grid draws the cell border first, and
                            // the button is inset inside it. For example, an 80x20 cell at (10,5)
                            // gives a 76x16 button at (11,6). Other styles let the button fill the
                            // whole cell.
                            if (StileFinestra == StileFinestra.Normale)
                            {
                                e.DrawCell(DrawCellFlags.Border);
                                bounds = new Rectangle(e.Bounds.Location.X + 1, e.Bounds.Location.Y + 1, e.Bounds.Size.Width - 4, e.Bounds.Size.Height - 4);
                            }
                            else
                            {
                                bounds = new Rectangle(e.Bounds.Location, e.Bounds.Size);
                            }
                            // Cells of 4 pixels or less in either dimension, in Normale style,
                            // give a size of zero or below. Nothing is painted then, and the
                            // switch falls through to the code after it.
                            if (bounds.Width > 0 && bounds.Height > 0)
                            {
                                bool isAbilitato = IsCellaAbilitata(e.Row, e.Col);

                                using (StringFormat s = new StringFormat())
                                {
                                    s.LineAlignment = StringAlignment.Center;
                                    s.Alignment = StringAlignment.Center;


                                    StatoControllo sC = StatoControllo.Normale;
                                    // The hover look is used only while the grid holds mouse
                                    // capture and the pointer is over the button. The screen mouse
                                    // position is converted to client coordinates before it is
                                    // tested against the rectangle.
                                    if (Capture && bounds.Contains(PointToClient(Control.MousePosition)))
                                        sC = StatoControllo.Presente;
                                    // Draws the caption from the cell text in black on the style's
                                    // back colour. IsCellaAbilitata decides whether the button
                                    // looks enabled.
                                    MetodiComuni.DisegnaBottone(e.Graphics, bounds, //non derivo da TGrigliaFlexPoli per motivi grafici da valutare
                                        e.Text,
                                        e.Style.Font,
                                        null,
                                        null,
                                        Color.Black,
                                        e.Style.BackColor,
                                        sC,
                                        s,
                                        isAbilitato,
                                        false,
                                        false,
                                        false,
                                        StileBottone.Normale,
                                        true,
                                        0);
                                }
                                // Returning here skips password masking, row-state painting, the
                                // selection frame and the base call for this cell.
                                e.Handled = true;
                                return;
                            }
                        }
                        break;

                    case TipoGui.CheckBox:
                        // Only scrollable cells of columns with a StileCheck reach here. Only the
                        // ColoreBianco style with a real value gets a custom look; other styles,
                        // and null or DBNull values, fall through to the grid's default check box.
                        if (e.Row >= Rows.Fixed && e.Col >= Cols.Fixed && colonna.StileCheck.HasValue)
                        {
                            if (colonna.StileCheck.Value == StileCheck.ColoreBianco && this[e.Row, e.Col] != DBNull.Value && this[e.Row, e.Col] != null)
                            {
                                if (e.Bounds != Rectangle.Empty)
                                {
                                    // Uses the same inset rule as button cells: the border is
                                    // drawn by the grid, then the box shrinks by 1 pixel at the
                                    // top left and 4 pixels in size.
                                    Rectangle bounds;
                                    if (StileFinestra == StileFinestra.Normale)
                                    {
                                        e.DrawCell(DrawCellFlags.Border);
                                        bounds = new Rectangle(e.Bounds.Location.X + 1, e.Bounds.Location.Y + 1, e.Bounds.Size.Width - 4, e.Bounds.Size.Height - 4);
                                    }
                                    else
                                    {
                                        bounds = new Rectangle(e.Bounds.Location, e.Bounds.Size);
                                    }
                                    // The value is cast to bool, so a column with this style must
                                    // hold Boolean values. A checked cell is drawn in the pressed
                                    // (Presente) state and an unchecked one in Normale.
                                    if ((bool)this[e.Row, e.Col])
                                    {
                                        Color? pennaColor = null;
                                        // Only the Metro theme passes a fixed RGB pen colour for
                                        // the checked box. Other themes pass null, as the
                                        // unchecked case does.
                                        if (Tema.Corrente.ViewStyle == ClientViewStyle.Metro)
                                        {
                                            pennaColor = Color.FromArgb(138, 181, 225);
                                        }
                                        MetodiComuni.DisegnaBottone(e.Graphics, bounds, String.Empty, e.Style.Font, null, pennaColor, e.Style.ForeColor, e.Style.BackColor, StatoControllo.Presente, StringFormat.GenericTypographic, true);
                                    }
                                    else
                                    {
                                        MetodiComuni.DisegnaBottone(e.Graphics, bounds, String.Empty, e.Style.Font, null, null, e.Style.ForeColor, e.Style.BackColor, StatoControllo.Normale, StringFormat.GenericTypographic, true);
                                    }
                                }

                                // The grid then draws the cell content on top of the button look,
                                // and the method returns before the later blocks run.
                                e.DrawCell(DrawCellFlags.Content);
                                e.Handled = true;
                                return;
                            }
                        }
                        break;

                    case TipoGui.TextBoxBottone:
                        // Only the text drawn for this cell is replaced, using the result of
                        // GetUltimoElemento.
                        e.Text = ComboAlberoPadre.GetUltimoElemento(e.Text, true);
                        break;

                    case TipoGui.TextBox:
                        break;

                    default:
                        // Polymorphic cells whose editor is a ComboAlberoGriglia get the same
                        // display text rule as TextBoxBottone columns.
                        if (colonna.IsPolimorfica && e.Style.Editor is ComboAlberoGriglia)
                        {
                            e.Text = ComboAlberoPadre.GetUltimoElemento(e.Text, true);
                        }
                        break;
                }

                // gestione polimorfica stile bottone
                if (colonna.IsPolimorfica)
                {
                    // In polymorphic columns the cell range style decides the look. A cell counts
                    // as a button if its style is named after TipoGui.Bottone, or if its name has
                    // the StileValoreCellaPolimorfica prefix and its ValoreCellaPolimorfica has
                    // Tipo Bottone.
                    CellRange cr = GetCellRange(e.Row, e.Col);
                    if (cr.Style != null)
                    {
                        bool isBottoneGrigliaPolimorfica = cr.Style.Name == TipoGui.Bottone.ToString();
                        if (!isBottoneGrigliaPolimorfica && cr.Style.Name.StartsWith(StileValoreCellaPolimorfica))
                        {
                            ValoreCellaPolimorfica val = cr.Style.UserData as ValoreCellaPolimorfica;
                            if (val != null && val.Tipo == TipoGui.Bottone)
                                isBottoneGrigliaPolimorfica = true;
                        }
                        if (isBottoneGrigliaPolimorfica)
                        {
                            // Uses the same border and inset rule as the non-polymorphic button
                            // case.
                            Rectangle cellBounds;
                            if (StileFinestra == StileFinestra.Normale)
                            {
                                e.DrawCell(DrawCellFlags.Border);
                                cellBounds = new Rectangle(e.Bounds.Location.X + 1, e.Bounds.Location.Y + 1, e.Bounds.Size.Width - 4, e.Bounds.Size.Height - 4);
                            }
                            else
                            {
                                cellBounds = new Rectangle(e.Bounds.Location, e.Bounds.Size);
                            }
                            if (cellBounds.Width > 0 && cellBounds.Height > 0)
                            {
                                bool isAbilitato = IsCellaAbilitata(e.Row, e.Col);

                                using (StringFormat s = new StringFormat())
                                {
                                    s.LineAlignment = StringAlignment.Center;
                                    s.Alignment = StringAlignment.Center;
                                    StatoControllo sC = StatoControllo.Normale;
                                    if (Capture && cellBounds.Contains(PointToClient(Control.MousePosition)))
                                        sC = StatoControllo.Presente;

                                    // The caption is the trimmed cell text. If that is empty, it
                                    // falls back to a non-empty string Valore from the style's
                                    // ValoreCellaPolimorfica, and otherwise to the literal "...".
                                    String testoBottone = "...";
                                    if (!String.IsNullOrEmpty(e.Text.Trim()))
                                    {
                                        testoBottone = e.Text.Trim();
                                    }
                                    else if (cr.Style.UserData != null && ((ValoreCellaPolimorfica)cr.Style.UserData).Valore != null && ((ValoreCellaPolimorfica)cr.Style.UserData).Valore is String && !String.IsNullOrEmpty((String)(((ValoreCellaPolimorfica)cr.Style.UserData).Valore)))
                                        testoBottone = (String)(((ValoreCellaPolimorfica)cr.Style.UserData).Valore);

                                    MetodiComuni.DisegnaBottone(e.Graphics, cellBounds, //non derivo da TGrigliaFlexPoli per motivi grafici da valutare
                                        testoBottone,
                                        e.Style.Font,
                                        null,
                                        null,
                                        Color.Black,
                                        e.Style.BackColor,
                                        sC,
                                        s,
                                        isAbilitato);
                                }

                                // Like the other button branch, this returns before masking,
                                // row-state painting, the frame and the base call.
                                e.Handled = true;
                                return;
                            }
                        }
                    }
                }


                // Any exception thrown while the mask condition is evaluated is swallowed, and the
                // text is then shown unmasked. For example, if a style has the prefix but its
                // UserData is not a ValoreCellaPolimorfica, the as-cast yields null.
                try
                {
                    // maschero il contenuto delle password
                    if (
                        (!String.IsNullOrEmpty(e.Text)) & isCellaDati && colonna.TipoGui == TipoGui.PasswordCella && colonna.IsPassword ||
                        e.Style != null && e.Style.Name != null && e.Style.Name.StartsWith(StileValoreCellaPolimorfica) && e.Style.UserData != null && (e.Style.UserData as ValoreCellaPolimorfica).IsPassword)
                    {
                        // A fixed run of asterisks replaces the text, so the drawn length does not
                        // depend on the real value's length. Only this paint's display text
                        // changes.
                        e.Text = "**********";
                    }
                }
                catch
                {
                }
            }

            // Row indexes of node rows are collected in listaNodi as they are painted. The
            // Contains check keeps each index once, and nothing is collected while the list is
            // null.
            Row r = Rows[e.Row];
            if (r.IsNode
                && listaNodi != null
                && !listaNodi.Contains(e.Row)
                )
                listaNodi.Add(e.Row);


            // The current cell is first drawn in full by the grid and marked handled. The
            // row-state and column-style blocks below can still repaint it.
            if (e.Row == Row && e.Col == Col)
            {
                e.DrawCell();
                e.Handled = true;
            }

            // Everything from here to the selection frame applies only when owner drawing is
            // turned on, and only to data cells.
            if (mIsUtilizzaOwnerDraw)
            {
                if (isCellaDati)
                {
                    bool isCellaGestita = false;
                    // Row-state colouring needs the state flag and the hidden frwStatoRigaTabella
                    // column. Node rows are included only when the tree grid is enabled.
                    if (mIsStatoRigaAbilitato && Cols.Contains("frwStatoRigaTabella"))
                    {
                        if (!r.IsNode || mIsGrigliaAlberoAbilitata)
                        {
                            // A null state skips this block, so the row falls through to the
                            // column-style and later branches.
                            object o = this[e.Row, "frwStatoRigaTabella"];
                            if (o != null)
                            {
                                //STRINGFORMAT DELLA CELLA
                                StringFormat f = new StringFormat();
                                if (MetodiComuni.IsNumerico(column.DataType) ||
                                    (colonna != null && (colonna.TipoGui == TipoGui.Decimale || CheckTipoCellaPolimorfica(TipoGui.Decimale, e.Style))))
                                {
                                    f.Alignment = StringAlignment.Far;
                                }
                                f.FormatFlags |= StringFormatFlags.NoWrap;
                                f.Trimming = StringTrimming.EllipsisCharacter;
                                f.LineAlignment = StringAlignment.Center;

                                if (!String.IsNullOrEmpty(e.Text))
                                {
                                    // Line breaks become spaces so that text with several lines
                                    // still reads sensibly under NoWrap.
                                    e.Text = e.Text.Replace("\r\n", " ");
                                }
                                StatoRigaTabella statoRiga = (StatoRigaTabella)o;
                                StatoRigaTabella? cellStatoRiga = null;

                                // se e' definito uno stato specifico di colore della cella, viene applicato
                                // solo per alcuni stati riga
                                if (e.Style != null)
                                {
                                    // A polymorphic cell can carry its own state in StileGrafico.
                                    // Focus, selection, warning and modified-data values are
                                    // dropped. Any other value replaces the row state only when
                                    // the row is Normale, Obsoleto, Cancellazione, CampoModificato
                                    // or Aggiunta. For example, a cell state of Nuova in an
                                    // Aggiunta row makes this cell paint as Nuova. The same cell
                                    // in a Selezionata row keeps the row look, and
                                    // DisegnaTestoCella draws its text with the Nuova state.
                                    ValoreCellaPolimorfica valore = e.Style.UserData as ValoreCellaPolimorfica;
                                    if (valore != null)
                                    {
                                        cellStatoRiga = valore.StileGrafico;
                                        if (cellStatoRiga.HasValue)
                                        {
                                            switch (cellStatoRiga.Value)
                                            {
                                                case StatoRigaTabella.Focus:
                                                case StatoRigaTabella.Selezionata:
                                                case StatoRigaTabella.LinkAttivabile:
                                                case StatoRigaTabella.Avviso:
                                                case StatoRigaTabella.AvvisoUtente:
                                                case StatoRigaTabella.DatiModificati:
                                                case StatoRigaTabella.Selezionata_Obsoleto:
                                                case StatoRigaTabella.Selezionata_AvvisoUtente:
                                                case StatoRigaTabella.Selezionata_DatiModificati:
                                                    cellStatoRiga = null;
                                                    break;

                                                default:
                                                    if (statoRiga == StatoRigaTabella.Normale || statoRiga == StatoRigaTabella.Obsoleto ||
                                                        statoRiga == StatoRigaTabella.Cancellazione || statoRiga == StatoRigaTabella.CampoModificato ||
                                                        statoRiga == StatoRigaTabella.Aggiunta)
                                                        statoRiga = cellStatoRiga.Value;

                                                    break;
                                            }
                                        }
                                    }
                                }
                                
                                // Each case sets its own background and text drawing. States not
                                // listed here, such as Normale, paint nothing in this switch, yet
                                // the cell still counts as handled below.
                                switch (statoRiga)
                                {
                                    case StatoRigaTabella.Focus:
                                    case StatoRigaTabella.Selezionata:
                                    case StatoRigaTabella.LinkAttivabile:
                                    case StatoRigaTabella.Avviso:
                                    case StatoRigaTabella.AvvisoUtente:
                                    case StatoRigaTabella.DatiModificati:
                                        // The current cell in a highlighted row is painted on
                                        // white. In tree grids and check-box columns the grid
                                        // draws content and border in black. Otherwise the text is
                                        // drawn with the cell's own state if one survived, or in
                                        // black.
                                        if (Row == e.Row && Col == e.Col)
                                        {
                                            e.Graphics.FillRectangle(Brushes.White, e.Bounds);
                                            if (mIsGrigliaAlberoAbilitata || colonna.TipoGui == TipoGui.CheckBox)
                                            {
                                                e.Style.ForeColor = Color.Black;
                                                e.DrawCell(DrawCellFlags.Content | DrawCellFlags.Border);
                                            }
                                            else
                                            {
                                                if (cellStatoRiga.HasValue)
                                                {
                                                    DisegnaTestoCella(e, cellStatoRiga.Value, f, colonna);
                                                }
                                                else
                                                {
                                                    e.Style.ForeColor = Color.Black;
                                                    e.DrawCell(DrawCellFlags.Content);
                                                }
                                                e.DrawCell(DrawCellFlags.Border);
                                            }
                                            e.Handled = true;
                                        }
                                        else if (e.Bounds != Rectangle.Empty)
                                        {
                                            // The brush is built for a rectangle one pixel taller
                                            // than the cell, while the fill uses the exact cell
                                            // bounds.
                                            Rectangle rUp = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height + 1);
                                            using (Brush b = GetBrushFromStile(rUp, statoRiga))
                                            {
                                                // Other cells of the current row get black text,
                                                // matching the current cell drawn in the branch
                                                // above.
                                                if (e.Row == Row)
                                                {
                                                    e.Style.ForeColor = Color.Black;
                                                }
                                                e.Graphics.FillRectangle(b, e.Bounds);
                                                // Boolean columns let the grid draw content and
                                                // border over the state background. For other types,
                                                // column 1 of a node row in a tree grid keeps the
                                                // grid's own content drawing. Cells with their own
                                                // state use DisegnaTestoCella, and the rest use the
                                                // grid's content drawing.
                                                if (column.DataType != typeof(Boolean))
                                                {
                                                    e.DrawCell(DrawCellFlags.Border);
                                                    if (r.IsNode && mIsGrigliaAlberoAbilitata && e.Col == 1)
                                                    {
                                                        e.DrawCell(DrawCellFlags.Content);
                                                    }
                                                    else if (cellStatoRiga.HasValue)
                                                    {
                                                        DisegnaTestoCella(e, cellStatoRiga.Value, f, colonna);
                                                    }
                                                    else
                                                    {
                                                        e.DrawCell(DrawCellFlags.Content);
                                                    }
                                                }
                                                else
                                                {
                                                    e.DrawCell(DrawCellFlags.Content | DrawCellFlags.Border);
                                                }
                                                e.Handled = true;
                                            }
                                        }
                                        break;

                                    case StatoRigaTabella.Selezionata_Obsoleto:
                                    case StatoRigaTabella.Selezionata_AvvisoUtente:
                                    case StatoRigaTabella.Selezionata_DatiModificati:
                                        // The Selezionata_* states take their background and text
                                        // colours from the row state through
                                        // GetRowBackColorFromStato and GetRowForeColorFromStato.
                                        using (SolidBrush brUp = new SolidBrush(GetRowBackColorFromStato(statoRiga)))
                                        using (SolidBrush brText = new SolidBrush(GetRowForeColorFromStato(statoRiga)))
                                        {
                                            e.Graphics.FillRectangle(brUp, e.Bounds);
                                            if (column.DataType != typeof(Boolean))
                                            {
                                                e.DrawCell(DrawCellFlags.Border);
                                                if (r.IsNode && mIsGrigliaAlberoAbilitata && e.Col == 1)
                                                {
                                                    e.DrawCell(DrawCellFlags.Content);
                                                }
                                                else if (cellStatoRiga.HasValue)
                                                {
                                                    DisegnaTestoCella(e, cellStatoRiga.Value, f, colonna);
                                                }
                                                else if (r.Style != null)
                                                {
                                                    // The row style's fore colour is swapped for the
                                                    // state colour only while the grid draws the
                                                    // content, then put back. Without the restore, the
                                                    // other cells of the row would keep the state
                                                    // colour.
                                                    Color temp = r.Style.ForeColor;
                                                    r.Style.ForeColor = brText.Color;
                                                    e.DrawCell(DrawCellFlags.Content);
                                                    r.Style.ForeColor = temp;
                                                }
                                                else
                                                {
                                                    // Without a row style, the text is drawn directly
                                                    // with the grid font and the state colour, using the
                                                    // format built above.
                                                    e.Graphics.DrawString(e.Text, Font, brText, e.Bounds, f);
                                                }
                                            }
                                            else
                                            {
                                                e.DrawCell(DrawCellFlags.Content | DrawCellFlags.Border);
                                            }
                                            e.Handled = true;
                                            // Leaving the switch from inside the using blocks
                                            // still disposes both brushes before f is disposed
                                            // after the switch.
                                            break;
                                        }

                                    case StatoRigaTabella.Cancellazione:
                                        // Cancellazione rows first get the column's non-TextBox
                                        // style, except on the current row. The text is then drawn
                                        // over the grid's background and border by
                                        // DisegnaTestoCella with the row state.
                                        if (colonna.Stile != StileColonna.TextBox & e.Row != Row)
                                        {
                                            ApplicaStileColonna(e, colonna.Stile);
                                        }
                                        e.DrawCell(DrawCellFlags.Background | DrawCellFlags.Border);
                                        DisegnaTestoCella(e, statoRiga, f, colonna);
                                        e.Handled = true;
                                        break;

                                    case StatoRigaTabella.Obsoleto:
                                    case StatoRigaTabella.CampoModificato:
                                    case StatoRigaTabella.Aggiunta:
                                        if (colonna.Stile != StileColonna.TextBox & e.Row != Row)
                                        {
                                            ApplicaStileColonna(e, colonna.Stile);
                                        }

                                        // For Boolean columns Handled is reset to false, undoing
                                        // any earlier true, including the one set for the current
                                        // cell, so the grid draws its own check box.
                                        if (column.DataType == typeof(Boolean))
                                        {
                                            e.Handled = false;
                                        }
                                        else
                                        {
                                            e.DrawCell(DrawCellFlags.Background | DrawCellFlags.Border);
                                            DisegnaTestoCella(e, statoRiga, f, colonna);
                                            e.Handled = true;
                                        }
                                        break;

                                    case StatoRigaTabella.Nuova:
                                    case StatoRigaTabella.Cancellazione_Dead:
                                        // Nuova and Cancellazione_Dead switch to the reduced cell
                                        // style when the grid defines it. Cancellazione_Dead uses
                                        // the fixed-cell fore colour on the grid background. Nuova
                                        // uses white text on the state brush.
                                        if (base.Styles.Contains(StileCellaRidotta))
                                        {
                                            e.Style = base.Styles[StileCellaRidotta];
                                        }
                                        Color foreColor = ForeColor;
                                        if (statoRiga != StatoRigaTabella.Nuova)
                                        {
                                            foreColor = base.Styles.Fixed.ForeColor;
                                            e.DrawCell(DrawCellFlags.Background | DrawCellFlags.Border);
                                        }
                                        else
                                        {
                                            foreColor = Color.White;
                                            e.DrawCell(DrawCellFlags.Border);
                                            Rectangle rUp = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width, e.Bounds.Height + 1);
                                            using (Brush b = GetBrushFromStile(rUp, statoRiga))
                                            {
                                                e.Graphics.FillRectangle(b, e.Bounds);
                                            }
                                        }
                                        // font ridotto di due terzi per renderlo ancora piu piccolo

                                        if (!String.IsNullOrEmpty(e.Text))
                                        {
                                            // The text is bold and two thirds of the grid font
                                            // size, so a 9 pt font gives 6 pt, centred
                                            // horizontally in the cell.
                                            using (
                                                Font font = new Font(Tema.GetFontFamily(), Font.Size * 2f / 3f,
                                                    System.Drawing.FontStyle.Bold))
                                            {
                                                using (SolidBrush b = new SolidBrush(foreColor))
                                                {
                                                    f.Alignment = StringAlignment.Center;
                                                    e.Graphics.DrawString(e.Text, font, b, e.Bounds, f);
                                                }
                                            }
                                        }
                                        e.Handled = true;
                                        break;
                                }
                                // The cell is marked handled whenever a state value was present,
                                // even if no case painted. This keeps rows with a state, including
                                // Normale, out of the column-style branch below.
                                f.Dispose();
                                isCellaGestita = true;
                            }
                        }
                    }

                    // Columns whose style is not TextBox are styled by ApplicaStileColonna on rows
                    // other than the current one. When the selection is invisible, the current row
                    // is styled too.
                    if (!isCellaGestita && colonna != null && (colonna.Stile != StileColonna.TextBox))
                    {
                        if (e.Row != Row || mIsSelezioneInvisibile)
                        {
                            ApplicaStileColonna(e, colonna.Stile);
                            e.Handled = true;
                            isCellaGestita = true;
                        }
                    }

                    // With an invisible selection, the current row is repainted in the normal
                    // style's colours, so it does not look highlighted.
                    if (!isCellaGestita && mIsSelezioneInvisibile && e.Row == Row)
                    {
                        using (SolidBrush backBrush = new SolidBrush(Styles.Normal.BackColor))
                        {
                            e.Graphics.FillRectangle(backBrush, e.Bounds);
                        }
                        e.Style.ForeColor = Styles.Normal.ForeColor;
                        e.DrawCell(DrawCellFlags.Content);
                        e.Handled = true;
                    }
                    else if (!isCellaGestita && r.IsNode && r.UserData != null)
                    //gestione stato riga annidato
                    {
                        // On node rows, UserData can hold a list of states, which are shown as
                        // coloured dots after the text in column 1. This applies only when no
                        // earlier branch has handled the cell.
                        List<StatoRigaTabella> statoRigaIcone = r.UserData as List<StatoRigaTabella>;
                        if (statoRigaIcone != null)
                        {
                            if (e.Col == 1)
                            //disegno le icone dopo il testo delle righeriepilogo
                            {
                                e.DrawCell();
                                // Dots are drawn only in cells wider than 100 pixels. Each dot is
                                // 18 pixels, the first starts 40 pixels after the measured text,
                                // and the gap between dots is 4 pixels. For example, with X=100, a
                                // text width of 60 and a height of 24, the dots sit at x=200, 222,
                                // 244 and y=Y+3.
                                if (e.Bounds.Width > 100)
                                {
                                    // The shared Graphics' smoothing mode is saved and restored
                                    // around the anti-aliased circles, so that later cells draw
                                    // with the original mode.
                                    SmoothingMode smoothingMode = e.Graphics.SmoothingMode;
                                    e.Graphics.SmoothingMode = SmoothingMode.AntiAlias;
                                    SizeF s = e.Graphics.MeasureString(e.Text, e.Style.Font);
                                    float dim = 18;
                                    float posX = e.Bounds.X + s.Width + 40;
                                    float posY = e.Bounds.Y + (e.Bounds.Height - dim) / 2f;
                                    foreach (StatoRigaTabella tmp in statoRigaIcone)
                                    {
                                        RectangleF r1 = new RectangleF(posX, posY, dim, dim);
                                        using (SolidBrush b = new SolidBrush(GetRowBackColorFromStato(tmp)))
                                        {
                                            e.Graphics.FillEllipse(b, r1);
                                        }
                                        // Dots for the Normale state also get a grey outline.
                                        if (tmp == StatoRigaTabella.Normale)
                                        {
                                            using (Pen p = new Pen(Color.FromArgb(200, 200, 200)))
                                            {
                                                e.Graphics.DrawEllipse(p, r1);
                                            }
                                        }
                                        posX = posX + dim + 4;
                                        e.Handled = true;
                                    }
                                    e.Graphics.SmoothingMode = smoothingMode;
                                }
                            }
                        }
                    }


                    // gestisco la colonna con valore colore visualizzandolo sotto forma di colore grafico
                    if (colonna != null && this[e.Row, e.Col] != null)
                    {
                        // Colour columns, including polymorphic Colore cells, show a swatch
                        // instead of text. The swatch is the cell shrunk by 1 pixel, then by 3
                        // pixels on each side. For example, a 60x20 cell gives a 53x13 swatch at
                        // Left+3, Top+3.
                        if (colonna.TipoGui == TipoGui.Colore || CheckTipoCellaPolimorfica(TipoGui.Colore, e.Style))
                        {
                            e.DrawCell(DrawCellFlags.Background | DrawCellFlags.Border);
                            Rectangle rect = new Rectangle(e.Bounds.Left, e.Bounds.Top, e.Bounds.Width - 1, e.Bounds.Height - 1);
                            rect.Inflate(-3, -3);

                            // If the value is not a Colore, or its Color is null, only background
                            // and border are drawn, and the cell is still marked handled.
                            if (this[e.Row, e.Col] is Colore)
                            {
                                Colore col = (Colore)this[e.Row, e.Col];
                                if (col.Color != null)
                                {
                                    using (SolidBrush sb = new SolidBrush(col.Color.Value))
                                    {
                                        e.Graphics.FillRectangle(sb, rect);
                                        e.Graphics.DrawRectangle(Pens.Black, rect);
                                    }
                                }
                            }


                            e.Handled = true;
                        }
                    }
                }
            }

            //rettangolino di selezione
            if (e.Row == Row)
            {
                // Every cell of the current row gets the highlight-coloured frame. Column 0 is
                // also filled with the highlight colour, one pixel short on the right and bottom,
                // and its content is redrawn on top.
                using (Brush borderColor = new SolidBrush(Styles.Highlight.BackColor))
                {
                    if (e.Col == 0)
                    {
                        Rectangle bCol1 = new Rectangle(e.Bounds.X, e.Bounds.Y, e.Bounds.Width - 1, e.Bounds.Height - 1);
                        e.Graphics.FillRectangle(borderColor, bCol1);
                        e.DrawCell(DrawCellFlags.Content);
                    }

                    // Only the current column is forced to handled here. Other cells of the row
                    // keep whatever Handled value the earlier blocks set.
                    if (e.Col == Col)
                    {
                        e.Handled = true;
                    }

                    DisegnaBordoSelezione(e, borderColor);
                }
            }

            // Every path that did not return early ends here, passing on the Handled and Text
            // values set above.
            base.OnOwnerDrawCell(e);
        }

        /// <summary>
        /// Color overload: wraps the colour in a SolidBrush that lives only for this call, then
        /// uses the Brush overload.
        /// </summary>
        private void DisegnaBordoSelezione(OwnerDrawCellEventArgs e, Color borderColor)
        {
            using (var b = new SolidBrush(borderColor))
            {
                this.DisegnaBordoSelezione(e, b);
            }
        }

        /// <summary>
        /// Draws the frame with a 4-pixel pen. A pen centred on its line at Top+2 covers the top 4
        /// pixels. The bottom line sits at Bottom-3.
        /// </summary>
        private void DisegnaBordoSelezione(OwnerDrawCellEventArgs e, Brush borderColor)
        {
            const int PEN_THICKNESS = 4;
            const int OFFSET = PEN_THICKNESS / 2;
            using (Pen p = new Pen(borderColor, PEN_THICKNESS))
            {
                // The column named by mUltimaColonnaVisibile also gets a right edge, drawn as one
                // polyline along the bottom, right and top. For bounds (0,0)-(100,20) the points
                // are (0,17), (97,17), (97,2) and (0,2).
                if (!string.IsNullOrEmpty(mUltimaColonnaVisibile) && this.Cols.Contains(mUltimaColonnaVisibile) &&
                    this.Cols[mUltimaColonnaVisibile] != null && e.Col == this.Cols[mUltimaColonnaVisibile].Index)
                {
                    Point[] p3 = new Point[4];
                    p3[0] = new Point(e.Bounds.Left, e.Bounds.Bottom - PEN_THICKNESS + 1);
                    p3[1] = new Point(e.Bounds.Right - PEN_THICKNESS + 1, e.Bounds.Bottom - PEN_THICKNESS + 1);
                    p3[2] = new Point(e.Bounds.Right - PEN_THICKNESS + 1, e.Bounds.Top + OFFSET);
                    p3[3] = new Point(e.Bounds.Left, e.Bounds.Top + OFFSET);
                    e.Graphics.DrawLines(p, p3);
                }
                else
                {
                    // All other columns get only the top and bottom lines. Drawn across every cell
                    // of the row, they join into one continuous frame.
                    e.Graphics.DrawLine(p, e.Bounds.Left, e.Bounds.Top + OFFSET, e.Bounds.Right - 1, e.Bounds.Top + OFFSET); //riga di sopra
                    e.Graphics.DrawLine(p, e.Bounds.Left, e.Bounds.Bottom - PEN_THICKNESS + 1, e.Bounds.Right - 1, e.Bounds.Bottom - PEN_THICKNESS + 1); //riga di sotto
                }
            }
        }


        #endregion
    }
}
