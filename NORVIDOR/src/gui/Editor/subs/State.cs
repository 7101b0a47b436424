using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;
using NORVIDOR.common;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Net;
using RalreTra.Controller.Resources;

namespace NORVIDOR.gui.Editor.subs
{
    /// <summary>
    /// Shows a state text the device answers to one request (RequestType, answered with
    /// ResponseType); Refresh asks again.
    /// </summary>
    public class State : Form
    {
        protected Cfg cfg;
        protected NorvoNia norvoNia;
        protected IPAddress ipAddress;
        /// <summary>Goes into the request's port_number: the port, instance or sub-command asked about.</summary>
        protected byte portNumber;
        private readonly TextBox tbState;

        public State(ref Cfg cfg, IPAddress ipAddress, ref NorvoNia norvoNia) : this(ref cfg, ipAddress, ref norvoNia, false)
        {
        }

        /// <param name="wide">A wider window, for the long lines of the HSR/PRP state.</param>
        public State(ref Cfg cfg, IPAddress ipAddress, ref NorvoNia norvoNia, bool wide)
        {
            this.cfg = cfg;
            this.ipAddress = ipAddress;
            this.norvoNia = norvoNia;
            tbState = new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Font = new Font(FontFamily.GenericMonospace, 9f) };
            var btnRefresh = new Button { Text = "Refresh", Dock = DockStyle.Bottom };
            btnRefresh.Click += (s, e) => RefreshState();
            Controls.Add(tbState);
            Controls.Add(btnRefresh);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            Size = new Size(wide ? 1032 : 760, 520);
        }

        public string Title
        {
            get { return Text; }
            set { Text = value; }
        }

        public UDP_Request.request_type_Type RequestType { get; set; }

        public UDP_Request.response_type_Type ResponseType { get; set; }

        protected override void OnShown(EventArgs e)
        {
            base.OnShown(e);
            RefreshState();
        }

        private void RefreshState()
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                var udp = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2,
                    TimeSpan.FromMilliseconds(3000), norvoNia.managerInternetProtocolVersion);
                tbState.Text = udp.GetCharInfoState(ipAddress, RequestType, ResponseType, portNumber, 3000, 2).text.Replace("\r\n", "\n").Replace("\n", Environment.NewLine);
            }
            catch (Exception ex)
            {
                tbState.Text = string.Format("{0}: {1}", ResourcesGlobal.Offline, ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
    }

    /// <summary>The device's RSTP bridge and port state.</summary>
    public class StateRSTP : State
    {
        public StateRSTP(ref Cfg cfg, IPAddress ipAddress, ref NorvoNia norvoNia) : base(ref cfg, ipAddress, ref norvoNia)
        {
            Title = "RSTP State";
            RequestType = UDP_Request.request_type_Type.REQUEST_RSTP_STATE;
            ResponseType = UDP_Request.response_type_Type.RESPONSE_RSTP_STATE;
        }
    }

    /// <summary>The state of one MSTP instance; instance 255 is the CIST.</summary>
    public class StateMSTP : State
    {
        public StateMSTP(ref Cfg cfg, IPAddress ipAddress, ref NorvoNia norvoNia, byte instanceId) : base(ref cfg, ipAddress, ref norvoNia)
        {
            Title = instanceId == 255 ? "CIST State" : "MSTI " + instanceId + " State";
            RequestType = UDP_Request.request_type_Type.REQUEST_MSTP_STATE;
            ResponseType = UDP_Request.response_type_Type.RESPONSE_MSTP_STATE;
            portNumber = instanceId;
        }
    }

    /// <summary>The device's IGMP/MLD snooping state (groups and router ports).</summary>
    public class StateIGMP : State
    {
        public StateIGMP(ref Cfg cfg, IPAddress ipAddress, ref NorvoNia norvoNia) : base(ref cfg, ipAddress, ref norvoNia)
        {
            Title = "IGMP State";
            RequestType = UDP_Request.request_type_Type.REQUEST_IGMP_STATE;
            ResponseType = UDP_Request.response_type_Type.RESPONSE_IGMP_STATE;
        }
    }

    /// <summary>The LLDP neighbours of the device, or of one port (port index, its name in the title).</summary>
    public class Neighbors : State
    {
        public Neighbors(ref Cfg cfg, IPAddress ipAddress, ref NorvoNia norvoNia) : base(ref cfg, ipAddress, ref norvoNia)
        {
            Title = "Neighbors";
            RequestType = UDP_Request.request_type_Type.REQUEST_NEIGHBORS;
            ResponseType = UDP_Request.response_type_Type.RESPONSE_NEIGHBORS;
        }

        /// <summary>The port is sent as index + 1, so 0 still asks for every port.</summary>
        public Neighbors(ref Cfg cfg, IPAddress ipAddress, ref NorvoNia norvoNia, int port, string portName) : this(ref cfg, ipAddress, ref norvoNia)
        {
            Title = string.IsNullOrEmpty(portName) ? string.Format("Neighbors Port {0}", port) : string.Format("Neighbors Port {0} ({1})", port, portName);
            portNumber = (byte)(port + 1);
        }
    }
}
