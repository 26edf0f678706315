/*
 * Edits one launch entry (name, path, arguments) in a dialog. The constructor fills the text boxes
 * from the given entry, any edit enables Apply, and Apply or Cancel set DialogResult to Yes or No
 * before closing. saveEditedLaunchItem then builds a new entry from the boxes' current text.
 */
using System;
using System.Windows.Forms;

namespace FacebookUtil.FbTab_Forms
{
    public partial class SettingsLaunchPage : Form
    {
        public SettingsLaunchPage(SettingsPage.LaunchType listItem, bool browseEnable) 
        {
            InitializeComponent(); 

            // An entry named "Add" stands for a new item, so the boxes get prompt text instead of
            // its fields.
            if (listItem.name == "Add")
            {
                textBoxName.Text = "Enter item name here...";
                textBoxPath.Text = "Enter/Browse to path here...";
                textBoxArgs.Text = "";
            }
            else
            {
                textBoxName.Text = listItem.name;
                textBoxPath.Text = listItem.path;
                textBoxArgs.Text = listItem.args;
            }

            if (browseEnable)  buttonBrowsePath.Visible = true;
            else               buttonBrowsePath.Visible = false;

            // Filling the boxes above fires their TextChanged handlers, which enable Apply, so it
            // is switched off again here; moving this line earlier would leave Apply on before any
            // edit.
            menuApply.Enabled = false;
        }

        private void menuCancel_Click(object sender, EventArgs e)
        {
            // Without edits Cancel closes at once; otherwise the user must confirm, and answering
            // No keeps the dialog open.
            if (menuApply.Enabled == false) 
            {
                this.DialogResult = DialogResult.No;
                Close();
            }
            else if (MessageBox.Show("Discard Changes", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
            {
                this.DialogResult = DialogResult.No;
                Close();
            }                       
        }

        private void buttonBrowsePath_Click(object sender, EventArgs e)
        {
            FileDialog openPathDialog = new FileDialog();
            openPathDialog.Filter = "*.exe";
            DialogResult dr = openPathDialog.Execute(true);

            if (dr == DialogResult.OK)
            {
                MessageBox.Show("You selected file:\r\n\r\n" + openPathDialog.Filename);
                // Setting the path fires textBoxPath_TextChanged, which enables Apply.
                textBoxPath.Text = openPathDialog.Filename;
            }
        }

        private void menuApply_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Yes;
            Close();
        }

        private void textBoxName_TextChanged(object sender, EventArgs e)
        {
            menuApply.Enabled = true;
        }

        private void textBoxPath_TextChanged(object sender, EventArgs e)
        {
            menuApply.Enabled = true;
        }

        private void textBoxArgs_TextChanged(object sender, EventArgs e)
        {
            menuApply.Enabled = true;
        }

        /// <summary>
        /// Copies the box text as is, so prompt text left unchanged in a new entry is returned as
        /// its name or path.
        /// </summary>
        public SettingsPage.LaunchType saveEditedLaunchItem()
        {
            SettingsPage.LaunchType newLaunchItem = new SettingsPage.LaunchType();

            newLaunchItem.name = textBoxName.Text;
            newLaunchItem.path = textBoxPath.Text;
            newLaunchItem.args = textBoxArgs.Text;

            return newLaunchItem;
        }

    }
}
