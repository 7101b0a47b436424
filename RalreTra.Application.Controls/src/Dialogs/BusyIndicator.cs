/*
 * Shows a modal, borderless busy window centred over the active window, a wait cursor, or both,
 * while IsBusy is true. Setting IsBusy to true calls Show, which records the start time and then
 * applies the cursor and the window. Setting it to false calls Close, which removes both and
 * restores Mode to the shared static default. Each UI step checks the WPF dispatcher, and when
 * called off the UI thread it requeues itself with BeginInvoke and returns at once. Because
 * ShowDialog is modal, a call made on the UI thread stays inside the IsBusy setter until the
 * window closes.
 */
using RalreTra.Application.Controls.Helpers;
using RalreTra.Application.Controls.Properties;
using RalreTra.Application.Controls.View;
using System;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Input;

namespace RalreTra.Application.Controls.Dialogs
{
    public class BusyIndicator
    {
        /// <summary>
        /// Shared by all instances and read in the constructor and again after every Close, so a
        /// change here affects the next busy span of any instance.
        /// </summary>
        public static BusyIndicatorMode DefaultBusyIndicatorMode = BusyIndicatorMode.FormAndCursor;

        /// <summary>
        /// Values combine bitwise: FormAndCursor is 0x01 | 0x02 = 0x03, and Startup is the same
        /// 0x03, so code cannot tell those two apart.
        /// </summary>
        [Flags]
        public enum BusyIndicatorMode
        {
            BusyForm = 0x01,
            WaitCursor = 0x02,
            FormAndCursor = BusyForm | WaitCursor,
            Startup = FormAndCursor
        }

        private bool _isBusy;
        private TimeSpan _busyStart;
        private TimeSpan _busyAnimationTime = TimeSpan.FromMilliseconds(500);

        private Window DialogInstance { get; set; }
        public BusyIndicatorMode Mode { get; set; }

        /// <summary>
        /// The setter acts only on a change of state. Setting true while already busy, or false
        /// while idle, does nothing, so repeated sets never open a second window.
        /// </summary>
        public bool IsBusy
        {
            get
            {
                return _isBusy;
            }

            set
            {
                if (value)
                {
                    if (!_isBusy)
                    {
                        Show();
                    }
                }
                else
                {
                    if (_isBusy)
                    {
                        Close();
                    }
                }
            }
        }

        public BusyIndicator()
        {
            ResetDefaults();
        }

        /// <summary>
        /// Builds and positions the window but does not show it; ShowBusyFormIfRequired shows it
        /// modally.
        /// </summary>
        private Window CreateDialogWindow()
        {
            // Null if no Windows Forms form is open; only the path without an active WPF window uses it.
            var currentForm = System.Windows.Forms.Application.OpenForms.Count > 0 ? System.Windows.Forms.Application.OpenForms[0] : null;
            // Picks the active WPF window, if there is one, as owner and centring reference.
            var currentWindow = System.Windows.Application.Current.Windows.OfType<Window>().SingleOrDefault(x => x.IsActive);

            var window = new Window {
                Title = "Busy",
                Icon = Properties.Resources.nortavel.IconToImageSource(),
                Width = 180,
                Height = 123,
                ResizeMode = ResizeMode.NoResize,
                Content = new BusyIndicatorView(),
                WindowStartupLocation = WindowStartupLocation.Manual,
                WindowStyle = WindowStyle.None,
                ShowInTaskbar = false,
                IsTabStop = false,
            };

            // Cancels any attempt to close while busy. Close clears _isBusy before closing the
            // window, so this handler then lets the close go through.
            window.Closing += (s, e) =>
            {
                if (IsBusy)
                {
                    e.Cancel = true;
                }
            };

            // Centres over the owner. For example, with Left 100 and Width 800, left is 100 + (800
            // - 180) / 2 = 410. With Top 50 and Height 600, top is 50 + (600 - 123) / 2 = 288.5.
            double left = 0;
            double top = 0;
            if (currentWindow == null)
            {
                // A Windows Forms owner has no WPF Window object, so ownership is set through its
                // native handle.
                var helper = new WindowInteropHelper(window);
                helper.Owner = currentForm.Handle;

                top = currentForm.Top + ((currentForm.Height - window.Height) / 2);
                left = currentForm.Left + ((currentForm.Width - window.Width) / 2);
            }
            else
            {
                window.Owner = currentWindow;


                top = currentWindow.Top + ((currentWindow.Height - window.Height) / 2);
                left = currentWindow.Left + ((currentWindow.Width - window.Width) / 2);

            }

            window.Top = top;
            window.Left = left;

            return window;
        }

        private void Show()
        {
            _isBusy = true;
            _busyStart = DateTime.Now.TimeOfDay;
            ShowWaitCursorIfRequired();
            ShowBusyFormIfRequired();
        }

        private void Close()
        {
            // Cleared first so the Closing handler from CreateDialogWindow allows the window to
            // close.
            _isBusy = false;
            HideBusyFormIfRequired();
            RestoreCursorIfRequired();
            // Runs after RestoreCursorIfRequired has read Mode, so the cursor is cleared according
            // to the mode used for this busy span.
            ResetDefaults();
        }

        private void ShowBusyFormIfRequired()
        {
            // Off the UI thread the call is queued and returns at once; the Mode check then runs
            // when the dispatcher executes it.
            if (System.Windows.Application.Current.Dispatcher.CheckAccess() == false)
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    ShowBusyFormIfRequired();
                }));
                return;
            }

            if ((this.Mode & BusyIndicatorMode.BusyForm) == BusyIndicatorMode.BusyForm)
            {
                // Reuses a window kept from an earlier call; HideBusyFormIfRequired sets it back
                // to null.
                if (DialogInstance == null)
                {
                    DialogInstance = CreateDialogWindow();
                }

                if (DialogInstance.Visibility != System.Windows.Visibility.Visible)
                {
                    // ShowDialog blocks here until the window is closed, so the lines below run
                    // only afterwards.
                    DialogInstance.ShowDialog();
                }

                Thread.Sleep(0);
            }
        }

        private void ShowWaitCursorIfRequired()
        {
            if (System.Windows.Application.Current.Dispatcher.CheckAccess() == false)
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    ShowWaitCursorIfRequired();
                }));
                return;


            }

            if ((this.Mode & BusyIndicatorMode.WaitCursor) == BusyIndicatorMode.WaitCursor)
            {
                // OverrideCursor applies the wait cursor across the whole application, not to one
                // window.
                Mouse.OverrideCursor = Cursors.Wait;
            }
        }

        private void ResetDefaults()
        {
            this.Mode = BusyIndicator.DefaultBusyIndicatorMode;
        }

        private void RestoreCursorIfRequired()
        {
            if (System.Windows.Application.Current.Dispatcher.CheckAccess() == false)
            {
                // Mode is read on the calling thread before queuing, so the ResetDefaults that
                // Close runs next cannot change whether the cursor is cleared.
                if ((this.Mode & BusyIndicatorMode.WaitCursor) == BusyIndicatorMode.WaitCursor)
                {
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                    {
                        // Null removes the override, so each element shows its own cursor again.
                        Mouse.OverrideCursor = null;
                    }));
                }
                return;
            }

            if ((this.Mode & BusyIndicatorMode.WaitCursor) == BusyIndicatorMode.WaitCursor)
            {
                Mouse.OverrideCursor = null;
            }
        }

        private void HideBusyFormIfRequired()
        {
            if (System.Windows.Application.Current.Dispatcher.CheckAccess() == false)
            {
                System.Windows.Application.Current.Dispatcher.BeginInvoke(new Action(() =>
                {
                    HideBusyFormIfRequired();
                }));
                return;
            }


            // Null when only the cursor was used or the window was already hidden, so a second
            // hide does nothing.
            if (DialogInstance != null)
            {
                DialogInstance.Close();
                DialogInstance = null;
            }
        }
    }
}
