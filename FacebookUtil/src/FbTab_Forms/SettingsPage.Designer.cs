namespace FacebookUtil.FbTab_Forms
{
    partial class SettingsPage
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuApply = new System.Windows.Forms.MenuItem();
            this.menuExit = new System.Windows.Forms.MenuItem();
            this.comboSelApp = new System.Windows.Forms.ComboBox();
            this.comboSelWeb = new System.Windows.Forms.ComboBox();
            this.textSelWebText = new System.Windows.Forms.Label();
            this.textSelAppText = new System.Windows.Forms.Label();
            this.textAppCommand = new System.Windows.Forms.Label();
            this.textWebCommand = new System.Windows.Forms.Label();
            this.checkAutoUpdate = new System.Windows.Forms.CheckBox();
            this.numericUpdateInterval = new System.Windows.Forms.NumericUpDown();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonEditApp = new System.Windows.Forms.Button();
            this.buttonEditWeb = new System.Windows.Forms.Button();
            this.tabControlSettings = new System.Windows.Forms.TabControl();
            this.tabUpdateTimer = new System.Windows.Forms.TabPage();
            this.checkHTCAutoUpdate = new System.Windows.Forms.CheckBox();
            this.checkRoaming = new System.Windows.Forms.CheckBox();
            this.mySenseCheck = new StedySoft.SenseSDK.SenseCheckboxControl();
            this.tabApp = new System.Windows.Forms.TabPage();
            this.buttonAddApp = new System.Windows.Forms.Button();
            this.buttonDeleteApp = new System.Windows.Forms.Button();
            this.tabWeb = new System.Windows.Forms.TabPage();
            this.buttonDeleteWeb = new System.Windows.Forms.Button();
            this.buttonAddWeb = new System.Windows.Forms.Button();
            this.tabAuth = new System.Windows.Forms.TabPage();
            this.comboDisplayType = new System.Windows.Forms.ComboBox();
            this.checkFbPReadStream = new System.Windows.Forms.CheckBox();
            this.checkFbPOffline = new System.Windows.Forms.CheckBox();
            this.checkFbPPost = new System.Windows.Forms.CheckBox();
            this.textPermissions = new System.Windows.Forms.TextBox();
            this.buttonAuth = new System.Windows.Forms.Button();
            this.tabPaths = new System.Windows.Forms.TabPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelMsFbTidyCache = new System.Windows.Forms.Label();
            this.numMsFbTidyCache = new System.Windows.Forms.NumericUpDown();
            this.textMsFbCache = new System.Windows.Forms.TextBox();
            this.labelMsFbCache = new System.Windows.Forms.Label();
            this.buttonMsFbCacheClear = new System.Windows.Forms.Button();
            this.buttonOnlineAlbumClear = new System.Windows.Forms.Button();
            this.buttonFbUtilUpdate = new System.Windows.Forms.Button();
            this.buttonImageCacheClear = new System.Windows.Forms.Button();
            this.textFbUtilExe = new System.Windows.Forms.TextBox();
            this.labelFbUtilExe = new System.Windows.Forms.Label();
            this.textOnlineAlbum = new System.Windows.Forms.TextBox();
            this.labelOnlineAlbum = new System.Windows.Forms.Label();
            this.textImageCache = new System.Windows.Forms.TextBox();
            this.labelImageCache = new System.Windows.Forms.Label();
            this.textCurrentFbUtilExe = new System.Windows.Forms.TextBox();
            this.tabAdvanced = new System.Windows.Forms.TabPage();
            this.labelLang = new System.Windows.Forms.Label();
            this.comboLanguage = new System.Windows.Forms.ComboBox();
            this.checkAdvSettings = new System.Windows.Forms.CheckBox();
            this.tabControlSettings.SuspendLayout();
            this.tabUpdateTimer.SuspendLayout();
            this.tabApp.SuspendLayout();
            this.tabWeb.SuspendLayout();
            this.tabAuth.SuspendLayout();
            this.tabPaths.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabAdvanced.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuApply);
            this.mainMenu1.MenuItems.Add(this.menuExit);
            // 
            // menuApply
            // 
            this.menuApply.Enabled = false;
            this.menuApply.Text = "Apply";
            this.menuApply.Click += new System.EventHandler(this.menuApply_Click);
            // 
            // menuExit
            // 
            this.menuExit.Text = "Exit";
            this.menuExit.Click += new System.EventHandler(this.menuExit_Click);
            // 
            // comboSelApp
            // 
            this.comboSelApp.Location = new System.Drawing.Point(7, 27);
            this.comboSelApp.Name = "comboSelApp";
            this.comboSelApp.Size = new System.Drawing.Size(226, 26);
            this.comboSelApp.TabIndex = 0;
            this.comboSelApp.SelectedIndexChanged += new System.EventHandler(this.comboSelApp_SelectedIndexChanged);
            // 
            // comboSelWeb
            // 
            this.comboSelWeb.Location = new System.Drawing.Point(7, 27);
            this.comboSelWeb.Name = "comboSelWeb";
            this.comboSelWeb.Size = new System.Drawing.Size(226, 26);
            this.comboSelWeb.TabIndex = 0;
            this.comboSelWeb.SelectedIndexChanged += new System.EventHandler(this.comboSelWeb_SelectedIndexChanged);
            // 
            // textSelWebText
            // 
            this.textSelWebText.Location = new System.Drawing.Point(7, 4);
            this.textSelWebText.Name = "textSelWebText";
            this.textSelWebText.Size = new System.Drawing.Size(213, 20);
            this.textSelWebText.Text = "Select Facebook Webpage:";
            // 
            // textSelAppText
            // 
            this.textSelAppText.Location = new System.Drawing.Point(7, 4);
            this.textSelAppText.Name = "textSelAppText";
            this.textSelAppText.Size = new System.Drawing.Size(213, 20);
            this.textSelAppText.Text = "Select Facebook Application:";
            // 
            // textAppCommand
            // 
            this.textAppCommand.Location = new System.Drawing.Point(7, 88);
            this.textAppCommand.Name = "textAppCommand";
            this.textAppCommand.Size = new System.Drawing.Size(226, 59);
            // 
            // textWebCommand
            // 
            this.textWebCommand.Location = new System.Drawing.Point(7, 106);
            this.textWebCommand.Name = "textWebCommand";
            this.textWebCommand.Size = new System.Drawing.Size(226, 65);
            // 
            // checkAutoUpdate
            // 
            this.checkAutoUpdate.Location = new System.Drawing.Point(7, 16);
            this.checkAutoUpdate.Name = "checkAutoUpdate";
            this.checkAutoUpdate.Size = new System.Drawing.Size(213, 20);
            this.checkAutoUpdate.TabIndex = 5;
            this.checkAutoUpdate.Text = "Enable Auto Update Timer";
            this.checkAutoUpdate.CheckStateChanged += new System.EventHandler(this.checkAutoUpdate_CheckStateChanged);
            // 
            // numericUpdateInterval
            // 
            this.numericUpdateInterval.Location = new System.Drawing.Point(7, 68);
            this.numericUpdateInterval.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            this.numericUpdateInterval.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericUpdateInterval.Name = "numericUpdateInterval";
            this.numericUpdateInterval.Size = new System.Drawing.Size(60, 26);
            this.numericUpdateInterval.TabIndex = 6;
            this.numericUpdateInterval.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.numericUpdateInterval.ValueChanged += new System.EventHandler(this.numericUpdateInterval_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(7, 39);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(213, 26);
            this.label1.Text = "Update Interval in mins";
            // 
            // buttonEditApp
            // 
            this.buttonEditApp.Location = new System.Drawing.Point(195, 59);
            this.buttonEditApp.Name = "buttonEditApp";
            this.buttonEditApp.Size = new System.Drawing.Size(38, 26);
            this.buttonEditApp.TabIndex = 11;
            this.buttonEditApp.Text = "Edit";
            this.buttonEditApp.Click += new System.EventHandler(this.buttonEditApp_Click);
            // 
            // buttonEditWeb
            // 
            this.buttonEditWeb.Location = new System.Drawing.Point(195, 59);
            this.buttonEditWeb.Name = "buttonEditWeb";
            this.buttonEditWeb.Size = new System.Drawing.Size(38, 26);
            this.buttonEditWeb.TabIndex = 11;
            this.buttonEditWeb.Text = "Edit";
            this.buttonEditWeb.Click += new System.EventHandler(this.buttonEditWeb_Click);
            // 
            // tabControlSettings
            // 
            this.tabControlSettings.Controls.Add(this.tabUpdateTimer);
            this.tabControlSettings.Controls.Add(this.tabApp);
            this.tabControlSettings.Controls.Add(this.tabWeb);
            this.tabControlSettings.Controls.Add(this.tabAuth);
            this.tabControlSettings.Controls.Add(this.tabPaths);
            this.tabControlSettings.Controls.Add(this.tabAdvanced);
            this.tabControlSettings.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlSettings.Location = new System.Drawing.Point(0, 0);
            this.tabControlSettings.Name = "tabControlSettings";
            this.tabControlSettings.SelectedIndex = 0;
            this.tabControlSettings.Size = new System.Drawing.Size(240, 268);
            this.tabControlSettings.TabIndex = 17;
            // 
            // tabUpdateTimer
            // 
            this.tabUpdateTimer.Controls.Add(this.checkHTCAutoUpdate);
            this.tabUpdateTimer.Controls.Add(this.checkRoaming);
            this.tabUpdateTimer.Controls.Add(this.checkAutoUpdate);
            this.tabUpdateTimer.Controls.Add(this.label1);
            this.tabUpdateTimer.Controls.Add(this.numericUpdateInterval);
            this.tabUpdateTimer.Controls.Add(this.mySenseCheck);
            this.tabUpdateTimer.Location = new System.Drawing.Point(0, 0);
            this.tabUpdateTimer.Name = "tabUpdateTimer";
            this.tabUpdateTimer.Size = new System.Drawing.Size(240, 241);
            this.tabUpdateTimer.Text = "Timer";
            // 
            // checkHTCAutoUpdate
            // 
            this.checkHTCAutoUpdate.Location = new System.Drawing.Point(8, 162);
            this.checkHTCAutoUpdate.Name = "checkHTCAutoUpdate";
            this.checkHTCAutoUpdate.Size = new System.Drawing.Size(225, 20);
            this.checkHTCAutoUpdate.TabIndex = 9;
            this.checkHTCAutoUpdate.Text = "Enable HTC 2 Hour Update";
            this.checkHTCAutoUpdate.Visible = false;
            this.checkHTCAutoUpdate.CheckStateChanged += new System.EventHandler(this.checkHTCAutoUpdate_CheckStateChanged);
            // 
            // checkRoaming
            // 
            this.checkRoaming.Location = new System.Drawing.Point(7, 135);
            this.checkRoaming.Name = "checkRoaming";
            this.checkRoaming.Size = new System.Drawing.Size(226, 20);
            this.checkRoaming.TabIndex = 8;
            this.checkRoaming.Text = "IDS_CONNECTSETTING_ROAMING";
            this.checkRoaming.CheckStateChanged += new System.EventHandler(this.checkRoaming_CheckStateChanged);
            // 
            // mySenseCheck
            // 
            this.mySenseCheck.Location = new System.Drawing.Point(7, 100);
            this.mySenseCheck.Name = "mySenseCheck";
            this.mySenseCheck.Size = new System.Drawing.Size(0, 0);
            this.mySenseCheck.Status = StedySoft.SenseSDK.ItemStatus.On;
            this.mySenseCheck.TabIndex = 7;
            this.mySenseCheck.Text = "Sense CheckBox";
            // 
            // tabApp
            // 
            this.tabApp.Controls.Add(this.buttonAddApp);
            this.tabApp.Controls.Add(this.buttonDeleteApp);
            this.tabApp.Controls.Add(this.textSelAppText);
            this.tabApp.Controls.Add(this.comboSelApp);
            this.tabApp.Controls.Add(this.buttonEditApp);
            this.tabApp.Controls.Add(this.textAppCommand);
            this.tabApp.Location = new System.Drawing.Point(0, 0);
            this.tabApp.Name = "tabApp";
            this.tabApp.Size = new System.Drawing.Size(232, 239);
            this.tabApp.Text = "Apps";
            // 
            // buttonAddApp
            // 
            this.buttonAddApp.Location = new System.Drawing.Point(7, 59);
            this.buttonAddApp.Name = "buttonAddApp";
            this.buttonAddApp.Size = new System.Drawing.Size(42, 26);
            this.buttonAddApp.TabIndex = 16;
            this.buttonAddApp.Text = "Add";
            this.buttonAddApp.Click += new System.EventHandler(this.buttonAddApp_Click);
            // 
            // buttonDeleteApp
            // 
            this.buttonDeleteApp.Location = new System.Drawing.Point(55, 59);
            this.buttonDeleteApp.Name = "buttonDeleteApp";
            this.buttonDeleteApp.Size = new System.Drawing.Size(42, 26);
            this.buttonDeleteApp.TabIndex = 13;
            this.buttonDeleteApp.Text = "Del";
            this.buttonDeleteApp.Click += new System.EventHandler(this.buttonDeleteApp_Click);
            // 
            // tabWeb
            // 
            this.tabWeb.Controls.Add(this.buttonDeleteWeb);
            this.tabWeb.Controls.Add(this.buttonAddWeb);
            this.tabWeb.Controls.Add(this.textSelWebText);
            this.tabWeb.Controls.Add(this.buttonEditWeb);
            this.tabWeb.Controls.Add(this.comboSelWeb);
            this.tabWeb.Controls.Add(this.textWebCommand);
            this.tabWeb.Location = new System.Drawing.Point(0, 0);
            this.tabWeb.Name = "tabWeb";
            this.tabWeb.Size = new System.Drawing.Size(232, 239);
            this.tabWeb.Text = "Web";
            // 
            // buttonDeleteWeb
            // 
            this.buttonDeleteWeb.Location = new System.Drawing.Point(55, 59);
            this.buttonDeleteWeb.Name = "buttonDeleteWeb";
            this.buttonDeleteWeb.Size = new System.Drawing.Size(42, 26);
            this.buttonDeleteWeb.TabIndex = 18;
            this.buttonDeleteWeb.Text = "Del";
            this.buttonDeleteWeb.Click += new System.EventHandler(this.buttonDeleteWeb_Click);
            // 
            // buttonAddWeb
            // 
            this.buttonAddWeb.Location = new System.Drawing.Point(7, 59);
            this.buttonAddWeb.Name = "buttonAddWeb";
            this.buttonAddWeb.Size = new System.Drawing.Size(42, 26);
            this.buttonAddWeb.TabIndex = 17;
            this.buttonAddWeb.Text = "Add";
            this.buttonAddWeb.Click += new System.EventHandler(this.buttonAddWeb_Click);
            // 
            // tabAuth
            // 
            this.tabAuth.Controls.Add(this.comboDisplayType);
            this.tabAuth.Controls.Add(this.checkFbPReadStream);
            this.tabAuth.Controls.Add(this.checkFbPOffline);
            this.tabAuth.Controls.Add(this.checkFbPPost);
            this.tabAuth.Controls.Add(this.textPermissions);
            this.tabAuth.Controls.Add(this.buttonAuth);
            this.tabAuth.Location = new System.Drawing.Point(0, 0);
            this.tabAuth.Name = "tabAuth";
            this.tabAuth.Size = new System.Drawing.Size(240, 241);
            this.tabAuth.Text = "FbApi";
            // 
            // comboDisplayType
            // 
            this.comboDisplayType.Items.Add("Desktop - Normal");
            this.comboDisplayType.Items.Add("Desktop - PopUp");
            this.comboDisplayType.Items.Add("Mobile - WAP");
            this.comboDisplayType.Items.Add("Mobile - Touch");
            this.comboDisplayType.Location = new System.Drawing.Point(11, 43);
            this.comboDisplayType.Name = "comboDisplayType";
            this.comboDisplayType.Size = new System.Drawing.Size(217, 26);
            this.comboDisplayType.TabIndex = 4;
            // 
            // checkFbPReadStream
            // 
            this.checkFbPReadStream.Checked = true;
            this.checkFbPReadStream.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFbPReadStream.Location = new System.Drawing.Point(11, 188);
            this.checkFbPReadStream.Name = "checkFbPReadStream";
            this.checkFbPReadStream.Size = new System.Drawing.Size(217, 20);
            this.checkFbPReadStream.TabIndex = 3;
            this.checkFbPReadStream.Text = "Read Feeds";
            // 
            // checkFbPOffline
            // 
            this.checkFbPOffline.Checked = true;
            this.checkFbPOffline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFbPOffline.Location = new System.Drawing.Point(11, 162);
            this.checkFbPOffline.Name = "checkFbPOffline";
            this.checkFbPOffline.Size = new System.Drawing.Size(217, 20);
            this.checkFbPOffline.TabIndex = 2;
            this.checkFbPOffline.Text = "Offline Access";
            // 
            // checkFbPPost
            // 
            this.checkFbPPost.Checked = true;
            this.checkFbPPost.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkFbPPost.Location = new System.Drawing.Point(11, 136);
            this.checkFbPPost.Name = "checkFbPPost";
            this.checkFbPPost.Size = new System.Drawing.Size(217, 20);
            this.checkFbPPost.TabIndex = 2;
            this.checkFbPPost.Text = "Status Update";
            // 
            // textPermissions
            // 
            this.textPermissions.Location = new System.Drawing.Point(11, 75);
            this.textPermissions.Multiline = true;
            this.textPermissions.Name = "textPermissions";
            this.textPermissions.Size = new System.Drawing.Size(217, 55);
            this.textPermissions.TabIndex = 1;
            // 
            // buttonAuth
            // 
            this.buttonAuth.Location = new System.Drawing.Point(11, 9);
            this.buttonAuth.Name = "buttonAuth";
            this.buttonAuth.Size = new System.Drawing.Size(217, 27);
            this.buttonAuth.TabIndex = 0;
            this.buttonAuth.Text = "Authorise";
            this.buttonAuth.Click += new System.EventHandler(this.buttonAuth_Click);
            // 
            // tabPaths
            // 
            this.tabPaths.Controls.Add(this.panel1);
            this.tabPaths.Location = new System.Drawing.Point(0, 0);
            this.tabPaths.Name = "tabPaths";
            this.tabPaths.Size = new System.Drawing.Size(240, 241);
            this.tabPaths.Text = "Paths";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.labelMsFbTidyCache);
            this.panel1.Controls.Add(this.numMsFbTidyCache);
            this.panel1.Controls.Add(this.textMsFbCache);
            this.panel1.Controls.Add(this.labelMsFbCache);
            this.panel1.Controls.Add(this.buttonMsFbCacheClear);
            this.panel1.Controls.Add(this.buttonOnlineAlbumClear);
            this.panel1.Controls.Add(this.buttonFbUtilUpdate);
            this.panel1.Controls.Add(this.buttonImageCacheClear);
            this.panel1.Controls.Add(this.textFbUtilExe);
            this.panel1.Controls.Add(this.labelFbUtilExe);
            this.panel1.Controls.Add(this.textOnlineAlbum);
            this.panel1.Controls.Add(this.labelOnlineAlbum);
            this.panel1.Controls.Add(this.textImageCache);
            this.panel1.Controls.Add(this.labelImageCache);
            this.panel1.Controls.Add(this.textCurrentFbUtilExe);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(240, 241);
            // 
            // labelMsFbTidyCache
            // 
            this.labelMsFbTidyCache.Location = new System.Drawing.Point(51, 281);
            this.labelMsFbTidyCache.Name = "labelMsFbTidyCache";
            this.labelMsFbTidyCache.Size = new System.Drawing.Size(131, 20);
            this.labelMsFbTidyCache.Text = "Days Till Cleared";
            // 
            // numMsFbTidyCache
            // 
            this.numMsFbTidyCache.Location = new System.Drawing.Point(3, 281);
            this.numMsFbTidyCache.Maximum = new decimal(new int[] {
            28,
            0,
            0,
            0});
            this.numMsFbTidyCache.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numMsFbTidyCache.Name = "numMsFbTidyCache";
            this.numMsFbTidyCache.Size = new System.Drawing.Size(42, 26);
            this.numMsFbTidyCache.TabIndex = 26;
            this.numMsFbTidyCache.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // textMsFbCache
            // 
            this.textMsFbCache.Location = new System.Drawing.Point(3, 248);
            this.textMsFbCache.Name = "textMsFbCache";
            this.textMsFbCache.Size = new System.Drawing.Size(212, 25);
            this.textMsFbCache.TabIndex = 25;
            // 
            // labelMsFbCache
            // 
            this.labelMsFbCache.Location = new System.Drawing.Point(4, 225);
            this.labelMsFbCache.Name = "labelMsFbCache";
            this.labelMsFbCache.Size = new System.Drawing.Size(158, 20);
            this.labelMsFbCache.Text = "MS Fb Image Cache";
            // 
            // buttonMsFbCacheClear
            // 
            this.buttonMsFbCacheClear.Location = new System.Drawing.Point(167, 223);
            this.buttonMsFbCacheClear.Name = "buttonMsFbCacheClear";
            this.buttonMsFbCacheClear.Size = new System.Drawing.Size(48, 20);
            this.buttonMsFbCacheClear.TabIndex = 21;
            this.buttonMsFbCacheClear.Text = "Clear";
            // 
            // buttonOnlineAlbumClear
            // 
            this.buttonOnlineAlbumClear.Location = new System.Drawing.Point(167, 160);
            this.buttonOnlineAlbumClear.Name = "buttonOnlineAlbumClear";
            this.buttonOnlineAlbumClear.Size = new System.Drawing.Size(48, 20);
            this.buttonOnlineAlbumClear.TabIndex = 21;
            this.buttonOnlineAlbumClear.Text = "Clear";
            // 
            // buttonFbUtilUpdate
            // 
            this.buttonFbUtilUpdate.Location = new System.Drawing.Point(4, 63);
            this.buttonFbUtilUpdate.Name = "buttonFbUtilUpdate";
            this.buttonFbUtilUpdate.Size = new System.Drawing.Size(63, 20);
            this.buttonFbUtilUpdate.TabIndex = 21;
            this.buttonFbUtilUpdate.Text = "Update";
            this.buttonFbUtilUpdate.Visible = false;
            this.buttonFbUtilUpdate.Click += new System.EventHandler(this.buttonFbUtilUpdate_Click);
            // 
            // buttonImageCacheClear
            // 
            this.buttonImageCacheClear.Location = new System.Drawing.Point(168, 100);
            this.buttonImageCacheClear.Name = "buttonImageCacheClear";
            this.buttonImageCacheClear.Size = new System.Drawing.Size(48, 20);
            this.buttonImageCacheClear.TabIndex = 21;
            this.buttonImageCacheClear.Text = "Clear";
            // 
            // textFbUtilExe
            // 
            this.textFbUtilExe.Location = new System.Drawing.Point(4, 32);
            this.textFbUtilExe.Name = "textFbUtilExe";
            this.textFbUtilExe.ReadOnly = true;
            this.textFbUtilExe.Size = new System.Drawing.Size(212, 25);
            this.textFbUtilExe.TabIndex = 20;
            // 
            // labelFbUtilExe
            // 
            this.labelFbUtilExe.Location = new System.Drawing.Point(3, 9);
            this.labelFbUtilExe.Name = "labelFbUtilExe";
            this.labelFbUtilExe.Size = new System.Drawing.Size(143, 20);
            this.labelFbUtilExe.Text = "Facebook Utility";
            // 
            // textOnlineAlbum
            // 
            this.textOnlineAlbum.Location = new System.Drawing.Point(3, 183);
            this.textOnlineAlbum.Name = "textOnlineAlbum";
            this.textOnlineAlbum.Size = new System.Drawing.Size(212, 25);
            this.textOnlineAlbum.TabIndex = 18;
            // 
            // labelOnlineAlbum
            // 
            this.labelOnlineAlbum.Location = new System.Drawing.Point(3, 160);
            this.labelOnlineAlbum.Name = "labelOnlineAlbum";
            this.labelOnlineAlbum.Size = new System.Drawing.Size(181, 20);
            this.labelOnlineAlbum.Text = "Online Album";
            // 
            // textImageCache
            // 
            this.textImageCache.Location = new System.Drawing.Point(3, 123);
            this.textImageCache.Name = "textImageCache";
            this.textImageCache.Size = new System.Drawing.Size(213, 25);
            this.textImageCache.TabIndex = 16;
            // 
            // labelImageCache
            // 
            this.labelImageCache.Location = new System.Drawing.Point(3, 100);
            this.labelImageCache.Name = "labelImageCache";
            this.labelImageCache.Size = new System.Drawing.Size(159, 20);
            this.labelImageCache.Text = "Image Cache";
            // 
            // textCurrentFbUtilExe
            // 
            this.textCurrentFbUtilExe.Location = new System.Drawing.Point(73, 63);
            this.textCurrentFbUtilExe.Name = "textCurrentFbUtilExe";
            this.textCurrentFbUtilExe.ReadOnly = true;
            this.textCurrentFbUtilExe.Size = new System.Drawing.Size(143, 25);
            this.textCurrentFbUtilExe.TabIndex = 14;
            this.textCurrentFbUtilExe.Visible = false;
            // 
            // tabAdvanced
            // 
            this.tabAdvanced.Controls.Add(this.labelLang);
            this.tabAdvanced.Controls.Add(this.comboLanguage);
            this.tabAdvanced.Controls.Add(this.checkAdvSettings);
            this.tabAdvanced.Location = new System.Drawing.Point(0, 0);
            this.tabAdvanced.Name = "tabAdvanced";
            this.tabAdvanced.Size = new System.Drawing.Size(232, 239);
            this.tabAdvanced.Text = "Advanced";
            // 
            // labelLang
            // 
            this.labelLang.Location = new System.Drawing.Point(7, 33);
            this.labelLang.Name = "labelLang";
            this.labelLang.Size = new System.Drawing.Size(225, 20);
            this.labelLang.Text = "App Language Setting:";
            // 
            // comboLanguage
            // 
            this.comboLanguage.Location = new System.Drawing.Point(7, 56);
            this.comboLanguage.Name = "comboLanguage";
            this.comboLanguage.Size = new System.Drawing.Size(225, 26);
            this.comboLanguage.TabIndex = 1;
            this.comboLanguage.SelectedIndexChanged += new System.EventHandler(this.comboLanguage_SelectedIndexChanged);
            // 
            // checkAdvSettings
            // 
            this.checkAdvSettings.Location = new System.Drawing.Point(8, 8);
            this.checkAdvSettings.Name = "checkAdvSettings";
            this.checkAdvSettings.Size = new System.Drawing.Size(225, 20);
            this.checkAdvSettings.TabIndex = 0;
            this.checkAdvSettings.Text = "Advanced Settings";
            this.checkAdvSettings.CheckStateChanged += new System.EventHandler(this.checkAdvSettings_CheckStateChanged);
            // 
            // SettingsPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tabControlSettings);
            this.KeyPreview = true;
            this.Menu = this.mainMenu1;
            this.Name = "SettingsPage";
            this.Text = "Settings";
            this.Load += new System.EventHandler(this.SettingsPage_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.SettingsPage_KeyDown);
            this.tabControlSettings.ResumeLayout(false);
            this.tabUpdateTimer.ResumeLayout(false);
            this.tabApp.ResumeLayout(false);
            this.tabWeb.ResumeLayout(false);
            this.tabAuth.ResumeLayout(false);
            this.tabPaths.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabAdvanced.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.MenuItem menuApply;
        private System.Windows.Forms.ComboBox comboSelApp;
        private System.Windows.Forms.ComboBox comboSelWeb;
        private System.Windows.Forms.Label textSelWebText;
        private System.Windows.Forms.Label textSelAppText;
        private System.Windows.Forms.Label textAppCommand;
        private System.Windows.Forms.Label textWebCommand;
        private System.Windows.Forms.CheckBox checkAutoUpdate;
        private System.Windows.Forms.NumericUpDown numericUpdateInterval;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.MenuItem menuExit;
        private System.Windows.Forms.Button buttonEditApp;
        private System.Windows.Forms.Button buttonEditWeb;
        private System.Windows.Forms.TabControl tabControlSettings;
        private System.Windows.Forms.TabPage tabUpdateTimer;
        private System.Windows.Forms.TabPage tabApp;
        private System.Windows.Forms.TabPage tabWeb;
        private System.Windows.Forms.Button buttonDeleteApp;
        private System.Windows.Forms.Button buttonAddApp;
        private System.Windows.Forms.Button buttonAddWeb;
        private System.Windows.Forms.Button buttonDeleteWeb;
        private System.Windows.Forms.TabPage tabAdvanced;
        private System.Windows.Forms.CheckBox checkAdvSettings;
        private StedySoft.SenseSDK.SenseCheckboxControl mySenseCheck;
        private System.Windows.Forms.CheckBox checkRoaming;
        private System.Windows.Forms.CheckBox checkHTCAutoUpdate;
        private System.Windows.Forms.Label labelLang;
        private System.Windows.Forms.ComboBox comboLanguage;
        private System.Windows.Forms.TabPage tabAuth;
        private System.Windows.Forms.TextBox textPermissions;
        private System.Windows.Forms.Button buttonAuth;
        private System.Windows.Forms.CheckBox checkFbPReadStream;
        private System.Windows.Forms.CheckBox checkFbPOffline;
        private System.Windows.Forms.CheckBox checkFbPPost;
        private System.Windows.Forms.TabPage tabPaths;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelOnlineAlbum;
        private System.Windows.Forms.TextBox textImageCache;
        private System.Windows.Forms.Label labelImageCache;
        private System.Windows.Forms.TextBox textCurrentFbUtilExe;
        private System.Windows.Forms.TextBox textFbUtilExe;
        private System.Windows.Forms.Label labelFbUtilExe;
        private System.Windows.Forms.TextBox textOnlineAlbum;
        private System.Windows.Forms.Button buttonOnlineAlbumClear;
        private System.Windows.Forms.Button buttonFbUtilUpdate;
        private System.Windows.Forms.Button buttonImageCacheClear;
        private System.Windows.Forms.Label labelMsFbCache;
        private System.Windows.Forms.TextBox textMsFbCache;
        private System.Windows.Forms.Label labelMsFbTidyCache;
        private System.Windows.Forms.NumericUpDown numMsFbTidyCache;
        private System.Windows.Forms.Button buttonMsFbCacheClear;
        private System.Windows.Forms.ComboBox comboDisplayType;
    }
}
