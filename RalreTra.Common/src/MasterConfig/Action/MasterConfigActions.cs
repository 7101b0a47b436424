/*
 * Applies a master configuration to a local switch configuration file. It first checks that the
 * master .cfg, its matching .xml and the local file exist. It then reads both config files, loads
 * the master XML into a DataSet and builds one editor per settings area from that shared DataSet.
 * Each editor reports how many items are checked and then copies from the master ConfigFile into
 * the local one; WriteConfigFile is called only after all editors have run. SFP limits, industrial
 * alarms and per-port editors take part only when capability bits in the master file allow them.
 * Exceptions propagate, except from the agent and IP setup editors, whose outcome goes to
 * InfoMessage and ErrorMessage.
 */
using System;
using System.IO;
using System.Data;
using RalreTra.Controller.Utils;
using RalreTra.Controller.Resources;
using RalreTra.Controller.IO;
using RalreTra.Common.MasterConfig;
using RalreTra.Common.Exceptions;
using RalreTra.Controller.IO.Exceptions;


namespace RalreTra.Common.MasterConfig.Action
{
    /// <summary>
    /// An instance can be reused for several CopyMasterToConfig calls because both message
    /// properties are cleared at the start of each call.
    /// </summary>
    public class MasterConfigActions
    {
        /// <summary>
        /// Filled only by the agent and IP setup copies, as "&lt;editor name&gt;; &lt;exception
        /// message&gt;" entries separated by "\r\n"; failures in other editors throw instead.
        /// </summary>
        public string ErrorMessage { get; set; }
        /// <summary>
        /// Names of the agent and IP setup editors whose copy succeeded, separated by "\r\n"; e.g.
        /// both succeeding gives "&lt;agent name&gt;\r\n&lt;IP setup name&gt;".
        /// </summary>
        public string InfoMessage { get; set; }

        /// <summary>
        /// Copy master information in master configFile to local cfg-file like a profile
        /// </summary>
        /// <param name="masterConfigFileName">The path to the xml file e.g. "D:\Master.cfg" 
        /// An associated xml file contains masterChecks e.g. the filepath has to be refered to "Master.cfg" (will be set internally) 
        /// </param>
        /// <param name="localConfigFileName">path to the config file</param>
        public void CopyMasterToConfig(string masterConfigFileName, string localConfigFileName)
        {
            // Cleared first so text from a previous call on the same instance cannot leak into
            // this one.
            this.ErrorMessage = string.Empty;
            this.InfoMessage = string.Empty;

            #region basic file checks

            // Null, empty or nonexistent paths throw NotFoundException before any file is read.
            if (string.IsNullOrEmpty(masterConfigFileName) || (System.IO.File.Exists(masterConfigFileName) != true))
                throw new NotFoundException((masterConfigFileName + " not found!"));

            if (string.IsNullOrEmpty(localConfigFileName) || (System.IO.File.Exists(localConfigFileName) != true))
                throw new NotFoundException((localConfigFileName + " not found!"));

            // Exactly three characters are replaced by "xml", whatever the extension;
            // "D:\Master.cfg" becomes "D:\Master.xml".
            string masterXmlFile = masterConfigFileName.Remove((masterConfigFileName.Length - 3), 3) + "xml";

            // Check if checks are available
            if (string.IsNullOrEmpty(masterXmlFile) || (File.Exists(masterXmlFile) != true))
                throw new NotFoundException((masterXmlFile + " not found!"));

                #endregion

            // read both configFiles
            ConfigFile masterConfigFile = ReadConfigFile(masterConfigFileName);

            // read exist local config files
            ConfigFile configFile = ReadConfigFile(localConfigFileName);

            // Set GUI elements of master
            System.Data.DataSet ds = MasterConfigActions.GetMasterModeDataSet(masterXmlFile);


            #region Create Editors

            // One editor per settings area; all of them are built from the same DataSet ds.
            AgentMaster _agentMaster;
            AccountsMaster _accountsMaster;
            GlobalMaster _globalMaster;
            VLANSetupMaster _vlanSetupMaster;
            VLANTableMaster _vlanTableMaster;
            DiscoveryMaster _discoveryMaster;
            AccessMaster _accessMaster;
            PrioritisationMaster _prioritisationMaster;
            DestinationTableMaster _destinationTableMaster;
            SNMPAccessMaster _snmpAccessMaster;
            IEC61850AccessMaster _iec61850AccessMaster;
            RadiusGlobalAuthMaster _radiusAuthMaster;
            RadiusAccMaster _radiusAccMaster;
            X802_1Master _802_1xMaster;
            IGMPMaster _igmpMaster;
            SpanningTreeMaster _stpMaster;
            SNTPSetupMaster _sntpSetupMaster;
            SFPLimitsMaster _sfpLimitsMaster;
            GlobalAlarmsMaster _globalAlarmsMaster;
            IndustrialAlarmsMaster _industrialAlarmsMaster;
            SecuritySetupMaster _securitySetupMaster;
            MultipleSpanningTreeMaster _mstpMaster;
            MRPMaster _mrpMaster;
            ZerolosseMaster _zerolosseMaster;
            RadiusManagementAuthMaster _radiusManagemantAuthMaster;
            DHCPRelayAgentMaster _dhcpRelayAgentMaster;
            IndustrialFunktionInputMaster _industrialFunktionInputMaster;
            IPSetupMaster _ipSetupMaster;
            BannerMaster _bannerMaster;
            LinkAggregationMaster _linkAggregationMaster;
            ZeroTouchConfigurationMaster _zeroTouchConfigurationMaster;
            TACACS_Authentication_Master _tacacs_authentication_master;
            TACACS_Authorization_Master _tacacs_authorization_master;
            TACACS_Accounting_Master _tacacs_accounting_master;
            ACL_Master _acl_master;
            // Twenty slots, one per capability entry scanned below; a slot stays null when that
            // entry lacks the top bit.
            PortMaster[] _portMaster = new PortMaster[20];

            // Counts the first 20 Port_Global_Cap entries whose top bit (0x80000000) is set; e.g.
            // if only entries 0 to 7 have it, portCount is 8. This value sizes the VLAN setup, SFP
            // limits and industrial alarms editors. Port_Global_Cap needs at least 20 entries or
            // this loop throws.
            uint portCount = 0;
            for (int i = 0; i < 20; i++)
                if (((uint)(masterConfigFile.Cfg_Cap.Port_Global_Cap[i] & (uint)0x80000000)) == (uint)0x80000000)
                    portCount++;


            // Every editor gets ds by ref. X802_1Master, ZerolosseMaster and
            // ZeroTouchConfigurationMaster look up their table by name and add an empty one when
            // the XML lacks it, so building editors can add tables to ds.
            _agentMaster = new AgentMaster(ref ds);
                _accountsMaster = new AccountsMaster(ref ds);
            _globalMaster = new GlobalMaster(ref ds);
            _vlanSetupMaster = new VLANSetupMaster(ref ds, (int)portCount);
            _vlanTableMaster = new VLANTableMaster(ref ds);
            _discoveryMaster = new DiscoveryMaster(ref ds);
            _accessMaster = new AccessMaster(ref ds);

            _prioritisationMaster = new PrioritisationMaster(ref ds);
            _destinationTableMaster = new DestinationTableMaster(ref ds);
            _snmpAccessMaster = new SNMPAccessMaster(ref ds);
            _iec61850AccessMaster = new IEC61850AccessMaster(ref ds);
            _radiusAuthMaster = new RadiusGlobalAuthMaster(ref ds);
            _radiusAccMaster = new RadiusAccMaster(ref ds);
            _802_1xMaster = new X802_1Master(ref ds);
            _igmpMaster = new IGMPMaster(ref ds);

            _stpMaster = new SpanningTreeMaster(ref ds);

            _sntpSetupMaster = new SNTPSetupMaster(ref ds);
            _sfpLimitsMaster = new SFPLimitsMaster(ref ds, (int)portCount);
            _globalAlarmsMaster = new GlobalAlarmsMaster(ref ds);
            _industrialAlarmsMaster = new IndustrialAlarmsMaster(ref ds, (int)portCount);

            _securitySetupMaster = new SecuritySetupMaster(ref ds);

            _mstpMaster = new MultipleSpanningTreeMaster(ref ds);

            _mrpMaster = new MRPMaster(ref ds);

            _zerolosseMaster = new ZerolosseMaster(ref ds);

            _radiusManagemantAuthMaster = new RadiusManagementAuthMaster(ref ds);

            _dhcpRelayAgentMaster = new DHCPRelayAgentMaster(ref ds);
            _industrialFunktionInputMaster = new IndustrialFunktionInputMaster(ref ds);
            _ipSetupMaster = new IPSetupMaster(ref ds);
            _bannerMaster = new BannerMaster(ref ds);
            _linkAggregationMaster = new LinkAggregationMaster(ref ds);

            _zeroTouchConfigurationMaster = new ZeroTouchConfigurationMaster(ref ds);

            _tacacs_authentication_master = new TACACS_Authentication_Master(ref ds);
            _tacacs_authorization_master = new TACACS_Authorization_Master(ref ds);
            _tacacs_accounting_master = new TACACS_Accounting_Master(ref ds);

            _acl_master = new ACL_Master(ref ds);
            #endregion

            #region calculate number of checked elements
            // Sums the checked items of all editors. SFP limits and industrial alarms count only
            // when their capability bit is set, and ports only when their entry has the top bit,
            // the same conditions that gate their copy steps below.
            int entries = _agentMaster.getNumberCheckedObjects();
            entries += _accountsMaster.getNumberCheckedObjects();
            entries += _globalMaster.getNumberCheckedObjects();
            entries += _vlanSetupMaster.getNumberCheckedObjects();
            entries += _vlanTableMaster.getNumberCheckedObjects();
            entries += _discoveryMaster.getNumberCheckedObjects();
            entries += _accessMaster.getNumberCheckedObjects();
            entries += _prioritisationMaster.getNumberCheckedObjects();
            entries += _destinationTableMaster.getNumberCheckedObjects();
            entries += _snmpAccessMaster.getNumberCheckedObjects();
            entries += _radiusAuthMaster.getNumberCheckedObjects();
            entries += _radiusAccMaster.getNumberCheckedObjects();
            entries += _802_1xMaster.getNumberCheckedObjects();
            entries += _igmpMaster.getNumberCheckedObjects();
            entries += _stpMaster.getNumberCheckedObjects();
            entries += _sntpSetupMaster.getNumberCheckedObjects();
            entries += _securitySetupMaster.getNumberCheckedObjects();
            entries += _mstpMaster.getNumberCheckedObjects();
            entries += _mrpMaster.getNumberCheckedObjects();
            entries += _zerolosseMaster.getNumberCheckedObjects();
            entries += _radiusManagemantAuthMaster.getNumberCheckedObjects();
            entries += _dhcpRelayAgentMaster.getNumberCheckedObjects();
            entries += _industrialFunktionInputMaster.getNumberCheckedObjects();
            entries += _ipSetupMaster.getNumberCheckedObjects();
            entries += _bannerMaster.getNumberCheckedObjects();
            entries += _iec61850AccessMaster.getNumberCheckedObjects();
            entries += _linkAggregationMaster.getNumberCheckedObjects();
            entries += _zeroTouchConfigurationMaster.getNumberCheckedObjects();
            entries += _tacacs_authentication_master.getNumberCheckedObjects();
            entries += _tacacs_authorization_master.getNumberCheckedObjects();
            entries += _tacacs_accounting_master.getNumberCheckedObjects();
            entries += _acl_master.getNumberCheckedObjects();
            if (Checks.IsInBit(masterConfigFile.Cfg.cfg_Cap.Global_Cap_3, (uint)0x00008000))
                entries += _sfpLimitsMaster.getNumberCheckedObjects();
            entries += _globalAlarmsMaster.getNumberCheckedObjects();
            if (Checks.IsInBit(masterConfigFile.Cfg.cfg_Cap.Global_Cap, (uint)0x0020))
                entries += _industrialAlarmsMaster.getNumberCheckedObjects();

            for (int i = 0; i < _portMaster.Length; i++)
                if (((uint)(masterConfigFile.Cfg_Cap.Port_Global_Cap[i] & (uint)0x80000000)) == (uint)0x80000000)
                {
                    // The port's interface name is converted from the char array in its name
                    // capability entry and handed to PortMaster together with the index i.
                    string interfaceName = Converter.CharArr2String(masterConfigFile.Cfg_Cap.Port_Name_Cap[i].Name);
                    _portMaster[i] = new PortMaster(ref ds, i, interfaceName);

                    entries += _portMaster[i].getNumberCheckedObjects();
                }
                else _portMaster[i] = null;
            #endregion

            try
            {
                #region copy message from master file to local configFile

                // Only this agent copy and the later IP setup copy are guarded: a failure is
                // recorded in ErrorMessage and the run goes on. An exception from any other editor
                // leaves the method before WriteConfigFile is called.
                try
                {
                    _agentMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                    // No separator is needed because InfoMessage was just cleared and this is the
                    // first text added to it.
                    this.InfoMessage += _agentMaster.ReturnMessageEditorName;
                }
                catch (Exception exc)
                {
                    this.ErrorMessage += (_agentMaster.ReturnMessageEditorName + "; " + exc.Message);
                }

                _accountsMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _globalMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _vlanSetupMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _vlanTableMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _discoveryMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _accessMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _prioritisationMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _destinationTableMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _snmpAccessMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _iec61850AccessMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _radiusAuthMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _radiusAccMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _802_1xMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _igmpMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _stpMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _sntpSetupMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _securitySetupMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);
                _mstpMaster.CopyMaster2Switch(ref masterConfigFile, ref configFile);
                _mrpMaster.CopyMaster2Switch(ref masterConfigFile, ref configFile);
                _zerolosseMaster.CopyMaster2Switch(ref masterConfigFile, ref configFile);
                _radiusManagemantAuthMaster.CopyMaster2Switch(ref masterConfigFile, ref configFile);
                _dhcpRelayAgentMaster.CopyMaster2Switch(ref masterConfigFile, ref configFile);
                _industrialFunktionInputMaster.CopyMaster2Switch(ref masterConfigFile, ref configFile);
                
                try
                {
                    _ipSetupMaster.CopyMaster2Switch(ref masterConfigFile, ref configFile);
                    // "\r\n" is prefixed only when earlier text exists, so an agent copy that
                    // failed or added nothing leaves no leading line break.
                    this.InfoMessage += ((!string.IsNullOrEmpty(this.InfoMessage) == true ? "\r\n" : string.Empty) + _ipSetupMaster.ReturnMessageEditorName);
                }
                catch (Exception exc)
                {
                    // Example: the agent succeeds and IP setup throws with message "x", which
                    // gives ErrorMessage "<IP setup name>; x". If both fail, the result is "<agent
                    // name>; m1\r\n<IP setup name>; x".
                    this.ErrorMessage += ((!string.IsNullOrEmpty(this.ErrorMessage) == true ? "\r\n" : string.Empty) + _ipSetupMaster.ReturnMessageEditorName + "; " + exc.Message);
                }
                _bannerMaster.CopyMaster2Switch(ref masterConfigFile, ref configFile);
                _linkAggregationMaster.CopyMaster2Switch(ref masterConfigFile, ref configFile);
                _zeroTouchConfigurationMaster.CopyMaster2Switch(ref masterConfigFile, ref configFile);
                _tacacs_authentication_master.CopyMaster2Switch(ref masterConfigFile, ref configFile);
                _tacacs_authorization_master.CopyMaster2Switch(ref masterConfigFile, ref configFile);
                _tacacs_accounting_master.CopyMaster2Switch(ref masterConfigFile, ref configFile);
                _acl_master.CopyMaster2Switch(ref masterConfigFile, ref configFile);

                // Same capability tests as in the count above; when a bit is clear, this step
                // leaves the matching values in the local file as they were.
                if (Checks.IsInBit(masterConfigFile.Cfg.cfg_Cap.Global_Cap_3, (uint)0x00008000))
                    _sfpLimitsMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);

                _globalAlarmsMaster.copyMaster2Switch(ref masterConfigFile, ref configFile);

                if (Checks.IsInBit(masterConfigFile.Cfg.cfg_Cap.Global_Cap, (uint)0x0020))
                    _industrialAlarmsMaster.copyMaster2Switch(ref masterConfigFile, ref configFile); 

                // important: last action here!!!
                for (int i = 0; i < _portMaster.Length; i++)
                    if (_portMaster[i] != null)
                    {
                        // Ports left null above are skipped, so this step does not change their
                        // settings in the local file.
                        _portMaster[i].copyMaster2Switch(ref masterConfigFile, ref configFile);
                    }

                // write configFile now
                configFile.WriteConfigFile();

                #endregion
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        /// <summary>
        /// A missing XML file gives an empty DataSet, so every editor later finds none of its
        /// tables. Otherwise the XML is loaded and passed by ref to
        /// Converter.ReorganizeMasterModeDS, which may change or replace it before it is returned.
        /// </summary>
        public static System.Data.DataSet GetMasterModeDataSet(string masterXmlFile)
        {
            DataSet ds = new System.Data.DataSet();

            if (File.Exists(masterXmlFile) != true)
                return ds;

            try
            {
                ds.ReadXml(masterXmlFile);
                Converter.ReorganizeMasterModeDS(ref ds);
            }
            catch (Exception exc)
            {
                throw exc;
            }
            return ds;
        }

        /// <summary>
        /// Read configFile
        /// </summary>
        /// <param name="configFileName"></param>
        /// <returns></returns>
        private static ConfigFile ReadConfigFile(string configFileName)
        {
            // Reads one config file into a new ConfigFile; any failure leaves by exception, so a
            // returned object was read without error.
            ConfigFile configFile = new ConfigFile();
            try
            {
                configFile.ReadConfigFile(configFileName);
            }
            catch (ChecksumException exc)
            {
                // A checksum failure is rethrown as a new ChecksumException carrying the
                // firmware-version error text from ResourcesMessageBox, with the original as inner
                // exception; other exceptions are rethrown as they are.
                throw new ChecksumException(ResourcesMessageBox.mbtErrorFirmwareVersion, exc);
            }
            catch(Exception exc)
            {
                throw exc;
            }
            return configFile;
        }


    }
}
