namespace FacebookUtil
{
    partial class FacebookGraphApi
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.MainMenu mainMenu1;
        private System.Windows.Forms.Button buttonRead;
        private System.Windows.Forms.TextBox textResults;
        private System.Windows.Forms.TextBox textID;
        private System.Windows.Forms.ComboBox comboConnectionType;
        private System.Windows.Forms.TextBox textRequestUrl;
        private System.Windows.Forms.TabControl tabFacebookGraphApi;
        private System.Windows.Forms.TabPage tabAuthorise;
        private System.Windows.Forms.TabPage tabAPI;
        private System.Windows.Forms.TextBox textAuth;
        private System.Windows.Forms.TabPage tabStatus;
        private System.Windows.Forms.TextBox textCurrentStatus;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.TextBox textUserId;
        private System.Windows.Forms.TextBox textUpdateStatus;
        private System.Windows.Forms.TabPage tabStatusDetail;
        private System.Windows.Forms.Label labelStatusDateTime;
        private System.Windows.Forms.ComboBox comboFriends;
        private System.Windows.Forms.Label labelCommentDataTime;
        private System.Windows.Forms.NumericUpDown numSelectComment;
        private System.Windows.Forms.NumericUpDown numSelectStatus;
        private System.Windows.Forms.Button buttonUpdateFriends;
        private System.Windows.Forms.TextBox textStatus;
        private System.Windows.Forms.TextBox textComment;
        private System.Windows.Forms.TextBox textFeed;
        private System.Windows.Forms.Button buttonApiAuth;
        private System.Windows.Forms.Label labelTotalComment;
        private System.Windows.Forms.Label labelTotalStatus;
        private System.Windows.Forms.Button buttonLike;
        private System.Windows.Forms.Button buttonAddComment;
        private System.Windows.Forms.TextBox textError;
        private System.Windows.Forms.ComboBox comboQueryParameter;
        private System.Windows.Forms.Label labelQuery;
        private System.Windows.Forms.Label labelTypes;
        private System.Windows.Forms.Label labelItem;
        private System.Windows.Forms.ComboBox comboItem;
        private System.Windows.Forms.Button buttonSave;
        private System.Windows.Forms.Label labelTotalLike;
        private System.Windows.Forms.TextBox textPermissions;
        private System.Windows.Forms.ComboBox comboPermissions;
        private System.Windows.Forms.Button buttonPost;
        private System.Windows.Forms.CheckBox checkEdit;
        private System.Windows.Forms.ComboBox comboUser;
        private System.Windows.Forms.TextBox textQuery;
        private System.Windows.Forms.Label labelUser;
        private System.Windows.Forms.TabPage tabImage;
        private System.Windows.Forms.CheckBox checkEnable;
        private System.Windows.Forms.PictureBox pictureBoxMid;
        private System.Windows.Forms.PictureBox pictureBoxLMed;
        private System.Windows.Forms.PictureBox pictureBoxRSm;
        private System.Windows.Forms.PictureBox pictureBoxRMed;
        private System.Windows.Forms.PictureBox pictureBoxLSm;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.mainMenu1 = new System.Windows.Forms.MainMenu();
            this.buttonRead = new System.Windows.Forms.Button();
            this.textResults = new System.Windows.Forms.TextBox();
            this.textID = new System.Windows.Forms.TextBox();
            this.comboConnectionType = new System.Windows.Forms.ComboBox();
            this.textRequestUrl = new System.Windows.Forms.TextBox();
            this.tabFacebookGraphApi = new System.Windows.Forms.TabControl();
            this.tabAuthorise = new System.Windows.Forms.TabPage();
            this.textPermissions = new System.Windows.Forms.TextBox();
            this.comboPermissions = new System.Windows.Forms.ComboBox();
            this.buttonApiAuth = new System.Windows.Forms.Button();
            this.textAuth = new System.Windows.Forms.TextBox();
            this.tabAPI = new System.Windows.Forms.TabPage();
            this.comboUser = new System.Windows.Forms.ComboBox();
            this.textQuery = new System.Windows.Forms.TextBox();
            this.buttonSave = new System.Windows.Forms.Button();
            this.comboItem = new System.Windows.Forms.ComboBox();
            this.comboQueryParameter = new System.Windows.Forms.ComboBox();
            this.labelItem = new System.Windows.Forms.Label();
            this.labelQuery = new System.Windows.Forms.Label();
            this.labelTypes = new System.Windows.Forms.Label();
            this.labelUser = new System.Windows.Forms.Label();
            this.tabStatus = new System.Windows.Forms.TabPage();
            this.textUpdateStatus = new System.Windows.Forms.TextBox();
            this.textCurrentStatus = new System.Windows.Forms.TextBox();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.textUserId = new System.Windows.Forms.TextBox();
            this.tabStatusDetail = new System.Windows.Forms.TabPage();
            this.buttonLike = new System.Windows.Forms.Button();
            this.buttonPost = new System.Windows.Forms.Button();
            this.labelTotalLike = new System.Windows.Forms.Label();
            this.textError = new System.Windows.Forms.TextBox();
            this.buttonAddComment = new System.Windows.Forms.Button();
            this.textFeed = new System.Windows.Forms.TextBox();
            this.textComment = new System.Windows.Forms.TextBox();
            this.textStatus = new System.Windows.Forms.TextBox();
            this.buttonUpdateFriends = new System.Windows.Forms.Button();
            this.numSelectComment = new System.Windows.Forms.NumericUpDown();
            this.numSelectStatus = new System.Windows.Forms.NumericUpDown();
            this.comboFriends = new System.Windows.Forms.ComboBox();
            this.labelCommentDataTime = new System.Windows.Forms.Label();
            this.labelStatusDateTime = new System.Windows.Forms.Label();
            this.labelTotalComment = new System.Windows.Forms.Label();
            this.labelTotalStatus = new System.Windows.Forms.Label();
            this.checkEdit = new System.Windows.Forms.CheckBox();
            this.tabImage = new System.Windows.Forms.TabPage();
            this.pictureBoxLSm = new System.Windows.Forms.PictureBox();
            this.pictureBoxLMed = new System.Windows.Forms.PictureBox();
            this.pictureBoxRSm = new System.Windows.Forms.PictureBox();
            this.pictureBoxRMed = new System.Windows.Forms.PictureBox();
            this.checkEnable = new System.Windows.Forms.CheckBox();
            this.pictureBoxMid = new System.Windows.Forms.PictureBox();
            this.tabFacebookGraphApi.SuspendLayout();
            this.tabAuthorise.SuspendLayout();
            this.tabAPI.SuspendLayout();
            this.tabStatus.SuspendLayout();
            this.tabStatusDetail.SuspendLayout();
            this.tabImage.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonRead
            // 
            this.buttonRead.Location = new System.Drawing.Point(7, 3);
            this.buttonRead.Name = "buttonRead";
            this.buttonRead.Size = new System.Drawing.Size(53, 17);
            this.buttonRead.TabIndex = 0;
            this.buttonRead.Text = "Read";
            this.buttonRead.Click += new System.EventHandler(this.buttonStart_Click);
            // 
            // textResults
            // 
            this.textResults.Location = new System.Drawing.Point(3, 271);
            this.textResults.Multiline = true;
            this.textResults.Name = "textResults";
            this.textResults.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textResults.Size = new System.Drawing.Size(213, 310);
            this.textResults.TabIndex = 1;
            this.textResults.Text = "Results";
            // 
            // textID
            // 
            this.textID.Location = new System.Drawing.Point(3, 131);
            this.textID.Name = "textID";
            this.textID.Size = new System.Drawing.Size(213, 25);
            this.textID.TabIndex = 2;
            this.textID.Text = "UserId";
            // 
            // comboConnectionType
            // 
            this.comboConnectionType.Items.Add("");
            this.comboConnectionType.Items.Add("/friends");
            this.comboConnectionType.Items.Add("/home");
            this.comboConnectionType.Items.Add("/feed");
            this.comboConnectionType.Items.Add("/likes");
            this.comboConnectionType.Items.Add("/movies");
            this.comboConnectionType.Items.Add("/books");
            this.comboConnectionType.Items.Add("/notes");
            this.comboConnectionType.Items.Add("/photos");
            this.comboConnectionType.Items.Add("/videos");
            this.comboConnectionType.Items.Add("/events");
            this.comboConnectionType.Items.Add("/groups");
            this.comboConnectionType.Items.Add("/attending");
            this.comboConnectionType.Items.Add("/search");
            this.comboConnectionType.Location = new System.Drawing.Point(66, 40);
            this.comboConnectionType.Name = "comboConnectionType";
            this.comboConnectionType.Size = new System.Drawing.Size(150, 26);
            this.comboConnectionType.TabIndex = 3;
            this.comboConnectionType.SelectedIndexChanged += new System.EventHandler(this.comboConnectionType_SelectedIndexChanged);
            // 
            // textRequestUrl
            // 
            this.textRequestUrl.Location = new System.Drawing.Point(3, 162);
            this.textRequestUrl.Multiline = true;
            this.textRequestUrl.Name = "textRequestUrl";
            this.textRequestUrl.Size = new System.Drawing.Size(213, 39);
            this.textRequestUrl.TabIndex = 4;
            this.textRequestUrl.Text = "Request";
            // 
            // tabFacebookGraphApi
            // 
            this.tabFacebookGraphApi.Controls.Add(this.tabAuthorise);
            this.tabFacebookGraphApi.Controls.Add(this.tabAPI);
            this.tabFacebookGraphApi.Controls.Add(this.tabStatus);
            this.tabFacebookGraphApi.Controls.Add(this.tabStatusDetail);
            this.tabFacebookGraphApi.Controls.Add(this.tabImage);
            this.tabFacebookGraphApi.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabFacebookGraphApi.Location = new System.Drawing.Point(0, 0);
            this.tabFacebookGraphApi.Name = "tabFacebookGraphApi";
            this.tabFacebookGraphApi.SelectedIndex = 0;
            this.tabFacebookGraphApi.Size = new System.Drawing.Size(240, 268);
            this.tabFacebookGraphApi.TabIndex = 6;
            // 
            // tabAuthorise
            // 
            this.tabAuthorise.AutoScroll = true;
            this.tabAuthorise.Controls.Add(this.textPermissions);
            this.tabAuthorise.Controls.Add(this.comboPermissions);
            this.tabAuthorise.Controls.Add(this.buttonApiAuth);
            this.tabAuthorise.Controls.Add(this.textAuth);
            this.tabAuthorise.Location = new System.Drawing.Point(0, 0);
            this.tabAuthorise.Name = "tabAuthorise";
            this.tabAuthorise.Size = new System.Drawing.Size(240, 241);
            this.tabAuthorise.Text = "Authorise";
            // 
            // textPermissions
            // 
            this.textPermissions.Location = new System.Drawing.Point(4, 97);
            this.textPermissions.Multiline = true;
            this.textPermissions.Name = "textPermissions";
            this.textPermissions.Size = new System.Drawing.Size(233, 60);
            this.textPermissions.TabIndex = 10;
            // 
            // comboPermissions
            // 
            this.comboPermissions.Items.Add("");
            this.comboPermissions.Items.Add("CLEAR");
            this.comboPermissions.Items.Add("&scope=");
            this.comboPermissions.Items.Add("FAVS");
            this.comboPermissions.Items.Add("ALL");
            this.comboPermissions.Items.Add("publish_stream");
            this.comboPermissions.Items.Add("create_event");
            this.comboPermissions.Items.Add("rsvp_event");
            this.comboPermissions.Items.Add("sms");
            this.comboPermissions.Items.Add("offline_access");
            this.comboPermissions.Items.Add("email");
            this.comboPermissions.Items.Add("read_stream");
            this.comboPermissions.Items.Add("user_about_me");
            this.comboPermissions.Items.Add("friends_about_me");
            this.comboPermissions.Items.Add("user_activities");
            this.comboPermissions.Items.Add("friends_activities");
            this.comboPermissions.Items.Add("user_birthday");
            this.comboPermissions.Items.Add("friends_birthday");
            this.comboPermissions.Items.Add("user_education_history");
            this.comboPermissions.Items.Add("friends_education_history");
            this.comboPermissions.Items.Add("user_events");
            this.comboPermissions.Items.Add("friends_events");
            this.comboPermissions.Items.Add("user_groups");
            this.comboPermissions.Items.Add("friends_groups");
            this.comboPermissions.Items.Add("user_hometown");
            this.comboPermissions.Items.Add("friends_hometown");
            this.comboPermissions.Items.Add("user_interests");
            this.comboPermissions.Items.Add("friends_interests");
            this.comboPermissions.Items.Add("user_likes");
            this.comboPermissions.Items.Add("friends_likes");
            this.comboPermissions.Items.Add("user_location");
            this.comboPermissions.Items.Add("friends_location");
            this.comboPermissions.Items.Add("user_notes");
            this.comboPermissions.Items.Add("friends_notes");
            this.comboPermissions.Items.Add("user_online_presence");
            this.comboPermissions.Items.Add("friends_online_presence");
            this.comboPermissions.Items.Add("user_photo_video_tags");
            this.comboPermissions.Items.Add("friends_photo_video_tags");
            this.comboPermissions.Items.Add("user_photos");
            this.comboPermissions.Items.Add("friends_photos");
            this.comboPermissions.Items.Add("user_relationships");
            this.comboPermissions.Items.Add("friends_relationships");
            this.comboPermissions.Items.Add("user_religion_politics");
            this.comboPermissions.Items.Add("friends_religion_politics");
            this.comboPermissions.Items.Add("user_status");
            this.comboPermissions.Items.Add("friends_status");
            this.comboPermissions.Items.Add("user_videos");
            this.comboPermissions.Items.Add("friends_videos");
            this.comboPermissions.Items.Add("user_website");
            this.comboPermissions.Items.Add("friends_website");
            this.comboPermissions.Items.Add("user_work_history");
            this.comboPermissions.Items.Add("friends_work_history");
            this.comboPermissions.Items.Add("read_friendlists");
            this.comboPermissions.Items.Add("read_requests");
            this.comboPermissions.Location = new System.Drawing.Point(3, 65);
            this.comboPermissions.Name = "comboPermissions";
            this.comboPermissions.Size = new System.Drawing.Size(233, 26);
            this.comboPermissions.TabIndex = 9;
            this.comboPermissions.SelectedIndexChanged += new System.EventHandler(this.comboPermissions_SelectedIndexChanged);
            // 
            // buttonApiAuth
            // 
            this.buttonApiAuth.Location = new System.Drawing.Point(7, 3);
            this.buttonApiAuth.Name = "buttonApiAuth";
            this.buttonApiAuth.Size = new System.Drawing.Size(72, 25);
            this.buttonApiAuth.TabIndex = 8;
            this.buttonApiAuth.Text = "Api Auth";
            this.buttonApiAuth.Click += new System.EventHandler(this.buttonApiAuth_Click);
            // 
            // textAuth
            // 
            this.textAuth.Location = new System.Drawing.Point(3, 34);
            this.textAuth.Name = "textAuth";
            this.textAuth.Size = new System.Drawing.Size(234, 25);
            this.textAuth.TabIndex = 6;
            // 
            // tabAPI
            // 
            this.tabAPI.AutoScroll = true;
            this.tabAPI.Controls.Add(this.comboUser);
            this.tabAPI.Controls.Add(this.textQuery);
            this.tabAPI.Controls.Add(this.buttonSave);
            this.tabAPI.Controls.Add(this.comboItem);
            this.tabAPI.Controls.Add(this.comboQueryParameter);
            this.tabAPI.Controls.Add(this.labelItem);
            this.tabAPI.Controls.Add(this.labelQuery);
            this.tabAPI.Controls.Add(this.buttonRead);
            this.tabAPI.Controls.Add(this.textResults);
            this.tabAPI.Controls.Add(this.textRequestUrl);
            this.tabAPI.Controls.Add(this.textID);
            this.tabAPI.Controls.Add(this.comboConnectionType);
            this.tabAPI.Controls.Add(this.labelTypes);
            this.tabAPI.Controls.Add(this.labelUser);
            this.tabAPI.Location = new System.Drawing.Point(0, 0);
            this.tabAPI.Name = "tabAPI";
            this.tabAPI.Size = new System.Drawing.Size(232, 239);
            this.tabAPI.Text = "API";
            // 
            // comboUser
            // 
            this.comboUser.Location = new System.Drawing.Point(108, 8);
            this.comboUser.Name = "comboUser";
            this.comboUser.Size = new System.Drawing.Size(108, 26);
            this.comboUser.TabIndex = 15;
            this.comboUser.SelectedIndexChanged += new System.EventHandler(this.comboUser_SelectedIndexChanged);
            // 
            // textQuery
            // 
            this.textQuery.Location = new System.Drawing.Point(3, 207);
            this.textQuery.Multiline = true;
            this.textQuery.Name = "textQuery";
            this.textQuery.Size = new System.Drawing.Size(213, 50);
            this.textQuery.TabIndex = 14;
            this.textQuery.Text = "Query";
            // 
            // buttonSave
            // 
            this.buttonSave.Enabled = false;
            this.buttonSave.Location = new System.Drawing.Point(7, 24);
            this.buttonSave.Name = "buttonSave";
            this.buttonSave.Size = new System.Drawing.Size(53, 19);
            this.buttonSave.TabIndex = 10;
            this.buttonSave.Text = "Save";
            this.buttonSave.Click += new System.EventHandler(this.buttonSave_Click);
            // 
            // comboItem
            // 
            this.comboItem.Location = new System.Drawing.Point(66, 99);
            this.comboItem.Name = "comboItem";
            this.comboItem.Size = new System.Drawing.Size(150, 26);
            this.comboItem.TabIndex = 9;
            this.comboItem.SelectedIndexChanged += new System.EventHandler(this.comboItem_SelectedIndexChanged);
            // 
            // comboQueryParameter
            // 
            this.comboQueryParameter.Items.Add("");
            this.comboQueryParameter.Items.Add("?fields=");
            this.comboQueryParameter.Items.Add("?ids=");
            this.comboQueryParameter.Items.Add("?limit=");
            this.comboQueryParameter.Items.Add("?offset=");
            this.comboQueryParameter.Items.Add("?until=");
            this.comboQueryParameter.Items.Add("?since=");
            this.comboQueryParameter.Items.Add("?metadata=");
            this.comboQueryParameter.Location = new System.Drawing.Point(66, 69);
            this.comboQueryParameter.Name = "comboQueryParameter";
            this.comboQueryParameter.Size = new System.Drawing.Size(150, 26);
            this.comboQueryParameter.TabIndex = 7;
            this.comboQueryParameter.SelectedIndexChanged += new System.EventHandler(this.comboQueryParameter_SelectedIndexChanged);
            // 
            // labelItem
            // 
            this.labelItem.Location = new System.Drawing.Point(7, 99);
            this.labelItem.Name = "labelItem";
            this.labelItem.Size = new System.Drawing.Size(53, 20);
            this.labelItem.Text = "Item:";
            // 
            // labelQuery
            // 
            this.labelQuery.Location = new System.Drawing.Point(7, 72);
            this.labelQuery.Name = "labelQuery";
            this.labelQuery.Size = new System.Drawing.Size(57, 23);
            this.labelQuery.Text = "Query:";
            // 
            // labelTypes
            // 
            this.labelTypes.Location = new System.Drawing.Point(7, 46);
            this.labelTypes.Name = "labelTypes";
            this.labelTypes.Size = new System.Drawing.Size(57, 20);
            this.labelTypes.Text = "Types:";
            // 
            // labelUser
            // 
            this.labelUser.Location = new System.Drawing.Point(66, 8);
            this.labelUser.Name = "labelUser";
            this.labelUser.Size = new System.Drawing.Size(44, 20);
            this.labelUser.Text = "User:";
            // 
            // tabStatus
            // 
            this.tabStatus.Controls.Add(this.textUpdateStatus);
            this.tabStatus.Controls.Add(this.textCurrentStatus);
            this.tabStatus.Controls.Add(this.buttonUpdate);
            this.tabStatus.Controls.Add(this.textUserId);
            this.tabStatus.Location = new System.Drawing.Point(0, 0);
            this.tabStatus.Name = "tabStatus";
            this.tabStatus.Size = new System.Drawing.Size(232, 239);
            this.tabStatus.Text = "Status";
            // 
            // textUpdateStatus
            // 
            this.textUpdateStatus.Location = new System.Drawing.Point(7, 105);
            this.textUpdateStatus.Multiline = true;
            this.textUpdateStatus.Name = "textUpdateStatus";
            this.textUpdateStatus.Size = new System.Drawing.Size(226, 74);
            this.textUpdateStatus.TabIndex = 3;
            // 
            // textCurrentStatus
            // 
            this.textCurrentStatus.Location = new System.Drawing.Point(7, 33);
            this.textCurrentStatus.Multiline = true;
            this.textCurrentStatus.Name = "textCurrentStatus";
            this.textCurrentStatus.Size = new System.Drawing.Size(226, 66);
            this.textCurrentStatus.TabIndex = 2;
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(7, 7);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(72, 20);
            this.buttonUpdate.TabIndex = 1;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // textUserId
            // 
            this.textUserId.Location = new System.Drawing.Point(85, 7);
            this.textUserId.Name = "textUserId";
            this.textUserId.Size = new System.Drawing.Size(148, 25);
            this.textUserId.TabIndex = 0;
            this.textUserId.Text = "Me";
            // 
            // tabStatusDetail
            // 
            this.tabStatusDetail.AutoScroll = true;
            this.tabStatusDetail.Controls.Add(this.buttonLike);
            this.tabStatusDetail.Controls.Add(this.buttonPost);
            this.tabStatusDetail.Controls.Add(this.labelTotalLike);
            this.tabStatusDetail.Controls.Add(this.textError);
            this.tabStatusDetail.Controls.Add(this.buttonAddComment);
            this.tabStatusDetail.Controls.Add(this.textFeed);
            this.tabStatusDetail.Controls.Add(this.textComment);
            this.tabStatusDetail.Controls.Add(this.textStatus);
            this.tabStatusDetail.Controls.Add(this.buttonUpdateFriends);
            this.tabStatusDetail.Controls.Add(this.numSelectComment);
            this.tabStatusDetail.Controls.Add(this.numSelectStatus);
            this.tabStatusDetail.Controls.Add(this.comboFriends);
            this.tabStatusDetail.Controls.Add(this.labelCommentDataTime);
            this.tabStatusDetail.Controls.Add(this.labelStatusDateTime);
            this.tabStatusDetail.Controls.Add(this.labelTotalComment);
            this.tabStatusDetail.Controls.Add(this.labelTotalStatus);
            this.tabStatusDetail.Controls.Add(this.checkEdit);
            this.tabStatusDetail.Location = new System.Drawing.Point(0, 0);
            this.tabStatusDetail.Name = "tabStatusDetail";
            this.tabStatusDetail.Size = new System.Drawing.Size(232, 239);
            this.tabStatusDetail.Text = "Details";
            // 
            // buttonLike
            // 
            this.buttonLike.Location = new System.Drawing.Point(183, 144);
            this.buttonLike.Name = "buttonLike";
            this.buttonLike.Size = new System.Drawing.Size(38, 20);
            this.buttonLike.TabIndex = 22;
            this.buttonLike.Text = "Like";
            this.buttonLike.Click += new System.EventHandler(this.buttonLike_Click);
            // 
            // buttonPost
            // 
            this.buttonPost.Enabled = false;
            this.buttonPost.Location = new System.Drawing.Point(113, 145);
            this.buttonPost.Name = "buttonPost";
            this.buttonPost.Size = new System.Drawing.Size(42, 20);
            this.buttonPost.TabIndex = 28;
            this.buttonPost.Text = "Post";
            this.buttonPost.Click += new System.EventHandler(this.buttonPost_Click);
            // 
            // labelTotalLike
            // 
            this.labelTotalLike.Location = new System.Drawing.Point(157, 145);
            this.labelTotalLike.Name = "labelTotalLike";
            this.labelTotalLike.Size = new System.Drawing.Size(29, 20);
            this.labelTotalLike.Text = "##";
            // 
            // textError
            // 
            this.textError.Location = new System.Drawing.Point(3, 516);
            this.textError.Multiline = true;
            this.textError.Name = "textError";
            this.textError.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textError.Size = new System.Drawing.Size(219, 70);
            this.textError.TabIndex = 23;
            this.textError.Text = "Error";
            // 
            // buttonAddComment
            // 
            this.buttonAddComment.Enabled = false;
            this.buttonAddComment.Location = new System.Drawing.Point(26, 145);
            this.buttonAddComment.Name = "buttonAddComment";
            this.buttonAddComment.Size = new System.Drawing.Size(81, 20);
            this.buttonAddComment.TabIndex = 21;
            this.buttonAddComment.Text = "Comment";
            this.buttonAddComment.Click += new System.EventHandler(this.buttonAddComment_Click);
            // 
            // textFeed
            // 
            this.textFeed.Location = new System.Drawing.Point(3, 325);
            this.textFeed.Multiline = true;
            this.textFeed.Name = "textFeed";
            this.textFeed.ReadOnly = true;
            this.textFeed.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textFeed.Size = new System.Drawing.Size(219, 185);
            this.textFeed.TabIndex = 16;
            this.textFeed.Text = "Feed Data";
            // 
            // textComment
            // 
            this.textComment.Location = new System.Drawing.Point(3, 207);
            this.textComment.Multiline = true;
            this.textComment.Name = "textComment";
            this.textComment.ReadOnly = true;
            this.textComment.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textComment.Size = new System.Drawing.Size(219, 112);
            this.textComment.TabIndex = 15;
            this.textComment.Text = "Comment";
            // 
            // textStatus
            // 
            this.textStatus.Location = new System.Drawing.Point(3, 70);
            this.textStatus.Multiline = true;
            this.textStatus.Name = "textStatus";
            this.textStatus.ReadOnly = true;
            this.textStatus.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textStatus.Size = new System.Drawing.Size(219, 68);
            this.textStatus.TabIndex = 14;
            this.textStatus.Text = "Current Status";
            // 
            // buttonUpdateFriends
            // 
            this.buttonUpdateFriends.Location = new System.Drawing.Point(189, 7);
            this.buttonUpdateFriends.Name = "buttonUpdateFriends";
            this.buttonUpdateFriends.Size = new System.Drawing.Size(33, 26);
            this.buttonUpdateFriends.TabIndex = 9;
            this.buttonUpdateFriends.Text = "+";
            this.buttonUpdateFriends.Click += new System.EventHandler(this.buttonUpdateFriends_Click);
            // 
            // numSelectComment
            // 
            this.numSelectComment.Location = new System.Drawing.Point(28, 175);
            this.numSelectComment.Name = "numSelectComment";
            this.numSelectComment.Size = new System.Drawing.Size(42, 26);
            this.numSelectComment.TabIndex = 8;
            this.numSelectComment.ValueChanged += new System.EventHandler(this.numSelectComment_ValueChanged);
            // 
            // numSelectStatus
            // 
            this.numSelectStatus.Location = new System.Drawing.Point(28, 37);
            this.numSelectStatus.Name = "numSelectStatus";
            this.numSelectStatus.Size = new System.Drawing.Size(42, 26);
            this.numSelectStatus.TabIndex = 8;
            this.numSelectStatus.ValueChanged += new System.EventHandler(this.numSelectStatus_ValueChanged);
            // 
            // comboFriends
            // 
            this.comboFriends.Location = new System.Drawing.Point(8, 8);
            this.comboFriends.Name = "comboFriends";
            this.comboFriends.Size = new System.Drawing.Size(177, 26);
            this.comboFriends.TabIndex = 6;
            this.comboFriends.SelectedIndexChanged += new System.EventHandler(this.comboFriends_SelectedIndexChanged);
            // 
            // labelCommentDataTime
            // 
            this.labelCommentDataTime.Location = new System.Drawing.Point(69, 181);
            this.labelCommentDataTime.Name = "labelCommentDataTime";
            this.labelCommentDataTime.Size = new System.Drawing.Size(152, 20);
            this.labelCommentDataTime.Text = "Date / Time";
            this.labelCommentDataTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelStatusDateTime
            // 
            this.labelStatusDateTime.Location = new System.Drawing.Point(69, 43);
            this.labelStatusDateTime.Name = "labelStatusDateTime";
            this.labelStatusDateTime.Size = new System.Drawing.Size(153, 20);
            this.labelStatusDateTime.Text = "Date / Time";
            this.labelStatusDateTime.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelTotalComment
            // 
            this.labelTotalComment.Location = new System.Drawing.Point(3, 181);
            this.labelTotalComment.Name = "labelTotalComment";
            this.labelTotalComment.Size = new System.Drawing.Size(32, 16);
            this.labelTotalComment.Text = "##";
            // 
            // labelTotalStatus
            // 
            this.labelTotalStatus.Location = new System.Drawing.Point(3, 43);
            this.labelTotalStatus.Name = "labelTotalStatus";
            this.labelTotalStatus.Size = new System.Drawing.Size(32, 20);
            this.labelTotalStatus.Text = "##";
            // 
            // checkEdit
            // 
            this.checkEdit.Location = new System.Drawing.Point(1, 145);
            this.checkEdit.Name = "checkEdit";
            this.checkEdit.Size = new System.Drawing.Size(31, 20);
            this.checkEdit.TabIndex = 29;
            this.checkEdit.CheckedChanged += new System.EventHandler(this.checkEdit_CheckStateChanged);
            // 
            // tabImage
            // 
            this.tabImage.AutoScroll = true;
            this.tabImage.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.tabImage.Controls.Add(this.pictureBoxLSm);
            this.tabImage.Controls.Add(this.pictureBoxLMed);
            this.tabImage.Controls.Add(this.pictureBoxRSm);
            this.tabImage.Controls.Add(this.pictureBoxRMed);
            this.tabImage.Controls.Add(this.checkEnable);
            this.tabImage.Controls.Add(this.pictureBoxMid);
            this.tabImage.Location = new System.Drawing.Point(0, 0);
            this.tabImage.Name = "tabImage";
            this.tabImage.Size = new System.Drawing.Size(232, 239);
            this.tabImage.Text = "Images";
            // 
            // pictureBoxLSm
            // 
            this.pictureBoxLSm.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLSm.Location = new System.Drawing.Point(7, 57);
            this.pictureBoxLSm.Name = "pictureBoxLSm";
            this.pictureBoxLSm.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxLSm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLSm.Click += new System.EventHandler(this.pictureBoxLSm_Click);
            // 
            // pictureBoxLMed
            // 
            this.pictureBoxLMed.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxLMed.Location = new System.Drawing.Point(25, 32);
            this.pictureBoxLMed.Name = "pictureBoxLMed";
            this.pictureBoxLMed.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxLMed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxLMed.Click += new System.EventHandler(this.pictureBoxLMed_Click);
            // 
            // pictureBoxRSm
            // 
            this.pictureBoxRSm.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRSm.Location = new System.Drawing.Point(192, 57);
            this.pictureBoxRSm.Name = "pictureBoxRSm";
            this.pictureBoxRSm.Size = new System.Drawing.Size(24, 24);
            this.pictureBoxRSm.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxRSm.Click += new System.EventHandler(this.pictureBoxRSm_Click);
            // 
            // pictureBoxRMed
            // 
            this.pictureBoxRMed.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRMed.Location = new System.Drawing.Point(169, 32);
            this.pictureBoxRMed.Name = "pictureBoxRMed";
            this.pictureBoxRMed.Size = new System.Drawing.Size(32, 32);
            this.pictureBoxRMed.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBoxRMed.Click += new System.EventHandler(this.pictureBoxRMed_Click);
            // 
            // checkEnable
            // 
            this.checkEnable.Location = new System.Drawing.Point(16, 296);
            this.checkEnable.Name = "checkEnable";
            this.checkEnable.Size = new System.Drawing.Size(30, 30);
            this.checkEnable.TabIndex = 0;
            this.checkEnable.CheckStateChanged += new System.EventHandler(this.checkEnable_CheckStateChanged);
            // 
            // pictureBoxMid
            // 
            this.pictureBoxMid.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxMid.Location = new System.Drawing.Point(48, 22);
            this.pictureBoxMid.Name = "pictureBoxMid";
            this.pictureBoxMid.Size = new System.Drawing.Size(128, 128);
            this.pictureBoxMid.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            // 
            // FacebookGraphApi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(240, 268);
            this.Controls.Add(this.tabFacebookGraphApi);
            this.Menu = this.mainMenu1;
            this.Name = "FacebookGraphApi";
            this.Text = "FacebookGraphApi";
            this.tabFacebookGraphApi.ResumeLayout(false);
            this.tabAuthorise.ResumeLayout(false);
            this.tabAPI.ResumeLayout(false);
            this.tabStatus.ResumeLayout(false);
            this.tabStatusDetail.ResumeLayout(false);
            this.tabImage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
