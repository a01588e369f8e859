using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// The windows of the tests share one X display, one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Drives the windows under test as a user does: real pointer clicks through xdotool, with the
    /// window's messages pumped meanwhile.
    /// </summary>
    static class Ui
    {
        public static void Attendi(Func<bool> fatto, int millisecondi = 5000)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!fatto() && sw.ElapsedMilliseconds < millisecondi)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static void Xdotool(string argomenti)
        {
            using (Process p = Process.Start(new ProcessStartInfo("xdotool", argomenti) { UseShellExecute = false }))
                Attendi(() => p.HasExited);
        }

        /// <summary>
        /// Moves the pointer onto the middle of the control, lets the window see it arrive, then
        /// does the xdotool action (a click, a press).
        /// </summary>
        public static void Punta(Control c, string azione)
        {
            Point p = c.PointToScreen(new Point(c.Width / 2, c.Height / 2));
            Xdotool($"mousemove {p.X} {p.Y} sleep 0.3 {azione}");
        }

        public static void Clicca(Control c)
        {
            Punta(c, "click 1");
            Pausa(300);
        }

        public static void Pausa(int millisecondi)
        {
            Attendi(() => false, millisecondi);
        }
    }
}
