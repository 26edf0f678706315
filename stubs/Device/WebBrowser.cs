// Stand-in for OpenNETCF.Windows.Forms.WebBrowser, the phone's web browser control. It renders
// nothing: Navigate fetches the page over HTTP, shows its text, takes the title from <title> and
// keeps the history that GoBack walks.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace OpenNETCF.Windows.Forms
{
    public class WebBrowserNavigatingEventArgs : EventArgs
    {
        public readonly Uri Url;
        public WebBrowserNavigatingEventArgs(Uri url) { Url = url; }
    }

    public class WebBrowserDocumentCompletedEventArgs : EventArgs
    {
        public readonly Uri Url;
        public WebBrowserDocumentCompletedEventArgs(Uri url) { Url = url; }
    }

    public delegate void WebBrowserNavigatingEventHandler(object sender, WebBrowserNavigatingEventArgs e);
    public delegate void WebBrowserDocumentCompletedEventHandler(object sender, WebBrowserDocumentCompletedEventArgs e);

    public class WebBrowser : Control
    {
        private readonly TextBox _view = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical, Dock = DockStyle.Fill };
        private readonly Stack<Uri> _history = new Stack<Uri>();
        private Uri _url;
        private string _title = "";

        public event WebBrowserNavigatingEventHandler Navigating;
        public event WebBrowserDocumentCompletedEventHandler DocumentCompleted;
        public event EventHandler DocumentTitleChanged;

        public BorderStyle BorderStyle { get { return _view.BorderStyle; } set { _view.BorderStyle = value; } }
        public bool EnableClearType;

        public WebBrowser()
        {
            Controls.Add(_view);
        }

        /// <summary>Mono leaves a docked multiline box inside a plain Control one line high: size it here.</summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            _view.Size = ClientSize;
        }

        public Uri Url
        {
            get { return _url; }
            set { if (value != null) Navigate(value.ToString()); }
        }

        public string DocumentTitle { get { return _title; } }

        public void Navigate(string address)
        {
            Uri url;
            try { url = new Uri(address.StartsWith("about:") || address.Contains("://") ? address : "http://" + address); }
            catch (UriFormatException ex)
            {
                ShowPage("<title>" + ex.Message + "</title>", address);
                return;
            }
            if (_url != null)
                _history.Push(_url);
            Load(url);
        }

        public void GoHome()
        {
            Navigate("about:blank");
        }

        public void GoBack()
        {
            if (_history.Count > 0)
                Load(_history.Pop());
        }

        private void Load(Uri url)
        {
            if (Navigating != null)
                Navigating(this, new WebBrowserNavigatingEventArgs(url));
            _url = url;
            string page;
            try
            {
                if (url.Scheme == "about")
                    page = "";
                else
                    using (WebResponse response = WebRequest.Create(url).GetResponse())
                    using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        page = reader.ReadToEnd();
            }
            catch (WebException ex)
            {
                page = "<title>" + ex.Message + "</title>";
            }
            ShowPage(page, url.ToString());
            if (DocumentCompleted != null)
                DocumentCompleted(this, new WebBrowserDocumentCompletedEventArgs(url));
        }

        /// <summary>Shows the page's text and takes the title from it, or else from the address.</summary>
        private void ShowPage(string page, string address)
        {
            Match title = Regex.Match(page, "<title>(.*?)</title>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            _view.Text = Regex.Replace(page, "<[^>]*>", "").Trim();
            string newTitle = title.Success ? WebUtility.HtmlDecode(title.Groups[1].Value.Trim()) : address;
            if (newTitle != _title)
            {
                _title = newTitle;
                if (DocumentTitleChanged != null)
                    DocumentTitleChanged(this, EventArgs.Empty);
            }
        }
    }
}
