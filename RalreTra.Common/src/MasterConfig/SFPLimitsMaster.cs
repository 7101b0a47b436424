/*
 * Lists per-port SFP limit settings that can be copied from a master configuration to a switch
 * configuration, kept in the "sfplimits" DataSet table. For each port, the constructor creates
 * three MasterObject entries: laser bias current upper limit, TX power lower limit and RX power
 * lower limit. The public copyMaster2Switch walks the entries and hands each checked one to
 * CopyMaster2Switch4Grid. That method recovers the port number and the setting from the checkbox
 * name rather than from the Id, then copies that array element.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using RalreTra.Controller.IO;
using RalreTra.Controller;
using RalreTra.Common;

namespace RalreTra.Common.MasterConfig
{
    public class SFPLimitsMaster : Master
    {
        /// <summary>
        /// Matches names ending in an underscore followed by digits; the greedy .+ makes the
        /// capture the digits after the last underscore.
        /// </summary>
        private System.Text.RegularExpressions.Regex regexGetPort;
        /// <summary>
        /// Shared by the constructor and RemoveFromDataSet, so both address the same table.
        /// </summary>
        private const string tableName = "sfplimits";

        public SFPLimitsMaster(ref DataSet ds, int ports)
        {
            regexGetPort = new System.Text.RegularExpressions.Regex(@".+_(\d+)$");
            
            this.ds = ds;

            dt = ds.Tables[tableName];
            if (dt == null)
            {
                ds.Tables.Add(tableName);
                dt = ds.Tables[tableName];
            }

            Init_Object(ports);
            Init_Values();
        }

        /// <summary>
        /// Removes the table only when it is present, since DataTableCollection.Remove(string)
        /// throws for a missing name; calling this twice is harmless.
        /// </summary>
        public static void RemoveFromDataSet(ref DataSet ds)
        {
            if (ds.Tables.Contains(tableName))
            {
                ds.Tables.Remove(tableName);
            }
        }

        /// <summary>
        /// For ports = 2 this builds six entries: port 0 gets Ids 0, 1, 2 and port 1 gets Ids 3, 4,
        /// 5. Checkbox names use the zero-based port, while GUI names use port + 1 and grid columns
        /// 3, 5 and 7. For example, port 0's TX entry is gridVLANPortSetup_1_5. With ports of 0 or
        /// less, the list stays empty.
        /// </summary>
        private void Init_Object(int ports)
        {
            int counter = 0;
            masterObjects = new ArrayList();

            MasterObject mo = null;

            int column;

            for (int port = 0; port < ports; port++)
            {
                // Laser Bias
                column = 3;
                mo = new MasterObject();
                mo.MasterCheckBoxName = String.Format("master_sfplimits_port_bias_current_upper_limit_max_{0}", port);
                mo.GuiObjectName = String.Format("gridVLANPortSetup_{0}_{1}", port + 1, column);
                mo.DisplayText = "SFP Limits -> Laser Bias Current Upper Limit ";

                mo.Id = counter++;
                masterObjects.Add(mo);

                column = 5;
                mo = new MasterObject();
                mo.MasterCheckBoxName = String.Format("master_sfplimits_port_tx_power_lower_limit_{0}", port);
                mo.GuiObjectName = String.Format("gridVLANPortSetup_{0}_{1}", port + 1, column);
                mo.DisplayText = "SFP Limits -> TX Output Power Lower Limit ";

                mo.Id = counter++;
                masterObjects.Add(mo);

                column = 7;
                mo = new MasterObject();
                mo.MasterCheckBoxName = String.Format("master_sfplimits_port_rx_power_lower_limit_{0}", port);
                mo.GuiObjectName = String.Format("gridVLANPortSetup_{0}_{1}", port + 1, column);
                mo.DisplayText = "SFP Limits -> RX Intput Power Lower Limit ";

                mo.Id = counter++;
                masterObjects.Add(mo);
            }
        }

        private void copyMaster2Switch(int id)
        {
        }

        /// <summary>
        /// Stores both ConfigFile references in inherited fields before the loop, because
        /// CopyMaster2Switch4Grid reads them from there. Unchecked entries are skipped.
        /// </summary>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            for (int i = 0; i < masterObjects.Count; i++)
            {
                if (((MasterObject)masterObjects[i]).CheckedObject)
                {
                    CopyMaster2Switch4Grid((MasterObject)masterObjects[i]);
                }
            }
        }


        private void CopyMaster2Switch4Grid(MasterObject masterObject)
        {
            int port;

            try
            {
                // Example: "master_sfplimits_port_rx_power_lower_limit_12" yields port 12. A name
                // without trailing digits leaves the group value empty, Int32.Parse throws, and
                // the entry is skipped.
                port = Int32.Parse(regexGetPort.Match(masterObject.MasterCheckBoxName).Groups[1].Value);
            }
            catch
            {
                return;
            }

            // Ports outside 0 to 20 are skipped before any array is indexed.
            if (port < 0 || port > 20)
            {
                return;
            }

            // The name prefix picks which per-port array to copy, at the same index in master and
            // target. A name that matches none of the three prefixes copies nothing.
            if (masterObject.MasterCheckBoxName.StartsWith("master_sfplimits_port_bias_current_upper_limit_max_"))
            {
                configFile.Cfg.cfg_Ext.sfp_bias_current_upper_limit_max[port] = masterConfigFile.Cfg.cfg_Ext.sfp_bias_current_upper_limit_max[port];
            }
            else if (masterObject.MasterCheckBoxName.StartsWith("master_sfplimits_port_tx_power_lower_limit_"))
            { 
                configFile.Cfg.cfg_Ext.sfp_tx_power_lower_limit[port] = masterConfigFile.Cfg.cfg_Ext.sfp_tx_power_lower_limit[port];
            }
            else if (masterObject.MasterCheckBoxName.StartsWith("master_sfplimits_port_rx_power_lower_limit_"))
            {
                configFile.Cfg.cfg_Ext.sfp_rx_power_lower_limit[port] = masterConfigFile.Cfg.cfg_Ext.sfp_rx_power_lower_limit[port];
            }
        }        
    }
}
