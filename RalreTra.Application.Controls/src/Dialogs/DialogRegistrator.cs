/*
 * Keeps a list of prebuilt dialog windows and shows them modally by the type of their content.
 * RegisterAllAvailableDialogsAtOnce fills the list and must run before anything can be shown.
 * ShowRegisteredDialogForView<T> picks the dialog whose Window.Content is a T, runs its BeforeOpen
 * hook and shows it modal. It first makes the active WPF window, or else the first Windows Forms
 * form, the owner and centres the dialog on it. HideOpenedWindows and CloseOpenedWindows then act
 * on every registered window.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Interop;
using NLog;

using System.Windows.Forms;

namespace RalreTra.Application.Controls.Dialogs
{
    public class DialogRegistrator
    {
        public static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        #region Members/Constants

        /// <summary>
        /// Filled only by RegisterAllAvailableDialogsAtOnce; while it is empty,
        /// ShowRegisteredDialogForView returns false.
        /// </summary>
        private readonly List<DialogObject> _registeredDialogs;

        #endregion

        #region Public methods
        public DialogRegistrator()
        {
            _registeredDialogs = new List<DialogObject>();
        }

        /// <summary>
        /// Builds each dialog eagerly through DialogFactory; a second call appends a second set,
        /// and the show method then uses the later instances because it keeps the last match.
        /// </summary>
        public void RegisterAllAvailableDialogsAtOnce()
        {
            _registeredDialogs.Add(DialogFactory.CreateUserManagementDialog());
            _registeredDialogs.Add(DialogFactory.CreateUserEditDialog());
            _registeredDialogs.Add(DialogFactory.CreateDatabaseManagmentDialog());
            _registeredDialogs.Add(DialogFactory.CreateLevel2DiscoveryDialog());
            _registeredDialogs.Add(DialogFactory.CreateLevel3DiscoveryDialog());
            _registeredDialogs.Add(DialogFactory.CreateAddSwitchManualyDialog());
            _registeredDialogs.Add(DialogFactory.CreateChangePasswordChangeDialog());
            _registeredDialogs.Add(DialogFactory.CreateIPAddress_Range4AutoconfigurationDialog());
            _registeredDialogs.Add(DialogFactory.CreateServerSettingsDialog());
            _registeredDialogs.Add(DialogFactory.CreatePredefinedDevicesDialog());
            _registeredDialogs.Add(DialogFactory.CreatePredefinedDevicesConfigFilesDialog());
            _registeredDialogs.Add(DialogFactory.CreateAddDeviceQuestionDialog());
             _registeredDialogs.Add(DialogFactory.CreateSelectInterfacesDialog());
            _registeredDialogs.Add(DialogFactory.CreateLogMessagesServerDialog());
            _registeredDialogs.Add(DialogFactory.CreateConfirmationYesToAllViewDialog());
            _registeredDialogs.Add(DialogFactory.CreateTimeScheduledConfigurationDialog());
        }

        public bool? ShowRegisteredDialogForView<T>()
        {
            DialogObject dialog = null;
            // The loop never breaks, so when several windows hold content of type T, the last
            // registered one wins.
            foreach (var registeredDialog in _registeredDialogs)
            {
                if (registeredDialog.Window.Content is T)
                {
                    dialog = registeredDialog;
                }
            }

            if (dialog != null)
            {
                // The hook runs even when the window is already visible and will not be shown
                // again.
                if (dialog.BeforeOpen != null)
                {
                    dialog.BeforeOpen.Invoke(dialog.Window);
                }

                // WPF throws InvalidOperationException on ShowDialog for a visible window, so a
                // visible dialog falls through to return false instead.
                if (dialog.Window.Visibility != System.Windows.Visibility.Visible)
                {
                    SetOwner(dialog.Window);

                    // Blocks until the dialog closes and returns its DialogResult, which may be
                    // true, false or null.
                    return dialog.Window.ShowDialog();
                }
            }

            // Reached both when no dialog matches T and when the match is already visible.
            return false;
        }

        private static void SetOwner(Window window)
        {
            // Set before ShowDialog is called, as SetOwner runs just before it.
            window.ShowInTaskbar=false;
            window.IsTabStop = false;
            // mainForm is null when no Windows Forms form is open; it is only used when no
            // active WPF window is found below.
            Form mainForm = System.Windows.Forms.Application.OpenForms.OfType<Form>().FirstOrDefault();

            // SingleOrDefault gives null when no window is active, which selects the Windows Forms
            // branch.
            Window dialogOwner = System.Windows.Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);

            double top=0;
            double left=0;

            if (dialogOwner == null)
            {
                // A WPF Window cannot take a Forms form as its Owner, so ownership is set through
                // the native handle instead.
                WindowInteropHelper helper = new WindowInteropHelper(window);
                helper.Owner = mainForm.Handle;
                // Centres on the owner, e.g. owner Left 100 and Width 800 with a dialog Width 400
                // gives left = 100 + (800 - 400) / 2 = 300.
                top =  mainForm.Top + (mainForm.Height - window.Height) / 2;
                left = mainForm.Left + (mainForm.Width - window.Width) / 2;
            }
            else
            {                                
                window.Owner = dialogOwner;
                top = dialogOwner.Top + (dialogOwner.Height - window.Height) / 2;
                left = dialogOwner.Left + (dialogOwner.Width - window.Width) / 2;
            }

            window.Top = top;
            window.Left = left;
        }

        /// <summary>
        /// Collapses visible dialogs without closing them, so they can still be shown again through
        /// ShowRegisteredDialogForView.
        /// </summary>
        public void HideOpenedWindows()
        {
            foreach (var registeredDialog in _registeredDialogs)
            {
                if (registeredDialog.Window.Visibility == System.Windows.Visibility.Visible)
                {
                    registeredDialog.Window.Visibility = System.Windows.Visibility.Collapsed;
                }
            }
        }

        /// <summary>
        /// Calls Close on every registered window, open or not; a closed WPF window cannot be shown
        /// again, so the list is of no further use for showing dialogs.
        /// </summary>
        public void CloseOpenedWindows()
        {
            foreach (var registeredDialog in _registeredDialogs)
            {
                registeredDialog.Window.Close();
            }
        }
        #endregion
    }
}
