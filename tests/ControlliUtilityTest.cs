/*
 * Drives controls from Utility.Controlli with real pointer input and with messages sent straight
 * to them. The first test shows a form, holds and releases the pointer on a push-button label
 * through the Ui helpers, and counts LabelClick while held and after release. It then checks the
 * IsPremuto toggle and that a font survives scaling. The second test sends one message through a
 * subclass that overrides DefWndProc, to see whether MyTab passes it on.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Utility.Controlli;
using Xunit;

namespace Tests
{
    public class ControlliUtilityTest
    {
        [Fact]
        public void LabelAvanzata_LabelClickAllaPressioneEMentreTenuta_ClickInverteIsPremuto()
        {
            using (Form form = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(0, 0) })
            using (LabelAvanzata etichetta = new LabelAvanzata { Text = "Premi", IsPushButton = true })
            {
                form.Controls.Add(etichetta);
                form.Show();
                // The pointer is only used once the form is visible, so the events reach a shown
                // window.
                Ui.Attendi(() => form.Visible);
                int clic = 0;
                etichetta.LabelClick += delegate { clic++; };
                Ui.Punta(etichetta, "mousedown 1");
                Ui.Attendi(() => clic > 0);
                Assert.Equal(1, clic);
                // After 700 ms held the total must be at least 3, so LabelClick keeps repeating
                // while the button stays down, not only on the press.
                Ui.Pausa(700);
                int tenuto = clic;
                Assert.True(tenuto >= 3, "LabelClick while held: " + tenuto);
                Ui.Xdotool("mouseup 1");
                Ui.Pausa(300);
                // The counts taken 300 ms after release and 600 ms later must match, which shows
                // the repeat stops once the button is up.
                int rilasciato = clic;
                Ui.Pausa(600);
                Assert.Equal(rilasciato, clic);
                Assert.True(etichetta.IsPremuto);

                // With IsPushButton set, each full click flips IsPremuto, so this second click
                // turns it back to false.
                Ui.Clicca(etichetta);
                Assert.False(etichetta.IsPremuto);

                // A font set on the label survives the form's scaling.
                Font font = new Font(FontFamily.GenericSerif, 14f);
                etichetta.Font = font;
#pragma warning disable CS0618
                form.Scale(2f, 2f);
#pragma warning restore CS0618
                Assert.Same(font, etichetta.Font);
            }
        }

        /// <summary>
        /// Records whether a TCM_ADJUSTRECT reaches the default window procedure.
        /// </summary>
        private class MyTabSonda : MyTab
        {
            public bool Passato;

            /// <summary>
            /// Calls WndProc directly instead of going through the message queue, so the returned
            /// Message carries the Result the control set.
            /// </summary>
            public Message Invia(int msg)
            {
                Message m = Message.Create(this.Handle, msg, IntPtr.Zero, IntPtr.Zero);
                this.WndProc(ref m);
                return m;
            }

            protected override void DefWndProc(ref Message m)
            {
                if (m.Msg == 0x1328)
                    this.Passato = true;
                base.DefWndProc(ref m);
            }
        }

        [Fact]
        public void MyTab_SenzaTabRispondeUnoATcmAdjustRectSenzaPassarlo_ConTabLoPassa()
        {
            // With MostraTab off the control answers 1 itself and never reaches DefWndProc; once
            // MostraTab is on, the same message does reach it.
            using (MyTabSonda tab = new MyTabSonda { MostraTab = false })
            {
                Assert.Equal((IntPtr)1, tab.Invia(0x1328).Result);
                Assert.False(tab.Passato);

                tab.MostraTab = true;
                tab.Invia(0x1328);
                Assert.True(tab.Passato);
            }
        }
    }
}
