namespace FacebookUtil.Custom_Controls.Button
{
    partial class PictureDisplay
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
            this.pictureBoxRMed = new System.Windows.Forms.PictureBox();
            this.pictureBoxLSm = new System.Windows.Forms.PictureBox();
            this.pictureBoxRSm = new System.Windows.Forms.PictureBox();
            this.pictureBoxMid = new System.Windows.Forms.PictureBox();
            this.pictureBoxLMed = new System.Windows.Forms.PictureBox();
            this.SuspendLayout();
            // 
            // pictureBoxRMed
            // 
            this.pictureBoxRMed.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRMed.Location = new System.Drawing.Point(159, 22);
            this.pictureBoxRMed.Name = "pictureBoxRMed";
            this.pictureBoxRMed.Click += new System.EventHandler(this.pictureBoxRMed_Click);
            this.pictureBoxRMed.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxRMed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pictureBoxLSm
            // 
            this.pictureBoxLSm.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLSm.Location = new System.Drawing.Point(2, 46);
            this.pictureBoxLSm.Name = "pictureBoxLSm";
            this.pictureBoxLSm.Click += new System.EventHandler(this.pictureBoxLSm_Click);
            this.pictureBoxLSm.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLSm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pictureBoxRSm
            // 
            this.pictureBoxRSm.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRSm.Location = new System.Drawing.Point(186, 46);
            this.pictureBoxRSm.Name = "pictureBoxRSm";
            this.pictureBoxRSm.Click += new System.EventHandler(this.pictureBoxRSm_Click);
            this.pictureBoxRSm.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRSm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pictureBoxMid
            // 
            this.pictureBoxMid.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxMid.Location = new System.Drawing.Point(43, 3);
            this.pictureBoxMid.Name = "pictureBoxMid";
            this.pictureBoxMid.Size = new System.Drawing.Size(128, 128);
            this.pictureBoxMid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // pictureBoxLMed
            // 
            this.pictureBoxLMed.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLMed.Location = new System.Drawing.Point(17, 22);
            this.pictureBoxLMed.Name = "pictureBoxLMed";
            this.pictureBoxLMed.Click += new System.EventHandler(this.pictureBoxLMed_Click);
            this.pictureBoxLMed.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxLMed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // PictureDisplay
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.pictureBoxLSm);
            this.Controls.Add(this.pictureBoxRSm);
            this.Controls.Add(this.pictureBoxLMed);
            this.Controls.Add(this.pictureBoxRMed);
            this.Controls.Add(this.pictureBoxMid);
            this.Name = "PictureDisplay";
            this.Size = new System.Drawing.Size(222, 142);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.PictureBox pictureBoxRMed;
        private System.Windows.Forms.PictureBox pictureBoxLSm;
        private System.Windows.Forms.PictureBox pictureBoxRSm;
        private System.Windows.Forms.PictureBox pictureBoxMid;
        private System.Windows.Forms.PictureBox pictureBoxLMed;
    }
}
