/*
 * Asks the user, in a fixed-size modal warning window, whether to update a device entry and
 * returns Update or Cancel. The three strings of AddDeviceQuestionParams are formatted into a
 * localized question, in the order old IP, MAC, new IP. Each button's click handler writes its
 * choice into a local captured by the lambdas and then closes the form. Because ShowDialog blocks
 * until the form closes, the value read afterwards is the final choice.
 */
using RalreTra.Controller.Resources;
using System.Windows.Forms;

namespace NORVIDOR.gui.common
{
    using ADQR = RalreTra.Application.Controls.Model.AddDeviceQuestionResult;

    static public class AddDeviceQuestion
    {

        static public ADQR ShowDialog(AddDeviceQuestionParams param)
        {

            Form prompt = new TopMostForm()
            {
                Width = 420,
                Height = 145,
                FormBorderStyle = FormBorderStyle.FixedDialog,
                Text = ResourcesGlobal.TextWarning,
                StartPosition = FormStartPosition.CenterScreen
            };

            // Stays Cancel when the window is closed by its title-bar button or Alt+F4, since
            // neither click handler runs then.
            ADQR result = ADQR.Cancel;

            string text = string.Format(RalreTra.Controller.Resources.ResourcesMessageBox.mbtQuestionAddDeviceWithDoubleMAC, param.IPAddressOld, param.MACAddress, param.IPAddressNew);

            Label textLabel = new Label() { Left = 10, Top = 20, Text = text, Width = 380, Height = 60 };
            string updateCaption = ResourcesGlobal.Update;
            string cancelCaption = ResourcesGlobal.TextButtonCancel;

            

            Button okButton = new Button() { Text = updateCaption, Left = 10, Width = 100, Top = 70 };
            okButton.Click += (sender, e) => { result = ADQR.Update; prompt.Close(); };

            Button cancelButton = new Button() { Text = cancelCaption, Left = 290, Width = 100, Top = 70 };
            cancelButton.Click += (sender, e) => { result = ADQR.Cancel; prompt.Close(); };


            prompt.Controls.Add(okButton);
            prompt.Controls.Add(cancelButton);
            prompt.Controls.Add(textLabel);
            // With initial focus on Cancel and no AcceptButton set, a plain Enter press chooses
            // Cancel.
            prompt.ActiveControl = cancelButton;

            prompt.ShowDialog();
            return result;

        }
    }

    public class AddDeviceQuestionParams
    {
        public string IPAddressOld
        {
            get;
            set;
        }

        public string IPAddressNew
        {
            get;
            set;
        }

        public string MACAddress
        {
            get;
            set;
        }
    }
}
