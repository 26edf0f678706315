using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using FacebookUtil;
using StedySoft.SenseSDK;
using Xunit;

namespace Tests
{
    /// <summary>The Facebook stand-in, started once on the address the tests' App.config names.</summary>
    public class FacebookStandIn : IDisposable
    {
        public readonly FacebookServer.Server Server = new FacebookServer.Server(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data.json"));

        public FacebookStandIn() { Server.Start(18431); }

        public void Dispose() { Server.Stop(); }
    }

    public class FacebookTests : DeviceTest, IClassFixture<FacebookStandIn>
    {
        public FacebookTests(FacebookStandIn standIn) { }

        /// <summary>Asks the sign-in site for a code, as the user does in the browser.</summary>
        private static string GrantCode()
        {
            var request = (HttpWebRequest)WebRequest.Create("http://127.0.0.1:18431/dialog/oauth?client_id=YOUR_APP_ID&redirect_uri=http://127.0.0.1:18431/connect/login_success.html");
            request.AllowAutoRedirect = false;
            using (var response = request.GetResponse())
                return response.Headers["Location"].Split('=').Last();
        }

        private static FbApi SignIn()
        {
            FbApi fb = null;
            Ui.Run(() => fb = new FbApi("&scope=publish_stream", "", GrantCode(), FbApiApp.access_token.AuthMethod.codeAuth));
            return fb;
        }

        [Fact]
        public void PastedCodeGivesATokenThatALaterStartReadsBackAndUses()
        {
            Assert.True(SignIn().token_updated);
            Assert.Equal("&scope=publish_stream", Manila.GetValue("Facebook.AccessTokenPermission"));

            var later = new FbApi();
            Assert.True(later.token_valid);
            Assert.Equal(new[] { "Ben Friend", "Cat Friend", "Dan Friend" }, later.FriendsList("me").Select(f => f.name));

            FbApi preAuthorised = null;
            Ui.Run(() => preAuthorised = new FbApi("&scope=read_stream", "touch", "", FbApiApp.access_token.AuthMethod.preAuth));
            Assert.True(preAuthorised.token_updated);
            Assert.Equal("&scope=read_stream", Manila.GetValue("Facebook.AccessTokenPermission"));

            string refused = null;
            FbApi bad = null;
            Ui.Run(() => bad = new FbApi("", "", "nosuchcode", FbApiApp.access_token.AuthMethod.codeAuth), Ui.Answer(DialogResult.OK, text => refused = text));
            Assert.False(bad.token_updated);
            Assert.NotNull(refused);
        }

        [Fact]
        public void SenseStatusPageSharesAndStoresTheStatusAndSaysWhenItFails()
        {
            SignIn();
            FacebookSdk.SetValue("Status", "old status");
            Ui.Run(() => Ui.Main("ApiStatus"), page =>
            {
                Assert.Equal("old status", Ui.Field<SensePanelTextboxItem>(page, "textStatus").Text);
                Share(page, "Gone fishing + 100% sure");
            });
            Assert.Equal("Gone fishing + 100% sure", FacebookSdk.GetValue("Status"));
            Assert.Equal("Gone fishing + 100% sure", Manila.GetValue("Facebook.MyStatus"));
            Assert.Equal("Gone fishing + 100% sure", new FbApi().GetStatusFeed("me", true).data[0].message);

            Manila.SetValue("Facebook.AccessToken", "notissued");
            string said = null;
            Ui.Run(() => Ui.Main("ApiStatus"), page => Share(page, "Lost"), Ui.Answer(DialogResult.OK, text => said = text), page => page.Close());
            Assert.Equal("IDS_STATUS_FAILED", said);
            Assert.Equal("Gone fishing + 100% sure", FacebookSdk.GetValue("Status"));
        }

        private static void Share(Form page, string status)
        {
            var list = Ui.Field<SenseListControl>(page, "senseList");
            var text = Ui.Field<SensePanelTextboxItem>(page, "textStatus");
            Ui.Call(page, "textStatus_Click", text, EventArgs.Empty);
            text.Text = status;
            Ui.Tap(list, Ui.Field<SensePanelButtonItem>(page, "buttonShare"));
        }

        [Fact]
        public void OldStatusPageSharesAndStoresTheStatus()
        {
            SignIn();
            Ui.Run(() => Ui.Main("OldStatus"), page =>
            {
                Ui.Field<SenseTextboxControl>(page, "textStatusNew").Text = "Reading";
                Ui.Click(page, "menuShare");
            });
            Assert.Equal("Reading", Manila.GetValue("Facebook.MyStatus"));
            Assert.Equal("Reading", new FbApi().GetStatusFeed("me", true).data[0].message);

            Manila.SetValue("Facebook.AccessToken", "notissued");
            Ui.Run(() => Ui.Main("OldStatus"), page =>
            {
                Ui.Field<SenseTextboxControl>(page, "textStatusNew").Text = "Lost";
                Ui.Click(page, "menuShare");
            }, Ui.Answer(DialogResult.OK), page => page.Close());
            Assert.Equal("Reading", Manila.GetValue("Facebook.MyStatus"));
        }

        [Fact]
        public void ContactPageShowsTheFirstCachedStatusOrSaysNoneIsStored()
        {
            SignIn();
            new FbApi().GetStatusFeed("300", true);
            string shown = null;
            Ui.Run(() => Ui.Main("ApiContact", "300"), page => { shown = Ui.Field<Label>(page, "labelStatus").Text; page.Close(); });
            Assert.Equal("Cat Friend: Cat reads a book", shown);

            Ui.Run(() => Ui.Main("ApiContact", "404"), page => { shown = Ui.Field<Label>(page, "labelStatus").Text; page.Close(); });
            Assert.Equal("No Updates Stored", shown);

            // "me" is the signed-in user the phone's account manager names, with their photo.
            var account = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"Software\HTC\HTCAccountManager", true);
            account.SetValue("FacebookUserName", "Ann Owner");
            account.SetValue("FacebookUserId", "100");
            Directory.CreateDirectory("/Windows/FBContacts");
            using (var photo = new Bitmap(8, 8))
            {
                using (Graphics g = Graphics.FromImage(photo)) g.Clear(Color.Red);
                photo.Save("/Windows/FBContacts/100.jpg", System.Drawing.Imaging.ImageFormat.Png);
            }
            Color pixel = Color.Empty;
            try
            {
                Ui.Run(() => Ui.Main("ApiContact", "me"), page =>
                {
                    shown = Ui.Field<Label>(page, "labelFriendName").Text;
                    var strip = ((FacebookUtil.FbTab_Forms.FbApiContactPage)page).myPictureDisplay;
                    pixel = ((Bitmap)Ui.Field<PictureBox>(strip, "pictureBoxMid").Image).GetPixel(4, 4);
                    page.Close();
                });
            }
            finally { File.Delete("/Windows/FBContacts/100.jpg"); }
            Assert.Equal("Ann Owner", shown);
            Assert.Equal(Color.Red.ToArgb(), pixel.ToArgb());
        }

        [Fact]
        public void GraphApiFormReadsFriendsAndFeedsAndPostsCommentsAndLikes()
        {
            SignIn();
            // Ben has three statuses on his wall, Cat one and Dan none.
            new FbApi().FbApi_AddPost("200", "Ben is back");
            new FbApi().FbApi_AddPost("200", "Ben goes out");
            Ui.Run(() => Ui.Main("GraphApi"), form =>
            {
                var permissions = Ui.Field<ComboBox>(form, "comboPermissions");
                permissions.SelectedItem = "FAVS";
                permissions.SelectedItem = "email";
                Assert.Equal("&scope=publish_stream,offline_access,email,", Ui.Field<TextBox>(form, "textPermissions").Text);

                Ui.Press(form, "buttonUpdateFriends");
                var friends = Ui.Field<ComboBox>(form, "comboFriends");
                Assert.Equal(new object[] { "Ben Friend", "Cat Friend", "Dan Friend", " Me" }, friends.Items.Cast<object>());
                Assert.Equal(4, Ui.Field<ComboBox>(form, "comboUser").Items.Count);

                var selectStatus = Ui.Field<NumericUpDown>(form, "numSelectStatus");
                var comment = Ui.Field<TextBox>(form, "textComment");
                var edit = Ui.Field<CheckBox>(form, "checkEdit");
                friends.SelectedIndex = 0;
                Assert.Equal("Ann Owner: Ben goes out", Ui.Field<TextBox>(form, "textStatus").Text);
                selectStatus.Value = 2;

                // Dan's feed has no status: nothing is shown, and the status number, Comment and
                // Like have nothing to act on.
                friends.SelectedIndex = 2;
                Assert.Equal("", Ui.Field<TextBox>(form, "textStatus").Text);
                selectStatus.Value = 1;
                edit.CheckState = CheckState.Checked;
                comment.Text = "Too early";
                Ui.Press(form, "buttonAddComment");
                Ui.Press(form, "buttonLike");
                Assert.True(Ui.Field<Button>(form, "buttonAddComment").Enabled);
                edit.CheckState = CheckState.Unchecked;

                friends.SelectedIndex = 0;
                selectStatus.Value = 2;
                Assert.Equal("Ben Friend: Ben at the lake", Ui.Field<TextBox>(form, "textStatus").Text);
                Assert.Equal("Ann Owner: Looks cold", comment.Text);
                edit.CheckState = CheckState.Checked;
                comment.Text = "Brr +1";
                Ui.Press(form, "buttonAddComment");
                Assert.Contains("\"id\"", Ui.Field<TextBox>(form, "textError").Text);
                // Comment shows the stored page again and locks the box.
                Assert.Equal("Ann Owner: Looks cold", comment.Text);
                Assert.False(Ui.Field<Button>(form, "buttonPost").Enabled);
                edit.CheckState = CheckState.Checked;
                comment.Text = "Hello + Ben";
                Ui.Press(form, "buttonPost");
                Assert.Contains("\"id\"", Ui.Field<TextBox>(form, "textError").Text);
                Ui.Press(form, "buttonLike");
                Assert.Equal("true", Ui.Field<TextBox>(form, "textError").Text);

                // A friend with fewer statuses starts at the first.
                friends.SelectedIndex = 1;
                Assert.Equal("Cat Friend: Cat reads a book", Ui.Field<TextBox>(form, "textStatus").Text);

                Ui.Field<TextBox>(form, "textID").Text = "me";
                Ui.Field<TextBox>(form, "textRequestUrl").Text = "/friends";
                Ui.Field<TextBox>(form, "textQuery").Text = "";
                Ui.Press(form, "buttonRead");
                Assert.Contains("Cat Friend", Ui.Field<TextBox>(form, "textResults").Text);
                Ui.Press(form, "buttonSave");
                form.Close();
            });

            var feed = new FbApi().GetStatusFeed("200", true).data;
            Assert.Equal("Hello + Ben", feed[0].message);
            var lake = feed.Single(p => p.id == "200_1");
            Assert.Equal("Brr +1", lake.comments.data.Last().message);
            Assert.Equal("1", lake.likes);
            string saved = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "me_friends_API.txt");
            Assert.StartsWith("/friends", File.ReadAllText(saved));
            File.Delete(saved);
        }
    }
}
