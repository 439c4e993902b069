/*
 * Appends timestamped, categorized lines to a log file under common application data, using a
 * separate subfolder for GWENT_CN.
 */
using System;
using System.IO;

namespace GalaxyWebInstaller
{
    public class Logger
    {
        private string _logFolder;
        private string _logFile;

        public Logger(string productId = "")
        {
            _logFolder = @"\GOG.com\Galaxy\logs\";
            if (productId == Program.GWENT_CN)
            {
                _logFolder = @"\GOG.com\GwentLauncher\logs\";
            }
            _logFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + _logFolder;
            _logFile = "InstallerWebinstaller.log";
        }

        /// <summary>
        /// bootstrap true gives the bootstrapper log in the same folder, otherwise the file that
        /// log writes to.
        /// </summary>
        public string GetLogPath(bool bootstrap,bool webinstaller)
        {
            if(bootstrap)
                return _logFolder + "InstallerBootstrapper.log";
            return _logFolder + _logFile;
        }

        public void log(string s, string category = "information")
        {
            // Any failure, including creating the folder, is swallowed so logging never throws.
            try
            {
                if (!Directory.Exists(_logFolder))
                    Directory.CreateDirectory(_logFolder);
                s = string.Format("[{0}] [{1}] {2}", DateTime.Now, category, s);
                // Opens in append mode and disposes on each call, so each line is flushed and the
                // file is not held open.
                using (StreamWriter sw = new StreamWriter(_logFolder + _logFile, true))
                {
                    sw.WriteLine(s);
                }
            }
            catch (Exception) { }
        }
    }
}
