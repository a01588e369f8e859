/*
 * Label that works as a repeat button and an optional toggle. A mouse press raises LabelClick at
 * once and then every 200 ms from timerClick, until the mouse is released or the label becomes
 * disabled. Every Click flips isPremuto, which is drawn as a blue highlighted box only when
 * IsPushButton is also set. The label can draw a grey border and switch transparency and
 * double-click handling at run time. It keeps the last assigned font in fontOriginale so that
 * scaling leaves the font unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Utility.Controlli
{
    public class LabelAvanzata : Label
    {
        #region costructors
        public LabelAvanzata()
        {
            // With standard double click off, fast repeated clicks each arrive as Click, and each
            // one toggles isPremuto.
            this.SetStyle(ControlStyles.StandardDoubleClick, false);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            // This must run before any mouse event, since the mouse handlers and Dispose use
            // timerClick.
            InitializeComponent();

            // Captures the font in effect at construction as the one ScaleCore restores.
            this.fontOriginale = Font;
            this.BackColor = Color.Transparent;
        }


        #endregion

        #region attributi
        private System.Windows.Forms.Timer timerClick;
        private System.ComponentModel.IContainer components;
        #endregion

        #region Dispose

        protected override void Dispose(bool disposing)
        {
            this.timerClick.Stop();
            this.timerClick.Tick -= new EventHandler(timerClick_Tick);
            this.timerClick.Dispose();


            base.Dispose(disposing);
        }
        #endregion


        #region eventi
        public event EventHandler LabelClick;
        #endregion
        
        #region funzioni

        /// <summary>
        /// Switches at run time whether a fast second click is reported as DoubleClick;
        /// UpdateStyles applies the change.
        /// </summary>
        public void SetDoubleClick(bool isDoubleClick)
        {
            this.SetStyle(ControlStyles.StandardDoubleClick, isDoubleClick);
            this.UpdateStyles();
        }


        public void SetTransparent(bool isTransparent)
        {
            // When turning transparency off, the parent's colour is copied first, while
            // transparent colours are still allowed. When turning it on, the style is enabled
            // before Color.Transparent is assigned, because a transparent BackColor needs that
            // style.
            if (!isTransparent)
            {
                if (this.Parent != null)
                    this.BackColor = this.Parent.BackColor;
            }

            this.SetStyle(ControlStyles.SupportsTransparentBackColor, isTransparent);
            this.UpdateStyles();

            if (isTransparent)
                this.BackColor = Color.Transparent;
        }
        #endregion

        #region variabili
        private bool isShowBorder;
        private bool isPremuto;
        private bool isPushButton;

        #endregion

        #region Properties
        public bool IsPremuto
        {
            get { return isPremuto; }
            set
            {
                this.isPremuto = value;
                this.Invalidate();
            }
        }

        public bool IsPushButton
        {
            get { return this.isPushButton; }
            set
            {
                this.isPushButton = value;
            }
        }

        public bool IsShowBorder
        {
            get { return isShowBorder; }
            set
            {
                this.isShowBorder = value;
                this.Invalidate();
            }
        }
        #endregion

        #region Generazione degli eventi

        protected virtual void OnLabelClick(EventArgs e)
        {
            if (this.LabelClick != null)
                this.LabelClick(this, e);
        }
        #endregion

        #region eventi overrided
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            // Toggles on every Click, even when IsPushButton is false, so the flag may already be
            // set when IsPushButton is switched on.
            this.isPremuto = !this.isPremuto;

            this.Invalidate();
        }

        #endregion

        #region implementazione
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.timerClick = new System.Windows.Forms.Timer(components);
            this.timerClick.Interval = 200;
            this.timerClick.Tick += new EventHandler(timerClick_Tick);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);

            // LabelClick fires on the press itself; the timer adds repeats every 200 ms while the
            // button is held.
            this.OnLabelClick(EventArgs.Empty);

            //Mentre è premuto emetto i click
            if (this.Enabled)
            {
                this.timerClick.Enabled = true;
                this.timerClick.Start();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);

            this.timerClick.Stop();
            this.timerClick.Enabled = false;
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);

            //Disegno il bordo dell'oggetto se richiesto
            if (this.IsShowBorder)
            {
                e.Graphics.DrawRectangle(System.Drawing.Pens.Gray, 0, 0, Width - 1, Height - 1);
            }

            //Disegno il rettangolo di "Premuto" in caso sia richiesto
            if (this.isPremuto && this.isPushButton)
            {
                // For a 100 x 20 label the box is (0,0,99,19) shrunk by 2 on each side, which
                // gives (2,2,95,15).
                Rectangle rettangolo = new Rectangle(0, 0, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);
                rettangolo.Inflate(-2, -2);

                using (Brush pulsanteAttivo = new SolidBrush(Color.FromArgb(198, 214, 239)))
                {
                    e.Graphics.FillRectangle(pulsanteAttivo, rettangolo);
                }

                using (Pen attivoPen = new Pen(Color.FromArgb(49, 106, 197)))
                {
                    e.Graphics.DrawRectangle(attivoPen, rettangolo);
                }
            }
        }

        private void timerClick_Tick(object sender, System.EventArgs e)
        {
            OnLabelClick(EventArgs.Empty);

            // Repeats stop on the first tick after the label becomes disabled, and that tick still
            // raises LabelClick.
            if (!this.Enabled)
            {
                this.timerClick.Enabled = false;
                this.timerClick.Stop();
            }

        }
        #endregion

        #region Font
        private Font fontOriginale;

        /// <summary>
        /// A font set on the label becomes the one that ScaleCore restores.
        /// </summary>
        public override Font Font
        {
            get { return base.Font; }
            set
            {
                base.Font = value;
                this.fontOriginale = value;
            }
        }

        protected override void ScaleCore(float dx, float dy)
        {
            base.ScaleCore(dx, dy);
            // Restores the font through the Font setter. This undoes any font scaling done by the
            // base and stores the same value in fontOriginale again.
            this.Font = fontOriginale;
        }
        #endregion
    }
}
