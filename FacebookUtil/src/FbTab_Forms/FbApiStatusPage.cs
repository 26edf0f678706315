/*
 * A Windows CE form that shows the current Facebook status and lets the user type and share a new
 * one. The constructor builds the designer controls and then adds a multiline SenseSDK textbox. It
 * fills the label from the static FbApi.FbApi_GetStatus. Each edit of the textbox turns Share on
 * or off. Share posts through a new FbApi instance and closes the page on success. Back asks for
 * confirmation only while Share is enabled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE;
using StedySoft.SenseSDK.DrawingCE.SenseAPIs;

namespace FacebookUtil.FbTab_Forms
{
    public class FbApiStatusPage : Form
    {
        //management variables
        private IContainer components;
        private MainMenu mainMenu1;
        private Label labelStatusCurrent;

        private MenuItem menuBack;
        /// <summary>
        /// Share starts disabled and is enabled only while the new-status box holds text, and that
        /// same state decides whether Back asks before closing.
        /// </summary>
        private MenuItem menuShare;

        /// <summary>
        /// Stays null until the first Share click, and a new instance replaces it on each click.
        /// </summary>
        private FbApi myFbApi;

        private Microsoft.WindowsCE.Forms.InputPanel inputPanel1;

        /// <summary>
        /// Built in InitializeControls instead of the designer method, so it exists only after that
        /// call.
        /// </summary>
        private StedySoft.SenseSDK.SenseTextboxControl textStatusNew;

        /// <summary>
        /// The container owns the input panel, while the base Form disposes the controls added to
        /// Controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.components = new System.ComponentModel.Container();
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.menuBack = new System.Windows.Forms.MenuItem();
            this.menuShare = new System.Windows.Forms.MenuItem();

            this.labelStatusCurrent = new System.Windows.Forms.Label();
            this.inputPanel1 = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
            this.SuspendLayout();
            // 
            // mainMenu1
            // 
            this.mainMenu1.MenuItems.Add(this.menuBack);
            this.mainMenu1.MenuItems.Add(this.menuShare);
            // 
            // menuBack
            // 
            this.menuBack.Text = "Back";
            this.menuBack.Click += new System.EventHandler(this.menuBack_Click);
            // 
            // menuShare
            // 
            this.menuShare.Enabled = false;
            this.menuShare.Text = "Share";
            this.menuShare.Click += new System.EventHandler(this.menuShare_Click);
            // 
            // labelStatusCurrent
            // 
            this.labelStatusCurrent.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Regular);
            this.labelStatusCurrent.Location = new System.Drawing.Point(3, 196);
            this.labelStatusCurrent.Name = "labelStatusCurrent";
            this.labelStatusCurrent.Size = new System.Drawing.Size(233, 63);
            this.labelStatusCurrent.Text = "[NAME] [CURRENT STATUS]                     .                                                  .                         [DATE/TIME]";

            // 
            // FbApiStatusPage
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.labelStatusCurrent);
            this.Menu = this.mainMenu1;
            this.Name = "FbApiStatusPage";
            this.Text = "Facebook Status";
            this.ResumeLayout(false);

        }

        #endregion

        public FbApiStatusPage()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so the textbox is added to Controls after the label
            // and the Controls collection already exists.
            this.InitializeControls();

            //Update this.labelStatusCurrent to show the current status.
            this.labelStatusCurrent.Text = FbApi.FbApi_GetStatus();
        }

        private void InitializeControls()
        {
            this.textStatusNew = new SenseTextboxControl();
            this.textStatusNew.Width = 400;
            this.textStatusNew.ScrollBars = ScrollBars.Vertical;
            this.textStatusNew.WordWrap = true;
            this.textStatusNew.Location = new Point(10, 10);
            this.textStatusNew.Multiline = true;
            this.textStatusNew.TextChanged += new EventHandler(textStatusNew_TextChanged);
            this.Controls.Add(this.textStatusNew);
        }

        private void menuBack_Click(object sender, EventArgs e)
        {
            //close, exit out of the menu
            if (this.menuShare.Enabled == true)
            {
                // An enabled Share means unsent text is in the box, so Back asks first, and
                // answering No keeps the page open.
                if (SenseMessageBox.Show("Cancel Status Update?", "Status Update",SenseMessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }

        private void textStatusNew_TextChanged(object sender, EventArgs e)
        {
            //whenever the textbox has text, enable the share button
            if (this.textStatusNew.Text != "")
            {
                menuShare.Enabled = true;
            }
            else
            {
                // Clearing the box disables Share again, so Back then closes without asking.
                menuShare.Enabled = false;
            }
        }

        private void menuShare_Click(object sender, EventArgs e)
        {
            //update the status field
            this.myFbApi = new FbApi();
            // When token_valid is false the click does nothing: no message is shown and the page
            // stays open.
            if (this.myFbApi.token_valid == true)
            {
                // No answer (null) or an empty one from the update call means failure. Any other
                // result counts as success, and the page closes.
                if (string.IsNullOrEmpty(this.myFbApi.FbApi_UpdateStatus(this.textStatusNew.Text)))
                {
                    //we failed to perform the share
                    SenseMessageBox.Show("Update Failed", "", SenseMessageBoxButtons.OK);
                }
                else
                {
                    //save the keys
                    this.myFbApi.SetStatusKeys(this.textStatusNew.Text);

                    //prevent multiple clicks
                    menuShare.Enabled = false;

                    //we succeeded, so close the page
                    this.Close();
                }
            }
        }
    }
}
