/*
 * Copies the fields of two device status responses onto a SwitchlistObject and derives display and
 * alarm facts from the result. FillFromResponseState always refreshes name, firmware version and
 * last-seen time, but takes the remaining fields only when the response carries a non-blank
 * description. FillFromResponseState2 overwrites its fields with no such guard. Both methods write
 * InputPowerPoE, so whichever runs last decides its value. GetSwitchTypeText and the alarm checks
 * read only the object, not the responses.
 */
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;
using System;

namespace NORVIDOR.common
{
    public static class SwitchListObjectExtensions
    {
        private const string _cInputPowerPoEFormat = "{0:d},{1:d}";

        public static void FillFromResponseState(this SwitchlistObject switchlistObject, UDP_Response_State responseState)
        {
            // Trim is called on each string field, so a null string in the response throws
            // NullReferenceException.
            switchlistObject.SwitchName = responseState.switch_name.Trim();
            switchlistObject.FirmwareVersion = responseState.switch_sw_version.Trim();
            switchlistObject.LastSeen = DateTime.Now;
            // A blank or whitespace-only description leaves every field below at its earlier
            // value, so such a response updates only name, firmware and last-seen.
            if (responseState.switch_descr.Trim() != String.Empty)
            {
                switchlistObject.MacState = responseState.mac_state;
                switchlistObject.MacAddress = responseState.MAC_Addr_ASCII.Trim();
                // When MacState is 1, ":MC" is appended unless the received address already ends
                // with it; e.g. "AA:BB" becomes "AA:BB:MC", while "AA:BB:MC" stays as it is.
                if (switchlistObject.MacState == 1)
                {
                    if (!switchlistObject.MacAddress.EndsWith(":MC"))
                    {
                        switchlistObject.MacAddress += ":MC";
                    }
                }
                switchlistObject.SwitchDescription = responseState.switch_descr.Trim();
                switchlistObject.SwitchType = responseState.switch_type;
                switchlistObject.MgmtHWVersion = responseState.mgmt_hw_version;
                switchlistObject.Alarms = responseState.alarms_pending;
                switchlistObject.SwitchLocation = responseState.switch_location.Trim();

                switchlistObject.RSTPState = responseState.rstp_state;
                switchlistObject.MMCState = responseState.mmc_state;
                switchlistObject.PoEState = responseState.poe_state;
                switchlistObject.ActiveVoiceVlanIds = responseState.active_voice_vlan_id;
                switchlistObject.ActiveVlanIds = responseState.active_vlan_id;
                switchlistObject.SystemUptime = responseState.system_up_time;
                switchlistObject.PortSecuritySetup = responseState.security_mode;
                switchlistObject.ActiveLinks = responseState.port_state;
                switchlistObject.InputPowerPoE = responseState.input_poe_power;
                switchlistObject.InputVoltagePoE = responseState.input_poe_voltage;
                // Only state 0 sets InputVoltageStatePoE to true and any other value gives false;
                // Temperature_State below follows the same rule.
                if (responseState.poe_input_voltage_state == 0)
                {
                    switchlistObject.InputVoltageStatePoE = true;
                }
                else
                {
                    switchlistObject.InputVoltageStatePoE = false;
                }
                // Passes the mask 1 << 6 = 64, bit 6 of status_flags, to Checks.IsInBit after
                // casting the flags to UInt32.
                switchlistObject.IsFlashing = Checks.IsInBit((UInt32)responseState.status_flags, (1 << 6));
                switchlistObject.MacAddresses = responseState.KnownMacAddresses;

                switchlistObject.Temperature = responseState.temperature;
                switchlistObject.Temperature_State = responseState.temperature_state == 0;
            }
        }

        /// <summary>
        /// Has no guard and overwrites every field it lists. It also replaces InputPowerPoE with
        /// the watt value times 100, the uint cast applying before the multiply; e.g. 12 gives
        /// 1200.
        /// </summary>
        public static void FillFromResponseState2(this SwitchlistObject switchlistObject, UDP_Response_State_2_t responseState2)
        {
            //update IP address
            if (Checks.IsEmptyOrInvalidIPAddress(switchlistObject.IpAddress)
                && !Checks.IsEmptyOrInvalidIPAddress(Converter.IPAddress2String(responseState2.IPv4_Adress)))
            {
                // An address is taken only when the stored one is empty or invalid and the
                // received one is valid, so an IP the object already holds is never replaced here.
                switchlistObject.IpAddress = Converter.IPAddress2String(responseState2.IPv4_Adress);
            }

            switchlistObject.SerieNo = responseState2.SeriesNo;
            switchlistObject.DeviceMacAdress = responseState2.DeviceMacAddrAscii;
            switchlistObject.McMacAddress = responseState2.McMacAddrAscii;
            switchlistObject.TotalBoots = responseState2.TotalBoots.ToString();
            switchlistObject.MgmtHWSubVersion = responseState2.mgmt_hw_sub_version;
            switchlistObject.TpHeadPosition = responseState2.tp_head_position;
            switchlistObject.FirmwareUpdateTime = responseState2.sntp_upgrade_time.update_time;
            switchlistObject.FirmwareUpdateName = Converter.ByteArr2String(responseState2.upgrade_version_name);

            //IPv6
            switchlistObject.ActiveIPv6Address = responseState2.IPv6Address;
            switchlistObject.IPv6_Support = responseState2.ipv6_address_inserted;
            switchlistObject.IPv6LinkLokalAddress = responseState2.IPv6LocalLinkAddress;
            switchlistObject.IPv6_Lokal_Link_Address_Support = responseState2.ipv6_local_link_address_inserted;

            //KONFIGURATION
            switchlistObject.LocalLoggingState = responseState2.local_log_state;
            switchlistObject.LocalLoggingCount = responseState2.Local_log_messages_count;
            switchlistObject.Contact = responseState2.Contact;
            switchlistObject.Domain = responseState2.Domain_name;
            switchlistObject.RedundancySetup = responseState2.Redundancy_setup;

            //HW COUNTERS
            switchlistObject.Statistic_counter_description = responseState2.Statistic_counter_description;
            switchlistObject.Statistic_counter_value = responseState2.Statistic_counter_value;

            //update power usage count for PoE:
            switchlistObject.InputPowerPoE = (uint)responseState2.Input_poe_power_watt*100;

            //Config Status

            switchlistObject.CustomerDefaultConfigChecksum = responseState2.CustomerDefaultConfigChecksum;
            switchlistObject.CustomerDefaultConfigSize = responseState2.CustomerDefaultConfigSize;
            switchlistObject.CustomerRebootConfigChecksum = responseState2.CustomerRebootConfigChecksum;
            switchlistObject.CustomerRebootConfigSize = responseState2.CustomerRebootConfigSize;

            switchlistObject.MC_FW_Version = responseState2.MC_FW_Version;
            
            //firmware state
            switchlistObject.RunningBootPartition = responseState2.boot_partition_running;
            switchlistObject.BackupFirmwareVersion = responseState2.Firmware_Version_Backup;

            //cli script data
            switchlistObject.CliScriptFileSize = responseState2.Cli_Script_Len;
            switchlistObject.CliScriptFileChecksum = responseState2.Cli_Script_Checksum;
        }

        /// <summary>
        /// Checks run in order, so the firmware markers "Fixed IP" and "?" win over SwitchType. A
        /// positive SwitchType or any non-empty firmware text then gives "Switch"; e.g. firmware ""
        /// with SwitchType 0 gives "Unknown", while a null firmware version passes the !=
        /// String.Empty test and gives "Switch".
        /// </summary>
        public static string GetSwitchTypeText(this SwitchlistObject switchlistObject)
        {
            if (switchlistObject.FirmwareVersion == "Fixed IP")
            {
                return "Fixed IP";
            }
            if (switchlistObject.FirmwareVersion == "?")
            {
                return "Unknown";
            }
            if (switchlistObject.SwitchType > 0)
            {
                return "Switch";
            }
            if (switchlistObject.FirmwareVersion != String.Empty)
            {
                return "Switch";
            }
            return "Unknown";
        }

        /// <summary>
        /// Needs a category other than the empty string, where null also counts as set, and
        /// HasAlarms to be true.
        /// </summary>
        public static bool ShouldUpdateAlarmsInCategories(this SwitchlistObject switchListObject)
        {
            return switchListObject.Category != String.Empty
                && switchListObject.HasAlarms();
        }

        /// <summary>
        /// Maintenance mode always gives false. Otherwise a pending alarm count above zero, or
        /// FilledBy being AutoFill or FixedSize, counts as an alarm.
        /// </summary>
        public static bool HasAlarms(this SwitchlistObject switchListObject)
        {
            return !switchListObject.MaintenanceMode
                && (
                    switchListObject.Alarms > 0
                    || switchListObject.FilledBy == FilledByValues.AutoFill
                    || switchListObject.FilledBy == FilledByValues.FixedSize
                );
        }
    }
}
