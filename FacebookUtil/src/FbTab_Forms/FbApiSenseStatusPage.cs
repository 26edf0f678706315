/*
 * Lets the user read and replace their status. A Sense list holds a multiline text box and a share
 * button. On load the box is filled with the current status or a prompt, and the share button
 * posts the typed text through FbApi. Focusing the box clears it and enables sharing. When the
 * soft input panel appears, the box is shortened so its bottom stays above the panel, and it is
 * restored when the panel goes away.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using StedySoft.SenseSDK;
using System.Collections.Generic;

using StedySoft.SenseSDK.DrawingCE.SenseAPIs;

using Facebook.ApiLang;

using FacebookUtil.Properties;

namespace FacebookUtil.FbTab_Forms
{
    public partial class FbApiSenseStatusPage : System.Windows.Forms.Form
    {
        private LangApi Locale;

        /// <summary>
        /// Pixels the text box was shortened by while the input panel is up; 0 when it is not
        /// shortened.
        /// </summary>
        private int _sipOffset = 0;
        /// <summary>
        /// Text box height before shortening, restored when the panel closes.
        /// </summary>
        private int _sipSaved = 0;

        public FbApiSenseStatusPage()
        {
            InitializeComponent();
            InitializeControls();
        }

        private void InitializeControls()
        {
            List<String> idsList = new List<String>();
            idsList.Add("IDS_BACK");
            idsList.Add("IDS_FACEBOOKTITLE");
            idsList.Add("IDS_FACEBOOK_UPDATE_STATUS");
            idsList.Add("IDS_SHARE");
            idsList.Add("IDS_STATUS_FAILED");
            idsList.Add("IDS_NEW_STATUS_DESC");
            Locale = new LangApi();

            menuExit.Text = Locale.GetString("IDS_BACK");
            this.Text = Locale.GetString("IDS_FACEBOOKTITLE");

            senseList = new SenseListControl();
            senseList.Dock = DockStyle.Fill;
            base.Controls.Add(senseList);

            senseHeader = new SenseHeaderControl();
            senseHeader.Text = Locale.GetString("IDS_FACEBOOK_UPDATE_STATUS");
            senseHeader.Dock = DockStyle.Top;
            base.Controls.Add(senseHeader);

            buttonShare = new SensePanelButtonItem();
            buttonShare.Text = Locale.GetString("IDS_SHARE");
            buttonShare.Height = buttonShare.Height * 2 / 3;
            buttonShare.ShowSeparator = false;
            // Stays disabled until the text box gets focus.
            buttonShare.Enabled = false;
            buttonShare.OnClick += new SensePanelButtonItem.ClickEventHandler(buttonShare_OnClick);

            textStatus = new SensePanelTextboxItem();
            textStatus.Multiline = true;
            // Fills the form below the header, leaving room for the button and a 10-pixel margin.
            textStatus.Height = this.Size.Height - (10 + buttonShare.Height + senseHeader.Height);
            textStatus.ScrollBars = ScrollBars.Vertical;
            // Runs on any focus, not only a tap, and wipes the text each time.
            textStatus.GotFocus += new EventHandler(textStatus_Click);
            textStatus.ShowSeparator = false;

            senseList.AddItem(textStatus);
            senseList.AddItem(buttonShare);

            // Show software input panel
            SIP.Enable(this.senseList.Handle);
            this.sip.EnabledChanged += new EventHandler(sip_EnabledChanged);
        }

        /// <summary>
        /// Empty text closes without posting. Otherwise the button is disabled and repainted before
        /// posting. With an invalid token nothing more happens and the form stays open. A null
        /// reply shows the failure message and keeps the form open with the button still disabled.
        /// On success the status keys are stored and the form closes.
        /// </summary>
        private void buttonShare_OnClick(System.Object sender)
        {
            if (textStatus.Text != "")
            {
                buttonShare.Enabled = false;
                this.Refresh();
                FbApi oFbApi = new FbApi();

                if (oFbApi.token_valid == true)
                {
                    if (oFbApi.FbApi_UpdateStatus(textStatus.Text) == null)
                    {
                        SenseMessageBox.Show(Locale.GetString("IDS_STATUS_FAILED"), "", SenseMessageBoxButtons.OK);
                        return;
                    }
                    oFbApi.SetStatusKeys(textStatus.Text);
                    base.Close();
                }
            }
            else
            {
                base.Close();
            }
        }

        private void textStatus_Click(System.Object sender, EventArgs e)
        {
            textStatus.Text = "";
            buttonShare.Enabled = true;
        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void sip_EnabledChanged(object sender, System.EventArgs e)
        {
            if (this.sip.Enabled)
            {
                SenseListControl.ISenseListItem editItem = textStatus;

                Rectangle rect = editItem.ClientRectangle;

                // Shifted by the list's top so it can be compared with the input panel's visible
                // desktop height.
                rect.Offset(0, senseList.Bounds.Top);

                if (editItem is SensePanelTextboxItem)
                {
                    if (rect.Bottom > sip.VisibleDesktop.Height)
                    {
                        // A box ending at 300 with 180 visible gives an offset of 120, shrinking
                        // it by 120.
                        _sipOffset = Math.Abs(sip.VisibleDesktop.Height - rect.Bottom);
                        _sipSaved = textStatus.Height;
                        textStatus.Height = _sipSaved - _sipOffset;
                    }
                }
            }
            else
            {
                // Restores only after a shrink, so hiding the panel otherwise leaves the height
                // alone.
                if (_sipOffset != 0)
                {
                    textStatus.Height = _sipSaved;
                    senseList.Invalidate();
                }
                _sipOffset = 0;
            }
        }

        private void FbApiSenseStatusPage_Load(object sender, EventArgs e)
        {
            PopulateControls();
        }

        private void PopulateControls()
        {
            textStatus.Text = FbApi.FbApi_GetStatus();
            // With no current status, the prompt text is shown instead.
            if (textStatus.Text == "")
                textStatus.Text = Locale.GetString("IDS_NEW_STATUS_DESC");
        }
    }
}
