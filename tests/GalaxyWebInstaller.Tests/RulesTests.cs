/*
 * Tests the rules behind the installer's texts and data: DownloadStatistics' speed, time-left and
 * size strings, RemoteConfig parsing, Logger paths and line format, and SafeInvoke on a null
 * handler. SetStatistics writes DownloadStatistics' private static fields by reflection, so each
 * case starts from a known state with no real download or clock.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace GalaxyWebInstaller.Tests
{
    public class RulesTests
    {
        // Puts the speed in slot 4, whose weight is 1.0 of the 11 that GetSpeed divides by, so
        // that GetSpeed gives it back exactly, with no clock involved.
        private static void SetStatistics(double speed, double downloaded, double total)
        {
            var flags = BindingFlags.NonPublic | BindingFlags.Static;
            var snapshots = new double[10];
            // E.g. a speed of 1024 is stored as 11264, and 11264 / 11 gives 1024 back, while the
            // other nine slots stay 0 and add nothing.
            snapshots[4] = speed * 11;
            // A fresh array replaces whatever an earlier test left in the field.
            typeof(DownloadStatistics).GetField("_downloadSpeedSnapshots", flags).SetValue(null, snapshots);
            typeof(DownloadStatistics).GetField("_dataDownloaded", flags).SetValue(null, downloaded);
            DownloadStatistics.SetTotalDataToDownload(total);
        }

        /// <summary>
        /// 1024 still shows in B/s and one byte more switches to KB/s, where 1025 / 1024 is about
        /// 1.001 and shows as 1. The same step repeats at 1024 KB.
        /// </summary>
        [Theory]
        [InlineData(1024, "1024 B/s")]
        [InlineData(1025, "1 KB/s")]
        [InlineData(1024 * 1024, "1024 KB/s")]
        [InlineData(1024 * 1024 + 1, "1 MB/s")]
        public void SpeedString_SwitchesUnitAbove1024(double speed, string expected)
        {
            SetStatistics(speed, 0, 0);

            Assert.Equal(expected, DownloadStatistics.GetSpeedString());
        }

        /// <summary>
        /// Downloaded is 0, so the expected times are total / speed. 90 MiB at 1 MiB/s is 90 s,
        /// shown as 00:01:30. At 1 B/s, 43200 bytes is exactly 12 hours, and one byte more gives
        /// the fallback text. A speed of 0 gives an empty string.
        /// </summary>
        [Theory]
        [InlineData(0, 100, "")]
        [InlineData(1024 * 1024, 90 * 1024 * 1024, "00:01:30")]
        [InlineData(1, 12 * 3600, "12:00:00")]
        [InlineData(1, 12 * 3600 + 1, "a long long time")]
        public void TimeToFinishString(double speed, double total, string expected)
        {
            SetStatistics(speed, 0, total);

            Assert.Equal(expected, DownloadStatistics.GetTimeToFinishString());
        }

        [Fact]
        public void SizeString_RoundsToMegabytes_InTheProductsText()
        {
            // 3 MiB of 10.4 MiB is shown in whole megabytes, 10.4 becoming 10, and the Gwent text
            // differs only in its separator.
            SetStatistics(0, 3 * 1024 * 1024, 10.4 * 1024 * 1024);

            Assert.Equal("3 of 10 MB", DownloadStatistics.GetSizeString(""));
            Assert.Equal("3 / 10 MB", DownloadStatistics.GetSizeString(Program.GWENT_CN));
        }

        [Fact]
        public void Deserialize_FillsAWholeConfig_AndLeavesMissingKeysEmpty()
        {
            // The whole config also carries keys that the installer's window path does not read,
            // such as webinstallerEvent and bases.
            var whole = RemoteConfig.Deserialize("{\"version\":\"2\",\"content\":{\"windows\":{\"size\":42,\"deprecated\":true,"
                + "\"downloadLink\":\"http://127.0.0.1/setup.exe\",\"installerMd5\":\"abc\",\"version\":\"3\"}},"
                + "\"webinstallerEvent\":{\"server_address\":\"127.0.0.1\",\"name_space\":\"ns\"},\"bases\":[1]}");
            // Missing keys keep their defaults, false for a bool and null for a string, and a bare
            // {} leaves content itself null.
            var partial = RemoteConfig.Deserialize("{\"content\":{\"windows\":{\"size\":7}}}");

            Assert.Equal("2", whole.version);
            Assert.Equal(42, whole.content.windows.size);
            Assert.True(whole.content.windows.deprecated);
            Assert.Equal("http://127.0.0.1/setup.exe", whole.content.windows.downloadLink);
            Assert.Equal("abc", whole.content.windows.installerMd5);
            Assert.Equal("3", whole.content.windows.version);
            Assert.Equal("ns", whole.webinstallerEvent.name_space);
            Assert.Single(whole.bases);
            Assert.False(partial.content.windows.deprecated);
            Assert.Null(partial.content.windows.downloadLink);
            Assert.Null(partial.version);
            Assert.Null(RemoteConfig.Deserialize("{}").content);
        }

        [Fact]
        public void Logger_WritesCategorisedLines_InTheProductsFolder()
        {
            var logger = new Logger();
            // A fresh GUID makes the last log line identifiable as this test's own, whatever
            // earlier runs left in the file.
            var message = Guid.NewGuid().ToString();

            logger.log(message, "warning");

            var root = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // The first GetLogPath flag picks the bootstrapper log over the web installer's, and a
            // Gwent logger writes under GwentLauncher instead of Galaxy.
            Assert.Equal(root + @"\GOG.com\Galaxy\logs\InstallerWebinstaller.log", logger.GetLogPath(false, true));
            Assert.Equal(root + @"\GOG.com\Galaxy\logs\InstallerBootstrapper.log", logger.GetLogPath(true, true));
            Assert.Equal(root + @"\GOG.com\GwentLauncher\logs\InstallerBootstrapper.log", new Logger(Program.GWENT_CN).GetLogPath(true, false));
            // Each line is a bracketed prefix, then the bracketed category, then the message.
            Assert.Matches(@"^\[.+\] \[warning\] " + message + "$", File.ReadLines(logger.GetLogPath(false, true)).Last());
        }

        [Fact]
        public void SafeInvoke_CallsSubscribers_AndIgnoresNone()
        {
            var args = new EventArgs();
            object seen = null;
            EventHandler<EventArgs> handler = (sender, e) => seen = e;

            handler.SafeInvoke(this, args);
            ((EventHandler<EventArgs>)null).SafeInvoke(this, args);

            Assert.Same(args, seen);
        }
    }
}
