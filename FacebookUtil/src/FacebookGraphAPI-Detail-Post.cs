/*
 * Sends comment, wall-post and like requests for the status or friend picked on the details tab,
 * and shows each call's returned text in the error box. The status index comes from
 * numSelectStatus into myStatusList, and the friend index from comboFriends into myFriendList.
 */
using System;
using System.Windows.Forms;

namespace FacebookUtil
{
    partial class FacebookGraphApi
    {
        private void buttonAddComment_Click(object sender, EventArgs e)
        {
            if (this.textComment.Text == "" || myStatusList == null)
            {
                return;
            }

            // The button is disabled for the duration of the call and then re-enabled. Unchecking
            // checkEdit afterwards runs checkEdit_CheckStateChanged, which disables it again and
            // redisplays the selected status.
            this.buttonAddComment.Enabled = false;
            String status_id = myStatusList.data[(int)numSelectStatus.Value].id;
            this.textError.Text = myFbApi.FbApi_AddComment(status_id, this.textComment.Text);
            this.buttonAddComment.Enabled = true;
            this.textComment.ReadOnly = true;
            this.checkEdit.Checked = false;
        }

        private void buttonPost_Click(object sender, EventArgs e)
        {
            if (this.textComment.Text == "")
            {
                return;
            }

            this.buttonPost.Enabled = false;
            // comboFriends lists myFriendList in order, so its selected index is also the list
            // index.
            String id = myFriendList[this.comboFriends.SelectedIndex].id;
            this.textError.Text = myFbApi.FbApi_AddPost(id, this.textComment.Text);
            this.buttonPost.Enabled = true;
            this.textComment.ReadOnly = true;
            this.checkEdit.Checked = false;
        }

        private void buttonLike_Click(object sender, EventArgs e)
        {
            if (myStatusList == null) return;
            // Only this handler changes the button's Enabled state; displayStatusDataPage turns it
            // back on when a status is shown.
            this.buttonLike.Enabled = false;
            String status_id = myStatusList.data[(int)numSelectStatus.Value].id;
            this.textError.Text = myFbApi.FbApi_AddLike(status_id);
        }
    }
}
