/*
 * Runs StartUpdater.exe under mono in a fresh temp folder. The folder holds copies of
 * StartUpdater.exe and Start.exe, plus an a.dll with an a.dll.new replacement. After the process
 * exits, the test waits for Start.log to be complete. It then checks that a.dll holds the new text
 * and the .new file is gone. It also checks that b.dll, which has no .new file, was not created,
 * and that the log begins with the folder path.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace Tests
{
    public class StartUpdaterTest
    {
        [Fact]
        public void SostituisceIFileConIlNuovoEAvviaStart()
        {
            string qui = AppDomain.CurrentDomain.BaseDirectory;
            string cartella = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(cartella);
            foreach (string exe in new[] { "StartUpdater.exe", "Start.exe" })
                File.Copy(Path.Combine(qui, exe), Path.Combine(cartella, exe));
            File.WriteAllText(Path.Combine(cartella, "a.dll"), "vecchio");
            File.WriteAllText(Path.Combine(cartella, "a.dll.new"), "nuovo");

            ProcessStartInfo psi = new ProcessStartInfo("mono", "StartUpdater.exe a.dll,b.dll") { UseShellExecute = false, WorkingDirectory = cartella };
            // The variable is set only in the child process's environment, not in the test's own.
            psi.EnvironmentVariables["MONO_IOMAP"] = "all";
            using (Process p = Process.Start(psi))
                Assert.True(p.WaitForExit(30000));
            string log = Path.Combine(cartella, "Start.log");
            // Start.log may appear after StartUpdater has exited, so the test polls for up to 15 s
            // until the file exists and ends with a newline.
            Ui.Attendi(() => File.Exists(log) && File.ReadAllText(log).EndsWith(Environment.NewLine), 15000);

            Assert.Equal("nuovo", File.ReadAllText(Path.Combine(cartella, "a.dll")));
            Assert.False(File.Exists(Path.Combine(cartella, "a.dll.new")));
            Assert.False(File.Exists(Path.Combine(cartella, "b.dll")));
            Assert.StartsWith(cartella, File.ReadAllText(log));
        }
    }
}
