/*
 * Lets the user pick a file, or in folder mode a folder, by browsing the device in a Sense list.
 * Each refresh lists a header row with the shortened path, a '..' row unless at the root, the
 * subfolders, then the files matching Filter; each row's Tag holds its full path. Tapping a folder
 * row navigates, and in file mode tapping a file records it and enables Select. Select fills
 * Filename, saves the current folder to the registry as the next start folder and returns OK.
 * Callers set Filter if needed, call Execute, then read Filename.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Win32;
using StedySoft.SenseSDK;
using System.IO;
using System.Collections;
using System.Reflection;
using StedySoft.SenseSDK.DrawingCE.SenseAPIs;
using FacebookUtil.Properties;
using Facebook.ApiLang;

namespace FacebookUtil
{
    public partial class FileDialog : Form
    {
        #region Class Variables

        /// <summary>
        /// Registry key and value that keep the folder Select was last pressed in.
        /// </summary>
        private string CSTR_LastPath_RegistryKey = @"Software\HTC\Manila";
        private string CSTR_LastPath_RegistryName = "Facebook.FileDialogLastPath";

        /// <summary>
        /// Raw folder path; the Folder getter adds the trailing backslash.
        /// </summary>
        private string mFolder = "";
        /// <summary>
        /// Search pattern passed to GetFiles; an empty pattern lists no files.
        /// </summary>
        private string mFilter = "*.*";
        /// <summary>
        /// Full path of the tapped file, or of the shown folder after Select in folder mode; empty
        /// until then.
        /// </summary>
        private string mFilename = "";

        private SenseHeaderControl header;
        private SensePanelItem panel;
        private SenseListControl listControl;
        private SenseTextboxControl textbox;

        private LangApi Locale;
        
        /// <summary>
        /// True for file mode, false for folder mode; set by Execute.
        /// </summary>
        private bool selectFiles;

        #endregion

        #region Class Constructors/Destructors

        public FileDialog()
        {
            InitializeComponent();

            List<String> idsList = new List<String>();
            idsList.Add("IDS_CANCEL");
            idsList.Add("IDS_SELECT");
            idsList.Add("IDS_CURRENT_PATH");
            idsList.Add("IDS_SELECT_FILE");
            idsList.Add("IDS_SELECT_FOLDER");
            Locale = new LangApi(idsList);
            
            mnuCancel.Text = Locale.GetString("IDS_CANCEL");
            mnuSelect.Text = Locale.GetString("IDS_SELECT");


            //Create and add a PocketCE 5.x smooth scrolling List Control
            listControl = new SenseListControl();
            this.listControl.Dock = DockStyle.Fill;
            this.listControl.Velocity = 0.95f; //scroll speed. 0.95f = 95% slow down
            this.Controls.Add(listControl);


            header = new SenseHeaderControl();
            header.Dock = DockStyle.Top;
            this.Controls.Add(header);

            panel = new SensePanelItem();
            panel.PrimaryText = Locale.GetString("IDS_CURRENT_PATH");

            textbox = new SenseTextboxControl();
            textbox.Location = new System.Drawing.Point(20, 135);
            textbox.Width = this.Width - 40;
            textbox.ScrollBars = ScrollBars.None;
            this.Controls.Add(textbox);


            // If the key is missing, Folder stays empty, which the getter turns into the root
            // '\\'. A missing value, or a saved folder that no longer exists, falls back to
            // ApplicationFolder.
            RegistryKey key = Registry.CurrentUser.OpenSubKey(CSTR_LastPath_RegistryKey);
            if (key != null)
            {
                object obj = key.GetValue(CSTR_LastPath_RegistryName);
                if (obj != null)
                {
                    if (Directory.Exists(obj.ToString()))
                        Folder = obj.ToString();
                    else
                        Folder = ApplicationFolder;
                }
                else
                    Folder = ApplicationFolder;

                key.Close();
            }
        }

        #endregion

        #region Private Class Variables

        /// <summary>
        /// utility class for sorting names of files
        /// </summary>
        public class FileNameComparer : IComparer
        {
            #region IComparer Members

            /// <summary>
            /// Orders by Name ascending. Both arguments must be
            /// FileInfo, or the cast yields null and reading Name throws.
            /// </summary>
            public int Compare(object x, object y)
            {
                return string.Compare((x as FileInfo).Name, (y as FileInfo).Name);
            }

            #endregion
        }

        #endregion

        #region Class Properties

        /// <summary>
        /// The getter appends a missing trailing backslash and stores the result, so '' becomes
        /// '\\' and '\\Temp' becomes '\\Temp\\'. Every path built from Folder relies on that
        /// backslash.
        /// </summary>
        public string Folder
        {
            get
            {
                if (mFolder == "" || mFolder[mFolder.Length - 1] != '\\')
                    mFolder += "\\";
                return mFolder;
            }
            set { mFolder = value; }
        }

        public string Filter
        {
            get { return mFilter; }
            set { mFilter = value; }
        }

        /// <summary>
        /// Read-only; set by file taps or by Select.
        /// </summary>
        public string Filename
        {
            get { return mFilename; }
        }

        /// <summary>
        /// Picks a file, as its header says.
        /// </summary>
        public DialogResult Execute()
        {
            // Always file mode, with Filter left as it is.
            selectFiles = true;
            header.Text = Locale.GetString("IDS_SELECT_FILE");
            GetFolderInformation();
            return ShowDialog();
        }

        public DialogResult Execute(bool selectFilesEnable)
        {
            selectFiles = selectFilesEnable;
            if (selectFiles)
            {
                header.Text = Locale.GetString("IDS_SELECT_FILE");
                // A pattern cleared by an earlier folder-mode call would list no files.
                if (Filter == "") Filter = "*.*";
            }
            else
            {
                header.Text = Locale.GetString("IDS_SELECT_FOLDER");
                // Folder mode lists only folders.
                Filter = "";
            }
            GetFolderInformation();
            return ShowDialog();
        }


        /// <summary>
        /// Gets the Path to were the application resides (physically on the devie)
        /// </summary>
        public static string ApplicationFolder
        {
            get
            {
                string retVal;
                // Returns the directory of the running assembly, with a trailing backslash.
                FileInfo fi = new FileInfo(Assembly.GetExecutingAssembly().Location);
                retVal = fi.DirectoryName.Replace('/', '\\');
                if (!retVal.EndsWith("\\"))
                    retVal += "\\";

                return retVal;
            }

        }
        #endregion

        #region General Private Worker Functions and EventHandlers

        /// <summary>
        /// Setting DialogResult closes the modal dialog.
        /// </summary>
        private void mnuCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Adds one row per matching file in the current folder, sorted by name; each Tag holds the
        /// full path that filePanel_OnClick reads.
        /// </summary>
        private void AddFiles(string SearchPattern)
        {
            DirectoryInfo di = new DirectoryInfo(Folder);
            // An empty pattern (folder mode) lists no files.
            FileInfo[] files = SearchPattern == "" ? new FileInfo[0] : di.GetFiles(SearchPattern);
            // Sort the files by name
            System.Array.Sort(files, new FileNameComparer());

            foreach (System.IO.FileInfo fi in files)
            {
                SensePanelItem filePanel = new SensePanelItem();
                filePanel.PrimaryText = fi.Name;
                filePanel.ShowSeparator = false;
                filePanel.Tag = fi.FullName;
                filePanel.OnClick += new SensePanelItem.ClickEventHandler(filePanel_OnClick);
                listControl.AddItem(filePanel);
            }


        }

        /// <summary>
        /// For the header row, keeps only the first and last folder of a long path. The added
        /// separators serve only the split: '\\A\\B\\C\\' splits into five parts and becomes
        /// '\\A\\...\\C\\', while '\\A\\B\\' has four parts and is returned exactly as passed in.
        /// </summary>
        private string ShortenPath(string Path)
        {
            string path = Path;
            if (!path.StartsWith("\\"))
                path = "\\" + path;
            if (!path.EndsWith("\\"))
                path = path + "\\";
            string[] parts = path.Split('\\');
            if (parts.Length < 5)
                return Path;
            return string.Format("\\{0}\\...\\{1}\\", parts[1], parts[parts.Length - 2]);
        }



        /// <summary>
        /// Rebuilds the list for the current Folder between BeginUpdate and EndUpdate, under a wait
        /// cursor and scrolled back to the top.
        /// </summary>
        private void GetFolderInformation()
        {
            Cursor saveCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            listControl.BeginUpdate();
            listControl.TopIndex = 0;
            listControl.Clear();
            panel.SecondaryText = ShortenPath(Folder);
            listControl.AddItem(panel);

            // Rebuilt from the folder shown and each name, since Mono returns the paths with '/'
            // and the rows and ".." below split on '\\'.
            string[] folders = Array.ConvertAll(Directory.GetDirectories(Folder), f => Folder + Path.GetFileName(f));
            System.Array.Sort(folders);

            // The root has no parent, so it gets no '..' row.
            if (Folder != "\\")
            {
                SensePanelItem dots = new SensePanelItem();
                dots.PrimaryText = "..";
                dots.ShowSeparator = false;
                string newPath = Folder;
                // Drops the trailing backslash, then the last name: '\\A\\B\\' becomes '\\A\\B',
                // then '\\A\\'; '\\A\\' ends as '\\'.
                newPath = newPath.Substring(0, newPath.LastIndexOf("\\"));
                newPath = newPath.Substring(0, newPath.LastIndexOf("\\") + 1);
                dots.Tag = newPath;
                dots.Thumbnail = Resources.folder;
                dots.OnClick += new SensePanelItem.ClickEventHandler(folderPanel_OnClick);
                listControl.AddItem(dots);
            }

            foreach (string folder in folders)
            {
                SensePanelItem folderPanel = new SensePanelItem();
                // Shows only the last name in the path.
                folderPanel.PrimaryText = folder.Substring(folder.LastIndexOf("\\") + 1);
                folderPanel.ShowSeparator = false;
                folderPanel.Tag = folder;
                folderPanel.Thumbnail = Resources.folder;
                folderPanel.OnClick += new SensePanelItem.ClickEventHandler(folderPanel_OnClick);
                listControl.AddItem(folderPanel);
            }

            // Files come last, after all folders.
            AddFiles(mFilter);
            listControl.EndUpdate();
            Cursor.Current = saveCursor;
        }

        /// <summary>
        /// In file mode a folder tap opens that folder and disables Select until a file there is
        /// tapped. In folder mode the first folder tap only enables Select, and later taps open the
        /// tapped folder. Select then returns the folder being shown, not the tapped row.
        /// </summary>
        private void folderPanel_OnClick(System.Object Sender)
        {
            if (selectFiles)
            {
                Folder = (Sender as SensePanelItem).Tag.ToString();
                GetFolderInformation();
                mnuSelect.Enabled = false;
            }
            else
            {
                if (mnuSelect.Enabled)
                {
                    Folder = (Sender as SensePanelItem).Tag.ToString();
                    GetFolderInformation();
                }
                else
                    mnuSelect.Enabled = true;
            }
        }

        /// <summary>
        /// In folder mode a file tap disables Select again.
        /// </summary>
        private void filePanel_OnClick(System.Object Sender)
        {
            if (selectFiles)
            {
                mFilename = (Sender as SensePanelItem).Tag.ToString();
                mnuSelect.Enabled = true;
            }
            else
                mnuSelect.Enabled = false;
        }

        /// <summary>
        /// In folder mode the result is the shown folder with its trailing backslash. CreateSubKey
        /// opens or creates the key, so the folder is saved even on first use.
        /// </summary>
        private void mnuSelect_Click(object sender, EventArgs e)
        {
            if (selectFiles == false)
            {
                mFilename = Folder;
            }
            RegistryKey key = Registry.CurrentUser.CreateSubKey(CSTR_LastPath_RegistryKey);
            key.SetValue(CSTR_LastPath_RegistryName, Folder);
            key.Close();

            DialogResult = DialogResult.OK;
        }
        #endregion
    }
}
