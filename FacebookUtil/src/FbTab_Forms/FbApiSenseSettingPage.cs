/*
 * Builds a touch-list settings screen for a Windows CE device, loads its values from the registry
 * when the form loads, and writes them back when the user applies or keeps changes on close. The
 * constructor creates every list item, with labels from the Locale string table. The Load handler
 * then fills the items through populatePageData and sets which ones show through
 * controlAdvSettings. Any edit sets settingsChanged, which drives the Apply label and the discard
 * prompts. pageDepth counts open sub-pages and decides whether the two menu items save and close
 * or return to the parent list. Launch shortcuts are held in two LaunchType lists that match their
 * combo boxes position for position, and each registry helper opens and closes its own key.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;
using StedySoft.SenseSDK;
using StedySoft.SenseSDK.DrawingCE.SenseAPIs;
using Microsoft.Win32;
using System.Collections.Generic;

using Microsoft.WindowsCE.Forms;

using FacebookUtil.Custom_Controls.AboutPanel;

using FbApiApp;
using System.Reflection;
using Facebook.ApiLang;


#endregion

namespace FacebookUtil.FbTab_Forms
{
	/// <summary>
	/// Summary description for FbApiSenseCustomSettingPage.
	/// </summary>
	/// <seealso ref="StedySoft.SenseSDK.SenseListControl" />
	/// <seealso ref="StedySoft.SenseSDK.SenseHeaderControl" />
	/// <seealso ref="StedySoft.SenseSDK.SensePanelItem" />
	/// <seealso ref="StedySoft.SenseSDK.SensePanelCheckboxItem" />
	/// <seealso ref="StedySoft.SenseSDK.SensePanelDividerItem" />
	/// <seealso ref="StedySoft.SenseSDK.SensePanelMoreItem" />
	/// <seealso ref="StedySoft.SenseSDK.SensePanelFormItem" />
	/// <seealso ref="StedySoft.SenseSDK.DrawingCE.SenseAPIs.SenseMessageBox" />
	public class FbApiSenseSettingPage : Form
	{

		private MainMenu mainMenu;
		/// <summary>
		/// Left soft key. At the top level it closes the form, asking first if there are unsaved
		/// changes. Inside a sub-page it returns to the parent list, and first commits a launch
		/// edit when menuApply is armed.
		/// </summary>
		private MenuItem menuExit;
		/// <summary>
		/// Right soft key: disabled and blank by default. At the top level it reads Apply once
		/// settingsChanged is set, and saves and closes. On a launch sub-page it reads Cancel after
		/// a field is edited, and leaves without committing.
		/// </summary>
		private MenuItem menuApply;

		/**** custom startup ****/

		private string CSTR_DefaultLang = "en-gb";

		/// <summary>
		/// Holds a stored token, an empty string, or the CSTR_No_AuthNag marker;
		/// buttonAuth_UpdateItem and checkNoAuthNag_OnStatusChanged test for each of these states.
		/// </summary>
		private const string CSTR_RegistryName_AccessToken = "Facebook.AccessToken";
		private const string CSTR_RegistryName_AccessTokenPermission = "Facebook.AccessTokenPermission";
		/// <summary>
		/// CurrentUser key that holds nearly every value this page reads and writes, including the
		/// numbered launch shortcut values.
		/// </summary>
		private string CSTR_RegistryKey_CUFacebook = @"Software\HTC\Manila";
		/// <summary>
		/// Prefix for the launch shortcut value names. A path value is prefix + LaunchApp + index,
		/// and the name and arguments add "Name" or "Args" before the index, so the name of entry 2
		/// is prefix + "LaunchAppName2". A final "Sel" value holds the selected entry.
		/// </summary>
		private string CSTR_TabPrefix = "Facebook.";
		private string CSTR_LaunchApp = "LaunchApp";
		private string CSTR_LaunchWeb = "LaunchWeb";
		private string CSTR_RegistryName_AppExe = "Facebook.FbApiExe";
		/// <summary>
		/// Zero means automatic update is off; a positive value is the interval shown in
		/// numericUpdateInterval, whose range is 1 to 240.
		/// </summary>
		private string CSTR_RegistryName_AutoUpdateInt = "Facebook.AutoUpdateInterval";
		/// <summary>
		/// Bit field: bit value 1 drives checkHTCAutoUpdate and bit value 2 drives checkRoaming, so
		/// 3 turns both on.
		/// </summary>
		private string CSTR_RegistryName_ConnectSet = "Facebook.ConnectionSetting";
		private string CSTR_RegistryName_AdvancedSet = "Facebook.SettingsAdv";
		/// <summary>
		/// Stored inverted: 0 turns checkHideEvents on, and any other value turns it off.
		/// </summary>
		private string CSTR_RegistryName_HideEvents = "Facebook.LeadTimeOfEventsEnable";
		private string CSTR_RegistryName_HideEventsDays = "Facebook.LeadTimeOfEvents";
		/// <summary>
		/// An empty executable path means the default transfer method is used, which ticks
		/// checkMyStatusRegDefault.
		/// </summary>
		private string CSTR_RegistryName_MyStatusRegExe = "Facebook.MyStatusExe";
		private string CSTR_RegistryName_MyStatusRegArgs = "Facebook.MyStatusScript";

		/// <summary>
		/// LocalMachine location of the album path; it is read on load and written back in
		/// saveSettingsFilePath.
		/// </summary>
		private string CSTR_RegistryKey_LMOnlineAlbumSDK = @"Software\HTC\OnlineAlbumSDK";
		private string CSTR_RegistryName_OnlineAlbum = "PhotoPath";

		/// <summary>
		/// Read-only source for the profile picture folder; populateFilePath shows only the folder
		/// part of this path.
		/// </summary>
		private string CSTR_RegistryKey_LMFacebookSDK = @"Software\HTC\FacebookSDK";
		private string CSTR_RegistryName_PhotoPath = "PhotoPath";

		/// <summary>
		/// CurrentUser key for the image cache location and for its tidy cycle in days.
		/// </summary>
		private string CSTR_RegistryKey_CUMsFbImageCache = @"Software\Microsoft\Facebook\ImageCache";
		private string CSTR_RegistryName_MsFbImageCachePath = "Path";
		private string CSTR_RegistryName_MsFbImageCacheTidyCycle = "CacheTidyCycleDays";

		/// <summary>
		/// Written into the access token value in place of a real token while checkNoAuthNag is on.
		/// </summary>
		private string CSTR_No_AuthNag = "NOAUTH";

		private SenseListControl senseList;
		private SenseHeaderControl senseHeader;

		/// <summary>
		/// Each "more" item is one row in the top-level list; the items added to its Children form
		/// the sub-page that opens when the row is tapped.
		/// </summary>
		SensePanelMoreItem senseSubPageDataConnections;

		SensePanelDividerItem senseDividerAutoUpdate;

		SensePanelCheckboxItem checkAutoUpdate;
		SensePanelNumericItem numericUpdateInterval;

		SensePanelDividerItem senseDividerHTCAutoUpdate;

		SensePanelCheckboxItem checkRoaming;
		SensePanelCheckboxItem checkHTCAutoUpdate;


		SensePanelMoreItem senseSubPageShortcuts;

		SensePanelDividerItem senseDividerApplicationShortcuts;
		SensePanelComboItem comboSelApp;
		SensePanelMoreItem senseSubPageAddApp;
		SensePanelButtonItem buttonDeleteApp;
		SensePanelMoreItem senseSubPageEditApp;
		SensePanelItem textAppCommand;

		SensePanelDividerItem senseDividerWebShortcuts;
		SensePanelComboItem comboSelWeb;
		SensePanelMoreItem senseSubPageAddWeb;
		SensePanelButtonItem buttonDeleteWeb;
		SensePanelMoreItem senseSubPageEditWeb;
		SensePanelItem textWebCommand;

		/// <summary>
		/// This list and the next three are parallel, four entries each, indexed by the launchtype
		/// value: appAdd 0, appEdit 1, webAdd 2, webEdit 3. The numbered fields are the same
		/// objects held in the lists.
		/// </summary>
		List<SensePanelDividerItem> senseDividerLaunch;
		SensePanelDividerItem senseDividerLaunch00;
		SensePanelDividerItem senseDividerLaunch01;
		SensePanelDividerItem senseDividerLaunch02;
		SensePanelDividerItem senseDividerLaunch03;

		List<SensePanelTextboxItem> textBoxName;
		SensePanelTextboxItem textBoxName00;
		SensePanelTextboxItem textBoxName01;
		SensePanelTextboxItem textBoxName02;
		SensePanelTextboxItem textBoxName03;

		List<SensePanelTextboxItem> textBoxPath;
		SensePanelTextboxItem textBoxPath00;
		SensePanelTextboxItem textBoxPath01;
		SensePanelTextboxItem textBoxPath02;
		SensePanelTextboxItem textBoxPath03;

		List<SensePanelButtonItem> buttonBrowsePath;
		SensePanelButtonItem buttonBrowsePath00;
		SensePanelButtonItem buttonBrowsePath01;
		SensePanelButtonItem buttonBrowsePath02;
		SensePanelButtonItem buttonBrowsePath03;

		List<SensePanelTextboxItem> textBoxArgs;
		SensePanelTextboxItem textBoxArgs00;
		SensePanelTextboxItem textBoxArgs01;
		SensePanelTextboxItem textBoxArgs02;
		SensePanelTextboxItem textBoxArgs03;

		SensePanelMoreItem senseSubPageFacebookApi;
		SensePanelDividerItem senseDividerFacebookApi;

		SensePanelItem textAuthInstruction;
		SensePanelComboItem comboAuthMethod;
		SensePanelButtonItem buttonAuthBrowser;
		SensePanelButtonItem buttonPasteAccessCode;
		SensePanelItem textAuthAccessCode;
		SensePanelButtonItem buttonAuth;

		SensePanelCheckboxItem checkNoAuthNag;

		SensePanelComboItem comboDisplayType;
		SensePanelItem textPermissions;
		SensePanelCheckboxItem checkFbPPost;
		SensePanelCheckboxItem checkFbPOffline;
		SensePanelCheckboxItem checkFbPReadStream;
		SensePanelButtonItem buttonAuthClear;


		SensePanelMoreItem senseSubPageFilePath;

		SensePanelCheckboxItem checkHideEvents;
		SensePanelNumericItem numShowEvents;

		SensePanelDividerItem senseDividerFilePath;
		SensePanelTextboxItem textFbUtilExe;
		SensePanelButtonItem buttonFbUtilUpdate;
		SensePanelTextboxItem textCurrentFbUtilExe;

		SensePanelDividerItem senseDividerTabPath;
		SensePanelTextboxItem textImageCache;
		SensePanelTextboxItem textOnlineAlbum;
		SensePanelButtonItem buttonBrowseOnlineAlbum;

		SensePanelDividerItem senseDividerMyStatusReg;
		SensePanelCheckboxItem checkMyStatusRegDefault;
		SensePanelTextboxItem textMyStatusRegExe;
		SensePanelButtonItem buttonBrowseMyStatusRegExe;
		SensePanelTextboxItem textMyStatusRegArgs;

		SensePanelDividerItem senseDividerMsApp;
		SensePanelTextboxItem textMsFbCache;
		SensePanelButtonItem buttonBrowseMsFbCache;
		SensePanelNumericItem numMsFbTidyCache;


		SensePanelMoreItem senseSubPageAdvanced;

		SensePanelDividerItem senseDividerAdvanced;
		SensePanelCheckboxItem checkAdvSettings;

		SensePanelDividerItem senseDividerLanguage;
		SensePanelCheckboxItem checkMatchDeviceLanguage;
		SensePanelComboItem comboLanguage;

		SensePanelButtonItem senseButtonAbout;

		/// <summary>
		/// True only while the top-level list is showing; menuApply saves only when this is true
		/// and pageDepth is 0.
		/// </summary>
		bool enableExit;
		/// <summary>
		/// settingsLoaded records that the first Load has finished; settingsChanged records any
		/// user edit since then or since the last save.
		/// </summary>
		bool settingsLoaded = false;
		bool settingsChanged = false;
		/// <summary>
		/// Number of sub-page levels open; OnBeforeShowItemChildren adds one and OnHideItemChildren
		/// takes one away.
		/// </summary>
		int pageDepth = 0;
		/// <summary>
		/// Pixels the list was scrolled up when the input panel opened; the same amount is scrolled
		/// back when it closes.
		/// </summary>
		int _sipOffset = 0;
		/// <summary>
		/// Launch sub-page being edited, so that Back commits to the right list; total means no
		/// launch page.
		/// </summary>
		FbApiSenseSettingPage.launchtype currentLaunchType = launchtype.total;
		/// <summary>
		/// Combo index of the last language that passed validation; a rejected choice reverts to
		/// it.
		/// </summary>
		int selectedLocale = 0;

		/// <summary>
		/// String table that supplies every label, title and message on this form.
		/// </summary>
		LangApi Locale;

		/// <summary>
		/// Values double as indices into the four parallel launch lists. total, value 4, is one
		/// past the last slot and marks the state where no launch page is open.
		/// </summary>
		private enum launchtype : byte
		{
			appAdd,
			appEdit,
			webAdd,
			webEdit,
			total
		}

		/// <summary>
		/// Container that owns the input panel; Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Soft input panel; its EnabledChanged event scrolls the focused text box clear of the
		/// keyboard.
		/// </summary>
		private Microsoft.WindowsCE.Forms.InputPanel sip;

		/// <summary>
		/// Each list matches its combo box position for position: an add, edit or delete changes
		/// the same index in both.
		/// </summary>
		List<LaunchType> launchListApp;
		List<LaunchType> launchListWeb;

		/// <summary>
		/// One launch shortcut. keyIndex is the numeric suffix read from the registry. Entries
		/// created on the page keep the default of 0, and all entries are renumbered from 0 when
		/// saved.
		/// </summary>
		public struct LaunchType
		{
			public string name;
			public string path;
			public string args;
			public int keyIndex;
		}


		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="advancedEnabled">Initial state of the advanced settings check box.</param>
		public FbApiSenseSettingPage(bool advancedEnabled)
		{
			// Locale is created before any initialiser, because InitializeComponentLang and
			// InitializeControls read every label from it.
			Locale = new LangApi();
			FbApi tmp = new FbApi();

			// Creates the menu items first, so that InitializeComponentLang can set their text.
			InitializeComponent();

			InitializeComponentLang();

			InitializeControls();

			// Sets the advanced box before Load. populateAdvanced consults the registry only while
			// the box is off, so a true argument wins over the stored value.
			if (advancedEnabled) {
				checkAdvSettings.Status = ItemStatus.On;
			} else {
				checkAdvSettings.Status = ItemStatus.Off;
			}
		}

		#region Form Event Handlers

		/// <summary>
		/// populatePageData fills every combo and launch list before controlAdvSettings runs,
		/// because that method reads combo counts and the launch lists to decide what shows.
		/// </summary>
		private void FbApiSenseSettingPage_Load(object sender, System.EventArgs e)
		{
			populatePageData();
			controlAdvSettings();

			SIP.Enable(senseList.Handle);
			// Subscribed after the items exist, so the handler can read the focused list item.
			sip.EnabledChanged += new EventHandler(sip_EnabledChanged);

			// Filling the items can raise change handlers that set settingsChanged. On the first
			// load the flag is cleared, so opening the page alone does not count as an edit.
			if (!settingsLoaded) {
				settingsChanged = false;
			}
			settingsLoaded = true;
		}

		#endregion

		#region Initialise Controls

		/// <summary>
		/// menuApply is left blank here; it gets a label only when there is something to apply or
		/// cancel.
		/// </summary>
		private void InitializeComponentLang()
		{
			this.Text = Locale.GetString("IDS_SETTINGS_TITLE");

			menuApply.Text = "";
			menuExit.Text = Locale.GetString("IDS_BACK");
		}
		/// <summary>
		/// Order matters. InitializeControlsLaunchSubPage fills the four launch lists that
		/// InitializeControlsLaunch indexes, and InitializeControlsSubPages creates the "more"
		/// items that every later section adds children to.
		/// </summary>
		private void InitializeControls()
		{
			/* [Main Window] */
			senseList = new SenseListControl();
			senseList.Dock = DockStyle.Fill;
			this.Controls.Add(senseList);

			// Resets the navigation and change state so a newly built form starts at the top level
			// with no pending edits.
			enableExit = true;

			settingsChanged = false;

			settingsLoaded = false;

			currentLaunchType = launchtype.total;

			pageDepth = 0;

			// These two events are the only places pageDepth changes, and they also fill the
			// launch pages as they open.
			senseList.OnBeforeShowItemChildren += new SenseListControl.BeforeShowItemChildrenHandler(OnBeforeShowItemChildren);
			senseList.OnHideItemChildren += new SenseListControl.HideItemChildrenHandler(OnHideItemChildren);

			senseHeader = new SenseHeaderControl();
			senseHeader.Text = Locale.GetString("IDS_SETTINGS_TITLE");
			senseHeader.Dock = DockStyle.Top;
			this.Controls.Add(senseHeader);

			InitializeControlsLaunchSubPage();

			/* [Sub Pages] */
			InitializeControlsSubPages();

			InitializeControlsDataConnections();

			InitializeControlsHTCDataConnections();

			InitializeControlsApplicationShortcuts();

			InitializeControlsWebShortcuts();

			InitializeControlsFacebookApi();

			InitializeControlsFilePath();

			InitializeControlsAdvanced();
		}

		/// <summary>
		/// Adds the five sub-page rows and the About button to the top-level list; the order of the
		/// AddItem calls is the order on screen.
		/// </summary>
		private void InitializeControlsSubPages()
		{
			senseSubPageDataConnections = new SensePanelMoreItem();
			senseSubPageDataConnections.PrimaryText = Locale.GetString("IDS_DATACONNECT");
			senseSubPageDataConnections.SecondaryText = Locale.GetString("IDS_DATACONNECT_DESC");
			senseList.AddItem(senseSubPageDataConnections);

			senseSubPageShortcuts = new SensePanelMoreItem();
			senseSubPageShortcuts.PrimaryText = Locale.GetString("IDS_SHORTCUTS");
			senseSubPageShortcuts.SecondaryText = Locale.GetString("IDS_SHORTCUTS_DESC");
			senseList.AddItem(senseSubPageShortcuts);

			senseSubPageFacebookApi = new SensePanelMoreItem();
			senseSubPageFacebookApi.PrimaryText = Locale.GetString("IDS_APISETTINGS");
			senseSubPageFacebookApi.SecondaryText = Locale.GetString("IDS_APISETTINGS_DESC");
			senseList.AddItem(senseSubPageFacebookApi);

			senseSubPageFilePath = new SensePanelMoreItem();
			senseSubPageFilePath.PrimaryText = Locale.GetString("IDS_FILEPATHSETTINGS");
			senseSubPageFilePath.SecondaryText = Locale.GetString("IDS_FILEPATHSETTINGS_DESC");
			senseList.AddItem(senseSubPageFilePath);

			senseSubPageAdvanced = new SensePanelMoreItem();
			senseSubPageAdvanced.PrimaryText = Locale.GetString("IDS_ADVANCED");
			senseSubPageAdvanced.SecondaryText = Locale.GetString("IDS_ADVANCED_DESC");
			senseList.AddItem(senseSubPageAdvanced);

			senseButtonAbout = new SensePanelButtonItem();
			senseButtonAbout.Text = Locale.GetString("IDS_FBABOUT");
			senseButtonAbout.OnClick += new SensePanelButtonItem.ClickEventHandler(senseButtonAbout_OnClick);
			senseList.AddItem(senseButtonAbout);
		}

		/// <summary>
		/// The interval row is shown only while the auto-update box is on; populateDataConnections
		/// and checkAutoUpdate_OnStatusChanged switch it.
		/// </summary>
		private void InitializeControlsDataConnections()
		{
			senseDividerAutoUpdate = new SensePanelDividerItem();
			senseDividerAutoUpdate.Text = Locale.GetString("IDS_DATACONNECT");
			senseSubPageDataConnections.Children.Add(senseDividerAutoUpdate);

			checkAutoUpdate = new SensePanelCheckboxItem();
			checkAutoUpdate.PrimaryText = Locale.GetString("IDS_ENABLE_AUTOUPDATE");
			checkAutoUpdate.OnStatusChanged += new SensePanelCheckboxItem.StatusEventHandler(checkAutoUpdate_OnStatusChanged);
			senseSubPageDataConnections.Children.Add(checkAutoUpdate);

			numericUpdateInterval = new SensePanelNumericItem();
			numericUpdateInterval.PrimaryText = Locale.GetString("IDS_UPDATE_INTERVAL");
			// The range 1 to 240 keeps a stored interval positive; 0 is reserved in the registry
			// for off.
			numericUpdateInterval.Minimum = 1;
			numericUpdateInterval.Maximum = 240;
			numericUpdateInterval.OnValueChanged += new SensePanelNumericItem.ValueChangedEventHandler(numericUpdateInterval_ValueChanged);
			senseSubPageDataConnections.Children.Add(numericUpdateInterval);
		}

		/// <summary>
		/// Adds a second section to the same data-connection sub-page. Each checkbox maps to one
		/// bit of the ConnectionSetting value.
		/// </summary>
		private void InitializeControlsHTCDataConnections()
		{
			senseDividerHTCAutoUpdate = new SensePanelDividerItem();
			senseDividerHTCAutoUpdate.Text = Locale.GetString("IDS_HTCDATA_CONNECTIONS");
			senseSubPageDataConnections.Children.Add(senseDividerHTCAutoUpdate);

			checkRoaming = new SensePanelCheckboxItem();
			checkRoaming.PrimaryText = Locale.GetString("IDS_CONNECTSETTING_ROAMING");
			checkRoaming.SecondaryText = Locale.GetString("IDS_HTC_SETTINGS");
			checkRoaming.OnStatusChanged += new SensePanelCheckboxItem.StatusEventHandler(checkRoaming_OnStatusChanged);
			senseSubPageDataConnections.Children.Add(checkRoaming);

			checkHTCAutoUpdate = new SensePanelCheckboxItem();
			checkHTCAutoUpdate.PrimaryText = Locale.GetString("IDS_CONNECTSETTING_AUTO");
			checkHTCAutoUpdate.SecondaryText = Locale.GetString("IDS_HTC_SETTINGS") + " " + Locale.GetString("IDS_2HOURS");
			checkHTCAutoUpdate.OnStatusChanged += new SensePanelCheckboxItem.StatusEventHandler(checkHTCAutoUpdate_OnStatusChanged);
			senseSubPageDataConnections.Children.Add(checkHTCAutoUpdate);
		}

		/// <summary>
		/// Builds the application shortcut section: a selector, a line showing the selected entry's
		/// command, a delete button, and edit and add sub-pages. comboSelApp_UpdateItem later
		/// decides which of these rows show.
		/// </summary>
		private void InitializeControlsApplicationShortcuts()
		{
			senseDividerApplicationShortcuts = new SensePanelDividerItem();
			senseDividerApplicationShortcuts.Text = Locale.GetString("IDS_APP_SHORTCUTS");
			senseSubPageShortcuts.Children.Add(senseDividerApplicationShortcuts);

			comboSelApp = new SensePanelComboItem();
			comboSelApp.LabelText = Locale.GetString("IDS_SEL_APP");
			comboSelApp.OnSelectedIndexChanged += new SensePanelComboItem.SelectedIndexChangedEventHandler(comboSelApp_SelectedIndexChanged);
			senseSubPageShortcuts.Children.Add(comboSelApp);

			// Shows path and arguments of the selected entry as secondary text;
			// comboSelApp_UpdateItem sets it.
			textAppCommand = new SensePanelItem();
			senseSubPageShortcuts.Children.Add(textAppCommand);

			buttonDeleteApp = new SensePanelButtonItem();
			buttonDeleteApp.Text = Locale.GetString("IDS_DEL_APP");
			buttonDeleteApp.OnClick += new SensePanelButtonItem.ClickEventHandler(buttonDeleteApp_Click);
			senseSubPageShortcuts.Children.Add(buttonDeleteApp);

			// Built from the appEdit slot (index 1) of the parallel launch lists.
			senseSubPageEditApp = InitializeControlsLaunch(launchtype.appEdit);
			senseSubPageEditApp.PrimaryText = Locale.GetString("IDS_EDIT_APP");
			senseSubPageEditApp.OnClick += new SensePanelMoreItem.ClickEventHandler(senseSubPageEditApp_OnClick);
			senseSubPageShortcuts.Children.Add(senseSubPageEditApp);

			senseSubPageAddApp = InitializeControlsLaunch(launchtype.appAdd);
			senseSubPageAddApp.PrimaryText = Locale.GetString("IDS_ADD_APP");
			senseSubPageAddApp.OnClick += new SensePanelMoreItem.ClickEventHandler(senseSubPageAddApp_OnClick);
			senseSubPageShortcuts.Children.Add(senseSubPageAddApp);
		}

		private void InitializeControlsWebShortcuts()
		{
			senseDividerWebShortcuts = new SensePanelDividerItem();
			senseDividerWebShortcuts.Text = Locale.GetString("IDS_WEB_SHORTCUTS");
			senseSubPageShortcuts.Children.Add(senseDividerWebShortcuts);

			comboSelWeb = new SensePanelComboItem();
			comboSelWeb.LabelText = Locale.GetString("IDS_SEL_WEB");
			comboSelWeb.OnSelectedIndexChanged += new SensePanelComboItem.SelectedIndexChangedEventHandler(comboSelWeb_SelectedIndexChanged);
			senseSubPageShortcuts.Children.Add(comboSelWeb);

			textWebCommand = new SensePanelItem();
			senseSubPageShortcuts.Children.Add(textWebCommand);

			buttonDeleteWeb = new SensePanelButtonItem();
			buttonDeleteWeb.Text = Locale.GetString("IDS_DEL_WEB");
			buttonDeleteWeb.OnClick += new SensePanelButtonItem.ClickEventHandler(buttonDeleteWeb_Click);
			senseSubPageShortcuts.Children.Add(buttonDeleteWeb);

			// The web edit and add pages get no OnClick handler; OnBeforeShowItemChildren fills
			// their fields when they open.
			senseSubPageEditWeb = InitializeControlsLaunch(launchtype.webEdit);
			senseSubPageEditWeb.PrimaryText = Locale.GetString("IDS_EDIT_WEB");
			senseSubPageShortcuts.Children.Add(senseSubPageEditWeb);

			senseSubPageAddWeb = InitializeControlsLaunch(launchtype.webAdd);
			senseSubPageAddWeb.PrimaryText = Locale.GetString("IDS_ADD_WEB");
			senseSubPageShortcuts.Children.Add(senseSubPageAddWeb);
		}


		/// <summary>
		/// Creates four slots of launch editing items, one per launchtype value. Each slot has a
		/// divider, a name box, a path box, a browse button and an arguments box, and each list's
		/// position matches the launchtype value.
		/// </summary>
		private void InitializeControlsLaunchSubPage()
		{
			senseDividerLaunch00 = new SensePanelDividerItem();
			senseDividerLaunch01 = new SensePanelDividerItem();
			senseDividerLaunch02 = new SensePanelDividerItem();
			senseDividerLaunch03 = new SensePanelDividerItem();
			senseDividerLaunch = new List<SensePanelDividerItem>();
			senseDividerLaunch.Add(senseDividerLaunch00);
			senseDividerLaunch.Add(senseDividerLaunch01);
			senseDividerLaunch.Add(senseDividerLaunch02);
			senseDividerLaunch.Add(senseDividerLaunch03);

			textBoxName00 = new SensePanelTextboxItem();
			textBoxName01 = new SensePanelTextboxItem();
			textBoxName02 = new SensePanelTextboxItem();
			textBoxName03 = new SensePanelTextboxItem();
			textBoxName = new List<SensePanelTextboxItem>();
			textBoxName.Add(textBoxName00);
			textBoxName.Add(textBoxName01);
			textBoxName.Add(textBoxName02);
			textBoxName.Add(textBoxName03);
			// Any text edit in a slot arms menuApply as Cancel; that also makes Back commit the
			// edit through updateLaunchItem.
			foreach (SensePanelTextboxItem item in textBoxName) {
				item.TextChanged += new EventHandler(launchItem_TextChanged);
			}

			textBoxPath00 = new SensePanelTextboxItem();
			textBoxPath01 = new SensePanelTextboxItem();
			textBoxPath02 = new SensePanelTextboxItem();
			textBoxPath03 = new SensePanelTextboxItem();
			textBoxPath = new List<SensePanelTextboxItem>();
			textBoxPath.Add(textBoxPath00);
			textBoxPath.Add(textBoxPath01);
			textBoxPath.Add(textBoxPath02);
			textBoxPath.Add(textBoxPath03);
			foreach (SensePanelTextboxItem item in textBoxPath) {
				item.TextChanged += new EventHandler(launchItem_TextChanged);
			}

			buttonBrowsePath00 = new SensePanelButtonItem();
			buttonBrowsePath01 = new SensePanelButtonItem();
			buttonBrowsePath02 = new SensePanelButtonItem();
			buttonBrowsePath03 = new SensePanelButtonItem();
			// Slots 2 and 3 are the web slots, whose path holds a URL, so they start without a
			// file browse button.
			buttonBrowsePath02.Visible = false;
			buttonBrowsePath03.Visible = false;
			buttonBrowsePath = new List<SensePanelButtonItem>();
			buttonBrowsePath.Add(buttonBrowsePath00);
			buttonBrowsePath.Add(buttonBrowsePath01);
			buttonBrowsePath.Add(buttonBrowsePath02);
			buttonBrowsePath.Add(buttonBrowsePath03);
			// All four buttons share one handler, which finds its slot by the sender's position in
			// buttonBrowsePath.
			foreach (SensePanelButtonItem item in buttonBrowsePath) {
				item.OnClick += new SensePanelButtonItem.ClickEventHandler(buttonBrowsePath_OnClick);
			}

			textBoxArgs00 = new SensePanelTextboxItem();
			textBoxArgs01 = new SensePanelTextboxItem();
			textBoxArgs02 = new SensePanelTextboxItem();
			textBoxArgs03 = new SensePanelTextboxItem();
			textBoxArgs = new List<SensePanelTextboxItem>();
			textBoxArgs.Add(textBoxArgs00);
			textBoxArgs.Add(textBoxArgs01);
			textBoxArgs.Add(textBoxArgs02);
			textBoxArgs.Add(textBoxArgs03);
			foreach (SensePanelTextboxItem item in textBoxArgs) {
				item.TextChanged += new EventHandler(launchItem_TextChanged);
			}
		}


		/// <summary>
		/// Wraps the five items of one slot in a new "more" item, which becomes that slot's
		/// sub-page. Each launchtype is passed once, so each slot's items sit under exactly one
		/// page.
		/// </summary>
		private SensePanelMoreItem InitializeControlsLaunch(launchtype type)
		{
			SensePanelMoreItem senseMore = new SensePanelMoreItem();

			senseMore.Children.Add(senseDividerLaunch[(byte)type]);

			textBoxName[(byte)type].LabelText = Locale.GetString("IDS_DISPLAY_NAME");
			senseMore.Children.Add(textBoxName[(byte)type]);

			textBoxPath[(byte)type].LabelText = Locale.GetString("IDS_SHORTCUT");
			senseMore.Children.Add(textBoxPath[(byte)type]);

			buttonBrowsePath[(byte)type].LabelText = Locale.GetString("IDS_BROWSE2PATH");
			buttonBrowsePath[(byte)type].Text = Locale.GetString("IDS_BROWSE");
			senseMore.Children.Add(buttonBrowsePath[(byte)type]);

			textBoxArgs[(byte)type].LabelText = Locale.GetString("IDS_ADDITIONAL_ARGUMENTS");
			senseMore.Children.Add(textBoxArgs[(byte)type]);

			return senseMore;
		}

		/// <summary>
		/// Builds the API authorisation page. Items for both the internal method and the
		/// pasted-code method are added here, and updateAuthMethod shows one set. The permission
		/// boxes and the display type combo feed generatePermissions and generateDisplayType.
		/// </summary>
		private void InitializeControlsFacebookApi()
		{
			senseDividerFacebookApi = new SensePanelDividerItem();
			senseDividerFacebookApi.Text = Locale.GetString("IDS_FBAPI");
			senseSubPageFacebookApi.Children.Add(senseDividerFacebookApi);

			textPermissions = new SensePanelItem();
			textPermissions.PrimaryText = Locale.GetString("IDS_FBAUTHORISE_NOTE");
			textPermissions.SecondaryText = Locale.GetString("IDS_FBAUTHORISE_NOTE_DESC");
			senseSubPageFacebookApi.Children.Add(textPermissions);

			comboAuthMethod = new SensePanelComboItem();
			comboAuthMethod.LabelText = Locale.GetString("IDS_AUTH_SELECT");
			comboAuthMethod.OnSelectedIndexChanged += new SensePanelComboItem.SelectedIndexChangedEventHandler(comboAuthMethod_OnSelectedIndexChanged);
			senseSubPageFacebookApi.Children.Add(comboAuthMethod);

			textAuthInstruction = new SensePanelItem();
			textAuthInstruction.PrimaryTextLineHeight = StedySoft.SenseSDK.DrawingCE.SenseAPIs.SenseFont.PanelTextLineHeight.Medium;
			textAuthInstruction.PrimaryTextAlignment = StedySoft.SenseSDK.DrawingCE.SenseAPIs.SenseFont.PanelTextAlignment.Center;
			textAuthInstruction.SecondaryTextAlignment = StedySoft.SenseSDK.DrawingCE.SenseAPIs.SenseFont.PanelTextAlignment.Center;
			textAuthInstruction.PrimaryText = Locale.GetString("IDS_AUTHCODE_INSTRUCTION");
			// Three instruction paragraphs separated by blank lines; the fixed height of 180
			// leaves room for them.
			textAuthInstruction.SecondaryText =
				Locale.GetString("IDS_AUTHCODE_INSTRCT01") + "\r\n\r\n" +
				Locale.GetString("IDS_AUTHCODE_INSTRCT02") + "\r\n\r\n" +
				Locale.GetString("IDS_AUTHCODE_INSTRCT03") + "\r\n\r\n";
			textAuthInstruction.Height = 180;
			senseSubPageFacebookApi.Children.Add(textAuthInstruction);

			buttonAuthBrowser = new SensePanelButtonItem();
			buttonAuthBrowser.LabelText = Locale.GetString("IDS_AUTH_VIA_BROWSER");
			buttonAuthBrowser.Text = Locale.GetString("IDS_OPEN_BROWSER");
			buttonAuthBrowser.OnClick += new SensePanelButtonItem.ClickEventHandler(buttonAuthBrowser_OnClick);
			senseSubPageFacebookApi.Children.Add(buttonAuthBrowser);

			buttonPasteAccessCode = new SensePanelButtonItem();
			buttonPasteAccessCode.LabelText = Locale.GetString("IDS_PASTE_CODE_DESC");
			buttonPasteAccessCode.Text = Locale.GetString("IDS_PASTE_CODE");
			buttonPasteAccessCode.OnClick += new SensePanelButtonItem.ClickEventHandler(buttonPasteAccessCode_OnClick);
			senseSubPageFacebookApi.Children.Add(buttonPasteAccessCode);

			textAuthAccessCode = new SensePanelItem();
			textAuthAccessCode.PrimaryText = Locale.GetString("IDS_ACCESS_CODE");
			// A placeholder line break reserves the second line until a code is pasted. The height
			// is then scaled by 1.2 and truncated, so 45 becomes 54.
			textAuthAccessCode.SecondaryText = "\r\n";
			textAuthAccessCode.Height = (int)(textAuthAccessCode.Height * 1.2);
			senseSubPageFacebookApi.Children.Add(textAuthAccessCode);

			buttonAuth = new SensePanelButtonItem();
			buttonAuth.LabelText = Locale.GetString("IDS_FBAUTHORISE");
			buttonAuth.OnClick += new SensePanelButtonItem.ClickEventHandler(buttonAuth_Click);
			senseSubPageFacebookApi.Children.Add(buttonAuth);

			checkNoAuthNag = new SensePanelCheckboxItem();
			checkNoAuthNag.PrimaryText = Locale.GetString("IDS_NO_AUTH_NAG");
			checkNoAuthNag.SecondaryText = Locale.GetString("IDS_NO_AUTH_NAG_DESC");
			checkNoAuthNag.OnStatusChanged += new SensePanelCheckboxItem.StatusEventHandler(checkNoAuthNag_OnStatusChanged);
			senseSubPageFacebookApi.Children.Add(checkNoAuthNag);

			comboDisplayType = new SensePanelComboItem();
			comboDisplayType.LabelText = Locale.GetString("IDS_FBAUTHORISE_FORMAT");
			comboDisplayType.OnSelectedIndexChanged += new SensePanelComboItem.SelectedIndexChangedEventHandler(comboDisplayType_SelectedIndexChanged);
			senseSubPageFacebookApi.Children.Add(comboDisplayType);

			checkFbPPost = new SensePanelCheckboxItem();
			checkFbPPost.PrimaryText = Locale.GetString("IDS_FBPERMISSION_STATUS");
			checkFbPPost.SecondaryText = Locale.GetString("IDS_FBPERMISSION_STATUS_DESC");
			checkFbPPost.OnStatusChanged += new SensePanelCheckboxItem.StatusEventHandler(checkFbPPost_OnStatusChanged);
			senseSubPageFacebookApi.Children.Add(checkFbPPost);

			checkFbPOffline = new SensePanelCheckboxItem();
			checkFbPOffline.PrimaryText = Locale.GetString("IDS_FBPERMISSION_OFFLINE");
			checkFbPOffline.SecondaryText = Locale.GetString("IDS_FBPERMISSION_OFFLINE_DESC");
			checkFbPOffline.OnStatusChanged += new SensePanelCheckboxItem.StatusEventHandler(checkFbPOffline_OnStatusChanged);
			senseSubPageFacebookApi.Children.Add(checkFbPOffline);

			checkFbPReadStream = new SensePanelCheckboxItem();
			checkFbPReadStream.PrimaryText = Locale.GetString("IDS_FBPERMISSION_FEEDS");
			checkFbPReadStream.SecondaryText = Locale.GetString("IDS_FBPERMISSION_FEEDS_DESC");
			checkFbPReadStream.OnStatusChanged += new SensePanelCheckboxItem.StatusEventHandler(checkFbPReadStream_OnStatusChanged);
			senseSubPageFacebookApi.Children.Add(checkFbPReadStream);

			buttonAuthClear = new SensePanelButtonItem();
			buttonAuthClear.LabelText = Locale.GetString("IDS_FBAUTHORISE_REMOVE");
			buttonAuthClear.Text = Locale.GetString("IDS_FBAUTHORISE_REMOVE_DESC");
			buttonAuthClear.OnClick += new SensePanelButtonItem.ClickEventHandler(buttonAuthClear_OnClick);
			senseSubPageFacebookApi.Children.Add(buttonAuthClear);
		}

		/// <summary>
		/// Builds the page that holds the event-hiding options and the file path settings. Most
		/// rows here are shown only in advanced mode, as set by controlAdvSettings and
		/// setDisplayMyStatusReg.
		/// </summary>
		private void InitializeControlsFilePath()
		{
			checkHideEvents = new SensePanelCheckboxItem();
			checkHideEvents.PrimaryText = Locale.GetString("IDS_HIDE_EVENTS");
			checkHideEvents.SecondaryText = Locale.GetString("IDS_HIDE_EVENTS_DESC");
			checkHideEvents.OnStatusChanged += new SensePanelCheckboxItem.StatusEventHandler(checkHideEvents_OnStatusChanged);
			senseSubPageFilePath.Children.Add(checkHideEvents);

			numShowEvents = new SensePanelNumericItem();
			numShowEvents.PrimaryText = Locale.GetString("IDS_EVENT_NOTICE");
			numShowEvents.SecondaryText = Locale.GetString("IDS_EVENT_NOTICE_DESC");
			// Value 1 is inside the 1 to 90 range that follows; populateFilePath later replaces it
			// with the stored day count.
			numShowEvents.Value = 1;
			numShowEvents.Minimum = 1;
			numShowEvents.Maximum = 90;
			numShowEvents.OnValueChanged += new SensePanelNumericItem.ValueChangedEventHandler(numShowEvents_OnValueChanged);
			senseSubPageFilePath.Children.Add(numShowEvents);

			senseDividerFilePath = new SensePanelDividerItem();
			senseDividerFilePath.Text = Locale.GetString("IDS_FILEPATHS");
			senseSubPageFilePath.Children.Add(senseDividerFilePath);

			textFbUtilExe = new SensePanelTextboxItem();
			textFbUtilExe.LabelText = Locale.GetString("IDS_FACEBOOK_UTIL");
			senseSubPageFilePath.Children.Add(textFbUtilExe);

			buttonFbUtilUpdate = new SensePanelButtonItem();
			buttonFbUtilUpdate.LabelText = Locale.GetString("IDS_UPDATE_STOREDPATH");
			buttonFbUtilUpdate.Text = Locale.GetString("IDS_UPDATE");
			buttonFbUtilUpdate.OnClick += new SensePanelButtonItem.ClickEventHandler(buttonFbUtilUpdate_Click);
			senseSubPageFilePath.Children.Add(buttonFbUtilUpdate);

			textCurrentFbUtilExe = new SensePanelTextboxItem();
			textCurrentFbUtilExe.LabelText = Locale.GetString("IDS_CURRENT_PATH");
			senseSubPageFilePath.Children.Add(textCurrentFbUtilExe);

			senseDividerTabPath = new SensePanelDividerItem();
			senseDividerTabPath.Text = Locale.GetString("IDS_FACEBOOK_FILEPATHS");
			senseSubPageFilePath.Children.Add(senseDividerTabPath);

			textImageCache = new SensePanelTextboxItem();
			textImageCache.LabelText = Locale.GetString("IDS_FACEBOOK_PROFILE_PICS");
			// Shown for reference only; the save path never writes this value back.
			textImageCache.ReadOnly = true;
			textImageCache.Enabled = false;
			senseSubPageFilePath.Children.Add(textImageCache);

			textOnlineAlbum = new SensePanelTextboxItem();
			textOnlineAlbum.LabelText = Locale.GetString("IDS_FACEBOOK_ALBUMS");
			// These text boxes share textBox_TextChanged, which only marks the page as changed.
			textOnlineAlbum.TextChanged += new EventHandler(textBox_TextChanged);
			senseSubPageFilePath.Children.Add(textOnlineAlbum);

			buttonBrowseOnlineAlbum = new SensePanelButtonItem();
			buttonBrowseOnlineAlbum.LabelText = Locale.GetString("IDS_BROWSE2PATH");
			buttonBrowseOnlineAlbum.Text = Locale.GetString("IDS_BROWSE");
			buttonBrowseOnlineAlbum.OnClick += new SensePanelButtonItem.ClickEventHandler(buttonBrowseOnlineAlbum_OnClick);
			senseSubPageFilePath.Children.Add(buttonBrowseOnlineAlbum);

			senseDividerMyStatusReg = new SensePanelDividerItem();
			senseDividerMyStatusReg.Text = Locale.GetString("IDS_TRANSFER_METHOD");
			senseSubPageFilePath.Children.Add(senseDividerMyStatusReg);

			checkMyStatusRegDefault = new SensePanelCheckboxItem();
			checkMyStatusRegDefault.PrimaryText = Locale.GetString("IDS_USE_FACEBOOK_UTILITY");
			checkMyStatusRegDefault.OnStatusChanged += new SensePanelCheckboxItem.StatusEventHandler(checkMyStatusRegDefault_OnStatusChanged);
			senseSubPageFilePath.Children.Add(checkMyStatusRegDefault);

			textMyStatusRegExe = new SensePanelTextboxItem();
			textMyStatusRegExe.LabelText = Locale.GetString("IDS_TRANSFER_METHOD_APP");
			textMyStatusRegExe.TextChanged += new EventHandler(textBox_TextChanged);
			senseSubPageFilePath.Children.Add(textMyStatusRegExe);

			buttonBrowseMyStatusRegExe = new SensePanelButtonItem();
			buttonBrowseMyStatusRegExe.LabelText = Locale.GetString("IDS_BROWSE2PATH");
			buttonBrowseMyStatusRegExe.Text = Locale.GetString("IDS_BROWSE");
			buttonBrowseMyStatusRegExe.OnClick += new SensePanelButtonItem.ClickEventHandler(buttonBrowseMyStatusRegExe_OnClick);
			senseSubPageFilePath.Children.Add(buttonBrowseMyStatusRegExe);

			textMyStatusRegArgs = new SensePanelTextboxItem();
			textMyStatusRegArgs.LabelText = Locale.GetString("IDS_ADDITIONAL_ARGUMENTS");
			textMyStatusRegArgs.TextChanged += new EventHandler(textBox_TextChanged);
			senseSubPageFilePath.Children.Add(textMyStatusRegArgs);

			senseDividerMsApp = new SensePanelDividerItem();
			senseDividerMsApp.Text = Locale.GetString("IDS_FACEBOOK_MSAPP");
			senseSubPageFilePath.Children.Add(senseDividerMsApp);

			textMsFbCache = new SensePanelTextboxItem();
			textMsFbCache.LabelText = Locale.GetString("IDS_CACHE_LOC");
			textMsFbCache.TextChanged += new EventHandler(textBox_TextChanged);
			senseSubPageFilePath.Children.Add(textMsFbCache);

			buttonBrowseMsFbCache = new SensePanelButtonItem();
			buttonBrowseMsFbCache.LabelText = Locale.GetString("IDS_BROWSE2PATH");
			buttonBrowseMsFbCache.Text = Locale.GetString("IDS_BROWSE");
			buttonBrowseMsFbCache.OnClick += new SensePanelButtonItem.ClickEventHandler(buttonBrowseMsFbCache_OnClick);
			senseSubPageFilePath.Children.Add(buttonBrowseMsFbCache);

			// No range is set here; populateFilePath uses this item's Minimum whenever the stored
			// value is below 1.
			numMsFbTidyCache = new SensePanelNumericItem();
			numMsFbTidyCache.PrimaryText = Locale.GetString("IDS_CACHE_CLEAR");
			numMsFbTidyCache.OnValueChanged += new SensePanelNumericItem.ValueChangedEventHandler(numMsFbTidyCache_ValueChanged);
			senseSubPageFilePath.Children.Add(numMsFbTidyCache);
		}


		/// <summary>
		/// Builds the advanced page, which holds the advanced-mode switch and the language choice.
		/// </summary>
		private void InitializeControlsAdvanced()
		{
			senseDividerAdvanced = new SensePanelDividerItem();
			senseDividerAdvanced.Text = Locale.GetString("IDS_ADVANCED");
			senseSubPageAdvanced.Children.Add(senseDividerAdvanced);

			checkAdvSettings = new SensePanelCheckboxItem();
			checkAdvSettings.PrimaryText = Locale.GetString("IDS_ENABLE_ADVANCED");
			checkAdvSettings.SecondaryText = Locale.GetString("IDS_DISP_ADVANCED");
			checkAdvSettings.OnStatusChanged += new SensePanelCheckboxItem.StatusEventHandler(checkAdvSettings_OnStatusChanged);
			senseSubPageAdvanced.Children.Add(checkAdvSettings);

			senseDividerLanguage = new SensePanelDividerItem();
			senseDividerLanguage.Text = Locale.GetString("IDS_LANG_SET");
			senseSubPageAdvanced.Children.Add(senseDividerLanguage);

			checkMatchDeviceLanguage = new SensePanelCheckboxItem();
			// The label includes the device locale code, so the user sees which language matching
			// would pick.
			checkMatchDeviceLanguage.PrimaryText = Locale.GetString("IDS_DEVICE_LOCALE") + " (" + LangApi.GetDeviceLocale() + ")";
			checkMatchDeviceLanguage.SecondaryText = Locale.GetString("IDS_DEVICE_LOCALE_DESC");
			checkMatchDeviceLanguage.OnStatusChanged += new SensePanelCheckboxItem.StatusEventHandler(checkMatchDeviceLanguage_OnStatusChanged);
			senseSubPageAdvanced.Children.Add(checkMatchDeviceLanguage);

			// Left empty here; PopulateLanguageSelection adds the entries on load.
			comboLanguage = new SensePanelComboItem();
			comboLanguage.OnSelectedIndexChanged += new SensePanelComboItem.SelectedIndexChangedEventHandler(comboLanguage_SelectedIndexChanged);
			senseSubPageAdvanced.Children.Add(comboLanguage);
		}

		#endregion

		#region Populating Data

		private void populatePageData()
		{
			// Advanced settings must be read first...
			populateAdvanced();

			// Later steps set combo selections, which can raise handlers such as
			// comboSelApp_SelectedIndexChanged that read checkAdvSettings, so its state is settled
			// first.
			populateDataConnections();
			populateHTCDataConnections();
			populateAppLaunchSettings();
			populateWebLaunchSettings();
			populateFacebookApi();
			populateFilePath();
		}

		/// <summary>
		/// Turns advanced mode on when the stored flag is non-zero; if the constructor already
		/// turned it on, the registry is not read.
		/// </summary>
		private void populateAdvanced()
		{
			if (checkAdvSettings.Status == ItemStatus.Off) {
				if (readRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AdvancedSet) != 0) {
					checkAdvSettings.Status = ItemStatus.On;
				}
			}

			string localeStr;

			// While matching the device, the combo shows the device locale and is locked.
			if (Locale.locale_matchdevice) {
				checkMatchDeviceLanguage.Status = ItemStatus.On;
				localeStr = LangApi.GetDeviceLocale();

				comboLanguage.Enabled = false;
			} else {
				localeStr = LangApi.GetLocale();
				// With no stored locale, the combo shows CSTR_DefaultLang, and the device-match
				// option is disabled with an error note as its description.
				if (localeStr == "") {
					localeStr = CSTR_DefaultLang;

					checkMatchDeviceLanguage.Enabled = false;
					checkMatchDeviceLanguage.SecondaryText = Locale.GetString("IDS_LANG_ERROR");
				}

				checkMatchDeviceLanguage.Status = ItemStatus.Off;
				comboLanguage.Enabled = true;
			}

			PopulateLanguageSelection(localeStr);
		}

		/// <summary>
		/// Walks LangApi.lang_locale alongside lang_desc, adding entries only when the combo is
		/// still empty, so a repeat call only reselects. The match ignores case, so a stored
		/// "EN-GB" selects the "en-gb" entry. If no locale matches, the selection is left as it
		/// was.
		/// </summary>
		private void PopulateLanguageSelection(string setLocale)
		{
			int setIndex = 0;
			string itemStr;
			int comboItems = comboLanguage.Items.Count;

			foreach (string str in LangApi.lang_locale) {
				if (comboItems <= 0) {
					itemStr = LangApi.lang_desc[setIndex] + " (" + str + ")";
					// Each entry's text is "description (locale)"; getSelectedLangLocale later
					// parses the locale back out of this text, and the value 0 is not used.
					comboLanguage.Items.Add(new SensePanelComboItem.Item(itemStr, 0));
				}

				if (setLocale.Equals(str, System.StringComparison.CurrentCultureIgnoreCase)) {
					// selectedLocale is set before SelectedIndex so that, if the change handler
					// runs, it finds the two equal and neither validates the file nor flags a
					// change.
					selectedLocale = setIndex;
					comboLanguage.SelectedIndex = selectedLocale;
				}
				setIndex++;
			}

			itemStr = Locale.GetString("IDS_LANG_SETTINGS");
			// The label names the locale in use, such as "(en-gb)".
			comboLanguage.LabelText = itemStr + " (" + setLocale + "):";
		}

		/// <summary>
		/// A missing value reads as 0 and is treated the same as a stored 0, meaning automatic
		/// update is off.
		/// </summary>
		private void populateDataConnections()
		{
			int autoUpdateInterval = readRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AutoUpdateInt);

			if (autoUpdateInterval > 0) {
				numericUpdateInterval.Value = autoUpdateInterval;
				numericUpdateInterval.Visible = true;
				checkAutoUpdate.Status = ItemStatus.On;
			} else {
				numericUpdateInterval.Visible = false;
				checkAutoUpdate.Status = ItemStatus.Off;
			}
		}

		/// <summary>
		/// Reads each bit on its own: a stored 2 turns roaming on and the auto-update box off, and
		/// 3 turns both on.
		/// </summary>
		private void populateHTCDataConnections()
		{
			int connectSetting = readRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_ConnectSet);

			if ((connectSetting & 1) == 1) {
				checkHTCAutoUpdate.Status = ItemStatus.On;
			} else {
				checkHTCAutoUpdate.Status = ItemStatus.Off;
			}

			if ((connectSetting & 2) == 2) {
				checkRoaming.Status = ItemStatus.On;
			} else {
				checkRoaming.Status = ItemStatus.Off;
			}
		}

		/// <summary>
		/// Opens the shared key read-only once, reads the entries and the selected suffix, then
		/// closes it. When the key is missing, nothing is added to the combo.
		/// </summary>
		private void populateAppLaunchSettings()
		{
			bool listRead = false;

			RegistryKey regkeySet = fetchKey(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, false);
			if (regkeySet != null) {
				launchListApp = new List<LaunchType>();

				// listRead is false only when the key could not be opened.
				listRead = readLaunchSettings(regkeySet, CSTR_LaunchApp, launchListApp);

				// The stored selection is a suffix, not a list position; populateLaunchDropdown
				// matches it against each entry's keyIndex.
				int launchSelectedKeyApp = (int)regkeySet.GetValue(CSTR_TabPrefix + CSTR_LaunchApp + "Sel", 0);
				if (listRead) {
					populateLaunchDropdown(launchListApp, comboSelApp, launchSelectedKeyApp);
				}
				regkeySet.Close();
			}
		}

		private void populateWebLaunchSettings()
		{
			bool listRead = false;

			RegistryKey regkeySet = fetchKey(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, false);
			if (regkeySet != null) {
				launchListWeb = new List<LaunchType>();

				listRead = readLaunchSettings(regkeySet, CSTR_LaunchWeb, launchListWeb);

				int launchSelectedKeyWeb = (int)regkeySet.GetValue(CSTR_TabPrefix + CSTR_LaunchWeb + "Sel", 0);
				if (listRead) {
					populateLaunchDropdown(launchListWeb, comboSelWeb, launchSelectedKeyWeb);
				}
				regkeySet.Close();
			}
		}


		/// <summary>
		/// Scans the numbered values upward from 0. Each missing path uses one of three skips,
		/// counted over the whole scan rather than in a row. For paths at 0, 1 and 3 only, the scan
		/// reads 0 and 1, misses 2, reads 3, misses 4 and 5, and stops with keyIndex values 0, 1
		/// and 3. A missing name becomes "Name" plus the index, and missing arguments become empty.
		/// </summary>
		private bool readLaunchSettings(RegistryKey regkey, string keyName, List<LaunchType> launchList)
		{
			int skipLimit = 3;
			int tn;
			string scName;
			// A struct reused for every entry; Add stores a copy, and all four fields are
			// reassigned on each hit, so no value carries over.
			LaunchType tmpLaunch = new LaunchType();


			// Returns false only for a null key; an empty scan still returns true with nothing
			// added.
			if (regkey == null) {
				return false;
			}

			tn = 0;
			while (skipLimit > 0) {
				scName = CSTR_TabPrefix + keyName + tn;
				if (regkey.GetValue(scName) == null) {
					skipLimit--;
				} else {
					tmpLaunch.path = regkey.GetValue(scName).ToString();
					tmpLaunch.keyIndex = tn;

					scName = CSTR_TabPrefix + keyName + "Name" + tn;
					if (regkey.GetValue(scName) == null) {
						tmpLaunch.name = "Name" + tn;
					} else {
						tmpLaunch.name = regkey.GetValue(scName).ToString();
					}

					scName = CSTR_TabPrefix + keyName + "Args" + tn;
					if (regkey.GetValue(scName) == null) {
						tmpLaunch.args = "";
					} else {
						tmpLaunch.args = regkey.GetValue(scName).ToString();
					}

					launchList.Add(tmpLaunch);
				}
				tn++;
			}

			return true;
		}


		private void populateLaunchDropdown(List<LaunchType> launchList, SensePanelComboItem comboSel, int launchSelectedKey)
		{
			// With entries whose keyIndex is 0, 1 and 3 and a stored selection of 3, the third
			// item (position 2) is selected.
			int itemIndex = 0;
			foreach (LaunchType item in launchList) {
				comboSel.Items.Add(new SensePanelComboItem.Item(item.name, item.keyIndex));

				// The match is against the registry suffix (keyIndex), not the list position. If
				// no entry matches, the first is selected, so Edit and Delete have a target.
				if (launchSelectedKey == item.keyIndex) {
					comboSel.SelectedIndex = itemIndex;
				}
				itemIndex++;
			}
			if (comboSel.SelectedIndex == -1 && comboSel.Items.Count >= 1) {
				comboSel.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// Fills the method combo with AuthMethod values as item data and selects the internal
		/// method. The no-nag box is ticked when the marker is stored. The three permission boxes
		/// start ticked on every load, since nothing reads them back from the registry.
		/// </summary>
		private void populateFacebookApi()
		{
			comboAuthMethod.Items.Add(new SensePanelComboItem.Item(Locale.GetString("IDS_AUTH_METHOD_INTERNAL"), FbApiApp.access_token.AuthMethod.internalAuth));
			comboAuthMethod.Items.Add(new SensePanelComboItem.Item(Locale.GetString("IDS_AUTH_METHOD_CODE"), FbApiApp.access_token.AuthMethod.codeAuth));

			comboAuthMethod.SelectedIndex = 0;
			updateAuthMethod();

			if (readRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AccessToken) == CSTR_No_AuthNag) {
				checkNoAuthNag.Status = ItemStatus.On;
			}

			buttonAuth_UpdateItem();

			checkFbPPost.Status = ItemStatus.On;
			checkFbPOffline.Status = ItemStatus.On;
			checkFbPReadStream.Status = ItemStatus.On;

			comboDisplayType.Items.Add(new SensePanelComboItem.Item(Locale.GetString("IDS_PAGE_TYPE_NORMAL"), 0));
			comboDisplayType.Items.Add(new SensePanelComboItem.Item(Locale.GetString("IDS_PAGE_TYPE_POPUP"), 1));
			comboDisplayType.Items.Add(new SensePanelComboItem.Item(Locale.GetString("IDS_PAGE_TYPE_WAP"), 2));
			comboDisplayType.Items.Add(new SensePanelComboItem.Item(Locale.GetString("IDS_PAGE_TYPE_TOUCH"), 3));
			// Selects by item value: 3 is the fourth entry, which generateDisplayType turns into
			// "touch".
			comboDisplayType.SelectedValue = 3;
		}

		/// <summary>
		/// With no-nag off and a non-empty stored value, the account counts as authorised: the
		/// button offers renewal, the clear button shows, and the no-nag option hides. In every
		/// other case the button offers access and the no-nag option shows.
		/// </summary>
		private void buttonAuth_UpdateItem()
		{
			if (checkNoAuthNag.Status == ItemStatus.Off) {
				if (readRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AccessToken) != "") {
					buttonAuth.Text = Locale.GetString("IDS_AUTH_RENEW");
					buttonAuthClear.Visible = true;
					checkNoAuthNag.Visible = false;
				} else {
					buttonAuth.Text = Locale.GetString("IDS_AUTH_ACESS");
					buttonAuthClear.Visible = false;
					checkNoAuthNag.Visible = true;
				}
			} else {
				buttonAuth.Text = Locale.GetString("IDS_AUTH_ACESS");
				buttonAuthClear.Visible = false;
				checkNoAuthNag.Visible = true;
			}
		}

		/// <summary>
		/// checkFbExeSetting runs first because setDisplayFbUtil, called from controlAdvSettings
		/// after loading, compares the two paths it fills.
		/// </summary>
		private void populateFilePath()
		{
			checkFbExeSetting();

			if (readRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_HideEvents) == 0) {
				checkHideEvents.Status = ItemStatus.On;
				numShowEvents.Visible = false;
			} else {
				checkHideEvents.Status = ItemStatus.Off;
				numShowEvents.Visible = true;
			}
			// A missing value reads as 0.
			numShowEvents.Value = readRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_HideEventsDays);

			string profilePic = readRegistryString(keylocation.LOCALMACHINE, CSTR_RegistryKey_LMFacebookSDK, CSTR_RegistryName_PhotoPath);
			if (profilePic != "") {
				// Keeps everything up to and including the last backslash, so
				// "\Storage\Pics\me.jpg" shows as "\Storage\Pics\". With no backslash the index is
				// -1 + 1 = 0, so the whole string is removed and the box is empty.
				int picIndex = profilePic.LastIndexOf('\\') + 1;
				textImageCache.Text = profilePic.Remove(picIndex, profilePic.Length - picIndex);
			} else {
				textImageCache.Text = profilePic;
			}

			textOnlineAlbum.Text = readRegistryString(keylocation.LOCALMACHINE, CSTR_RegistryKey_LMOnlineAlbumSDK, CSTR_RegistryName_OnlineAlbum);

			textMyStatusRegExe.Text = readRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_MyStatusRegExe);
			textMyStatusRegArgs.Text = readRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_MyStatusRegArgs);
			// An empty stored executable means the default method, so the custom fields are hidden
			// later by setDisplayMyStatusReg.
			if (textMyStatusRegExe.Text == "") {
				checkMyStatusRegDefault.Status = ItemStatus.On;
			} else {
				checkMyStatusRegDefault.Status = ItemStatus.Off;
			}

			textMsFbCache.Text = readRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUMsFbImageCache, CSTR_RegistryName_MsFbImageCachePath);
			int tmpCacheTidy = readRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUMsFbImageCache, CSTR_RegistryName_MsFbImageCacheTidyCycle);
			// Zero, a missing value or a negative value falls back to the item's Minimum.
			if (tmpCacheTidy < 1) {
				numMsFbTidyCache.Value = numMsFbTidyCache.Minimum;
			} else {
				numMsFbTidyCache.Value = tmpCacheTidy;
			}
		}
		#endregion

		/**** Custom code functions ****/

		#region Check Settings

		private void checkFbExeSetting()
		{
			// Puts the stored path and the running assembly's path side by side; setDisplayFbUtil
			// compares the two exact strings.
			textFbUtilExe.Text = readRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AppExe);

			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			textCurrentFbUtilExe.Text = executingAssembly.ManifestModule.FullyQualifiedName;
			// The current path is wrapped in double quotes, so a stored value matches only if it
			// was saved in this quoted form, as buttonFbUtilUpdate_Click copies it.
			textCurrentFbUtilExe.Text = '"' + textCurrentFbUtilExe.Text + '"';
		}

		#endregion



		#region Registry Save

		private void FbApiSenseSettingPage_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// With no pending edits the form closes without a prompt.
			if (settingsChanged) {
				if (SenseMessageBox.Show(Locale.GetString("IDS_DIALOG_SETTINGS_DISCARD"), Locale.GetString("IDS_DIALOG_SETTINGS"), SenseMessageBoxButtons.YesNo) == DialogResult.No) {
					// No keeps the changes and runs saveSettings; a false result cancels the close
					// and keeps the form open. Yes discards them, as on Back.
					if (saveSettings()) {
						settingsChanged = false;
						e.Cancel = false;
					} else {
						e.Cancel = true;
					}
				} else {
					e.Cancel = false;
				}
			} else {
				e.Cancel = false;
			}
		}

		/// <summary>
		/// pageDepth decides the role: at the top level this closes the form, and inside a sub-page
		/// it goes back one level. The decrement itself happens in OnHideItemChildren, not here.
		/// </summary>
		private void mnuExit_Click(object sender, System.EventArgs e)
		{
			if (pageDepth == 0) {
				if (settingsChanged) {
					if (SenseMessageBox.Show(Locale.GetString("IDS_DIALOG_SETTINGS_DISCARD"), Locale.GetString("IDS_DIALOG_SETTINGS"), SenseMessageBoxButtons.YesNo) == DialogResult.Yes) {
						// Cleared before Close so that the Closing handler does not ask the same
						// question a second time.
						settingsChanged = false;
						Close();
					}
				} else {
					Close();
				}
			} else {
				// Only launch edits and launch browse arm menuApply inside a sub-page, so Back
				// commits a changed launch entry and simply returns from any other page.
				if (menuApply.Enabled) {
					updateLaunchItem(currentLaunchType);
				}
				// Disarmed before leaving, so the parent level does not show a stale Cancel.
				menuApply.Text = "";
				menuApply.Enabled = false;
				senseList.ShowParent();
			}
		}

		#endregion

		/// <summary>
		/// At the top level this saves, clears the flag so Closing does not ask again, and closes.
		/// Inside a sub-page it acts as Cancel: it returns without calling updateLaunchItem, which
		/// drops the typed values.
		/// </summary>
		private void menuApply_Click(object sender, System.EventArgs e)
		{
			if (enableExit && pageDepth == 0) {
				if (saveSettings()) {
					settingsChanged = false;
					Close();
				}
			} else {
				if (currentLaunchType != launchtype.total) {
					menuApply.Text = "";
					menuApply.Enabled = false;
					// Resetting to total means no launch page is marked as open after a cancel.
					currentLaunchType = launchtype.total;
					senseList.ShowParent();
				} else {
					menuApply.Text = "";
					menuApply.Enabled = false;
					senseList.ShowParent();
				}
			}
		}

		#region Sense Control Events

		// Disable the back (exit menu button) button when we are in a subpage
		private void OnBeforeShowItemChildren(SenseListControl.ISenseListItem Sender, ref bool Cancel)
		{
			// Runs as a sub-page opens: it deepens the level, blocks save-and-close, hides Apply,
			// and fills the fields when the page is one of the four launch pages.
			pageDepth++;
			enableExit = false;

			menuApply.Text = "";
			menuApply.Enabled = false;

			if (Sender.Equals(senseSubPageAddApp)) {
				senseSubPageAddApp_OnClick(senseSubPageAddApp);
			} else if (Sender.Equals(senseSubPageEditApp)) {
				senseSubPageEditApp_OnClick(senseSubPageEditApp);
			} else if (Sender.Equals(senseSubPageAddWeb)) {
				senseSubPageAddWeb_OnClick(senseSubPageAddWeb);
			} else if (Sender.Equals(senseSubPageEditWeb)) {
				senseSubPageEditWeb_OnClick(senseSubPageEditWeb);
			}
		}

		// If we are returned to the top level list then reenable the back (exit menu button)
		private void OnHideItemChildren(SenseListControl.ISenseListItem Sender)
		{
			// Back at the top level, Apply reappears only when there are unsaved changes; at
			// deeper levels it stays hidden.
			pageDepth--;
			if (pageDepth == 0) {
				enableExit = true;
				if (settingsChanged) {
					menuApply.Text = Locale.GetString("IDS_MENU_APPLY");
					menuApply.Enabled = true;
				}
			} else {
				menuApply.Text = "";
				menuApply.Enabled = false;
			}
		}

		private void senseButtonAbout_OnClick(object Sender)
		{
			AboutPanel about = new AboutPanel();
			about.Show();
		}



		/// <summary>
		/// When the panel opens over a focused text box, the box's bottom edge is converted to form
		/// coordinates by adding the list's top. It is then compared with the visible desktop
		/// height. A bottom of 250 against a height of 180 scrolls the list up by 70, and closing
		/// the panel scrolls it back by the same 70.
		/// </summary>
		private void sip_EnabledChanged(object sender, EventArgs e)
		{
			if (sip.Enabled) {
				SenseListControl.ISenseListItem testListItem = senseList.FocusedItem;
				Rectangle currentClientRect = testListItem.ClientRectangle;
				currentClientRect.Offset(0, senseList.Bounds.Top);

				if (testListItem is SensePanelTextboxItem) {
					if (currentClientRect.Bottom > sip.VisibleDesktop.Height) {
						_sipOffset = Math.Abs(sip.VisibleDesktop.Height - currentClientRect.Bottom);
						senseList.ScrollList(-_sipOffset);
						senseList.Invalidate();
					}
				}
			} else {
				if (!_sipOffset.Equals(0)) {
					senseList.ScrollList(_sipOffset);
					senseList.Invalidate();
				}
				_sipOffset = 0;
			}
		}

		#endregion


		#region Data Connections

		/// <summary>
		/// Shows or hides the interval row with the checkbox, then redraws the list so the change
		/// appears at once.
		/// </summary>
		private void checkAutoUpdate_OnStatusChanged(object Sender, ItemStatus Status)
		{
			if (checkAutoUpdate.Status == ItemStatus.On) {
				numericUpdateInterval.Visible = true;
			} else {
				numericUpdateInterval.Visible = false;
			}
			senseList.Invalidate();

			settingsChanged = true;
		}


		private void numericUpdateInterval_ValueChanged(object Sender, int Value)
		{
			settingsChanged = true;
		}

		private void checkRoaming_OnStatusChanged(object Sender, ItemStatus Status)
		{
			settingsChanged = true;
		}

		private void checkHTCAutoUpdate_OnStatusChanged(object Sender, ItemStatus Status)
		{
			settingsChanged = true;
		}

		#endregion


		#region Launch Events

		/// <summary>
		/// A new selection counts as a change, because the saved "Sel" value follows it, and it
		/// refreshes the command line.
		/// </summary>
		private void comboSelApp_SelectedIndexChanged(object Sender, int Index)
		{
			settingsChanged = true;
			comboSelApp_UpdateItem();
		}

		private void comboSelWeb_SelectedIndexChanged(object Sender, int Index)
		{
			settingsChanged = true;
			comboSelWeb_UpdateItem();
		}

		/// <summary>
		/// The change flag and the refresh happen only when the user confirms the delete.
		/// </summary>
		private void buttonDeleteApp_Click(object Sender)
		{
			if (deleteLaunchItem(comboSelApp, launchListApp)) {
				settingsChanged = true;

				comboSelApp_UpdateItem();
			}
		}

		private void buttonDeleteWeb_Click(object Sender)
		{
			if (deleteLaunchItem(comboSelWeb, launchListWeb)) {
				settingsChanged = true;

				comboSelWeb_UpdateItem();
			}
		}

		/// <summary>
		/// Removes the same position from the list and the combo, so the two stay matched. If the
		/// combo then reports no selection while items remain, the first is chosen, so Edit and
		/// Delete keep a target.
		/// </summary>
		private bool deleteLaunchItem(SensePanelComboItem comboSel, List<LaunchType> launchList)
		{
			bool result;

			if (SenseMessageBox.Show(Locale.GetString("IDS_DIALOG_DELETE"), Locale.GetString("IDS_DELETE"), SenseMessageBoxButtons.YesNo) == DialogResult.Yes) {
				launchList.RemoveAt(comboSel.SelectedIndex);
				comboSel.Items.RemoveAt(comboSel.SelectedIndex);
				if (comboSel.SelectedIndex == -1 && comboSel.Items.Count >= 1) {
					comboSel.SelectedIndex = 0;
				}
				result = true;
			} else {
				result = false;
			}
			return result;
		}


		/// <summary>
		/// Commits a launch page to its list and combo. Add appends at the end: with 3 entries, the
		/// new one goes to list and combo position 3 with item value 3 and is selected. Edit
		/// replaces the entry at the selected position in both. total touches nothing.
		/// </summary>
		private void updateLaunchItem(launchtype itemType)
		{
			int memNewItem;
			SensePanelComboItem comboSel;
			List<LaunchType> launchList;

			// Select based on current menu item
			if (itemType == launchtype.appAdd || itemType == launchtype.appEdit) {
				comboSel = comboSelApp;
				launchList = launchListApp;
			} else if (itemType == launchtype.webAdd || itemType == launchtype.webEdit) {
				comboSel = comboSelWeb;
				launchList = launchListWeb;
			} else {
				comboSel = null;
				launchList = null;
			}

			// create variable if assigned
			if (comboSel != null) {
				if (itemType == launchtype.appAdd || itemType == launchtype.webAdd) {
					memNewItem = comboSel.Items.Count;
					launchList.Add(saveLaunchItem(itemType));
					comboSel.Items.Insert(memNewItem, new SensePanelComboItem.Item(launchList[memNewItem].name, memNewItem));
					comboSel.SelectedIndex = comboSel.Items.Count - 1;
				} else {
					memNewItem = comboSel.SelectedIndex;
					launchList.RemoveAt(memNewItem);
					launchList.Insert(memNewItem, saveLaunchItem(itemType));
					comboSel.Items.RemoveAt(memNewItem);
					comboSel.Items.Insert(memNewItem, new SensePanelComboItem.Item(launchList[memNewItem].name, memNewItem));
					comboSel.SelectedIndex = memNewItem;
				}
			}

		}


		/// <summary>
		/// Reads the slot's three text boxes; keyIndex stays 0, and saveSettingsLaunchSettings
		/// renumbers all entries by position.
		/// </summary>
		private LaunchType saveLaunchItem(launchtype itemType)
		{
			int i = (byte)itemType;
			return new LaunchType { name = textBoxName[i].Text, path = textBoxPath[i].Text, args = textBoxArgs[i].Text };
		}


		private void senseSubPageAddApp_OnClick(object Sender)
		{
			populateLaunchItem(launchtype.appAdd, comboSelApp, launchListApp);
		}

		private void senseSubPageEditApp_OnClick(object Sender)
		{
			populateLaunchItem(launchtype.appEdit, comboSelApp, launchListApp);
		}

		private void senseSubPageAddWeb_OnClick(object Sender)
		{
			populateLaunchItem(launchtype.webAdd, comboSelWeb, launchListWeb);
		}

		private void senseSubPageEditWeb_OnClick(object Sender)
		{
			populateLaunchItem(launchtype.webEdit, comboSelWeb, launchListWeb);
		}


		// Select based on whether we are Adding an item and whether there are any items at all
		private void populateLaunchItem(launchtype itemType, SensePanelComboItem comboSel, List<LaunchType> launchList)
		{
			LaunchType tmpItem;

			if (itemType == launchtype.appEdit || itemType == launchtype.webEdit) {
				tmpItem = launchList[comboSel.SelectedIndex];
			}
			else {
				tmpItem = new LaunchType();
				tmpItem.name = Locale.GetString("IDS_ADD");
			}
			populateLaunchItemSubPage(itemType, tmpItem);
		}


		/// <summary>
		/// Records the open launch type so Back commits to the right list. Add pages get prompt
		/// texts, and edit pages get the entry's own values. The browse button shows only for
		/// application slots, since web paths are URLs.
		/// </summary>
		private void populateLaunchItemSubPage(launchtype itemType, LaunchType listItem)
		{
			int i = (byte)itemType;
			currentLaunchType = itemType;

			// Select based on whether we are Adding an item and whether there are any items at all
			if (itemType == launchtype.appAdd) {
				senseDividerLaunch[i].Text = Locale.GetString("IDS_ADD_APP");
				textBoxName[i].Text = Locale.GetString("IDS_ENTER_ITEM_NAME");
				textBoxPath[i].Text = Locale.GetString("IDS_ENTER_PATH");
				textBoxArgs[i].Text = "";
				buttonBrowsePath[i].Visible = true;
			} else if (itemType == launchtype.webAdd) {
				senseDividerLaunch[i].Text = Locale.GetString("IDS_ADD_WEB");
				textBoxName[i].Text = Locale.GetString("IDS_ENTER_ITEM_NAME");
				textBoxPath[i].Text = Locale.GetString("IDS_ENTER_URL");
				textBoxArgs[i].Text = "";
				buttonBrowsePath[i].Visible = false;
			} else if (itemType == launchtype.appEdit) {
				senseDividerLaunch[i].Text = Locale.GetString("IDS_EDIT_APP");
				textBoxName[i].Text = listItem.name;
				textBoxPath[i].Text = listItem.path;
				textBoxArgs[i].Text = listItem.args;
				buttonBrowsePath[i].Visible = true;
			} else if (itemType == launchtype.webEdit) {
				senseDividerLaunch[i].Text = Locale.GetString("IDS_EDIT_WEB");
				textBoxName[i].Text = listItem.name;
				textBoxPath[i].Text = listItem.path;
				textBoxArgs[i].Text = listItem.args;
				buttonBrowsePath[i].Visible = false;
			}

			// Cleared after the text is set, because those assignments can raise
			// launchItem_TextChanged. Otherwise Back would commit unedited prompt text.
			menuApply.Enabled = false;
			menuApply.Text = "";
		}


		/// <summary>
		/// Limits the dialog to executables and writes the chosen file into the path box of the
		/// slot whose button was pressed, found by its position in buttonBrowsePath. It then arms
		/// menuApply as Cancel, like a typed edit.
		/// </summary>
		private void buttonBrowsePath_OnClick(object Sender)
		{
			FileDialog browseDlg = new FileDialog();
			browseDlg.Filter = "*.exe";
			DialogResult returnValue = browseDlg.Execute(true);

			if (returnValue == DialogResult.OK) {
				int i = 0;
				int index = 0;
				foreach (SensePanelButtonItem item in buttonBrowsePath) {
					if (Sender.Equals(item)) { index = i; }
					i++;
				}
				textBoxPath[index].Text = browseDlg.Filename;

				menuApply.Enabled = true;
				menuApply.Text = Locale.GetString("IDS_CANCEL");
			}
		}

		/// <summary>
		/// Arms the pending-edit state: menuApply offers Cancel, and mnuExit_Click commits through
		/// updateLaunchItem.
		/// </summary>
		private void launchItem_TextChanged(object sender, System.EventArgs e)
		{
			menuApply.Enabled = true;
			menuApply.Text = Locale.GetString("IDS_CANCEL");
		}

		#endregion


		#region Facebook API Events

		/// <summary>
		/// Takes the clipboard text and keeps what follows its last '=', so "x=1&amp;code=ABC"
		/// becomes "ABC". Text with no '=' is used whole. It then authorises at once through
		/// buttonAuth_Click, which reads the code from textAuthAccessCode.
		/// </summary>
		private void buttonPasteAccessCode_OnClick(object Sender)
		{
			IDataObject iData = Clipboard.GetDataObject();
			if (iData != null && iData.GetDataPresent(DataFormats.Text)) {
				string tmpToken = (string)iData.GetData(DataFormats.Text);
				int tokenIndex = tmpToken.LastIndexOf("=");
				if (tokenIndex != -1) {
					tmpToken = tmpToken.Substring(tokenIndex + 1);
				}
				textAuthAccessCode.SecondaryText = tmpToken;

				// Redrawn before authorising, so the pasted code is visible while the call runs.
				senseList.Invalidate();
				senseList.Refresh();
				buttonAuth_Click(Sender);
			} else {
				SenseMessageBox.Show(Locale.GetString("IDS_AUTH_FAILED"), Locale.GetString("IDS_ACCESS_CODE_ERROR"), SenseMessageBoxButtons.OK);
			}
		}

		private void comboAuthMethod_OnSelectedIndexChanged(object Sender, int Index)
		{
			updateAuthMethod();
		}

		private void updateAuthMethod()
		{
			// The cast relies on the combo positions matching the numeric values of AuthMethod.
			// Items are added as internalAuth then codeAuth in populateFacebookApi, and
			// buttonAuth_Click uses the same cast.
			FbApiApp.access_token.AuthMethod authMethod = (FbApiApp.access_token.AuthMethod)comboAuthMethod.SelectedIndex;
			if (authMethod == FbApiApp.access_token.AuthMethod.preAuth) {
				// Show Browser Auth
				buttonPasteAccessCode.Visible = false;
				textAuthAccessCode.Visible = false;
				buttonAuthBrowser.Visible = true;
			} else if (authMethod == FbApiApp.access_token.AuthMethod.codeAuth) {
				// Show Paste Code
				buttonPasteAccessCode.Visible = true;
				textAuthAccessCode.Visible = true;
				buttonAuthBrowser.Visible = true;
				buttonAuth.Visible = false;
				textAuthInstruction.Visible = true;
			} else {
				// Show internal authoriser
				buttonPasteAccessCode.Visible = false;
				textAuthAccessCode.Visible = false;
				buttonAuthBrowser.Visible = false;
				buttonAuth.Visible = true;
				textAuthInstruction.Visible = false;
			}
			senseList.Invalidate();
		}

		/// <summary>
		/// Opens the browser with the same scope and display strings that buttonAuth_Click sends.
		/// </summary>
		private void buttonAuthBrowser_OnClick(object Sender)
		{
			FbApiApp.access_token.authoriseViaBrowser(generatePermissions(), generateDisplayType());
		}

		/// <summary>
		/// Builds an FbApi from the permissions, the display type, the pasted code and the selected
		/// method. It reports success when the object says the token was updated, then refreshes
		/// the button state from the registry.
		/// </summary>
		private void buttonAuth_Click(object Sender)
		{
			string permissions = generatePermissions();
			string pageType = generateDisplayType();
			string tmpToken = textAuthAccessCode.SecondaryText;
			FbApiApp.access_token.AuthMethod loginMethod = (FbApiApp.access_token.AuthMethod)comboAuthMethod.SelectedIndex;

			FbApi fb = new FbApi(permissions, pageType, tmpToken, loginMethod);
			if (fb.token_updated) {
				SenseMessageBox.Show(Locale.GetString("IDS_AUTH_SUCCESS"), Locale.GetString("IDS_REG_UPDATED"), SenseMessageBoxButtons.OK);
			}

			buttonAuth_UpdateItem();
		}


		/// <summary>
		/// Joins the ticked permissions after "&amp;scope=" with commas. With post and read-stream
		/// ticked the result is "&amp;scope=publish_stream,read_stream"; with none ticked it is an
		/// empty string.
		/// </summary>
		private string generatePermissions()
		{
			string tmpStr = "";
			List<string> permissionList = new List<string>();


			if (checkFbPPost.Status == ItemStatus.On) {
				permissionList.Add("publish_stream");
			}
			if (checkFbPOffline.Status == ItemStatus.On) {
				permissionList.Add("offline_access");
			}
			if (checkFbPReadStream.Status == ItemStatus.On) {
				permissionList.Add("read_stream");
			}

			int i = 0;
			foreach (string item in permissionList) {
				if (i == 0) {
					tmpStr = "&scope=";
				}
				tmpStr += item;
				i++;
				if (i < permissionList.Count) {
					tmpStr += ",";
				}
			}

			return tmpStr;
		}
		/// <summary>
		/// Maps the combo position to a display value: 0 and any position outside 0 to 3, including
		/// no selection, give an empty string.
		/// </summary>
		private string generateDisplayType()
		{
			string tmpStr;


			if (comboDisplayType.SelectedIndex == 0) {
				tmpStr = "";
			} else if (comboDisplayType.SelectedIndex == 1) {
				tmpStr = "popup";
			} else if (comboDisplayType.SelectedIndex == 2) {
				tmpStr = "wap";
			} else if (comboDisplayType.SelectedIndex == 3) {
				tmpStr = "touch";
			} else {
				tmpStr = "";
			}


			return tmpStr;
		}


		private void comboDisplayType_SelectedIndexChanged(object Sender, int Index)
		{
		}


		/// <summary>
		/// Writes at once rather than on save, and only when no real token is stored (the value is
		/// empty or the marker), so an existing token is never overwritten. Off stores an empty
		/// value and on stores the marker.
		/// </summary>
		private void checkNoAuthNag_OnStatusChanged(object Sender, ItemStatus Status)
		{
			string keyValue = readRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AccessToken);
			if (keyValue == "" || keyValue == CSTR_No_AuthNag) {
				if (checkNoAuthNag.Status == ItemStatus.Off) {
					writeRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AccessToken, "");
					textPermissions.SecondaryText = Locale.GetString("IDS_REG_UPDATED");
				} else {
					writeRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AccessToken, CSTR_No_AuthNag);
					textPermissions.SecondaryText = Locale.GetString("IDS_REG_UPDATED");
				}
			}
			buttonAuth_UpdateItem();
		}

		private void checkFbPPost_OnStatusChanged(object Sender, ItemStatus Status)
		{
		}

		private void checkFbPOffline_OnStatusChanged(object Sender, ItemStatus Status)
		{
		}

		private void checkFbPReadStream_OnStatusChanged(object Sender, ItemStatus Status)
		{
		}


		/// <summary>
		/// Takes effect at once: it empties both the token and its permission value in the
		/// registry, then redraws the button state.
		/// </summary>
		private void buttonAuthClear_OnClick(object Sender)
		{
			writeRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AccessToken, "");
			writeRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AccessTokenPermission, "");

			buttonAuth_UpdateItem();
		}

		#endregion


		#region File Path Events

		/// <summary>
		/// Hiding events hides the day count row; saveSettingsFilePath stores the inverted flag.
		/// </summary>
		private void checkHideEvents_OnStatusChanged(object Sender, ItemStatus Status)
		{
			if (checkHideEvents.Status == ItemStatus.On) {
				numShowEvents.Visible = false;
			} else {
				numShowEvents.Visible = true;
			}
			senseList.Invalidate();

			settingsChanged = true;
		}

		private void numShowEvents_OnValueChanged(object Sender, int Value)
		{
			settingsChanged = true;
		}


		/// <summary>
		/// Copies the quoted running path into the stored path box. The two now match, so the
		/// update button and the current path row are hidden. The registry is written only on save.
		/// </summary>
		private void buttonFbUtilUpdate_Click(object Sender)
		{
			textFbUtilExe.Text = textCurrentFbUtilExe.Text;
			buttonFbUtilUpdate.Visible = false;
			textCurrentFbUtilExe.Visible = false;

			settingsChanged = true;
		}

		/// <summary>
		/// setDisplayMyStatusReg shows the custom executable fields only in advanced mode with the
		/// default box off.
		/// </summary>
		private void checkMyStatusRegDefault_OnStatusChanged(object Sender, ItemStatus Status)
		{
			setDisplayMyStatusReg();
			settingsChanged = true;
		}

		private void textBox_TextChanged(object sender, System.EventArgs e)
		{
			settingsChanged = true;
		}


		/// <summary>
		/// Only a confirmed choice changes the path and marks the page as changed.
		/// </summary>
		private void buttonBrowseMyStatusRegExe_OnClick(object Sender)
		{
			FileDialog browseDlg = new FileDialog();
			browseDlg.Filter = "*.exe";

			DialogResult returnValue = browseDlg.Execute(true);

			if (returnValue == DialogResult.OK) {
				textMyStatusRegExe.Text = browseDlg.Filename;

				settingsChanged = true;
			}

		}


		/// <summary>
		/// Browses with no file filter and only changes the path on a confirmed choice.
		/// </summary>
		private void buttonBrowseOnlineAlbum_OnClick(object Sender)
		{
			FileDialog browseDlg = new FileDialog();
			browseDlg.Filter = "";
			DialogResult returnValue = browseDlg.Execute(false);

			if (returnValue == DialogResult.OK) {
				textOnlineAlbum.Text = browseDlg.Filename;
				settingsChanged = true;
			}
		}

		private void buttonBrowseMsFbCache_OnClick(object Sender)
		{
			FileDialog browseDlg = new FileDialog();
			browseDlg.Filter = "";
			DialogResult returnValue = browseDlg.Execute(false);

			if (returnValue == DialogResult.OK) {
				textMsFbCache.Text = browseDlg.Filename;
				settingsChanged = true;
			}
		}

		private void numMsFbTidyCache_ValueChanged(object Sender, int Value)
		{
			settingsChanged = true;
		}


		#endregion


		#region Advanced Events

		/// <summary>
		/// Re-runs the whole visibility layout, since many rows depend on advanced mode.
		/// </summary>
		private void checkAdvSettings_OnStatusChanged(object Sender, ItemStatus Status)
		{
			settingsChanged = true;
			controlAdvSettings();
		}

		/// <summary>
		/// A new choice is accepted only when its language file exists and is valid. Otherwise the
		/// combo reverts to selectedLocale; that re-raises this handler with equal indices, so the
		/// handler stops there.
		/// </summary>
		private void comboLanguage_SelectedIndexChanged(object Sender, int Index)
		{
			if (comboLanguage.SelectedIndex != selectedLocale) {
				if (checkLanguageSelection()) {
					selectedLocale = comboLanguage.SelectedIndex;
					settingsChanged = true;
				} else {
					comboLanguage.SelectedIndex = selectedLocale;
				}
			}
		}
		/// <summary>
		/// With the box on, getSelectedLangLocale yields an empty locale, so that is what gets
		/// checked; the combo is locked only when the check passes.
		/// </summary>
		private void checkMatchDeviceLanguage_OnStatusChanged(object Sender, ItemStatus Status)
		{
			if (checkMatchDeviceLanguage.Status == ItemStatus.On) {
				if (checkLanguageSelection()) {
					comboLanguage.Enabled = false;
				} else {
					comboLanguage.Enabled = true;
				}
			} else {
				comboLanguage.Enabled = true;
			}
			settingsChanged = true;
		}


		/// <summary>
		/// Loads a LangApi for the chosen locale and fails with a message when its file is missing
		/// or invalid. The message names the file through langlocale_to_filename.
		/// </summary>
		private bool checkLanguageSelection()
		{
			string comboLocale = getSelectedLangLocale();

			LangApi checkLangFile = new LangApi(comboLocale);
			if (!checkLangFile.langfile_present) {
				string sErrorInfo = LangApi.langlocale_to_filename(comboLocale) + Locale.GetString("IDS_LANG_ERROR_NOTPRESET");
				SenseMessageBox.Show(sErrorInfo, Locale.GetString("IDS_LANG_SET"), SenseMessageBoxButtons.OK);
				return false;
			}
			if (!checkLangFile.langfile_valid) {
				string sErrorInfo = Locale.GetString("IDS_LANG_ERROR_INVALID") + " (" + LangApi.langlocale_to_filename(comboLocale) + ")";
				SenseMessageBox.Show(sErrorInfo, Locale.GetString("IDS_LANG_SET"), SenseMessageBoxButtons.OK);
				return false;
			}

			return true;
		}



		#endregion


		#region Registry

		private enum keylocation
		{
			CURRENTUSER,
			LOCALMACHINE,
			CLASSESROOT,
			USERS
		}

		/// <summary>
		/// Returns null when the key does not exist; the caller must close any key it gets back.
		/// </summary>
		private RegistryKey fetchKey(keylocation location, string regkeyname, bool writable)
		{
			RegistryKey regkey = null;

			switch (location) {
				case keylocation.CURRENTUSER:
					regkey = Registry.CurrentUser.OpenSubKey(regkeyname, writable);
					break;
				case keylocation.LOCALMACHINE:
					regkey = Registry.LocalMachine.OpenSubKey(regkeyname, writable);
					break;
				case keylocation.CLASSESROOT:
					regkey = Registry.ClassesRoot.OpenSubKey(regkeyname, writable);
					break;
				case keylocation.USERS:
					regkey = Registry.Users.OpenSubKey(regkeyname, writable);
					break;
			}

			return regkey;
		}

		/// <summary>
		/// Returns an empty string when the key or the value is missing; a non-string value is
		/// turned into text with ToString.
		/// </summary>
		private string readRegistryString(keylocation location, string regkeyname, string regvaluename)
		{
			string result = "";
			RegistryKey regkey = fetchKey(location, regkeyname, false);

			if (regkey != null) {
				result = regkey.GetValue(regvaluename, "").ToString();
				regkey.Close();
				regkey = null;
			}
			return result;
		}

		/// <summary>
		/// Returns 0 when the key or the value is missing. A value that cannot be cast to int, such
		/// as a string, is caught and also reads as 0.
		/// </summary>
		private int readRegistryValue(keylocation location, string regkeyname, string regvaluename)
		{
			int result = 0;
			RegistryKey regkey = fetchKey(location, regkeyname, false);

			if (regkey != null) {
				try {
					result = (int)regkey.GetValue(regvaluename, 0);
				} catch {
					result = 0;
				}
				regkey.Close();
				regkey = null;
			}
			return result;
		}


		/// <summary>
		/// OpenSubKey does not create keys, so this returns false without writing when the key is
		/// missing.
		/// </summary>
		private bool writeRegistryString(keylocation location, string regkeyname, string regvaluename, string value)
		{
			RegistryKey regkey = fetchKey(location, regkeyname, true);

			if (regkey != null) {
				regkey.SetValue(regvaluename, value, RegistryValueKind.String);
				regkey.Close();
				regkey = null;
				return true;
			} else {
				return false;
			}
		}

		/// <summary>
		/// Returns false without writing when the key is missing; the callers ignore the result.
		/// </summary>
		private bool writeRegistryValue(keylocation location, string regkeyname, string regvaluename, decimal value)
		{
			RegistryKey regkey = fetchKey(location, regkeyname, true);

			if (regkey != null) {
				regkey.SetValue(regvaluename, value, RegistryValueKind.DWord);
				regkey.Close();
				regkey = null;
				return true;
			} else {
				return false;
			}
		}

		#endregion


		#region Control Display According to Mode

		/// <summary>
		/// Shows or hides every advanced-only row, then re-runs the helpers whose rows depend on
		/// both the mode and other state. The custom executable fields are left to
		/// setDisplayMyStatusReg, so they stay hidden when the default box is ticked.
		/// </summary>
		private void controlAdvSettings()
		{
			if (checkAdvSettings.Status == ItemStatus.Off) {
				checkHTCAutoUpdate.Visible = false;
				comboDisplayType.Visible = false;
				checkFbPPost.Visible = false;
				checkFbPOffline.Visible = false;
				checkFbPReadStream.Visible = false;

				senseDividerTabPath.Visible = false;
				textFbUtilExe.Enabled = false;
				textCurrentFbUtilExe.Enabled = false;

				textImageCache.Visible = false;
				textOnlineAlbum.Visible = false;
				buttonBrowseOnlineAlbum.Visible = false;

				senseDividerMyStatusReg.Visible = false;
				checkMyStatusRegDefault.Visible = false;
				textMyStatusRegExe.Visible = false;
				textMyStatusRegArgs.Visible = false;

				senseDividerMsApp.Visible = false;
				textMsFbCache.Visible = false;
				buttonBrowseMsFbCache.Visible = false;
				numMsFbTidyCache.Visible = false;
				numMsFbTidyCache.Enabled = false;

			} else {
				checkHTCAutoUpdate.Visible = true;
				comboDisplayType.Visible = true;
				checkFbPPost.Visible = true;
				checkFbPOffline.Visible = true;
				checkFbPReadStream.Visible = true;

				textFbUtilExe.Enabled = true;
				textCurrentFbUtilExe.Enabled = true;
				senseDividerTabPath.Visible = true;

				textImageCache.Visible = true;
				textOnlineAlbum.Visible = true;
				buttonBrowseOnlineAlbum.Visible = true;

				senseDividerMyStatusReg.Visible = true;
				checkMyStatusRegDefault.Visible = true;

				senseDividerMsApp.Visible = true;
				textMsFbCache.Visible = true;
				buttonBrowseMsFbCache.Visible = true;
				numMsFbTidyCache.Visible = true;
				numMsFbTidyCache.Enabled = true;
			}


			comboSelApp_UpdateItem();
			comboSelWeb_UpdateItem();

			setDisplayFbUtil();
			setDisplayMyStatusReg();

		}


		/// <summary>
		/// With no entries only the Add page shows. Otherwise the combo and the command line show,
		/// and Add, Edit and Delete appear only in advanced mode. The command text is path, a
		/// space, then arguments, and is set only while something is selected.
		/// </summary>
		private void comboSelApp_UpdateItem()
		{
			if (comboSelApp.Items.Count == 0) {
				senseSubPageAddApp.Visible = true;
				comboSelApp.Visible = false;
				textAppCommand.Visible = false;
				buttonDeleteApp.Visible = false;
				senseSubPageEditApp.Visible = false;
			} else {
				textAppCommand.Visible = true;
				if (checkAdvSettings.Status == ItemStatus.On) {
					senseSubPageAddApp.Visible = true;
					comboSelApp.Visible = true;
					buttonDeleteApp.Visible = true;
					senseSubPageEditApp.Visible = true;
				} else {
					senseSubPageAddApp.Visible = false;
					comboSelApp.Visible = true;
					buttonDeleteApp.Visible = false;
					senseSubPageEditApp.Visible = false;
				}
			}

			if (comboSelApp.SelectedIndex >= 0) {
				textAppCommand.SecondaryText = launchListApp[comboSelApp.SelectedIndex].path + " " + launchListApp[comboSelApp.SelectedIndex].args;
			}
		}

		private void comboSelWeb_UpdateItem()
		{
			if (comboSelWeb.Items.Count == 0) {
				senseSubPageAddWeb.Visible = true;
				comboSelWeb.Visible = false;
				textWebCommand.Visible = false;
				buttonDeleteWeb.Visible = false;
				senseSubPageEditWeb.Visible = false;
			} else {
				textWebCommand.Visible = true;
				if (checkAdvSettings.Status == ItemStatus.On) {
					senseSubPageAddWeb.Visible = true;
					comboSelWeb.Visible = true;
					buttonDeleteWeb.Visible = true;
					senseSubPageEditWeb.Visible = true;
				} else {
					senseSubPageAddWeb.Visible = false;
					comboSelWeb.Visible = true;
					buttonDeleteWeb.Visible = false;
					senseSubPageEditWeb.Visible = false;
				}
			}

			if (comboSelWeb.SelectedIndex >= 0) {
				textWebCommand.SecondaryText = launchListWeb[comboSelWeb.SelectedIndex].path + " " + launchListWeb[comboSelWeb.SelectedIndex].args;
			}
		}


		/// <summary>
		/// When the stored path equals the running one, the update button and the current path row
		/// are hidden. When they differ, the button shows in every mode, and both path rows show
		/// only in advanced mode.
		/// </summary>
		private void setDisplayFbUtil()
		{
			if (textCurrentFbUtilExe.Text.Equals(textFbUtilExe.Text)) {
				if (checkAdvSettings.Status == ItemStatus.On) {
					textFbUtilExe.Visible = true;
				}
				textCurrentFbUtilExe.Visible = false;
				buttonFbUtilUpdate.Enabled = false;
				buttonFbUtilUpdate.Visible = false;
			} else {
				if (checkAdvSettings.Status == ItemStatus.On) {
					textFbUtilExe.Visible = true;
					textCurrentFbUtilExe.Visible = true;
				}
				buttonFbUtilUpdate.Enabled = true;
				buttonFbUtilUpdate.Visible = true;
			}
		}

		/// <summary>
		/// The custom executable, browse and arguments rows show only in advanced mode with the
		/// default box off.
		/// </summary>
		private void setDisplayMyStatusReg()
		{
			if (checkAdvSettings.Status == ItemStatus.On) {
				if (checkMyStatusRegDefault.Status == ItemStatus.Off) {
					textMyStatusRegExe.Visible = true;
					buttonBrowseMyStatusRegExe.Visible = true;
					textMyStatusRegArgs.Visible = true;
				} else {
					textMyStatusRegExe.Visible = false;
					buttonBrowseMyStatusRegExe.Visible = false;
					textMyStatusRegArgs.Visible = false;
				}
			} else {
				textMyStatusRegExe.Visible = false;
				buttonBrowseMyStatusRegExe.Visible = false;
				textMyStatusRegArgs.Visible = false;
			}
		}

		#endregion


		#region Save Changed Settings

		/// <summary>
		/// Writes every section whether or not it changed, then reports success; callers close the
		/// form on true.
		/// </summary>
		private bool saveSettings()
		{
			saveSettingsDataConnections();
			saveSettingsHTCDataConnections();
			saveSettingsAppLaunchSettings();
			saveSettingsWebLaunchSettings();
			saveSettingsFacebookApi();
			saveSettingsFilePath();
			saveSettingsAdvanced();

			return true;
		}


		/// <summary>
		/// Off is written as 0, which populateDataConnections reads back as off.
		/// </summary>
		private void saveSettingsDataConnections()
		{
			if (checkAutoUpdate.Status == ItemStatus.On) {
				writeRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AutoUpdateInt, numericUpdateInterval.Value);
			} else {
				writeRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AutoUpdateInt, 0);
			}
		}

		/// <summary>
		/// Rebuilds the bit field from zero on each save: roaming on with auto off gives 2, and
		/// both on give 3.
		/// </summary>
		private void saveSettingsHTCDataConnections()
		{
			int connectSetting = 0;

			if (checkRoaming.Status == ItemStatus.On) {
				connectSetting |= 2;
			} else {
				connectSetting &= ~2;
			}

			if (checkHTCAutoUpdate.Status == ItemStatus.On) {
				connectSetting |= 1;
			} else {
				connectSetting &= ~1;
			}

			writeRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_ConnectSet, connectSetting);
		}

		private void saveSettingsAppLaunchSettings()
		{
			saveSettingsLaunchSettings(CSTR_LaunchApp, launchListApp, comboSelApp);
		}

		private void saveSettingsWebLaunchSettings()
		{
			saveSettingsLaunchSettings(CSTR_LaunchWeb, launchListWeb, comboSelWeb);
		}

		/// <summary>
		/// Deletes the name, path and argument values for suffixes 0 up to Count + 9, then rewrites
		/// the entries compactly from 0. Three entries read with keyIndex 0, 1 and 3 are saved as
		/// 0, 1 and 2. Because suffixes now equal positions, the combo position stored as "Sel"
		/// matches keyIndex on the next load.
		/// </summary>
		private void saveSettingsLaunchSettings(string keyName, List<LaunchType> launchList, SensePanelComboItem comboSel)
		{
			string scName;
			int index;
			int selectedInt;

			RegistryKey regkey = fetchKey(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, true);

			if (regkey != null) {
				for (int i = 0; i < launchList.Count + 10; i++) {
					scName = CSTR_TabPrefix + keyName + "Name" + i;
					// The false argument makes a missing value a no-op instead of an error.
					regkey.DeleteValue(scName, false);

					scName = CSTR_TabPrefix + keyName + i;
					regkey.DeleteValue(scName, false);

					scName = CSTR_TabPrefix + keyName + "Args" + i;
					regkey.DeleteValue(scName, false);
				}

				index = 0;
				foreach (LaunchType item in launchList) {
					scName = CSTR_TabPrefix + keyName + "Name" + index;
					regkey.SetValue(scName, item.name);

					scName = CSTR_TabPrefix + keyName + index;
					regkey.SetValue(scName, item.path);

					scName = CSTR_TabPrefix + keyName + "Args" + index;
					regkey.SetValue(scName, item.args);
					index++;
				}

				// Keeps "Sel" inside the saved entries: with 2 entries a position of 5 becomes 1,
				// and no selection becomes 0.
				if (comboSel.SelectedIndex >= index) {
					selectedInt = index - 1;
				} else if (comboSel.SelectedIndex < 0) {
					selectedInt = 0;
				} else {
					selectedInt = comboSel.SelectedIndex;
				}
				regkey.SetValue(CSTR_TabPrefix + keyName + "Sel", selectedInt, RegistryValueKind.DWord);

				regkey.Close();
				regkey = null;
			}
		}

		private void saveSettingsFacebookApi()
		{
		}

		/// <summary>
		/// Writes the stored executable path and the inverted hide-events flag with its days. The
		/// custom transfer executable is emptied when the default box is ticked, and its arguments
		/// are written only when the box is off. The album path is written to LocalMachine, and the
		/// cache path and tidy days to CurrentUser; the profile picture folder is left unwritten.
		/// </summary>
		private void saveSettingsFilePath()
		{
			writeRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AppExe, textFbUtilExe.Text);

			if (checkHideEvents.Status == ItemStatus.On) {
				writeRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_HideEvents, 0);
			} else {
				writeRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_HideEvents, 1);
			}
			writeRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_HideEventsDays, numShowEvents.Value);

			if (checkMyStatusRegDefault.Status == ItemStatus.On) {
				writeRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_MyStatusRegExe, "");
			} else {
				writeRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_MyStatusRegExe, textMyStatusRegExe.Text);
				writeRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_MyStatusRegArgs, textMyStatusRegArgs.Text);
			}
			writeRegistryString(keylocation.LOCALMACHINE, CSTR_RegistryKey_LMOnlineAlbumSDK, CSTR_RegistryName_OnlineAlbum, textOnlineAlbum.Text);

			writeRegistryString(keylocation.CURRENTUSER, CSTR_RegistryKey_CUMsFbImageCache, CSTR_RegistryName_MsFbImageCachePath, textMsFbCache.Text);
			writeRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUMsFbImageCache, CSTR_RegistryName_MsFbImageCacheTidyCycle, numMsFbTidyCache.Value);
		}

		private void saveSettingsAdvanced()
		{
			// Stores the chosen locale; while matching the device, getSelectedLangLocale yields an
			// empty string.
			LangApi.SetLocale(getSelectedLangLocale());

			if (checkAdvSettings.Status == ItemStatus.Off) {
				writeRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AdvancedSet, 0);
			} else {
				writeRegistryValue(keylocation.CURRENTUSER, CSTR_RegistryKey_CUFacebook, CSTR_RegistryName_AdvancedSet, 1);
			}
		}

		/// <summary>
		/// Parses the locale out of the item text "description (xx-yy)". For "English (en-gb)" the
		/// last '-' is at 11 and the last ')' at 14, so the length is 2 + 3 = 5 from index 9,
		/// giving "en-gb". This relies on two characters before the dash.
		/// </summary>
		private string getSelectedLangLocale()
		{
			string tmpLocale;

			if (checkMatchDeviceLanguage.Status == ItemStatus.On) {
				tmpLocale = "";
			} else {
				int dashIndex = comboLanguage.SelectedItem.Text.LastIndexOf('-');
				int closeIndex = comboLanguage.SelectedItem.Text.LastIndexOf(')');
				int localeLength = 2 + (closeIndex - dashIndex);
				tmpLocale = comboLanguage.SelectedItem.Text.Substring(dashIndex - 2, localeLength);
			}

			return tmpLocale;
		}

		#endregion








		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only disposes the owned components when called from Dispose, not from a finalizer.
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#endregion




		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mainMenu = new System.Windows.Forms.MainMenu();
			this.menuExit = new System.Windows.Forms.MenuItem();
			this.menuApply = new System.Windows.Forms.MenuItem();
			this.sip = new Microsoft.WindowsCE.Forms.InputPanel(this.components);
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.MenuItems.Add(this.menuExit);
			this.mainMenu.MenuItems.Add(this.menuApply);
			// 
			// menuExit
			// 
			this.menuExit.Text = "Back";
			this.menuExit.Click += new System.EventHandler(this.mnuExit_Click);
			// 
			// menuApply
			// 
			this.menuApply.Enabled = false;
			this.menuApply.Text = "";
			this.menuApply.Click += new System.EventHandler(this.menuApply_Click);
			// 
			// FbApiSenseSettingPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Menu = this.mainMenu;
			this.Name = "FbApiSenseSettingPage";
			this.Text = "Settings";
			this.Load += new System.EventHandler(this.FbApiSenseSettingPage_Load);
			this.Closing += new System.ComponentModel.CancelEventHandler(this.FbApiSenseSettingPage_Closing);
			this.ResumeLayout(false);

		}
	}
}
