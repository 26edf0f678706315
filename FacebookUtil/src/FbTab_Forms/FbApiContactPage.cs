/*
 * Builds a page for one friend, stacked top to bottom: a picture display, then the name label,
 * then the status label, then a custom list view filled with repeated sample rows. The
 * parameterless constructor shows the current user's own record and never loads a status. The
 * string constructor takes either "me" or a bare id, lays out the page, then asks FbApi for that
 * id's status feed. InitializeComponent must run first, because the layout code reads and moves
 * the designer's labels.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using FacebookUtil.Custom_Controls.OwnerListView;
using FacebookUtil.Custom_Controls.Button;

namespace FacebookUtil.FbTab_Forms
{
    public partial class FbApiContactPage : Form
    {
        /// <summary>
        /// Holds exactly one friend, the page's subject; the picture display and the sample status
        /// rows both read it.
        /// </summary>
        List<FbApi.FbFriend> friendList;
        public PictureDisplay myPictureDisplay;
        MyListView olv;
        FbApi myFbApi;
        List<FbApi.FbFriend> myFriendList;
        FbApi.FbStatusUpdateList myStatusList;

        /// <summary>
        /// InitializePage is not called here, so labelStatus keeps its designer text.
        /// </summary>
        public FbApiContactPage()
        {
            InitializeComponent();
            FbApi.FbFriend myFriend = FbApi.FbApi_GetMeFriend();
            InitializeComponentCustom(myFriend);            
        }

        public FbApiContactPage(string fbId)
        {
            InitializeComponent();

            FbApi.FbFriend myFriend;
            // Any value other than "me" is treated as an id; that friend gets the name " Tbd"
            // until something else sets it.
            if (fbId == "me")
            {
                myFriend = FbApi.FbApi_GetMeFriend();
            }
            else
            {
                myFriend = new FbApi.FbFriend();
                myFriend.id = fbId;
                myFriend.name = " Tbd";
            }
            InitializeComponentCustom(myFriend);

            InitializePage(myFriend);
        }

        private void InitializeComponentCustom(FbApi.FbFriend theFriend)
        {
            this.myPictureDisplay = new PictureDisplay(ClientSize.Width, 200);
            this.myPictureDisplay.BackColor = this.BackColor;

            labelFriendName.Text = theFriend.name;
            // Each control's Y is the previous control's Y plus its height. For example, with the
            // picture display at Y 0, the name label goes to 200, the status label to 225 and the
            // list to 276.
            labelFriendName.Location = new Point(0, myPictureDisplay.Size.Height + myPictureDisplay.Location.Y);
            labelStatus.Location = new Point(0, labelFriendName.Size.Height + labelFriendName.Location.Y);
            
            friendList = new List<FbApi.FbFriend>();            
            friendList.Add(theFriend);

            myPictureDisplay.populateFriendPictureList(friendList);
            // Index 0 is the single friend added just above.
            myPictureDisplay.updatePictureDisplay(0);
            this.Controls.Add(myPictureDisplay);            
            
            olv = new MyListView();            
            olv.Parent = this;
            olv.Bounds = new System.Drawing.Rectangle(labelStatus.Size.Height + labelStatus.Location.Y, 
                                                      0, this.ClientSize.Width, 
                                                      2 * (this.ClientSize.Height - (labelStatus.Size.Height + labelStatus.Location.Y)));
            olv.Location = new Point(0, labelStatus.Size.Height + labelStatus.Location.Y);
            olv.BackColor = this.BackColor;            
            
            // Ten passes of three rows each give 30 rows; the third row in each pass uses the
            // friend's name and id.
            for (int i = 0; i < 10; i++)
            {
                olv.Items.Add(new MailItem(MailIcon.unopened, "Sample Sender", "re: Custom ListView"));
                olv.Items.Add(new MailItem(MailIcon.opened, "Example Writer", "Custom  ListView"));
                olv.Items.Add(new StatusMessage(friendList[0].name, friendList[0].id, "This is a message", "Time"));
            }
            olv.SelectedIndex = 0;
            // Selects the first row and scrolls it into view.
            olv.EnsureVisible(olv.SelectedIndex);
            this.Invalidate();
        }

        private void InitializePage(FbApi.FbFriend theFriend)
        {
            myFbApi = new FbApi();
            myStatusList = myFbApi.GetStatusFeed(theFriend.id, false);
            // A null feed shows a fixed message; otherwise the first entry is shown as "sender:
            // message".
            if (myStatusList != null)
            {
                labelStatus.Text = myStatusList.data[0].from.name + ": ";
                labelStatus.Text += myStatusList.data[0].message;
            }
            else
            {
                labelStatus.Text = "No Updates Stored";
            }
        }

        private void FbApiContactPage_Load(object sender, EventArgs e)
        {

        }
    }
}
