/*
 * Starts the WinForms app, runs the installer window's message loop until the window closes, then
 * logs and returns the exit code.
 */
namespace GalaxyWebInstaller
{
	using GalaxyWebInstaller.Localization;
	using System;
	using System.Security.Cryptography;
	using System.Web.Script.Serialization;
	using System.Windows.Forms;
	static class Program
	{
		public const string GWENT_CN = "1781625612";
		public const string CLIENT_ID = "52138777094359967"; 
		/// <summary>
		/// Returned from Main as the process exit code; it stays 0 unless changed before Main
		/// returns.
		/// </summary>
		public static int exitCode = 0;
        [STAThread]
		static int Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			Window window = new Window(args);
			// Blocks until the window closes, so the log line afterwards runs only at shutdown.
			Application.Run(window);
			window.logger.log("Exit complete", "information");
			return exitCode;
		}
	}
}
