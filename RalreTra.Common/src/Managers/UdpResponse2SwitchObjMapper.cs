/*
 * Turns UDP responses from switches into SwitchlistObject entries. ToSwitchObj builds a new object
 * from a life packet. The two Map methods overwrite fields of an existing object, one from a state
 * response and one from a state-2 response. The life-packet and state mappers always set the name,
 * firmware and timestamp, but they fill the detailed fields only when the trimmed description is
 * not empty. In those detailed blocks, both append ':MC' to the MAC when MacState is 1, and both
 * read the flashing flag from bit 6 (mask 64) of the status flags.
 */
namespace RalreTra.Common.Managers
{
    using System;
    using System.Linq;

    using RalreTra.Controller.Configuration;
    using RalreTra.Controller.Enums;
    using RalreTra.Controller.Utils;
    using RalreTra.Domain.Domain.SwitchDomain;

    using Checks = RalreTra.Controller.Utils.Checks;

    public static class UdpResponse2SwitchObjMapper
    {
        public static SwitchlistObject ToSwitchObj(UDP_Response_Life_Packet packet)
        {
            // Every new object is marked online, stamped with local time and tagged as filled from
            // a life packet. The MAC is trimmed and uppercased, so ' aa:bb ' becomes 'AA:BB' and
            // matches the same device later.
            var switchObj = new SwitchlistObject
                {
                    IpAddress = packet.IPAddress,
                    SwitchName = packet.Switch_name.Trim(),
                    FirmwareVersion = packet.Switch_sw_version.Trim(),
                    MacAddress = packet.MAC_Addr_ASCII.Trim().ToUpper(),
                    FilledBy = FilledByValues.FromLifePacket,
                    LastSeen = DateTime.Now,
                    IsOnline = true                    
                };
            // When the description is blank, only the fields set above are filled, and every other
            // property keeps its default value.
            if (packet.Switch_descr.Trim() != String.Empty)
            {
                switchObj.SwitchDescription = packet.Switch_descr.Trim();
                switchObj.SwitchType = (int)packet.Switch_type;
                switchObj.MgmtHWVersion = (int)packet.Mgmt_hw_version;
                switchObj.SwitchLocation = packet.Switch_location;
                switchObj.SystemUptime = packet.System_up_time;
                switchObj.MacState = packet.Mac_State;
                switchObj.TempMin = packet.Temp_Min;
                switchObj.TempMax = packet.Temp_Max;
                switchObj.ErzNr = packet.Erz_Nr;
                switchObj.LfdNr = packet.Lfd_Nr;
                switchObj.Temperature = packet.Temperature;
                switchObj.NextMacAddress = packet.Next_MAC_Addr;
                switchObj.ActiveIPv6Address = packet.IPv6_Address;
                switchObj.IPv6LinkLokalAddress = packet.IPv6_Link_Lokal_Address;
                switchObj.FW_request_type = (int)packet.fw_request_type;
                switchObj.FW_familie = (int)packet.fw_familie;

                // With MacState 1, 'AA:BB' becomes 'AA:BB:MC'. The EndsWith test leaves a MAC that
                // already ends in ':MC' unchanged, so the suffix is never added twice.
                if (switchObj.MacState == 1 && !(switchObj.MacAddress.EndsWith(":MC")))
                {
                    switchObj.MacAddress = switchObj.MacAddress + ":MC";
                }

                // Get Flashing state from LifePacket
                switchObj.IsFlashing = Checks.IsInBit((uint)packet.Status_Flags, (1 << 6));
            }
            return switchObj;
        }


        /// <summary>
        /// Updates the given object in place from a state response, and any field not assigned here
        /// keeps its earlier value. Unlike ToSwitchObj, the MAC is trimmed but not uppercased, and
        /// it is replaced only when the description is not empty.
        /// </summary>
        public static void MapStateResponseToSwitchObj(UDP_Response_State responseState, SwitchlistObject switchlistObject)
        {
            //***********   VERSION_STATE   **************
            switchlistObject.SwitchName = responseState.switch_name.Trim();
            switchlistObject.FirmwareVersion = responseState.switch_sw_version.Trim();
            switchlistObject.LastSeen = DateTime.Now;
            switchlistObject.FilledBy = FilledByValues.FromVersionState;

            if (responseState.switch_descr.Trim() != String.Empty)
            {
                // Mac
                switchlistObject.MacState = responseState.mac_state;
                switchlistObject.MacAddress = responseState.MAC_Addr_ASCII.Trim();
                // Applies the same ':MC' rule as ToSwitchObj, here to the freshly assigned MAC.
                if (switchlistObject.MacState == 1 && !(switchlistObject.MacAddress.EndsWith(":MC")))
                {
                    switchlistObject.MacAddress = switchlistObject.MacAddress + ":MC";
                }

                switchlistObject.SwitchDescription = responseState.switch_descr.Trim();
                switchlistObject.SwitchType = (int)responseState.switch_type;
                switchlistObject.MgmtHWVersion = (int)responseState.mgmt_hw_version;
                switchlistObject.Alarms = (int)responseState.alarms_pending;
                switchlistObject.SwitchLocation = responseState.switch_location.Trim();
                switchlistObject.RSTPState = responseState.rstp_state;
                switchlistObject.MMCState = responseState.mmc_state;
                switchlistObject.PoEState = responseState.poe_state;                
                switchlistObject.ActiveVoiceVlanIds = responseState.active_voice_vlan_id;            
                switchlistObject.ActiveVlanIds = responseState.active_vlan_id;          
                switchlistObject.SystemUptime = responseState.system_up_time;
                switchlistObject.PortSecuritySetup = responseState.security_mode;
                switchlistObject.ActiveLinks = responseState.port_state;  
                // MapState2ResponseToSwitchObj also writes InputPowerPoE, so the value from
                // whichever map runs last is kept.
                switchlistObject.InputPowerPoE = (uint)responseState.input_poe_power;
                switchlistObject.InputVoltagePoE = responseState.input_poe_voltage;
                // A voltage state of 0 maps to true and any other value maps to false. The
                // temperature state at the end follows the same rule.
                if (responseState.poe_input_voltage_state == 0)
                {
                    switchlistObject.InputVoltageStatePoE = true;
                }
                else
                {
                    switchlistObject.InputVoltageStatePoE = false;
                }
                
                // Get Flashing state from VersionState 
                switchlistObject.IsFlashing = Checks.IsInBit((uint)responseState.status_flags, (1 << 6));
                switchlistObject.MacAddresses = responseState.KnownMacAddresses;
                switchlistObject.Temperature = responseState.temperature;
                switchlistObject.Temperature_State = responseState.temperature_state == 0 ? true : false;
            }
        }

        /// <summary>
        /// Overwrites the given object from a state-2 response with no description check, so every
        /// field listed here is replaced on each call. These include IpAddress and the IPv6 fields
        /// that ToSwitchObj also sets.
        /// </summary>
        public static void MapState2ResponseToSwitchObj(UDP_Response_State_2_t responseState2, SwitchlistObject switchlistObject)
        {
            //***********   STATE_2   **************
            switchlistObject.IpAddress = Converter.IPAddress2String(responseState2.IPv4_Adress);
            switchlistObject.SerieNo = responseState2.SeriesNo;
            switchlistObject.DeviceMacAdress = responseState2.DeviceMacAddrAscii;
            switchlistObject.McMacAddress = responseState2.McMacAddrAscii;
            // The boot count is stored as its string form, so 42 becomes "42".
            switchlistObject.TotalBoots = responseState2.TotalBoots.ToString();
            switchlistObject.MgmtHWSubVersion = (int)responseState2.mgmt_hw_sub_version;
            switchlistObject.TpHeadPosition = responseState2.tp_head_position;
            switchlistObject.FirmwareUpdateTime = responseState2.sntp_upgrade_time.update_time;
            switchlistObject.FirmwareUpdateName = Converter.ByteArr2String(responseState2.upgrade_version_name);
            switchlistObject.ActiveIPv6Address = responseState2.IPv6Address;
            switchlistObject.IPv6_Support = responseState2.ipv6_address_inserted;
            switchlistObject.IPv6LinkLokalAddress = responseState2.IPv6LocalLinkAddress;
            switchlistObject.IPv6_Lokal_Link_Address_Support = responseState2.ipv6_local_link_address_inserted;
            switchlistObject.LocalLoggingState = responseState2.local_log_state;
            switchlistObject.LocalLoggingCount = responseState2.Local_log_messages_count;
            switchlistObject.Contact = responseState2.Contact;
            switchlistObject.Domain = responseState2.Domain_name;
            switchlistObject.RedundancySetup = responseState2.Redundancy_setup;
            switchlistObject.Statistic_counter_description = responseState2.Statistic_counter_description;
            switchlistObject.Statistic_counter_value = responseState2.Statistic_counter_value;
            // The cast is applied before the multiplication, so a value of 12 becomes 1200 in
            // InputPowerPoE.
            switchlistObject.InputPowerPoE = (uint)responseState2.Input_poe_power_watt * 100;
            switchlistObject.CustomerDefaultConfigChecksum = responseState2.CustomerDefaultConfigChecksum;
            switchlistObject.CustomerDefaultConfigSize = responseState2.CustomerDefaultConfigSize;
            switchlistObject.CustomerRebootConfigChecksum = responseState2.CustomerRebootConfigChecksum;
            switchlistObject.CustomerRebootConfigSize = responseState2.CustomerRebootConfigSize;
            switchlistObject.MC_FW_Version = responseState2.MC_FW_Version;
            switchlistObject.RunningBootPartition = responseState2.boot_partition_running;
            switchlistObject.BackupFirmwareVersion = responseState2.Firmware_Version_Backup;
            switchlistObject.CliScriptFileSize = responseState2.Cli_Script_Len;
            switchlistObject.CliScriptFileChecksum = responseState2.Cli_Script_Checksum;
        }
    }
}
