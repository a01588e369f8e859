// Stand-in for the Windows input-simulation library inputSimulator.dll, which is not to be had
// here. TastieraNumber loads it by name and calls these two members to type into the window that
// has the focus; this stand-in does that through xdotool (Debian package xdotool) under X.
using System;
using System.Diagnostics;

namespace WindowsInput
{
    public static class InputSimulator
    {
        public static void SimulateTextEntry(string text)
        {
            Xdotool("type -- \"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");
        }

        /// <summary>
        /// Presses and releases the key of a Windows virtual-key code: 0x08 backspace, 0x0D return,
        /// 0x20 space.
        /// </summary>
        public static void SimulateKeyPress(ushort keyCode)
        {
            switch (keyCode)
            {
                case 0x08:
                    Xdotool("key BackSpace");
                    break;
                case 0x0D:
                    Xdotool("key Return");
                    break;
                case 0x20:
                    Xdotool("key space");
                    break;
                default:
                    throw new NotSupportedException("virtual-key 0x" + keyCode.ToString("X2"));
            }
        }

        private static void Xdotool(string arguments)
        {
            using (Process xdotool = Process.Start(new ProcessStartInfo("xdotool", arguments) { UseShellExecute = false }))
                xdotool.WaitForExit();
        }
    }
}
