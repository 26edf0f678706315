/*
 * Hosts the sign-in dialog in an embedded browser inside a modal form and turns the success
 * redirect into a token. The constructor sets the menu and title text from LangApi, keeps the
 * exchange address and success path, and navigates to the sign-in address unless the browser is
 * offline. Every finished page load is checked, and the first one whose path ends with the success
 * suffix triggers the exchange request and closes the form. After ShowDialog returns, the caller
 * reads updated and token_text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Facebook.ApiLang;
using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE;

namespace FbApiApp
{
    public class FbApiAuthorisePage : Form
    {
        private LangApi strApi;
        private string _returnUrl;
        private string _exchUrl;
        private string _success;
        public string token_text;
        public string token_permissions;
        /// <summary>
        /// True only after the exchange request returned a body; the Close menu and any request
        /// failure set it false.
        /// </summary>
        public bool updated;
        private IContainer components;
        private MainMenu menu;
        private MenuItem menuItem1;
        private WebBrowser webBrowser1;
        private MenuItem menuItem4;



        public FbApiAuthorisePage(string authUrl, string exchUrl, string sucUrl)
        {
            InitializeComponent();
            List<string> validset = new List<string>();
            validset.Add("aetProprietaryaab1fd1b5e7e458184053d2ccb48e0ff"); 
            validset.Add("b2546b804e9a4841be7b696ad8590a30");
            validset.Add("ClosepageDialog"); 
            validset.Add("Browserunabletodisplaypage"); 
            strApi = new LangApi(validset);
            menuItem1.Text = strApi.GetString("aetProprietaryaab1fd1b5e7e458184053d2ccb48e0ff");
            menuItem4.Text = strApi.GetString("b2546b804e9a4841be7b696ad8590a30");
            this.Text = strApi.GetString("ClosepageDialog");
            _exchUrl = exchUrl;
            _success = sucUrl;
            // When offline, a message is shown and nothing is loaded, so the form stays blank and
            // updated stays false until it is closed.
            if (webBrowser1.IsOffline)
            {
                SenseAPIs.SenseMessageBox.Show(strApi.GetString("Browserunabletodisplaypage"), string.Empty, SenseMessageBoxButtons.DismissOnly);
                return;
            }
            webBrowser1.Navigate(new Uri(authUrl));
        }

        private void webBrowser1_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            // This fires for every completed page, including redirects inside the sign-in flow, so
            // only a path ending with the success suffix starts the exchange.
            if (webBrowser1.Url != null && webBrowser1.Url.AbsolutePath.EndsWith(_success))
            {
                _returnUrl = webBrowser1.Url.Query;
                // The query starts with '?', which is dropped before joining: "?code=abc" becomes
                // "code=abc", and the exchange address gains "&code=abc".
                _returnUrl = _returnUrl.Remove(0, 1);
                _exchUrl += "&" + _returnUrl;
                System.Net.WebRequest req = System.Net.WebRequest.Create(_exchUrl);
                try
                {
                    System.Net.WebResponse resp = req.GetResponse();

                    string sr;

                    using (System.IO.StreamReader s = new System.IO.StreamReader(resp.GetResponseStream()))
                    {
                        sr = s.ReadToEnd();
                    }

                    this.token_text = sr;
                    this.updated = true;
                }
                catch (System.Exception)
                {
                    // Any failure while fetching or reading the response leaves updated false, and
                    // the form still closes below.
                    this.updated = false;
                }

                webBrowser1.Dispose();
                this.Close();
            }
        }

        private void menuItem1_Click(object sender, EventArgs e)
        {
            // Cancels the sign-in, so the caller sees updated as false.
            this.updated = false;
            webBrowser1.Dispose();
            this.Close();
        }

        private void menuItem4_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads the current page; any exception, such as one thrown when there is no
                // address yet, is swallowed.
                if (!webBrowser1.Url.Equals("file:///"))
                {
                    webBrowser1.Refresh();
                }
            }
            catch
            { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.menu = new System.Windows.Forms.MainMenu();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.MenuItems.Add(this.menuItem1);
            this.menu.MenuItems.Add(this.menuItem4);
            // 
            // menuItem1
            // 
            this.menuItem1.Text = "Close";
            this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Text = "Refresh";
            this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
            // 
            // webBrowser1
            // 
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(735, 588);
            this.webBrowser1.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
            // 
            // access_authorisepage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 269);
            this.Controls.Add(this.webBrowser1);
            this.Menu = this.menu;
            this.Name = "access_authorisepage";
            this.Text = "FB Authorisation";
            this.ResumeLayout(false);

        }
    }
}
