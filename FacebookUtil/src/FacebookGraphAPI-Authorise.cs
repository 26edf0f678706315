/*
 * Handles the authorise button by building an FbApi from the text in the permissions box.
 */
using System;
using System.Windows.Forms;

namespace FacebookUtil
{
    partial class FacebookGraphApi
    {
        private void buttonApiAuth_Click(object sender, EventArgs e)
        {
            FbApi myFbApi = new FbApi(this.textPermissions.Text);
        }
    }
}
