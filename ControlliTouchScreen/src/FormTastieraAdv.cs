using System;
using System.Windows.Forms;

namespace ControlliTouchScreen.UIInputTouchScreen
{
    /// <summary>
    /// Window of the numeric keypad, started by Tastiera.exe. It never takes the focus, so the keys
    /// reach the window that has it.
    /// </summary>
    public class FormTastieraAdv : Form
    {
        private const int WS_EX_NOACTIVATE = 0x08000000;

        private TastieraNumber mTastiera;

        public FormTastieraAdv()
        {
            this.mTastiera = new TastieraNumber();
            this.AutoScaleMode = AutoScaleMode.None;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.Controls.Add(this.mTastiera);
            this.ClientSize = this.mTastiera.Size;
        }

        /// <summary>
        /// When true, as in its own process, the keypad scales with the form's Font (the keypad
        /// scales its keys by its AutoScaleMode) and the form takes the keypad's new size.
        /// </summary>
        public bool RunOnProcess { get; set; }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                cp.ExStyle |= WS_EX_NOACTIVATE;
                return cp;
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            if (this.RunOnProcess)
                this.ClientSize = this.mTastiera.Size;
        }
    }
}
