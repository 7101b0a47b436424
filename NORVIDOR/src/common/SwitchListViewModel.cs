/*
 * Wraps one switch's SwitchlistObject for a switch list view, turning its raw state codes into
 * display text and remembering the previous value of key fields as tooltips when polling changes
 * them. Construction and every update run through UpdateFromSwitchListObjectInternal: it adopts or
 * merges the incoming object, chooses a source per column by client-server mode, online state and
 * FilledBy, and then snapshots fallback values through RefreshSavedValues for later offline fills.
 * UpdateFromSwitchListObject and UpdateFromSwitchStatus merge new data into the held object under
 * a lock on that instance before refilling. The ping path runs Ping, then PingSwitch (UDP status
 * query, optional IPv4 retry in dual-stack, then plain pings), then ReportPingResultToGui, which
 * rewrites FilledBy, IsOnline and address fields on the held object. Setters record tooltips only
 * while _suppressChangeFlags is false, which the internal fill turns on for new or offline
 * switches and always clears in its finally block.
 */
using AutoMapper;
using GalaSoft.MvvmLight;
using NORVIDOR.common;
using NORVIDOR.utils;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Net;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;
using NLog;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace NORVIDOR.common {

	/// <summary>
	/// Row model for a single switch. Most display properties are plain strings that the fill logic
	/// computes. Check, FirmwareUpdate, FirmwareUpdateRunning and IsFlashing pass straight through
	/// to SwitchlistObject, so the instance must be filled before they are touched. Category and
	/// MaintenanceMode guard against a null object.
	/// </summary>
	[Serializable]
	public class SwitchListViewModel {
		/// <summary>
		/// Signature of the static CheckedChanged event. Handlers receive the row whose Check flag
		/// changed as sender, with empty event args.
		/// </summary>
		public delegate void CheckedChangedEventHandler(object sender, EventArgs e);
		#region Private Members

		/// <summary>
		/// Backing fields for properties whose setters compare the old value and record it as a
		/// tooltip before overwriting it.
		/// </summary>
		private string _activeMacAddress;
		private string _alarms;
		private string _contact;
		private string _description;
		private string _device;
		private string _ipv4Address;
		private string _location;
		private string _mcMacAddress;
		private string _customerRebootConfigSize;
		private string _customerRebootConfigChecksum;
		private string _customerDefaultConfigSize;
		private string _customerDefaultConfigChecksum;
		private string _mc_fw_version;
		private string _mgmtFirmwareVers;
		private string _name;
		private string _redundancyDetails;
		/// <summary>
		/// Fields prefixed _saved hold the snapshot that FillSavedValues takes from the last filled
		/// object. Outside client-server mode, an offline switch shows these in place of live
		/// values.
		/// </summary>
		private string _savedActiveLinks;
		private string _savedContact;
		private string _savedDefVlan;
		private string _savedDeviceMacAddress;
		private string _savedDomain;
		private string _savedIPv6Address;
		private string _savedIPv6LinkLokalAddress;
		private string _savedLocalLog;
		private string _savedMcMacAddress;
		private string _savedPoe;
		private string _savedPortDefaultVoiceVlaNs;
		private string _savedPortSecuritySetup;
		private string _savedRedundancy;
		private string _savedRedundancyDetails;
		private string _savedSerieNo;
		private string _savedTimeScheduledFirmwareUpdate;
		private string _savedTotalBoots;
		private string _savedTpHeadPosition;
		private string _savedVoiceVlan;
		private string _savedCustomerRebootConfigSize;
		private string _savedCustomerRebootConfigChecksum;
		private string _savedCustomerDefaultConfigSize;
		private string _savedCustomerDefaultConfigChecksum;
		private string _savedMc_fw_version;
		/// <summary>
		/// True only while UpdateFromSwitchListObjectInternal runs for a new or offline switch. It
		/// stops setters from recording the values being loaded as changes.
		/// </summary>
		private bool _suppressChangeFlags;
		private string _timeScheduledFirmwareUpdate;
		private string _totalBoots;
		private string _firmwareBackupVersion;
		private string _savedFirmwareBackupVersion;
		private string _cliScriptFileSize;
		private string _cliScriptFileChecksum;
		private string _savedCliScriptFileSize;
		private string _savedCliScriptFileChecksum;
		/// <summary>
		/// Keyed by property name as produced by nameof. Each entry holds the formatted tooltip for
		/// that property's last replaced value.
		/// </summary>
		private readonly Dictionary<string, string> _changedValueTooltips = new Dictionary<string, string>();

		#endregion

		#region C'TORS

		/// <summary>
		/// Leaves SwitchlistObject null. Callers such as CreateFromSwitchlistObject must fill the
		/// row before any pass-through property or update method is used.
		/// </summary>
		public SwitchListViewModel() {
		}

		/// <summary>
		/// Uses the object's own IsOnline flag as the online state for the first fill.
		/// </summary>
		public SwitchListViewModel(SwitchlistObject switchListObject, int? switchListId = null) {
			FillFromSwitchlistObject(switchListObject, switchListObject.IsOnline, switchListId);
		}

		#endregion

		#region Events

		/// <summary>
		/// Static, so one subscription receives Check changes from every row. The sender identifies
		/// which row raised it.
		/// </summary>
		public static event CheckedChangedEventHandler CheckedChanged;

		private void OnCheckedChanged() {
			// Copying the delegate to a local means a handler removed between the null check and
			// the call cannot cause a null invocation.
			var handler = CheckedChanged;
			if (handler != null) handler(this, EventArgs.Empty);
		}

		#endregion

		#region Public Properties
		private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

		public SwitchlistObject SwitchlistObject { get; private set; }

		public int Id { get; set; }

		public bool IsOnline { get; private set; }

		public bool HasBeenUpdated { get; private set; }

		/// <summary>
		/// Raises CheckedChanged only when the stored flag actually changes, so assigning the same
		/// value is silent.
		/// </summary>
		public bool Check {
			get { return SwitchlistObject.Check; }
			set {
				if (SwitchlistObject.Check != value) {
					SwitchlistObject.Check = value;
					OnCheckedChanged();
				}
			}
		}

		public string Device {
			get { return _device ?? string.Empty; }
			set { _device = value; }
		}

		/// <summary>
		/// In maintenance mode the maintenance text replaces the alarm value, with any non-empty
		/// alarm appended in parentheses, e.g. "3" becomes "&lt;maintenance text&gt; (3)".
		/// Otherwise the raw value is returned and may be null.
		/// </summary>
		public string Alarms {
			get {
				if (MaintenanceMode) {
					if (!string.IsNullOrEmpty(_alarms))
						return string.Format("{0} ({1})", ResourcesGlobal.Maintenance, _alarms);
					return ResourcesGlobal.Maintenance;
				}
				return _alarms;
			}
			set { _alarms = value; }
		}

		public string Redundancy { get; set; }

		public string PoE { get; set; }

		public string PowerConsumptionPoE { get; set; }

		public string InputVoltagePoE { get; set; }

		public bool InputVoltageStatePoE { get; set; }

		/// <summary>
		/// The placeholder check runs only when the address actually changes. Assigning the same
		/// string again does not reapply it.
		/// </summary>
		public string IPv4Address {
			get { return _ipv4Address ?? string.Empty; }
			set {
				if (_ipv4Address != value) {
					_ipv4Address = value;
					FillPropertiesIfIpIsFixedIpAddress();
				}
			}
		}
		
		/// <summary>
		/// Same pattern as the other tracked properties: the value about to be replaced goes to
		/// AddNewTooltipValueIfNecessary first, so the tooltip shows what the column showed before.
		/// </summary>
		public string ActiveMacAddress {
			get { return _activeMacAddress ?? string.Empty; }
			set {
				if (_activeMacAddress != value) {
					AddNewTooltipValueIfNecessary(nameof(ActiveMacAddress), _activeMacAddress);
					_activeMacAddress = value;
				}
			}
		}

		public string Name {
			get { return _name ?? string.Empty; }
			set {
				if (_name != value) {
					AddNewTooltipValueIfNecessary(nameof(Name), _name);
					_name = value;
				}
			}
		}

		public string Location {
			get { return _location ?? string.Empty; }
			set {
				if (_location != value) {
					AddNewTooltipValueIfNecessary(nameof(Location), _location);
					_location = value;
				}
			}
		}

		public string Description {
			get { return _description ?? string.Empty; }
			set {
				if (_description != value) {
					AddNewTooltipValueIfNecessary(nameof(Description), _description);
					_description = value;
				}
			}
		}

		public int Type { get; set; }

		public string MgmtFirmwareVers {
			get { return _mgmtFirmwareVers ?? string.Empty; }
			set {
				if (_mgmtFirmwareVers != value) {
					AddNewTooltipValueIfNecessary(nameof(MgmtFirmwareVers), _mgmtFirmwareVers);
					_mgmtFirmwareVers = value;
				}
			}
		}

		public string MgmtHardwareVers { get; set; }

		public string VoiceVLAN { get; set; }

		public string DefVLAN { get; set; }

		public string Uptime { get; set; }

		public string LastSeen { get; set; }

		public string SerieNo { get; set; }

		public string DeviceMACAddress { get; set; }

		/// <summary>
		/// Unlike Name or Location, this getter and the tracked getters after it return null rather
		/// than an empty string when no value is set.
		/// </summary>
		public string McMACAddress {
			get { return _mcMacAddress; }
			set {
				if (_mcMacAddress != value) {
					AddNewTooltipValueIfNecessary(nameof(McMACAddress), _mcMacAddress);
					_mcMacAddress = value;
				}
			}
		}

		public string CustomerRebootConfigSize {
			get { return _customerRebootConfigSize; }
			set {
				if (_customerRebootConfigSize != value) {
					AddNewTooltipValueIfNecessary(nameof(CustomerRebootConfigSize), _customerRebootConfigSize);
					_customerRebootConfigSize = value;
				}
			}
		}
		
		public string CustomerRebootConfigChecksum {
			get { return _customerRebootConfigChecksum; }
			set {
				if (_customerRebootConfigChecksum != value) {
					AddNewTooltipValueIfNecessary(nameof(CustomerRebootConfigChecksum), _customerRebootConfigChecksum);
					_customerRebootConfigChecksum = value;
				}
			}
		}

		public string CustomerDefaultConfigSize {
			get { return _customerDefaultConfigSize; }
			set {
				if (_customerDefaultConfigSize != value) {
					AddNewTooltipValueIfNecessary(nameof(CustomerDefaultConfigSize), _customerDefaultConfigSize);
					_customerDefaultConfigSize = value;
				}
			}
		}
		
		public string CustomerDefaultConfigChecksum {
			get { return _customerDefaultConfigChecksum; }
			set {
				if (_customerDefaultConfigChecksum != value) {
					AddNewTooltipValueIfNecessary(nameof(CustomerDefaultConfigChecksum), _customerDefaultConfigChecksum);
					_customerDefaultConfigChecksum = value;
				}
			}
		}
		
		public string MCFirmware {
			get { return _mc_fw_version; }
			set {
				if (_mc_fw_version != value) {
					AddNewTooltipValueIfNecessary(nameof(MCFirmware), _mc_fw_version);
					_mc_fw_version = value;
				}
			}
		}

		/// <summary>
		/// Keeps TotalBootsValue in step with the text. For example "42" gives 42, while "abc",
		/// empty or null give null. Because the parse runs only on change, an unchanged string
		/// leaves the number as it was.
		/// </summary>
		public string TotalBoots {
			get { return _totalBoots; }
			set {
				if (_totalBoots != value) {
					AddNewTooltipValueIfNecessary(nameof(TotalBoots), _totalBoots);
					_totalBoots = value;
					if (!string.IsNullOrEmpty(_totalBoots)) {
						int i;
						if (int.TryParse(TotalBoots, out i))
							TotalBootsValue = i;
						else
							TotalBootsValue = null;
					}
					else
						TotalBootsValue = null;
				}
			}
		}

		/// <summary>
		/// Numeric form of TotalBoots, set only through the TotalBoots setter.
		/// </summary>
		public int? TotalBootsValue { get; private set; }

		public string TPHeadPosition { get; set; }

		public string PortDefaultVoiceVLANs { get; set; }

		public string PortSecuritySetup { get; set; }

		public string TimeScheduledFirmwareUpdate {
			get { return _timeScheduledFirmwareUpdate; }
			set {
				if (_timeScheduledFirmwareUpdate != value) {
					AddNewTooltipValueIfNecessary(nameof(TimeScheduledFirmwareUpdate), _timeScheduledFirmwareUpdate);
					_timeScheduledFirmwareUpdate = value;
				}
			}
		}

		public string IPv6Address { get; set; }

		public string IPv6LinkLokalAddress { get; set; }

		public string LocalLog { get; set; }

		public string Contact {
			get { return _contact; }
			set {
				if (_contact != value) {
					AddNewTooltipValueIfNecessary(nameof(Contact), _contact);
					_contact = value;
				}
			}
		}

		public string Domain { get; set; }
		
		public string RedundancyDetails {
			get { return _redundancyDetails; }
			set {
				if (_redundancyDetails != value) {
					AddNewTooltipValueIfNecessary(nameof(RedundancyDetails), _redundancyDetails);
					_redundancyDetails = value;
				}
			}
		}

		public string ActiveLinks { get; set; }

		public string CustomCounter { get; set; }

		/// <summary>
		/// Stored on SwitchlistObject rather than in this row, so replacing the object (as
		/// UpdateFromViewModel and ReportPingResultToGui do) also changes what this property
		/// returns.
		/// </summary>
		public string FirmwareUpdate {
			get { return SwitchlistObject.FirmwareUpdateStatus; }
			set { SwitchlistObject.FirmwareUpdateStatus = value; }
		}

		public bool FirmwareUpdateRunning {
			get { return SwitchlistObject.FirmwareUpdateRunning; }
			set { SwitchlistObject.FirmwareUpdateRunning = value; }
		}

		public bool IsFlashing {
			get { return SwitchlistObject.IsFlashing; }
			set { SwitchlistObject.IsFlashing = value; }
		}

		/// <summary>
		/// Null-safe: returns an empty string when no object or no category exists. Writes are
		/// dropped when there is no object and skipped when the value is unchanged.
		/// </summary>
		public string Category {
			get {
				if (SwitchlistObject != null && SwitchlistObject.Category != null)
					return SwitchlistObject.Category;
				return string.Empty;
			}
			set {
				if (SwitchlistObject != null && SwitchlistObject.Category != value)
					SwitchlistObject.Category = value;
			}
		}

		public FilledByValues FilledBy { get; private set; }

		/// <summary>
		/// Reads false and ignores writes until an object is held, so Alarms and HasAlarms work on
		/// an unfilled row.
		/// </summary>
		public bool MaintenanceMode {
			get {
				if (SwitchlistObject == null)
					return false;
				return SwitchlistObject.MaintenanceMode;
			}
			set {
				if (SwitchlistObject == null)
					return;
				SwitchlistObject.MaintenanceMode = value;
			}
		}

		public bool HasAlarms {
			get {
				// Counts as an alarm only if the text is non-empty, does not contain the
				// maintenance text, and is neither the ping-only text nor "0". For example "2" is
				// true, while "<maintenance text> (2)" is false because of the Contains test.
				return !string.IsNullOrEmpty(Alarms) && !Alarms.Contains(ResourcesGlobal.Maintenance) && Alarms != ResourcesGlobal.Text_Ping_only && Alarms != "0";
			}
		}

		public bool Blink { get; set; }

		public string BackupFirmwareVersion {
			get { return _firmwareBackupVersion ?? string.Empty; }
			set {
				if (_firmwareBackupVersion != value) {
					AddNewTooltipValueIfNecessary(nameof(BackupFirmwareVersion), _firmwareBackupVersion);
					_firmwareBackupVersion = value;
				}
			}
		}

		public string CliScriptFileSize {
			get { return _cliScriptFileSize; }
			set {
				if (_cliScriptFileSize != value) {
					AddNewTooltipValueIfNecessary(nameof(CliScriptFileSize), _cliScriptFileSize);
					_cliScriptFileSize = value;
				}
			}
		}

		public string CliScriptFileChecksum {
			get { return _cliScriptFileChecksum; }
			set {
				if (_cliScriptFileChecksum != value) {
					AddNewTooltipValueIfNecessary(nameof(CliScriptFileChecksum), _cliScriptFileChecksum);
					_cliScriptFileChecksum = value;
				}
			}
		}

		public string Temperature { get; set; }

		public bool Temperature_State { get; set; }

		public bool IsNew { get; set; }

		#endregion

		#region Private Methods

		/// <summary>
		/// Writes the backing fields directly instead of going through the setters, so these
		/// placeholders never create change tooltips. For an address equal to
		/// Resources.FixedIPAddress, the name-like fields become "Fixed IP", Type becomes -1, the
		/// hardware version becomes "-1" and alarms are cleared.
		/// </summary>
		private void FillPropertiesIfIpIsFixedIpAddress() {
			if (IPv4Address != Resources.FixedIPAddress)
				return;

			_activeMacAddress = "Fixed IP";
			_name = "Fixed IP";
			_description = "Fixed IP";
			_mgmtFirmwareVers = "Fixed IP";
			Type = -1;
			MgmtHardwareVers = "-1";
			_alarms = string.Empty;
		}

		/// <summary>
		/// Central fill routine used by every constructor and update path. Returns silently on a
		/// null object. Any exception is logged and swallowed, so a failure leaves whichever
		/// properties were already set and skips the saved-value refresh.
		/// </summary>
		private void UpdateFromSwitchListObjectInternal(SwitchlistObject switchlistObject, bool isOnline, bool newSwitch, int? switchListId = null) {
			if (switchlistObject == null)
				return;

			try {
				// New or offline fills load baseline values rather than polled changes, so tooltip
				// recording is switched off for them.
				_suppressChangeFlags = newSwitch || !isOnline;

				// The first fill adopts the caller's instance by reference. Later fills copy into
				// the held instance with AutoMapper, so anyone holding that reference sees the new
				// data. The lock is on the same instance that UpdateFromSwitchStatus and
				// ReportPingResultToGui lock.
				if (SwitchlistObject == null)
					SwitchlistObject = switchlistObject;
				else {
					lock (SwitchlistObject)
						Mapper.Map(switchlistObject, SwitchlistObject);
				}

				Id = SwitchlistObject.Id;
				IsOnline = isOnline;
				FilledBy = SwitchlistObject.FilledBy;
				IsFlashing = SwitchlistObject.IsFlashing;
				IsNew = SwitchlistObject.IsNew;

				// Goes through the setter, which may write fixed-IP placeholders. For fills that
				// continue past the ping-only return, the Name, Description, Type and firmware
				// assignments further down replace them.
				IPv4Address = SwitchlistObject.IpAddress;

				Device = SwitchlistObject.GetSwitchTypeText();

				#region Fill Alarms
				// A known switch that is offline always shows the offline text. New or online
				// switches show the numeric alarm count for TelnetFirmware and SnmpMc (e.g. 3
				// becomes "3"), a fixed text for PingOnly or Offline, and an empty string for any
				// other source.
				if (!IsOnline && !newSwitch) {
					Alarms = ResourcesGlobal.Offline;
				}
				else {
					switch (FilledBy) {
						case FilledByValues.TelnetFirmware:
						case FilledByValues.SnmpMc:
							Alarms = SwitchlistObject.Alarms.ToString(CultureInfo.InvariantCulture);
							break;
						case FilledByValues.PingOnly:
							Alarms = ResourcesGlobal.Text_Ping_only;
							break;
						case FilledByValues.Offline:
							Alarms = ResourcesGlobal.Offline;
							break;
						default:
							Alarms = string.Empty;
							break;
					}
				}
				#endregion
				
				//if All values must be resetted, because no switch answer to the request, leave the method
				if (FilledBy == FilledByValues.PingOnly)
					return;

				#region Fill Redundancy
				// Every column below follows the same precedence. In client-server mode the value
				// always comes from the object. Otherwise an offline switch shows its saved
				// snapshot, a switch filled by TelnetFirmware, SnmpMc or SnmpDm shows live data,
				// and any other source shows an empty string or "?".
				if (Globals.ClientServer) {
					if (FilledBy == FilledByValues.PingOnly)
						Redundancy = "?";
					else
						Redundancy = GetRedundancy(SwitchlistObject);
				}
				else if (!IsOnline)
					Redundancy = _savedRedundancy;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					Redundancy = GetRedundancy(SwitchlistObject);
				else if (FilledBy == FilledByValues.PingOnly)
					Redundancy = "?";
				else
					Redundancy = string.Empty;
				#endregion

				#region Fill PoE

				// A new switch in client-server mode shows the waiting text for power and voltage
				// until real readings arrive. Every placeholder case sets the voltage state flag
				// to true.
				if (Globals.ClientServer) {
					if (FilledBy == FilledByValues.PingOnly) {
						PoE = "?";
						PowerConsumptionPoE = "?";
						InputVoltagePoE = "?";
						InputVoltageStatePoE = true;
					}
					else {
						PoE = GetPoe(SwitchlistObject);
						if (newSwitch) {
							PowerConsumptionPoE = ResourcesGlobal.Text_Waiting;
							InputVoltagePoE = ResourcesGlobal.Text_Waiting;
							InputVoltageStatePoE = true;
						}
						else {
							PowerConsumptionPoE = SwitchlistObject.GetInputPoEPowerFromMilliWatt(SwitchlistObject.InputPowerPoE);
							InputVoltagePoE = SwitchlistObject.InputVoltagePoE.ToString();
							InputVoltageStatePoE = SwitchlistObject.InputVoltageStatePoE;
						}
					}
				}
				else if (!IsOnline) {
					PoE = _savedPoe;
					PowerConsumptionPoE = "?";
					InputVoltagePoE = "?";
					InputVoltageStatePoE = true;
				}
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm) {
					PoE = GetPoe(SwitchlistObject);
					PowerConsumptionPoE = SwitchlistObject.GetInputPoEPowerFromMilliWatt(SwitchlistObject.InputPowerPoE);
					InputVoltagePoE = SwitchlistObject.InputVoltagePoE.ToString();
					InputVoltageStatePoE = SwitchlistObject.InputVoltageStatePoE;
				}
				else if (FilledBy == FilledByValues.PingOnly) {
					PoE = "?";
					PowerConsumptionPoE = "?";
					InputVoltagePoE = "?";
					InputVoltageStatePoE = true;
				}
				else {
					PoE = string.Empty;
					PowerConsumptionPoE = "?";
					InputVoltagePoE = "?";
					InputVoltageStatePoE = true;
				}
				#endregion

				#region Fill PortDefaultVoiceVLANs

				// Combines the default and voice VLAN id lists into one string through a helper on
				// the object.
				if (Globals.ClientServer) {
					PortDefaultVoiceVLANs = SwitchlistObject.GetPortVlanIdAsString(SwitchlistObject.ActiveVlanIds, SwitchlistObject.ActiveVoiceVlanIds);
				}
				else if (!IsOnline)
					PortDefaultVoiceVLANs = _savedPortDefaultVoiceVlaNs;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					PortDefaultVoiceVLANs = SwitchlistObject.GetPortVlanIdAsString(SwitchlistObject.ActiveVlanIds, SwitchlistObject.ActiveVoiceVlanIds);
				else
					PortDefaultVoiceVLANs = string.Empty;
				#endregion

				#region Fill VoiceVLAN

				// Voice and default VLAN columns come from the object's active id lists in both
				// the client-server branch and the live-source branch.
				if (Globals.ClientServer)
					VoiceVLAN = SwitchlistObject.GetVlanIdsAsString(SwitchlistObject.ActiveVoiceVlanIds);
				else if (!IsOnline)
					VoiceVLAN = _savedVoiceVlan;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm || FilledBy == FilledByValues.PingOnly)
					VoiceVLAN = SwitchlistObject.GetVlanIdsAsString(SwitchlistObject.ActiveVoiceVlanIds);
				else
					VoiceVLAN = string.Empty;
				#endregion

				#region Fill DefVLAN

				if (Globals.ClientServer)
					DefVLAN = SwitchlistObject.GetVlanIdsAsString(SwitchlistObject.ActiveVlanIds);
				else if (!IsOnline)
					DefVLAN = _savedDefVlan;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm || FilledBy == FilledByValues.PingOnly)
					DefVLAN = SwitchlistObject.GetVlanIdsAsString(SwitchlistObject.ActiveVlanIds);
				else
					DefVLAN = string.Empty;
				#endregion

				#region Fill SerieNo

				// Serial number, device and MC MAC addresses, config sizes and checksums, MC
				// firmware and boot count are copied as stored strings. No formatting is applied
				// to them.
				if (Globals.ClientServer)
					SerieNo = SwitchlistObject.SerieNo;
				else if (!IsOnline)
					SerieNo = _savedSerieNo;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					SerieNo = SwitchlistObject.SerieNo;
				else
					SerieNo = string.Empty;

				#endregion

				#region Fill DeviceMACAddress

				if (Globals.ClientServer)
					DeviceMACAddress = SwitchlistObject.DeviceMacAdress;
				else if (!IsOnline)
					DeviceMACAddress = _savedDeviceMacAddress;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					DeviceMACAddress = SwitchlistObject.DeviceMacAdress;
				else
					DeviceMACAddress = string.Empty;
				#endregion

				#region Fill McMACAddress

				if (Globals.ClientServer)
					McMACAddress = SwitchlistObject.McMacAddress;
				else if (!IsOnline)
					McMACAddress = _savedMcMacAddress;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					McMACAddress = SwitchlistObject.McMacAddress;
				else
					McMACAddress = string.Empty;
				#endregion
				
				#region Fill CustomerDefaultConfigSize

				if (Globals.ClientServer)
					CustomerDefaultConfigSize = SwitchlistObject.CustomerDefaultConfigSize;
				else if (!IsOnline)
					CustomerDefaultConfigSize = _savedCustomerDefaultConfigSize;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					CustomerDefaultConfigSize = SwitchlistObject.CustomerDefaultConfigSize;
				else
					CustomerDefaultConfigSize = string.Empty;
				#endregion

				#region Fill CustomerDefaultConfigChecksum

				if (Globals.ClientServer)
					CustomerDefaultConfigChecksum = SwitchlistObject.CustomerDefaultConfigChecksum;
				else if (!IsOnline)
					CustomerDefaultConfigChecksum = _savedCustomerDefaultConfigChecksum;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					CustomerDefaultConfigChecksum = SwitchlistObject.CustomerDefaultConfigChecksum;
				else
					CustomerDefaultConfigChecksum = string.Empty;
				#endregion

				#region Fill CustomerRebootConfigSize

				if (Globals.ClientServer)
					CustomerRebootConfigSize = SwitchlistObject.CustomerRebootConfigSize;
				else if (!IsOnline)
					CustomerRebootConfigSize = _savedCustomerRebootConfigSize;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					CustomerRebootConfigSize = SwitchlistObject.CustomerRebootConfigSize;
				else
					CustomerRebootConfigSize = string.Empty;
				#endregion

				#region Fill CustomerRebootConfigChecksum

				if (Globals.ClientServer)
					CustomerRebootConfigChecksum = SwitchlistObject.CustomerRebootConfigChecksum;
				else if (!IsOnline)
					CustomerRebootConfigChecksum = _savedCustomerRebootConfigChecksum;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					CustomerRebootConfigChecksum = SwitchlistObject.CustomerRebootConfigChecksum;
				else
					CustomerRebootConfigChecksum = string.Empty;
				#endregion

				#region Fill MCFirmware

				if (Globals.ClientServer)
					MCFirmware = SwitchlistObject.MC_FW_Version;
				else if (!IsOnline)
					MCFirmware = _savedMc_fw_version;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					MCFirmware = SwitchlistObject.MC_FW_Version;
				else
					MCFirmware = string.Empty;
				#endregion

				#region Fill TotalBoots

				// Goes through the TotalBoots setter, so TotalBootsValue is reparsed here whenever
				// the text changes.
				if (Globals.ClientServer)
					TotalBoots = SwitchlistObject.TotalBoots;
				else if (!IsOnline)
					TotalBoots = _savedTotalBoots;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					TotalBoots = SwitchlistObject.TotalBoots;
				else
					TotalBoots = string.Empty;
				#endregion

				#region Fill IPv6Address

				// The support flag is rendered with the invariant culture and compared with "1".
				// Any other value shows the not-supported text instead of the address. For sources
				// outside the live three, a non-empty active IPv6 address is still shown.
				if (Globals.ClientServer)
					IPv6Address = SwitchlistObject.IPv6_Support.ToString(CultureInfo.InvariantCulture) == "1" ? SwitchlistObject.ActiveIPv6Address : ResourcesGlobal.Text_Not_supported_by_FW;
				else if (!IsOnline)
					IPv6Address = _savedIPv6Address;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					IPv6Address = SwitchlistObject.IPv6_Support.ToString(CultureInfo.InvariantCulture) == "1" ? SwitchlistObject.ActiveIPv6Address : ResourcesGlobal.Text_Not_supported_by_FW;
				else if (!String.IsNullOrEmpty(switchlistObject.ActiveIPv6Address))
					IPv6Address = SwitchlistObject.ActiveIPv6Address;
				else
					IPv6Address = string.Empty;
				#endregion

				#region Fill IPv6LinkLokalAddress

				// Uses its own support flag for the link-local address, with the same "1" test as
				// the global address.
				if (Globals.ClientServer)
					IPv6LinkLokalAddress = SwitchlistObject.IPv6_Lokal_Link_Address_Support.ToString(CultureInfo.InvariantCulture) == "1" ? SwitchlistObject.IPv6LinkLokalAddress : ResourcesGlobal.Text_Not_supported_by_FW;
				else if (!IsOnline)
					IPv6LinkLokalAddress = _savedIPv6LinkLokalAddress;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					IPv6LinkLokalAddress = SwitchlistObject.IPv6_Lokal_Link_Address_Support.ToString(CultureInfo.InvariantCulture) == "1" ? SwitchlistObject.IPv6LinkLokalAddress : ResourcesGlobal.Text_Not_supported_by_FW;
				else
					IPv6LinkLokalAddress = string.Empty;
				#endregion

				#region Fill TPHeadPosition

				// The head position code is turned into text by DataPresenter both here and in the
				// saved snapshot.
				if (Globals.ClientServer)
					TPHeadPosition = DataPresenter.GetTpHeadPositionText(SwitchlistObject.TpHeadPosition);
				else if (!IsOnline)
					TPHeadPosition = _savedTpHeadPosition;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					TPHeadPosition = DataPresenter.GetTpHeadPositionText(SwitchlistObject.TpHeadPosition);
				else
					TPHeadPosition = string.Empty;
				#endregion

				#region Fill PortSecuritySetup

				if (Globals.ClientServer)
					PortSecuritySetup = SwitchlistObject.GetSecuritySetupAsString(SwitchlistObject.PortSecuritySetup);
				else if (!IsOnline)
					PortSecuritySetup = _savedPortSecuritySetup;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					PortSecuritySetup = SwitchlistObject.GetSecuritySetupAsString(SwitchlistObject.PortSecuritySetup);
				else
					PortSecuritySetup = string.Empty;
				#endregion

				#region Fill LocalLog

				// Unlike the other columns, Saved counts as a live source for the local log. A new
				// switch in client-server mode shows the waiting text.
				if (Globals.ClientServer) {
					if (newSwitch)
						LocalLog = ResourcesGlobal.Text_Waiting;
					else
						LocalLog = GetLocalLog(SwitchlistObject);
				}
				else if (!IsOnline)
					LocalLog = _savedLocalLog;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.Saved || FilledBy == FilledByValues.SnmpDm || FilledBy == FilledByValues.SnmpMc)
					LocalLog = GetLocalLog(SwitchlistObject);
				else
					LocalLog = string.Empty;
				#endregion

				#region Fill TimeScheduledFirmwareUpdate

				// Formats name and time through GetFirmwareUpdateSchedule, which handles the empty
				// and "not scheduled" names.
				if (Globals.ClientServer)
					TimeScheduledFirmwareUpdate = GetFirmwareUpdateSchedule(SwitchlistObject.FirmwareUpdateName, SwitchlistObject.FirmwareUpdateTime);
				else if (!IsOnline)
					TimeScheduledFirmwareUpdate = _savedTimeScheduledFirmwareUpdate;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					TimeScheduledFirmwareUpdate = GetFirmwareUpdateSchedule(SwitchlistObject.FirmwareUpdateName, SwitchlistObject.FirmwareUpdateTime);
				else
					TimeScheduledFirmwareUpdate = string.Empty;
				#endregion

				#region Fill ActiveMacAddress

				// An empty MAC leaves the previous ActiveMacAddress in place. For live sources
				// with MacState 1, ":MC" is appended once, and never again if the address already
				// ends with it.
				if (SwitchlistObject.MacAddress != string.Empty) {
					ActiveMacAddress = SwitchlistObject.MacAddress;
					if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm) {
						if (SwitchlistObject.MacState == 1)
							if (!SwitchlistObject.MacAddress.EndsWith(":MC"))
								ActiveMacAddress = SwitchlistObject.MacAddress + ":MC";
					}
				}
				#endregion

				#region Fill Name

				// Identity fields are copied for every fill that gets this far, through their
				// setters, so an online poll that changes a name leaves the old name as a tooltip.
				Name = SwitchlistObject.SwitchName;
				#endregion

				#region Fill Location

				Location = SwitchlistObject.SwitchLocation;
				#endregion

				#region Fill Description

				Description = SwitchlistObject.SwitchDescription;
				#endregion

				#region Fill Type

				Type = SwitchlistObject.SwitchType;
				#endregion

				#region Fill MgmtFirmwareVers

				MgmtFirmwareVers = SwitchlistObject.FirmwareVersion;
				#endregion

				#region Fill MgmtHardwareVers

				// The full hardware version string is built by the object.
				MgmtHardwareVers = SwitchlistObject.GetFullMgmtHWVersion();
				#endregion

				#region Fill Contact, Domain, RedundancyDetails, ActiveLinks, CustomCounter

				// The counter is shown as "description:value", e.g. "CRC:12", or as the
				// not-supported text when there is no description. An empty redundancy setup
				// likewise shows the not-supported text.
				if (Globals.ClientServer) {
					Contact = SwitchlistObject.Contact;
					Domain = SwitchlistObject.Domain;
					RedundancyDetails = string.IsNullOrEmpty(SwitchlistObject.RedundancySetup) ? ResourcesGlobal.Text_Not_supported_by_FW : SwitchlistObject.RedundancySetup;
					ActiveLinks = SwitchlistObject.GetTPConnectionAsString(SwitchlistObject.ActiveLinks, SwitchlistObject.SwitchDescription);
					if (newSwitch) {
						CustomCounter = ResourcesGlobal.Text_Waiting;
					}
					else {
						CustomCounter = string.IsNullOrEmpty(SwitchlistObject.Statistic_counter_description) ? ResourcesGlobal.Text_Not_supported_by_FW : SwitchlistObject.Statistic_counter_description + ":" + SwitchlistObject.Statistic_counter_value;
					}
					// With a switch list id, the category is taken from the first category
					// assignment of the matching device and shown as a full path. Without a
					// matching device, the object's own category string is used.
					if (switchListId != null) {
						var device = SwitchlistObject.Devices != null ? SwitchlistObject.Devices.FirstOrDefault(d => d.SwitchListId == switchListId.Value) : null;
						if (device != null && device.AssignedToCategories != null) {
							var deviceToCat = device.AssignedToCategories.FirstOrDefault();
							if (deviceToCat != null && deviceToCat.Category != null) {
								var sb = new StringBuilder(deviceToCat.Category.Name);

								var category = deviceToCat.Category;
								// Walks up the Parent chain, prefixing each ancestor's name and a
								// backslash. For example a category "Floor1" under "Building"
								// under "Site" becomes "Site\Building\Floor1".
								while (category.Parent != null) {
									category = category.Parent;
									sb.Insert(0, category.Name + "\\");
								}
								Category = sb.ToString();
							}
							else {
								Category = string.Empty;
							}
						}
						else if (!string.IsNullOrEmpty(SwitchlistObject.Category))
							Category = SwitchlistObject.Category;
						else
							Category = string.Empty;
					}
					else if (!string.IsNullOrEmpty(SwitchlistObject.Category))
						Category = SwitchlistObject.Category;
					else
						Category = string.Empty;
				}
				else if (!IsOnline) {
					// Offline switches show the saved snapshot, but the counter always becomes "?"
					// because it is not part of the snapshot.
					Contact = _savedContact;
					Domain = _savedDomain;
					RedundancyDetails = _savedRedundancyDetails;
					ActiveLinks = _savedActiveLinks;
					CustomCounter = "?";
				}
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm) {
					Contact = SwitchlistObject.Contact;
					Domain = SwitchlistObject.Domain;
					RedundancyDetails = string.IsNullOrEmpty(SwitchlistObject.RedundancySetup) ? ResourcesGlobal.Text_Not_supported_by_FW : SwitchlistObject.RedundancySetup;
					ActiveLinks = SwitchlistObject.GetTPConnectionAsString(SwitchlistObject.ActiveLinks, SwitchlistObject.SwitchDescription);
					CustomCounter = string.IsNullOrEmpty(SwitchlistObject.Statistic_counter_description) ? ResourcesGlobal.Text_Not_supported_by_FW : SwitchlistObject.Statistic_counter_description + ":" + SwitchlistObject.Statistic_counter_value;
				}
				else {
					Contact = string.Empty;
					Domain = string.Empty;
					RedundancyDetails = string.Empty;
					ActiveLinks = string.Empty;
					CustomCounter = "?";
				}
				#endregion

				#region Fill LastSeen

				// Client-server mode formats LastSeen with the current culture. The other branch
				// uses the invariant culture and shows "?" when LastSeen is DateTime.MinValue.
				// Uptime is "?" for ping-only fills or a zero uptime.
				if (Globals.ClientServer) {
					if (newSwitch) {
						LastSeen = ResourcesGlobal.Text_Waiting;
						Uptime = ResourcesGlobal.Text_Waiting;
					}
					else {
						LastSeen = SwitchlistObject.LastSeen.ToString();
						Uptime = RalreTra.Controller.Utils.Converter.UintTimeToStringShort(SwitchlistObject.SystemUptime);
					}
				}
				else {
					if (FilledBy == FilledByValues.PingOnly || SwitchlistObject.SystemUptime == 0)
						Uptime = "?";
					else if (SwitchlistObject.SystemUptime != 0)
						Uptime = RalreTra.Controller.Utils.Converter.UintTimeToStringShort(SwitchlistObject.SystemUptime);
					else
						Uptime = string.Empty;
					LastSeen = SwitchlistObject.LastSeen != DateTime.MinValue ? SwitchlistObject.LastSeen.ToString(CultureInfo.InvariantCulture):  "?";
				}
				#endregion

				#region Fill BackupFirmwareVersion
				// Backup firmware version and CLI script size and checksum follow the shared
				// column precedence.
				if (Globals.ClientServer)
					BackupFirmwareVersion = SwitchlistObject.GetBackupFirmwareVersion();
				else if (!IsOnline)
					BackupFirmwareVersion = _savedFirmwareBackupVersion;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					BackupFirmwareVersion = SwitchlistObject.GetBackupFirmwareVersion();
				else
					BackupFirmwareVersion = string.Empty;
				#endregion

				#region Fill CliScriptFileSize
				if (Globals.ClientServer)
					CliScriptFileSize = SwitchlistObject.CliScriptFileSize;
				else if (!IsOnline)
					CliScriptFileSize = _savedCliScriptFileSize;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					CliScriptFileSize = SwitchlistObject.CliScriptFileSize;
				else
					CliScriptFileSize = string.Empty;
				#endregion

				#region Fill CliScriptFileChecksum
				if (Globals.ClientServer)
					CliScriptFileChecksum = SwitchlistObject.CliScriptFileChecksum;
				else if (!IsOnline)
					CliScriptFileChecksum = _savedCliScriptFileChecksum;
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm)
					CliScriptFileChecksum = SwitchlistObject.CliScriptFileChecksum;
				else
					CliScriptFileChecksum = string.Empty;
				#endregion

				#region Fill Temperature

				// In client-server mode a new switch shows the waiting text and the state flag
				// true. Otherwise the object's reading and state are used. Outside that mode only
				// live sources show a reading, and every other case shows "?" with state true.
				if (Globals.ClientServer) {
					if (FilledBy == FilledByValues.PingOnly) {
						Temperature = "?";
						Temperature_State = true;
					}
					else {
						Temperature = SwitchlistObject.Temperature.ToString();
						Temperature_State = SwitchlistObject.Temperature_State;
						if (newSwitch) {
							Temperature = ResourcesGlobal.Text_Waiting;
							Temperature_State = true;
						}
						else {
							Temperature = SwitchlistObject.Temperature.ToString();
							Temperature_State = SwitchlistObject.Temperature_State;
						}
					}
				}
				else if (!IsOnline) {
					Temperature = "?";
					Temperature_State = true;
				}
				else if (FilledBy == FilledByValues.TelnetFirmware || FilledBy == FilledByValues.SnmpMc || FilledBy == FilledByValues.SnmpDm) {
					Temperature = SwitchlistObject.Temperature.ToString();
					Temperature_State = SwitchlistObject.Temperature_State;
				}
				else if (FilledBy == FilledByValues.PingOnly) {
					Temperature = "?";
					Temperature_State = true;
				}
				else {
					Temperature = "?";
					Temperature_State = true;
				}
				#endregion
				
				// Refreshing the snapshot after each successful fill is what gives a later offline
				// fill values to fall back on.
				RefreshSavedValues();
			}
			catch (Exception ex) {
				// Only the top-level exception is logged here, and the fill stops at the failing
				// column.
				Logger.Error("[SwitchListViewModel]UpdateFromSwitchListObjectInternal failed. Message:{0}, Source: {1}, StackTrace:{2}", ex.Message, ex.Source, ex.StackTrace);
			}
			finally {
				// Cleared even after a failure, so later setter calls record tooltips again.
				_suppressChangeFlags = false;
			}
		}

		/// <summary>
		/// Builds the fallback strings shown for an offline switch. A zero or absent state code, or
		/// a null id list, is stored as "?" instead of being formatted, e.g. RSTPState 0 gives "?"
		/// here rather than the not-supported text.
		/// </summary>
		private void FillSavedValues(SwitchlistObject switchlistObject) {
			// Saved values
			_savedRedundancy = switchlistObject.RSTPState > 0 ? GetRedundancy(switchlistObject) : "?";
			_savedPoe = switchlistObject.PoEState > 0 ? GetPoe(switchlistObject) : "?";
			_savedLocalLog = switchlistObject.LocalLoggingState > 0 ? GetLocalLog(switchlistObject) : "?";
			_savedVoiceVlan = switchlistObject.ActiveVoiceVlanIds != null ? SwitchlistObject.GetVlanIdsAsString(switchlistObject.ActiveVoiceVlanIds) : "?";
			_savedDefVlan = switchlistObject.ActiveVlanIds != null ? SwitchlistObject.GetVlanIdsAsString(switchlistObject.ActiveVlanIds) : "?";
			_savedPortDefaultVoiceVlaNs = switchlistObject.ActiveVlanIds != null && switchlistObject.ActiveVoiceVlanIds != null ? SwitchlistObject.GetPortVlanIdAsString(switchlistObject.ActiveVlanIds, switchlistObject.ActiveVoiceVlanIds) : "?";
			_savedSerieNo = switchlistObject.SerieNo;
			_savedDeviceMacAddress = switchlistObject.DeviceMacAdress;
			_savedMcMacAddress = switchlistObject.McMacAddress;
			_savedTotalBoots = switchlistObject.TotalBoots;
			_savedIPv6Address = switchlistObject.ActiveIPv6Address;
			_savedIPv6LinkLokalAddress = switchlistObject.IPv6LinkLokalAddress;
			_savedTpHeadPosition = DataPresenter.GetTpHeadPositionText(switchlistObject.TpHeadPosition);
			_savedPortSecuritySetup = switchlistObject.PortSecuritySetup != null ? SwitchlistObject.GetSecuritySetupAsString(switchlistObject.PortSecuritySetup) : "?";
			_savedContact = switchlistObject.Contact;
			_savedDomain = switchlistObject.Domain;
			_savedRedundancyDetails = switchlistObject.RedundancySetup;
			_savedActiveLinks = SwitchlistObject.GetTPConnectionAsString(switchlistObject.ActiveLinks, switchlistObject.SwitchDescription);
			_savedTimeScheduledFirmwareUpdate = GetFirmwareUpdateSchedule(switchlistObject.FirmwareUpdateName, switchlistObject.FirmwareUpdateTime);
			_savedMc_fw_version = switchlistObject.MC_FW_Version;
			_savedCustomerDefaultConfigChecksum = switchlistObject.CustomerDefaultConfigChecksum;
			_savedCustomerDefaultConfigSize = switchlistObject.CustomerDefaultConfigSize;
			_savedCustomerRebootConfigChecksum = switchlistObject.CustomerRebootConfigChecksum;
			_savedCustomerRebootConfigSize = switchlistObject.CustomerRebootConfigSize;
			_savedFirmwareBackupVersion = switchlistObject.GetBackupFirmwareVersion();
			_savedCliScriptFileSize = switchlistObject.CliScriptFileSize;
			_savedCliScriptFileChecksum = switchlistObject.CliScriptFileChecksum;
		}

		/// <summary>
		/// Codes 0 to 2 map to fixed texts. Higher codes carry the blocking port count offset by
		/// two, e.g. RSTPState 5 gives "3 Port(s) blocking".
		/// </summary>
		private string GetRedundancy(SwitchlistObject switchlistObject) {
			switch (switchlistObject.RSTPState) {
				case 0:
					return ResourcesGlobal.Text_Not_supported_by_FW;
				case 1:
					return ResourcesGlobal.Disabled;
				case 2:
					return ResourcesGlobal.ZeroPortsBlocking;
				default:
					return string.Format("{0} Port(s) blocking", switchlistObject.RSTPState - 2);
			}
		}

		/// <summary>
		/// Codes 0 to 3 map to fixed PoE texts, and every other code maps to the unknown text.
		/// </summary>
		private string GetPoe(SwitchlistObject switchlistObject) {
			switch (switchlistObject.PoEState) {
				case 0:
					return ResourcesGlobal.UpdateFW;
				case 1:
					return ResourcesGlobal.Text_Not_installed;
				case 2:
					return ResourcesGlobal.Powered;
				case 3:
					return ResourcesGlobal.NotPowered;
				default:
					return ResourcesGlobal.UnknownUpdateManager;
			}
		}

		/// <summary>
		/// Code 3 shows the entry count, e.g. 17 gives "17", and code 4 shows "17 [Full]". Codes 1
		/// and 2 use literal English texts, and unknown codes give an empty string.
		/// </summary>
		private string GetLocalLog(SwitchlistObject switchListObject) {
			switch (switchListObject.LocalLoggingState) {
				case 0:
					return ResourcesGlobal.Text_Not_supported_by_Device;
				case 1:
					return "Disabled";
				case 2:
					return "Log empty";
				case 3:
					return switchListObject.LocalLoggingCount.ToString(CultureInfo.InvariantCulture);
				case 4:
					return switchListObject.LocalLoggingCount + " [Full]";
				default:
					return string.Empty;
			}
		}

		/// <summary>
		/// The name is matched exactly and case-sensitively. An empty name means the device reports
		/// no support, "not scheduled" gives a fixed sentence, and anything else is shown as "name
		/// time".
		/// </summary>
		private string GetFirmwareUpdateSchedule(string firmareUpdateName, string firmwareUpdateTime) {
			switch (firmareUpdateName) {
				case "":
					return ResourcesGlobal.Text_Not_supported_by_Device;
				case "not scheduled":
					return "No firmware update scheduled";
				default:
					return string.Format("{0} {1}", firmareUpdateName, firmwareUpdateTime);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Before merging, state owned by this row is copied onto the incoming object: check mark,
		/// category, devices, maintenance flag, firmware update status and action result. The
		/// AutoMapper copy inside the internal fill then keeps them instead of replacing them.
		/// Requires a held object. HasBeenUpdated is set even if the fill logged an error.
		/// </summary>
		public void UpdateFromSwitchListObject(SwitchlistObject switchlistObject, bool isOnline, int? switchlistId) {
			switchlistObject.Check = Check;
			switchlistObject.Category = Category;
			switchlistObject.Devices = SwitchlistObject.Devices;
			switchlistObject.MaintenanceMode = MaintenanceMode;
			switchlistObject.FirmwareUpdateStatus = FirmwareUpdate;
			switchlistObject.FirmwareUpdateRunning = FirmwareUpdateRunning;
			switchlistObject.ActionSuccess = SwitchlistObject.ActionSuccess;

			// A row first filled from saved data stops counting as new on its first real update,
			// so from then on setters record changes.
			if (FilledBy == FilledByValues.Saved) {
				IsNew = false;
			}
			UpdateFromSwitchListObjectInternal(switchlistObject, isOnline, IsNew, switchlistId);
			HasBeenUpdated = true;
		}

		/// <summary>
		/// Merges a status record into the held object under its lock and refills without the
		/// new-switch placeholders, keeping the current online state. A null status does nothing. A
		/// row without an object cannot take this path.
		/// </summary>
		public void UpdateFromSwitchStatus(SwitchStatus switchStatus, int? switchlistId) {
			if (switchStatus == null)
				return;

			lock (SwitchlistObject) {
				Mapper.Map(switchStatus, SwitchlistObject);
			}

			UpdateFromSwitchListObjectInternal(SwitchlistObject, IsOnline, false, switchlistId);
			HasBeenUpdated = true;
		}

		/// <summary>
		/// Only copies the flag. Display columns keep their values until the next fill.
		/// </summary>
		public void UpdateSwitchOnlineStatus() {
			IsOnline = SwitchlistObject.IsOnline;
		}

		/// <summary>
		/// Refills from the held object. Copying the row-owned state onto that same object changes
		/// nothing.
		/// </summary>
		public void UpdateFromSwitchListObject(int? switchListId = null) {
			UpdateFromSwitchListObject(SwitchlistObject, IsOnline, switchListId);
		}

		public static SwitchListViewModel CreateFromSwitchlistObject(SwitchlistObject switchlistObject, bool isOnline, int? switchListId) {
			var viewModel = new SwitchListViewModel();
			viewModel.FillFromSwitchlistObject(switchlistObject, isOnline, switchListId);
			return viewModel;
		}

		/// <summary>
		/// Saved data is snapshotted first and then marked new, as are LegacyConfig and SnmpDm
		/// sources. The passed object's IsNew is changed in place, and that flag suppresses
		/// tooltips and enables the waiting texts in the fill.
		/// </summary>
		private void FillFromSwitchlistObject(SwitchlistObject switchlistObject, bool isOnline, int? switchListId) {
			if (switchlistObject.FilledBy == FilledByValues.Saved) {
				FillSavedValues(switchlistObject);
				switchlistObject.IsNew = true;
			}
			else if (switchlistObject.FilledBy == FilledByValues.LegacyConfig || switchlistObject.FilledBy == FilledByValues.SnmpDm)
				switchlistObject.IsNew = true;

			UpdateFromSwitchListObjectInternal(switchlistObject, isOnline, switchlistObject.IsNew, switchListId);
			Category = switchlistObject.Category;
			// In client-server mode a freshly built row counts as updated at once. Otherwise
			// HasBeenUpdated waits for an Update call.
			if (Globals.ClientServer)
				HasBeenUpdated = true;
		}

		/// <summary>
		/// Public entry to retake the offline snapshot from the held object, which must not be
		/// null.
		/// </summary>
		public void RefreshSavedValues() {
			FillSavedValues(SwitchlistObject);
		}

		/// <summary>
		/// Copies through the setters, so tooltips are recorded for tracked fields and the IPv4
		/// setter may apply fixed-IP placeholders. Check, Category, FirmwareUpdate and IsFlashing
		/// write into the object held before SwitchlistObject is swapped further down, and Check
		/// may raise CheckedChanged. Id, Blink, Temperature, Temperature_State, CustomCounter,
		/// HasBeenUpdated and the saved snapshot are not copied.
		/// </summary>
		public void UpdateFromViewModel(SwitchListViewModel viewModel) {
			FirmwareUpdate = viewModel.FirmwareUpdate;
			ActiveLinks = viewModel.ActiveLinks;
			ActiveMacAddress = viewModel.ActiveMacAddress;
			Alarms = viewModel.Alarms;
			Category = viewModel.Category;
			Check = viewModel.Check;
			Contact = viewModel.Contact;
			DefVLAN = viewModel.DefVLAN;
			Description = viewModel.Description;
			Device = viewModel.Device;
			DeviceMACAddress = viewModel.DeviceMACAddress;
			Domain = viewModel.Domain;
			FilledBy = viewModel.FilledBy;
			IPv4Address = viewModel.IPv4Address;
			IPv6Address = viewModel.IPv6Address;
			IPv6LinkLokalAddress = viewModel.IPv6LinkLokalAddress;
			IsOnline = viewModel.IsOnline;
			IsFlashing = viewModel.IsFlashing;
			LastSeen = viewModel.LastSeen;
			LocalLog = viewModel.LocalLog;
			Location = viewModel.Location;
			McMACAddress = viewModel.McMACAddress;
			MgmtFirmwareVers = viewModel.MgmtFirmwareVers;
			MgmtHardwareVers = viewModel.MgmtHardwareVers;
			Name = viewModel.Name;
			PoE = viewModel.PoE;
			PortDefaultVoiceVLANs = viewModel.PortDefaultVoiceVLANs;
			PortSecuritySetup = viewModel.PortSecuritySetup;
			Redundancy = viewModel.Redundancy;
			RedundancyDetails = viewModel.RedundancyDetails;
			SerieNo = viewModel.SerieNo;
			SwitchlistObject = viewModel.SwitchlistObject;
			TPHeadPosition = viewModel.TPHeadPosition;
			TimeScheduledFirmwareUpdate = viewModel.TimeScheduledFirmwareUpdate;
			TotalBoots = viewModel.TotalBoots;
			Type = viewModel.Type;
			Uptime = viewModel.Uptime;
			VoiceVLAN = viewModel.VoiceVLAN;
			PowerConsumptionPoE = viewModel.PowerConsumptionPoE;
			InputVoltagePoE = viewModel.InputVoltagePoE;
			InputVoltageStatePoE = viewModel.InputVoltageStatePoE;
			CustomerDefaultConfigSize = viewModel.CustomerDefaultConfigSize;
			CustomerDefaultConfigChecksum = viewModel.CustomerDefaultConfigChecksum;
			CustomerRebootConfigChecksum = viewModel.CustomerRebootConfigChecksum;
			CustomerRebootConfigSize = viewModel.CustomerRebootConfigSize;
			MCFirmware = viewModel.MCFirmware;
			BackupFirmwareVersion = viewModel.BackupFirmwareVersion;
			IsNew = viewModel.IsNew;
			CliScriptFileSize = viewModel.CliScriptFileSize;
			CliScriptFileChecksum = viewModel.CliScriptFileChecksum;
		}

		/// <summary>
		/// Returns null when the property has no recorded change.
		/// </summary>
		public string GetChangedValueTooltip(string propertyName) {
			return _changedValueTooltips.ContainsKey(propertyName) ? _changedValueTooltips[propertyName] : null;
		}

		/// <summary>
		/// Drops every recorded change tooltip. New ones are added again as tracked values change.
		/// </summary>
		public void ClearValueChangeTooltips() {
			_changedValueTooltips.Clear();
		}

		#endregion

		#region Private Methods
		/// <summary>
		/// Receives the value being replaced, not the new one. Nothing is recorded while
		/// suppressed, or when that old value is null, empty or "?", so a first real value never
		/// makes a tooltip. A later change overwrites the entry, so only the most recent previous
		/// value is kept, stamped with the local time.
		/// </summary>
		private void AddNewTooltipValueIfNecessary(string key, string value) {
			if (_suppressChangeFlags)
				return;

			if (string.IsNullOrEmpty(value) || value.Equals("?"))
				return;

			var newTooltip = string.Format(ResourcesGlobal.PollingValueChanged, DateTime.Now, value);
			if (_changedValueTooltips.ContainsKey(key))
				_changedValueTooltips[key] = newTooltip;
			else
				_changedValueTooltips.Add(key, newTooltip);
		}

		#endregion


		/// <summary>
		/// For IPv6, tries the global address and then the link-local one when the first result is
		/// empty by IsEmptyIPAddress, using IPv6Any when a parse fails. Every other family parses
		/// IPv4Address and falls back to IPAddress.Any.
		/// </summary>
		public IPAddress IPAddressVX(AddressFamily addressFamily) {
			IPAddress ipAddress = IPAddress.Any;
			if (addressFamily == AddressFamily.InterNetworkV6) {
				if (!IPAddress.TryParse(IPv6Address, out ipAddress))
					ipAddress = IPAddress.IPv6Any;
				if (ipAddress.IsEmptyIPAddress() && !IPAddress.TryParse(IPv6LinkLokalAddress, out ipAddress))
					ipAddress = IPAddress.IPv6Any;
			}
			else {
				if (!IPAddress.TryParse(IPv4Address, out ipAddress))
					ipAddress = IPAddress.Any;
			}
			return ipAddress;
		}
		public IPAddress IPAddressVX(Internet_Protocol_Version_Values internetProtocolVersionValues) {
			IPAddress ipAddress = IPAddress.Any;
			var ipAdresseParsed = false;
			if ((internetProtocolVersionValues == Internet_Protocol_Version_Values.IPv6native)
				|| (internetProtocolVersionValues == Internet_Protocol_Version_Values.DualStack)) {
				ipAdresseParsed = IPAddress.TryParse(IPv6Address, out ipAddress) && !ipAddress.IsEmptyIPAddress();
				if (!ipAdresseParsed) {
					ipAdresseParsed = IPAddress.TryParse(IPv6LinkLokalAddress, out ipAddress) &&
					                  !ipAddress.IsEmptyIPAddress();
					if (!ipAdresseParsed)
						ipAddress = IPAddress.IPv6Any;
				}
			}
			if ((internetProtocolVersionValues == Internet_Protocol_Version_Values.IPv4native)
				|| ((internetProtocolVersionValues == Internet_Protocol_Version_Values.DualStack) && !ipAdresseParsed)) {
				if (!IPAddress.TryParse(IPv4Address, out ipAddress))
					ipAddress = IPAddress.Any;
			}
			return ipAddress;
		}

		/// <summary>
		/// A null result or a cancellation leaves the row and its object unchanged.
		/// </summary>
		public void Ping(CancellationToken cancellationToken, Internet_Protocol_Version_Values ipVersion) {
			object[] pingResult = PingSwitch(cancellationToken, ipVersion);
			if (pingResult == null || cancellationToken.IsCancellationRequested) return;
			ReportPingResultToGui(pingResult);
		}

		private object[] PingSwitch(CancellationToken cancellationToken, Internet_Protocol_Version_Values ipVersion) {
			object[] pingResult = null;
			// Retry count, status timeout and IP version for the UDP client come from the current
			// NorvoNia settings. The per-attempt timeout is fixed at 1000 ms.
			var networkClient = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), (uint)NorvoNia.Current.simulActionRetries,
				TimeSpan.FromMilliseconds(NorvoNia.Current.pollingStatusSeconds), NorvoNia.Current.managerInternetProtocolVersion);

			var responsesStates = default(List<object>);
			// True only for a dual-stack lookup that chose an IPv6 address while a usable IPv4
			// address also exists. That is the one case where an IPv4 retry is attempted.
			var dualstackSwitchIp6Address = ipVersion == Internet_Protocol_Version_Values.DualStack
			                                && IPAddressVX(ipVersion).AddressFamily == AddressFamily.InterNetworkV6
			                                && !IPAddressVX(Internet_Protocol_Version_Values.IPv4native).IsEmptyIPAddress();
			try {
				// Asks the switch for both status records. A missing first record with the
				// fallback enabled triggers the same query against the IPv4 address. Exceptions
				// are swallowed so the plain ping checks below still run.
				responsesStates = (networkClient.GetBothStates(IPAddressVX(ipVersion), RalreTra.Controller.Utils.Converter.CalcTimeoutInMs(NorvoNia.Current.pollingStatusSeconds), 1000, 2, NscmUDPClient.defaultOperationDeadLine));

				if ((responsesStates == null || responsesStates[0] == null) && dualstackSwitchIp6Address)
					responsesStates = networkClient.GetBothStates(IPAddressVX(Internet_Protocol_Version_Values.IPv4native), RalreTra.Controller.Utils.Converter.CalcTimeoutInMs(NorvoNia.Current.pollingStatusSeconds), 1000, 2, NscmUDPClient.defaultOperationDeadLine);
			}
			catch {
				// nothing
			}

			if (cancellationToken.IsCancellationRequested) return null;

			try {
				// Three result shapes are built: address, state and optional second state when the
				// status query answered; address, object and the "ping offline" marker when no
				// ping answered; and address plus object when a ping answered without status.
				if (responsesStates != null && (responsesStates.Count > 0)  && (responsesStates[0] != null)) {
					var state = (UDP_Response_State)responsesStates[0];
					UDP_Response_State_2_t state2 = null;
					if (responsesStates.Count > 1)
						state2 = (UDP_Response_State_2_t)responsesStates[1];

					pingResult = new object[] {
						IPAddressVX(ipVersion),
						state,
						state2
					};
				}
				else if (!NscmPing.SimplePing(IPAddressVX(ipVersion), 1000)
				         && (!dualstackSwitchIp6Address || !NscmPing.SimplePing(IPAddressVX(AddressFamily.InterNetwork), 1000))) {
					pingResult = new object[] {
						IPAddressVX(ipVersion),
						SwitchlistObject,
						"ping offline"
					};
				}
				else {
					// Tag is set on the object only when a plain ping answered but the status
					// query did not.
					SwitchlistObject.Tag = true;
					pingResult = new object[] {
						IPAddressVX(ipVersion),
						SwitchlistObject
					};
				}
			}
			catch (Exception ec) {
				// Logs the exception and then each inner exception in turn. The result stays null,
				// so Ping makes no change.
				Logger.Error("[SwitchListViewModel]PingSwitch failed.\r\n\tMessage: {0},\r\n\tSource: {1},\r\n\tStackTrace: {2}", ec.Message, ec.Source, ec.StackTrace);
				while (ec.InnerException != null) {
					ec = ec.InnerException;
					Logger.Error("[SwitchListViewModel]PingSwitch InnerException.\r\n\tMessage: {0},\r\n\tSource: {1},\r\n\tStackTrace: {2}", ec.Message, ec.Source, ec.StackTrace);
				}
			}
			return pingResult;
		}

		/// <summary>
		/// Decodes a PingSwitch result. Online, flashing and new flags are cleared first and set
		/// again only on success. Only the held object and these flags change here; display columns
		/// keep their values until an Update method refills them.
		/// </summary>
		private void ReportPingResultToGui(object[] obj) {
			IsOnline = false;
			IsFlashing = false;
			SwitchlistObject.IsNew = false;
			var ipAddr = obj[0] as IPAddress;
			UDP_Response_State_2_t state2 = null;
			var switchListObject = obj[1] as SwitchlistObject;
			// A SwitchlistObject in the second slot means no status record arrived. The switch is
			// then either marked Offline by the marker string, or marked PingOnly and online with
			// LastSeen set to now.
			if (switchListObject != null) {
				lock (SwitchlistObject)
					SwitchlistObject = switchListObject;
				if (obj.Length == 3 && ((string)obj[2] == "ping offline")) {
					SwitchlistObject.FilledBy = FilledByValues.Offline;
					return;
				}
				SwitchlistObject.FilledBy = FilledByValues.PingOnly;
				IsOnline = true;
				SwitchlistObject.LastSeen = DateTime.Now;
				return;
			}

			var state = (UDP_Response_State)obj[1];
			if (obj.Length > 1)
				state2 = (UDP_Response_State_2_t)obj[2];

			// The address family of the queried address decides which address field is written and
			// which source is recorded: IPv4 gives TelnetFirmware, IPv6 gives SnmpMc, and anything
			// else resets both addresses to their "any" forms.
			if (ipAddr.AddressFamily == AddressFamily.InterNetwork) {
				SwitchlistObject.IpAddress = ipAddr.ToString();
				SwitchlistObject.FilledBy = FilledByValues.TelnetFirmware;
			}
			else if (ipAddr.AddressFamily == AddressFamily.InterNetworkV6) {
				SwitchlistObject.ActiveIPv6Address = ipAddr.ToString();
				SwitchlistObject.FilledBy = FilledByValues.SnmpMc;
			}
			else {
				SwitchlistObject.IpAddress = IPAddress.Any.ToString();
				SwitchlistObject.ActiveIPv6Address = IPAddress.IPv6Any.ToString();
				SwitchlistObject.FilledBy = FilledByValues.TelnetFirmware;
			}
			// Only a non-null first state marks the switch online. The second state is applied
			// only when it is present as well.
			if (state != null) {
				IsOnline = true;
				SwitchlistObject.LastSeen = DateTime.Now;
				SwitchlistObject.FillFromResponseState(state);
				if (state2 != null)
					SwitchlistObject.FillFromResponseState2(state2);
			}
		}
	}
}
