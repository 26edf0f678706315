/*
 * Lets the user pick a debug mode and turns it into command-line arguments for the rest of the
 * program. Picking a combo box entry fills the argument labels, and the Run or Exit menu writes
 * those labels (or "Exit") into Program.argument before closing, so the arguments are only final
 * once the form has closed.
 */
using System;
using System.Windows.Forms;


namespace FacebookUtil
{
    public partial class DebugPage : Form
    {
        public DebugPage()
        {
            InitializeComponent();            
        }

        private void comboBoxDebugSelection_SelectedIndexChanged(object sender, EventArgs e)
        {            
            textAppArg.Visible = true; 
            textDash.Visible = true;
            // Only the contact mode takes a second argument.
            textDash2.Visible = false;
            textAppArg2.Text = "";

            // Each case index follows the order of the combo box items added in
            // InitializeComponent, so adding or reordering an item needs the matching case here.
            switch (comboBoxDebugSelection.SelectedIndex) {
                case 0:
                    textAppArg.Text = "MyUpdate";
                    break;
                case 1:
                    textAppArg.Text = "Setting";
                    break;
                case 2:
                    textAppArg.Text = "SettingAdv";
                    break;
                case 3:
                    textAppArg.Text = "ApiStatus";
                    break;
                case 4:
                    textAppArg.Text = "ApiContact"; 
                    textDash2.Visible = true;
                    textAppArg2.Text = "me";
                    break;                
                case 5:
                    textAppArg.Text = "GraphApi";
                    break;
                case 6:
                    textAppArg.Text = "Lang";
                    break;
                case 7:
                    textAppArg.Text = "OldStatus";
                    break;
                case 8:
                    textAppArg.Text = "OldSetting";
                    break;
                // Reached when SelectedIndex is -1, meaning nothing is selected; the argument
                // becomes "Exit" and its labels are hidden.
                default:
                    textAppArg.Text = "Exit"; 
                    textAppArg.Visible = false; 
                    textDash.Visible = false; 
                    break;
            }
        }

        private void textAppArg_ParentChanged(object sender, EventArgs e)
        {

        }

        private void menuExit_Click(object sender, EventArgs e)
        {
            Program.argument[0] = "Exit";
            Close();
        }

        private void menuRun_Click(object sender, EventArgs e)
        {
            // Both slots are written, so Program.argument must hold at least two elements; if no
            // mode was ever picked, both receive empty strings.
            Program.argument[0] = textAppArg.Text;
            Program.argument[1] = textAppArg2.Text;
            Close();
        }
    }
}
