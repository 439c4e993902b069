/*
 * Keeps download progress in static state and formats localized speed, remaining-time and size
 * text. Start must run first, since SetDataDownloaded divides by stopwatch time. Each update
 * pushes a smoothed rate into a ten-slot history that GetSpeed averages.
 */
using System;
using System.Diagnostics;
using System.Text;
using GalaxyWebInstaller.Localization;

namespace GalaxyWebInstaller
{
    public static class DownloadStatistics
    {
        /// <summary>
        /// For GWENT_CN the resource name gets a _GWENT_CN suffix, and any other id uses the name
        /// unchanged.
        /// </summary>
        public static String getLocalizationString(String resourceName, String productId = "")
        {
            if (productId == Program.GWENT_CN)
                resourceName = resourceName + "_GWENT_CN";
            return Strings.ResourceManager.GetString(resourceName);
        }
        static double[] _downloadSpeedSnapshots = new double[10];
        static double _dataDownloaded = 0.0;
        static double _totalDataToDownload = 0.0;
        static Stopwatch _stopWatch = new Stopwatch();
        static double _stopwatchElapsedOnLastTick = 0.0;
        public static void Start()
        {
            _stopWatch.Start();
        }

        public static void Stop()
        {
            _stopWatch.Stop();
        }

        /// <summary>
        /// Shifts the history left, dropping the oldest rate, then stores the newest one in the
        /// last slot.
        /// </summary>
        static void AddTick(double tick)
        {
            for (int i = 0; i < _downloadSpeedSnapshots.Length-1; i++)
            {
                _downloadSpeedSnapshots[i] = _downloadSpeedSnapshots[i + 1];
            }
            _downloadSpeedSnapshots[_downloadSpeedSnapshots.Length-1] = tick;
        }

        public static void SetDataDownloaded(double size)
        {
            var prev = _dataDownloaded;
            _dataDownloaded = size;
            // Rate since the last call, e.g. 2,097,152 more bytes over 0.5 s gives 4,194,304 B/s.
            var curTick = Math.Round((_dataDownloaded - prev) / (_stopWatch.Elapsed.TotalSeconds - _stopwatchElapsedOnLastTick));
            var totalAvgSpeedTick = _dataDownloaded / _stopWatch.Elapsed.TotalSeconds;
            // Blends 10% of the current rate with 90% of the overall average, so 4 MB/s and 2 MB/s
            // give 2.2 MB/s.
            var avgSpeedTick = Math.Round(curTick * 0.1 + totalAvgSpeedTick * 0.9);
            AddTick(avgSpeedTick);
            _stopwatchElapsedOnLastTick = _stopWatch.Elapsed.TotalSeconds;
        }

        public static void SetTotalDataToDownload(double size)
        {
            _totalDataToDownload = size;
        }

        private static double GetSpeed()
        {
            double avg = 0;
            int n = 1;
            for (int i = 0; i < _downloadSpeedSnapshots.Length; i++)
            {
                // The weights 0.2 to 2.0 sum to 11, matching the final n, so this is a weighted
                // mean favouring recent slots.
                avg += _downloadSpeedSnapshots[i] * 0.2*(i+1);
                n++;
            }
            return avg/n;
        }

        public static String GetSpeedString()
        {
            String speedStr = "";
            var speed = GetSpeed();
            // For example, 1,500,000 B/s exceeds 1,048,576 and shows as 1 followed by the speedMbs
            // text.
            if (speed > 1024 * 1024)
                speedStr += Math.Round(speed / (1024 * 1024)) + getLocalizationString("speedMbs");
            else if (speed > 1024)
                speedStr += Math.Round(speed / (1024)) + getLocalizationString("speedKbs");
            else
                speedStr += Math.Round(speed) + getLocalizationString("speedBs");
            return speedStr;
        }

        public static String GetTimeToFinishString()
        {
            // Zero speed yields NaN or infinity, and in that case an empty string is returned.
            var speedTimeToFinish = (_totalDataToDownload - _dataDownloaded) / GetSpeed();
            if (Double.IsNaN(speedTimeToFinish) || Double.IsInfinity(speedTimeToFinish))
                return "";
            TimeSpan time = TimeSpan.FromSeconds(Math.Round(speedTimeToFinish));
            // Below the limit, 3725 s formats as 01:02:05.
            if (time.TotalSeconds > 12 * 3600)
                return "a long long time";
            return String.Format("{0:D2}:{1:D2}:{2:D2}",time.Hours,time.Minutes,time.Seconds);
        }

        public static String GetSizeString(String productId)
        {
            // Passes rounded downloaded and total megabytes, then the localized size text, into
            // the product's format string.
            return String.Format(getLocalizationString("labelDownloadSize", productId), Math.Round(_dataDownloaded / (1024 * 1024)), Math.Round(_totalDataToDownload / (1024 * 1024)), getLocalizationString("size", productId));
        }
    }
}
