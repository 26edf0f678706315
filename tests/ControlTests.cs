using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using BriteLin;
using StedySoft.SenseSDK;
using Xunit;

namespace Tests
{
    public class ControlTests : DeviceTest
    {
        /// <summary>Taps the first file row, under the current path and "..", and selects it.</summary>
        private static void PickFirstFile(Form page)
        {
            Ui.TapAt(Ui.Field<SenseListControl>(page, "listControl"), 20, 125);
            Ui.Field<MenuItem>(page, "mnuSelect").PerformClick();
        }

        [Fact]
        public void FileDialogReturnsThePickedFileAndRemembersItsFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "filedialog-test");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, "tool.exe"), "");
            File.WriteAllText(Path.Combine(folder, "notes.txt"), "");
            string deviceFolder = folder.Replace('/', '\\') + "\\";
            Manila.SetValue("Facebook.FileDialogLastPath", deviceFolder);

            var dialog = new FacebookUtil.FileDialog { Filter = "*.exe" };
            DialogResult result = DialogResult.None;
            Ui.Run(() => result = dialog.Execute(true), PickFirstFile);

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(Path.Combine(folder, "tool.exe"), dialog.Filename.Replace('\\', '/'));
            Assert.Equal(deviceFolder, Manila.GetValue("Facebook.FileDialogLastPath"));

            // Execute without a mode picks a file too, from every file.
            dialog = new FacebookUtil.FileDialog();
            Ui.Run(() => result = dialog.Execute(), PickFirstFile);
            Assert.Equal(Path.Combine(folder, "notes.txt"), dialog.Filename.Replace('\\', '/'));
        }

        [Fact]
        public void FileDialogInFolderModeGoesUpAndIntoFoldersAndReturnsTheOneShown()
        {
            string folder = Path.Combine(Path.GetTempPath(), "folderdialog-test");
            Directory.CreateDirectory(Path.Combine(folder, "apps"));
            string deviceFolder = folder.Replace('/', '\\') + "\\";
            Manila.SetValue("Facebook.FileDialogLastPath", deviceFolder + "apps\\");

            var dialog = new FacebookUtil.FileDialog();
            DialogResult result = DialogResult.None;
            Ui.Run(() => result = dialog.Execute(false), page =>
            {
                var list = Ui.Field<SenseListControl>(page, "listControl");
                Func<string, SensePanelItem> row = text => Ui.Field<System.Collections.Generic.List<SensePanelBase>>(list, "_page")
                    .OfType<SensePanelItem>().Single(r => r.PrimaryText == text);
                // The first tap on a folder enables Select, later taps enter the folder.
                Ui.Tap(list, row(".."));
                Ui.Tap(list, row(".."));
                Assert.Equal(deviceFolder, dialog.Folder);
                Ui.Tap(list, row("apps"));
                Ui.Field<MenuItem>(page, "mnuSelect").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal(deviceFolder + "apps\\", dialog.Filename);
            Assert.Equal(deviceFolder + "apps\\", Manila.GetValue("Facebook.FileDialogLastPath"));

            // The same dialog, used again to pick a file, lists the files again.
            File.WriteAllText(Path.Combine(folder, "apps", "tool.exe"), "");
            Ui.Run(() => result = dialog.Execute(true), PickFirstFile);
            Assert.Equal(Path.Combine(folder, "apps", "tool.exe"), dialog.Filename.Replace('\\', '/'));
        }

        [Fact]
        public void SensePanelItemExTogglesOnEachTapAndPaintsWhenSelected()
        {
            var item = new SensePanelItemEx { PrimaryText = "Ann", SecondaryText = "at home" };
            var list = new SenseListControl { Dock = DockStyle.Fill };
            var form = new Form { Width = 300, Height = 200 };
            form.Controls.Add(list);
            list.AddItem(item);
            form.Show();
            try
            {
                Ui.Tap(list, item);
                Assert.True(item.Selected);
                Assert.NotEqual(Color.Black.ToArgb(), Render(item).ToArgb());

                Ui.Tap(list, item);
                Assert.False(item.Selected);
                Assert.Equal(Color.Black.ToArgb(), Render(item).ToArgb());
            }
            finally { form.Close(); }
        }

        private static Color Render(SensePanelItemEx item)
        {
            using (var bmp = new Bitmap(300, 100))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(Color.Black);
                item.OnRender(g);
                return bmp.GetPixel(item.ClientRectangle.Left + 1, item.ClientRectangle.Top + 1);
            }
        }

        [Fact]
        public void BrowserGoShowsThePageTitle()
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18432/");
            listener.Start();
            new Thread(() =>
            {
                HttpListenerContext context = listener.GetContext();
                byte[] page = Encoding.UTF8.GetBytes("<html><head><title>Hello Page</title></head><body>hi</body></html>");
                context.Response.OutputStream.Write(page, 0, page.Length);
                context.Response.Close();
            }).Start();

            var browser = new PocketBrowser.BrowserForm("http://127.0.0.1:18432/index.html");
            browser.Show();
            try
            {
                Ui.Field<Button>(browser, "btnGo").PerformClick();
                Assert.Equal("Hello Page", browser.Text);
            }
            finally { browser.Close(); listener.Close(); }
        }
    }
}
