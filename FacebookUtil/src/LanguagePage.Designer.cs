using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using StedySoft.SenseSDK.UX;
using System.IO;


namespace FacebookUtil
{
    partial class LanguagePage
    {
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
        /// This method is required for Windows Forms designer support.
        /// Do not change the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.labelSelectedFileTitle = new System.Windows.Forms.Label();
            this.labelLangCode = new System.Windows.Forms.Label();
            this.textLangCode = new System.Windows.Forms.TextBox();
            this.comboLangFilename = new System.Windows.Forms.ComboBox();
            this.textResult = new System.Windows.Forms.TextBox();
            this.textIdsName = new System.Windows.Forms.TextBox();
            this.buttonTranslate = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelSelectedFileTitle
            // 
            this.labelSelectedFileTitle.Location = new System.Drawing.Point(7, 7);
            this.labelSelectedFileTitle.Name = "labelSelectedFileTitle";
            this.labelSelectedFileTitle.Size = new System.Drawing.Size(217, 20);
            this.labelSelectedFileTitle.Text = "Selected Language File:";
            // 
            // labelLangCode
            // 
            this.labelLangCode.Location = new System.Drawing.Point(3, 62);
            this.labelLangCode.Name = "labelLangCode";
            this.labelLangCode.Size = new System.Drawing.Size(86, 20);
            this.labelLangCode.Text = "Lang Code:";
            // 
            // textLangCode
            // 
            this.textLangCode.Location = new System.Drawing.Point(92, 57);
            this.textLangCode.Name = "textLangCode";
            this.textLangCode.Size = new System.Drawing.Size(141, 25);
            this.textLangCode.TabIndex = 3;
            // 
            // comboLangFilename
            // 
            this.comboLangFilename.Items.Add("35452D58_manila en-gb");
            this.comboLangFilename.Items.Add("5470CE36_manila en-us");
            this.comboLangFilename.Items.Add("0431A004_manila de-de");
            this.comboLangFilename.Items.Add("1FED11F0_manila pt-pt");
            this.comboLangFilename.Items.Add("24a3de40_manila es-es");
            this.comboLangFilename.Items.Add("3abb2ec0_manila fr-fr");
            this.comboLangFilename.Items.Add("0CA4B866_manila cs-cz");
            this.comboLangFilename.Items.Add("0074C4D4_manila it-it");
            this.comboLangFilename.Items.Add("7E83165A_manila zh-tw");
            this.comboLangFilename.Items.Add("44D8781A_manila no-no");
            this.comboLangFilename.Location = new System.Drawing.Point(7, 25);
            this.comboLangFilename.Name = "comboLangFilename";
            this.comboLangFilename.Size = new System.Drawing.Size(226, 26);
            this.comboLangFilename.TabIndex = 4;
            this.comboLangFilename.SelectedIndexChanged += new System.EventHandler(this.comboLangFilename_SelectedIndexChanged);
            // 
            // textResult
            // 
            this.textResult.Location = new System.Drawing.Point(7, 102);
            this.textResult.Multiline = true;
            this.textResult.Name = "textResult";
            this.textResult.Size = new System.Drawing.Size(225, 89);
            this.textResult.TabIndex = 7;
            // 
            // textIdsName
            // 
            this.textIdsName.Location = new System.Drawing.Point(7, 198);
            this.textIdsName.Name = "textIdsName";
            this.textIdsName.Size = new System.Drawing.Size(225, 25);
            this.textIdsName.TabIndex = 10;
            this.textIdsName.Text = "IDS_UPDATING";
            // 
            // buttonTranslate
            // 
            this.buttonTranslate.Location = new System.Drawing.Point(7, 230);
            this.buttonTranslate.Name = "buttonTranslate";
            this.buttonTranslate.Size = new System.Drawing.Size(82, 20);
            this.buttonTranslate.TabIndex = 11;
            this.buttonTranslate.Text = "Translate";
            this.buttonTranslate.Click += new System.EventHandler(this.buttonTranslate_Click);
            // 
            // LanguagePage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.buttonTranslate);
            this.Controls.Add(this.textIdsName);
            this.Controls.Add(this.textResult);
            this.Controls.Add(this.comboLangFilename);
            this.Controls.Add(this.textLangCode);
            this.Controls.Add(this.labelLangCode);
            this.Controls.Add(this.labelSelectedFileTitle);
            this.Menu = this.mainMenu1;
            this.Name = "LanguagePage";
            this.Text = "LanguagePage";
            this.ResumeLayout(false);
        }
        #endregion

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Label labelSelectedFileTitle;
        private System.Windows.Forms.Label labelLangCode;
        private System.Windows.Forms.TextBox textLangCode;
        private System.Windows.Forms.ComboBox comboLangFilename;
        private System.Windows.Forms.TextBox textResult;
        private System.Windows.Forms.TextBox textIdsName;
        private System.Windows.Forms.Button buttonTranslate;
    }
}
