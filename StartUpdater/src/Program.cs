using System;
using System.Reflection;

namespace StartUpdater {
  class Program {
    static void Main(string[] args) {

      // Waits before touching any file, giving the program that started this helper time to exit
      // and release its files.
      System.Threading.Thread.Sleep(2000);

      string curDir = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

      // apply file updates
      if (args != null && args.Length!=0) {
        // Names are split on commas with no trimming, so "a.dll, b.dll" looks for " b.dll.new".
        String[] desiredNames = args[0].Split(',');

        foreach (String desiredName in desiredNames) {
          // Let:
          //  desiredName := Start.exe
          //  newName := Start.exe.new

          String desiredPath = System.IO.Path.Combine(curDir, desiredName);
          String newPath = System.IO.Path.Combine(curDir, desiredName + ".new");

          // nothing to do if no update is available
          if (System.IO.File.Exists(newPath)) {

            // update the existing (self-contained) file
            if (System.IO.File.Exists(desiredPath))
              System.IO.File.Delete(desiredPath);

            // make sure old file is gone before renaming 
            System.Threading.Thread.Sleep(500);
            // File.Move throws if desiredPath still exists, so the delete above must finish first;
            // a failure here stops the loop and Start.exe is not launched.
            System.IO.File.Move(newPath, desiredPath);
          }
        }
      }

      // launch main program with current working path
      System.Threading.Thread.Sleep(1000);
      {
        System.Diagnostics.Process proc = new System.Diagnostics.Process();
        // Always launches Start.exe from this folder, even when no arguments were given.
        proc.StartInfo.FileName = String.Format("{0}\\{1}", curDir, "Start.exe");
        proc.StartInfo.WorkingDirectory = curDir;
        proc.Start();
      }
    }
  }
}
