/*
 * Turns a SwitchlistObject into display-ready strings and numbers for one switch list row, through
 * the constructor, CreateFromSwitchListObject or a later UpdateFromSwitchListObject on an existing
 * instance. Every string property reads back as String.Empty rather than null, so bindings and
 * comparisons need no null checks. Clone copies the row's values into a new instance, and the
 * PreviousSwitchListDiscoveryViewModel setter uses it to keep a snapshot that later edits to the
 * source do not touch. IsLastSeenTimedOut and PacketMissed parse the stored LastSeen text back
 * into a time to judge how long the switch has been silent.
 */
using System;
using System.ComponentModel;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Controller.Utils;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Enums;
using RalreTra.Domain.Domain;
using RalreTra.Controller;
using System.Linq;

namespace NORVIDOR.common
{
	/// <summary>
	/// ViewModel (MVVM) for info in the switch list in Discovery or Config
	/// </summary>
	[Serializable]
	public class SwitchListDiscoveryViewModel : ICloneable
	{
		#region Fields

		/// <summary>
		/// Minutes of silence after which IsLastSeenTimedOut reports a timeout; the comparison is
		/// inclusive, so exactly 2 minutes still counts as seen.
		/// </summary>
		private const int _lastSeenLimit = 2;

		/// <summary>
		/// The string backing fields may hold null; each matching getter turns null into
		/// String.Empty.
		/// </summary>
		private string _state;
		private string _activeMACAddress;
		private string _ipv4Address;
		private string _ipv6Address;
		private string _ipv6LinkLocalAddress;
		private string _name;
		private string _location;
		private string _description;
		private string _type;
		private string _mgmtFW;
		private string _mgmtHW;
		private string _uptime;
		private string _lastSeen;
		private int _order;
		private int _fwRequestType_code;
		private string _fwRequestType;
		private string _fwFamilie;
		private string _fwUploadStatus;
		private string _erzNr;
		private string _lfdNr;
		private int _reboots;
		private int _notSeen_Counter;
		private string _notseenfor2minutes;
		private int _totalErr;
		private int _temp;
		private int _tempMin;
		private uint _tempMax;

		private string _nextMACAddress;

		/// <summary>
		/// Holds a clone, never the instance handed to the setter.
		/// </summary>
		private SwitchListDiscoveryViewModel _previousSwitchListDiscoveryViewModel;

		#endregion

		#region Construction

		/// <summary>
		/// Leaves every field at its default, so string properties read as String.Empty and numbers
		/// as 0.
		/// </summary>
		public SwitchListDiscoveryViewModel()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="SwitchListDiscoveryViewModel"/> class 
		/// And updates the viewModel from a SwitchList
		/// </summary>
		/// <param name="switchlistObject">The switchlist object.</param>
		/// <param name="ipVersion">The ip version.</param>
		public SwitchListDiscoveryViewModel(SwitchlistObject switchlistObject, Internet_Protocol_Version_Values ipVersion)
		{
			// A null switchlistObject leaves the new instance empty instead of throwing, because
			// UpdateFromSwitchListObject returns early.
			UpdateFromSwitchListObject(switchlistObject, ipVersion);
		}
		#endregion

		#region Properties

		public string State
		{
			get { return (_state == null) ? String.Empty : _state; }
			set { _state = value; }
		}

		public string ActiveMACAddress
		{
			get { return (_activeMACAddress == null) ? String.Empty : _activeMACAddress; }
			set { _activeMACAddress = value; }
		}

		public string IPv4Address
		{
			get { return (_ipv4Address == null) ? String.Empty : _ipv4Address; }
			set { _ipv4Address = value; }
		}

		public string IPv6Address
		{
			get { return (_ipv6Address == null) ? String.Empty : _ipv6Address; }
			set { _ipv6Address = value; }
		}

		public string IPv6LinkLocalAddress
		{
			get { return (_ipv6LinkLocalAddress == null) ? String.Empty : _ipv6LinkLocalAddress; }
			set { _ipv6LinkLocalAddress = value; }
		}

		public string Name
		{
			get { return (_name == null) ? String.Empty : _name; }
			set { _name = value; }
		}

		public string Location
		{
			get { return (_location == null) ? String.Empty : _location; }
			set { _location = value; }
		}

		public string Description
		{
			get { return (_description == null) ? String.Empty : _description; }
			set { _description = value; }
		}

		public string Type
		{
			get { return (_type == null) ? String.Empty : _type; }
			set { _type = value; }
		}

		public string MgmtFW
		{
			get { return (_mgmtFW == null) ? String.Empty : _mgmtFW; }
			set { _mgmtFW = value; }
		}

		public string MgmtHW
		{
			get { return (_mgmtHW == null) ? String.Empty : _mgmtHW; }
			set { _mgmtHW = value; }
		}

		public string Uptime
		{
			get { return (_uptime == null) ? String.Empty : _uptime; }
			set { _uptime = value; }
		}

		public string LastSeen
		{
			get { return (_lastSeen == null) ? String.Empty : _lastSeen; }
			set { _lastSeen = value; }
		}

		public int Order
		{
			get { return _order; }
			set { _order = value; }
		}

		public int FWRequestType_Code
		{
			get { return _fwRequestType_code; }
			set { _fwRequestType_code = value; }
		}

		public string FWRequestType
		{
			get { return (_fwRequestType == null) ? String.Empty : _fwRequestType; }
			set { _fwRequestType = value; }
		}

		public string FWFamilie
		{
			get { return (_fwFamilie == null) ? String.Empty : _fwFamilie; }
			set { _fwFamilie = value; }
		}

		public string FWUploadStatus
		{
			get { return (_fwUploadStatus == null) ? String.Empty : _fwUploadStatus; }
			set { _fwUploadStatus = value; }
		}

		public string ErzNr
		{
			get { return (_erzNr == null) ? String.Empty : _erzNr; }
			set { _erzNr = value; }
		}

		public string LfdNr
		{
			get { return (_lfdNr == null) ? String.Empty : _lfdNr; }
			set { _lfdNr = value; }
		}

		public int Reboots
		{
			get { return _reboots; }
			set { _reboots = value; }
		}

		public int NotSeen_Counter
		{
			get { return _notSeen_Counter; }
			set { _notSeen_Counter = value; }
		}

		public string Notseenfor2minutes
		{
			get { return (_notseenfor2minutes == null) ? String.Empty : _notseenfor2minutes; }
			set { _notseenfor2minutes = value; }
		}

		/// <summary>
		/// Auto-property without a backing field; Clone copies neither this, NotSeen_Counter nor
		/// the previous snapshot, so a clone starts with these at their defaults.
		/// </summary>
		public bool SwitchalreadyMarkedAsOffline { get; set; }

		public int TotalErr
		{
			get { return _totalErr; }
			set { _totalErr = value; }
		}

		public int Temp
		{
			get { return _temp; }
			set { _temp = value; }
		}

		public int TempMin
		{
			get { return _tempMin; }
			set { _tempMin = value; }
		}

		public uint TempMax
		{
			get { return _tempMax; }
			set { _tempMax = value; }
		}

		public string NextMACAddress
		{
			// Unlike the other getters this also checks for an empty string, which gives the same
			// String.Empty result.
			get { return (string.IsNullOrEmpty(_nextMACAddress)) ? String.Empty : _nextMACAddress; }
			set { _nextMACAddress = value; }
		}

		public SwitchListDiscoveryViewModel PreviousSwitchListDiscoveryViewModel
		{
			get { return _previousSwitchListDiscoveryViewModel; }
			// Stores a copy made by Clone, so later edits to the instance passed in do not change
			// the stored one, and the copy itself has no previous snapshot of its own.
			set { _previousSwitchListDiscoveryViewModel = value.Clone() as SwitchListDiscoveryViewModel; }
		}

		#endregion

		#region Serialization / Output Transformation

		/// <summary>
		/// Creates from switch list object.
		/// </summary>
		/// <param name="switchListObject">The switch list object.</param>
		/// <param name="ipVersion">The ip version.</param>
		/// <returns></returns>
		public static SwitchListDiscoveryViewModel CreateFromSwitchListObject(
			SwitchlistObject switchListObject,
			Internet_Protocol_Version_Values ipVersion)
		{
			// Gives the same result as the two-argument constructor.
			SwitchListDiscoveryViewModel vm = new SwitchListDiscoveryViewModel();
			vm.UpdateFromSwitchListObject(switchListObject, ipVersion);
			return vm;
		}

		/// <summary>
		/// Updates from switch list object.
		/// </summary>
		/// <param name="switchlistObject">The switchlist object.</param>
		/// <param name="ipVersion">The ip version.</param>
		public void UpdateFromSwitchListObject(
			SwitchlistObject switchlistObject,
			Internet_Protocol_Version_Values ipVersion)
		{
			// Null input leaves every value as it was rather than clearing it.
			if(switchlistObject == null) return;
			ActiveMACAddress = switchlistObject.MacAddress;
			Description = switchlistObject.SwitchDescription;
			// Prefixes the family number with F, e.g. a family of 3 becomes "F3".
			FWFamilie = String.Format("F{0}", switchlistObject.FW_familie);
			// Only the numeric request type is set here; FWRequestType, FWUploadStatus, ErzNr,
			// LfdNr, MgmtHW, Type, State, Order, Reboots, TotalErr and NextMACAddress keep their
			// previous values.
			FWRequestType_Code = switchlistObject.FW_request_type;
			IPv4Address = switchlistObject.IpAddress;
			IPv6Address = switchlistObject.ActiveIPv6Address;
			IPv6LinkLocalAddress = switchlistObject.IPv6LinkLokalAddress;
			// Stored as its ToString text; IsLastSeenTimedOut and PacketMissed parse it back with
			// DateTime.TryParse, and text that does not parse makes both return false.
			LastSeen = switchlistObject.LastSeen.ToString();
			Location = switchlistObject.SwitchLocation;
			MgmtFW = switchlistObject.FirmwareVersion;
			Name = switchlistObject.SwitchName;
			// An uptime of 0 is shown as the not-supported resource text; any other value is
			// formatted by UintTimeToStringShort.
			Uptime = (switchlistObject.SystemUptime == 0) ? ResourcesGlobal.Text_Not_supported_by_FW : switchlistObject.SystemUptime.UintTimeToStringShort();
			Temp = switchlistObject.Temperature;
			TempMax = switchlistObject.TempMax;
			TempMin = switchlistObject.TempMin;
		}

		/// <summary>
		/// Creates a clone.
		/// </summary>
		/// <returns></returns>
		public object Clone()
		{
			// String properties are copied through their getters, so a null field becomes
			// String.Empty in the clone.
			SwitchListDiscoveryViewModel clone = new SwitchListDiscoveryViewModel();
			{
				clone.ActiveMACAddress = ActiveMACAddress;
				clone.Description = Description;
				clone.ErzNr = ErzNr;
				clone.FWFamilie = FWFamilie;
				clone.FWRequestType = FWRequestType;
				clone.FWRequestType_Code = FWRequestType_Code;
				clone.FWUploadStatus = FWUploadStatus;
				clone.IPv4Address = IPv4Address;
				clone.IPv6Address = IPv6Address;
				clone.IPv6LinkLocalAddress = IPv6LinkLocalAddress;
				clone.LastSeen = LastSeen;
				clone.LfdNr = LfdNr;
				clone.Location = Location;
				clone.MgmtFW = MgmtFW;
				clone.MgmtHW = MgmtHW;
				clone.Name = Name;
				clone.Notseenfor2minutes = Notseenfor2minutes;
				clone.Order = Order;
				clone.Reboots = Reboots;
				clone.State = State;
				clone.Temp = Temp;
				clone.TempMax = TempMax;
				clone.TempMin = TempMin;
				clone.TotalErr = TotalErr;
				clone.Type = Type;
				clone.Uptime = Uptime;
				clone.NextMACAddress = NextMACAddress;
			}
			return clone;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Determines whether [is last seen timed out].
		/// (took longer than 2 minutes)
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if [is last seen timed out]; otherwise, <c>false</c>.
		/// </returns>
		public bool IsLastSeenTimedOut()
		{
			// An empty or unparseable LastSeen, or any exception, gives false, so only a known
			// time older than the limit counts as timed out.
			try
			{
				#region Validation

				// Return if the time of the last package is unknown (show no animation - switch is already offline)
				if(String.IsNullOrEmpty(LastSeen)) return false;
				DateTime lastSeen;
				if(!DateTime.TryParse(LastSeen, out lastSeen)) return false;

				// Return if we have SwitchList packages missing
				TimeSpan lastSeenTimeStamp = new TimeSpan(DateTime.Now.Ticks - lastSeen.Ticks);
				// Example: last seen 2 minutes 30 seconds ago gives TotalMinutes 2.5, above the
				// limit of 2, so the result is true; a LastSeen in the future gives a negative
				// span and false.
				if(lastSeenTimeStamp.TotalMinutes <= _lastSeenLimit)
					return false;

				#endregion

				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Same checks as IsLastSeenTimedOut, but the caller sets the limit in seconds; e.g. with
		/// limitInseconds 30, a switch last seen 45 seconds ago gives true and one seen 30 seconds
		/// ago gives false.
		/// </summary>
		public bool PacketMissed(int limitInseconds)
		{
			try
			{
				#region Validation

				// Return if the time of the last package is unknown (show no animation - switch is already offline)
				if (String.IsNullOrEmpty(LastSeen)) return false;
				DateTime lastSeen;
				if (!DateTime.TryParse(LastSeen, out lastSeen)) return false;

				// Return if we have SwitchList packages missing
				TimeSpan lastSeenTimeStamp = new TimeSpan(DateTime.Now.Ticks - lastSeen.Ticks);
				if (lastSeenTimeStamp.TotalSeconds <= limitInseconds)
					return false;

				#endregion

				return true;
			}
			catch
			{
				return false;
			}
		}

		public string GetMACAddressWithoutMC()
		{
			// When no address is set, ActiveMACAddress is passed as String.Empty, not null.
			return Converter.MacAddrWithoutMC(ActiveMACAddress);
		}

		#endregion
	}
}
