/*
 * Builds the list of VLAN page settings that can be marked as master values, and copies the marked
 * ones from a master configuration into a switch configuration. The constructor binds the
 * dataset's "VLAN" table, creating it if needed, then fills masterObjects and only afterwards
 * calls Init_Values, which reads the checked state. The list holds five fixed settings plus four
 * per port. The public copyMaster2Switch stores both configurations in inherited fields and hands
 * each checked object to one of two copy routines, chosen by its Id.
 */
namespace RalreTra.Common.MasterConfig
{
    using System.Collections;
    using System.Data;
    using System.Text.RegularExpressions;

    using RalreTra.Controller.IO;

    public class VLANSetupMaster : Master
    {
        /// <summary>
        /// Captures the digits after the last underscore of a checkbox name, e.g.
        /// "master_vlan_port_voice_vlan_id_12" gives group 1 = "12"; CopyMaster2Switch4Grid uses
        /// this as the port index.
        /// </summary>
        private Regex regexGetPort;

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="ports"></param>
        public VLANSetupMaster(ref DataSet ds, int ports)
        {
            this.regexGetPort = new Regex(".+_(\\d+)$");

            this.ds = ds;
            // set dt to the node type "VLAN"
            this.dt = ds.Tables["VLAN"];
            // If the dataset has no "VLAN" table, an empty one is added, so dt is set before
            // Init_Values runs.
            if (null == this.dt)
            {
                ds.Tables.Add("VLAN");
                this.dt = ds.Tables["VLAN"];
            }
            // call van method to init objects
            Init_Object(ports);
            // this method reads the global master from dataset "admin"
            // and sets the masterObjects to checked or not
            //
            // must be called after InitObject and after fill of dataset is finished
            Init_Values();
        }

        /// <summary>
        /// Since NEXUS.data is more dynamic configurated than the dataset nexus
        /// the checked checkboxes must computed in an object orientated fashion
        /// all controls of VLANSetup must to stored in the list this.masterObjects
        /// including the checkbox name, gui object name, display text
        /// </summary>
        private void Init_Object(int ports)
        {
            // Ids start at 0 and are post-incremented, so the five fixed settings get Ids 0 to 4.
            // The dispatch in the public copyMaster2Switch relies on this with its Id < 5 test.
            int id = 0;
            this.masterObjects = new ArrayList();
            MasterObject mo = new MasterObject();
            mo.MasterCheckBoxName = "master_vlan_unsecure_vlan_id";
            mo.GuiObjectName = "nb_port_auth_unsecure_vlan_id";
            mo.DisplayText = "VLAN -> Unsecure VLAN-ID";
            mo.Id = id++;
            this.masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_vlan_dot1x_authentication_failure_vlan_id";
            mo.GuiObjectName = "nb_Dot1x_auth_fail_vlan_id";
            mo.DisplayText = "VLAN -> U802.1X Authentication Failure VLAN-ID";
            mo.Id = id++;
            this.masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_radius_inaccessible_vlan_id";
            mo.GuiObjectName = "nb_radius_inaccessible_vlan_id";
            mo.DisplayText = "VLAN -> RADIUS Inaccessible VLAN-ID";
            mo.Id = id++;
            this.masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_vlan_guest_vlan_id";
            mo.GuiObjectName = "nb_guest_vlan_id";
            mo.DisplayText = "VLAN -> RADIUS Guest VLAN-ID";
            mo.Id = id++;
            this.masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_vlan_VLAN_Port_Isolation";
            mo.GuiObjectName = "comboBox_VLAN_Port_Isolation";
            mo.DisplayText = "VLAN -> VLAN Port Isolation";
            mo.Id = id++;
            this.masterObjects.Add(mo);

            // Each port adds four objects, so port i gets Ids 5+4i to 8+4i; with ports = 2 the Ids
            // run 5 to 12. Checkbox names use the zero-based i, while grid names use i+1 as the
            // row and fixed columns 0, 5, 7 and 9. For example, i = 0 voice gives
            // "master_vlan_port_voice_vlan_id_0" and "gridVLANPortSetup_1_5".
            for (int i = 0; i < ports; i++)
            {
                int col = 0;
                mo = new MasterObject();
                mo.MasterCheckBoxName = string.Format("master_vlan_port_default_vlan_id_{0}", i);
                mo.GuiObjectName = string.Format("gridVLANPortSetup_{0}_{1}", i + 1, col);
                mo.DisplayText = "VLAN -> VLAN Port Setup -> Default VLAN-ID";
                mo.Id = id++;
                this.masterObjects.Add(mo);

                col = 5;
                mo = new MasterObject();
                mo.MasterCheckBoxName = string.Format("master_vlan_port_voice_vlan_id_{0}", i);
                mo.GuiObjectName = string.Format("gridVLANPortSetup_{0}_{1}", i + 1, col);
                mo.DisplayText = "VLAN -> VLAN Port Setup -> Voice VLAN-ID";
                mo.Id = id++;
                this.masterObjects.Add(mo);

                col = 7;
                mo = new MasterObject();
                mo.MasterCheckBoxName = string.Format("master_vlan_port_trunking_mode_{0}", i);
                mo.GuiObjectName = string.Format("gridVLANPortSetup_{0}_{1}", i + 1, col);
                mo.DisplayText = "VLAN -> VLAN Port Setup -> Trunking Mode";
                mo.Id = id++;
                this.masterObjects.Add(mo);

                col = 9;
                mo = new MasterObject();
                mo.MasterCheckBoxName = string.Format("master_vlan_port_isolation_{0}", i);
                mo.GuiObjectName = string.Format("gridVLANPortSetup_{0}_{1}", i + 1, col);
                mo.DisplayText = "VLAN -> VLAN Port Setup -> Port Isolation";
                mo.Id = id++;
                this.masterObjects.Add(mo);
            }
        }
        /// <summary>
        /// copyMaster2Switch(int id)
        /// </summary>
        /// <param name="id"></param>
        private void copyMaster2Switch(int id)
        {
            // Only Ids 0 to 4 have a case; any other Id falls through and copies nothing.
            switch (id)
            {
                case 0:
                    this.configFile.Cfg.cfg_Ext.port_auth_unsecure_vlan_id = this.masterConfigFile.Cfg.cfg_Ext.port_auth_unsecure_vlan_id;
                    break;
                case 1:
                    this.configFile.Cfg.cfg_Ext.Dot1x_auth_fail_vlan_id = this.masterConfigFile.Cfg.cfg_Ext.Dot1x_auth_fail_vlan_id;
                    break;
                case 2:
                    configFile.Cfg.cfg_Ext.radius_inaccessible_vlan_id = this.masterConfigFile.Cfg.cfg_Ext.radius_inaccessible_vlan_id;
                    break;
                case 3:
                    this.configFile.Cfg.cfg_Ext.guest_vlan_id = this.masterConfigFile.Cfg.cfg_Ext.guest_vlan_id;
                    break;
                case 4:
                    this.configFile.Cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation = this.masterConfigFile.Cfg.cfg_Ext.VLAN_GLOBAL_Port_Isolation;
                    break;
            }
        }
        /// <summary>
        /// copyMaster2Switch
        /// </summary>
        /// <param name="masterConfigFile"></param>
        /// <param name="configFile"></param>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            // Both private copy routines read these fields, so they must be assigned before the
            // loop dispatches.
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            for (int i = 0; i < this.masterObjects.Count; i++)
            {
                if (((MasterObject)(masterObjects[i])).CheckedObject)
                {
                    // The limit 5 equals the number of fixed objects added before the port loop.
                    // If a fixed setting is added, this limit and the switch cases must shift with
                    // it, or the new object is sent to the grid routine.
                    if (((MasterObject)(masterObjects[i])).Id < 5)
                    {
                        copyMaster2Switch(((MasterObject)(masterObjects[i])).Id);
                    }
                    else
                    {
                        CopyMaster2Switch4Grid((MasterObject)(masterObjects[i]));
                    }
                }
            }
        }

        private void CopyMaster2Switch4Grid(MasterObject masterObject)
        {
            const string MASTER_VLAN_PORT_DEFAULT_VLANID = "master_vlan_port_default_vlan_id_";
            const string MASTER_VLAN_PORT_VOICE_VLANID = "master_vlan_port_voice_vlan_id_";
            const string MASTER_VLAN_PORT_TRUNKING_MODE = "master_vlan_port_trunking_mode_";
            const string MASTER_VLAN_PORT_PORT_ISOLATION = "master_vlan_port_isolation_";

            int port;
            try
            {
                // A name without trailing digits leaves the group empty. int.Parse then throws, as
                // it also does on overflow, and the catch returns without copying anything.
                port = int.Parse(this.regexGetPort.Match(masterObject.MasterCheckBoxName).Groups[1].Value);
            }
            catch
            {
                return;
            }

            // Only port indices 0 through 20 are copied; a higher suffix is skipped without
            // notice. The zero-based suffix indexes the per-port arrays directly.
            if (port >= 0 && port <= 20)
            {
                // None of the four prefixes is a prefix of another, so at most one branch matches
                // and the order of the tests does not matter. A name matching none of them copies
                // nothing.
                if (masterObject.MasterCheckBoxName.StartsWith(MASTER_VLAN_PORT_DEFAULT_VLANID))
                {
                    // Only this port's element is copied. The rest of the target array keeps its
                    // own values.
                    this.configFile.Cfg.cfg_Ext.Vlan_Id[port] = this.masterConfigFile.Cfg.cfg_Ext.Vlan_Id[port];
                }
                else if (masterObject.MasterCheckBoxName.StartsWith(MASTER_VLAN_PORT_VOICE_VLANID))
                {
                    this.configFile.Cfg.cfg_Ext.Voice_Vlan_Id[port] = this.masterConfigFile.Cfg.cfg_Ext.Voice_Vlan_Id[port];
                }
                else if (masterObject.MasterCheckBoxName.StartsWith(MASTER_VLAN_PORT_TRUNKING_MODE))
                {
                    this.configFile.Cfg.cfg_Ext.Trunking_Mode[port] = this.masterConfigFile.Cfg.cfg_Ext.Trunking_Mode[port];
                }
                else if (masterObject.MasterCheckBoxName.StartsWith(MASTER_VLAN_PORT_PORT_ISOLATION))
                {
                    this.configFile.Cfg.cfg_Ext.vlan_port_isolation[port] = this.masterConfigFile.Cfg.cfg_Ext.vlan_port_isolation[port];
                }
            }
        }

    }
}
