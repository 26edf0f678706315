using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Facebook.ApiLang;
using FacebookUtil.FbTab_Forms;
using StedySoft.SenseSDK;
using Xunit;

namespace Tests
{
    /// <summary>The Sense settings page as Program.Main opens it, on keys laid in Mono's registry.</summary>
    public class SettingsTests : DeviceTest
    {
        public SettingsTests()
        {
            // A stored token keeps the page's FbApi from asking to authorise first.
            Manila.SetValue("Facebook.AccessToken", "tok1");
        }

        private static T Item<T>(Form page, string name) { return Ui.Field<T>(page, name); }

        private static void Tap(Form page, string item)
        {
            Ui.Tap(Ui.Field<SenseListControl>(page, "senseList"), Ui.Field<SensePanelBase>(page, item));
        }

        private static void BackAndApply(Form page)
        {
            Ui.Click(page, "menuExit");
            Ui.Click(page, "menuApply");
        }

        [Fact]
        public void DataConnectionsAreSavedAndShownAgain()
        {
            Ui.Run(() => Ui.Main("Setting"), page =>
            {
                Tap(page, "senseSubPageDataConnections");
                Tap(page, "checkAutoUpdate");
                Item<SensePanelNumericItem>(page, "numericUpdateInterval").Value = 30;
                Tap(page, "checkRoaming");
                BackAndApply(page);
            });
            Assert.Equal(30, Manila.GetValue("Facebook.AutoUpdateInterval"));
            Assert.Equal(2, Manila.GetValue("Facebook.ConnectionSetting"));

            Ui.Run(() => Ui.Main("Setting"), page =>
            {
                Assert.Equal(ItemStatus.On, Item<SensePanelCheckboxItem>(page, "checkAutoUpdate").Status);
                Assert.Equal(30, Item<SensePanelNumericItem>(page, "numericUpdateInterval").Value);
                Assert.Equal(ItemStatus.On, Item<SensePanelCheckboxItem>(page, "checkRoaming").Status);
                Ui.Click(page, "menuExit");
            });
        }

        [Fact]
        public void ShortcutsAreAddedEditedDeletedAndSavedRenumbered()
        {
            Manila.SetValue("Facebook.SettingsAdv", 1);
            Manila.SetValue("Facebook.LaunchApp0", @"\a.exe");
            Manila.SetValue("Facebook.LaunchAppName0", "A");
            Manila.SetValue("Facebook.LaunchApp1", @"\b.exe");
            Manila.SetValue("Facebook.LaunchAppName1", "B");
            Manila.SetValue("Facebook.LaunchAppSel", 1);
            string asked = null;
            Ui.Run(() => Ui.Main("Setting"), page =>
            {
                var combo = Item<SensePanelComboItem>(page, "comboSelApp");
                Tap(page, "senseSubPageShortcuts");
                Assert.Equal(new[] { "A", "B" }, Enumerable.Range(0, combo.Items.Count).Select(i => combo.Items[i].Text));
                Assert.Equal(1, combo.SelectedIndex);
                Assert.True(Item<SensePanelItem>(page, "textAppCommand").Visible);
                Assert.Equal(@"\b.exe ", Item<SensePanelItem>(page, "textAppCommand").SecondaryText);

                Tap(page, "senseSubPageAddApp");
                Item<SensePanelTextboxItem>(page, "textBoxName00").Text = "C";
                Item<SensePanelTextboxItem>(page, "textBoxPath00").Text = @"\c.exe";
                Ui.Click(page, "menuExit");

                combo.SelectedIndex = 0;
                Tap(page, "senseSubPageEditApp");
                Assert.Equal(@"\a.exe", Item<SensePanelTextboxItem>(page, "textBoxPath01").Text);
                Item<SensePanelTextboxItem>(page, "textBoxName01").Text = "A2";
                Ui.Click(page, "menuExit");

                combo.SelectedIndex = 1;
                Tap(page, "buttonDeleteApp");
                BackAndApply(page);
            }, Ui.Answer(DialogResult.Yes, text => asked = text));

            Assert.Equal("IDS_DIALOG_DELETE", asked);
            Assert.Equal("A2", Manila.GetValue("Facebook.LaunchAppName0"));
            Assert.Equal("C", Manila.GetValue("Facebook.LaunchAppName1"));
            Assert.Equal(@"\c.exe", Manila.GetValue("Facebook.LaunchApp1"));
            Assert.Null(Manila.GetValue("Facebook.LaunchApp2"));
            Assert.Equal(0, Manila.GetValue("Facebook.LaunchAppSel"));

            // A stored selection that names no entry selects the first, so Delete has a target.
            Manila.SetValue("Facebook.LaunchAppSel", 9);
            Ui.Run(() => Ui.Main("Setting"), page =>
            {
                Tap(page, "senseSubPageShortcuts");
                Assert.Equal(0, Item<SensePanelComboItem>(page, "comboSelApp").SelectedIndex);
                Tap(page, "buttonDeleteApp");
                BackAndApply(page);
            }, Ui.Answer(DialogResult.Yes));
            Assert.Equal("C", Manila.GetValue("Facebook.LaunchAppName0"));
            Assert.Null(Manila.GetValue("Facebook.LaunchApp1"));
        }

        [Fact]
        public void FilePathsAreSavedAndUpdateStoresTheRunningProgram()
        {
            Manila.SetValue("Facebook.SettingsAdv", 1);
            Ui.Run(() => Ui.Main("Setting"), page =>
            {
                Tap(page, "senseSubPageFilePath");
                Tap(page, "checkHideEvents");
                Item<SensePanelNumericItem>(page, "numShowEvents").Value = 5;
                Tap(page, "checkMyStatusRegDefault");
                Item<SensePanelTextboxItem>(page, "textMyStatusRegExe").Text = @"\Windows\status.exe";
                Item<SensePanelTextboxItem>(page, "textMyStatusRegArgs").Text = "-quiet";
                Item<SensePanelNumericItem>(page, "numMsFbTidyCache").Value = 7;
                Tap(page, "buttonFbUtilUpdate");
                BackAndApply(page);
            });
            Assert.Equal(1, Manila.GetValue("Facebook.LeadTimeOfEventsEnable"));
            Assert.Equal(5, Manila.GetValue("Facebook.LeadTimeOfEvents"));
            Assert.Equal(@"\Windows\status.exe", Manila.GetValue("Facebook.MyStatusExe"));
            Assert.Equal("-quiet", Manila.GetValue("Facebook.MyStatusScript"));
            Assert.Equal(7, Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Facebook\ImageCache").GetValue("CacheTidyCycleDays"));
            Assert.Equal("\"" + typeof(FacebookUtil.FbApi).Assembly.ManifestModule.FullyQualifiedName + "\"", Manila.GetValue("Facebook.FbApiExe"));
        }

        [Fact]
        public void LanguageIsKeptOnlyWhenItsFileIsThere()
        {
            LanguageTests.WriteLanguageFile(LanguageTests.German, "IDS_HELLO", "Hallo");
            string said = null;
            try
            {
                Ui.Run(() => Ui.Main("Setting"), page =>
                {
                    var combo = Item<SensePanelComboItem>(page, "comboLanguage");
                    Tap(page, "senseSubPageAdvanced");
                    Tap(page, "checkMatchDeviceLanguage");
                    combo.SelectedIndex = 2;
                    Assert.Equal(2, combo.SelectedIndex);
                    combo.SelectedIndex = 4;
                    Assert.Equal(2, combo.SelectedIndex);
                    BackAndApply(page);
                }, Ui.Answer(DialogResult.OK, text => said = text));
            }
            finally { LanguageTests.DeleteLanguageFile(LanguageTests.German); }
            Assert.Equal("24a3de40_manilaIDS_LANG_ERROR_NOTPRESET", said);
            Assert.Equal("de-de", LangApi.GetLocale());
        }

        [Fact]
        public void AboutOpensThePanelAndATapClosesIt()
        {
            Ui.Run(() => Ui.Main("Setting"), page =>
            {
                Tap(page, "senseButtonAbout");
                Form about = Application.OpenForms.Cast<Form>().Single(f => f is ITranslucentForm);
                Ui.Call(about, "OnClick", EventArgs.Empty);
                Assert.DoesNotContain(about, Application.OpenForms.Cast<Form>());
                Ui.Click(page, "menuExit");
            });
        }

        [Fact]
        public void SettingAdvShowsTheRowsThatSettingHides()
        {
            bool basic = true, advanced = false;
            Ui.Run(() => Ui.Main("Setting"), page => { basic = Item<SensePanelCheckboxItem>(page, "checkHTCAutoUpdate").Visible; Ui.Click(page, "menuExit"); });
            Ui.Run(() => Ui.Main("SettingAdv"), page =>
            {
                advanced = Item<SensePanelCheckboxItem>(page, "checkHTCAutoUpdate").Visible;
                Ui.Click(page, "menuExit");
            });
            Assert.False(basic);
            Assert.True(advanced);
        }

        [Fact]
        public void BackWithUnsavedChangesAsksToDiscard()
        {
            Action<Form> changeAndLeave = page =>
            {
                Tap(page, "senseSubPageDataConnections");
                Tap(page, "checkRoaming");
                Ui.Click(page, "menuExit");
                Ui.Click(page, "menuExit");
            };
            Ui.Run(() => Ui.Main("Setting"), changeAndLeave, Ui.Answer(DialogResult.Yes));
            Assert.Null(Manila.GetValue("Facebook.ConnectionSetting"));

            // Closed other than by Back, the same question discards on Yes too.
            Ui.Run(() => Ui.Main("Setting"), page =>
            {
                Tap(page, "senseSubPageDataConnections");
                Tap(page, "checkRoaming");
                page.Close();
            }, Ui.Answer(DialogResult.Yes));
            Assert.Null(Manila.GetValue("Facebook.ConnectionSetting"));

            Ui.Run(() => Ui.Main("Setting"), changeAndLeave, Ui.Answer(DialogResult.No), page =>
            {
                Assert.True(page.Visible);
                Ui.Click(page, "menuApply");
            });
            Assert.Equal(2, Manila.GetValue("Facebook.ConnectionSetting"));
        }

        [Fact]
        public void FacebookApiClearsAuthorisationAndKeepsTheDontAskMarker()
        {
            Manila.SetValue("Facebook.AccessTokenPermission", "&scope=read_stream");
            Ui.Run(() => Ui.Main("Setting"), page =>
            {
                Tap(page, "senseSubPageFacebookApi");
                Tap(page, "buttonAuthClear");
                Assert.Equal("", Manila.GetValue("Facebook.AccessToken"));
                Assert.Equal("", Manila.GetValue("Facebook.AccessTokenPermission"));

                Assert.True(Item<SensePanelCheckboxItem>(page, "checkNoAuthNag").Visible);
                Tap(page, "checkNoAuthNag");
                Assert.Equal("NOAUTH", Manila.GetValue("Facebook.AccessToken"));
                Ui.Click(page, "menuExit");
                Ui.Click(page, "menuExit");
            });
        }

        [Fact]
        public void FacebookApiOpensTheSignInPageOutsideAndRefusesAnEmptyClipboard()
        {
            // An xdg-open first on PATH that records the address it is handed.
            string bin = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "xdg-open-test");
            string opened = System.IO.Path.Combine(bin, "opened");
            System.IO.Directory.CreateDirectory(bin);
            System.IO.File.Delete(opened);
            System.IO.File.WriteAllText(System.IO.Path.Combine(bin, "xdg-open"), "#!/bin/sh\necho \"$1\" > " + opened + "\n");
            System.Diagnostics.Process.Start("chmod", "+x " + System.IO.Path.Combine(bin, "xdg-open")).WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            Environment.SetEnvironmentVariable("PATH", bin + ":" + path);
            Clipboard.Clear();
            string said = null;
            try
            {
                Ui.Run(() => Ui.Main("Setting"), page =>
                {
                    Tap(page, "senseSubPageFacebookApi");
                    Item<SensePanelComboItem>(page, "comboAuthMethod").SelectedIndex = 1;
                    Tap(page, "buttonPasteAccessCode");
                    Assert.Equal("\r\n", Item<SensePanelItem>(page, "textAuthAccessCode").SecondaryText);
                    Tap(page, "buttonAuthBrowser");
                    Ui.Click(page, "menuExit");
                    Ui.Click(page, "menuExit");
                }, Ui.Answer(DialogResult.OK, text => said = text));
                Assert.Equal("IDS_AUTH_FAILED", said);
                for (int i = 0; i < 50 && !System.IO.File.Exists(opened); i++)
                    System.Threading.Thread.Sleep(100);
                System.Threading.Thread.Sleep(100);
                Assert.StartsWith("http://127.0.0.1:18431/dialog/oauth?client_id=", System.IO.File.ReadAllText(opened));
                Assert.Equal("tok1", Manila.GetValue("Facebook.AccessToken"));
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
        }
    }

    /// <summary>The older tabbed settings page and its launch page.</summary>
    public class OldSettingsTests : DeviceTest
    {
        [Fact]
        public void LoadsTheKeysAddsAndDeletesShortcutsAndAppliesOnYes()
        {
            Manila.SetValue("Facebook.AccessToken", "tok1");
            Manila.SetValue("Facebook.AutoUpdateInterval", 15);
            Manila.SetValue("Facebook.ConnectionSetting", 2);
            Manila.SetValue("Facebook.LaunchWeb0", "http://example.org/");
            Manila.SetValue("Facebook.LaunchWebName0", "Example");
            Manila.SetValue("Facebook.LaunchWebSel", 4);
            Ui.Run(() => Ui.Main("OldSetting"), page =>
            {
                Assert.True(Ui.Field<CheckBox>(page, "checkAutoUpdate").Checked);
                Assert.Equal(15, Ui.Field<NumericUpDown>(page, "numericUpdateInterval").Value);
                Assert.True(Ui.Field<CheckBox>(page, "checkRoaming").Checked);
                Assert.Null(Ui.Field<ComboBox>(page, "comboLanguage").SelectedItem);
                Ui.Field<CheckBox>(page, "checkAdvSettings").CheckState = CheckState.Checked;
                Ui.Press(page, "buttonDeleteWeb");
                Ui.Press(page, "buttonAddApp");
                Assert.Equal("Mail", Ui.Field<ComboBox>(page, "comboSelApp").SelectedItem);
                Ui.Click(page, "menuApply");
            }, Ui.Answer(DialogResult.Yes), launch =>
            {
                Assert.IsType<SettingsLaunchPage>(launch);
                Ui.Field<TextBox>(launch, "textBoxName").Text = "Mail";
                Ui.Field<TextBox>(launch, "textBoxPath").Text = @"\Windows\mail.exe";
                Ui.Click(launch, "menuApply");
            }, Ui.Answer(DialogResult.Yes));

            Assert.Equal("Mail", Manila.GetValue("Facebook.LaunchAppName0"));
            Assert.Equal(@"\Windows\mail.exe", Manila.GetValue("Facebook.LaunchApp0"));
            Assert.Equal(0, Manila.GetValue("Facebook.LaunchAppSel"));
            Assert.Null(Manila.GetValue("Facebook.LaunchWeb0"));
            Assert.Equal(2, Manila.GetValue("Facebook.ConnectionSetting"));
            Assert.Equal("", LangApi.GetLocale());

            // With no settings key yet, a shortcut can still be added and applied.
            Microsoft.Win32.Registry.CurrentUser.DeleteSubKeyTree(@"Software\HTC\Manila");
            Ui.Run(() => Ui.Main("OldSetting"), page =>
            {
                Ui.Field<CheckBox>(page, "checkAdvSettings").CheckState = CheckState.Checked;
                Ui.Press(page, "buttonAddApp");
                Ui.Click(page, "menuApply");
            }, launch =>
            {
                Ui.Field<TextBox>(launch, "textBoxName").Text = "Mail";
                Ui.Field<TextBox>(launch, "textBoxPath").Text = @"\Windows\mail.exe";
                Ui.Click(launch, "menuApply");
            }, Ui.Answer(DialogResult.Yes));
            Assert.Equal("Mail", Manila.GetValue("Facebook.LaunchAppName0"));
        }

        [Fact]
        public void BackWithChangesAsksFirst()
        {
            Manila.SetValue("Facebook.AccessToken", "tok1");
            Ui.Run(() => Ui.Main("OldSetting"), page =>
            {
                Ui.Field<CheckBox>(page, "checkRoaming").CheckState = CheckState.Checked;
                Ui.Click(page, "menuExit");
                Assert.True(page.Visible);
                Ui.Click(page, "menuExit");
            }, Ui.Answer(DialogResult.No), Ui.Answer(DialogResult.Yes));
            Assert.Null(Manila.GetValue("Facebook.ConnectionSetting"));
        }
    }
}
