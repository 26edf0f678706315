// Stand-in for the phone's registry: on the device these keys exist before the program runs.
// This creates them, empty, in this machine's Mono registry (~/.mono/registry and
// /etc/mono/registry), leaving any values already there alone.
using Microsoft.Win32;

namespace DeviceRegistry
{
    static class Program
    {
        static void Main()
        {
            Registry.CurrentUser.CreateSubKey(@"Software\HTC\Manila").Close();
            Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Facebook\ImageCache").Close();
            Registry.LocalMachine.CreateSubKey(@"Software\HTC\FacebookSDK").Close();
            Registry.LocalMachine.CreateSubKey(@"Software\HTC\Manila").Close();
            Registry.LocalMachine.CreateSubKey(@"Software\HTC\HTCAccountManager").Close();
            Registry.LocalMachine.CreateSubKey(@"Software\HTC\OnlineAlbumSDK").Close();
        }
    }
}
