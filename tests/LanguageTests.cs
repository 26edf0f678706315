using System.IO;
using System.Windows.Forms;
using Facebook.ApiLang;
using Xunit;

namespace Tests
{
    /// <summary>Language files lie under \Windows\, the phone's folder; the tests write their own.</summary>
    public class LanguageTests : DeviceTest
    {
        /// <summary>
        /// The phone's file system ignores case; here LangApi opens the lower-case name under
        /// \Windows\ and the Lang page the listed name under \windows\, so both are written.
        /// </summary>
        internal const string German = "0431A004_manila";

        internal static void WriteLanguageFile(string name, string id, string text)
        {
            string xml = "<xliff><file><body><trans-unit id=\"" + id + "\"><target>" + text + "</target></trans-unit>"
                + "<trans-unit id=\"IDS_OTHER\"><target>Andere</target></trans-unit></body></file></xliff>";
            Directory.CreateDirectory("/Windows");
            Directory.CreateDirectory("/windows");
            File.WriteAllText("/Windows/" + name.ToLower(), xml);
            File.WriteAllText("/windows/" + name, xml);
        }

        internal static void DeleteLanguageFile(string name)
        {
            File.Delete("/Windows/" + name.ToLower());
            File.Delete("/windows/" + name);
            // MONO_IOMAP writes "/windows/" + name into /Windows when /Windows is listed first, but
            // deletes only exact paths: left there, the next test would rewrite a file that a
            // language reader the program never closes may still hold.
            File.Delete("/Windows/" + name);
        }

        [Fact]
        public void LangPageListsAFilesIdsAndTranslatesAnId()
        {
            WriteLanguageFile(German, "IDS_HELLO", "Hallo");
            LangApi.SetLocale("de-de");
            try
            {
                Ui.Run(() => Ui.Main("Lang"), page =>
                {
                    var result = Ui.Field<TextBox>(page, "textResult");
                    Ui.Field<ComboBox>(page, "comboLangFilename").SelectedIndex = 2;
                    Assert.Equal("IDS_HELLO\r\nHallo\r\nIDS_OTHER\r\nAndere\r\n", result.Text);

                    Ui.Field<TextBox>(page, "textIdsName").Text = "IDS_HELLO";
                    Ui.Field<Button>(page, "buttonTranslate").PerformClick();
                    Assert.Equal("Hallo", result.Text);

                    Ui.Field<TextBox>(page, "textIdsName").Text = "IDS_UNKNOWN";
                    Ui.Field<Button>(page, "buttonTranslate").PerformClick();
                    Assert.Equal("IDS_UNKNOWN", result.Text);
                    page.Close();
                });
            }
            finally { DeleteLanguageFile(German); }
        }
    }
}
