#region Using Directives

using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;

#endregion


namespace JalraDor
{
    class Program
    {
        static void Main(string[] args)
        {
            LaunchPelviLor();
        }

        static void LaunchPelviLor()
        {
            if (!CheckIfPelviLorIsRunning())
            {
                ProcessStartInfo psi = new ProcessStartInfo();
                // The path is built from this assembly's own location, not the working directory,
                // so launching from elsewhere still finds the companion.
                var folderpath = new FileInfo(Assembly.GetExecutingAssembly().Location).DirectoryName;
                psi.FileName = folderpath + Path.DirectorySeparatorChar + "PelviLor.exe";
                psi.WindowStyle = ProcessWindowStyle.Hidden;
                psi.CreateNoWindow = true;
                Process.Start(psi);
            }
        }

        static Boolean CheckIfPelviLorIsRunning()
        {

            // The name is matched without the ".exe" extension, and any process with that name in
            // the session counts as running.
            Process[] processes = Process.GetProcessesByName("PelviLor");
            if (processes.Length >= 1)
            {
                return true;
            }
            return false;
        }
    }
}
