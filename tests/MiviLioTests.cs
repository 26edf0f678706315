using System;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using Microsoft.Win32;
using Xunit;

namespace Tests
{
    public class MiviLioTests : DeviceTest
    {
        [Fact]
        public void WritesTheLayoutOfThePagesPresentClearsTheCacheAndRestartsTheShell()
        {
            string root = Path.Combine(Path.GetTempPath(), "mivilio-" + Guid.NewGuid().ToString("N"));
            string windows = Path.Combine(root, "windows");
            Directory.CreateDirectory(windows);
            File.WriteAllText(Path.Combine(windows, "7ed8feb4_manila"), "");
            File.WriteAllText(Path.Combine(windows, "2bc6fcfb_manila"), "");
            File.WriteAllText(Path.Combine(windows, "ManilaFull.xml"), "cached");
            File.WriteAllText(Path.Combine(windows, "Manila.exe"), "#!/bin/sh\necho \"$0\" >> \"" + Path.Combine(root, "started.txt") + "\"\n");
            System.Diagnostics.Process.Start("chmod", "+x " + Path.Combine(windows, "Manila.exe")).WaitForExit();
            Registry.LocalMachine.CreateSubKey(@"Software\HTC\Manila\Configuration").SetValue("Cached", 1);

            string before = Environment.CurrentDirectory;
            Environment.CurrentDirectory = root;
            try
            {
                Assembly.Load("MiviLio").GetType("MiviLio.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { new string[0] });
            }
            finally { Environment.CurrentDirectory = before; }

            string layout = File.ReadAllText(Path.Combine(windows, "26948339_manila"), Encoding.Unicode);
            Assert.Contains("<Page Order=\"0\" Name=\"home.page\"", layout);
            Assert.Contains("<Page Order=\"1\" Name=\"footprints.page\"", layout);
            Assert.Equal(2, layout.Split(new[] { "<Page " }, StringSplitOptions.None).Length - 1);
            Assert.False(File.Exists(Path.Combine(windows, "ManilaFull.xml")));
            Assert.False(Directory.Exists(Path.Combine(windows, "tmp")));
            Assert.Null(Registry.LocalMachine.OpenSubKey(@"Software\HTC\Manila\Configuration"));
            Assert.True(File.Exists(Path.Combine(root, "started.txt")));
            Directory.Delete(root, true);
        }
    }
}
