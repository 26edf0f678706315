namespace FacebookUtil.FbTab_Forms
{
    partial class FbApiContactPage
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label labelFriendName;
        private System.Windows.Forms.Label labelStatus;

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
            this.labelFriendName = new System.Windows.Forms.Label();
            this.labelStatus = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labelFriendName
            // 
            this.labelFriendName.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelFriendName.Location = new System.Drawing.Point(4, 112);
            this.labelFriendName.Name = "labelFriendName";
            this.labelFriendName.Size = new System.Drawing.Size(233, 25);
            this.labelFriendName.Text = "labelFriendName";
            this.labelFriendName.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // labelStatus
            // 
            this.labelStatus.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.labelStatus.Location = new System.Drawing.Point(4, 137);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(233, 51);
            this.labelStatus.Text = "labelStatus";
            this.labelStatus.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // FbApiContactPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.MidnightBlue;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.labelStatus);
            this.Controls.Add(this.labelFriendName);
            this.Menu = this.mainMenu1;
            this.Name = "FbApiContactPage";
            this.Text = "FbApiContactPage";
            this.Load += new System.EventHandler(this.FbApiContactPage_Load);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
