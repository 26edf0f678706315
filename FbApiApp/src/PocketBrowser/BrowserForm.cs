/*
 * Shows a small browser window: a URL box and Go button load pages into an OpenNETCF WebBrowser,
 * and a Browser menu offers Home, Back and Close. Navigation events turn the wait cursor on, and
 * page completion turns it off. The window title follows the page title. Control sizes come from
 * the form's Width and Height when InitializeComponent runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OpenNETCF.Windows.Forms;

namespace PocketBrowser
{
	public class BrowserForm: System.Windows.Forms.Form
	{
		private System.Windows.Forms.MainMenu mainMenu1;
		private OpenNETCF.Windows.Forms.WebBrowser webBrowser1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.Button btnGo;
		private System.Windows.Forms.TextBox txtUrl;

		public BrowserForm()
		{
			InitializeComponent();
		}

		public BrowserForm(string url)
		{
			InitializeComponent();
			// Set after InitializeComponent so it replaces the default URL; no page loads until Go
			// is clicked.
			txtUrl.Text = url;
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
		}

		
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.menuItem5 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.btnGo = new System.Windows.Forms.Button();
			this.txtUrl = new System.Windows.Forms.TextBox();
			this.webBrowser1 = new OpenNETCF.Windows.Forms.WebBrowser();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.MenuItems.Add(this.menuItem2);
			this.menuItem1.MenuItems.Add(this.menuItem3);
			this.menuItem1.MenuItems.Add(this.menuItem5);
			this.menuItem1.MenuItems.Add(this.menuItem4);
			this.menuItem1.Text = "Browser";
			// 
			// menuItem2
			// 
			this.menuItem2.Text = "Home";
			this.menuItem2.Click += new System.EventHandler(this.menuItem2_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Text = "Back";
			this.menuItem3.Click += new System.EventHandler(this.menuItem3_Click);
			// 
			// menuItem5
			// 
			this.menuItem5.Text = "-";
			// 
			// menuItem4
			// 
			this.menuItem4.Text = "Close";
			this.menuItem4.Click += new System.EventHandler(this.menuItem4_Click);
			// 
			// btnGo
			// 
			this.btnGo.Location = new System.Drawing.Point(this.Width - 40, 0);
			this.btnGo.Size = new System.Drawing.Size(40, 40);
			this.btnGo.Text = "Go";
			this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
			// 
			// txtUrl
			// 
			this.txtUrl.Size = new System.Drawing.Size(this.Width - 40, 40);
			this.txtUrl.Text = "http://www.google.com";
			// 
			// webBrowser1
			// 
			this.webBrowser1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.webBrowser1.EnableClearType = true;
			this.webBrowser1.Location = new System.Drawing.Point(0, 40);
			this.webBrowser1.Size = new System.Drawing.Size(this.Width, this.Height - 90);
			this.webBrowser1.Text = "webBrowser1";
			this.webBrowser1.Url = null;
			this.webBrowser1.DocumentTitleChanged += new System.EventHandler(this.webBrowser1_DocumentTitleChanged);
			this.webBrowser1.DocumentCompleted += new OpenNETCF.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.webBrowser1_DocumentCompleted);
			this.webBrowser1.Navigating += new OpenNETCF.Windows.Forms.WebBrowserNavigatingEventHandler(this.webBrowser1_Navigating);
			
			// 
			// BrowserForm
			// 
			this.Controls.Add(this.webBrowser1);
			this.Controls.Add(this.txtUrl);
			this.Controls.Add(this.btnGo);
			this.Font = new System.Drawing.Font("Tahoma", 11F, System.Drawing.FontStyle.Regular);
			this.Menu = this.mainMenu1;
			this.Text = "Facebook Authorisation (Scan to close after authorisation)";
		}
		
		private void btnGo_Click(object sender, System.EventArgs e)
		{
			webBrowser1.Navigate(txtUrl.Text);
		}

		private void webBrowser1_DocumentCompleted(object sender, OpenNETCF.Windows.Forms.WebBrowserDocumentCompletedEventArgs e)
		{
			Cursor.Current = Cursors.Default;
		}

		private void webBrowser1_Navigating(object sender, OpenNETCF.Windows.Forms.WebBrowserNavigatingEventArgs e)
		{
			Cursor.Current = Cursors.WaitCursor;
		}

		private void webBrowser1_DocumentTitleChanged(object sender, EventArgs e)
		{
			// Overwrites the caption set in InitializeComponent whenever the page reports a new
			// title.
			this.Text = webBrowser1.DocumentTitle;
		}


		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			webBrowser1.GoHome();
		}

		private void menuItem3_Click(object sender, System.EventArgs e)
		{
			webBrowser1.GoBack();
		}

		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

	}
}
