/*
 * Lists the security-setup settings that can be copied from a master configuration to a switch
 * configuration, bound to the "securitysetup" table of the shared DataSet, which is created when
 * absent. Init_Object builds seven MasterObject entries with Ids 0 to 6 before the inherited
 * Init_Values runs. The public copyMaster2Switch stores the master and target ConfigFile
 * references in inherited fields and passes each checked entry's Id to the private overload, which
 * copies one field.
 */
using System;
using System.Collections;
using System.Data;
using RalreTra.Controller.IO;
using RalreTra.Controller;
using RalreTra.Common;

namespace RalreTra.Common.MasterConfig
{
    public class SecuritySetupMaster : Master
    {
        /// <summary>
        /// Changes the passed DataSet in place: a missing "securitysetup" table is added by name
        /// and fetched back, so dt points at the instance held by ds.
        /// </summary>
        public SecuritySetupMaster(ref DataSet ds)
        {
            this.ds = ds;

            dt = ds.Tables["securitysetup"];
            if (dt == null)
            {
                ds.Tables.Add("securitysetup");
                dt = ds.Tables["securitysetup"];
            }

            // Init_Object fills masterObjects before the inherited Init_Values is called.
            Init_Object();
            Init_Values();
        }

        private void Init_Object()
        {
            // counter++ numbers entries from 0 in insertion order. These Ids are the case labels
            // in the private copyMaster2Switch, so entries and cases must stay aligned.
            int counter = 0;
            masterObjects = new ArrayList(6);

            MasterObject mo = new MasterObject();
            mo.MasterCheckBoxName = "master_SecuritySetup_Port_Security_Failure_Action";
            mo.GuiObjectName = "comboBox_Port_Security_Failure_Action";

            mo.DisplayText = "Security Setup -> Portsecurity Failure Action";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_SecuritySetup_auto_allow_ageing_time";
            mo.GuiObjectName = "nb_auto_allow_ageing_time";

            mo.DisplayText = "Security Setup -> Address Ageing for modes 'Auto allow xxx MAC Address(es)' (minutes)";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_SecuritySetup_voice_vlan_authentication_mode";
            mo.GuiObjectName = "comboBox_voice_vlan_authentication_mode";

            mo.DisplayText = "Security Setup -> Voice VLAN Authentication Mode";

            // Id 2 maps to voice_vlan_authentication_mode. The two re-enable times that follow
            // take Ids 3 and 4.
            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_SecuritySetup_portsec_error_re_enable_time";
            mo.GuiObjectName = "nb_portsec_error_re_enable_time";

            mo.DisplayText = "Security Setup -> Re-enable time for Security-Disabled ports";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_SecuritySetup_loop_error_re_enable_time";
            mo.GuiObjectName = "nb_loop_error_re_enable_time";

            mo.DisplayText = "Security Setup -> Re-enable time for Loop-Disabled ports ";

            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_SecuritySetup_PC_behind_IP_Phones_time";
            mo.GuiObjectName = "nb_ageing_time_PC_IP_Phone_time";

            mo.DisplayText = "Security Setup -> Portsecurity ageing time for PC behind IP-Phone (minutes) ";

            // Id 5 maps to pc_behind_phone_ageing_time, whose name differs from both its checkbox
            // and its GUI control, so only the Id links them.
            mo.Id = counter++;
            masterObjects.Add(mo);

            mo = new MasterObject();
            mo.MasterCheckBoxName = "master_SecuritySetup_Allowed_MACs_Overflow_Address_time";
            mo.GuiObjectName = "nb_SecuritySetup_Allowed_MACs_Overflow_Address_time";

            mo.DisplayText = "Security Setup -> Portsecurity ageing time for Allowed MACs Overflow Address (minutes) ";

            // Id 6 is the only setting copied from cfg_Ext_2 instead of cfg_Ext.
            mo.Id = counter++;
            masterObjects.Add(mo);
        }

        /// <summary>
        /// Reads masterConfigFile and configFile from inherited fields, so it works only after the
        /// public overload has assigned them. Ids outside 0 to 6 copy nothing.
        /// </summary>
        private void copyMaster2Switch(int id)
        {
            switch (id)
            {
                case 0:
                    configFile.Cfg.cfg_Ext.Port_Security_Failure_Action = masterConfigFile.Cfg.cfg_Ext.Port_Security_Failure_Action;
                    break;
                case 1:
                    configFile.Cfg.cfg_Ext.auto_allow_ageing_time = masterConfigFile.Cfg.cfg_Ext.auto_allow_ageing_time;
                    break;
                case 2:
                    configFile.Cfg.cfg_Ext.voice_vlan_authentication_mode = masterConfigFile.Cfg.cfg_Ext.voice_vlan_authentication_mode;
                    break;
                case 3:
                    configFile.Cfg.cfg_Ext.portsec_error_re_enable_time = masterConfigFile.Cfg.cfg_Ext.portsec_error_re_enable_time;
                    break;
                case 4:
                    configFile.Cfg.cfg_Ext.loop_error_re_enable_time = masterConfigFile.Cfg.cfg_Ext.loop_error_re_enable_time;
                    break;
                case 5:
                    configFile.Cfg.cfg_Ext.pc_behind_phone_ageing_time = masterConfigFile.Cfg.cfg_Ext.pc_behind_phone_ageing_time;
                    break;
                case 6:
                    configFile.Cfg.cfg_Ext_2.overflow_mac_ageing_time = masterConfigFile.Cfg.cfg_Ext_2.overflow_mac_ageing_time;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Entries are processed in list order, and only those with CheckedObject true are copied;
        /// with none checked, configFile is left untouched. Example: checking the entries with Ids
        /// 1 and 6 copies auto_allow_ageing_time and overflow_mac_ageing_time.
        /// </summary>
        public void copyMaster2Switch(ref ConfigFile masterConfigFile, ref ConfigFile configFile)
        {
            this.masterConfigFile = masterConfigFile;
            this.configFile = configFile;

            for (int i = 0; i < masterObjects.Count; i++)
            {
                if (((MasterObject)masterObjects[i]).CheckedObject)
                {
                    copyMaster2Switch(((MasterObject)masterObjects[i]).Id);
                }
            }
        }
    }
}
