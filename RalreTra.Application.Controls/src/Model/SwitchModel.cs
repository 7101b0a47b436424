/*
 * Bindable view of one network switch: each property setter goes through Set on
 * ObservableChangeTrackedObject to notify bindings, and a few setters also derive other state.
 * IsOnline derives per-protocol CellStatus values from FilledBy, and DiscoveryState derives
 * DiscoveryStateText; both derived properties have private setters. The constructor captures the
 * current device list id from IApplicationState. CanMoveToDeviceList compares the attached Devices
 * against that id and is re-notified whenever AddDevice or RemoveDevice changes the list. The two
 * IPAddressVX overloads turn the stored address strings into an IPAddress, falling back to
 * wildcard addresses when parsing fails.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using CommonServiceLocator;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Models;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Model
{
    public class SwitchModel : ObservableChangeTrackedObject
    {
        /// <summary>
        /// Display state of an address cell: Neutral when that protocol gets no online verdict, OK
        /// when online, Error when offline.
        /// </summary>
        public enum CellStatus
        {
            Neutral,
            OK,
            Error
        }

        #region properties

        private string _activeLinks;
        private string _activeMacaddress;
        private string _alarms;
        private Category _category;
        private bool _check;
        private string _contact;
        private string _defVLAN;
        private string _description;
        private string _deviceMACAddress;
        private string _domain;
        private FilledByValues _filledBy;
        private string _firmwareUpdate;
        private bool _firmwareUpdateRunning;
        private bool _hasAlarms;
        private string _hasBeenUpdated;
        private string _iPv4Address;
        private string _iPv6Address;
        private string _iPv6LinkLokalAddress;
        private int _id;
        private bool _isOnline;
        private string _locallog;
        private string _location;
        private bool _maintenancemode;
        private string _mcmACAddress;
        private string _customerRebootConfigSize;
        private string _customerRebootConfigChecksum;
        private string _customerDefaultConfigSize;
        private string _customerDefaultConfigChecksum;
        private string _mc_fw_version;
        private string _mgmtFirmwareVers;
        private string _mgmtHardwareVers;
        private string _name;
        private string _poE;
        private string _portDefaultVoiceVLANs;
        private string _portSecuritySetup;
        private string _redundancy;
        private string _redundancyDetails;
        private string _serieNo;
        private string _tPHeadPosition;
        private string _timeScheduledFirmwareUpdate;
        private string _totalBoots;
        private int? _totalBootsValue;
        private int _type;
        private string _voiceVLAN;
        private DateTime _dateCreated;
        private string _createdBy;

        /// <summary>
        /// Device list that was current when this instance was built; it is readonly, so later list
        /// changes in the application do not alter what CanMoveToDeviceList compares against.
        /// </summary>
        private readonly int? _selectedSwitchListId;
        
        /// <summary>
        /// Changed only through DiscoveryState, whose setter also rewrites DiscoveryStateText.
        /// </summary>
        private DiscoverySwitchState _discoveryState;
        private string _discoveryStateText;

        /// <summary>
        /// Written only by IsOnline and the constructor, through the private setters of
        /// IsOnlineIPv4 and IsOnlineIPv6.
        /// </summary>
        private CellStatus _isOnlineIPv4;
        private CellStatus _isOnlineIPv6;

        /// <summary>
        /// Starts true in the constructor and changes only through IsNew.
        /// </summary>
        private bool _isNew;

        private string _cliScriptFileSize;
        private string _cliScriptFileChecksum;

        #endregion
        
       
        #region proxy properties

        public string ActiveLinks 
        {
            get { return _activeLinks; }
            set { Set(() => ActiveLinks, ref _activeLinks, value); }
        }

        public string ActiveMacAddress
        {
            get { return _activeMacaddress; }
            set { Set(() => ActiveMacAddress, ref _activeMacaddress, value); }
        }

        public string Alarms
        {
            get { return _alarms; }
            set { Set(() => Alarms, ref _alarms, value); }
        }

        public Category Category
        {
            get { return _category; }
            set { Set(() => Category, ref _category, value); }
        }

        public bool Check
        {
            get { return _check; }
            set { Set(() => Check, ref _check, value); }
        }

        public string Contact
        {
            get { return _contact; }
            set { Set(() => Contact, ref _contact, value); }
        }

        public string DefVLAN
        {
            get { return _defVLAN; }
            set { Set(() => DefVLAN, ref _defVLAN, value); }
        }

        public string Description
        {
            get { return _description; }
            set { Set(() => Description, ref _description, value); }
        }

        public string DeviceMACAddress
        {
            get { return _deviceMACAddress; }
            set { Set(() => DeviceMACAddress, ref _deviceMACAddress, value); }
        }

        public string Domain
        {
            get { return _domain; }
            set { Set(() => Domain, ref _domain, value); }
        }

        public FilledByValues FilledBy
        {
            get { return _filledBy; }
            set { Set(() => FilledBy, ref _filledBy, value ); }
        }

        public string FirmwareUpdate
        {
            get { return _firmwareUpdate; }
            set { Set(() => FirmwareUpdate, ref _firmwareUpdate, value ); }
        }

        public bool FirmwareUpdateRunning
        {
            get { return _firmwareUpdateRunning; }
            set { Set(() => FirmwareUpdateRunning, ref _firmwareUpdateRunning, value); }
        }

        public bool HasAlarms
        {
            get { return _hasAlarms; }
            set { Set(() => HasAlarms, ref _hasAlarms, value); }
        }

        public string HasBeenUpdated
        {
            get { return _hasBeenUpdated; }
            set { Set(() => HasBeenUpdated, ref _hasBeenUpdated, value); }
        }

        public string IPv4Address
        {
            get { return _iPv4Address; }
            set { Set(() => IPv4Address, ref _iPv4Address, value); }
        }

        public string IPv6Address
        {
            get { return _iPv6Address; }
            set { Set(() => IPv6Address, ref _iPv6Address, value); }
        }

        public string IPv6LinkLokalAddress
        {
            get { return _iPv6LinkLokalAddress; }
            set { Set(() => IPv6LinkLokalAddress, ref _iPv6LinkLokalAddress, value); }
        }

        /// <summary>
        /// DataBase ID of the switch, not to confuse with the DeviceMACAddress
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { Set(() => Id, ref _id, value); }
        }

        public bool IsOnline
        {
            get { return _isOnline; }
            set
            {
                // The cell statuses below are recomputed on every assignment, even when Set sees
                // no change. They depend on FilledBy at this moment, so FilledBy must be set
                // before IsOnline; changing FilledBy afterwards leaves the statuses as they were.
                Set(() => IsOnline, ref _isOnline, value );
                
                //set CellStatuses for FilledBy
                if (FilledBy == FilledByValues.File || FilledBy == FilledByValues.Temporary || FilledBy == FilledByValues.Manual || FilledBy == FilledByValues.SNMP)
                {
                    // Sources File, Temporary, Manual and SNMP get no online verdict, so both
                    // cells stay Neutral whatever value is.
                    IsOnlineIPv6 = CellStatus.Neutral;
                    IsOnlineIPv4 = CellStatus.Neutral;
                }
                else if (FilledBy == FilledByValues.Mixed)
                {
                    // Mixed puts the verdict on IPv6: online gives IPv6 OK and IPv4 Neutral,
                    // offline gives Error on both.
                    IsOnlineIPv6 = value ? CellStatus.OK : CellStatus.Error;
                    IsOnlineIPv4 = value ? CellStatus.Neutral : CellStatus.Error;
                }
                else
                {
                    // Every other FilledBy value puts the verdict on IPv4: online gives IPv4 OK
                    // and IPv6 Neutral, offline gives Error on both.
                    IsOnlineIPv6 = value ? CellStatus.Neutral : CellStatus.Error;
                    IsOnlineIPv4 = value ? CellStatus.OK : CellStatus.Error;
                }
            }
        }

        public string LocalLog
        {
            get { return _locallog; }
            set { Set(() => LocalLog, ref _locallog, value); }
        }

        public string Location
        {
            get { return _location; }
            set { Set(() => Location, ref _location, value); }
        }

        public bool MaintenanceMode
        {
            get { return _maintenancemode; }
            set { Set(() => MaintenanceMode, ref _maintenancemode, value); }
        }

        public string McMACAddress
        {
            get { return _mcmACAddress; }
            set { Set(() => McMACAddress, ref _mcmACAddress, value); }
        }

        public string CustomerRebootConfigSize
        {
            get { return _customerRebootConfigSize; }
            set { Set(() => CustomerRebootConfigSize, ref _customerRebootConfigSize, value); }
        }

        public string CustomerRebootConfigChecksum
        {
            get { return _customerRebootConfigChecksum; }
            set { Set(() => CustomerRebootConfigChecksum, ref _customerRebootConfigChecksum, value); }
        }

        public string CustomerDefaultConfigSize
        {
            get { return _customerDefaultConfigSize; }
            set { Set(() => CustomerDefaultConfigSize, ref _customerDefaultConfigSize, value); }
        }

        public string CustomerDefaultConfigChecksum
        {
            get { return _customerDefaultConfigChecksum; }
            set { Set(() => CustomerDefaultConfigChecksum, ref _customerDefaultConfigChecksum, value); }
        }

        public string MC_FW_Version
        {
            get { return _mc_fw_version; }
            set { Set(() => MC_FW_Version, ref _mc_fw_version, value); }
        }

        public string MgmtFirmwareVers
        {
            get { return _mgmtFirmwareVers; }
            set { Set(() => MgmtFirmwareVers, ref _mgmtFirmwareVers, value); }
        }

        public string MgmtHardwareVers
        {
            get { return _mgmtHardwareVers; }
            set { Set(() => MgmtHardwareVers, ref _mgmtHardwareVers, value); }
        }

        public string Name
        {
            get { return _name; }
            set { Set(() => Name, ref _name, value); }
        }

        public string PoE
        {
            get { return _poE; }
            set { Set(() => PoE, ref _poE, value); }
        }

        public string PortDefaultVoiceVLANs
        {
            get { return _portDefaultVoiceVLANs; }
            set { Set(() => PortDefaultVoiceVLANs, ref _portDefaultVoiceVLANs, value); }
        }

        public string PortSecuritySetup
        {
            get { return _portSecuritySetup; }
            set { Set(() => PortSecuritySetup, ref _portSecuritySetup, value); }
        }

        public string Redundancy
        {
            get { return _redundancy; }
            set { Set(() => Redundancy, ref _redundancy, value); }
        }

        public string RedundancyDetails
        {
            get { return _redundancyDetails; }
            set { Set(() => RedundancyDetails, ref _redundancyDetails, value); }
        }

        public string SerieNo
        {
            get { return _serieNo; }
            set { Set(() => SerieNo, ref _serieNo, value); }
        }

        public string TPHeadPosition
        {
            get { return _tPHeadPosition; }
            set { Set(() => TPHeadPosition, ref _tPHeadPosition, value); }
        }

        public string TimeScheduledFirmwareUpdate
        {
            get { return _timeScheduledFirmwareUpdate; }
            set { Set(() => TimeScheduledFirmwareUpdate, ref _timeScheduledFirmwareUpdate, value); }
        }

        public string TotalBoots
        {
            get { return _totalBoots; }
            set { Set(() => TotalBoots, ref _totalBoots, value); }
        }

        public int? TotalBootsValue
        {
            get { return _totalBootsValue; }
            set { Set(() => TotalBootsValue, ref _totalBootsValue, value); }
        }

        public int Type
        {
            get { return _type; }
            set { Set(() => Type, ref _type, value); }
        }

        public string VoiceVLAN
        {
            get { return _voiceVLAN; }
            set { Set(() => VoiceVLAN, ref _voiceVLAN, value); }
        }

        public DateTime DateCreated
        {
            get { return _dateCreated; }
            set { Set(() => DateCreated, ref _dateCreated, value); }
        }

        public string CreatedBy
        {
            get { return _createdBy; }
            set { Set(() => CreatedBy, ref _createdBy, value); }
        }
        #endregion

        #region other properties

        /// <summary>
        /// Not created by the constructor, so it stays null until assigned. AddDevice and
        /// RemoveDevice need it assigned first, while CanMoveToDeviceList treats null as false.
        /// </summary>
        public List<Device> Devices { get; set; }

        #endregion


        public SwitchModel()
        {
            // Needs the CommonServiceLocator container set up with an IApplicationState before any
            // SwitchModel is created; the list id is read once here.
            var app = ServiceLocator.Current.GetInstance<IApplicationState>();
            _selectedSwitchListId = app.CurrentDeviceListId;
            // Both cells begin Neutral and stay so until IsOnline is first assigned.
            IsOnlineIPv4 = CellStatus.Neutral;
            IsOnlineIPv6 = CellStatus.Neutral;

            _isNew = true;
        }
        #region methods

        public void AddDevice(Device device)
        {
            // The list change is guarded by a lock on this instance, and the notification follows
            // outside it. CanMoveToDeviceList is computed from Devices, so without the
            // notification bindings would keep the old answer.
            lock (this) Devices.Add(device);
            RaisePropertyChanged(() => CanMoveToDeviceList);
        }

        public void RemoveDevice(Device device)
        {
            // Same locking and notification as AddDevice. Removing a device that is not in the
            // list leaves the list unchanged but still raises the notification.
            lock (this) Devices.Remove(device);
            RaisePropertyChanged(() => CanMoveToDeviceList);
        }

        #endregion
        #region other properties

        /// <summary>
        /// Returns if the switch can be moved to the device list.<br/>
        /// </summary> 
        public bool CanMoveToDeviceList
        {
            get
            {
                // False when no device list was current at construction or Devices is unassigned.
                if (!_selectedSwitchListId.HasValue || Devices == null)
                    return false;

                // True only when no attached device already belongs to the captured list. Example:
                // with captured id 3, devices with SwitchListId 1 and 3 give false, devices with 1
                // and 2 give true, and an empty Devices gives true.
                return !Devices.Any(d => d.SwitchListId == _selectedSwitchListId.Value);
            }
        }

        /// <summary>
        /// Store the discovery state of the switch
        /// </summary> 
        public DiscoverySwitchState DiscoveryState
        {
            get { return _discoveryState; }
            set
            {
                Set(() => DiscoveryState, ref _discoveryState, value);
                // Switches on the stored field after Set and runs on every assignment, so
                // DiscoveryStateText is always rewritten to match the current state.
                switch (_discoveryState)
                {
                    case DiscoverySwitchState.InDatabase:
                        DiscoveryStateText = ResourcesGlobal.Text_Already_in_Database;
                        break;
                    case DiscoverySwitchState.DoubleIP:
                        DiscoveryStateText = ResourcesGlobal.Text_Double_IP;
                        break;
                    case DiscoverySwitchState.New:
                        DiscoveryStateText = ResourcesGlobal.Text_New_Device;
                        break;
                    case DiscoverySwitchState.DoubleIPAndNotInDatabase:
                        // This state uses a literal text rather than a ResourcesGlobal entry.
                        DiscoveryStateText = "Fixed IP";
                        break;
                    default:
                        // Any state not listed above clears the text.
                        DiscoveryStateText = string.Empty;
                        break;
                }
            }
        }

        public string DiscoveryStateText
        {
            // Returns an empty string instead of null before DiscoveryState has ever been
            // assigned.
            get { return _discoveryStateText ?? string.Empty; }
            private set { Set(() => DiscoveryStateText, ref _discoveryStateText, value); }
        }

        public CellStatus IsOnlineIPv4
        {
            get { return _isOnlineIPv4; }
            private set { Set(() => IsOnlineIPv4, ref _isOnlineIPv4, value); }
        }

        public CellStatus IsOnlineIPv6
        {
            get { return _isOnlineIPv6; }
            private set { Set(() => IsOnlineIPv6, ref _isOnlineIPv6, value); }
        }

        public string CliScriptFileSize
        {
            get { return _cliScriptFileSize; }
            set { Set(() => CliScriptFileSize, ref _cliScriptFileSize, value); }
        }

        public string CliScriptFileChecksum
        {
            get { return _cliScriptFileChecksum; }
            set { Set(() => CliScriptFileChecksum, ref _cliScriptFileChecksum, value); }
        }

        /// <summary>
        /// Flag if the switch has been previously being saved in the database
        /// </summary>
        public bool IsNew
        {
            get { return _isNew; }
            set { Set(() => IsNew, ref _isNew, value); }
        }

        #endregion

        public IPAddress IPAddressVX(AddressFamily addressFamily)
        {
            // This initial value is overwritten on every path. TryParse sets its out argument to
            // null on failure, which is why each failure assigns a wildcard explicitly.
            var ipAddress = IPAddress.Any;
            // Only InterNetworkV6 takes the IPv6 path; every other AddressFamily value is handled
            // as IPv4.
            if (addressFamily == AddressFamily.InterNetworkV6)
            {
                // A missing or unparsable IPv6Address becomes IPv6Any. If the result counts as
                // empty for Checks.IsEmptyIPAddress, IPv6LinkLokalAddress is tried next, and if
                // that also fails the result is IPv6Any.
                if (!IPAddress.TryParse(IPv6Address, out ipAddress))
                    ipAddress = IPAddress.IPv6Any;

                //in case of IPv6, try link local address
                if (Checks.IsEmptyIPAddress(ipAddress) && !IPAddress.TryParse(IPv6LinkLokalAddress, out ipAddress))
                    ipAddress = IPAddress.IPv6Any;
            }
            else if (!IPAddress.TryParse(IPv4Address, out ipAddress))
                ipAddress = IPAddress.Any;

            // Never null: IPv4 failures give IPAddress.Any and IPv6 failures give
            // IPAddress.IPv6Any. Example: AddressFamily.InterNetwork with a null IPv4Address
            // returns IPAddress.Any.
            return ipAddress;

        }

        public IPAddress IPAddressVX(Internet_Protocol_Version_Values internetProtocolVersionValues)
        {
            // Starts as IPAddress.None, which is what a protocol value other than IPv4, IPv6 or
            // Dual gets back, since neither branch below runs for it.
            var ipAddress = IPAddress.None;
            bool isValid = false;

            // IPv6 and Dual try the global IPv6 address first and the link-local one second. Each
            // must both parse and not count as empty for Checks.IsEmptyIPAddress to be valid; if
            // neither is valid, IPv6Any is used.
            if (internetProtocolVersionValues == Internet_Protocol_Version_Values.IPv6 || internetProtocolVersionValues == Internet_Protocol_Version_Values.Dual)
            {
                isValid = IPAddress.TryParse(IPv6Address, out ipAddress) && !Checks.IsEmptyIPAddress(ipAddress);
                if (!isValid)
                {
                    isValid = IPAddress.TryParse(IPv6LinkLokalAddress, out ipAddress) && !Checks.IsEmptyIPAddress(ipAddress);
                    if (!isValid)
                        ipAddress = IPAddress.IPv6Any;
                }
            }

            // IPv4 always uses IPv4Address. Dual falls back to it only when neither IPv6 address
            // was valid, replacing the IPv6Any set above. Example: Dual with an empty IPv6Address,
            // no link-local address and a parsable IPv4Address returns the IPv4 address.
            if (internetProtocolVersionValues == Internet_Protocol_Version_Values.IPv4 || (internetProtocolVersionValues == Internet_Protocol_Version_Values.Dual && !isValid))
            {
                if (!IPAddress.TryParse(IPv4Address, out ipAddress))
                    ipAddress = IPAddress.Any;
            }
            
            // For IPv6 a failure yields IPv6Any. For IPv4, or Dual falling back to IPv4, a parse
            // failure yields IPAddress.Any.
            return ipAddress;

        }

    }
}
