/*
 * Reads each given port's SFP entries from the device over UDP and shows them in a grid, with one
 * row per entry description and one column per port. The form reads once when first shown and
 * again on Refresh. Each read clears the grid, builds the rows from the first port's entries and
 * fills the other columns by row position.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using NORVIDOR.common;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Net;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;

namespace NORVIDOR.gui.Editor.subs
{
    /// <summary>The SFP module information of the given ports as the device reports it (one column a port).</summary>
    public class StatePortSFPInfo : Form
    {
        private readonly NorvoNia norvoNia;
        private readonly IPAddress ipAddress;
        private readonly int[] ports;
        private readonly ListView lvInfo;

        public StatePortSFPInfo(ref Cfg cfg, IPAddress ipAddress, ArrayList ports, ref NorvoNia norvoNia)
        {
            this.ipAddress = ipAddress;
            this.norvoNia = norvoNia;
            // Each element must be a boxed int, or Cast throws an InvalidCastException. Each value
            // also indexes Port_Name_Cap directly for the column header.
            this.ports = ports.Cast<int>().ToArray();
            Text = "SFP Info";
            lvInfo = new ListView { View = View.Details, Dock = DockStyle.Fill, FullRowSelect = true, GridLines = true };
            lvInfo.Columns.Add(string.Empty, 220);
            foreach (int port in this.ports)
                lvInfo.Columns.Add(string.Format("{0} {1}", port, Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[port].Name)), 150);
            var btnRefresh = new Button { Text = "Refresh", Dock = DockStyle.Bottom };
            btnRefresh.Click += (s, e) => RefreshInfo();
            Controls.Add(lvInfo);
            Controls.Add(btnRefresh);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            // Widens with the columns up to a 1200-pixel cap: 3 ports give 260 + 450 = 710, while
            // 7 ports would give 1310 and get 1200.
            Size = new Size(Math.Min(260 + 150 * this.ports.Length, 1200), 700);
        }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            RefreshInfo();
        }

        private void RefreshInfo()
        {
            Cursor = Cursors.WaitCursor;
            // Repainting is held off while the rows are rebuilt; EndUpdate in finally resumes it
            // even after an error.
            lvInfo.BeginUpdate();
            try
            {
                lvInfo.Items.Clear();
                var udp = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2,
                    TimeSpan.FromMilliseconds(3000), norvoNia.managerInternetProtocolVersion);
                for (int column = 0; column < ports.Length; column++)
                {
                    // Only the filled entries; a module may report fewer than the first port's.
                    UDP_SFP_Info_Value[] values = udp.GetSFPInfo(ipAddress, ports[column], 3).SFP_Info_Values.TakeWhile(v => v.Descr_string.Length > 0).ToArray();
                    // Later ports stop at the first port's row count, so any extra entries they
                    // report are dropped.
                    for (int i = 0; i < values.Length && (column == 0 || i < lvInfo.Items.Count); i++)
                    {
                        if (column == 0)
                            lvInfo.Items.Add(new ListViewItem(new[] { values[i].Descr_string }.Concat(Enumerable.Repeat(string.Empty, ports.Length)).ToArray()));
                        lvInfo.Items[i].SubItems[column + 1].Text = values[i].Value_string;
                    }
                }
            }
            catch (Exception ex)
            {
                // An error on any port skips the remaining ports and appends this text after the
                // rows already filled.
                lvInfo.Items.Add(string.Format("{0}: {1}", ResourcesGlobal.Offline, ex.Message));
            }
            finally
            {
                lvInfo.EndUpdate();
                Cursor = Cursors.Default;
            }
        }
    }
}
