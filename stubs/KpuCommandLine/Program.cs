// Stands in for the KPU command-line program, which does the device work and is not on this machine.
using System;
using System.IO;
using System.Linq;

namespace KpuCommandLine
{
    /// <summary>
    /// Writes each argument it gets on a line of its own, to standard output and to the file that
    /// resultsfile= names, and exits 0.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            foreach (string arg in args)
            {
                Console.WriteLine(arg);
            }

            string resultsFile = args.FirstOrDefault(a => a.StartsWith("resultsfile="));
            if (resultsFile != null)
            {
                File.WriteAllLines(resultsFile.Substring("resultsfile=".Length), args);
            }
            return 0;
        }
    }
}
