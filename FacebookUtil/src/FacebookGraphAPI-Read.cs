/*
 * Builds the request text on the API tab from three combo boxes and saves results to a file. It
 * also switches the details tab between editing and viewing a comment, and maps the user combo to
 * a friend id. A change to any combo rebuilds the request, and a change of query parameter first
 * refills the item choices. Unchecking the edit box restores the display from myStatusList.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

namespace FacebookUtil
{
    partial class FacebookGraphApi
    {

        private void comboConnectionType_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateGraphApiRequest();
        }

        private void comboQueryParameter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the items also clears the selection, so the item part of the request is
            // empty until a new item is picked.
            comboItem.Items.Clear();
            if (Equals(comboQueryParameter.SelectedItem, "?fields="))
            {
                comboItem.Items.Add("id");
                comboItem.Items.Add("name");
                comboItem.Items.Add("picture");
                comboItem.Items.Add("message");
                comboItem.Items.Add("comments");
                comboItem.Items.Add("likes");
                comboItem.Items.Add("actions");
                comboItem.Items.Add("message,likes,comments");
            }
            else if (Equals(comboQueryParameter.SelectedItem, "?ids="))
            {
            }
            else if (Equals(comboQueryParameter.SelectedItem, "?limit="))
            {
                comboItem.Items.Add("1");
                comboItem.Items.Add("2");
                comboItem.Items.Add("5");
                comboItem.Items.Add("10");
                comboItem.Items.Add("15");
                comboItem.Items.Add("20");
                comboItem.Items.Add("50");
            }
            else if (Equals(comboQueryParameter.SelectedItem, "?offset="))
            {
                comboItem.Items.Add("1");
                comboItem.Items.Add("2");
                comboItem.Items.Add("5");
                comboItem.Items.Add("10");
                comboItem.Items.Add("15");
                comboItem.Items.Add("20");
                comboItem.Items.Add("50");
            }
            else if (Equals(comboQueryParameter.SelectedItem, "?until="))
            {
                comboItem.Items.Add("today");
                comboItem.Items.Add("yesterday");
            }
            else if (Equals(comboQueryParameter.SelectedItem, "?since="))
            {
                comboItem.Items.Add("today");
                comboItem.Items.Add("yesterday");
            }
            else if (Equals(comboQueryParameter.SelectedItem, "?metadata="))
            {
                comboItem.Items.Add("1");
            }
            // The request is rebuilt here because clearing comboItem may not raise its own
            // SelectedIndexChanged.
            updateGraphApiRequest();
        }

        private void comboItem_SelectedIndexChanged(object sender, EventArgs e)
        {
            updateGraphApiRequest();
        }

        /// <summary>
        /// Concatenates connection type, query parameter and item. A null selection adds nothing,
        /// so for example "/feed", "?limit=" and "10" give "/feed?limit=10".
        /// </summary>
        void updateGraphApiRequest()
        {
            this.textRequestUrl.Text = "";
            this.textRequestUrl.Text += comboConnectionType.SelectedItem;
            this.textRequestUrl.Text += comboQueryParameter.SelectedItem;
            this.textRequestUrl.Text += comboItem.SelectedItem;
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (this.textResults.Text != "")
            {
                // Example: id "me" with request "/feed?limit=10" becomes
                // "me_feed_limit_10_API.txt" after the replacements below.
                String fileName = this.textID.Text + this.textRequestUrl.Text + "_API.txt";
                fileName = fileName.Replace('/', '_');
                fileName = fileName.Replace('?', '_');
                fileName = fileName.Replace('=', '_');
                fileName = fileName.Replace(',', '_');
                fileName = fileName.Replace('&', '_');
                String directory;
                // The file holds the request, a blank line, then the results.
                String FileOutput = this.textRequestUrl.Text + "\r\n\r\n" + this.textResults.Text;
                Assembly executingAssembly = Assembly.GetExecutingAssembly();
                // Removing the module's file name from its full path leaves the folder of the
                // running executable, ending in a separator, so the file name can be appended
                // directly.
                directory = executingAssembly.ManifestModule.FullyQualifiedName;
                directory = directory.Replace(executingAssembly.ManifestModule.Name, "");
                StreamWriter myFile = new StreamWriter(directory + fileName);
                myFile.WriteLine(FileOutput);
                myFile.Close();
                // The button stays disabled until buttonStart_Click fills the results again.
                this.buttonSave.Enabled = false;
            }
        }

        private void checkEdit_CheckStateChanged(object sender, EventArgs e)
        {
            // Checking the box clears the comment box for new text and enables both send buttons.
            // Unchecking locks the box and redisplays the selected status and comment.
            if (checkEdit.Checked)
            {
                this.textComment.Text = "";
                this.textComment.ReadOnly = false;
                this.buttonAddComment.Enabled = true;
                this.buttonPost.Enabled = true;
            }
            else
            {
                this.textComment.ReadOnly = true;
                this.buttonAddComment.Enabled = false;
                this.buttonPost.Enabled = false;
                if (myStatusList != null)
                {
                    displayStatusDataPage(myStatusList.data[(int)numSelectStatus.Value]);
                }
            }
        }

        private void comboUser_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This assumes comboUser holds myFriendList in order, as populateFriendComboBox fills
            // it.
            this.textID.Text = myFriendList[this.comboUser.SelectedIndex].id;
        }
    }



}
