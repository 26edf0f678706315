/*
 * Shows and saves a tabbed settings form backed by the registry. Loading reads one current-user
 * key into the controls: the auto update interval, the connection bits, two launch lists for apps
 * and webpages, the utility exe path and the stored permissions. Cache paths come from other keys
 * through small helper methods. Edits change only the controls and the in-memory lists, and the
 * change handlers enable the Apply menu item, which also serves as the unsaved-changes flag
 * checked on Exit. Apply writes everything back in one pass and closes the form. Each launch list
 * is kept index for index with its combo box, and Edit, Delete and Add all rely on that.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using Facebook.ApiLang;

namespace FacebookUtil.FbTab_Forms
{
    public partial class SettingsPage : Form
    {
        /// <summary>
        /// Current-user key holding the main settings, where every value name built from the prefix
        /// below lives. SaveSettings creates this key if it is missing.
        /// </summary>
        private string CSTR_RegistryKey_CUFacebook = @"Software\HTC\Manila";

        /// <summary>
        /// Prepended to every launch value name. For the app list, slot 0 uses Facebook.LaunchApp0
        /// for the path, Facebook.LaunchAppName0, Facebook.LaunchAppArgs0, and the selection is
        /// stored as Facebook.LaunchAppSel.
        /// </summary>
        private string CSTR_TabPrefix = "Facebook.";

        /// <summary>
        /// keyName for the app launch list; the web list uses LaunchWeb in the same naming scheme.
        /// </summary>
        private string CSTR_LaunchApp = "LaunchApp";

        private string CSTR_LaunchWeb = "LaunchWeb";

        /// <summary>
        /// Holds the utility exe path as stored, which setDisplayFbUtil compares with the quoted
        /// path of the running assembly.
        /// </summary>
        private string CSTR_RegistryName_AppExe = "Facebook.FbApiExe";

        /// <summary>
        /// Minutes between updates. Stored 0 means the timer is off, and loading treats any
        /// positive value as enabled.
        /// </summary>
        private string CSTR_RegistryName_AutoUpdateInt = "Facebook.AutoUpdateInterval";

        /// <summary>
        /// Bit field: 0x02 is roaming and 0x01 belongs to the check box shown only in advanced
        /// mode. Saving keeps all other bits as they were.
        /// </summary>
        private string CSTR_RegistryName_ConnectSet = "Facebook.ConnectionSetting";

        /// <summary>
        /// Opened under the local machine hive, unlike the main key, through readRegistryString and
        /// writeRegistryString.
        /// </summary>
        private string CSTR_RegistryKey_LMOnlineAlbumSDK = @"Software\HTC\OnlineAlbumSDK";

        private string CSTR_RegistryName_OnlineAlbum = @"PhotoPath";


        //                                              local machine!
        private string CSTR_RegistryKey_LMFacebookSDK = @"Software\HTC\FacebookSDK";

        /// <summary>
        /// Value name read and written under the FacebookSDK key for the image cache text box.
        /// </summary>
        private string CSTR_RegistryName_PhotoPath = @"PhotoPath";

        //                                              current user !
        private string CSTR_RegistryKey_CUMsFbImageCache = @"Software\Microsoft\Facebook\ImageCache";

        /// <summary>
        /// Path value under the image cache key; its text box is shown only in advanced mode.
        /// </summary>
        private string CSTR_RegistryName_MsFbImageCachePath = @"Path";

        /// <summary>
        /// Days before the cache is tidied. The form keeps it within 1 to 28 and shows a missing or
        /// zero value as 1.
        /// </summary>
        private string CSTR_RegistryName_MsFbImageCacheTidyCycle = @"CacheTidyCycleDays";



        /// <summary>
        /// One launch entry. name is shown in the combo box, and path and args are joined with a
        /// space for the command label. keyIndex is the registry slot the entry was read from,
        /// matched against the stored selection.
        /// </summary>
        public struct LaunchType
        {
            public string name;
            public string path;
            public string args;
            public int keyIndex;
        }
        /// <summary>
        /// Kept parallel to comboSelApp: position i in the list is item i in the combo box, and
        /// UpdateItem, Edit, Delete and Add all index into both.
        /// </summary>
        private List<LaunchType> launchListApp = new List<LaunchType>();
        private List<LaunchType> launchListWeb = new List<LaunchType>();
        /// <summary>
        /// Resolves the string ids named in the constructor to display text.
        /// </summary>
        private LangApi Locale;


        /// <summary>
        /// advancedEnabled sets the starting state of the advanced check box, which decides which
        /// controls are shown or editable.
        /// </summary>
        public SettingsPage(bool advancedEnabled)
        {
            List<string> localestrings = new List<string>();
            localestrings.Add("IDS_CONNECTSETTING_ROAMING");
            // The list names the ids the form later looks up with GetString.
            this.Locale = new LangApi(localestrings);   

            InitializeComponent();
            // Runs after InitializeComponent because the designer creates the check box and gives
            // it the raw id as its text.
            checkRoaming.Text = Locale.GetString("IDS_CONNECTSETTING_ROAMING");
            if (advancedEnabled)
            {
                checkAdvSettings.Checked = true;
            }
            else
            {
                checkAdvSettings.Checked = false;
            }
            // Called directly because setting Checked to false on a box that starts unchecked
            // raises no change event. When it is set to true, the event also runs this method, and
            // a second run gives the same state.
            controlAdvSettings();
        }

        /// <summary>
        /// Adds every locale from LangApi.lang_locale and selects the one equal to setLocale,
        /// ignoring case. With no match nothing is selected, and SaveSettings then leaves the
        /// stored locale alone.
        /// </summary>
        private void populateLanguageSelection(string setLocale)
        {
            int i = 0;
            labelLang.Text = "App Language Setting (" + setLocale + "):";
            foreach (string lang in LangApi.lang_locale)
            {
                this.comboLanguage.Items.Add(lang);
                if (setLocale.Equals(lang, StringComparison.OrdinalIgnoreCase))
                {
                    // Raises SelectedIndexChanged, which enables Apply; Load disables it again
                    // afterwards.
                    this.comboLanguage.SelectedIndex = i;
                }
                i++;
            }
        }

        /// <summary>
        /// PopulatePageData fails only when the main key is missing, and in that case only the
        /// timer controls get defaults.
        /// </summary>
        private void SettingsPage_Load(object sender, EventArgs e)
        {

            if (!SettingsPage_PopulatePageData())
            {
                SettingsPage_DefaultPageData();
            }
            // Filling the controls fires their change handlers, which enable Apply, so it is
            // disabled here to mark the freshly loaded page as unchanged.
            this.menuApply.Enabled = false;

        }

        /// <summary>
        /// Reads the main key once, opened read-only, then reads the cache paths through helpers
        /// that open their own keys. Returns false only when the main key does not exist, and in
        /// that case leaves every control as the designer set it.
        /// </summary>
        private bool SettingsPage_PopulatePageData()
        {
            // populate data from registry into page elements.

            bool launchRetVal;
            int dropDownSel;


            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(CSTR_RegistryKey_CUFacebook, false);
            if (regkey == null)
            {
                return false;
            }

            string locale = LangApi.GetLocale();
            populateLanguageSelection(locale);

            //
            // Facebook Util exe file
            //
            checkFbExeSetting(regkey, CSTR_RegistryName_AppExe);
            // Relies on the permission check boxes still being in their designer state, all
            // checked, because the stored permissions are compared with a string built from them.
            checkAccessTokenSetting(regkey, "Facebook.AccessToken", "Facebook.AccessTokenPermission");


            //
            //  autoupdate timer interval
            //

            int timerAutoUpdateInt;
            // A missing value reads as 0 and leaves the timer off. For example, a stored 15 shows
            // 15 in the interval control with the box checked.
            timerAutoUpdateInt = (int)regkey.GetValue(CSTR_RegistryName_AutoUpdateInt, 0);
            if (timerAutoUpdateInt > 0)
            {
                this.numericUpdateInterval.Value = timerAutoUpdateInt;
                this.numericUpdateInterval.Enabled = true;
                this.checkAutoUpdate.Checked = true;
            }
            else
            {
                this.numericUpdateInterval.Enabled = false;
                this.checkAutoUpdate.Checked = false;
            }

            // Bit 0x02 of the connection setting is roaming, as SettingsPage_SaveSettings writes it.
            this.checkRoaming.Checked = ((int)regkey.GetValue(CSTR_RegistryName_ConnectSet, 0) & 0x02) == 0x02;


            //
            // read selected element before reading the list because
            // selecting elements from the list changes the selected index
            //
            launchListApp = new List<LaunchType>();
            // Returns false only for a null key, which the check above has already ruled out, so
            // the dropdown is filled here.
            launchRetVal = SettingsPage_ReadLaunchSettings(regkey, CSTR_LaunchApp, launchListApp);
            // The stored selection is a registry slot number, matched against each item's keyIndex
            // rather than against its list position.
            dropDownSel = (int)regkey.GetValue(CSTR_TabPrefix + CSTR_LaunchApp + "Sel", 0);
            if (launchRetVal == true)
            {
                SettingsPage_PopulateLaunchDropdown(launchListApp, this.comboSelApp, dropDownSel);
                // Sets the command label and the Edit and Delete buttons even when the list is
                // empty and no selection event fires.
                comboSelApp_UpdateItem();
            }

            launchListWeb = new List<LaunchType>();
            launchRetVal = SettingsPage_ReadLaunchSettings(regkey, CSTR_LaunchWeb, launchListWeb);
            dropDownSel = (int)regkey.GetValue(CSTR_TabPrefix + CSTR_LaunchWeb + "Sel", 0);
            if (launchRetVal == true)
            {
                SettingsPage_PopulateLaunchDropdown(launchListWeb, this.comboSelWeb, dropDownSel);
                comboSelWeb_UpdateItem();
            }

            regkey.Close();
            regkey = null;


            // Important directories

            textImageCache.Text = readRegistryString(keylocation.LOCALMACHINE,
                                                 CSTR_RegistryKey_LMFacebookSDK,
                                                 CSTR_RegistryName_PhotoPath);

            this.textOnlineAlbum.Text = readRegistryString(keylocation.LOCALMACHINE,
                                                 CSTR_RegistryKey_LMOnlineAlbumSDK,
                                                 CSTR_RegistryName_OnlineAlbum);

            this.textMsFbCache.Text = readRegistryString(keylocation.CURRENTUSER,
                                                 CSTR_RegistryKey_CUMsFbImageCache,
                                                 CSTR_RegistryName_MsFbImageCachePath);

            int MsFbCacheTidyCycle = readRegistryValue(keylocation.CURRENTUSER,
                                                       CSTR_RegistryKey_CUMsFbImageCache,
                                                       CSTR_RegistryName_MsFbImageCacheTidyCycle);
            // A missing key or value reads as 0 here, so it is raised to the control's minimum of
            // 1.
            if (MsFbCacheTidyCycle < 1)
            {
                numMsFbTidyCache.Value = numMsFbTidyCache.Minimum;
            }
            else 
            {
                numMsFbTidyCache.Value = MsFbCacheTidyCycle;
            }



            return true;
        }

        /// <summary>
        /// Chooses the registry hive for the helper methods below.
        /// </summary>
        private enum keylocation
        {
            CURRENTUSER,
            LOCALMACHINE,
            CLASSESROOT,
            USERS
        };

        /// <summary>
        /// Opens an existing subkey of the chosen hive without creating it. A null result means the
        /// key is absent, and callers then skip reading or writing.
        /// </summary>
        private RegistryKey fetchKey(keylocation location, string regkeyname, bool writable)
        {
            RegistryKey retVal;
            
            switch(location)
            {
                case keylocation.CURRENTUSER:
                    retVal = Registry.CurrentUser.OpenSubKey(regkeyname, writable);
                    break;
                case keylocation.LOCALMACHINE:
                    retVal = Registry.LocalMachine.OpenSubKey(regkeyname, writable);
                    break;
                case keylocation.CLASSESROOT:
                    retVal = Registry.ClassesRoot.OpenSubKey(regkeyname, writable);
                    break;
                case keylocation.USERS:
                    retVal = Registry.Users.OpenSubKey(regkeyname, writable);
                    break;
                default:
                    retVal = null;
                    break;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the value as text, or an empty string when either the key or the value is
        /// missing.
        /// </summary>
        private string readRegistryString(keylocation location, string regkeyname, string regvaluename)
        {
            // return a string from registry

            string retVal="";

            RegistryKey regkey = fetchKey(location, regkeyname, false);
            if (regkey != null)
            {
                retVal = regkey.GetValue(regvaluename, "").ToString();
                regkey.Close();
                regkey = null;
            }
            return retVal;
        }

        /// <summary>
        /// Returns the DWORD value, or 0 when the key or the value is missing, so 0 also stands for
        /// unset.
        /// </summary>
        private int readRegistryValue(keylocation location, string regkeyname, string regvaluename)
        {
            // return a value from registry

            int retVal = 0;

            RegistryKey regkey = fetchKey(location, regkeyname, false);
            if (regkey != null)
            {
                retVal = (int)regkey.GetValue(regvaluename, 0);
                regkey.Close();
                regkey = null;
            }
            return retVal;
        }

        /// <summary>
        /// Writes only into a key that already exists and returns false otherwise. SaveSettings
        /// does not look at the result.
        /// </summary>
        private bool writeRegistryString(keylocation location, string regkeyname, string regvaluename, string value)
        {
            //  write a string to registry

            RegistryKey regkey = fetchKey(location, regkeyname, true);
            if (regkey != null)
            {
                regkey.SetValue(regvaluename, value, RegistryValueKind.String);
                regkey.Close();
                regkey = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Casts the decimal from a NumericUpDown to an int and stores it as a DWORD. Like the
        /// string version, it never creates the key.
        /// </summary>
        private bool writeRegistryValue(keylocation location, string regkeyname, string regvaluename, decimal value)
        {
            // write a value to registry

            RegistryKey regkey = fetchKey(location, regkeyname, true);
            if (regkey != null)
            {
                regkey.SetValue(regvaluename, (int)value, RegistryValueKind.DWord);
                regkey.Close();
                regkey = null;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends each item's name and selects the one whose keyIndex equals the stored slot. For
        /// example, entries from slots 0, 2 and 5 with a stored 5 select the third item, index 2.
        /// </summary>
        private void SettingsPage_PopulateLaunchDropdown(List<LaunchType> launchList, ComboBox comboSel, int launchSelectedKey)
        {
            int dropIndex = 0;

            foreach (LaunchType item in launchList)
            {
                comboSel.Items.Add(item.name);
                if (launchSelectedKey == item.keyIndex)
                {
                    comboSel.SelectedIndex = dropIndex;
                }
                dropIndex++;
            }
            // If no entry matches, the first is selected, so Edit and Delete have a target.
            if (comboSel.SelectedIndex == -1 && comboSel.Items.Count >= 1)
            {
                comboSel.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Used only when the main key is missing. The launch lists stay empty and only the timer
        /// controls are set.
        /// </summary>
        private void SettingsPage_DefaultPageData()
        {
            //Default Page Data

            numericUpdateInterval.Enabled = false;
            this.checkAutoUpdate.Checked = false;
        }


        /// <summary>
        /// Scans numbered slots from 0 and builds one entry for each slot that has a path value.
        /// Name and args are optional and default to Name plus the slot number and to an empty
        /// string. Returns false only for a null key.
        /// </summary>
        private bool SettingsPage_ReadLaunchSettings(RegistryKey regkey, string keyName, List<LaunchType> launchList)
        {
            // read registry and populate a list of LaunchType

            if (regkey == null)
            {
                return false;
            }

            int launchRegIndex;
            // Declared once and reused. As a struct it is copied into the list on each Add, and
            // every field is overwritten for each slot before it is added.
            LaunchType launchItem = new LaunchType();
            string keyValue;

            int failCount;

            // The scan ends after the third missing slot overall, not three in a row. For example,
            // with paths in slots 0, 1 and 3, slots 2, 4 and 5 are missing, so the scan stops
            // after slot 5 and returns three entries with keyIndex 0, 1 and 3.
            for (launchRegIndex = 0, failCount = 3; failCount > 0; launchRegIndex++)
            {
                // Path value for the slot; whether it exists alone decides whether the slot
                // counts.
                keyValue = CSTR_TabPrefix + keyName + launchRegIndex.ToString();
                if (regkey.GetValue(keyValue) != null)
                {
                    launchItem.path = regkey.GetValue(keyValue).ToString();
                    launchItem.keyIndex = launchRegIndex;

                    keyValue = CSTR_TabPrefix + keyName + @"Name" + launchRegIndex.ToString();
                    if (regkey.GetValue(keyValue) == null)
                    {
                        launchItem.name = "Name" + launchRegIndex.ToString();
                    }
                    else
                    {
                        launchItem.name = regkey.GetValue(keyValue).ToString();
                    }

                    keyValue = CSTR_TabPrefix + keyName + @"Args" + launchRegIndex.ToString();
                    if (regkey.GetValue(keyValue) == null)
                    {
                        launchItem.args = "";
                    }
                    else
                    {
                        launchItem.args = regkey.GetValue(keyValue).ToString();
                    }
                    launchList.Add(launchItem);
                }
                else
                {
                    failCount--;
                }
            }

            return true;
        }

        /// <summary>
        /// Any selection change, including ones made by code while loading or editing, marks the
        /// page changed.
        /// </summary>
        private void comboSelApp_SelectedIndexChanged(object sender, EventArgs e)
        {
            menuApply.Enabled = true;
            comboSelApp_UpdateItem();
        }

        /// <summary>
        /// Edit and Delete are enabled only when the combo box has items. The label shows the path
        /// and args of the entry at the same index in the list, and it keeps its old text when
        /// nothing is selected.
        /// </summary>
        private void comboSelApp_UpdateItem()
        {
            if (comboSelApp.Items.Count == 0)
            {
                buttonDeleteApp.Enabled = false;
                buttonEditApp.Enabled = false;
            }
            else
            {
                buttonDeleteApp.Enabled = true;
                buttonEditApp.Enabled = true;
            }
            if (comboSelApp.SelectedIndex >= 0) 
            {
                textAppCommand.Text = launchListApp[this.comboSelApp.SelectedIndex].path + " " + launchListApp[this.comboSelApp.SelectedIndex].args;
            }
        }

        private void comboSelWeb_SelectedIndexChanged(object sender, EventArgs e)
        {
            menuApply.Enabled = true;
            comboSelWeb_UpdateItem();
        }

        /// <summary>
        /// Same steps as the app version, applied to the web list and its controls.
        /// </summary>
        private void comboSelWeb_UpdateItem()
        {
            if (comboSelWeb.Items.Count == 0)
            {
                buttonDeleteWeb.Enabled = false;
                buttonEditWeb.Enabled = false;
            }
            else
            {
                buttonDeleteWeb.Enabled = true;
                buttonEditWeb.Enabled = true;
            }
            if (comboSelWeb.SelectedIndex >= 0)
            {
                textWebCommand.Text = launchListWeb[this.comboSelWeb.SelectedIndex].path + " " + launchListWeb[this.comboSelWeb.SelectedIndex].args;
            }
        }

        /// <summary>
        /// The Apply item's enabled state is the unsaved-changes flag. With changes pending, the
        /// user must confirm discarding them; otherwise the form closes at once.
        /// </summary>
        private void menuExit_Click(object sender, EventArgs e)
        {

            if (this.menuApply.Enabled)
            {
                if (MessageBox.Show("Discard Changes", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                {
                    this.Close();
                }
            }
            else
            {
                this.Close();
            }
        }


        /// <summary>
        /// Opens the edit dialog on a copy of the selected entry. On a Yes result it replaces that
        /// entry in both the list and the combo box at the same index, so the two stay parallel. It
        /// expects an item to be selected.
        /// </summary>
        private void SettingsPage_EditLaunchItem(ComboBox comboSel, List<LaunchType> launchList, string title, bool browseEnable)
        {
            int selIndex;

            SettingsLaunchPage popUpForm = new SettingsLaunchPage(launchList[comboSel.SelectedIndex], browseEnable);
            popUpForm.Text = title;
            // Only a Yes result counts as a save; any other result leaves both the list and the
            // combo box unchanged.
            if (popUpForm.ShowDialog() == DialogResult.Yes)
            {
                // update the selected element

                selIndex = comboSel.SelectedIndex;
                launchList.RemoveAt(selIndex);
                launchList.Insert(selIndex, popUpForm.saveEditedLaunchItem());
                comboSel.Items.RemoveAt(selIndex);
                comboSel.Items.Insert(selIndex, launchList[selIndex].name);
                // Selecting the replaced item restores the selection at the same position.
                comboSel.SelectedIndex = selIndex;

            }
        }

        /// <summary>
        /// browseEnable true gives the app dialog its browse option. Apply is enabled whatever the
        /// dialog returned.
        /// </summary>
        private void buttonEditApp_Click(object sender, EventArgs e)
        {
            SettingsPage_EditLaunchItem(this.comboSelApp, launchListApp, "Edit Apps", true);
            comboSelApp_UpdateItem();
            menuApply.Enabled = true;
        }

        private void buttonEditWeb_Click(object sender, EventArgs e)
        {
            SettingsPage_EditLaunchItem(this.comboSelWeb, launchListWeb, "Edit Webpage", false);
            comboSelWeb_UpdateItem();
            menuApply.Enabled = true;
        }


        /// <summary>
        /// After confirmation, removes the selected entry from the list and the combo box at the
        /// same index. If the removal leaves nothing selected, it selects the first item so Edit
        /// and Delete keep a target. Returns whether anything was deleted.
        /// </summary>
        private bool SettingsPage_DeleteLaunchItem(ComboBox comboSel, List<LaunchType> launchList)
        {

            if (MessageBox.Show("Delete Item?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                launchList.RemoveAt(comboSel.SelectedIndex);

                comboSel.Items.RemoveAt(comboSel.SelectedIndex);
                if (comboSel.SelectedIndex == -1 && comboSel.Items.Count >= 1)
                {
                    comboSel.SelectedIndex = 0;
                }
                return true;   
            }
            return false;
        }

        /// <summary>
        /// Only a confirmed delete marks the page changed and refreshes the buttons and label. A
        /// list emptied this way disables Edit and Delete.
        /// </summary>
        private void buttonDeleteApp_Click(object sender, EventArgs e)
        {
            if (SettingsPage_DeleteLaunchItem(this.comboSelApp, launchListApp))
            {
                this.menuApply.Enabled = true;
                comboSelApp_UpdateItem();
            }
        }

        private void buttonDeleteWeb_Click(object sender, EventArgs e)
        {
            if (SettingsPage_DeleteLaunchItem(this.comboSelWeb, launchListWeb))
            {
                this.menuApply.Enabled = true;
                comboSelWeb_UpdateItem();
            }
        }

        /// <summary>
        /// Opens the dialog on a new entry named Add and, on Yes, appends the result to the list
        /// and its name to the combo box. sel is the combo item count, which equals the list count
        /// before Add because the two stay parallel, so launchList[sel] is the new entry. For
        /// example, with 3 items the new one goes to index 3 and is selected.
        /// </summary>
        private bool SettingsPage_AddLaunchItem(ComboBox comboSel, List<LaunchType> launchList, string title, bool browseEnable)
        {
            //add a new launchItem to end of the Item list
            int sel;

            LaunchType launchItem = new LaunchType{name = "Add"};
            SettingsLaunchPage popUpForm = new SettingsLaunchPage(launchItem, browseEnable);
            popUpForm.Text = title;
            if (popUpForm.ShowDialog() == DialogResult.Yes)
            {
                sel = comboSel.Items.Count;
                launchList.Add(popUpForm.saveEditedLaunchItem());

                comboSel.Items.Insert(sel, launchList[sel].name);
                comboSel.SelectedIndex = comboSel.Items.Count - 1;

                return true;

            }

            return false;
        }

        /// <summary>
        /// The app dialog gets the browse option; the web dialog below does not.
        /// </summary>
        private void buttonAddApp_Click(object sender, EventArgs e)
        {
            if (SettingsPage_AddLaunchItem(this.comboSelApp, launchListApp, "Add App", true))
            {
                menuApply.Enabled = true;
                comboSelApp_UpdateItem();
            }
        }

        private void buttonAddWeb_Click(object sender, EventArgs e)
        {
            if (SettingsPage_AddLaunchItem(this.comboSelWeb, launchListWeb, "Add Web", false))
            {
                menuApply.Enabled = true;
                comboSelWeb_UpdateItem();
            }
        }

        private void checkAdvSettings_CheckStateChanged(object sender, EventArgs e)
        {
            controlAdvSettings();
        }

        /// <summary>
        /// Shows or hides the editing controls for the launch lists, permissions and cache
        /// settings, and switches the path text boxes between editable and read-only. It then
        /// refreshes the utility exe display, which also reads this check box.
        /// </summary>
        private void controlAdvSettings()
        {
            if (this.checkAdvSettings.Checked == true)
            {
                buttonAddApp.Visible = true;
                buttonAddWeb.Visible = true;
                buttonDeleteApp.Visible = true;
                buttonDeleteWeb.Visible = true;
                buttonEditApp.Visible = true;
                buttonEditWeb.Visible = true;
                checkHTCAutoUpdate.Visible = true;
                textPermissions.Visible = true;
                checkFbPPost.Visible = true;
                checkFbPOffline.Visible = true;
                checkFbPReadStream.Visible = true;
                this.textFbUtilExe.ReadOnly = false;
                buttonImageCacheClear.Visible = true;
                this.textImageCache.ReadOnly = false;
                buttonOnlineAlbumClear.Visible = true;
                this.textOnlineAlbum.ReadOnly = false;
                labelMsFbCache.Visible = true;
                labelMsFbTidyCache.Visible = true;
                buttonMsFbCacheClear.Visible = true;
                this.textMsFbCache.Visible = true;
                this.textMsFbCache.ReadOnly = false;
                this.numMsFbTidyCache.Visible = true;
                this.numMsFbTidyCache.ReadOnly = false;
            }
            else 
            {
                buttonAddApp.Visible = false;
                buttonAddWeb.Visible = false;
                buttonDeleteApp.Visible = false;
                buttonDeleteWeb.Visible = false;
                buttonEditApp.Visible = false;
                buttonEditWeb.Visible = false;
                checkHTCAutoUpdate.Visible = false;
                textPermissions.Visible = false;
                checkFbPPost.Visible = false;
                checkFbPOffline.Visible = false;
                checkFbPReadStream.Visible = false;
                this.textFbUtilExe.ReadOnly = true;
                buttonImageCacheClear.Visible = false;
                this.textImageCache.ReadOnly = true;
                buttonOnlineAlbumClear.Visible = false;
                this.textOnlineAlbum.ReadOnly = true;
                labelMsFbCache.Visible = false;
                labelMsFbTidyCache.Visible = false;
                buttonMsFbCacheClear.Visible = false;
                this.textMsFbCache.Visible = false;
                this.textMsFbCache.ReadOnly = true;
                this.numMsFbTidyCache.Visible = false;
                this.numMsFbTidyCache.ReadOnly = true;
            }

            setDisplayFbUtil();

        }

        /// <summary>
        /// Writes the main key, creating it if needed, then writes the cache paths into their own
        /// keys. Every return shown is true.
        /// </summary>
        private bool SettingsPage_SaveSettings()
        {
            //save the registry

            RegistryKey regkey = Registry.CurrentUser.OpenSubKey(CSTR_RegistryKey_CUFacebook, true);
            if (regkey == null)
            {
                regkey = Registry.CurrentUser.CreateSubKey(CSTR_RegistryKey_CUFacebook);
            }

            // Saved through LangApi rather than this key. With no language selected the stored
            // one is left as it is.
            if (this.comboLanguage.SelectedItem != null)
                LangApi.SetLocale(this.comboLanguage.SelectedItem.ToString());

            // The exe path is saved as it appears in the text box. It matches setDisplayFbUtil's
            // exact comparison only while it keeps the surrounding quotes.
            regkey.SetValue(CSTR_RegistryName_AppExe, this.textFbUtilExe.Text, RegistryValueKind.String);

            if (this.checkAutoUpdate.Checked)
            {
                // 0 is stored when the timer is off, and PopulatePageData reads that back as
                // disabled.
                regkey.SetValue(CSTR_RegistryName_AutoUpdateInt, this.numericUpdateInterval.Value, RegistryValueKind.DWord);
            }
            else
            {
                regkey.SetValue(CSTR_RegistryName_AutoUpdateInt, 0, RegistryValueKind.DWord);
            }

            // Read first so that bits other than the two handled here survive. For example, a
            // stored 0x05 with roaming checked and the advanced box hidden gives 0x07.
            int originalConnectBits = (int)regkey.GetValue(CSTR_RegistryName_ConnectSet, 0);
            int newConnectBits = originalConnectBits;

            if (checkRoaming.Checked)
            {
                newConnectBits = newConnectBits | 0x02; // turn bit on
            }
            else
            {
                newConnectBits = newConnectBits & ~0x02; // turn bit off
            }

            // Bit 0x01 changes only in advanced mode, when its check box is visible; otherwise the
            // stored bit is kept.
            if (checkHTCAutoUpdate.Visible)
            {
                if (checkHTCAutoUpdate.Checked)
                {
                    newConnectBits = newConnectBits | 0x01;
                }
                else
                {
                    newConnectBits = newConnectBits & ~0x01;
                }
            }


            regkey.SetValue(CSTR_RegistryName_ConnectSet, newConnectBits, RegistryValueKind.DWord);
            


            //
            // save Launch items

            SettingsPage_SaveLaunchSettings(regkey, CSTR_LaunchApp, launchListApp, this.comboSelApp);
            // Each list is saved together with its combo box, so the selection is stored as a list
            // position.
            SettingsPage_SaveLaunchSettings(regkey, CSTR_LaunchWeb, launchListWeb, this.comboSelWeb);

            
            regkey.Close();
            regkey = null;
            

            // Important directories

            writeRegistryString(keylocation.LOCALMACHINE,
                                CSTR_RegistryKey_LMFacebookSDK,
                                CSTR_RegistryName_PhotoPath,
                                textImageCache.Text);

            // Like the other path writes, this succeeds only if the key already exists, and the
            // boolean results are not used.
            writeRegistryString(keylocation.LOCALMACHINE,
                                CSTR_RegistryKey_LMOnlineAlbumSDK,
                                CSTR_RegistryName_OnlineAlbum,
                                this.textOnlineAlbum.Text);

            writeRegistryString(keylocation.CURRENTUSER,
                                CSTR_RegistryKey_CUMsFbImageCache,
                                CSTR_RegistryName_MsFbImageCachePath,
                                this.textMsFbCache.Text);

            writeRegistryValue(keylocation.CURRENTUSER,
                                CSTR_RegistryKey_CUMsFbImageCache,
                                CSTR_RegistryName_MsFbImageCacheTidyCycle,
                                this.numMsFbTidyCache.Value);


            return true;
        }

        /// <summary>
        /// Rewrites one list as dense slots 0 to Count-1 and stores the selection as a list
        /// position. That position matches keyIndex on the next load, because after a save slots
        /// and positions coincide. The first loop clears Count + 10 slots first, so deleted entries
        /// and gaps are removed; for example, entries from slots 0, 2 and 5 are rewritten as 0, 1
        /// and 2.
        /// </summary>
        private void SettingsPage_SaveLaunchSettings(RegistryKey regkey, string keyName, List<LaunchType> launchList, ComboBox comboSel)
        {
            int i;

            string keyValue;

            // Clears Count + 10 slots, so deleted entries and gaps go too, before writing the
            // entries back densely. Example: entries from slots 0, 2 and 5 are rewritten as 0, 1 and 2.
            for (i = 0; i < launchList.Count + 10; i++)
            {
                keyValue = CSTR_TabPrefix + keyName + @"Name" + i.ToString();
                regkey.DeleteValue(keyValue, false);

                keyValue = CSTR_TabPrefix + keyName + i.ToString();
                regkey.DeleteValue(keyValue, false);

                keyValue = CSTR_TabPrefix + keyName + @"Args" + i.ToString();
                regkey.DeleteValue(keyValue, false);
            }

            for (i = 0; i < launchList.Count; i++)
            {
                keyValue = CSTR_TabPrefix + keyName + @"Name" + i.ToString();
                regkey.SetValue(keyValue, launchList[i].name);

                keyValue = CSTR_TabPrefix + keyName + i.ToString();
                regkey.SetValue(keyValue, launchList[i].path);

                keyValue = CSTR_TabPrefix + keyName + @"Args" + i.ToString();
                regkey.SetValue(keyValue, launchList[i].args);
            }

            // After the loop, i equals Count. A selection past the end becomes the last position,
            // and no selection becomes 0. For example, Count 3 with selection 1 stores 1, and an
            // empty list stores 0.
            int selIndex;
            if (comboSel.SelectedIndex >= i)
            {
                selIndex = i - 1;
            }
            else if (comboSel.SelectedIndex < 0)
            {
                selIndex = 0;
            }
            else
            {
                selIndex = comboSel.SelectedIndex;
            }

            regkey.SetValue(CSTR_TabPrefix + keyName + "Sel", selIndex, RegistryValueKind.DWord);

        }

        /// <summary>
        /// Saves only after confirmation and then closes; declining leaves the form open with its
        /// changes intact.
        /// </summary>
        private void menuApply_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Apply Changes", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                SettingsPage_SaveSettings();
                this.Close();
            }

        }

        private void numericUpdateInterval_ValueChanged(object sender, EventArgs e)
        {
            this.menuApply.Enabled = true;
        }

        /// <summary>
        /// The interval control is editable only while the timer is enabled.
        /// </summary>
        private void checkAutoUpdate_CheckStateChanged(object sender, EventArgs e)
        {
            this.menuApply.Enabled = true;
            if (this.checkAutoUpdate.Checked)
            {
                this.numericUpdateInterval.Enabled = true;
            }
            else
            {
                this.numericUpdateInterval.Enabled = false;
            }
        }

        private void checkRoaming_CheckStateChanged(object sender, EventArgs e)
        {
            this.menuApply.Enabled = true;
        }

        private void checkHTCAutoUpdate_CheckStateChanged(object sender, EventArgs e)
        {
            this.menuApply.Enabled = true;
        }

        

        private void comboLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.menuApply.Enabled = true;
        }



#region Registry and FbUtilExe

/// <summary>
/// Fills in the stored exe path and the running assembly's full path wrapped in double quotes, and
/// setDisplayFbUtil compares the two as exact strings. For example, a stored value without quotes
/// never matches.
/// </summary>
private void checkFbExeSetting(RegistryKey regkey, string keyname)
{
  //
  // Access Facebook Utility Exe file setting / options from the registry
  //

  textFbUtilExe.Text = regkey.GetValue(keyname, @"").ToString();

  //path and name of this program executable
  System.Reflection.Assembly assembly = System.Reflection.Assembly.GetExecutingAssembly();
  textCurrentFbUtilExe.Text = assembly.ManifestModule.FullyQualifiedName;
  textCurrentFbUtilExe.Text =  '"' + textCurrentFbUtilExe.Text + '"';
}

/// <summary>
/// When the stored path differs from the running one, the Update button is shown and enabled, and
/// in advanced mode both paths are shown. When they match, the button is hidden. Outside advanced
/// mode, the text boxes keep their current visibility. It runs from controlAdvSettings, so it
/// reflects the texts at the time the advanced box was last set.
/// </summary>
private void setDisplayFbUtil()
{
  //
  // initialise the display of the FB Util exe file, determine if the value saved in the
  // registry matches the one that launched this binary
  //

  if (this.textCurrentFbUtilExe.Text.Equals(textFbUtilExe.Text))
  {
    if (checkAdvSettings.Checked == true)
    {
      textFbUtilExe.Visible = true;
      textCurrentFbUtilExe.Visible = false;
    }
    buttonFbUtilUpdate.Enabled = false;
    buttonFbUtilUpdate.Visible = false;
  }
  else
  {
    if (checkAdvSettings.Checked == true)
    {
      textFbUtilExe.Visible = true;
      textCurrentFbUtilExe.Visible = true;
    }
    buttonFbUtilUpdate.Enabled = true;
    buttonFbUtilUpdate.Visible = true;
  }
}

/// <summary>
/// Copies the running path into the setting text, hides the Update controls and marks the page
/// changed; nothing is written until Apply.
/// </summary>
private void buttonFbUtilUpdate_Click(object sender, EventArgs e)
{
  //
  // copy the exe filename in this binaries data to the settings.
  //

  textFbUtilExe.Text  = textCurrentFbUtilExe.Text;
  buttonFbUtilUpdate.Enabled = false;
  buttonFbUtilUpdate.Visible = false;
  textCurrentFbUtilExe.Visible = false;
  menuApply.Enabled = true;

}

/// <summary>
/// With no stored permissions, the Authorise button is enabled and the permissions text is left as
/// it was. Otherwise the stored string is shown. If it differs, ignoring case, from the string
/// built from the current check boxes, it is replaced by a notice and Authorise is enabled. For
/// example, a stored &amp;scope=publish_stream,offline_access,read_stream matches the designer
/// defaults.
/// </summary>
private void checkAccessTokenSetting(RegistryKey regkey, string tokenKeyname, string permissionKeyname)
{
//
// Access Token setting / options from the registry
//

  // if there aren't permissions set, prompt for autorisation
  if (regkey.GetValue(permissionKeyname, @"").ToString() == "")
  {
    buttonAuth.Enabled = true;
    return;
  }

  // save setting to authorisation form (just the current values stored, may be different from what we expect)
  textPermissions.Text = regkey.GetValue(permissionKeyname, @"").ToString();

  // check if the permissions match what we expect
  string permissions = generatePermissions();

  if (!permissions.Equals(textPermissions.Text, StringComparison.OrdinalIgnoreCase))
  {
    textPermissions.Text = "No Permissions Set";
    buttonAuth.Enabled = true;
  }

}


#endregion

/// <summary>
/// Builds the scope query part from the three check boxes in a fixed order, separated by commas
/// with none at the end. For example, with post and read checked it gives
/// &amp;scope=publish_stream,read_stream, and with none checked it gives an empty string.
/// </summary>
private string generatePermissions()
{
    string permissions = "";
    List<string> permissionList = new List<string>();

    if (this.checkFbPPost.Checked)
    {
        permissionList.Add("publish_stream");
    }
    if (this.checkFbPOffline.Checked)
    {
        permissionList.Add("offline_access");
    }
    if (this.checkFbPReadStream.Checked)
    {
        permissionList.Add("read_stream");
    }

    int i = 0;

    foreach(string permissionItem in permissionList)
    {
        if (i == 0)
        {
            permissions = "&scope=";
        }
        permissions = permissions + permissionItem;
        i++;
        if (i < permissionList.Count)
        {
            permissions = permissions + ",";
        }
    }

    return permissions;
}

/// <summary>
/// Maps the display combo position to the display value used for authorisation. Position 0 and no
/// selection give an empty string, and positions 1 to 3 give popup, wap and touch, in the order of
/// the designer's items.
/// </summary>
private string generateDisplayType()
{
    string dispType;

    if (this.comboDisplayType.SelectedIndex == 0)
    {
        dispType = "";
    }
    else if (this.comboDisplayType.SelectedIndex == 1)
    {
        dispType = "popup";
    }
    else  if (this.comboDisplayType.SelectedIndex == 2)
    {
        dispType = "wap";
    }
    else if (this.comboDisplayType.SelectedIndex == 3)
    {
        dispType = "touch";
    }
    else
    {
        dispType = "";
    }

    return dispType;
}

/// <summary>
/// Builds the permissions and display type from the current controls and hands them to FbApi, whose
/// token_updated result decides the message shown in the permissions box. It does not change the
/// Apply flag.
/// </summary>
private void buttonAuth_Click(object sender, System.EventArgs e)
{
    // Reauthorise with selected options

    string permissions = this.generatePermissions();
    string displayType = this.generateDisplayType();
    FbApi authAPI = new FbApi(permissions,displayType);

    if (authAPI.token_updated)
    {
        textPermissions.Text = @"Authorisation Successful" + "\r\n" + permissions + "\r\nRegistry Updated";
    }
    else
    {
        textPermissions.Text = @"Authorisation Failed" + "\r\n";
    }
}

/// <summary>
/// The form's KeyPreview routes key presses here before the focused control gets them; every case,
/// listed or not, only breaks.
/// </summary>
private void SettingsPage_KeyDown(object sender, KeyEventArgs e)
{
  switch (e.KeyCode)
  {
    case (System.Windows.Forms.Keys.NumPad0):
        break;

    case (System.Windows.Forms.Keys.NumPad1):
        break;

    case (System.Windows.Forms.Keys.NumPad2):
        break;

    case (System.Windows.Forms.Keys.NumPad3):
        break;

    case (System.Windows.Forms.Keys.NumPad4):
        break;

      default:
          break;
  }
}



    }
}
