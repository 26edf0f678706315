using System;
using System.Windows.Forms;
using Microsoft.Win32;
using Facebook;

namespace FacebookUtil
{
    /// <summary>
    /// Picks one action from the first argument. An unknown argument does nothing and exits.
    /// </summary>
    static class Program
    {
        public static string[] argument;

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main(string[] args)
        {
            // With no arguments the settings page opens. The array has length 2, so argument[1]
            // exists but is null.
            if (null == args || 0 == args.Length)
            {
                argument = new string[2];
                argument[0] = "Setting";
#if DEBUG
                // A debug build lets the debug page pick the mode and its argument.
                new DebugPage().ShowDialog();
#endif
            }
            else
            {
                // Passed arguments are used as given, so argument[1] is missing when only one was
                // supplied.
                argument = args;
            }

            if (string.Equals(argument[0], "MyUpdate"))
            {
                // Copies Status from the machine key into the user's Manila settings. It exits
                // silently if the machine key is absent.
                RegistryKey regMFBSDKStatus = Registry.LocalMachine.OpenSubKey("Software\\HTC\\FacebookSDK", false);

                if (null == regMFBSDKStatus)
                    return;

                string MyStatus = regMFBSDKStatus.GetValue("Status", string.Empty).ToString();

                regMFBSDKStatus.Close();

                RegistryKey regMSettings = Registry.CurrentUser.OpenSubKey("Software\\HTC\\Manila", true);
                regMSettings.SetValue("Facebook.MyStatus", MyStatus);
                regMSettings.Close();
                regMSettings = null;
            }

            else if (string.Equals(argument[0], "Setting"))
            {
                FacebookUtil.FbTab_Forms.FbApiSenseSettingPage SenseSettings = new FacebookUtil.FbTab_Forms.FbApiSenseSettingPage(false);
                SenseSettings.ShowDialog();
            }

            else if (string.Equals(argument[0], "SettingAdv"))
            {
                FacebookUtil.FbTab_Forms.FbApiSenseSettingPage SenseSettingsAdv = new FacebookUtil.FbTab_Forms.FbApiSenseSettingPage(true);
                SenseSettingsAdv.ShowDialog();
            }

            else if (string.Equals(argument[0], "ApiStatus"))
            {
                FacebookUtil.FbTab_Forms.FbApiSenseStatusPage SenseStatus = new FacebookUtil.FbTab_Forms.FbApiSenseStatusPage();
                SenseStatus.ShowDialog();
            }

            else if (string.Equals(argument[0], "ApiContact"))
            {
                // Any exception falls back to "me". This covers a missing argument[1] or a failure
                // inside the page itself.
                try
                {
                    new FacebookUtil.FbTab_Forms.FbApiContactPage(argument[1]).ShowDialog();
                }
                catch
                {
                    new FacebookUtil.FbTab_Forms.FbApiContactPage("me").ShowDialog();
                }
            }

            else if (string.Equals(argument[0], "GraphApi"))
            {
                new FacebookGraphApi().ShowDialog();
            }

            else if (string.Equals(argument[0], "Lang"))
            {
                new LanguagePage().ShowDialog();
            }

            else if (string.Equals(argument[0], "OldSetting"))
            {
                new FacebookUtil.FbTab_Forms.SettingsPage(false).ShowDialog();
            }

            else if (string.Equals(argument[0], "OldStatus"))
            {
                new FacebookUtil.FbTab_Forms.FbApiStatusPage().ShowDialog();
            }
        }
    }
}
