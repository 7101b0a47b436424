using System.Net;
using System.Windows.Forms;
using System.ComponentModel;

using NORVIDOR.common;
using NORVIDOR.gui.Editor.subs;
using NORVIDOR.net;

using RalreTra.Controller;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.common
{
    /// <summary>
    /// Vom Switch aus per SSH an das Zielsysteme einen Ping (RemotePing) ausführen.
    /// </summary>
    public class PingFromDevice
    {
        readonly BackgroundWorker backgroundWorkerPingFromDevice;
        readonly NorvoNia norvoNia;
        MessageForm messageForm;
        protected Cfg cfg;

        /// <summary>
        /// false, wenn die Operation nicht abgebrochen wird.
        /// </summary>
        public bool cancel = false;

        /// <summary>
        /// Standardkonstruktor.
        /// </summary>
        /// <param name="norvoNia">NorvoNia.</param>
        /// <param name="cfg"> Die NORVIDOR-Konfiguration.</param>
        public PingFromDevice(ref NorvoNia norvoNia, ref Cfg cfg)
        {
            this.norvoNia = norvoNia;

            this.cfg = cfg;

            backgroundWorkerPingFromDevice = new BackgroundWorker();
            backgroundWorkerPingFromDevice.DoWork += BackgroundWorkerPingFromDeviceDoWork;
            backgroundWorkerPingFromDevice.RunWorkerCompleted += BackgroundWorkerPingFromDeviceRunWorkerCompleted;
        }
        #region Testfunktionen
        /// <summary>
        /// Test rückwärts. Sendet einen Ping vom Device aus.
        /// Kann abgebrochen werden.
        /// </summary>
        /// <param name="switchIPAdress">Switch-IP-Adresse.</param>
        /// <param name="ipAdress">Die PING(Ziel)-IP-Adresse.</param>
        public void StartPing(IPAddress switchIPAdress, IPAddress ipAdress)
        {
            // The dialog starts with the given address and decides whether the user's target is
            // IPv6.
            var ping_dlg = new Ping_IP_v4_v6_Form(ref cfg, ipAdress);

            if (ping_dlg.ShowDialog() == DialogResult.OK)
            {
                if (ping_dlg.isipv6)
                {
                    // The unused address family is set to its all-zero address, so only one family
                    // holds a target.
                    norvoNia.ipAddr4PingFromDevice = "0.0.0.0";
                    norvoNia.ipAddr6PingFromDevice = ping_dlg.ip_address.ToString();
                }
                else
                {
                    norvoNia.ipAddr4PingFromDevice = ping_dlg.ip_address.ToString();
                    norvoNia.ipAddr6PingFromDevice = "::";
                }


                // The worker is started only for a non-empty target; otherwise cancel is set, just
                // as when the dialog is dismissed.
                if (!Checks.IsEmptyIPAddress(ping_dlg.ip_address))
                {
                    // The worker starts before the modal wait dialog is shown, and its completion
                    // closes that dialog. A second StartPing while the worker is still busy would
                    // make RunWorkerAsync throw.
                    backgroundWorkerPingFromDevice.RunWorkerAsync(new object[] { switchIPAdress, ping_dlg.ip_address });

                    messageForm = new MessageForm(string.Format(" {0}", ResourcesMessageBox.mbTitelInfo),
                                                  string.Format(ResourcesMessageBox.mbtSendingPingRequest, ping_dlg.ip_address));
                    messageForm.Cursor = Cursors.WaitCursor;
                    // This blocks until the completion handler closes the form; YourTag then holds
                    // the ping result text.
                    messageForm.ShowDialog();
                    MessageBoxes.ShowInfo(messageForm.YourTag.ToString());
                }
                else
                    cancel = true;
            }
            else
                cancel = true;
        }

        /// <summary>
        /// in einem seperaten Thread wird der Ping (Vom Device)gesendet.
        /// </summary>
        void BackgroundWorkerPingFromDeviceDoWork(object sender, DoWorkEventArgs e)
        {
            var args = (object[])e.Argument;

            // The worker thread gets no owner form, so the switch interaction cannot touch the UI.
            var interactSwitch = new InteractSwitch((IPAddress)args[0], (Form)null);
            interactSwitch.NorvoNia = norvoNia;

            e.Result = interactSwitch.PingFromDevice((IPAddress)args[1]);
        }

        /// <summary>
        /// RunWorkerCompleted is raised on the thread that started the worker, here the UI thread,
        /// so closing the form here is allowed. If DoWork threw, e.Result cannot be read, so the
        /// error's message is shown instead.
        /// </summary>
        void BackgroundWorkerPingFromDeviceRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (messageForm != null)
            {
                messageForm.YourTag = e.Error != null ? e.Error.Message : e.Result;
                messageForm.Close();
            }
        }
        #endregion
    }
}
