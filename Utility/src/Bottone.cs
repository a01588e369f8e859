/*
 * Owner-drawn button that implements IButtonControl and works in one of three modes: a plain
 * button, a split button with an arrow band on the right (DropDownList), or a button whose every
 * click goes to ClickListaDiscesa (DropDownButton). Mouse, focus and key handlers update the
 * shared field stato and invalidate. OnPaint passes that state to MetodiComuni.DisegnaBottone for
 * the frame, then draws the image, text and arrow on top. OnParentChanged builds the shaped
 * Region, the transparent BackColor and the StringFormat sf that OnPaint reads, and OnResize runs
 * it again, so a parent must be set before the first paint. Painting decides whether the text
 * overflows, and OnMouseEnter uses that to show a tooltip.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Text;
using System.Drawing.Drawing2D;
using frwComFacGui;
using Microsoft.Win32;

namespace Utility
{
    public class Bottone : Control, IButtonControl
    {
        /// <summary>
        /// Normale clicks go through the usual Click and DialogResult path. DropDownList sends
        /// clicks in the right-hand arrow band to ClickListaDiscesa and paints a separator.
        /// DropDownButton sends every left click to ClickListaDiscesa and never raises Click.
        /// </summary>
        public enum TipoBottone
        {
            Normale,
            DropDownList,
            DropDownButton,
        }

        /// <summary>
        /// X of an image that has text beside it. Text then starts at LeftMargin + image width +
        /// TextMargin.
        /// </summary>
        public const int LeftMargin = 7;
        public const int TextMargin = 7;
        /// <summary>
        /// Width of the arrow band at the right edge, used both to place the drawn arrow and for
        /// the hit test in OnClick.
        /// </summary>
        public const int LarghezzaFreccia = 12;

        private ToolTip textToolTip;        

        /// <summary>
        /// Set by the fitted-text paths of OnPaint when the measured text is larger than the client
        /// area. OnMouseEnter reads it to decide whether to show the full text as a tooltip.
        /// </summary>
        protected bool mShowToolTip = false;

        public event EventHandler ClickListaDiscesa;

        private bool mAdattaFont = true;

        private bool isDefault;
        private DialogResult dialogResult;
        private System.ComponentModel.Container components;
        /// <summary>
        /// Visual state shared by the mouse, key and click handlers and read by OnPaint. Each
        /// handler that changes it invalidates, so the new state gets drawn.
        /// </summary>
        private StatoControllo stato;
        private TipoBottone tipoBottone = TipoBottone.Normale;
        /// <summary>
        /// Rectangle covering the whole control, used for mouse hit tests, redraw areas and fitted
        /// text. It is rebuilt in OnParentChanged and OnResize.
        /// </summary>
        private Rectangle bounds;
        private Image image;
        private int imageIndex = -1;
        /// <summary>
        /// Replaced, after disposing the old one, each time OnParentChanged runs, and disposed in
        /// Dispose. OnPaint dereferences it directly.
        /// </summary>
        private StringFormat sf;
        private System.Windows.Forms.ImageList imageList;
        /// <summary>
        /// Set when a right or middle button press starts, so OnClick swallows the Click that
        /// follows, once.
        /// </summary>
        private bool isNonLeftClick = false;

        public Bottone()
        {
            //
            //Set control styles
            //
            this.SetStyle(ControlStyles.DoubleBuffer, true);
            // Double buffering with all painting in WM_PAINT avoids flicker, since OnPaint draws
            // everything itself.
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            // Needed because OnParentChanged assigns a BackColor with alpha 0, which a control
            // without this style rejects.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            // With standard double click off, a fast second click arrives as another Click instead
            // of a DoubleClick.
            this.SetStyle(ControlStyles.StandardDoubleClick, false);
            
            // Lets the button take focus, which OnMouseDown requests and OnPaint reflects through
            // ContainsFocus.
            this.SetStyle(ControlStyles.Selectable, true);

            this.Size = new Size(73, 23);

            textToolTip = new ToolTip();
        }

        [System.ComponentModel.DefaultValue(TipoBottone.Normale)]
        public TipoBottone Tipo
        {
            get { return tipoBottone; }
            set { tipoBottone = value; }
        }

        public Image Image
        {
            get { return image; }
            set
            {
                image = value;

                //Se è stata assegnata un immagine diretta resetto l'indice
                this.imageIndex = -1;

                Invalidate();
            }
        }
        public int ImageIndex
        {
            get { return imageIndex; }
            set
            {
                // A null list or an out-of-range value is ignored and leaves both the index and
                // the image unchanged. For example, 3 with a three-image list (valid 0 to 2) does
                // nothing. A valid index copies the list entry into image, which OnPaint draws.
                if (imageList != null && (value >= 0 && value < imageList.Images.Count))
                {
                    //Aggiorno l'indice dell'immagine
                    this.imageIndex = value;
                    this.image = this.imageList.Images[imageIndex];
                }
            }
        }
        public System.Windows.Forms.ImageList ImageList
        {
            get { return this.imageList; }
            set
            {
                // The current image is kept and only the index is cleared, so ImageIndex must be
                // set again after the list changes.
                this.imageList = value;

                //Prima di poter usare l'indice delle immagini è necessario associare una lista di immagini
                this.imageIndex = -1;
            }
        }

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Passed to MetodiComuni.DisegnaBottone as its last argument. The fitted-text paths in
        /// OnPaint call MetodiComuni.AdattaFont without checking it.
        /// </summary>
        public bool AdattaFont
        {
            get { return this.mAdattaFont; }
            set { this.mAdattaFont = value; }
        }

        //Generate events
        protected virtual void OnClickListaDiscesa(EventArgs e)
        {
            if (this.ClickListaDiscesa != null)
                this.ClickListaDiscesa(this, e);
        }

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }

                // The tooltip is set to null after disposal, and the mouse handlers check for null
                // before using it.
                if (textToolTip != null)
                {
                    //Dispose the tooltip
                    textToolTip.Dispose();
                    textToolTip = null;
                }

                if (sf != null)
                    sf.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        // Makes the button state be "MouseOver" when the mouse enters.
        protected override void OnMouseEnter(EventArgs e)
        {
            stato = StatoControllo.MouseOver;
            Invalidate();

            // The tooltip appears only at run time, and only after a paint has found the text too
            // large for the client area.
            if (!this.DesignMode && mShowToolTip && textToolTip != null)
            {
                textToolTip.Show(this.Text, this);
            }

            base.OnMouseEnter(e);
        }

        // Makes the button state be "Normal" when the mouse leaves.
        protected override void OnMouseLeave(EventArgs e)
        {
            stato = StatoControllo.Normale;

            if (textToolTip != null) textToolTip.Hide(this);

            Invalidate();
            base.OnMouseLeave(e);
        }

        // Makes the button state be "Pressed" when the mouse is pressed within the button's bounds.
        protected override void OnMouseDown(MouseEventArgs e)
        {
            //Se premo il tasto destro o centrale non faccio nulla
            if ((e.Button & MouseButtons.Left) != MouseButtons.Left)
            {
                // Non-left presses only arm the flag and return before the base call, so they
                // neither change stato nor raise MouseDown.
                this.isNonLeftClick = true;

                return;
            }

            // A left press inside bounds shows the pressed look and takes focus. Any other left
            // press resets the state to Normale.
            if (this.bounds.Contains(e.X, e.Y))
            {
                stato = StatoControllo.Premuto;

                if (this.CanFocus)
                    this.Focus();
            }
            else
                stato = StatoControllo.Normale;

            // Invalidate the button so that it's redrawn
            Invalidate(this.bounds);

            base.OnMouseDown(e);
        }

        protected override void OnEnter(EventArgs e)
        {
            // Redraw on focus gain and loss so the frame picks up the new ContainsFocus value.
            Invalidate(this.bounds);
            base.OnEnter(e);
        }
        protected override void OnLeave(EventArgs e)
        {
            Invalidate(this.bounds);
            base.OnLeave(e);
        }

        // Makes the button state be "Normal" when the mouse is released.
        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Only the left button resets the pressed state, matching OnMouseDown.
            if ((e.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                stato = StatoControllo.Normale;
                Invalidate(this.bounds);
            }

            base.OnMouseUp(e);
        }

        /// <summary>
        /// Draws a small down-pointing triangle in a LarghezzaFreccia-wide band at the right edge,
        /// plus an optional vertical separator at the band's left side. For a 73 x 23 client area:
        /// left = 73 - 12 - 2 = 59, top = 2, height = 19. The triangle is then (63,10), (68,10),
        /// (65,13), and the enabled separator runs at x 59 (dark grey) and x 60 (white) from y 5 to
        /// 17.
        /// </summary>
        private void DisegnaFreccia(Graphics g, bool disabilitato, bool mostraSeparatore)
        {
            Rectangle rectangle = this.ClientRectangle;
            int lunghezzaFreccia = Bottone.LarghezzaFreccia;

            int left = (rectangle.Right - lunghezzaFreccia) - 2;
            int top = rectangle.Top + 2;
            int height = rectangle.Height - 4;

            Point[] triangolo = new Point[3];
            triangolo[0] = new Point(left + (lunghezzaFreccia / 2) - 2, top + (height / 2) - 1);
            triangolo[1] = new Point(left + (lunghezzaFreccia / 2) + 3, top + (height / 2) - 1);
            triangolo[2] = new Point(left + (lunghezzaFreccia / 2), (top + (height / 2) - 1) + 3);

            if (disabilitato)
            {
                g.FillPolygon(SystemBrushes.ControlDark, triangolo);

                if (mostraSeparatore)
                {
                    // This pen is built from the theme colour and disposed here. The enabled
                    // branch uses stock pens, which must not be disposed.
                    using (Pen penDark = new Pen(Tema.Corrente.BordoControlli))
                    {
                        g.DrawLine(penDark, left, 3, left, height);
                    }
                }
            }
            else
            {
                g.FillPolygon(Brushes.Black, triangolo);

                if (mostraSeparatore)
                {
                    g.DrawLine(Pens.DarkGray, left, 5, left, height - 2);
                    g.DrawLine(Pens.White, left + 1, 5, left + 1, height - 2);
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Both drop-down kinds paint the arrow, but only DropDownList adds the separator.
            bool disegnaDropDown = this.tipoBottone == TipoBottone.DropDownList || this.tipoBottone == TipoBottone.DropDownButton;

            if (this.sf.Alignment != StringAlignment.Center)
                this.sf.Alignment = StringAlignment.Center;

            // The frame rectangle is inset by one pixel on each side; for 73 x 23 this gives
            // (1,1,71,21).
            Rectangle d = new Rectangle(0, 0, Width, Height);
            d.Inflate(-1, -1);

            // The frame and background come from the shared helper, driven by stato, Enabled and
            // focus. Everything drawn afterwards lies on top of it.
            MetodiComuni.DisegnaBottone(e.Graphics, d, this.Text, this.Font, this.Image, null, null,
                this.Parent.BackColor, this.stato, sf, this.Enabled, this.ContainsFocus, false, true, StileBottone.Normale, this.mAdattaFont);

            string testo = this.Text;
            int width = this.Width;
            int height = this.Height;

            float startX;
            float startY;
            int imageX = 0;
            int imageY = 0;

            // With an image, the image sits at LeftMargin, or is centred when there is no text,
            // and the text starts after it. Example: a 73 x 23 button with a 16 x 16 image and
            // non-empty text gives imageX = 7, imageY = (23 - 16) / 2 = 3 with integer division,
            // and startX = 7 + 16 + 7 = 30.
            if (this.image != null)
            {
                //Calcolo i coordinate per lo stringformat
                if (testo.Length == 0)
                    imageX = (width - this.image.Width) / 2;
                else
                    imageX = Bottone.LeftMargin;

                imageY = (height - this.image.Height) / 2;

                startX = ((Bottone.LeftMargin + this.image.Width) + Bottone.TextMargin);
                // This uses integer division, unlike the float division in the no-image branch; a
                // font height of 13 gives startY = 5.
                startY = ((height - this.Font.Height) / 2);
            }
            else
            {
                //Centro il testo
                SizeF size;
                // Ampersands are removed before measuring. For a width of 73 and a measured text
                // width of 40, startX = 16.5. Without an image these coordinates are used only by
                // DropDownList, because plain buttons draw fitted text centred in bounds.
                size = e.Graphics.MeasureString(Text.Replace("&", ""), this.Font);
                float sizeX = size.Width;


                startX = ((width - sizeX) / 2);
                startY = (height - this.Font.Height) / 2f;
            }



            // DropDownList moves the text 6 pixels left, and the image 5 pixels left further down,
            // leaving room for the arrow band.
            if (this.tipoBottone == TipoBottone.DropDownList)
                startX = startX - 6;

            // Make the text display nicely.
            e.Graphics.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;

            // Disabled drawing uses a fixed grey (93,93,93) for the text and ControlPaint's
            // disabled rendering for the image.
            if (this.Enabled == false)
            {
                //Disegno l'immagine disabilitata
                if (this.image != null)
                    ControlPaint.DrawImageDisabled(e.Graphics, this.image, imageX, imageY, this.BackColor);

                //Spengo i colori
                if (this.image != null || this.tipoBottone == TipoBottone.DropDownList)
                {
                    using (SolidBrush buttonTextBrush = new SolidBrush(Color.FromArgb(93, 93, 93)))
                    {
                        e.Graphics.DrawString(Text, Font, buttonTextBrush, startX, startY, sf);
                    }
                }
                else
                {
                    //Disegno il testo disabilitato
                    using (StringFormat format = new StringFormat(this.sf))
                    {
                        //Forzo Centratura
                        format.Alignment = StringAlignment.Center;
                        format.LineAlignment = StringAlignment.Center;

                        // Text that still does not fit is cut with an ellipsis. This copy keeps
                        // HotkeyPrefix.Show from sf.
                        format.Trimming = StringTrimming.EllipsisCharacter;

                        //Adatto il font se richiesto
                        Font font = MetodiComuni.AdattaFont(e.Graphics, this.Text, this.Font, this.bounds.Size, format, false);

                        //Disegno il testo normale con il colore del testo spento
                        using (SolidBrush buttonTextBrush = new SolidBrush(Color.FromArgb(93, 93, 93)))
                        {
                            e.Graphics.DrawString(Text, font, buttonTextBrush, bounds, format);
                        }

                        //Calcolo la dimensione effettiva del testo usato nel disegno
                        SizeF size = TextRenderer.MeasureText(Text.Replace("&", ""), font, this.bounds.Size,
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.NoClipping | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPadding);

                        // The size is measured with the fitted font, word wrap and no clipping. If
                        // it exceeds the client width or height, the full text is offered as a
                        // tooltip on the next mouse enter.
                        this.mShowToolTip = this.ClientRectangle.Width < size.Width || this.ClientRectangle.Height < size.Height;
                    }
                }
            }
            else
            {
                if (disegnaDropDown)
                    DisegnaFreccia(e.Graphics, false, this.tipoBottone == TipoBottone.DropDownList);

                if (this.image != null)
                {
                    // For DropDownList the image is drawn at x = imageX - 6 + 1, that is 5 pixels
                    // left of its normal place. Otherwise it is drawn with its own width and
                    // height.
                    if (this.tipoBottone == TipoBottone.DropDownList)
                        e.Graphics.DrawImage(this.image, imageX - 6 + 1, imageY);
                    else
                        e.Graphics.DrawImage(this.image, imageX, imageY, this.image.Width, this.image.Height);
                }

                // Buttons with an image, and DropDownList buttons, draw the text at the computed
                // start point using sf. Plain text buttons draw fitted text centred in bounds
                // instead.
                if (this.image != null || this.tipoBottone == TipoBottone.DropDownList)
                {
                    e.Graphics.DrawString(Text, Font, SystemBrushes.ControlText, startX, startY, sf);
                }
                else
                {
                    //Disegno il testo con la descrizione adattata
                    using (StringFormat stringFormat = new StringFormat(this.sf))
                    {
                        //Forzo Centratura
                        stringFormat.Alignment = StringAlignment.Center;
                        stringFormat.LineAlignment = StringAlignment.Center;

                        stringFormat.Trimming = StringTrimming.EllipsisCharacter;
                        // The prefix is turned off here, so on this path an ampersand in the text
                        // is drawn as it stands.
                        stringFormat.HotkeyPrefix = HotkeyPrefix.None;

                        //Adatto il font se richiesto
                        Font font = MetodiComuni.AdattaFont(e.Graphics, this.Text, this.Font, this.bounds.Size, stringFormat, false);

                        //Disegno il font
                        e.Graphics.DrawString(this.Text, font, SystemBrushes.ControlText, bounds, stringFormat);

                        //Calcolo la dimensione effettiva del testo usato nel disegno
                        SizeF size = TextRenderer.MeasureText(Text.Replace("&", ""), font, this.bounds.Size,
                            TextFormatFlags.HorizontalCenter | TextFormatFlags.NoClipping | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.NoPadding);

                        this.mShowToolTip = this.ClientRectangle.Width < size.Width || this.ClientRectangle.Height < size.Height;
                    }
                }
            }
        }

        protected override void OnClick(EventArgs e)
        {
            // A Click that follows a right or middle press is consumed here, and the flag is
            // cleared.
            if (this.isNonLeftClick)
            {
                this.isNonLeftClick = false;
                return;
            }

            // DropDownButton routes every accepted click to ClickListaDiscesa and skips both Click
            // and DialogResult.
            if (this.tipoBottone == TipoBottone.DropDownButton)
            {
                OnClickListaDiscesa(EventArgs.Empty);
                return;
            }

            //Catturao il click
            Point mousePosition = Control.MousePosition;

            //Rapporto alle coordinate del bottone
            mousePosition = base.PointToClient(mousePosition);

            // The cursor position at the time OnClick runs is converted to client coordinates.
            // With Width 73, X > 61 (pixels 62 to 72) counts as the arrow band.
            if (this.tipoBottone == TipoBottone.DropDownList)
            {
                //Calcolo se il mouse è sulla freccia
                if (mousePosition.X > Width - Bottone.LarghezzaFreccia)
                {
                    OnClickListaDiscesa(EventArgs.Empty);
                    return;
                }
            }


            // Clears a pressed look left by the mouse before the click goes on.
            if (stato == StatoControllo.Premuto)
            {
                stato = StatoControllo.Normale;
                Invalidate(this.bounds);
            }

            //Il DialogResult non è DialogReslt.None
            //Imposto il risultato sulla finestra
            if (dialogResult != DialogResult.None)
            {
                // Any value other than None is copied to the containing form; for a modal form,
                // setting it ends the dialog.
                Form frm = this.FindForm();
                frm.DialogResult = this.DialogResult;
            }

            // Click is raised last, after the state and the dialog result have been updated.
            base.OnClick(e);
        }

        protected override void OnParentChanged(EventArgs e)
        {
            // Without a parent nothing is rebuilt, since the background colour below is taken from
            // Parent.
            if (Parent == null)
                return;

            int width = Width;
            int height = Height;

            bounds = new Rectangle(0, 0, width, height);

            //Setto la regione sulla forma del bottone
            Point[] points = new Point[]{new Point(1, 0), new Point(width - 1, 0),
												 new Point(width - 1, 1), new Point(width, 1),
												 new Point(width, height - 1), new Point(width - 1, height - 1),
												 new Point(width - 1, height), new Point(1, height),
												 new Point(1, height - 1), new Point(0, height - 1),
												 new Point(0, 1), new Point(1, 1)};

            // The twelve points trace the outline with a one-pixel notch at each corner. For 73 x
            // 23 the top edge runs (1,0) to (72,0), then steps to (73,1), and so on round the
            // shape. The Region clips both painting and mouse hits to this shape.
            using (GraphicsPath gPath = new GraphicsPath())
            {
                gPath.AddLines(points);
                Region = new Region(gPath);
            }

            //Imposto come colorazione di sfondo quello del controllo parent
            BackColor = Color.FromArgb(0, Parent.BackColor);

            //Disegna il testo con abilitato il tasto '&'
            if (sf != null)
                sf.Dispose();
            // Before this step, BackColor was set to the parent's colour with alpha 0, which is
            // fully transparent and allowed by the constructor's SupportsTransparentBackColor
            // style. The new sf underlines the mnemonic character.
            sf = new StringFormat();
            sf.HotkeyPrefix = HotkeyPrefix.Show;

            // Calling the base also raises ParentChanged. Because OnResize calls this method,
            // ParentChanged handlers also run on every resize while a parent is set.
            base.OnParentChanged(e);
        }

        protected override void OnKeyDown(KeyEventArgs ke)
        {
            // Return and Space call OnClick directly, without the CanSelect check that
            // PerformClick makes. Because KeyData is compared for equality, combinations such as
            // Shift+Space do not count.
            if (ke.KeyData == Keys.Return || ke.KeyData == Keys.Space)
            {
                OnClick(EventArgs.Empty);
            }
            base.OnKeyDown(ke);
        }

        protected override void OnKeyUp(KeyEventArgs ke)
        {
            // Any key release resets the visual state.
            stato = StatoControllo.Normale;
            Invalidate();
            base.OnKeyUp(ke);
        }

        protected override void OnResize(EventArgs e)
        {
            // bounds is set here as well, so it stays correct when there is no parent and
            // OnParentChanged returns early.
            this.bounds = new Rectangle(0, 0, Width, Height);

            //Ristabilisco la forma del bottone
            OnParentChanged(e);

            //Ridisegno la forma
            Invalidate(bounds);
            base.OnResize(e);
        }

        protected override bool ProcessMnemonic(char charCode)
        {
            // IsMnemonic matches the character after an ampersand in Text; for the text &Save,
            // Alt+S clicks the button.
            if (IsMnemonic(charCode, this.Text))
            {
                PerformClick();
                return true;
            }

            return base.ProcessMnemonic(charCode);
        }

        #region IButtonControl.PerformClick
        public void PerformClick()
        {
            // Buttons that cannot be selected, such as disabled or hidden ones, ignore
            // PerformClick.
            if (CanSelect)
            {
                OnClick(EventArgs.Empty);
            }
        }
        #endregion

        #region IButtonControl.NotifyDefault
        public void NotifyDefault(bool value)
        {
            // The form calls this when the button becomes, or stops being, its default button.
            isDefault = value;
            Invalidate();
        }
        #endregion

        #region IButtonControl.DialogResult
        /// <summary>
        /// OnClick reads this and pushes any value other than None onto the containing form.
        /// </summary>
        public DialogResult DialogResult
        {
            get
            {
                return dialogResult;
            }
            set
            {
                dialogResult = value;
            }
        }

        #endregion
    }
}
