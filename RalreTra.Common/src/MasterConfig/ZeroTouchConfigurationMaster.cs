/*
 * Copies the zero-touch configuration mode and controller address from a master configuration to a
 * local one. The constructor uses the "zerotouchconfiguration" table of the shared DataSet, adding
 * it when absent, and builds two MasterObject entries with Ids 0 and 1. The CopyMaster2Switch
 * override then copies the field or fields for a given Id.
 */
using RalreTra.Controller.IO;
using RalreTra.Controller.Utils;

namespace RalreTra.Common.MasterConfig
{
    public sealed class ZeroTouchConfigurationMaster : Master
    {
        public ZeroTouchConfigurationMaster(ref System.Data.DataSet ds)
        {
            this.ds = ds;
            this.dt = ds.Tables["zerotouchconfiguration"];
            if (this.dt == null)
			{
                ds.Tables.Add("zerotouchconfiguration");
                this.dt = ds.Tables["zerotouchconfiguration"];
			}
            this.InitObject();
            Init_Values();
        }

        private void InitObject()
        {
            // Starts at -1 because Ids use pre-increment, so the two entries get 0 and 1.
            int i = -1;

            this.masterObjects = new System.Collections.ArrayList(1);

            MasterObject currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_ip_setup_ZeroTouch_Mode";
            currentMasterObject.GuiObjectName = "comboBox_ZeroTouchConfigurationMode";
            currentMasterObject.DisplayText = "IP Setup -> Zero Touch Configuration Mode";
            currentMasterObject.Id = ++i;
            this.masterObjects.Add(currentMasterObject);

            currentMasterObject = new MasterObject();
            currentMasterObject.MasterCheckBoxName = "master_ip_setup_ZeroTouch_IpAddr";
            currentMasterObject.GuiObjectName = "ipAddressControl_ZeroTouch_IpAddr";
            currentMasterObject.DisplayText = "IP Setup -> Zero Touch Controller IP Address";
            currentMasterObject.Id = ++i;
            this.masterObjects.Add(currentMasterObject);
        }

        protected override void CopyMaster2Switch(int id)
        {
            switch (id)
            {
                case (0):      
                    this.configFile.Cfg.cfg_Ext_2.zero_touch_cfg_mode = this.masterConfigFile.Cfg.cfg_Ext_2.zero_touch_cfg_mode;
                    break;
                case (1):
                    // Id 1 copies both the IPv4 and the IPv6 controller address, so one checkbox
                    // governs both.
                    this.configFile.Cfg.cfg_Ext_2.zero_touch_cfg_controller_ipv4 = this.masterConfigFile.Cfg.cfg_Ext_2.zero_touch_cfg_controller_ipv4;
                    this.configFile.Cfg.cfg_Ext_2.zero_touch_cfg_controller_ipv6 = this.masterConfigFile.Cfg.cfg_Ext_2.zero_touch_cfg_controller_ipv6;
                    break;
            }
        }

    }
}
