/*
 * A form that lists the entries of a chosen language file, and looks up a single string through
 * LangApi. Picking a combo entry opens the matching XML file under \windows\ and appends each
 * trans-unit's first attribute value and first child's text to the result box. The Translate
 * button replaces that box with the LangApi result for the name typed in.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using StedySoft.SenseSDK.UX;
using System.IO;
using System.Xml;

using FbApiApp;
using Facebook.ApiLang;
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace FacebookUtil
{
    public partial class LanguagePage : System.Windows.Forms.Form
    {
        public LanguagePage()
        {
            InitializeComponent();
        }

        private void comboLangFilename_SelectedIndexChanged(object sender, EventArgs e)
        {
            string langName = comboLangFilename.SelectedItem.ToString();

            // Only the first space-separated token names the file, so "35452D58_manila en-gb"
            // opens \windows\35452D58_manila.
            string[] parts = langName.Split(' ');
            try
            {
                StreamReader sr = new StreamReader(@"\windows\" + parts[0]);


                List<string> id = new List<string>();
                List<string> txt = new List<string>();

                XmlDocument doc = new XmlDocument();
                using (sr) doc.Load(sr);

                // Matches trans-unit elements at any depth in the document.
                XmlNodeList nodeList = doc.GetElementsByTagName("trans-unit");

                for (int i = 0; i < nodeList.Count; i++)
                {
                    XmlAttributeCollection attributeCollection = nodeList[i].Attributes;

                    // Text is appended, never cleared, so choosing another file adds to the
                    // earlier listing.
                    textResult.Text += attributeCollection[0].Value + "\r\n";
                    textResult.Text += nodeList[i].FirstChild.InnerText + "\r\n";
                    id.Add(attributeCollection[0].Value);
                    txt.Add(nodeList[i].FirstChild.InnerText);
                }
            }
            catch
            {
            }
        }

        private void buttonTranslate_Click(object sender, EventArgs e)
        {
            LangApi api = new LangApi();
            textResult.Text = api.GetString(textIdsName.Text);
        }
    }
}
