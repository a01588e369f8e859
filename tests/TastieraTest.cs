/*
 * Tests Tastiera.exe and the ControlliTouchScreen keypad it shows. Program is reached by
 * reflection: GetRate is called with a value parsed from the nested Stile enum. Main is run on the
 * test thread while a timer watches for the keypad, records its bounds and closes it. Other tests
 * build a TastieraNumber directly to toggle its decimal key. The last test shows the keypad form
 * beside a text form and clicks keys with the pointer, checking TastoPremuto and its Cancel flag.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using ControlliTouchScreen.UIInputTouchScreen;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Tastiera.exe's Program with the keypad it loads from ControlliTouchScreen.dll in its working
    /// folder (the tests run in the folder that holds both).
    /// </summary>
    public class TastieraTest
    {
        /// <summary>
        /// Passing true makes the lookup throw at once if the Tastiera assembly or type cannot be
        /// found.
        /// </summary>
        private static readonly Type Program = Type.GetType("Tastiera.Program, Tastiera", true);

        private static float GetRate(string stile)
        {
            Type tipoStile = Program.GetNestedType("Stile");
            return (float)Program.GetMethod("GetRate").Invoke(null, new[] { Enum.Parse(tipoStile, stile) });
        }

        /// <summary>
        /// Runs Program.Main with the arguments and gives the keypad's bounds once it is shown.
        /// </summary>
        private static Rectangle Avvia(params string[] param)
        {
            Rectangle bounds = Rectangle.Empty;
            // A Forms Timer ticks on the message loop of the thread that runs Main. Every 200 ms
            // it looks for a visible FormTastieraAdv, stores its Bounds and closes it so that Main
            // can finish.
            using (Timer timer = new Timer { Interval = 200 })
            {
                timer.Tick += delegate
                {
                    Form form = Application.OpenForms.OfType<FormTastieraAdv>().FirstOrDefault();
                    if (form != null && form.Visible)
                    {
                        timer.Stop();
                        bounds = form.Bounds;
                        form.Close();
                    }
                };
                timer.Start();
                // Main is static and non-public; the string array is wrapped in an object array so
                // that it arrives as the single args parameter.
                Program.GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic).Invoke(null, new object[] { param });
            }
            return bounds;
        }

        [Fact]
        public void GetRate_NessunoNonScala_TouchIngrandisceConLoSchermo()
        {
            Rectangle schermo = Screen.PrimaryScreen.Bounds;
            // For a 1920x1080 screen, rapporto is min(1.875, 1.40625) = 1.40625, so Touch is
            // expected near 2.039. On a screen smaller than 1024x768, Max clamps the factor to 1,
            // giving 1.45. The comparison uses 3 decimal places.
            float rapporto = Math.Min(schermo.Width / 1024f, schermo.Height / 768f);

            Assert.Equal(1f, GetRate("Nessuno"));
            Assert.Equal(1.45f * Math.Max(1f, rapporto), GetRate("Touch"), 3);
        }

        [Fact]
        public void Main_LoStileTouchAllargaLaTastieraCentrataSottoTop()
        {
            // The two runs differ only in the second argument, and the one with 3 must come out
            // wider. Both must be centred horizontally in the working area. Their Y is
            // (area.Height - 200) / 2 + 200; for example a 1040-high area gives 620.
            Rectangle normale = Avvia("200", "0");
            Rectangle touch = Avvia("200", "3");

            Rectangle area = Screen.PrimaryScreen.WorkingArea;
            Assert.True(touch.Width > normale.Width);
            foreach (Rectangle r in new[] { normale, touch })
                Assert.Equal(new Point((area.Width - r.Width) / 2, (area.Height - 200) / 2 + 200), r.Location);
        }

        [Fact]
        public void Tipo_SoloNumericoDecimaleMostraIlTastoDecimale()
        {
            using (TastieraNumber tastiera = new TastieraNumber())
            {
                // Single fails unless exactly one key has the value ".".
                KeyButtonAdv punto = tastiera.Controls.OfType<KeyButtonAdv>().Single(k => k.KeyValue == ".");
                tastiera.Tipo = TipoInput.Numerico;
                Assert.False(punto.Visible);
                tastiera.Tipo = TipoInput.NumericoDecimale;
                Assert.True(punto.Visible);
            }
        }

        [Fact]
        public void TastoPremuto_RiportaIlTastoECancelNonLoInvia()
        {
            // Mono focuses every form it shows, so the keypad comes first and the text window then
            // takes the focus, as a user gives it.
            Form form = (Form)Assembly.LoadFrom("ControlliTouchScreen.dll").CreateInstance("ControlliTouchScreen.UIInputTouchScreen.FormTastieraAdv");
            // The form is created from the DLL file in the working folder, and its RunOnProcess
            // property is set to true by name through reflection.
            form.GetType().InvokeMember("RunOnProcess", BindingFlags.Instance | BindingFlags.SetProperty | BindingFlags.Public, null, form, new object[] { true });
            form.Show();
            using (form)
            using (Form testo = new Form { Text = "TestoTastiera", StartPosition = FormStartPosition.Manual, Location = new Point(form.Right + 50, 0) })
            using (TextBox box = new TextBox { Dock = DockStyle.Fill })
            {
                testo.Controls.Add(box);
                testo.Show();
                Ui.Attendi(() => testo.Visible);
                // Gives the text window the focus by its title, so the keys clicked next are typed
                // into the text box.
                Ui.Xdotool("search --name TestoTastiera windowfocus");
                Ui.Attendi(() => box.Focused);

                TastieraNumber tastiera = form.Controls.OfType<TastieraNumber>().Single();
                KeyButtonAdv sette = tastiera.Controls.OfType<KeyButtonAdv>().Single(k => k.KeyText == "7");
                string premuto = null;
                bool annulla = false;
                // The handler records each reported key and sets Cancel from annulla, so the
                // second click can be cancelled.
                tastiera.TastoPremuto += (s, e) => { premuto = e.KeyValue; e.Cancel = annulla; };

                Ui.Clicca(sette);
                Ui.Attendi(() => box.Text != "");
                Assert.Equal("7", premuto);
                Assert.Equal("7", box.Text);

                annulla = true;
                premuto = null;
                // With Cancel set, the event still reports "7" but the box keeps a single "7", so
                // the key is not sent.
                Ui.Clicca(sette);
                Assert.Equal("7", premuto);
                Assert.Equal("7", box.Text);
            }
        }
    }
}
