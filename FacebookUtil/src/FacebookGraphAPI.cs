/*
 * Drives a tabbed form that calls a social graph API through an FbApi instance. The form covers
 * raw API requests, status reading and posting, per-friend status and comment browsing, and a
 * carousel of friend pictures. The constructor loads myFriendList first. That list feeds the
 * friend combos, the picture list and the status tab, and combo indexes are used as indexes into
 * it. myStatusList holds the feed of the friend currently chosen. The two NumericUpDown selectors
 * index into that feed and into its comments, and each change redraws through
 * displayStatusDataPage.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using Newtonsoft.Json;
using FacebookUtil.Custom_Controls.Button;

using FacebookUtil.Properties;


namespace FacebookUtil
{
    public partial class FacebookGraphApi : Form
    {
        /// <summary>
        /// A single shared client that every tab uses for its requests.
        /// </summary>
        private FbApi myFbApi;
        ImageButton postIButton;
        ImageButton commentIButton;
        ImageButton likeIButton;
        Label labelPictureTitle;
        /// <summary>
        /// Holds the display slots in a fixed order: middle, right medium, right small, left small,
        /// left medium. updatePictureDisplay relies on this order.
        /// </summary>
        List<PictureBox> myPictureList;
        /// <summary>
        /// Holds one image per entry of myFriendList, in the same order.
        /// </summary>
        List<Image> myImageList;
        /// <summary>
        /// The index in myImageList shown in the middle slot; it wraps at both ends.
        /// </summary>
        int selectedPicture;

        public FacebookGraphApi()
        {
            InitializeComponent();

            //Instatiate the API object
            myFbApi = new FbApi();

            //Create and add Image buttons
            Bitmap tmpImage = new Bitmap(Resources.NewPost);
            Bitmap tmpImagePressed = new Bitmap(Resources.NewPost_pressed);
            Bitmap tmpImageDisabled = new Bitmap(Resources.NewPost_disabled);
            postIButton = new ImageButton(tmpImage, tmpImagePressed, tmpImageDisabled);
            postIButton.Size = tmpImage.Size;
            // The x-coordinate centres the button horizontally when the normal and disabled
            // bitmaps are the same width. The y-offset equals the bitmap height.
            postIButton.Location = new Point(this.Width / 2 - (tmpImage.Width + tmpImageDisabled.Width) / 2, tmpImage.Height);
            postIButton.Click += Ok_Click;
            this.tabImage.Controls.Add(postIButton);

            // The friend list must exist before the combos are filled. Filling them selects an
            // item and fires comboFriends_SelectedIndexChanged, which reads myFriendList.
            myFriendList = initialiseFriendList();
            populateFriendComboBox(myFriendList, this.comboFriends);
            populateFriendComboBox(myFriendList, this.comboUser);

            // definePictureDisplay must run before the title label is placed, because the label
            // uses myPictureList[0]. It also resets selectedPicture to 0.
            myImageList = populateFriendPictureList(myFriendList);
            definePictureDisplay();

            labelPictureTitle = new Label();
            labelPictureTitle.Location = new Point(myPictureList[0].Location.X, myPictureList[0].Location.Y + myPictureList[0].Size.Height + 50);
            labelPictureTitle.Text = selectedPicture.ToString();
            updatePictureDisplay(myImageList, selectedPicture);
            this.tabImage.Controls.Add(labelPictureTitle);
        }

        /// <summary>
        /// Builds one image per friend from "\\Windows\\FBContacts\\&lt;id&gt;.jpg". If the file is
        /// missing or cannot be read, it uses the default photo, so the result always has the same
        /// count as friendList.
        /// </summary>
        private List<Image> populateFriendPictureList(List<FbApi.FbFriend> friendList)
        {
            List<Image> myImages = new List<Image>();
            foreach (var friend in friendList)
            {
                try
                {
                    // The file is read fully into memory, and the bitmap is built from that memory
                    // stream rather than from the file path.
                    myImages.Add(new Bitmap(new System.IO.MemoryStream(System.IO.File.ReadAllBytes("\\Windows\\FBContacts\\" + friend.id + ".jpg"))));
                }
                catch //if there is no file use the default image
                {
                    myImages.Add(new Bitmap(Resources.DefaultPhoto));
                }
            }
            return myImages;
        }

        /// <summary>
        /// Sizes and places the five slots from the client width. For example, a width of 240 gives
        /// a 120×120 middle slot at (60,100), 40×40 medium slots at (36,116) and (164,116), and
        /// 22×22 small slots at (30,148) and (188,148). Each side slot overlaps the middle slot by
        /// 16 pixels.
        /// </summary>
        private void definePictureDisplay()
        {
            myPictureList = new List<PictureBox>();
            myPictureList.Add(pictureBoxMid);
            myPictureList.Add(pictureBoxRMed);
            myPictureList.Add(pictureBoxRSm);
            myPictureList.Add(pictureBoxLSm);
            myPictureList.Add(pictureBoxLMed);

            myPictureList[0].Height = this.ClientSize.Width / 2;
            myPictureList[0].Width = myPictureList[0].Height;
            myPictureList[4].Height = myPictureList[0].Height / 3;
            myPictureList[4].Width = myPictureList[0].Width / 3;
            myPictureList[1].Height = myPictureList[4].Height;
            myPictureList[1].Width = myPictureList[4].Width;
            // Integer division truncates: 120 × 3 / 16 gives 22, not 22.5.
            myPictureList[3].Height = myPictureList[0].Height * 3 / 16;
            myPictureList[3].Width = myPictureList[0].Width * 3 / 16;
            myPictureList[2].Height = myPictureList[3].Height;
            myPictureList[2].Width = myPictureList[3].Width;

            myPictureList[0].Location = new Point(this.ClientSize.Width / 2 - myPictureList[0].Size.Width / 2, 100);
            myPictureList[4].Location = new Point(16 + myPictureList[0].Location.X - myPictureList[4].Size.Width, myPictureList[0].Location.Y + 16);
            myPictureList[3].Location = new Point(myPictureList[4].Location.X - myPictureList[3].Size.Width + 16, myPictureList[4].Size.Height + myPictureList[4].Location.Y - 8);
            myPictureList[1].Location = new Point(myPictureList[0].Location.X + myPictureList[0].Size.Width - 16, myPictureList[4].Location.Y);
            myPictureList[2].Location = new Point(myPictureList[1].Location.X + myPictureList[4].Size.Width - 16, myPictureList[3].Location.Y);
            selectedPicture = 0;
        }

        /// <summary>
        /// Fills the middle and right slots with selection, selection+1 and selection+2, wrapping
        /// past the end. It then fills the left small and left medium slots with selection−2 and
        /// selection−1, wrapping below zero. With 5 images and selection 0, the slots show 0, 1 and
        /// 2 on the right and 3 and 4 on the left. Slots are hidden once displayedPictures reaches
        /// the image count. With 2 images, only the middle and right medium slots show.
        /// </summary>
        private void updatePictureDisplay(List<Image> theImageList, int selection)
        {
            int theIndex = selection;
            int displayedPictures = 0;
            // Count − 3 is 2, so this loop covers slots 0 to 2 (middle, right medium, right
            // small).
            for (int i = 0; i <= myPictureList.Count - 3; i++)
            {
                if (displayedPictures < theImageList.Count)
                {
                    myPictureList[i].Image = theImageList[theIndex];
                    myPictureList[i].Visible = true;
                    theIndex++;
                    displayedPictures++;
                    if (theIndex >= theImageList.Count)
                    {
                        theIndex = 0;
                    }
                }
                else
                {
                    myPictureList[i].Visible = false;
                }
            }

            // The starting index for the left slots is selection − 2; a negative value is wrapped
            // by adding the image count below.
            theIndex = selection - (myPictureList.Count - 3);
            for (int j = myPictureList.Count - 2; j < myPictureList.Count; j++)
            {
                if (theIndex < 0)
                {
                    theIndex += theImageList.Count;
                }
                else if (theIndex >= theImageList.Count)
                {
                    theIndex = 0;
                }
                // displayedPictures is not increased in this loop, so the left slots show only
                // when the right-hand loop used fewer slots than there are images.
                if (displayedPictures < theImageList.Count)
                {
                    myPictureList[j].Image = theImageList[theIndex];
                    myPictureList[j].Visible = true;
                }
                else
                {
                    myPictureList[j].Visible = false;
                }
                theIndex++;
            }
        }

        /// <summary>
        /// Moves the selection one step right, wrapping from the last image to 0. For example, with
        /// 5 images, index 4 becomes 0.
        /// </summary>
        private void incPictureDisplay()
        {
            if (selectedPicture < (myImageList.Count - 1))
            {
                selectedPicture++;
            }
            else
            {
                selectedPicture = 0;
            }
            updatePictureDisplay(myImageList, selectedPicture);
            labelPictureTitle.Text = selectedPicture.ToString();
        }

        /// <summary>
        /// Moves the selection one step left, wrapping from 0 to the last index. For example, with
        /// 5 images, index 0 becomes 4.
        /// </summary>
        private void decPictureDisplay()
        {
            if (selectedPicture > 0)
            {
                selectedPicture--;
            }
            else
            {
                selectedPicture = myImageList.Count - 1;
            }
            updatePictureDisplay(myImageList, selectedPicture);
            labelPictureTitle.Text = selectedPicture.ToString();
        }

        private void pictureBoxRMed_Click(object sender, EventArgs e)
        {
            incPictureDisplay();
        }

        private void pictureBoxRSm_Click(object sender, EventArgs e)
        {
            incPictureDisplay();
        }

        private void pictureBoxLMed_Click(object sender, EventArgs e)
        {
            decPictureDisplay();
        }

        private void pictureBoxLSm_Click(object sender, EventArgs e)
        {
            decPictureDisplay();
        }

        /// <summary>
        /// Steps forward exactly as incPictureDisplay does, for the image button.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            if (selectedPicture < (myImageList.Count - 1))
            {
                selectedPicture++;
            }
            else
            {
                selectedPicture = 0;
            }
            updatePictureDisplay(myImageList, selectedPicture);
            labelPictureTitle.Text = selectedPicture.ToString();
        }

        private void checkEnable_CheckStateChanged(object sender, EventArgs e)
        {
            // Toggles the Enabled state on every change rather than copying the checkbox state.
            postIButton.Enabled = !postIButton.Enabled;
        }

        #region API Testing Tab
        /// <summary>
        /// Sends the built request for the id in textID. The flag is true only when the query box
        /// has text. Save is enabled once results are shown.
        /// </summary>
        private void buttonStart_Click(object sender, EventArgs e)
        {
            if (this.textRequestUrl.Text != "")
            {
                this.buttonRead.Enabled = false;
                if (this.textQuery.Text == "")
                {
                    this.textResults.Text = myFbApi.makeApiRequest(textID.Text, this.textRequestUrl.Text, false);
                }
                else
                {
                    this.textResults.Text = myFbApi.makeApiRequest(textID.Text, this.textRequestUrl.Text, true);
                }
                this.buttonSave.Enabled = true;
                this.buttonRead.Enabled = true;
            }
        }

        /// <summary>
        /// Builds the permission string. "CLEAR" empties it, "FAVS" sets a preset, and
        /// "&amp;scope=" restarts it. Any other item is appended with a trailing comma, so
        /// "&amp;scope=", then "email", then "sms" gives "&amp;scope=email,sms,".
        /// </summary>
        private void comboPermissions_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboPermissions.SelectedItem.ToString() == "CLEAR")
            {
                this.textPermissions.Text = "";
            }
            else if (this.comboPermissions.SelectedItem.ToString() == "FAVS")
            {
                this.textPermissions.Text = "&scope=publish_stream,offline_access,";
            }
            else if (this.comboPermissions.SelectedItem.ToString() == "&scope=")
            {
                this.textPermissions.Text = "" + this.comboPermissions.SelectedItem;
            }
            else
            {
                this.textPermissions.Text += this.comboPermissions.SelectedItem + ",";
            }
        }

        void convertJsonResponseFriends(String responseString)
        {
            // Drops the first 8 characters and the last character so only the array is left. For
            // example, {"data":[...]} becomes [...].
            responseString = responseString.Remove(0, 8);
            responseString = responseString.Remove(responseString.Length - 1, 1);
            List<FbApi.FbFriend> myFriends = JsonConvert.DeserializeObject<List<FbApi.FbFriend>>(responseString);
            this.textResults.Text = "You have " + myFriends.Count + " Friends!";
        }

        void convertJsonResponseFeed(String responseString)
        {
            // Lists the update count, then each message followed by a blank line.
            FbApi.FbStatusUpdateList myFeed = JsonConvert.DeserializeObject<FbApi.FbStatusUpdateList>(responseString);
            this.textResults.Text = "You have " + myFeed.data.Count + " Status Updates!\r\n\r\n";
            foreach (FbApi.FbStatusUpdate status in myFeed.data)
            {
                this.textResults.Text += (status.message + "\r\n\r\n");
            }

        }

        #endregion

        #region Status Tab
        /// <summary>
        /// An empty current-status box means read. Once it holds text, the next click posts the
        /// update-status text instead.
        /// </summary>
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            if (this.textCurrentStatus.Text == "")
            {
                StatusReadCurrent();
            }
            else
            {
                StatusPostNew(this.textUpdateStatus.Text);
            }
        }

        private void StatusReadCurrent()
        {
            // The raw response for "/home" of the id typed in textUserId is shown as is.
            this.textCurrentStatus.Text = myFbApi.makeApiRequest(this.textUserId.Text, "/home", false);
        }

        private void StatusPostNew(String newStatus)
        {
            myFbApi.FbApi_UpdateStatus(newStatus);
        }


        #endregion

        #region Status Detail Tab
        /// <summary>
        /// Holds the friends in combo order, with the "me" entry always last.
        /// </summary>
        List<FbApi.FbFriend> myFriendList;

        /// <summary>
        /// Tries the friends request with the flag true, then false, then falls back to an empty
        /// list. The result is never null and always ends with an entry whose id is "me".
        /// </summary>
        List<FbApi.FbFriend> initialiseFriendList()
        {
            List<FbApi.FbFriend> returnFriendList = myFbApi.FriendsList("me", true);
            if (returnFriendList == null)
            {
                returnFriendList = myFbApi.FriendsList("me", false);
            }
            if (returnFriendList == null)
            {
                returnFriendList = new List<FbApi.FbFriend>();
            }
            FbApi.FbFriend me = new FbApi.FbFriend();
            me.name = " Me";
            me.id = "me";
            returnFriendList.Add(me);
            return returnFriendList;
        }

        /// <summary>
        /// Adds names in list order so that combo indexes match list indexes. It then selects the
        /// last item, the "me" entry, which raises the combo's SelectedIndexChanged. A null list
        /// leaves the combo unchanged.
        /// </summary>
        void populateFriendComboBox(List<FbApi.FbFriend> friendList, ComboBox friendComboBox)
        {
            if (friendList != null)
            {
                friendComboBox.Items.Clear();
                foreach (FbApi.FbFriend singleFriend in friendList)
                {
                    friendComboBox.Items.Add(singleFriend.name);
                }

                if (friendComboBox.Items.Count >= 1)
                {
                    friendComboBox.SelectedIndex = friendComboBox.Items.Count - 1;
                }
            }
        }

        private void buttonUpdateFriends_Click(object sender, EventArgs e)
        {
            myFriendList = initialiseFriendList();
            populateFriendComboBox(myFriendList, this.comboFriends);
            populateFriendComboBox(myFriendList, this.comboUser);
        }

        /// <summary>
        /// The feed of the friend chosen in comboFriends. It is null when no feed could be loaded,
        /// and the handlers that read it return early in that case.
        /// </summary>
        FbApi.FbStatusUpdateList myStatusList;

        private void comboFriends_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.textStatus.Text = "";
            String theFriendId = myFriendList[this.comboFriends.SelectedIndex].id;
            // Tries the feed with the flag true, then false, the same way as initialiseFriendList.
            myStatusList = myFbApi.GetStatusFeed(theFriendId, true);
            if (myStatusList == null)
            {
                myStatusList = myFbApi.GetStatusFeed(theFriendId, false);
            }
            if (myStatusList != null)
            {
                this.textFeed.Text = myFbApi.apiResponse;
                numSelectComment.Value = 0;
                // myStatusList is assigned before this call. Resetting the status selector can
                // fire numSelectStatus_ValueChanged, which reads the new list.
                updateNumSelectStatus(myStatusList);
                updateNumSelectComment(myStatusList.data[(int)numSelectStatus.Value]);
            }
        }


        /// <summary>
        /// The label shows the highest index, not the count; for example, 3 updates show "2". Value
        /// is lowered before Maximum so it never sits above the new limit. It is then reset to 0.
        /// </summary>
        void updateNumSelectStatus(FbApi.FbStatusUpdateList statusList)
        {
            if (statusList != null)
            {
                if (this.numSelectStatus.Value > statusList.data.Count - 1)
                {
                    this.numSelectStatus.Value = statusList.data.Count - 1;
                }

                this.numSelectStatus.Maximum = (statusList.data.Count - 1);
                this.labelTotalStatus.Text = this.numSelectStatus.Maximum.ToString();
            }
            else
            {
                this.numSelectStatus.Maximum = 0;
                this.labelTotalStatus.Text = "0";
            }

            this.numSelectStatus.Value = 0;
        }

        /// <summary>
        /// Sets the comment selector range for the given status (0 when it has no comments), resets
        /// it to 0, and redraws the selected status page.
        /// </summary>
        void updateNumSelectComment(FbApi.FbStatusUpdate statusUpdate)
        {
            if (statusUpdate.comments != null)
            {
                if (this.numSelectComment.Value > statusUpdate.comments.data.Count)
                {
                    this.numSelectComment.Value = statusUpdate.comments.data.Count;
                }
                this.numSelectComment.Maximum = (statusUpdate.comments.data.Count - 1);
                this.labelTotalComment.Text = this.numSelectComment.Maximum.ToString();
            }
            else
            {
                this.numSelectComment.Maximum = 0;
                this.labelTotalComment.Text = "0";
            }
            
            this.numSelectComment.Value = 0;
            displayStatusDataPage(myStatusList.data[(int)numSelectStatus.Value]);
        }

        /// <summary>
        /// Shows the status author, message and time. It then shows the comment picked by
        /// numSelectComment and the like count, and re-enables the Like button.
        /// </summary>
        void displayStatusDataPage(FbApi.FbStatusUpdate statusUpdate)
        {
            if (statusUpdate != null)
            {
                this.labelStatusDateTime.Text = statusUpdate.updated_time;
                this.textStatus.Text = statusUpdate.from.name + ": ";
                this.textStatus.Text += statusUpdate.message;
            }
            else
            {
                this.labelStatusDateTime.Text = "";
                this.textStatus.Text = "";
            }
            if (statusUpdate.comments != null)
            {
                FbApi.FbComment myComment = statusUpdate.comments.data[(int)numSelectComment.Value];
                this.labelCommentDataTime.Text = myComment.created_time;
                this.textComment.Text = myComment.from.name + ": ";
                this.textComment.Text += myComment.message;
            }
            else 
            {
                this.labelCommentDataTime.Text = "";
                this.textComment.Text = "";
            }
            this.buttonLike.Enabled = true;
            this.labelTotalLike.Text = statusUpdate.likes;
        }



        /// <summary>
        /// A new status resets the comment selection to its first comment before the page is
        /// redrawn.
        /// </summary>
        private void numSelectStatus_ValueChanged(object sender, EventArgs e)
        {
            if (myStatusList == null) return;
            this.numSelectComment.Value = 0;
            updateNumSelectComment(myStatusList.data[(int)numSelectStatus.Value]);
            displayStatusDataPage(myStatusList.data[(int)numSelectStatus.Value]);
        }

        /// <summary>
        /// Only the comment part changes, but the whole page is redrawn from the selected status.
        /// </summary>
        private void numSelectComment_ValueChanged(object sender, EventArgs e)
        {
            if (myStatusList == null) return;
            displayStatusDataPage(myStatusList.data[(int)numSelectStatus.Value]);
        }

        #endregion


    }
}
