/*
 * Reads each given port's counters from the device over UDP into a grid with one row per counter
 * and one column per port. It can also reset the device's counters through InteractSwitch. The
 * grid is read when the form is first shown, on Refresh and after each reset. Each read clears the
 * grid, builds the rows from the first port's counter names and fills the other ports by row
 * position. UserResetedCounters and CloseThreadSafe serve the caller: one reports a successful
 * reset, the other closes the dialog from another thread.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.net;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Net;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor.subs
{
    /// <summary>
    /// The statistic counters of the given ports as the device reports them (one column a port);
    /// Refresh reads them again, Reset sets the device's counters to zero.
    /// </summary>
    public class StatePortStatisticCounter : Form
    {
        private readonly Cfg cfg;
        private readonly NorvoNia norvoNia;
        private readonly IPAddress ipAddress;
        private readonly int[] ports;
        private readonly ListView lvCounters;

        public StatePortStatisticCounter(ref Cfg cfg, IPAddress ipAddress, ArrayList ports, ref NorvoNia norvoNia)
        {
            this.cfg = cfg;
            this.ipAddress = ipAddress;
            this.norvoNia = norvoNia;
            this.ports = ports.Cast<int>().ToArray();
            Text = "Port Statistic Counter";
            lvCounters = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true, GridLines = true };
            lvCounters.Columns.Add("Counter", 220);
            foreach (int port in this.ports)
                lvCounters.Columns.Add(string.Format("{0} {1}", port, Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[port].Name)), 110, HorizontalAlignment.Right);
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, AutoSize = true };
            var btnRefresh = new Button { Text = "Refresh", AutoSize = true };
            btnRefresh.Click += (s, e) => RefreshCounters();
            var btnReset = new Button { Text = "Reset Counters", AutoSize = true };
            btnReset.Click += (s, e) => ResetCounters();
            buttons.Controls.Add(btnRefresh);
            buttons.Controls.Add(btnReset);
            // Docked controls are laid out in reverse order of adding. The button panel, added
            // last, therefore claims the bottom strip first, and the Fill list takes what is left.
            Controls.Add(lvCounters);
            Controls.Add(buttons);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            // For example, 8 ports give 260 + 880 = 1140, while 9 ports would give 1250 and are
            // capped at 1200.
            Size = new Size(Math.Min(260 + 110 * this.ports.Length, 1200), 700);
        }

        /// <summary>True once the user reset the device's counters here.</summary>
        public bool UserResetedCounters { get; private set; }

        /// <summary>Closes the dialog from any thread.</summary>
        public void CloseThreadSafe()
        {
            if (InvokeRequired)
                BeginInvoke(new MethodInvoker(Close));
            else
                Close();
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            RefreshCounters();
        }

        private void RefreshCounters()
        {
            Cursor = Cursors.WaitCursor;
            lvCounters.BeginUpdate();
            try
            {
                lvCounters.Items.Clear();
                var udp = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2,
                    TimeSpan.FromMilliseconds(3000), norvoNia.managerInternetProtocolVersion);
                for (int column = 0; column < ports.Length; column++)
                {
                    // The device fills only as many entries as it counts; the rest are empty.
                    UDP_Counter_Value[] values = udp.GetCounters(ipAddress, ports[column], 3).Counter_Values.TakeWhile(v => v.Descr_string.Length > 0).ToArray();
                    for (int i = 0; i < values.Length; i++)
                    {
                        if (column == 0)
                            lvCounters.Items.Add(new ListViewItem(new[] { values[i].Descr_string }.Concat(Enumerable.Repeat(string.Empty, ports.Length)).ToArray()));
                        // Each port's value goes into the row at the same position, so the rows
                        // assume every port lists its counters in the first port's order.
                        lvCounters.Items[i].SubItems[column + 1].Text = values[i].Value.ToString();
                    }
                }
            }
            catch (Exception ex)
            {
                lvCounters.Items.Add(string.Format("{0}: {1}", ResourcesGlobal.Offline, ex.Message));
            }
            finally
            {
                lvCounters.EndUpdate();
                Cursor = Cursors.Default;
            }
        }

        private void ResetCounters()
        {
            var interactSwitch = new InteractSwitch(ipAddress, this)
            {
                NorvoNia = norvoNia,
                DeviceName = Converter.CharArr2String(cfg.cfg_All.SwIdent.Name)
            };
            if (interactSwitch.ResetCounterOrClearEvents(false, InteractSwitchType.ResetSwitchCounter))
                UserResetedCounters = true;
            // The grid is read again whether or not the reset succeeded, so it shows the device's
            // current values.
            RefreshCounters();
        }
    }

    /// <summary>The statistic counters of one port (the port tab's dialog).</summary>
    public class PortStatisticCounter : StatePortStatisticCounter
    {
        public PortStatisticCounter(ref Cfg cfg, IPAddress ipAddress, int port, ref NorvoNia norvoNia)
            : base(ref cfg, ipAddress, new ArrayList { port }, ref norvoNia)
        {
        }
    }
}
