// Stand-in for Start.exe, the main client program, which is not in these sources. StartUpdater
// starts it after applying updates; this stand-in only records that it was started, appending its
// working folder and arguments to Start.log beside it, and does nothing else.
using System;
using System.IO;
using System.Reflection;

namespace Start
{
    static class Program
    {
        static void Main(string[] args)
        {
            string log = Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), "Start.log");
            File.AppendAllText(log, Environment.CurrentDirectory + " " + string.Join(" ", args) + Environment.NewLine);
        }
    }
}
