/*
 * Shows a translucent about screen with two image link buttons, and repaints its icon and text
 * blocks in white on every paint. The constructor loads the two localized strings that the link
 * handler needs, then adds both buttons. OnPaint creates its fonts, brush and bitmap fresh on each
 * call and disposes them at the end. Clicking the panel background closes it, and each button runs
 * its action before closing the panel as well.
 */
using System;
using System.Collections.Generic;
using System.Text;

using System.Windows.Forms;
using System.Drawing;

// SenseSDK
using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE.SenseAPIs;

// FacebookUtil
using FacebookUtil.Custom_Controls.Button;
using FacebookUtil.Properties;
using Facebook.ApiLang;


namespace FacebookUtil.Custom_Controls.AboutPanel
{
    class AboutPanel : ITranslucentForm
    {
        // Private Custom Controls
        ImageButton buttonFbTabLink;
        ImageButton buttonSenseSdkLink;

        /// <summary>
        /// Localized Strings
        /// </summary>
        LangApi Locale;

        public AboutPanel()
        {
            #region Localized Strings
            List<string> strList = new List<string>()
            {
                "IDS_OPEN_URL",
                "IDS_OPEN_URL_DESC",
            };
            // The key list holds exactly the two keys that buttonFbTabLink_Click later looks up
            // through GetString.
            Locale = new LangApi(strList);
            #endregion Localized Strings

            Bitmap senseSdkBmp = new Bitmap(Resources.SenseSdk);
            Bitmap senseSdkNegBmp = new Bitmap(Resources.SenseSdkNeg);

            this.buttonSenseSdkLink = new ImageButton(senseSdkBmp, senseSdkNegBmp, senseSdkNegBmp);
            // The Y position is taken from the height once, at construction, so the button does
            // not follow a later resize. With a height of 480 it sits at 380, which is 25 pixels
            // below the credit line that OnPaint draws at Height - 125 (355).
            this.buttonSenseSdkLink.Location = new System.Drawing.Point(20, this.Size.Height - 100);
            this.buttonSenseSdkLink.Click += new EventHandler(buttonSenseSDKAbout_Click);
            this.Controls.Add(this.buttonSenseSdkLink);

            Bitmap XdaFbTabBmp = new Bitmap(Resources.XdaFbTab);
            Bitmap XdaFbTabNeg = new Bitmap(Resources.XdaFbTabNeg);

            this.buttonFbTabLink = new ImageButton(XdaFbTabBmp, XdaFbTabNeg, XdaFbTabNeg);
            // This fixed Y of 260 places the button below the text block that starts at 180 and
            // ends with the "visit:" prompt.
            this.buttonFbTabLink.Location = new System.Drawing.Point(20, 260);
            this.buttonFbTabLink.Click += new EventHandler(buttonFbTabLink_Click);
            this.Controls.Add(this.buttonFbTabLink);

        }

        protected override void OnClick(EventArgs e)
        {
            // Only clicks on the panel itself reach this handler, because each child button takes
            // its own clicks.
            this.Close();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Font Arial_regular10_Italic = new Font("Arial", 10, FontStyle.Italic);
            Font Arial_regular4_Italic = new Font("Arial", 4, FontStyle.Italic);
            Font Arial_regular8 = new Font("Arial", 8, FontStyle.Regular);

            SolidBrush WhiteBrush = new SolidBrush(Color.White);

            Bitmap bmpIcon = new Bitmap(Resources.MarvinSm);

            e.Graphics.DrawImage(bmpIcon, 20, 20);

            string displayString = "jdoe's\r\nFacebook Tab";
            int x = 140;
            int y = 20;
            int width = this.Width;
            int height = this.Height;

            // The box is moved by x and y but keeps the full form size, so text wraps no earlier
            // than x + Width, which is past the form's right edge.
            Rectangle rect = new Rectangle(x, y, width, height);
            e.Graphics.DrawString(displayString, Arial_regular10_Italic, WhiteBrush, rect);

            displayString = "Dedicated to my wonderful family\r\n                                 Release 1.6\r\n                                5 August 2010";
            x = 140;
            y = 85;
            width = this.Width;
            height = this.Height;

            Rectangle rect1 = new Rectangle(x, y, width, height);
            e.Graphics.DrawString(displayString, Arial_regular4_Italic, WhiteBrush, rect1);

            displayString = "Sense Look n' Feel thanks to asmith's";
            x = 10;
            y = this.Size.Height - 125;
            width = this.Width;
            height = this.Height;

            Rectangle rect2 = new Rectangle(x, y, width, height);
            e.Graphics.DrawString(displayString, Arial_regular8, WhiteBrush, rect2);

            displayString = "With many thanks to the XDA community\r\n\r\nFor support or to make a donation visit:\r\n";
            x = 20;
            y = 180;

            // The width and height here, and in rect4, are still the form size assigned for rect2.
            Rectangle rect3 = new Rectangle(x, y, width, height);
            e.Graphics.DrawString(displayString, Arial_regular8, WhiteBrush, rect3);

            displayString = "The installation, the use &/or miss-use of this software is at your own risk.\r\nThis software is provided as is & without liability.";
            x = 20;
            y = 130;

            Rectangle rect4 = new Rectangle(x, y, width, height);
            e.Graphics.DrawString(displayString, Arial_regular4_Italic, WhiteBrush, rect4);

            Arial_regular10_Italic.Dispose();
            Arial_regular4_Italic.Dispose();
            Arial_regular8.Dispose();
            WhiteBrush.Dispose();
            bmpIcon.Dispose();
        }

        #region Public Events
        private void buttonFbTabLink_Click(object sender, EventArgs e)
        {
            // The URL opens only on Yes, but the panel closes whatever the answer.
            if (SenseMessageBox.Show(Locale.GetString("IDS_OPEN_URL_DESC"),
                Locale.GetString("IDS_OPEN_URL"),
                SenseMessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                string address = "http://forum.xda-developers.com/showthread.php?t=651007";
                // When the first launch throws a Win32Exception, the same address is retried
                // through xdg-open. Any other exception, or a failure of that retry, is not caught
                // here.
                try { System.Diagnostics.Process.Start(address, null); }
                catch (System.ComponentModel.Win32Exception) { System.Diagnostics.Process.Start("xdg-open", address); }
            }

            this.Close();
        }

        private void buttonSenseSDKAbout_Click(object sender, EventArgs e)
        {
            // The SDK's about box is shown before this panel closes.
            SenseAboutBox.Show();

            this.Close();
        }
        #endregion Public Events
    }
}
