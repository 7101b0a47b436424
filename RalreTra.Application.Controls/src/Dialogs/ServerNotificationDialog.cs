/*
 * Shows a server error message in a modal, fixed-size window centred on screen. Show stores the
 * message in the shared application state and sets a new ServerErrorMessageView as the content.
 * The DialogInstans getter creates the window on demand, and Close drops it, so the next Show
 * after a Close gets a fresh window.
 */
using RalreTra.Application.Controls.Helpers;
using RalreTra.Application.Controls.View;
using RalreTra.Application.Controls.ViewModel.Base;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace RalreTra.Application.Controls.Dialogs
{
    public class ServerNotificationDialog
    {
        /// <summary>
        /// Win32 index of the window style value, and the style bit for the title-bar system menu,
        /// which also carries the close button.
        /// </summary>
        private const int GWL_STYLE = -16;
        private const int WS_SYSMENU = 0x80000;
        [DllImport("user32.dll", SetLastError = true)]
        static extern int GetWindowLong(System.IntPtr hWnd, int nIndex);

        [DllImport("user32.dll")]
        static extern int SetWindowLong(System.IntPtr hWnd, int nIndex, int dwNewLong);

        private Window _dialogInstans = null;
        private Window DialogInstans
        {
            get {
                if (_dialogInstans == null) {
                    _dialogInstans = InitWindow();
                }
                return _dialogInstans;
            }

            set {
                _dialogInstans = value;
            }
        }
        public CommonServicesBundle CommonServices { get; set; }

        public ServerNotificationDialog(CommonServicesBundle commonServices)
        {
            CommonServices = commonServices;
            DialogInstans = InitWindow();

        }

        private Window InitWindow()
        {
            var window = new Window {
                Title = "Server Notification",
                Icon = Properties.Resources.nortavel_desktop.IconToImageSource(),
                Width = 360,
                Height = 150,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = WindowStartupLocation.CenterScreen,
            };
            // Every window gets this handler, including one recreated after Close.
            window.Loaded += (s, a) => {
                var hWnd = new WindowInteropHelper(window).Handle;
                SetWindowLong(hWnd, GWL_STYLE, GetWindowLong(hWnd, GWL_STYLE) & ~WS_SYSMENU); // lock menu button
            };
            return window;

        }
        public void Close()
        {
            DialogInstans.Close();
            // A WPF window cannot be shown again once closed, so the null makes the getter build a
            // new one on the next Show.
            DialogInstans = null;
        }
        public void Show(string message)
        {
            CommonServices.ApplicationState.ServerError = message;
            DialogInstans.Content = new ServerErrorMessageView();

            // Skips ShowDialog when the window is already open, so a second message only replaces
            // the content.
            if (DialogInstans.Visibility != Visibility.Visible) {
                DialogInstans.ShowDialog();
            }
        }
    }
}
