namespace FacebookUtil.FbTab_Forms
{
    partial class SettingsLaunchPage
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuApply = new System.Windows.Forms.MenuItem();
            this.menuCancel = new System.Windows.Forms.MenuItem();
            this.textBoxArgs = new System.Windows.Forms.TextBox();
            this.textBoxPath = new System.Windows.Forms.TextBox();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labelArgs = new System.Windows.Forms.Label();
            this.labelPath = new System.Windows.Forms.Label();
            this.labelName = new System.Windows.Forms.Label();
            this.buttonBrowsePath = new System.Windows.Forms.Button();
            this.openFileDialogPath = new System.Windows.Forms.OpenFileDialog();
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuApply);
            this.mainMenu1.MenuItems.Add(this.menuCancel);
            // 
            // menuApply
            // 
            this.menuApply.Enabled = false;
            this.menuApply.Text = "Apply";
            this.menuApply.Click += new System.EventHandler(this.menuApply_Click);
            // 
            // menuCancel
            // 
            this.menuCancel.Text = "Cancel";
            this.menuCancel.Click += new System.EventHandler(this.menuCancel_Click);
            // 
            // textBoxArgs
            // 
            this.textBoxArgs.Location = new System.Drawing.Point(3, 163);
            this.textBoxArgs.Name = "textBoxArgs";
            this.textBoxArgs.Size = new System.Drawing.Size(234, 25);
            this.textBoxArgs.TabIndex = 1;
            this.textBoxArgs.TextChanged += new System.EventHandler(this.textBoxArgs_TextChanged);
            // 
            // textBoxPath
            // 
            this.textBoxPath.Location = new System.Drawing.Point(3, 112);
            this.textBoxPath.Name = "textBoxPath";
            this.textBoxPath.Size = new System.Drawing.Size(234, 25);
            this.textBoxPath.TabIndex = 1;
            this.textBoxPath.TextChanged += new System.EventHandler(this.textBoxPath_TextChanged);
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(3, 38);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(234, 25);
            this.textBoxName.TabIndex = 1;
            this.textBoxName.TextChanged += new System.EventHandler(this.textBoxName_TextChanged);
            // 
            // labelArgs
            // 
            this.labelArgs.Location = new System.Drawing.Point(3, 140);
            this.labelArgs.Name = "labelArgs";
            this.labelArgs.Size = new System.Drawing.Size(234, 20);
            this.labelArgs.Text = "Args:";
            // 
            // labelPath
            // 
            this.labelPath.Location = new System.Drawing.Point(3, 89);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(150, 20);
            this.labelPath.Text = "Path:";
            // 
            // labelName
            // 
            this.labelName.Location = new System.Drawing.Point(3, 15);
            this.labelName.Name = "labelName";
            this.labelName.Size = new System.Drawing.Size(234, 20);
            this.labelName.Text = "Name:";
            // 
            // buttonBrowsePath
            // 
            this.buttonBrowsePath.Location = new System.Drawing.Point(157, 89);
            this.buttonBrowsePath.Name = "buttonBrowsePath";
            this.buttonBrowsePath.Size = new System.Drawing.Size(80, 20);
            this.buttonBrowsePath.TabIndex = 3;
            this.buttonBrowsePath.Text = "Browse...";
            this.buttonBrowsePath.Click += new System.EventHandler(this.buttonBrowsePath_Click);
            // 
            // openFileDialogPath
            // 
            this.openFileDialogPath.FileName = "Select exe";
            this.openFileDialogPath.Filter = "Exe files|*.exe|All files|*.*";
            // 
            // SettingsLaunchPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.buttonBrowsePath);
            this.Controls.Add(this.labelName);
            this.Controls.Add(this.labelPath);
            this.Controls.Add(this.labelArgs);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.textBoxPath);
            this.Controls.Add(this.textBoxArgs);
            this.Menu = this.mainMenu1;
            this.Name = "SettingsLaunchPage";
            this.Text = "SettingsLaunchPage";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.TextBox textBoxArgs;
        private System.Windows.Forms.TextBox textBoxPath;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.Label labelArgs;
        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.Button buttonBrowsePath;
        private System.Windows.Forms.MenuItem menuApply;
        private System.Windows.Forms.MenuItem menuCancel;
        private System.Windows.Forms.OpenFileDialog openFileDialogPath;
    }
}
