/*
 * A modal dialog that collects a user name and a password, replacing the designer captions with
 * localized strings after InitializeComponent. OK closes the dialog with DialogResult.OK only when
 * both fields are non-empty. Otherwise a stop message box appears and the dialog stays open.
 * Cancel closes through its designer-set DialogResult.Cancel, and because it is also the form's
 * CancelButton, Escape does the same.
 */
using System;
using System.Windows.Forms;
using ComFacadeGUI;
using Utility;

namespace TipiGui
{

    /// <summary>
    /// Summary description for RichiestaCredenziali.
    /// </summary>
    public class RichiestaCredenziali : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label mLUtente;
        private System.Windows.Forms.TextBox mTBUtente;
        private System.Windows.Forms.Label mLPassword;
        private System.Windows.Forms.TextBox mTBPassword;
        private System.Windows.Forms.Button mBOK;
        private System.Windows.Forms.Button mBAnnulla;
        private System.Windows.Forms.Label mLTitoloCredenziali;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        public RichiestaCredenziali()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // This must run after InitializeComponent so the localized strings overwrite the
            // designer's default captions. The OK and Annulla button texts are left as set by the
            // designer.
            this.Text = Multilingua.GetRisorsa("Credenziali");
            mLTitoloCredenziali.Text = Multilingua.GetRisorsa("SpecificaCredenziali");
            mLPassword.Text = Multilingua.GetRisorsa("PasswordLabel");
            mLUtente.Text = Multilingua.GetRisorsa("UtenteLabel");
        }

        private void mBOK_Click(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it. When validation fails the property
            // is left untouched, so the dialog stays open for correction.
            if (ControllaCampi())
            {
                this.DialogResult = DialogResult.OK;
            }
        }

        public string Utente
        {
            get
            {
                // Returns the text box contents as they are, untrimmed.
                return this.mTBUtente.Text;
            }
        }

        public string Password
        {
            get
            {
                return this.mTBPassword.Text;
            }
        }

        /// <summary>
        /// Metodo per controllare i campi del form
        /// </summary>
        /// <returns></returns>
        private bool ControllaCampi()
        {
            // Only null or empty text is rejected, so a whitespace-only user name or password
            // passes this check.
            if (string.IsNullOrEmpty(this.Utente) || string.IsNullOrEmpty(this.Password))
            {
                MyMessageBox.Show(
                    this, 
                    Multilingua.GetRisorsa("CredenzialiNonValide"), 
                    Multilingua.GetRisorsa("Attenzione"), 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Stop);
                // Returning false makes mBOK_Click skip setting DialogResult.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLUtente = new System.Windows.Forms.Label();
            this.mTBUtente = new System.Windows.Forms.TextBox();
            this.mLPassword = new System.Windows.Forms.Label();
            this.mTBPassword = new System.Windows.Forms.TextBox();
            this.mBOK = new System.Windows.Forms.Button();
            this.mBAnnulla = new System.Windows.Forms.Button();
            this.mLTitoloCredenziali = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mLUtente
            // 
            this.mLUtente.AutoSize = true;
            this.mLUtente.Location = new System.Drawing.Point(17, 45);
            this.mLUtente.Name = "mLUtente";
            this.mLUtente.Size = new System.Drawing.Size(42, 13);
            this.mLUtente.TabIndex = 7;
            this.mLUtente.Text = "Utente:";
            // 
            // mTBUtente
            // 
            this.mTBUtente.Location = new System.Drawing.Point(106, 42);
            this.mTBUtente.Name = "mTBUtente";
            this.mTBUtente.Size = new System.Drawing.Size(129, 20);
            this.mTBUtente.TabIndex = 8;
            // 
            // mLPassword
            // 
            this.mLPassword.AutoSize = true;
            this.mLPassword.Location = new System.Drawing.Point(17, 71);
            this.mLPassword.Name = "mLPassword";
            this.mLPassword.Size = new System.Drawing.Size(56, 13);
            this.mLPassword.TabIndex = 9;
            this.mLPassword.Text = "Password:";
            // 
            // mTBPassword
            // 
            this.mTBPassword.Location = new System.Drawing.Point(106, 68);
            this.mTBPassword.Name = "mTBPassword";
            this.mTBPassword.PasswordChar = '*';
            this.mTBPassword.Size = new System.Drawing.Size(129, 20);
            this.mTBPassword.TabIndex = 10;
            // 
            // mBOK
            // 
            this.mBOK.Location = new System.Drawing.Point(39, 94);
            this.mBOK.Name = "mBOK";
            this.mBOK.Size = new System.Drawing.Size(75, 23);
            this.mBOK.TabIndex = 11;
            this.mBOK.Text = "OK";
            this.mBOK.UseVisualStyleBackColor = true;
            this.mBOK.Click += new System.EventHandler(this.mBOK_Click);
            // 
            // mBAnnulla
            // 
            this.mBAnnulla.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mBAnnulla.Location = new System.Drawing.Point(120, 94);
            this.mBAnnulla.Name = "mBAnnulla";
            this.mBAnnulla.Size = new System.Drawing.Size(75, 23);
            this.mBAnnulla.TabIndex = 12;
            this.mBAnnulla.Text = "Annulla";
            this.mBAnnulla.UseVisualStyleBackColor = true;
            // 
            // mLTitoloCredenziali
            // 
            this.mLTitoloCredenziali.AutoSize = true;
            this.mLTitoloCredenziali.Location = new System.Drawing.Point(17, 9);
            this.mLTitoloCredenziali.Name = "mLTitoloCredenziali";
            this.mLTitoloCredenziali.Size = new System.Drawing.Size(178, 13);
            this.mLTitoloCredenziali.TabIndex = 7;
            this.mLTitoloCredenziali.Text = "Specificare le credenziali di accesso";
            // 
            // RichiestaCredenziali
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mBAnnulla;
            this.ClientSize = new System.Drawing.Size(244, 126);
            this.ControlBox = false;
            this.Controls.Add(this.mBAnnulla);
            this.Controls.Add(this.mBOK);
            this.Controls.Add(this.mTBPassword);
            this.Controls.Add(this.mLPassword);
            this.Controls.Add(this.mTBUtente);
            this.Controls.Add(this.mLTitoloCredenziali);
            this.Controls.Add(this.mLUtente);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "RichiestaCredenziali";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Credenziali";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
