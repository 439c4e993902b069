/*
 * Runs the web installer's window from start to finish. When the window is shown, it reads the
 * remote config, stops if the installer is deprecated, and checks that the temp drive has room. It
 * then downloads the installer, refreshing the progress labels on each timer tick, checks the
 * file's MD5, starts it elevated, waits for it and closes. Each failure ends on the error page
 * through ShowError, which also sets the exit code to 1. One WebClient serves both downloads. The
 * timer runs only inside Download, and Window_FormClosing relies on that to decide whether to ask
 * before aborting.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace GalaxyWebInstaller
{
    public partial class Window : Form
    {
        // Windows' code for a UAC prompt that the user refused.
        private const int ERROR_CANCELLED = 1223;
        internal Logger logger;
        private string _productId;
        /// <summary>
        /// Used for both the remote config string and the installer file, and its progress event
        /// feeds _bytesReceived for every download it makes.
        /// </summary>
        private WebClient _webClient = new WebClient();
        /// <summary>
        /// Latest byte count from DownloadProgressChanged; timer_Tick reads it once per tick
        /// (Interval 1000), so the display can lag the download by up to a second.
        /// </summary>
        private long _bytesReceived;
        /// <summary>
        /// Set by ShowError for the error page's link, and null when the current error has no
        /// address.
        /// </summary>
        private string _errorUrl;

        public Window(string[] args)
        {
            // With no argument the product id is empty, which selects the default texts.
            _productId = args.Length > 0 ? args[0] : "";
            logger = new Logger(_productId);
            // The labels exist only after InitializeComponent, so their texts are set after it.
            InitializeComponent();
            Text = GetString("windowName");
            labelWelcome.Text = GetString("labelWelcome");
            labelGalaxy.Text = GetString("labelGalaxy");
            buttonDownloadAbort.Text = GetString("buttonDownloadAbort");
            labelWaitEnd.Text = GetString("labelWaitEnd");
            buttonErrorExit.Text = GetString("buttonErrorExit");
            _webClient.DownloadProgressChanged += (sender, e) => _bytesReceived = e.BytesReceived;
        }

        private string GetString(string name)
        {
            return DownloadStatistics.getLocalizationString(name, _productId);
        }

        private async void Window_Shown(object sender, EventArgs e)
        {
            try
            {
                var windows = await GetRemoteConfig();
                if (windows.deprecated)
                    throw new OutdatedException("Installer version " + windows.version + " is deprecated");
                // The installer goes into the temp folder under the last segment of its link, e.g.
                // a link ending in /setup.exe gives %TEMP%\setup.exe.
                var path = Path.Combine(Path.GetTempPath(), Path.GetFileName(windows.downloadLink));
                // A lack of space is reported directly and returns without an exception, so none
                // of the catches below sees it.
                if (new DriveInfo(Path.GetPathRoot(path)).AvailableFreeSpace < windows.size)
                {
                    ShowError("errorSpace", "Not enough free space for " + windows.size + " bytes in " + path);
                    return;
                }
                // Each step throws on failure, so the MD5 check runs only on a finished download
                // and the installer starts only after the hash matched.
                await Download(windows, path);
                CheckMd5(path, windows.installerMd5);
                await RunInstaller(path);
            }
            catch (RemoteConfigException ex)
            {
                ShowError("errorConnection", ex.Message);
            }
            catch (OutdatedException ex)
            {
                ShowError("errorOutdated", ex.Message);
            }
            catch (Exception ex) when (ex is DownloadException || ex is MD5DoNotMatch)
            {
                ShowError("errorDownloadFail", ex.Message);
            }
            catch (Exception ex)
            {
                ShowError("errorUnexpected", ex.ToString());
            }
        }

        private async Task<Windows> GetRemoteConfig()
        {
            var url = ConfigurationManager.AppSettings["remoteConfigUrl"];
            logger.log("Reading remote config from " + url);
            RemoteConfigJson config;
            try
            {
                // Any failure, network or parse, becomes a RemoteConfigException that keeps only
                // the message, so it lands on the connection error page.
                config = RemoteConfig.Deserialize(await _webClient.DownloadStringTaskAsync(url));
            }
            catch (Exception ex)
            {
                throw new RemoteConfigException(ex.Message);
            }
            // Covers a null result, a missing content and a missing windows object alike.
            if (config?.content?.windows == null)
                throw new RemoteConfigException("The remote config has no content.windows");
            return config.content.windows;
        }

        private async Task Download(Windows windows, string path)
        {
            logger.log("Downloading " + windows.downloadLink + " to " + path);
            // The maximum is the size the config announces, not the real length, which is why
            // timer_Tick clamps to it.
            progressBar.Maximum = windows.size;
            DownloadStatistics.SetTotalDataToDownload(windows.size);
            DownloadStatistics.Start();
            // A running timer marks the download as active for Window_FormClosing, and the finally
            // stops it on success and failure alike.
            timer.Start();
            try
            {
                await _webClient.DownloadFileTaskAsync(windows.downloadLink, path);
            }
            catch (WebException ex)
            {
                // Only WebException is wrapped; any other exception goes on to the
                // unexpected-error page.
                throw new DownloadException(ex.Message);
            }
            finally
            {
                timer.Stop();
                DownloadStatistics.Stop();
            }
            logger.log("Download complete");
        }

        private void CheckMd5(string path, string expected)
        {
            string md5;
            using (var hash = MD5.Create())
            using (var stream = File.OpenRead(path))
            {
                // BitConverter writes upper-case pairs such as "AB-CD", which become "ABCD", and
                // the comparison below ignores case so lower-case config values also match.
                md5 = BitConverter.ToString(hash.ComputeHash(stream)).Replace("-", "");
            }
            if (!string.Equals(md5, expected, StringComparison.OrdinalIgnoreCase))
                throw new MD5DoNotMatch("MD5 " + md5 + " of " + path + " is not " + expected);
        }

        private async Task RunInstaller(string path)
        {
            // The installer is told to log to the bootstrapper log path, and runas asks for
            // elevation through UAC.
            var info = new ProcessStartInfo(path, "/LOG=\"" + logger.GetLogPath(true, true) + "\"");
            info.Verb = "runas";
            logger.log("Starting " + path + " " + info.Arguments);
            Process process;
            try
            {
                process = Process.Start(info);
            }
            catch (Win32Exception ex) when (ex.NativeErrorCode == ERROR_CANCELLED)
            {
                throw new AdminElevationDenied(ex.Message);
            }
            tabControl.SelectedTab = tabPageWait;
            // Waiting on a pool thread keeps the UI thread free to show the wait page.
            await Task.Run(() => process.WaitForExit());
            // The installer's own exit code becomes the program's, e.g. 0 when it succeeds.
            Program.exitCode = process.ExitCode;
            logger.log("Installer exited with code " + process.ExitCode);
            Close();
        }

        private void ShowError(string name, string message)
        {
            logger.log(message, "error");
            Program.exitCode = 1;
            labelError.Text = GetString(name);
            // Link texts and addresses have no product variant.
            linkLabelError.Text = DownloadStatistics.getLocalizationString(name + "_link");
            // A name with no _url entry leaves _errorUrl null, which hides the link below.
            _errorUrl = DownloadStatistics.getLocalizationString(name + "_url");
            linkLabelError.Visible = _errorUrl != null;
            tabControl.SelectedTab = tabPageError;
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            DownloadStatistics.SetDataDownloaded(_bytesReceived);
            // A ProgressBar throws when Value exceeds Maximum, so the count is clamped, e.g. a
            // size of 1000 with 1200 bytes received shows 1000.
            progressBar.Value = (int)Math.Min(_bytesReceived, progressBar.Maximum);
            labelDownloadSize.Text = DownloadStatistics.GetSizeString(_productId);
            labelSpeed.Text = DownloadStatistics.GetSpeedString();
            labelTimeLeft.Text = DownloadStatistics.GetTimeToFinishString();
        }

        private void button_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void linkLabelError_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(_errorUrl);
        }

        private void Window_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer runs only while the download does.
            if (!timer.Enabled)
                return;
            if (MessageBox.Show(GetString("exitMsgQuestion"), GetString("exitMsgTitle"), MessageBoxButtons.YesNo) == DialogResult.No)
            {
                // Cancelling the close lets the download go on.
                e.Cancel = true;
                return;
            }
            logger.log("Download aborted by the user");
            Program.exitCode = 1;
            // The form still closes after this, with the exit code already set to 1.
            _webClient.CancelAsync();
        }
    }
}
