using System;
using System.Collections.Concurrent;
using System.IO;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using GalaxyWebInstaller.Localization;
using Xunit;

// The window tests and the DownloadStatistics tests share its static state.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GalaxyWebInstaller.Tests
{
    public class WindowTests
    {
        private static readonly string _setup = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Setup.exe");
        // App.config points remoteConfigUrl at this file in the test host's current folder.
        private const string REMOTE_CONFIG = "remote-config.json";
        // Mono hands every window's async continuations to the thread that made the first one,
        // so all windows run on this one thread.
        private static readonly BlockingCollection<Action> _uiThread = StartUiThread();

        private static BlockingCollection<Action> StartUiThread()
        {
            var queue = new BlockingCollection<Action>();
            var thread = new Thread(() =>
            {
                foreach (var action in queue.GetConsumingEnumerable())
                    action();
            });
            thread.IsBackground = true;
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            return queue;
        }

        // Runs the window as Program does, with the remote config that the test gives (none: no
        // file), until it closes by itself or shows its error page. Returns the title and the error.
        private static (string title, string error) Run(string config, params string[] args)
        {
            File.Delete(REMOTE_CONFIG);
            if (config != null)
                File.WriteAllText(REMOTE_CONFIG, config);
            // Neither 0 nor 1, so that a test sees the code that the window set.
            Program.exitCode = -1;
            string title = null, error = null;
            var done = new ManualResetEventSlim();
            _uiThread.Add(() =>
            {
                var window = new Window(args);
                var timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (sender, e) =>
                {
                    title = window.Text;
                    if (((TabControl)window.Controls.Find("tabControl", true)[0]).SelectedTab.Name == "tabPageError")
                    {
                        error = window.Controls.Find("labelError", true)[0].Text;
                        window.Close();
                    }
                };
                timer.Start();
                Application.Run(window);
                timer.Dispose();
                done.Set();
            });
            Assert.True(done.Wait(60000));
            return (title, error);
        }

        private static string Config(bool deprecated, string md5)
        {
            return "{\"version\":\"1\",\"content\":{\"windows\":{\"size\":" + new FileInfo(_setup).Length
                + ",\"deprecated\":" + (deprecated ? "true" : "false")
                + ",\"downloadLink\":\"" + new Uri(_setup).AbsoluteUri + "\",\"installerMd5\":\"" + md5 + "\"}}}";
        }

        [Fact]
        public void StartWithoutProductId_UnreachableConfig_ShowsErrorConnection()
        {
            var result = Run(null);

            Assert.Equal(Strings.windowName, result.title);
            Assert.Equal(Strings.errorConnection, result.error);
            Assert.Equal(1, Program.exitCode);
        }

        [Fact]
        public void StartWithGwentId_DeprecatedConfig_ShowsGwentErrorOutdated()
        {
            var result = Run(Config(true, ""), Program.GWENT_CN);

            Assert.Equal(Strings.windowName_GWENT_CN, result.title);
            Assert.Equal(Strings.errorOutdated_GWENT_CN, result.error);
        }

        [Fact]
        public void WrongMd5_ShowsErrorDownloadFail()
        {
            Assert.Equal(Strings.errorDownloadFail, Run(Config(false, "00000000000000000000000000000000")).error);
        }

        [Fact]
        public void SuccessfulRun_StartsInstallerWithBootstrapperLog_AndHandsOnItsExitCode()
        {
            string md5;
            using (var hash = MD5.Create())
            {
                md5 = BitConverter.ToString(hash.ComputeHash(File.ReadAllBytes(_setup))).Replace("-", "");
            }
            var log = new Logger().GetLogPath(true, true);
            File.Delete(log);

            var result = Run(Config(false, md5.ToLower()));

            Assert.Null(result.error);
            Assert.Equal(0, Program.exitCode);
            Assert.Equal(new[] { "Setup stand-in started with: /LOG=" + log }, File.ReadAllLines(log));
        }
    }
}
