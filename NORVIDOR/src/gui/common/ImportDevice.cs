/*
 * The constructor builds the dialog in code: a message label, then one full-width button per
 * offered import mode through AddButton, stacked downwards, with Cancel last. A click stores the
 * button's mode in ImportTyp and closes the dialog, so the caller reads ImportTyp after ShowDialog
 * returns. Files with categories get three modes, and files without get two, with different button
 * texts.
 */
using System.Drawing;
using System.Windows.Forms;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Asks how a device list file is imported. Importing with the file's own categories is
    /// offered only when the file has categories. Closing the dialog any other way is Cancel.
    /// </summary>
    public class ImportDevice : TopMostForm
    {
        public enum ImportTypValues
        {
            Cancel,
            ImportToExistingCategory,
            ImportWithCategories,
            ImportToUnassignedCategory
        }

        /// <summary>
        /// Top of the next button. AddButton moves it down 32 pixels (26 of button plus a 6-pixel
        /// gap) after each button, and its final value sets the dialog height.
        /// </summary>
        private int buttonTop = 48;

        public ImportDevice(bool deviceListHasCategories)
        {
            Text = string.Format(" {0} - {1}", Resources.ImportDeviceListXML, Resources.ToolName);
            Icon = Resources.StandardIcon;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            MinimizeBox = false;
            MaximizeBox = false;
            ImportTyp = ImportTypValues.Cancel;

            Controls.Add(new Label
            {
                Left = 12, Top = 12, Width = 356, Height = 32,
                Text = deviceListHasCategories ? ResourcesGlobal.TextSelectedDeviceListAlreadyCategories : ResourcesGlobal.TextSelectedDeviceListNoCategories
            });
            if (deviceListHasCategories)
            {
                AddButton(ResourcesGlobal.TextButtonImportWithCategories, ImportTypValues.ImportWithCategories);
                AddButton(ResourcesGlobal.TextButtonImportAllDevicesToExistingCategory, ImportTypValues.ImportToExistingCategory);
                AddButton(ResourcesGlobal.TextButtonImportAllDevicesToUnassigned, ImportTypValues.ImportToUnassignedCategory);
            }
            else
            {
                AddButton(ResourcesGlobal.TextButtonImportToExistingCategory, ImportTypValues.ImportToExistingCategory);
                AddButton(ResourcesGlobal.TextButtonImportToUnassigned, ImportTypValues.ImportToUnassignedCategory);
            }
            // AddButton returns the button, so the Cancel button also becomes the form's
            // CancelButton, which Esc presses.
            CancelButton = AddButton(ResourcesGlobal.TextButtonCancel, ImportTypValues.Cancel);
            // With categories, four buttons leave buttonTop at 48 + 4·32 = 176, so the height is
            // 180. Without categories, three buttons give 144 + 4 = 148.
            ClientSize = new Size(380, buttonTop + 4);
        }

        /// <summary>
        /// The choice; Cancel until a button is pressed.
        /// </summary>
        public ImportTypValues ImportTyp { get; private set; }

        private Button AddButton(string text, ImportTypValues importTyp)
        {
            var button = new Button { Text = text, Left = 12, Top = buttonTop, Width = 356, Height = 26 };
            button.Click += (sender, e) =>
            {
                ImportTyp = importTyp;
                // Only the Cancel mode closes with DialogResult.Cancel, so the DialogResult agrees
                // with ImportTyp.
                DialogResult = importTyp == ImportTypValues.Cancel ? DialogResult.Cancel : DialogResult.OK;
            };
            Controls.Add(button);
            buttonTop += 32;
            return button;
        }
    }
}
