/*
 * Five exception types that only pass their message to Exception, so catch blocks can tell failure
 * kinds apart by type while the message carries the detail.
 */
using System;

namespace GalaxyWebInstaller
{
    class OutdatedException : Exception
    {
        public OutdatedException(string message) : base(message)
        {

        }
    }
    class MD5DoNotMatch : Exception
    {
        public MD5DoNotMatch(string message) : base(message)
        {

        }
    }
    class DownloadException : Exception
    {
        public DownloadException(string message) : base(message)
        {

        }
    }
    class RemoteConfigException : Exception
    {
        public RemoteConfigException(string message) : base(message)
        {

        }
    }
    class AdminElevationDenied : Exception
    {
        public AdminElevationDenied(string message) : base(message)
        {

        }
    }
}
