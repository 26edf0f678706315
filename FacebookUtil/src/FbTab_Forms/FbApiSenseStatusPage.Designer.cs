namespace FacebookUtil.FbTab_Forms
{
    partial class FbApiSenseStatusPage
    {
        private System.ComponentModel.IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuExit = new System.Windows.Forms.MenuItem();
            this.sip = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.Add(this.menuExit);
            // 
            // menuExit
            // 
            this.menuExit.Text = "Back";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // FbApiSenseStatusPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Menu = this.mainMenu;
            this.Name = "FbApiSenseStatusPage";
            this.Text = "Facebook";
            this.Load += new System.EventHandler(this.FbApiSenseStatusPage_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuExit;
        private System.Windows.Forms.TextBox textBox1;
        private Microsoft.WindowsCE.Forms.InputPanel sip;
        private StedySoft.SenseSDK.SenseListControl senseList;
        private StedySoft.SenseSDK.SenseHeaderControl senseHeader;
        private StedySoft.SenseSDK.SensePanelTextboxItem textStatus;
        private StedySoft.SenseSDK.SensePanelButtonItem buttonShare;
    }
}
