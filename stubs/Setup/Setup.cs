// Stand-in for the installer (the bootstrapper) that the web installer downloads and starts:
// it appends the arguments it got to the log named by /LOG="..." and exits with code 0.
using System;
using System.IO;

namespace GalaxyWebInstaller
{
    static class Setup
    {
        static int Main(string[] args)
        {
            foreach (var arg in args)
            {
                if (arg.StartsWith("/LOG="))
                    File.AppendAllText(arg.Substring(5).Trim('"'), "Setup stand-in started with: " + string.Join(" ", args) + Environment.NewLine);
            }
            return 0;
        }
    }
}
