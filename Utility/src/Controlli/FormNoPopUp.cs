/*
 * Form subclass that adds no behaviour of its own: only a component container, released in
 * Dispose, and the title text FormNoPopUp.
 */
using System.Windows.Forms;

namespace Utility.Controlli
{
    public class FormNoPopUp : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;

        public FormNoPopUp()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region / Designer generated code /

        /// <summary>
        /// Creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Text = "FormNoPopUp";
        }

        #endregion
    }
}
