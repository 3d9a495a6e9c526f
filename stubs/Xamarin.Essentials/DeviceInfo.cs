// Stand-in for Xamarin.Essentials' DeviceInfo on the headless device: the OS version is the
// setting DEVICE_VERSION, 13 when it is not set.
using System;

namespace Xamarin.Essentials
{
    public static class DeviceInfo
    {
        public static Version Version
        {
            get
            {
                string version = Environment.GetEnvironmentVariable("DEVICE_VERSION") ?? "13";
                return Version.Parse(version.Contains(".") ? version : version + ".0");
            }
        }
    }
}
