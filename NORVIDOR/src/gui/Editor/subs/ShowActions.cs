/*
 * Exposes the device status views as pairs of methods: a GetEnable check that reads capability bit
 * masks and the firmware version number from cfg.cfg_Cap, and an Action that opens a modal dialog
 * for the device at IpAddress. Each dialog gets the same cfg and norvoNia given to the
 * constructor, so IpAddress must be set before any Action runs. The counter view returns whether
 * the user reset counters, the reset action sends a command directly, and the ping action repeats
 * pings until the ping object signals cancel.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using NORVIDOR.common;
using NORVIDOR.gui;
using NORVIDOR.net;
using NORVIDOR.gui.common;
using RalreTra.Controller.Utils;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using static RalreTra.Controller.Configuration.UDP_Request;

namespace NORVIDOR.gui.Editor.subs
{
    public class ShowActions
    {
        private Cfg cfg;
        private NorvoNia norvoNia;

        /// <summary>
        /// Storing the ref parameters in fields keeps the values passed at construction, so the
        /// class does not see later reassignments of the caller's variables.
        /// </summary>
        public ShowActions(ref Cfg cfg, ref NorvoNia norvoNia)
        {
            this.cfg = cfg;
            this.norvoNia = norvoNia;
        }

        public IPAddress IpAddress { get; set; }

        public bool GetEnableLocalLog()
        {
            return Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, 0x8000);
        }

        public void ActionLocalLog()
        {
            LocalLog f = new LocalLog(ref cfg, IpAddress, ref norvoNia);
            f.ShowDialog();
        }

        public bool GetEnableCounter()
        {
            // The firmware version is compared as a plain number. For example, version 335 passes
            // this threshold of 330 but fails the 340 threshold used for the MAC table and STP
            // views.
            return cfg.cfg_Cap.Global_Cap_FW_Version >= 330 && Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, 0x02);
        }

        /// <summary>
        /// Returns the dialog's UserResetedCounters flag after it closes, so the caller can tell
        /// whether the counters were reset.
        /// </summary>
        public bool ActionCounter()
        {
            ArrayList portList = new ArrayList();
            // Port indices run from 0 to 19, so Port_Global_Cap must hold at least 20 entries.
            for (int iPort = 0; iPort < 20; iPort++)
            {
                // A port is listed only if its own mask has both top bits (0x80000000 and
                // 0x40000000) and the device passes the same global checks as GetEnableCounter.
                // For example, if port 3 has both bits, it is added as the boxed int 3. If the
                // global checks fail, the dialog gets an empty list.
                if (Checks.IsInBit(cfg.cfg_Cap.Port_Global_Cap[iPort], 0x80000000) && Checks.IsInBit(cfg.cfg_Cap.Port_Global_Cap[iPort], 0x40000000) && Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, 0x02) && cfg.cfg_Cap.Global_Cap_FW_Version >= 330)
                {
                    portList.Add(iPort);
                }
            }
            StatePortStatisticCounter f = new StatePortStatisticCounter(ref cfg, IpAddress, portList, ref norvoNia);
            f.ShowDialog();
            return f.UserResetedCounters;
        }

        public bool GetEnableMACTable()
        {
            return cfg.cfg_Cap.Global_Cap_FW_Version >= 340;
        }

        public void ActionMACTable()
        {
            MACTable f = new MACTable(ref cfg, IpAddress, ref norvoNia);
            f.ShowDialog();
        }

        public bool GetEnableNeighbors()
        {
            return Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_3, 0x100);
        }

        public void ActionNeighbors()
        {
            Neighbors f = new Neighbors(ref cfg, IpAddress, ref norvoNia);
            f.ShowDialog();
        }

        public bool GetEnableSFPInfo()
        {
            return cfg.cfg_Cap.Global_Cap_FW_Version >= 330 && Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_3, 0x8000);
        }

        public void ActionSFPInfo()
        {
            ArrayList portList = new ArrayList();
            for (int iPort = 0; iPort < 20; iPort++)
            {
                // This uses the same 0x80000000 port bit as the counter view, but pairs it with
                // 0x00002000 and applies no global or firmware check per port.
                if (Checks.IsInBit(cfg.cfg_Cap.Port_Global_Cap[iPort], 0x80000000) && Checks.IsInBit(cfg.cfg_Cap.Port_Global_Cap[iPort], 0x00002000))
                {
                    portList.Add(iPort);
                }
            }
            StatePortSFPInfo f = new StatePortSFPInfo(ref cfg, IpAddress, portList, ref norvoNia);
            f.ShowDialog();
        }

        public bool GetEnableIGMPState()
        {
            return Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_2, 0x04);
        }

        public void ActionIGMPState()
        {
            StateIGMP f = new StateIGMP(ref cfg, IpAddress, ref norvoNia);
            f.ShowDialog();
        }

        public bool GetEnableSTPState()
        {
            // Both the firmware threshold of 340 and bit 0x10 of Global_Cap are needed.
            return cfg.cfg_Cap.Global_Cap_FW_Version >= 340 && Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap, 0x10);
        }

        public void ActionSTPState()
        {
            StateRSTP f = new StateRSTP(ref cfg, IpAddress, ref norvoNia);
            f.ShowDialog();
        }

        public bool GetEnableMRPState()
        {
            return Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_5, 0x1000);
        }

        public void ActionMRPState()
        {
            // The generic State dialog is set up by its title and by a request and response type
            // pair, which must match for the view to work.
            State f = new State(ref cfg, IpAddress, ref norvoNia)
            {
                Title = "Media Ring Redundany",
                RequestType = request_type_Type.OccMrpGet,
                ResponseType = response_type_Type.OccMrpGetResponse
            };
            f.ShowDialog();
        }

        public bool GetEnableACLState()
        {
            return Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_12, 0x0100);
        }

        public void ActionACLState()
        {
            State f = new State(ref cfg, IpAddress, ref norvoNia)
            {
                Title = "Access Control List",
                RequestType = request_type_Type.OccAclGet,
                ResponseType = response_type_Type.OccAclGet_Response
            };
            f.ShowDialog();
        }

        public bool GetEnableHSRPRPState()
        {
            // Either of two bits in different capability words enables this view.
            return Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_11, 0x20) || Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_12, 0x0200);
        }

        public void ActionHSRPRPState()
        {
            // Only this view passes the extra true argument to State.
            State f = new State(ref cfg, IpAddress, ref norvoNia, true)
            {
                Title = "HSR / PRP",
                RequestType = request_type_Type.OccHSR_PRP_Get,
                ResponseType = response_type_Type.OccHSR_PRP_Get_Response
            };
            f.ShowDialog();
        }

        public bool GetEnableLinkAggregationState()
        {
            return Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_10, 0x8000);
        }

        public void ActionLinkAggregationState()
        {
            State f = new State(ref cfg, IpAddress, ref norvoNia)
            {
                Title = "Link Aggregation",
                RequestType = request_type_Type.OccLAC_Get,
                ResponseType = response_type_Type.OccLAC_Get_Response
            };
            f.ShowDialog();
        }

        public bool GetEnableZerolossState()
        {
            return Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_6, 0x10);
        }

        public void ActionZerolossState()
        {
            State f = new State(ref cfg, IpAddress, ref norvoNia)
            {
                Title = "Zeroloss State",
                RequestType = request_type_Type.OccSRLS_Get,
                ResponseType = response_type_Type.ORG_SRLS_Get_Response
            };
            f.ShowDialog();
        }

        public bool GetEnableDHCPRelayAgentState()
        {
            return Checks.IsInBit((uint)cfg.cfg_Cap.Global_Cap_5, 0x08);
        }

        public void ActionDHCPRelayAgentState()
        {
            // The width is widened only for this view.
            State f = new State(ref cfg, IpAddress, ref norvoNia)
            {
                Width = 1032,
                Title = "DHCP Relay agent State",
                RequestType = request_type_Type.OccDHCP_Relay_Request_,
                ResponseType = response_type_Type.OccDHCPRelayAnswer
            };
            f.ShowDialog();
        }

        public bool GetEnableResetPortCounters()
        {
            // Always enabled, with no capability or firmware check.
            return true;
        }

        public bool ActionResetPortCounters()
        {
            // send reset port counters command
            InteractSwitch interactSwitch = new InteractSwitch(IpAddress, null) {
                NorvoNia = norvoNia,
                DeviceName = Converter.CharArr2String(cfg.cfg_All.SwIdent.Name)
            };

            // The device name comes from the char array in SwIdent.Name. The returned bool is the
            // result of ResetCounterOrClearEvents.
            return interactSwitch.ResetCounterOrClearEvents(false, InteractSwitchType.PortCounterReset);
        }

        public bool GetEnablePingFromDevice()
        {
            return cfg.cfg_Cap.Global_Cap_FW_Version >= 359;
        }

        public void ActionPingFromDevice()
        {
            // The first ping runs with IPAddress.Any as the target, before any address is read
            // from norvoNia.
            PingFromDevice pingFromDevice = new PingFromDevice(ref norvoNia, ref cfg);
            pingFromDevice.StartPing(IpAddress, IPAddress.Any);

            // TryParse always overwrites tmpIp, so this starting value is never used as a target.
            IPAddress tmpIp = IPAddress.Any;
            // Loops until the ping object sets cancel, and each pass reads the target from
            // norvoNia again, so a target changed between runs is used on the next ping.
            while (!pingFromDevice.cancel)
            {
                if (norvoNia.ipAddr4PingFromDevice == "0.0.0.0")
                {
                    if (IPAddress.TryParse(norvoNia.ipAddr6PingFromDevice, out tmpIp))
                    {
                        pingFromDevice.StartPing(IpAddress, tmpIp);
                    }
                    else
                    {
                        pingFromDevice.StartPing(IpAddress, IPAddress.IPv6Any);
                    }
                }
                else
                {
                    if (IPAddress.TryParse(norvoNia.ipAddr4PingFromDevice, out tmpIp))
                    {
                        pingFromDevice.StartPing(IpAddress, tmpIp);
                    }
                    else
                    {
                        pingFromDevice.StartPing(IpAddress, IPAddress.Any);
                    }
                }
            }
        }
    }
}
