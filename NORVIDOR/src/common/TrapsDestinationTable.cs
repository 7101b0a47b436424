/*
 * Builds a fixed array of 29 trap entries for a device, with each entry's enabled flag derived
 * from the device's capability masks and firmware version. The constructor first builds a table
 * that ranks trap types by their enum order, and only then fills the array, because each entry
 * reads its Order from that table. At the end, a device without the general trap capability has
 * every entry disabled.
 */
using System;
using System.Collections;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Utils;
using Global = RalreTra.Controller.Utils.Global;

namespace NORVIDOR.common
{
    public class TrapsDestinationTable
    {
        /// <summary>
        /// The array size must equal the number of entries InitTable writes: an extra entry throws
        /// IndexOutOfRangeException, and an unfilled slot would throw NullReferenceException in the
        /// final disable loop.
        /// </summary>
        private TrapsDestination[] _table;
        Cfg_Cap cfg_Cap;
        Hashtable htOrder;

        public TrapsDestinationTable(Cfg_Cap cfg_Cap)
        {
            this.cfg_Cap = cfg_Cap;
            _table = new TrapsDestination[29];
            // Must run before InitTable, because every TrapsDestination constructor reads htOrder.
            CreateTrapOrderTable();
            InitTable();
        }

        /// <summary>
        /// Erstellt eine Hashtable mit der sortierten Reihenfolge der Traps
        /// </summary>
        private void CreateTrapOrderTable()
        {
            htOrder = new Hashtable();
            int iCount = 0;

            // Enum.GetValues yields values sorted by magnitude, and values of zero or less are
            // skipped, so values 0, 1, 2 and 5 map to positions 0, 1 and 2 for 1, 2 and 5. If two
            // enum names share a value, Add throws ArgumentException.
            foreach (Trap_Dest_t.Traps_Type type in Enum.GetValues(typeof(Trap_Dest_t.Traps_Type)))
                if (type > 0)
                    htOrder.Add((uint)type, iCount++);
        }
                
        /// <summary>
        /// Zugriff auf die Tabelle der Traps.
        /// </summary>
        public TrapsDestination[] Table
        {
            get
            {
                return _table;
            }
        }

        /// <summary>
        /// Erstellt die Tabelle mit den Traps.
        /// </summary>
        private void InitTable()
        {
            int i = 0;
            // Array index follows the order of these calls, while Order follows the enum ranking,
            // so the two can differ.
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_COLD_ST, "Cold Start",  true,htOrder);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_LINK_UP, "Link Up", true, htOrder);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_LINK_DOWN, "Link Down", true, htOrder);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_LINK_CHANGE, "Link Change",  true,htOrder);

            // Internal Voltage Failure
            bool bEnabled = (this.cfg_Cap.Global_Cap_FW_Version >= 355);
            // Firmware version 355 or higher enables the entry; 354 leaves it disabled.
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_INTERNAL_VOLTAGE_FAILURE, "Internal Voltage Failure", bEnabled, htOrder);

            // Temperatur Trap
            bEnabled = ((this.cfg_Cap.Global_Cap_2 & (int)Global.CAP2.UTEMPSENSOR_OPERATION) != (int)Global.CAP2.UTEMPSENSOR_OPERATION);
            // Inverted test: the entry is enabled only when the temperature-sensor bit is absent
            // from Global_Cap_2. If the mask contains the bit, the masked value equals the flag
            // and the result is false.
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_TEMP_F, "Temperature Failure", bEnabled, htOrder);

            // New MAC
            bEnabled = true;
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_NEW_MAC, "New MAC Address", bEnabled, htOrder);

            // Port Error Counter
            bEnabled = true;
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_ERR_COUNTER, "Port Error Counter Failure", bEnabled, htOrder);

            // Port Bcast
            bEnabled = ((this.cfg_Cap.Global_Cap_2 & (int)Global.CAP2.UPORT_BCAST) != (int)Global.CAP2.UPORT_BCAST);
            // Also inverted: a set broadcast bit in Global_Cap_2 disables this entry.
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_PORT_BCAST_THRESHOLD, "Port Bcast Failure", bEnabled, htOrder);

            // Port Looptrap
            bEnabled = true;
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_PORT_LOOP_DETECTED_THRESHOLD, "Port Loop Detected", bEnabled, htOrder);

            // Port error disabled
            bEnabled = Checks.IsInBit((uint)this.cfg_Cap.Global_Cap_9, (uint)Global.CAP9.TRAP_REASONCODE);
            // Unlike the mask comparisons, this and the later entries take their flag from
            // Checks.IsInBit on the named capability word.
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_PORT_ERROR_DISABLED_INFO, "Port Error Disabled", bEnabled, htOrder);

            // Authentication Trap
            bEnabled = true;
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_AUTH_F, "Management Authentication Info", bEnabled, htOrder);

            // Config Change Trap
            bEnabled = Checks.IsInBit((uint)this.cfg_Cap.Global_Cap_7, (uint)Global.CAP7.TRAP_CFG_CHANGED);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_CFG_CHANGED, "Configuration Changed Info", bEnabled, htOrder);

            // Portsecurity Trap
            bEnabled = true;
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_PORTSECURITY_F, "Portsecurity Failure", bEnabled, htOrder);

            // Radius Authentication Trap
            bEnabled = ((this.cfg_Cap.Global_Cap & (int)Global.CAP.RADIUS_CLIENT) == (int)Global.CAP.RADIUS_CLIENT);
            // The masked value must equal the whole RADIUS_CLIENT flag. bEnabled is not reassigned
            // before the next entry, so the RADIUS port-blocked trap carries this same flag.
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_RADIUS_MAN_AUTHEN, "Radius Management Authentication Info", bEnabled, htOrder);

            // Radius Port Security
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_RADIUS_PORT_BLOCKED, "Radius Portsecurity Reject", bEnabled, htOrder);

            // Poe Trap
            bEnabled = ((this.cfg_Cap.Global_Cap & (int)Global.CAP.POE) == (int)Global.CAP.POE);
            // The one PoE capability test sets all three PoE entries.
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_SWITCH_POE_FAILURE, "Switch PoE Voltage Failure", bEnabled, htOrder);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_SWITCH_POE_OVERLOAD, "Switch PoE Overload", bEnabled, htOrder);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_PORT_POE_OVERLOAD, "Port PoE Overload", bEnabled, htOrder);

            // Industrial Alarm
            bEnabled = ((this.cfg_Cap.Global_Cap & (int)Global.CAP.Subfunction_Int_Alarm) == (int)Global.CAP.Subfunction_Int_Alarm)
                      || Checks.IsInBit((uint)this.cfg_Cap.Global_Cap_9, (uint)Global.CAP9.WIZARD_INT_ALARM)
                      || Checks.IsInBit((uint)this.cfg_Cap.Global_Cap_11, (uint)Global.CAP11.TRAP_INT_ALARM);
            // Either industrial alarm entry is enabled when any one of the three capability
            // sources reports support.
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_INDUSTRIAL_ALARM_M1, "Industrial Alarm M1", bEnabled, htOrder);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_INDUSTRIAL_ALARM_M2, "Industrial Alarm M2", bEnabled, htOrder);

            // Function Input Alarm (FSM)   
            bEnabled = Checks.IsInBit((uint)this.cfg_Cap.Global_Cap_7, (uint)Global.CAP7.TRAP_FSM);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_FSM_INPUT_ALARM, "Function Input Alarm", bEnabled, htOrder);

            // Port State Change
            bEnabled = Checks.IsInBit((uint)this.cfg_Cap.Global_Cap_10, (uint)Global.CAP10.TRAP_PORT_STATE_CHANGE);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_PORT_STATE_CHANGE, "Port State Changed", bEnabled, htOrder);

            // RSTP Traps
            bEnabled = Checks.IsInBit((uint)this.cfg_Cap.Global_Cap, (uint)Global.CAP.RSTP);
            // Both RSTP entries share the flag from the RSTP bit in Global_Cap.
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_RSTP_NEW_ROOT, "RSTP New Root", bEnabled, htOrder);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_RSTP_TC, "RSTP Topology Change", bEnabled, htOrder);

            // TFTP Traps
            bEnabled = Checks.IsInBit((uint)this.cfg_Cap.Global_Cap_3, (uint)Global.CAP3.TFTP_FW_LOAD);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_TFTP_MSG_AVAILABLE, "TFTP Message", bEnabled, htOrder);

            // SFP Traps
            bEnabled = Checks.IsInBit((uint)this.cfg_Cap.Global_Cap_3, (uint)Global.CAP3.SFP); 
            // The &= requires the SFP capability bit and firmware 357 or higher; for example,
            // version 356 disables the entry even when the bit is set.
            bEnabled &= (this.cfg_Cap.Global_Cap_FW_Version >= 357);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_SFP_EVENT, "SFP Event", bEnabled, htOrder);

            // Client Remove
            bEnabled = Checks.IsInBit((uint)this.cfg_Cap.Global_Cap_5, (uint)Global.CAP5.SUBFUNCTION_CLIENT_REMOVE);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_CLIENTREMOVE, "Client Remove Alarm", bEnabled, htOrder);

            // Internal Managment Warning
            bEnabled = Checks.IsInBit((uint)this.cfg_Cap.Global_Cap_6, (uint)Global.CAP6.INTERNAL_MNGMT_WARNING);
            _table[i++] = new TrapsDestination((uint)Trap_Dest_t.Traps_Type.SNMPD_TRAP_INT_MNGMT_WARNING_Alarm, "Internal Management Warning", bEnabled, htOrder);

            #region Disable the whole table, if the device does not support traps
            // Overrides every per-entry flag computed above when the TRAP bit is missing from
            // Global_Cap, so the table's size and titles stay the same.
            if ((cfg_Cap.Global_Cap & (int)Global.CAP.TRAP) != (int)Global.CAP.TRAP)
                for (int l = 0; l < _table.Length; l++)
                    _table[l].Enabled = false;
            #endregion
        }
    }
}
