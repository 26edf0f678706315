namespace FacebookUtil
{
    partial class DebugPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code

        /// <summary>
        /// Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuRun = new System.Windows.Forms.MenuItem();
            this.menuExit = new System.Windows.Forms.MenuItem();
            this.comboBoxDebugSelection = new System.Windows.Forms.ComboBox();
            this.textDebugDetails = new System.Windows.Forms.Label();
            this.textCommandLineDetails = new System.Windows.Forms.Label();
            this.textAppExe = new System.Windows.Forms.Label();
            this.textAppArg = new System.Windows.Forms.Label();
            this.textDash = new System.Windows.Forms.Label();
            this.textDash2 = new System.Windows.Forms.Label();
            this.textAppArg2 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuRun);
            this.mainMenu1.MenuItems.Add(this.menuExit);
            // 
            // menuRun
            // 
            this.menuRun.Text = "Run";
            this.menuRun.Click += new System.EventHandler(this.menuRun_Click);
            // 
            // menuExit
            // 
            this.menuExit.Text = "Exit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // comboBoxDebugSelection
            // 
            this.comboBoxDebugSelection.Items.Add("Set My Update Status");
            this.comboBoxDebugSelection.Items.Add("Open Settings Page");
            this.comboBoxDebugSelection.Items.Add("Open Advanced Settings Page");
            this.comboBoxDebugSelection.Items.Add("Facebook Api -> Update Status");
            this.comboBoxDebugSelection.Items.Add("Facebook Api -> View Contact");
            this.comboBoxDebugSelection.Items.Add("Facebook Graph Api");
            this.comboBoxDebugSelection.Items.Add("Language Translations");
            this.comboBoxDebugSelection.Items.Add("Old Status");
            this.comboBoxDebugSelection.Items.Add("Old Settings");
            this.comboBoxDebugSelection.Location = new System.Drawing.Point(15, 49);
            this.comboBoxDebugSelection.Name = "comboBoxDebugSelection";
            this.comboBoxDebugSelection.Size = new System.Drawing.Size(209, 26);
            this.comboBoxDebugSelection.TabIndex = 0;
            this.comboBoxDebugSelection.SelectedIndexChanged += new System.EventHandler(this.comboBoxDebugSelection_SelectedIndexChanged);
            // 
            // textDebugDetails
            // 
            this.textDebugDetails.Location = new System.Drawing.Point(15, 10);
            this.textDebugDetails.Name = "textDebugDetails";
            this.textDebugDetails.Size = new System.Drawing.Size(209, 36);
            this.textDebugDetails.Text = "Select which mode you wish to debug:";
            // 
            // textCommandLineDetails
            // 
            this.textCommandLineDetails.Location = new System.Drawing.Point(15, 92);
            this.textCommandLineDetails.Name = "textCommandLineDetails";
            this.textCommandLineDetails.Size = new System.Drawing.Size(114, 20);
            this.textCommandLineDetails.Text = "Command Line:";
            // 
            // textAppExe
            // 
            this.textAppExe.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.textAppExe.Location = new System.Drawing.Point(15, 112);
            this.textAppExe.Name = "textAppExe";
            this.textAppExe.Size = new System.Drawing.Size(89, 20);
            this.textAppExe.Text = "FbUtil.exe";
            // 
            // textAppArg
            // 
            this.textAppArg.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.textAppArg.Location = new System.Drawing.Point(126, 112);
            this.textAppArg.Name = "textAppArg";
            this.textAppArg.Size = new System.Drawing.Size(98, 20);
            this.textAppArg.ParentChanged += new System.EventHandler(this.textAppArg_ParentChanged);
            // 
            // textDash
            // 
            this.textDash.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.textDash.Location = new System.Drawing.Point(112, 112);
            this.textDash.Name = "textDash";
            this.textDash.Size = new System.Drawing.Size(10, 20);
            this.textDash.Text = "-";
            this.textDash.Visible = false;
            // 
            // textDash2
            // 
            this.textDash2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.textDash2.Location = new System.Drawing.Point(112, 132);
            this.textDash2.Name = "textDash2";
            this.textDash2.Size = new System.Drawing.Size(10, 20);
            this.textDash2.Text = "-";
            this.textDash2.Visible = false;
            // 
            // textAppArg2
            // 
            this.textAppArg2.Font = new System.Drawing.Font("Courier New", 8F, System.Drawing.FontStyle.Bold);
            this.textAppArg2.Location = new System.Drawing.Point(126, 132);
            this.textAppArg2.Name = "textAppArg2";
            this.textAppArg2.Size = new System.Drawing.Size(98, 20);
            this.textAppArg2.ParentChanged += new System.EventHandler(this.textAppArg_ParentChanged);
            // 
            // DebugPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.textAppArg2);
            this.Controls.Add(this.textAppArg);
            this.Controls.Add(this.textDash2);
            this.Controls.Add(this.textDash);
            this.Controls.Add(this.textAppExe);
            this.Controls.Add(this.textCommandLineDetails);
            this.Controls.Add(this.textDebugDetails);
            this.Controls.Add(this.comboBoxDebugSelection);
            this.Menu = this.mainMenu1;
            this.Name = "DebugPage";
            this.Text = "DebugPage";
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.ComboBox comboBoxDebugSelection;
        private System.Windows.Forms.Label textDebugDetails;
        private System.Windows.Forms.MenuItem menuRun;
        private System.Windows.Forms.MenuItem menuExit;
        private System.Windows.Forms.Label textCommandLineDetails;
        private System.Windows.Forms.Label textAppExe;
        private System.Windows.Forms.Label textAppArg;
        private System.Windows.Forms.Label textDash;
        private System.Windows.Forms.Label textDash2;
        private System.Windows.Forms.Label textAppArg2;

    }
}
