/*
 * Holds the fixed texts the controller shows for numeric codes read from managed devices, plus
 * shared text constants, manual resource names, device-list column captions and the enum of
 * name-query formats. Each code family is a string array of display texts plus a Hashtable that
 * the constructor fills, mapping a device code of a fixed key type (ushort, byte or int) to one
 * array entry. Field initializers run before the constructor body, so the arrays are in place
 * before the tables are built. Callers look a code up with the table indexer, which returns null
 * for a code that was not added. Link-state texts are built by copying the speed/duplex array and
 * appending twelve states, and the link-state table is the speed/duplex table object itself with
 * more keys.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using RalreTra.Controller.Classes;

namespace RalreTra.Controller.Classes
{
    /// <summary>
    /// Magic numbers as text representation...
    /// </summary>
    public class TextDefines
    {
        /// <summary>
        /// Hashtable: link state and speed/duplex
        /// </summary>
        public System.Collections.Hashtable ht_Speed_Duplex;
        /// <summary>
        /// After construction this field refers to the same Hashtable object as ht_Speed_Duplex, so
        /// it holds the speed/duplex codes as well as the link-down and disabled states, and a
        /// change through either field shows in both.
        /// </summary>
        public System.Collections.Hashtable ht_Link_State;
        /// <summary>
        /// Keyed by single-bit ushort codes 0x0001 to 0x8000; the bit position of the code is the
        /// index into sa_Security_Typ_State.
        /// </summary>
        public System.Collections.Hashtable ht_Security_Typ_State;
        /// <summary>
        /// Byte keys 0 to 3, each equal to its index in sa_Trunking_Mode.
        /// </summary>
        public System.Collections.Hashtable ht_Trunking_Mode;
        /// <summary>
        /// Byte keys 0 to 6, each equal to its index in sa_TabPage_Port_Type.
        /// </summary>
        public System.Collections.Hashtable ht_TabPage_Port_Type;
        /// <summary>
        /// Byte keys 0x00 and the eight single bits 0x01 to 0x80, mapped to sa_PoE_Setup out of
        /// array order, as set in the constructor.
        /// </summary>
        public System.Collections.Hashtable ht_PoE_Setup;
        /// <summary>
        /// Byte keys 0x00 to 0x13, each equal to its index in sa_forwarding_state.
        /// </summary>
        public System.Collections.Hashtable ht_forwarding_state;
        /// <summary>
        /// Unlike the other tables its keys are boxed int values 0 to 8, so a lookup with a byte,
        /// ushort or enum value finds nothing.
        /// </summary>
        public System.Collections.Hashtable ht_ReturnCodes; // Status_ErrorCode
        /// <summary>
        /// Byte keys 0 to 5 whose texts are literals in the constructor rather than entries of an
        /// array.
        /// </summary>
        public System.Collections.Hashtable ht_Rstp_port_state; // RSTP States
        /// <summary>
        /// Byte keys 0 to 5 with literal texts written in the constructor.
        /// </summary>
        public System.Collections.Hashtable ht_Flow_control_state;
        /// <summary>
        /// Byte keys 0x00 to 0x0B; most texts carry a {0} composite-format placeholder before
        /// "-Pairs".
        /// </summary>
        public System.Collections.Hashtable ht_Ieee_Power_Class; // E.g. Class 4, Class Error
        /// <summary>
        /// Byte keys 0x00 to 0x0B with literal texts written in the constructor.
        /// </summary>
        public System.Collections.Hashtable ht_sec_mac_addr_status; // 802.1X auth MAC Status
        /// <summary>
        /// Byte keys 0 to 4, each equal to its index in sa_eee_state.
        /// </summary>
        public System.Collections.Hashtable ht_EEE_State;
        /// <summary>
        /// Same single-bit ushort keys as ht_Security_Typ_State, mapped to
        /// sa_short_Security_Typ_State at the same indices, so one code gives matching long and
        /// short texts from the two tables.
        /// </summary>
        public System.Collections.Hashtable ht_short_Security_Typ_State; // Caption of Port Security Setup column

        // point out what is used, so we don't need language-specific symbol readout
        // common presence:
        public const string UNKNOWN = "Unknown";
        /// <summary>
        /// Being const, this and the neighbouring values are copied into every assembly that uses
        /// them at compile time, so changing one needs those assemblies rebuilt to see the new
        /// text.
        /// </summary>
        public const string NONE = "<none>";
        /// <summary>
        /// Used as entry 0 of sa_forwarding_state and sa_eee_state, so code 0 in those two tables
        /// shows this text.
        /// </summary>
        public const string NA = "n/a";
        public const string FW_HIGHER_330_REQUIRED = "FW V3.30 or higher required";
        public const string FW_HIGHER_340_REQUIRED = "FW V3.40 or higher required";
        /// <summary>
        /// Same text as the Description attribute on FilledByValues.Unknown.
        /// </summary>
        public const string UNKNOWN_VALUE = "Unknown: Please Update Manager";
        public const string NOT_SUPPORTED = "not supported";
        public const string NO_SERVER_DEFINED = "No server defined";
        public const string EMPTY_IP_ADDR = "0.0.0.0";
        public const string IPV6_MULTICAST = "ff02::1"; // the Mgmt only listens for this address, we should respond to this address for IPv6
        public const string START_192_IP_ADDR = "192";
        public const string SWITCH = "Switch";
        public const string FIX_IPADDRESS_TEXT = "Fixed IP";
        public const string QUESTION_MARK = "?";

        // Resources IDs
        public const string RESOURCESID_DALNETRO = "Dalnetro";
        public const string RESOURCESID_NORTAVEL = "Nortavel";
        public const string RESOURCESID_MELRAVAN = "Melravan";

        // preferences / parameters:
        public const string IP_ADRESS_REGEXP = @"^(([0-9]{1,3}\.){3}([0-9]{1,3}))$";

        // database
        public const string CONNECTIONSTRING_NAME = "NorviDorDb";

        // Command file
        public const string CLI_SCRIPT_CONFIGURATION_NOT_SET = "CLI Script Configuration not set";

        // Customer Reboot and Default Configuration file
        public const string CUSTOMER_REBOOT_CONFIGURATION_NOT_SET = "Customer Reboot Configuration not set";
        public const string CUSTOMER_DEFAULT_CONFIGURATION_NOT_SET = "Customer Default Configuration not set";

        /// <summary>
        /// Filled in the constructor: the 15 speed/duplex texts at indices 0 to 14, then twelve
        /// link and disable states at indices 15 to 26.
        /// </summary>
        public string[] sa_Link_State; // take from Speed_Duplex as well
        /// <summary>
        /// Array order fixes the index the constructor uses, not the device code, and the leading
        /// spaces in entries such as "  2500 FDX" are part of the stored text. Adding entries here
        /// moves every appended state in sa_Link_State, so the literal indices 15 to 26 used for
        /// ht_Link_State would no longer match.
        /// </summary>
        public string[] sa_Speed_Duplex = { "Autoneg.", "Autoneg./ EEE", "ECO 10/100", "10000 FDX", "10000 HDX", "  2500 FDX", "  1000 FDX", "1000 FDX (Autoneg. disabled)", "  1000 HDX", "    100 FDX", "    100 HDX", "      10 FDX", "      10 HDX", "ECO 10/100 (Overtemp.)", "ECO 10/100 (Powersave)" };
        /// <summary>
        /// Sixteen entries; entry i belongs to code 1 &lt;&lt; i in ht_Security_Typ_State, e.g.
        /// index 8 "802.1X allow one MAC" belongs to 0x0100.
        /// </summary>
        public string[] sa_Security_Typ_State = { "Disabled", "Manual set MACs", "Auto allow one MAC", "Auto allow two MACs", "Auto allow three MACs", "Radius allow one MAC", "Radius allow two MACs", "Radius allow three MACs", "802.1X allow one MAC", "Manual set Vendor MACs", "802.1X allow all MACs", "802.1X PC+Voice allow two MACs", "802.1X Multi-User allow three MACs", "Learn and fix one MAC", "Learn and fix two MACs", "802.1X Supplicant with MD5" };
        /// <summary>
        /// Must stay parallel to sa_Security_Typ_State, with sixteen entries in the same order,
        /// because both tables use the same key for each index.
        /// </summary>
        public string[] sa_short_Security_Typ_State = { "Disabled", "Manual-3", "Auto-1", "Auto-2", "Auto-3", "Radius-1", "Radius-2", "Radius-3", "Dot1X", "Vendor-3", "Dot1X-All", "Dot1X-PC-Voice-2", "Dot1X-Multi-3", "Learn-1", "Learn-2", "Dot1X-Supplicant" };
        public string[] sa_Trunking_Mode = { "Disabled", "802.1Q Tagging", "Enabled without Tagging", "Hybrid" };
        public string[] sa_TabPage_Port_Type = { "Internal Management Port", "100/10 Mbit/s Copper", "1000/100/10 Mbit/s Copper", "100 Mbit/s Fiber Optic", "1 Gbit/s Fiber Optic", "10 Gbit/s Fiber Optic", "2500/1000/100/10 Mbit/s Copper" };
        /// <summary>
        /// Unlike the other arrays, these texts come from the global resources and are read when
        /// the instance is created, so each TextDefines keeps the values current at that moment.
        /// The array order differs from the code order: the constructor maps code 0x00 to index 4.
        /// </summary>
        public string[] sa_PoE_Setup = { Resources.ResourcesGlobal.Auto8023af, Resources.ResourcesGlobal.OnForced, Resources.ResourcesGlobal.TextOff, Resources.ResourcesGlobal.OffOverloadFailure, Resources.ResourcesGlobal.Text_PoEAdapterNotinstalled, Resources.ResourcesGlobal.Auto8023afHPIgnoresPowerClass, Resources.ResourcesGlobal.Auto8023atHP, Resources.ResourcesGlobal.Text_Powersave_Off, Resources.ResourcesGlobal.Auto8023bt };
        /// <summary>
        /// Twenty entries whose index equals the forwarding-state code 0x00 to 0x13, e.g. code 0x0a
        /// gives index 10, "Authenticating".
        /// </summary>
        public string[] sa_forwarding_state = { NA, "Disabled", "Port Admin Disabled", "Waiting for Link", "Unsecure-VLAN", "Port Authenticated", "SECURITY-DISABLED", "LOOP-DISABLED", "Auth.-Failure-VLAN", "Security Warning", "Authenticating", "Waiting for MAC Address", "RADIUS Server(s) down", "BPDU-DISABLED", "UDLD-DISABLED", "LINK-FLAP-DISABLED", "ERROR-COUNT-DISABLED", "SFP-ERROR-DISABLED", "RING-LOOP-DISABLED", "DHCP-SNOOP-DISABLED" }; // index 0 == <n/a>
        /// <summary>
        /// Five entries whose index equals the EEE code 0 to 4.
        /// </summary>
        public string[] sa_eee_state = { NA, "Disabled", // Status IkareNEXUS Performance-Line: EEE Enabled must be set for function
            "no link", "NOT ACTIVE", "ACTIVE"
            }; // index 0 == <n/a>

        /// <summary>
        /// Builds sa_Link_State first, then every lookup table. Each Add throws ArgumentException
        /// on a key that is already present, so a duplicate code here makes construction fail.
        /// </summary>
        public TextDefines()
        {
            // Twelve extra slots hold the link and disable states below; with 15 speed/duplex
            // texts the array has 27 entries.
            sa_Link_State = new string[sa_Speed_Duplex.Length + 12];
            // Copies the speed/duplex texts into indices 0 to 14, so link-state lookups can also
            // show the speed and duplex of an active link.
            sa_Speed_Duplex.CopyTo(sa_Link_State, 0);
            // Index 15, the text for link code 0x0000.
            sa_Link_State[sa_Speed_Duplex.Length + 0] = "no link";
            sa_Link_State[sa_Speed_Duplex.Length + 1] = "ADMIN-DISABLED";
            sa_Link_State[sa_Speed_Duplex.Length + 2] = "SECURITY-DISABLED";
            sa_Link_State[sa_Speed_Duplex.Length + 3] = "LOOP-DISABLED";
            sa_Link_State[sa_Speed_Duplex.Length + 4] = "BPDU-DISABLED";
            sa_Link_State[sa_Speed_Duplex.Length + 5] = "UDLD-DISABLED";
            sa_Link_State[sa_Speed_Duplex.Length + 6] = "LINK-FLAPP-DISABLED";
            sa_Link_State[sa_Speed_Duplex.Length + 7] = "ERROR-COUNT-DISABLED";
            sa_Link_State[sa_Speed_Duplex.Length + 8] = "SFP-ERROR-DISABLED";
            sa_Link_State[sa_Speed_Duplex.Length + 9] = "RING-LOOP-DISABLED";
            sa_Link_State[sa_Speed_Duplex.Length + 10] = "DHCP-SNOOP-DISABLED";
            // Index 26, the last slot; adding a state requires raising the +12 in the array size
            // above.
            sa_Link_State[sa_Speed_Duplex.Length + 11] = "CLIENT-REMOVE-ALARM";

            // Keys are cast to ushort. Hashtable compares boxed keys with Equals, which also
            // checks the type, so a lookup must pass a ushort: a boxed int 1 does not match the
            // key (ushort)1.
            ht_Speed_Duplex = new System.Collections.Hashtable();
            // The speed/duplex codes are single bits, so a combined value such as 0x0003 matches
            // no key and the indexer returns null.
            ht_Speed_Duplex.Add((ushort)0x0001, sa_Speed_Duplex[0]); // Autoneg.
            ht_Speed_Duplex.Add((ushort)0x2000, sa_Speed_Duplex[1]); // Autoneg. / EEE
            ht_Speed_Duplex.Add((ushort)0x0200, sa_Speed_Duplex[2]); // ECO 10/100
            ht_Speed_Duplex.Add((ushort)0x0002, sa_Speed_Duplex[3]); // 10000 FDX
            ht_Speed_Duplex.Add((ushort)0x0004, sa_Speed_Duplex[4]); // 10000 HDX
            ht_Speed_Duplex.Add((ushort)0x4000, sa_Speed_Duplex[5]); // 2500 FDX
            ht_Speed_Duplex.Add((ushort)0x0008, sa_Speed_Duplex[6]); // 1000 FDX
            // 0x1000 is a speed code here, while the link-state codes added to the same table
            // below start at 0x1002.
            ht_Speed_Duplex.Add((ushort)0x1000, sa_Speed_Duplex[7]); // 1000 FDX (Autoneg. disabled)
            ht_Speed_Duplex.Add((ushort)0x0010, sa_Speed_Duplex[8]); // 1000 HDX
            ht_Speed_Duplex.Add((ushort)0x0020, sa_Speed_Duplex[9]); // 100 FDX
            ht_Speed_Duplex.Add((ushort)0x0040, sa_Speed_Duplex[10]); // 100 HDX
            ht_Speed_Duplex.Add((ushort)0x0080, sa_Speed_Duplex[11]); // 10 FDX
            ht_Speed_Duplex.Add((ushort)0x0100, sa_Speed_Duplex[12]); // 10 HDX 
            ht_Speed_Duplex.Add((ushort)0x0400, sa_Speed_Duplex[13]); // ECO 10/100 (Overtemp.)
            ht_Speed_Duplex.Add((ushort)0x0800, sa_Speed_Duplex[14]); // ECO 10/100 (Powersave)

            // Assigns the reference, not a copy: the Adds that follow also land in
            // ht_Speed_Duplex, which ends up with 27 entries.
            ht_Link_State = ht_Speed_Duplex;
            // The indices 15 to 26 are literal and equal sa_Speed_Duplex.Length + 0 to + 11 only
            // while sa_Speed_Duplex has 15 entries. None of the added keys clashes with a speed
            // code, which Add would reject.
            ht_Link_State.Add((ushort)0x0000, sa_Link_State[15]); // link down
            // Keys 0x1004 and 0x1005 are not added, so those codes yield null.
            ht_Link_State.Add((ushort)0x1002, sa_Link_State[16]); // ADMIN-DISABLED
            ht_Link_State.Add((ushort)0x1003, sa_Link_State[17]); // SECURITY-DISABLED
            ht_Link_State.Add((ushort)0x1006, sa_Link_State[18]); // LOOP-DISABLED
            ht_Link_State.Add((ushort)0x1007, sa_Link_State[19]); // BPDU-DISABLED
            ht_Link_State.Add((ushort)0x1008, sa_Link_State[20]); // UDLD-DISABLED
            ht_Link_State.Add((ushort)0x1009, sa_Link_State[21]); // LINK-FLAPP-DISABLED
            ht_Link_State.Add((ushort)0x100a, sa_Link_State[22]); // ERROR-COUNT-DISABLED
            ht_Link_State.Add((ushort)0x100b, sa_Link_State[23]); // SFP-ERROR-DISABLED
            ht_Link_State.Add((ushort)0x100c, sa_Link_State[24]); // RING-LOOP-DISABLED
            ht_Link_State.Add((ushort)0x100d, sa_Link_State[25]); // DHCP-SNOOP-DISABLED
            ht_Link_State.Add((ushort)0x100e, sa_Link_State[26]); // CLIENT-REMOVE-ALARM

            // Key i gives sa_eee_state[i], and the lookup must pass a byte, since the keys are
            // boxed bytes.
            ht_EEE_State = new Hashtable();
            ht_EEE_State.Add((byte)0x00, sa_eee_state[0]);
            ht_EEE_State.Add((byte)0x01, sa_eee_state[1]);
            ht_EEE_State.Add((byte)0x02, sa_eee_state[2]);
            ht_EEE_State.Add((byte)0x03, sa_eee_state[3]);
            ht_EEE_State.Add((byte)0x04, sa_eee_state[4]);

            // Each key is 1 << i for index i: 0x0001 gives index 0, "Disabled", and 0x8000 gives
            // index 15, "802.1X Supplicant with MD5".
            ht_Security_Typ_State = new System.Collections.Hashtable();
            ht_Security_Typ_State.Add((ushort)0x0001, sa_Security_Typ_State[0]);
            ht_Security_Typ_State.Add((ushort)0x0002, sa_Security_Typ_State[1]);
            ht_Security_Typ_State.Add((ushort)0x0004, sa_Security_Typ_State[2]);
            ht_Security_Typ_State.Add((ushort)0x0008, sa_Security_Typ_State[3]);
            ht_Security_Typ_State.Add((ushort)0x0010, sa_Security_Typ_State[4]);
            ht_Security_Typ_State.Add((ushort)0x0020, sa_Security_Typ_State[5]);
            ht_Security_Typ_State.Add((ushort)0x0040, sa_Security_Typ_State[6]);
            ht_Security_Typ_State.Add((ushort)0x0080, sa_Security_Typ_State[7]);
            ht_Security_Typ_State.Add((ushort)0x0100, sa_Security_Typ_State[8]);
            ht_Security_Typ_State.Add((ushort)0x0200, sa_Security_Typ_State[9]);
            ht_Security_Typ_State.Add((ushort)0x0400, sa_Security_Typ_State[10]);
            ht_Security_Typ_State.Add((ushort)0x0800, sa_Security_Typ_State[11]);
            ht_Security_Typ_State.Add((ushort)0x1000, sa_Security_Typ_State[12]);
            ht_Security_Typ_State.Add((ushort)0x2000, sa_Security_Typ_State[13]);
            ht_Security_Typ_State.Add((ushort)0x4000, sa_Security_Typ_State[14]);
            ht_Security_Typ_State.Add((ushort)0x8000, sa_Security_Typ_State[15]);

            ht_Trunking_Mode = new Hashtable();
            ht_Trunking_Mode.Add((byte)0x00, sa_Trunking_Mode[0]);
            ht_Trunking_Mode.Add((byte)0x01, sa_Trunking_Mode[1]);
            ht_Trunking_Mode.Add((byte)0x02, sa_Trunking_Mode[2]);
            ht_Trunking_Mode.Add((byte)0x03, sa_Trunking_Mode[3]);

            ht_TabPage_Port_Type = new Hashtable();
            ht_TabPage_Port_Type.Add((byte)0x00, sa_TabPage_Port_Type[0]);
            ht_TabPage_Port_Type.Add((byte)0x01, sa_TabPage_Port_Type[1]);
            ht_TabPage_Port_Type.Add((byte)0x02, sa_TabPage_Port_Type[2]);
            ht_TabPage_Port_Type.Add((byte)0x03, sa_TabPage_Port_Type[3]);
            ht_TabPage_Port_Type.Add((byte)0x04, sa_TabPage_Port_Type[4]);
            ht_TabPage_Port_Type.Add((byte)0x05, sa_TabPage_Port_Type[5]);
            ht_TabPage_Port_Type.Add((byte)0x06, sa_TabPage_Port_Type[6]);

            // Code 0x00 takes sa_PoE_Setup[4], not [0]. The bits 0x01, 0x02, 0x04 and 0x08 take
            // indices 0 to 3, and 0x10 to 0x80 take indices 5 to 8.
            ht_PoE_Setup = new Hashtable();
            // Auto-802.3af
            ht_PoE_Setup.Add((byte)0x01, sa_PoE_Setup[0]);
            // On, forced
            ht_PoE_Setup.Add((byte)0x02, sa_PoE_Setup[1]);
            // Off
            ht_PoE_Setup.Add((byte)0x04, sa_PoE_Setup[2]);
            // Off (overload/failure)
            ht_PoE_Setup.Add((byte)0x08, sa_PoE_Setup[3]);
            // no PoE adapter installed!
            ht_PoE_Setup.Add((byte)0x00, sa_PoE_Setup[4]);
            // Auto-802.3af&HP-ignore class
            ht_PoE_Setup.Add((byte)0x10, sa_PoE_Setup[5]);
            // Auto-802.3at&HP
            ht_PoE_Setup.Add((byte)0x20, sa_PoE_Setup[6]);
            // Off (Powersave mode)
            ht_PoE_Setup.Add((byte)0x40, sa_PoE_Setup[7]);
            // Auto-802.3bt
            ht_PoE_Setup.Add((byte)0x80, sa_PoE_Setup[8]);

            // The key equals the index, so code n gives sa_forwarding_state[n] and code 0 shows
            // NA.
            ht_forwarding_state = new System.Collections.Hashtable();
            ht_forwarding_state.Add((byte)0x00, sa_forwarding_state[0]);  // if supported return n/a
            ht_forwarding_state.Add((byte)0x01, sa_forwarding_state[1]);  // Disabled
            ht_forwarding_state.Add((byte)0x02, sa_forwarding_state[2]);  // Port Admin Disabled
            ht_forwarding_state.Add((byte)0x03, sa_forwarding_state[3]);  // Waiting for Link
            ht_forwarding_state.Add((byte)0x04, sa_forwarding_state[4]);  // Unsecure-VLAN
            ht_forwarding_state.Add((byte)0x05, sa_forwarding_state[5]);  // Port Authenticated - 802.1X or fix OK
            ht_forwarding_state.Add((byte)0x06, sa_forwarding_state[6]);  // SECURITY-DISABLED
            ht_forwarding_state.Add((byte)0x07, sa_forwarding_state[7]);  // LOOP-DISABLED
            ht_forwarding_state.Add((byte)0x08, sa_forwarding_state[8]);  // Auth.-Failure-VLAN
            ht_forwarding_state.Add((byte)0x09, sa_forwarding_state[9]);  // Security Warning
            ht_forwarding_state.Add((byte)0x0a, sa_forwarding_state[10]); // Authenticating - 802.1X pending
            ht_forwarding_state.Add((byte)0x0b, sa_forwarding_state[11]); // Waiting for MAC Address
            ht_forwarding_state.Add((byte)0x0c, sa_forwarding_state[12]); // RADIUS Server(s) down
            ht_forwarding_state.Add((byte)0x0d, sa_forwarding_state[13]); // BPDU-DISABLED
            ht_forwarding_state.Add((byte)0x0e, sa_forwarding_state[14]); // UDLD-DISABLED
            ht_forwarding_state.Add((byte)0x0f, sa_forwarding_state[15]); // LINK-FLAP-DISABLED
            ht_forwarding_state.Add((byte)0x10, sa_forwarding_state[16]); // ERROR-COUNT-DISABLED
            ht_forwarding_state.Add((byte)0x11, sa_forwarding_state[17]); // SFP-ERROR-DISABLED
            ht_forwarding_state.Add((byte)0x12, sa_forwarding_state[18]); // RING-LOOP-DISABLED
            ht_forwarding_state.Add((byte)0x13, sa_forwarding_state[19]); // DHCP-SNOOP-DISABLED

            // Plain int literals make these keys boxed int, unlike the byte and ushort keys
            // elsewhere in this class.
            ht_ReturnCodes = new Hashtable();
            ht_ReturnCodes.Add(0, "OK");
            ht_ReturnCodes.Add(1, "PingFailed");
            ht_ReturnCodes.Add(2, "TFTPFailed");
            ht_ReturnCodes.Add(3, "VerifyConfigFailed");
            ht_ReturnCodes.Add(4, "VerifyReleaseFailed");
            ht_ReturnCodes.Add(5, "AuthFailed");
            ht_ReturnCodes.Add(6, "EmptyFirmwareFile");
            ht_ReturnCodes.Add(7, "UserCanceled");
            ht_ReturnCodes.Add(8, "ResetCounterFailed");

            // The texts are literals here, not array entries, so they exist only in this table.
            ht_Rstp_port_state = new Hashtable();
            ht_Rstp_port_state.Add((byte)0x00, "-");
            ht_Rstp_port_state.Add((byte)0x01, "Disabled");
            ht_Rstp_port_state.Add((byte)0x02, "no Link");
            ht_Rstp_port_state.Add((byte)0x03, "Blocking");
            ht_Rstp_port_state.Add((byte)0x04, "Learning");
            ht_Rstp_port_state.Add((byte)0x05, "Fowarding");

            // Keys 2 to 4 use the same wording as sa_eee_state entries 2 to 4, but they are
            // separate literals, so changing one does not change the other.
            ht_Flow_control_state = new Hashtable();
            ht_Flow_control_state.Add((byte)0x00, "-");
            ht_Flow_control_state.Add((byte)0x01, "Disabled");
            ht_Flow_control_state.Add((byte)0x02, "no link");
            ht_Flow_control_state.Add((byte)0x03, "NOT ACTIVE");
            ht_Flow_control_state.Add((byte)0x04, "ACTIVE");
            ht_Flow_control_state.Add((byte)0x05, "ACTIVE-FORCED");

            // Keys 0x00 to 0x04 are classes 0 to 4, keys 0x08 to 0x0B are classes 5 to 8, and 0x05
            // to 0x07 hold non-class texts; e.g. code 0x09 gives "Class 6 / 60 W / {0}-Pairs".
            ht_Ieee_Power_Class = new Hashtable();
            // {0} is a composite-format placeholder: String.Format(text, 4) yields "Class 0 / 15 W
            // / 4-Pairs", while the texts at 0x05 to 0x07 have no placeholder and pass through
            // String.Format unchanged.
            ht_Ieee_Power_Class.Add((byte)0x00, "Class 0 / 15 W / {0}-Pairs");
            ht_Ieee_Power_Class.Add((byte)0x01, "Class 1 /  4 W / {0}-Pairs");
            ht_Ieee_Power_Class.Add((byte)0x02, "Class 2 /  7 W / {0}-Pairs");
            ht_Ieee_Power_Class.Add((byte)0x03, "Class 3 / 15 W / {0}-Pairs");
            ht_Ieee_Power_Class.Add((byte)0x04, "Class 4 / 30 W / {0}-Pairs");
            ht_Ieee_Power_Class.Add((byte)0x05, UNKNOWN);
            // The text is read from the global resources when the instance is created.
            ht_Ieee_Power_Class.Add((byte)0x06, Resources.ResourcesGlobal.TextDash);
            ht_Ieee_Power_Class.Add((byte)0x07, "Not supported");
            ht_Ieee_Power_Class.Add((byte)0x08, "Class 5 / 45 W / {0}-Pairs");
            ht_Ieee_Power_Class.Add((byte)0x09, "Class 6 / 60 W / {0}-Pairs");
            ht_Ieee_Power_Class.Add((byte)0x0A, "Class 7 / 75 W / {0}-Pairs");
            ht_Ieee_Power_Class.Add((byte)0x0B, "Class 8 / 90 W / {0}-Pairs");

            // Keys 0x00 and 0x01 give "Fixed" and "Learned"; from 0x02 on, each text starts with
            // MAC:, DOT1X: or BYPASS:.
            ht_sec_mac_addr_status = new Hashtable();
            ht_sec_mac_addr_status.Add((byte)0x00, "Fixed");
            ht_sec_mac_addr_status.Add((byte)0x01, "Learned");
            ht_sec_mac_addr_status.Add((byte)0x02, "MAC:Authen. via RADIUS");
            ht_sec_mac_addr_status.Add((byte)0x03, "DOT1X:Requesting Identity");
            ht_sec_mac_addr_status.Add((byte)0x04, "DOT1X:Authen. via RADIUS");
            ht_sec_mac_addr_status.Add((byte)0x05, "MAC:REJECTED BY RADIUS");
            ht_sec_mac_addr_status.Add((byte)0x06, "DOT1X:REJECTED BY RADIUS");
            ht_sec_mac_addr_status.Add((byte)0x07, "MAC:OK");
            ht_sec_mac_addr_status.Add((byte)0x08, "MAC:OK:Voice-VLAN");
            ht_sec_mac_addr_status.Add((byte)0x09, "DOT1X:OK");
            ht_sec_mac_addr_status.Add((byte)0x0A, "DOT1X:OK:Voice-VLAN");
            ht_sec_mac_addr_status.Add((byte)0x0B, "BYPASS:OK:VOICE");

            // Uses the same keys as ht_Security_Typ_State, so one code gives both captions: e.g.
            // 0x0400 gives "802.1X allow all MACs" there and "Dot1X-All" here.
            ht_short_Security_Typ_State = new Hashtable();
            ht_short_Security_Typ_State.Add((ushort)0x0001, sa_short_Security_Typ_State[0]);
            ht_short_Security_Typ_State.Add((ushort)0x0002, sa_short_Security_Typ_State[1]);
            ht_short_Security_Typ_State.Add((ushort)0x0004, sa_short_Security_Typ_State[2]);
            ht_short_Security_Typ_State.Add((ushort)0x0008, sa_short_Security_Typ_State[3]);
            ht_short_Security_Typ_State.Add((ushort)0x0010, sa_short_Security_Typ_State[4]);
            ht_short_Security_Typ_State.Add((ushort)0x0020, sa_short_Security_Typ_State[5]);
            ht_short_Security_Typ_State.Add((ushort)0x0040, sa_short_Security_Typ_State[6]);
            ht_short_Security_Typ_State.Add((ushort)0x0080, sa_short_Security_Typ_State[7]);
            ht_short_Security_Typ_State.Add((ushort)0x0100, sa_short_Security_Typ_State[8]);
            ht_short_Security_Typ_State.Add((ushort)0x0200, sa_short_Security_Typ_State[9]);
            ht_short_Security_Typ_State.Add((ushort)0x0400, sa_short_Security_Typ_State[10]);
            ht_short_Security_Typ_State.Add((ushort)0x0800, sa_short_Security_Typ_State[11]);
            ht_short_Security_Typ_State.Add((ushort)0x1000, sa_short_Security_Typ_State[12]);
            ht_short_Security_Typ_State.Add((ushort)0x2000, sa_short_Security_Typ_State[13]);
            ht_short_Security_Typ_State.Add((ushort)0x4000, sa_short_Security_Typ_State[14]);
            ht_short_Security_Typ_State.Add((ushort)0x8000, sa_short_Security_Typ_State[15]);
        }


        // strings:
        // initial manual:
        public static string NEXMANV3ManualGerman = RalreTra.Controller.Resources.Resources.NEXMANV3ManualGerman;
        /// <summary>
        /// Static, so the value is read from the resources once, on the first use of the class, and
        /// shared by every instance, unlike the tables that each TextDefines builds.
        /// </summary>
        public static string NEXMANV3ManualEnglish = RalreTra.Controller.Resources.Resources.NEXMANV3ManualEnglish;
        public static string NEXMANV3ManualFrench = RalreTra.Controller.Resources.Resources.NEXMANV3ManualFrench;

        // Manager manual:
        public static string MgmtV3ManualGerman = RalreTra.Controller.Resources.Resources.MgmtV3ManualGerman;
        /// <summary>
        /// Follows the same static, read-once rule as the initial-manual fields above.
        /// </summary>
        public static string MgmtV3ManualEnglish = RalreTra.Controller.Resources.Resources.MgmtV3ManualEnglish;
        public static string NexConV3ManualGerman = RalreTra.Controller.Resources.Resources.NexConV3ManualGerman;
        public static string NexConV3ManualEnglish = RalreTra.Controller.Resources.Resources.NexConV3ManualEnglish;

        /// <summary>
        /// Device list columns
        /// </summary>
        public static string[] DeviceListColumnNames = {"Check", "Device", Resources.ResourcesGlobal.ColumnAlarms, Resources.ResourcesGlobal.ColumnRedundancy, Resources.ResourcesGlobal.ColumnPoE, Resources.ResourcesGlobal.ColumnPowerConsumptionPoE, Resources.ResourcesGlobal.ColumnInputVoltagePoE, 
                             "IPv4 Address", 
                             "Active MAC Address",
                             "Name", "Location", "Description", "Type",  
                             "Mgmt Firmware Vers.", "Mgmt Hardware Vers.", 
                             Resources.ResourcesGlobal.ColumnVoiceVLAN, 
                             Resources.ResourcesGlobal.ColumnDefVLAN, 
                             Resources.ResourcesGlobal.ColumnUptime, 
                             Resources.ResourcesGlobal.ColumnLastSeen,
                             Resources.ResourcesGlobal.ColumnSerieNo,
                             Resources.ResourcesGlobal.ColumnDeviceMacAdress,
                             Resources.ResourcesGlobal.ColumnMcMacAdress,
                             Resources.ResourcesGlobal.ColumnCustomerRebootConfigSize, 
                             Resources.ResourcesGlobal.ColumnCustomerRebootConfigChecksum, 
                             Resources.ResourcesGlobal.ColumnCustomerDefaultConfigSize, 
                             Resources.ResourcesGlobal.ColumnCustomerDefaultConfigChecksum, 
                             Resources.ResourcesGlobal.ColumnMcFirmware, Resources.ResourcesGlobal.ColumnTotalBoots,
                             Resources.ResourcesGlobal.ColumnTpHeadPosition, Resources.ResourcesGlobal.ColumnPortVLAN,
                             Resources.ResourcesGlobal.ColumnPortSecuritySetup,
                            Resources.ResourcesGlobal.ColumnFirmwareUpdateVersionAndTime,
                             Resources.ResourcesGlobal.ColumnIPv6Address,
                             Resources.ResourcesGlobal.ColumnIPv6LinkLocalAddress,
                             Resources.ResourcesGlobal.ColumnLocalLoggingStateAndCount,
                             Resources.ResourcesGlobal.ColumnContact,
                             Resources.ResourcesGlobal.ColumnDomain,
                             Resources.ResourcesGlobal.ColumnRedundancyLoopProtection,
                             Resources.ResourcesGlobal.ColumnTPPortConnection,
                             Resources.ResourcesGlobal.ColumnCustomCounter,
                             Resources.ResourcesGlobal.ColumnBackupFirmwareVersion };

        /// <summary>
        /// Modi of getting a device name from Mgmt
        /// </summary>
        public enum MgtAgentGetName_Values
        {
            /// <summary>
            /// Base members take the implicit values 0 to 7 in declaration order. WITH_DOT variants
            /// are even and WITHOUT_DOT variants odd, so value 5 is name, location and contact with
            /// the MAC as plain hex.
            /// </summary>
            GET_NAME_CSV_MAC_ADRESS_WITH_DOT,                    // e.g.: "NEXUS_SFP+_3_10-GBit-6Ports,00:0C:13:03:33:90"
            GET_NAME_CSV_MAC_ADRESS_WITHOUT_DOT,                 // e.g.: "NEXUS_SFP+_3_10-GBit-6Ports,000C13033390"
            GET_NAME_LOCATION_CSV_MAC_ADRESS_WITH_DOT,           // e.g.: "NEXUS_SFP+_3_10-GBit-6Ports,Location,00:0C:13:03:33:90"
            GET_NAME_LOCATION_CSV_MAC_ADRESS_WITHOUT_DOT,        // e.g.: "NEXUS_SFP+_3_10-GBit-6Ports,Location,000C13033390"
            GET_NAME_LOCATION_CONTACT_CSV_MAC_ADRESS_WITH_DOT,   // e.g.: "NEXUS_SFP+_3_10-GBit-6Ports,Location,Contact,00:0C:13:03:33:90"
            GET_NAME_LOCATION_CONTACT_CSV_MAC_ADRESS_WITHOUT_DOT,   // e.g.: "NEXUS_SFP+_3_10-GBit-6Ports,Location,Contact,000C13033390"
            GET_NAME_LOCATION_CONTACT_DOMAIN_CSV_MAC_ADRESS_WITH_DOT, // e.g.: "NEXUS_SFP+_3_10-GBit-6Ports,Location,Contact,Domain,00:0C:13:03:33:90"
            /// <summary>
            /// Highest base value, 7. A format added after it takes 8, while one inserted earlier
            /// shifts every later value.
            /// </summary>
            GET_NAME_LOCATION_CONTACT_DOMAIN_CSV_MAC_ADRESS_WITHOUT_DOT, // e.g.: "NEXUS_SFP+_3_10-GBit-6Ports,Location,Contact,Domain,000C13033390"

            // The names the master copy uses: Device = MAC with colons, MAC = plain hex.
            GetName_Method_File_Device_Name = GET_NAME_CSV_MAC_ADRESS_WITH_DOT,
            /// <summary>
            /// Each alias shares its base member's value. Because several names share one value,
            /// ToString on that value may return any of them, so compare values rather than names.
            /// </summary>
            GetName_Method_File_MAC_Name = GET_NAME_CSV_MAC_ADRESS_WITHOUT_DOT,
            GetName_Method_File_Device_Name_Location = GET_NAME_LOCATION_CSV_MAC_ADRESS_WITH_DOT,
            GetName_Method_File_MAC_Name_Location = GET_NAME_LOCATION_CSV_MAC_ADRESS_WITHOUT_DOT,
            GetName_Method_File_Device_Name_Location_Contact = GET_NAME_LOCATION_CONTACT_CSV_MAC_ADRESS_WITH_DOT,
            GetName_Method_File_MAC_Name_Location_Contact = GET_NAME_LOCATION_CONTACT_CSV_MAC_ADRESS_WITHOUT_DOT,
            GetName_Method_File_Device_Name_Location_Contact_Domain = GET_NAME_LOCATION_CONTACT_DOMAIN_CSV_MAC_ADRESS_WITH_DOT,
            GetName_Method_File_MAC_Name_Location_Contact_Domain = GET_NAME_LOCATION_CONTACT_DOMAIN_CSV_MAC_ADRESS_WITHOUT_DOT,
            // The names the Agent tab uses: no suffix = MAC with colons, Normal = plain hex.
            GetName = GET_NAME_CSV_MAC_ADRESS_WITH_DOT,
            /// <summary>
            /// GetName and GetName_Method_File_Device_Name are equal, so they are interchangeable
            /// in comparisons. A switch that uses both as case labels fails to compile because the
            /// case values are duplicates.
            /// </summary>
            GetNameNormal = GET_NAME_CSV_MAC_ADRESS_WITHOUT_DOT,
            GetName_Location = GET_NAME_LOCATION_CSV_MAC_ADRESS_WITH_DOT,
            GetName_LocationNormal = GET_NAME_LOCATION_CSV_MAC_ADRESS_WITHOUT_DOT,
            GetName_Location_Contact = GET_NAME_LOCATION_CONTACT_CSV_MAC_ADRESS_WITH_DOT,
            GetName_Location_ContactNormal = GET_NAME_LOCATION_CONTACT_CSV_MAC_ADRESS_WITHOUT_DOT,
            GetName_Location_Contact_Domain = GET_NAME_LOCATION_CONTACT_DOMAIN_CSV_MAC_ADRESS_WITH_DOT,
            GetName_Location_Contact_DomainNormal = GET_NAME_LOCATION_CONTACT_DOMAIN_CSV_MAC_ADRESS_WITHOUT_DOT
        }
    }
}
