using System;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using ComFacadeGUI;
using TipiGui;
using Xunit;

namespace Tests
{
    public class RichiestaCredenzialiTest
    {
        /// <summary>
        /// Shows the dialog modally, as a caller does, and runs each step in turn from its message
        /// loop; a timer closes any message box that a step opened and records its caption (a step
        /// does not run inside the timer's Tick, which Mono does not enter again while it runs). A dialog
        /// still open 1.5 s after the last step ends with Abort.
        /// </summary>
        private static DialogResult Mostra(RichiestaCredenziali dialogo, params Action[] passi)
        {
            int passo = 0, attese = 0;
            bool inCorso = false;
            using (Timer timer = new Timer { Interval = 300 })
            {
                timer.Tick += delegate
                {
                    Form avviso = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != dialogo);
                    if (avviso != null)
                    {
                        Avvisi += avviso.Text + ";";
                        avviso.Close();
                    }
                    else if (inCorso)
                        return;
                    else if (passo < passi.Length)
                    {
                        inCorso = true;
                        Action azione = passi[passo++];
                        dialogo.BeginInvoke((Action)(() => { azione(); inCorso = false; }));
                    }
                    else if (++attese > 5)
                        dialogo.DialogResult = DialogResult.Abort;
                };
                timer.Start();
                return dialogo.ShowDialog();
            }
        }

        private static string Avvisi;

        private static void Scrivi(RichiestaCredenziali dialogo, string campo, string testo)
        {
            dialogo.Controls[campo].Text = testo;
        }

        [Fact]
        public void TestiDalleRisorse_ChiaveVuotaDaStringaVuota()
        {
            using (RichiestaCredenziali dialogo = new RichiestaCredenziali())
            {
                Assert.Equal("Credenziali", dialogo.Text);
                Assert.Equal("Specificare le credenziali di accesso", dialogo.Controls["mLTitoloCredenziali"].Text);
                Assert.Equal(Multilingua.GetRisorsa("UtenteLabel"), dialogo.Controls["mLUtente"].Text);
                Assert.Equal(Multilingua.GetRisorsa("PasswordLabel"), dialogo.Controls["mLPassword"].Text);
            }
            Assert.Equal("", Multilingua.GetRisorsa(null));
            Assert.Equal("", Multilingua.GetRisorsa(""));
        }

        [Fact]
        public void OK_ConUnCampoVuotoAvvisaERestaAperto_ConEntrambiRestituisceOK()
        {
            Avvisi = "";
            bool apertoDopoAvviso = false;
            using (RichiestaCredenziali dialogo = new RichiestaCredenziali())
            {
                DialogResult risultato = Mostra(dialogo,
                    () => Scrivi(dialogo, "mTBUtente", "mario"),
                    () => ((Button)dialogo.Controls["mBOK"]).PerformClick(),
                    () => apertoDopoAvviso = dialogo.Visible && dialogo.DialogResult == DialogResult.None,
                    () => Scrivi(dialogo, "mTBPassword", "segreta"),
                    () => ((Button)dialogo.Controls["mBOK"]).PerformClick());

                Assert.Equal("Attenzione;", Avvisi);
                Assert.True(apertoDopoAvviso);
                Assert.Equal(DialogResult.OK, risultato);
                Assert.Equal("mario", dialogo.Utente);
                Assert.Equal("segreta", dialogo.Password);
            }
        }

        [Fact]
        public void Esc_RestituisceCancel()
        {
            using (RichiestaCredenziali dialogo = new RichiestaCredenziali())
            {
                DialogResult risultato = Mostra(dialogo,
                    // Not Ui.Xdotool: keys read by Mono's DoEvents skip ProcessDialogKey, so Esc
                    // must reach the dialog's own loop.
                    () => Process.Start(new ProcessStartInfo("xdotool", "search --name ^Credenziali$ windowfocus --sync key Escape") { UseShellExecute = false }));

                Assert.Equal(DialogResult.Cancel, risultato);
            }
        }
    }
}
