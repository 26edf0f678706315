using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Tests
{
    public class ProgramTests : DeviceTest
    {
        [Fact]
        public void UnknownModeOpensNothing()
        {
            Ui.Main("NoSuchMode");
            Assert.Empty(Application.OpenForms.Cast<Form>());
        }

        [Fact]
        public void MyUpdateCopiesTheStatusAndExitsQuietlyWithoutTheMachineKey()
        {
            FacebookSdk.SetValue("Status", "At the beach");
            Ui.Main("MyUpdate");
            Assert.Equal("At the beach", Manila.GetValue("Facebook.MyStatus"));

            Microsoft.Win32.Registry.LocalMachine.DeleteSubKeyTree(@"Software\HTC\FacebookSDK");
            Manila.SetValue("Facebook.MyStatus", "kept");
            Ui.Main("MyUpdate");
            Assert.Equal("kept", Manila.GetValue("Facebook.MyStatus"));
        }

        [Fact]
        public void DebugPageHandsTheChosenModeAndArgumentToProgram()
        {
            Manila.SetValue("Facebook.AccessToken", "fbnotatoken");
            Ui.Run(() => Ui.Main(),
                page =>
                {
                    Assert.IsType<FacebookUtil.DebugPage>(page);
                    Ui.Field<ComboBox>(page, "comboBoxDebugSelection").SelectedIndex = 4;
                    Ui.Click(page, "menuRun");
                    Assert.Equal(new[] { "ApiContact", "me" }, Ui.Argument);
                },
                contact => { Assert.IsType<FacebookUtil.FbTab_Forms.FbApiContactPage>(contact); contact.Close(); });

            Ui.Run(() => Ui.Main(), page => Ui.Click(page, "menuExit"));
            Assert.Equal("Exit", Ui.Argument[0]);
        }
    }
}
