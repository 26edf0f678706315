// Hosts for the two controls made for other programs:
//   Examples.exe browser URL          PocketBrowser.BrowserForm opened on URL
//   Examples.exe item PRIMARY SECOND  a Sense list holding one BriteLin.SensePanelItemEx row
using System.Drawing;
using System.Windows.Forms;
using BriteLin;
using StedySoft.SenseSDK;

namespace Examples
{
    static class Program
    {
        static void Main(string[] args)
        {
            if (args.Length > 1 && args[0] == "browser")
            {
                Application.Run(new PocketBrowser.BrowserForm(args[1]));
            }
            else if (args.Length > 2 && args[0] == "item")
            {
                Form form = new Form { Text = "SensePanelItemEx", Width = 480, Height = 320 };
                SenseListControl list = new SenseListControl { Dock = DockStyle.Fill };
                list.AddItem(new SensePanelItemEx { PrimaryText = args[1], SecondaryText = args[2], PrimaryTextForeColor = Color.Black, SecondaryTextForeColor = Color.DimGray, Height = 80 });
                form.Controls.Add(list);
                Application.Run(form);
            }
        }
    }
}
