/*
 * Models one network switch as a record in the "Switches" table and as a data-contract object. It
 * holds the switch's IPv4, IPv6 and MAC identity, its hardware and firmware versions, status
 * codes, and per-port arrays. The per-port arrays are stored as JSON strings and exposed as
 * ushort[] views. Assigning IpAddress goes through SetIpAddress, which overwrites the identity and
 * status fields with "Fixed IP" markers when the value is the configured fixed address;
 * SetQuestionMarkValues fills "?" markers the same way. IPAddressVX chooses which stored address
 * to use, and ToString relies on it. Static helpers turn the port arrays into display strings, and
 * Equals/GetHashCode compare identity and status fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using Newtonsoft.Json;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Enums;
using RalreTra.Domain.Domain.Base;
using RalreTra.Domain.PropertiesCalculators;
using RalreTra.Domain.Resources;
using RalreTra.Controller.Utils;

namespace RalreTra.Domain.Domain.SwitchDomain
{
    using ResourcesGlobal = RalreTra.Controller.Resources.ResourcesGlobal;
    using Resources = RalreTra.Controller.Resources.Resources;

    /// <summary>
    /// Mapped to the "Switches" table. IsReference = true makes the data-contract serializer write
    /// object ids, so a switch that is referenced twice in one graph is written once and comes back
    /// as one instance.
    /// </summary>
    [Serializable]
    [Table("Switches")]
    [DataContract(IsReference = true)]
    public class SwitchlistObject : ModifyableDomain, ICloneable
    {
        /// <summary>
        /// Devices attached to this switch. The constructor sets it to an empty list. Clone copies
        /// only the reference, so a clone and its original share one list.
        /// </summary>
        [Display(ResourceType = typeof (DbResources))]
        [DataMember]
        public List<Device> Devices { get; set; }

        /// <summary>
        /// Backing field of FilledBy. [NonSerialized] keeps it out of binary ([Serializable])
        /// serialization and [XmlIgnore] keeps it out of XML serialization. The data-contract
        /// serializer still carries the value through the FilledBy property.
        /// </summary>
        [NonSerialized]
        [XmlIgnore]
        private FilledByValues _filledBy;

        /// <summary>
        /// Travels with the data contract but is not stored in the table (NotMapped), so a reloaded
        /// row always starts with false.
        /// </summary>
        [Display(AutoGenerateField = false)]
        [DataMember]
        [NotMapped]
        public bool IsNew { get; set; }

        //---------------------------------------------------------------------

        public SwitchlistObject()
        {
            // The -1 in SwitchType, MgmtHWVersion and Alarms is the same value that SetIpAddress
            // and SetQuestionMarkValues assign. GetFullMgmtHWVersion treats MgmtHWVersion == -1 as
            // "return an empty string".
            _switchType = -1;
            MgmtHWVersion = -1;
            MgmtHWSubVersion = 0;
            _alarms = -1;
            _mmcState = 0;
            MacState = 0;
            PoEState = 0;
            SystemUptime = 0;
            LastSeen = DateTime.MinValue;
            // Text fields start with the shared not-supported-by-firmware text rather than null,
            // so the display always has a string to show.
            SerieNo = ResourcesGlobal.Text_Not_supported_by_FW;
            TotalBoots = ResourcesGlobal.Text_Not_supported_by_FW;
            DeviceMacAdress = ResourcesGlobal.Text_Not_supported_by_FW;
            McMacAddress = ResourcesGlobal.Text_Not_supported_by_FW;
            TempMin = 0;
            TempMax = 0;
            Temperature = 0;
            NextMacAddress = ResourcesGlobal.Text_Not_supported_by_FW;
            // These assignments go through the JSON-backed setters, so each *Str field starts as
            // "[]". The getters turn that back into an empty array.
            ActiveVlanIds = new ushort[0];
            ActiveVoiceVlanIds = new ushort[0];
            PortSecuritySetup = new ushort[0];
            FirmwareUpdateName = string.Empty;
            FirmwareUpdateTime = string.Empty;
            LocalLoggingState = 0;
            LocalLoggingCount = 0;
            ActiveLinks = new ushort[0];
            Devices = new List<Device>();
            FirmwareUpdateStatus = string.Empty;
            FW_request_type = 0;
            FW_familie = 0;
            Statistic_counter_description = string.Empty;
            Statistic_counter_value = 0;
            // Goes through the IpAddress setter and therefore through SetIpAddress. If
            // IPAddress.Any's text ever equalled Resources.FixedIPAddress, this call would also
            // overwrite the placeholder fields above.
            IpAddress = IPAddress.Any.ToString();
            ActiveIPv6Address = IPAddress.IPv6Any.ToString();
            BackupFirmwareVersion = string.Empty;
        }

        //-------------------------------------------------------------------------

        public SwitchlistObject(IPAddress ipAddress) 
            : this()
        {
            // Only the InterNetwork family goes to IpAddress. Every other family is treated as
            // IPv6: the address goes to ActiveIPv6Address and IPv6_Support is set to 1, while
            // IpAddress keeps the "any" text from this()
            if (ipAddress.AddressFamily == AddressFamily.InterNetwork)
            {
                IpAddress = ipAddress.ToString();
            }
            else
            {
                ActiveIPv6Address = ipAddress.ToString();
                IPv6_Support = 1;
            }
            // Runs after this(), so it replaces the DateTime.MinValue default with the time the
            // object was created.
            LastSeen = DateTime.Now;
        }

        //---------------------------------------------------------------------

        [Display(AutoGenerateField = false)]
        [IgnoreDataMember]
        public bool isFixedIpAddress
        {
            // True only when the stored IPv4 text exactly equals the configured fixed address.
            // This is the same test that SetIpAddress uses to switch on its "Fixed IP"
            // placeholders.
            get { return IpAddress == Resources.FixedIPAddress; }
        }

        //---------------------------------------------------------------------

        [DataMember]
        public FilledByValues FilledBy
        {
            // Plain pass-through to _filledBy. It exists so the data contract has a member to
            // serialize while the field itself stays out of binary and XML serialization.
            get { return _filledBy; }
            set { _filledBy = value; }
        }

        /// <summary>
        /// Picks an address by socket family. InterNetworkV6 tries ActiveIPv6Address first and then
        /// IPv6LinkLokalAddress; every other family parses IpAddress. When nothing parses, the
        /// result is IPv6Any or Any, never null.
        /// </summary>
        public IPAddress IPAddressVX(AddressFamily addressFamily)
        {
            IPAddress ipAddress = IPAddress.Any;
            if (addressFamily == AddressFamily.InterNetworkV6)
            {
                // TryParse leaves null in ipAddress when parsing fails. The fallback restores a
                // non-null value so IsEmptyIPAddress can be called on it next.
                if (!IPAddress.TryParse(ActiveIPv6Address , out ipAddress))
                {
                    ipAddress = IPAddress.IPv6Any;
                }
                // The link-local address is consulted only when the active IPv6 address is missing
                // or counted as empty by the IsEmptyIPAddress extension.
                if (ipAddress.IsEmptyIPAddress())
                {
                    if (!IPAddress.TryParse(IPv6LinkLokalAddress, out ipAddress))
                    {
                        ipAddress = IPAddress.IPv6Any;
                    }
                }
            }
            else
            {
                // Every family other than InterNetworkV6, including InterNetwork, ends up here.
                if (!IPAddress.TryParse(IpAddress, out ipAddress))
                {
                    ipAddress = IPAddress.Any;
                }
            }
            return ipAddress;
        }

        //---------------------------------------------------------------------

        public IPAddress IPAddressVX(Internet_Protocol_Version_Values internetProtocolVersionValues)
        {
            // For IPv6 or PreferIPv6, the active IPv6 address is used, then the link-local one.
            // PreferIPv6 falls back to IPv4 when neither gives a non-empty address; for example,
            // an empty ActiveIPv6Address and a null link-local address return the parsed
            // IpAddress. For any enum value other than these three, neither branch runs and
            // IPAddress.None is returned.
            IPAddress ipAddress = IPAddress.None;
            bool valueFound = false;
            if (internetProtocolVersionValues == Internet_Protocol_Version_Values.IPv6 
                || internetProtocolVersionValues == Internet_Protocol_Version_Values.PreferIPv6)
            {
                // valueFound needs both a successful parse and a non-empty address. A parsable but
                // empty IPv6 address therefore counts as not found and lets PreferIPv6 move on to
                // IPv4.
                valueFound = IPAddress.TryParse(ActiveIPv6Address, out ipAddress)
                             && !ipAddress.IsEmptyIPAddress();
                if (!valueFound)
                {
                    valueFound = IPAddress.TryParse(IPv6LinkLokalAddress, out ipAddress)
                           && !ipAddress.IsEmptyIPAddress();
                    if (!valueFound)
                    {
                        ipAddress = IPAddress.IPv6Any;
                    }
                }
            }
            // For plain IPv6 with no usable address, this branch is skipped, so the IPv6Any set
            // above is what gets returned.
            if (internetProtocolVersionValues == Internet_Protocol_Version_Values.IPv4 
                || (internetProtocolVersionValues == Internet_Protocol_Version_Values.PreferIPv6
                    && !valueFound))
            {
                if (!IPAddress.TryParse(IpAddress, out ipAddress))
                {
                    ipAddress = IPAddress.Any;
                }
            }
            // ToString() and ToString(version) both return the text of this result.
            return ipAddress;
        }

        /// <summary>
        /// Setter body of IpAddress. It always stores the raw value; nothing is parsed or
        /// normalised.
        /// </summary>
        private void SetIpAddress(string ipAddress)
        {
            _ipAddress = ipAddress;
            // A fixed address has no discovered identity. Name, MAC, description, firmware and
            // location get the literal "Fixed IP", and the status and counter fields are reset to
            // the same defaults as in SetQuestionMarkValues, including LastSeen =
            // DateTime.MinValue. The IP-only constructor sets LastSeen again after this() returns.
            if (ipAddress == Resources.FixedIPAddress)
            {
                _macAddress = "Fixed IP";
                _switchName = "Fixed IP";
                _switchDescription = "Fixed IP";
                _firmwareVersion = "Fixed IP";
                SwitchLocation = "Fixed IP";
                _switchType = -1;
                _mgmtHwVersion = -1;
                MgmtHWSubVersion = 0;
                _alarms = -1;
                _rstpState = 0;
                _mmcState = 0;
                MacState = 0;
                PoEState = 0;

                SystemUptime = 0;
                LastSeen = DateTime.MinValue;
                SerieNo = ResourcesGlobal.Text_Not_supported_by_FW;
                TotalBoots = ResourcesGlobal.Text_Not_supported_by_FW;
                DeviceMacAdress = ResourcesGlobal.Text_Not_supported_by_FW;
                McMacAddress = ResourcesGlobal.Text_Not_supported_by_FW;
                TempMin = 0;
                TempMax = 0;
                Temperature = 0;
                NextMacAddress = ResourcesGlobal.Text_Not_supported_by_FW;
                FW_request_type = 0;
                FW_familie = 0;
            }
        }

        //---------------------------------------------------------------------

        public void SetQuestionMarkValues()
        {
            // Marks the record as having unknown identity: the MAC, name, description, firmware
            // and location become "?" and status fields go back to their defaults.
            // QuestionmarkFilled reports true afterwards because it tests MacAddress == "?". IP
            // addresses and the port arrays are left unchanged.
            _macAddress = "?";
            _switchName = "?";
            _switchDescription = "?";
            _firmwareVersion = "?";
            _switchLocation = "?";
            _switchType = -1;
            _mgmtHwVersion = -1;
            MgmtHWSubVersion = 0;
            _alarms = -1;
            _rstpState = 0;
            _mmcState = 0;
            MacState = 0;
            PoEState = 0;

            SystemUptime = 0;
            LastSeen = DateTime.MinValue;
            SerieNo = ResourcesGlobal.Text_Not_supported_by_FW;
            TotalBoots = ResourcesGlobal.Text_Not_supported_by_FW;
            DeviceMacAdress = ResourcesGlobal.Text_Not_supported_by_FW;
            McMacAddress = ResourcesGlobal.Text_Not_supported_by_FW;
            TempMin = 0;
            TempMax = 0;
            Temperature = 0;
            NextMacAddress = ResourcesGlobal.Text_Not_supported_by_FW;
            FW_request_type = 0;
            FW_familie = 0;
        }

        public static string GetVlanIdsAsString(ushort[] ids)
        {
            if (ids == null)
            {
                return "<none>";
            }

            // The query is deferred: Count() and string.Join each enumerate it, so the filter and
            // sort run twice on the same input.
            var filtered = ids.Where(id => id != 0).Distinct().OrderBy(id => id);
            if (filtered.Count() != 0)
            {
                return string.Join(",", filtered);
            }
            return "<none>";
        }

        //---------------------------------------------------------------------------

        /// <summary>
        /// String of the Pair of PortVLANId and VoicePortVLANId 
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string GetPortVlanIdAsString(ushort[] ids, ushort[] voiceIds)
        {
            // Walks only the common length of the two arrays. Index 0 shows only the port id as
            // "M=..."; every later index i shows "Pi=portId,voiceId". An index is skipped only
            // when both ids are zero, so a non-zero voice id at index 0 still adds " M=0".
            if (ids == null)
            {
                return "<none>";
            }

            List<string> output = new List<string>();
            int numberElements = Math.Min(ids.Length, voiceIds.Length);
            for(int i = 0; i < numberElements; i++)
            {
                if ((ids[i] != 0) || (voiceIds[i] != 0))
                {
                    // Worked example: ids {5, 10, 0} and voiceIds {0, 100, 0} give " M=5" and "
                    // P1=10,100". Index 2 is skipped, and the result after joining is " M=5 |
                    // P1=10,100".
                    if (i == 0)
                    {
                        output.Add(string.Format(" M={0}", ids[i]));
                    }
                    else
                    {
                        output.Add(string.Format(" P{0}={1},{2}", i, ids[i], voiceIds[i]));
                    }
                }
            }

            if (output.Count != 0)
            {
                // Each entry already begins with a space and the separator is " |", so the entries
                // end up divided by " | " and the result starts with a space.
                return string.Join(" |", output.ToArray());
            }
            return "<none>";
        }

        //---------------------------------------------------------------------------
        /// <summary>
        /// String of "Port-Security-State"
        /// </summary>
        /// <param name="ids"></param>
        /// <returns></returns>
        public static string GetSecuritySetupAsString(ushort[] ids)
        {
            if (ids == null)
            {
                return "<none>";
            }

            List<string> output = new List<string>();
            // A new TextDefines is built on every call, and its table is used to look up each
            // code.
            TextDefines textDefines = new TextDefines();
            for (int i = 0; i < ids.Length; i++)
            {
                if (ids[i] != 0)
                {
                    output.Add(string.Format(" P{0}={1}", i, textDefines.ht_short_Security_Typ_State[ids[i]]));
                }
            }

            if (output.Count != 0)
            {
                return string.Join(" |", output.ToArray());
            }
            return "<none>";
        }

        public static string GetTimeFirmwareUpdateAsString(ushort[] ids)
        {
            return "<none>";
        }

        [NonSerialized]
        [XmlIgnore]
        private const string _cInputPowerPoEFormat = "{0:d},{1:d}";
        /// <summary>
        /// Shows a milliwatt value as whole watts, a comma, and the tenths digit, with the
        /// remainder truncated. For example, 12345 gives 12 and (12345 - 12000) / 100 = 3, so the
        /// result is "12,3"; 12399 also gives "12,3". The comma comes from the format string and
        /// does not depend on culture.
        /// </summary>
        public static string GetInputPoEPowerFromMilliWatt(uint input_poe_power)
        {
            uint first = 0;
            uint secound = 0;

            first = input_poe_power / 1000;
            secound = (input_poe_power - first * 1000) / 100;
            return string.Format(_cInputPowerPoEFormat, first, secound);
        }

        /// <summary>
        /// Same "watts,tenths" output for a value that is already in tenths of a watt. For example,
        /// 125 gives 125 / 10 = 12 and 125 - 120 = 5, so the result is "12,5".
        /// </summary>
        public static string GetInputPoEPowerFromDeciWatt(ushort input_poe_power_watt)
        {
            ushort first = 0;
            ushort secound = 0;

            first = (ushort)(input_poe_power_watt / 10);
            secound = (ushort)(input_poe_power_watt - first * 10);
            return string.Format(_cInputPowerPoEFormat, first, secound);
        }

        //---------------------------------------------------------------------

        [NotMapped]
        [XmlIgnore]
        [IgnoreDataMember]
        public Hashtable active_link { get; set; }
        
        //---------------------------------------------------------------------

        [DataMember]
        public bool MaintenanceMode { get; set; }
        
        //---------------------------------------------------------------------

        [DataMember]
        public object Tag { get; set; }

        //---------------------------------------------------------------------

        [Display(AutoGenerateField = false)]
        [NotMapped]
        public ushort[] ActiveLinks
        {
            get
            {
                // Each read deserializes ActiveLinksStr into a new array. Changing an element of
                // the returned array does not change the stored value; assign the whole array back
                // to keep a change. A null or empty string reads as an empty array.
                if (!string.IsNullOrEmpty(ActiveLinksStr))
                {
                    return JsonConvert.DeserializeObject<ushort[]>(ActiveLinksStr);
                }
                return new ushort[0];
            }
            set
            {
                // Null is stored as a null string, and a later read turns that into an empty
                // array, so a null is never returned. Any other value is stored as JSON; for
                // example, {1, 2} becomes "[1,2]".
                if (value == null)
                {
                    ActiveLinksStr = null;
                }
                else
                {
                    ActiveLinksStr = JsonConvert.SerializeObject(value);
                }
            }
        }
        
        //---------------------------------------------------------------------

        [DataMember]
        public string ActiveLinksStr { get; set; }

        //---------------------------------------------------------------------
        [Display(ResourceType = typeof (Resources),
                Name = "SwitchlistObject_UpTimeView_UPTIME",
                AutoGenerateField = true)]
        [IgnoreDataMember]
        [XmlIgnore]
        [NotMapped]
        public string UpTimeView
        {
            // Worked out on every read by the current SwitchlistObjectCalculation calculator from
            // this object's state. It is not stored, serialized or written to XML.
            get { return SwitchlistObjectCalculation.CurrentCalculator.CalcUpTimeView(this); }
        }

        //---------------------------------------------------------------------

        [Display(ResourceType = typeof (Resources),
                Name = "SwitchlistObject_LastSeenView_LastSeen",
                AutoGenerateField = true)]
        [IgnoreDataMember]
        [XmlIgnore]
        [NotMapped]
        public string LastSeenView
        {
            // Also computed on every read by the current calculator and never stored or
            // serialized. LastSeen holds the underlying value.
            get { return SwitchlistObjectCalculation.CurrentCalculator.CalcLastSeenView(this); }
        }

        //---------------------------------------------------------------------

        [Display(AutoGenerateField = false)]
        [DataMember]
        [NotMapped]
        public DateTime LastSeen { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public uint SystemUptime { get; set; }

        //---------------------------------------------------------------------

        [Display(AutoGenerateField = false)]
        [NotMapped]
        public ushort[] ActiveVoiceVlanIds
        {
            // Same JSON-string pattern as ActiveLinks: ActiveVoiceVlanIdsStr is what gets stored
            // and serialized, and this array is a fresh copy on every read.
            get
            {
                if (!string.IsNullOrEmpty(ActiveVoiceVlanIdsStr))
                {
                    return JsonConvert.DeserializeObject<ushort[]>(ActiveVoiceVlanIdsStr);
                }
                return new ushort[0];
            }
            set
            {
                if (value == null)
                {
                    ActiveVoiceVlanIdsStr = null;
                }
                else
                {
                    ActiveVoiceVlanIdsStr = JsonConvert.SerializeObject(value);
                }
            }
        }
        
        //---------------------------------------------------------------------

        [Display(AutoGenerateField = false)]
        [DataMember]
        public string ActiveVoiceVlanIdsStr { get; set; }

        //---------------------------------------------------------------------

        [Display(AutoGenerateField = false)]
        [NotMapped]
        public ushort[] ActiveVlanIds
        {
            // Same JSON-string pattern, backed by ActiveVlanIdsStr. Its output is the kind of
            // input GetVlanIdsAsString expects.
            get
            {
                if (!string.IsNullOrEmpty(ActiveVlanIdsStr))
                {
                    return JsonConvert.DeserializeObject<ushort[]>(ActiveVlanIdsStr);
                }

                return new ushort[0];
            }
            set
            {
                if (value == null)
                {
                    ActiveVlanIdsStr = null;
                }
                else
                {
                    ActiveVlanIdsStr = JsonConvert.SerializeObject(value);
                }
            }
        }
        
        //---------------------------------------------------------------------

        [Display(AutoGenerateField = false)]
        [DataMember]
        public string ActiveVlanIdsStr { get; set; }

        //---------------------------------------------------------------------

        [Display(AutoGenerateField = false)]
        [NotMapped]
        public ushort[] PortSecuritySetup
        {
            // Same JSON-string pattern, backed by PortSecuritySetupStr. The codes are the ones
            // GetSecuritySetupAsString looks up in its text table.
            get
            {
                if (!string.IsNullOrEmpty(PortSecuritySetupStr))
                {
                    return JsonConvert.DeserializeObject<ushort[]>(PortSecuritySetupStr);
                }
                return new ushort[0];
            }
            set
            {
                if (value == null)
                {
                    PortSecuritySetupStr = null;
                }
                else
                {
                    PortSecuritySetupStr = JsonConvert.SerializeObject(value);
                }
            }
        }
        
        //---------------------------------------------------------------------

        [Display(AutoGenerateField = false)]
        [DataMember]
        public string PortSecuritySetupStr { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public string IPv6LinkLokalAddress { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public string ActiveIPv6Address { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public byte IPv6_Support { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public byte IPv6_Lokal_Link_Address_Support { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public string FirmwareUpdateName {get; set;}

        //---------------------------------------------------------------------

        [DataMember]
        public string FirmwareUpdateTime {get; set;}

        //---------------------------------------------------------------------

        [DataMember]
        public byte LocalLoggingState { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public int LocalLoggingCount { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public string SerieNo { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public string TotalBoots { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public string DeviceMacAdress { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public string McMacAddress { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public string CustomerRebootConfigSize { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public string CustomerRebootConfigChecksum { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public string CustomerDefaultConfigSize { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public string CustomerDefaultConfigChecksum { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public string MC_FW_Version { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public int TempMin { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public uint TempMax { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public short Temperature { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        [NotMapped]
        public bool Temperature_State { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public string NextMacAddress { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public byte TpHeadPosition { get; set; }

        //---------------------------------------------------------------------

        private bool _actionSuccess;

        [DataMember]
        public bool ActionSuccess
        {
            get { return _actionSuccess; }
            set { _actionSuccess = value; }
        }

        //---------------------------------------------------------------------

        /// <summary>
        /// Test if MAC-Address = "?"
        /// </summary>
        [IgnoreDataMember]
        public bool QuestionmarkFilled
        {
            // True right after SetQuestionMarkValues, or whenever a caller stores "?" as the MAC
            // directly.
            get { return MacAddress == "?"; }
        }

        private bool _check;

        [DataMember]
        public bool Check
        {
            get { return _check; }
            set {_check = value;}
        }
    
        //---------------------------------------------------------------------

        [DataMember]
        public byte MacState { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public byte PoEState { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        [NotMapped]
        public uint InputPowerPoE { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        [NotMapped]
        public ushort InputVoltagePoE { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        [NotMapped]
        public bool InputVoltageStatePoE { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        public int MgmtHWSubVersion { get; set; }

        //---------------------------------------------------------------------

        [DataMember] 
        [NotMapped]
        public string Statistic_counter_description { get; set; }

        //---------------------------------------------------------------------

        [DataMember]
        [NotMapped]
        public uint Statistic_counter_value { get; set; }

        //*********************************************************************
        //* private members
        //*********************************************************************

        //---------------------------------------------------------------------

        private string _category;

        [DataMember]
        public string Category
        {
            get
            {
                // Null and empty both read as string.Empty, so callers never get null from this
                // property.
                if (!string.IsNullOrEmpty(_category))
                {
                    return _category;
                }
                return string.Empty;
            }
            set { _category = value; }
        }

        //---------------------------------------------------------------------

        private string _contact;

        [DataMember]
        public string Contact
        {
            get { return _contact ?? string.Empty; }
            set { _contact = value; }
        }

        //---------------------------------------------------------------------

        private string _domain;

        [DataMember]
        public string Domain
        {
            get { return _domain ?? string.Empty; }
            set { _domain = value; }
        }

        //---------------------------------------------------------------------

        private string _redundancySetup;

        [DataMember]
        public string RedundancySetup
        {
            get { return _redundancySetup ?? string.Empty; }
            set { _redundancySetup = value; }
        }

        //---------------------------------------------------------------------

        private string _lfdNr;

        [DataMember]
        public string LfdNr
        {
            get { return _lfdNr ?? string.Empty; }
            set { _lfdNr = value; }
        }

        //---------------------------------------------------------------------

        private string _erzNr;

        [DataMember]
        public string ErzNr
        {
            get { return _erzNr ?? string.Empty; }
            set { _erzNr = value; }
        }

        //---------------------------------------------------------------------

        private string _switchLocation;

        [DataMember]
        public string SwitchLocation
        {
            get { return _switchLocation ?? string.Empty; }
            set { _switchLocation = value; }
        }

        //---------------------------------------------------------------------

        private string _ipAddress;

        [DataMember]
        public string IpAddress
        {
            get { return _ipAddress ?? string.Empty; }
            // Every assignment, including those from serializers and the constructors, runs
            // SetIpAddress. Setting the fixed address therefore also rewrites the identity and
            // status fields.
            set { SetIpAddress(value); }
        }

        //---------------------------------------------------------------------

        private string _macAddress;

        /// <summary>
        /// The unique database index means no two stored switches can have the same MAC text.
        /// Reading always gives a string: null is returned as empty.
        /// </summary>
        [Index("IX_MacAddress", IsUnique = true)]
        [StringLength(50)]
        [DataMember]
        public string MacAddress
        {
            get
            {
                if (_macAddress != null)
                {
                    return _macAddress;
                }
                return string.Empty;
            }
            set { _macAddress = value; }
        }

        //---------------------------------------------------------------------

        private string _switchName;

        [DataMember]
        public string SwitchName
        {
            get { return _switchName ?? string.Empty; }
            set { _switchName = value; }
        }

        //---------------------------------------------------------------------

        private string _switchDescription;

        [DataMember]
        public string SwitchDescription
        {
            get { return _switchDescription ?? string.Empty; }
            set { _switchDescription = value; }
        }

        //---------------------------------------------------------------------

        private int _switchType;

        [DataMember]
        public int SwitchType
        {
            get { return _switchType; }
            set { _switchType = value; }
        }

        //---------------------------------------------------------------------

        private string _firmwareVersion;

        [DataMember]
        public string FirmwareVersion
        {
            get { return _firmwareVersion ?? string.Empty; }
            set { _firmwareVersion = value; }
        }

        //---------------------------------------------------------------------

        private int _mgmtHwVersion;

        [DataMember]
        public int MgmtHWVersion
        {
            get { return _mgmtHwVersion; }
            set { _mgmtHwVersion = value; }
        }

        //---------------------------------------------------------------------

        private int _alarms;

        [DataMember]
        public int Alarms
        {
            get { return _alarms; }
            set { _alarms = value; }
        }

        //---------------------------------------------------------------------

        private byte _rstpState;

        [DataMember]
        public byte RSTPState
        {
            get { return _rstpState; }
            set { _rstpState = value; }
        }

        //---------------------------------------------------------------------

        private byte _mmcState;

        [DataMember]
        public byte MMCState
        {
            get { return _mmcState; }
            set { _mmcState = value; }
        }

        //---------------------------------------------------------------------

        private bool _isOnline;

        [DataMember]
        public bool IsOnline
        {
            get { return _isOnline; }
            set { _isOnline = value; }
        }

        //---------------------------------------------------------------------

        private bool _isFlashing;

        [DataMember]
        public bool IsFlashing
        {
            get { return _isFlashing; }
            set { _isFlashing = value; }
        }

        //---------------------------------------------------------------------

        private string firmwareUpdateStatus;

        /// <summary>
        /// Runtime-only status: it is not mapped to the table and is excluded from data-contract
        /// and XML serialization. The constructor starts it empty.
        /// </summary>
        [NotMapped]
        [IgnoreDataMember]
        [XmlIgnore]
        public string FirmwareUpdateStatus
        {
            get { return firmwareUpdateStatus ?? string.Empty; }
            set { firmwareUpdateStatus = value; }
        }

        //---------------------------------------------------------------------

        [NotMapped]
        [IgnoreDataMember]
        [XmlIgnore]
        public bool FirmwareUpdateRunning { get; set; }

        //---------------------------------------------------------------------

        private int fw_request_type;

        /// <summary>
        /// This property, FW_familie, SubnetMask and Gateway are not mapped to the table and carry
        /// no DataMember. Under the opt-in data contract they are therefore not written and exist
        /// only on the in-memory object.
        /// </summary>
        [NotMapped]
        public int FW_request_type
        {
            get { return fw_request_type; }
            set { fw_request_type = value; }
        }

        //---------------------------------------------------------------------

        private int fw_familie;

        [NotMapped]
        public int FW_familie
        {
            get { return fw_familie; }
            set { fw_familie = value; }
        }

        //---------------------------------------------------------------------

        private string subnetMask;

        [NotMapped]
        [Display(AutoGenerateField = false)]
        public string SubnetMask
        {
            get { return subnetMask ?? string.Empty; }
            set { subnetMask = value; }
        }

        //---------------------------------------------------------------------

        private string gateway;

        [NotMapped]
        [Display(AutoGenerateField = false)]
        public string Gateway
        {
            get { return gateway ?? string.Empty; }
            set { gateway = value; }
        }

        //---------------------------------------------------------------------

        private byte _runningBootPartition;

        [DataMember]
        public byte RunningBootPartition
        {
            get { return _runningBootPartition; }
            set { _runningBootPartition = value; }
        }

        //---------------------------------------------------------------------

        private string _firmwareBackupVersion;

        [DataMember]
        public string BackupFirmwareVersion
        {
            get { return _firmwareBackupVersion ?? string.Empty; }
            set { _firmwareBackupVersion = value; }
        }

        //---------------------------------------------------------------------

        private string[][] _macAddresses;

        /// <summary>
        /// Mac-Addresses within device database
        /// </summary>
        [Display(AutoGenerateField = false)]
        [DataMember]
        [NotMapped]
        public string[][] MacAddresses
        {
            // An unset value reads as an empty jagged array. The array that is set is returned
            // itself, so Clone shares it with the original.
            get { return _macAddresses ?? new string[0][]; }
            set { _macAddresses = value; }
        }

        //---------------------------------------------------------------------

        private string _cliScriptFileSize;

        [DataMember]
        public string CliScriptFileSize
        {
            get { return _cliScriptFileSize ?? string.Empty; }
            set { _cliScriptFileSize = value; }
        }

        //---------------------------------------------------------------------

        private string _cliScriptFileChecksum;

        [DataMember]
        public string CliScriptFileChecksum
        {
            get { return _cliScriptFileChecksum ?? string.Empty; }
            set { _cliScriptFileChecksum = value; }
        }

        //---------------------------------------------------------------------

        public string GetFullMgmtHWVersion()
        {
            // The default format pads the sub-version to two digits; for example, version 5 with
            // sub-version 3 gives "5.03".
            return GetFullMgmtHWVersion("{0}.{1:D2}");
        }

        //---------------------------------------------------------------------

        public string GetFullMgmtHWVersion(string format)
        {
            // A version of -1, the constructor and reset default, gives an empty string. A
            // sub-version of 0 gives only the main number, so version 5 with sub-version 0 gives
            // "5".
            if (MgmtHWVersion == -1)
            {
                return string.Empty;
            }

            if (MgmtHWSubVersion != 0)
            {
                return string.Format(format, MgmtHWVersion, MgmtHWSubVersion);
            }

            return MgmtHWVersion.ToString();
        }

        //---------------------------------------------------------------------

        public string GetBackupFirmwareVersion()
        {
            // Checks run in order. A management hardware version below 5 (including -1) returns
            // the "not supported by device" text. Next, a zero boot partition (byte, so <= 0 means
            // exactly 0) returns the "not supported by firmware" text. Otherwise a known backup
            // version gets the other partition's number appended. Any other case returns the
            // "unknown backup" text.
            if (MgmtHWVersion < 5)
            {
                return ResourcesGlobal.Text_Not_supported_by_Device;
            }
            if (RunningBootPartition <= 0)
            {
                return ResourcesGlobal.Text_Not_supported_by_FW;
            }

            if (!string.IsNullOrEmpty(BackupFirmwareVersion))
            {
                // The backup sits on the partition that is not running: running 1 gives "[Boot
                // Partition 2]", and any other non-zero value gives "[Boot Partition 1]".
                return BackupFirmwareVersion + string.Format(" [Boot Partition {0}]", RunningBootPartition == 1 ? "2" : "1");
            }

            return ResourcesGlobal.Text_Unknown_Backup_Firmware;
        }

        //---------------------------------------------------------------------

        /// <summary>
        /// Number of Connection for Time-Platform (P2-P9)
        /// </summary>
        /// <param name="ports"></param>
        /// <param name="switchDescription"></param>
        /// <returns></returns>
        public static string GetTPConnectionAsString(ushort[] ports, string switchDescription)
        {
            // Counts ports from index 1 onwards whose value is exactly one of the single-bit
            // values 2 to 256, and returns the count as text. Null or empty input gives "0".
            if (ports == null)
            {
                return "0";
            }

            int cnt = 0;
            if (ports.Length != 0)
            {
                // Index 0 is never counted because the loop starts at 1.
                for (int i = 1; i < ports.Length; i++)
                {
                    // Only exact single-bit values count. For example, {2, 4, 6, 256} counts index
                    // 1 (4) and index 3 (256) but not index 2 (6), so the result is "2".
                    if ((ports[i] == 2)
                        || (ports[i] == 4)
                        || (ports[i] == 8)
                        || (ports[i] == 16)
                        || (ports[i] == 32)
                        || (ports[i] == 64)
                        || (ports[i] == 128)
                        || (ports[i] == 256))
                    {
                        cnt++;
                    }
                }
            }

            return cnt.ToString();
        }

        /// <summary>
        /// From ushort -> string
        /// </summary>
        /// <param name="us"></param>
        /// <returns></returns>
        public static string UShortToString(ushort us)
        {
            return us.ToString();
        }

        /// <summary>
        /// GetHashCode
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // Built from IpAddress, ActiveIPv6Address, IPv6LinkLokalAddress and the lower-cased
            // MAC. Equals compares all four, so equal objects hash alike. Because these properties
            // can be changed, an object whose hash code depends on them must keep them unchanged
            // while it is a key in a hash-based collection.
            return (IpAddress + ActiveIPv6Address + IPv6LinkLokalAddress + MacAddress.ToLower()).GetHashCode();
        }

        /// <summary>
        /// Equals
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // The exact type must match, so an instance of a derived type never equals a
            // SwitchlistObject.
            if ((obj == null) || (obj.GetType() != typeof(SwitchlistObject)))
            {
                return false;
            }

            SwitchlistObject switchListObject = (SwitchlistObject)obj;
            // Compares identity fields (the MAC ignoring case), status codes, versions, config
            // sizes and checksums, temperatures, LastSeen and Check. Devices, the port arrays,
            // Category, Contact, IsOnline and the other properties not listed here are left out,
            // so records that differ only in those still count as equal.
            return (Check == switchListObject.Check)
                && (Alarms == switchListObject.Alarms)
                && (RSTPState == switchListObject.RSTPState)
                && (MMCState == switchListObject.MMCState)
                && (MacState == switchListObject.MacState)
                && (PoEState == switchListObject.PoEState)
                && (IpAddress == switchListObject.IpAddress)
                && (MacAddress.ToLower() == switchListObject.MacAddress.ToLower())
                && (ActiveIPv6Address == switchListObject.ActiveIPv6Address)
                && (IPv6LinkLokalAddress == switchListObject.IPv6LinkLokalAddress)
                && (SwitchName == switchListObject.SwitchName)
                && (SwitchDescription == switchListObject.SwitchDescription)
                && (SwitchType == switchListObject.SwitchType)
                && (FirmwareVersion == switchListObject.FirmwareVersion)
                && (MgmtHWVersion == switchListObject.MgmtHWVersion)
                && (MgmtHWSubVersion == switchListObject.MgmtHWSubVersion)
                && (SwitchLocation == switchListObject.SwitchLocation)
                && (SystemUptime == switchListObject.SystemUptime)
                && (LastSeen == switchListObject.LastSeen)
                && (SerieNo == switchListObject.SerieNo)
                && (TotalBoots == switchListObject.TotalBoots)
                && (DeviceMacAdress == switchListObject.DeviceMacAdress)
                && (McMacAddress == switchListObject.McMacAddress)
                && (CustomerDefaultConfigChecksum == switchListObject.CustomerDefaultConfigChecksum)
                && (CustomerDefaultConfigSize == switchListObject.CustomerDefaultConfigSize)
                && (CustomerRebootConfigChecksum == switchListObject.CustomerRebootConfigChecksum)
                && (CustomerRebootConfigSize == switchListObject.CustomerRebootConfigSize)
                && (MC_FW_Version == switchListObject.MC_FW_Version)
                && (TempMin == switchListObject.TempMin)
                && (TempMax == switchListObject.TempMax)
                && (Temperature == switchListObject.Temperature)
                && (NextMacAddress == switchListObject.NextMacAddress)
                && (BackupFirmwareVersion == switchListObject.BackupFirmwareVersion)
                && (CliScriptFileSize == switchListObject.CliScriptFileSize)
                && (CliScriptFileChecksum == switchListObject.CliScriptFileChecksum);
        }

        /// <summary>
        /// Test if the IP-Address s the same.
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public bool SameIPAddress(SwitchlistObject obj)
        {
            if (obj == null)
            {
                return false;
            }
            // A match in either address family is enough. Each family matches only when the two
            // stored strings are equal and the other object's value passes
            // IsEmptyOrInvalidIPAddress as not empty and valid. Link-local addresses are not
            // compared.
            return (IpAddress == obj.IpAddress && !obj.IpAddress.IsEmptyOrInvalidIPAddress()) 
                || (ActiveIPv6Address == obj.ActiveIPv6Address && !obj.ActiveIPv6Address.IsEmptyOrInvalidIPAddress());
        }

        /// <summary>
        /// Test if the IP-Address s the same.
        /// </summary>
        /// <param name="ipAddress"></param>
        /// <returns></returns>
        public bool SameIPAddress(string ipAddress)
        {
            IPAddress obj;
            // Text that does not parse never matches. After parsing, the address is compared in
            // IPAddress.ToString form, so a stored value written in a different form would not
            // match. Either family's "any" address never matches.
            if (!IPAddress.TryParse(ipAddress, out obj))
            {
                return false;                
            }
            if (obj.AddressFamily == AddressFamily.InterNetwork) // ip-v4
            {
                return IpAddress == obj.ToString() && obj.ToString() != IPAddress.Any.ToString();
            }

            // Every family other than IPv4 is compared with ActiveIPv6Address only, and "::" is
            // rejected. IPv6 text from ToString is in lower case with zeros compressed.
            return obj.ToString() != IPAddress.IPv6Any.ToString() && ActiveIPv6Address == obj.ToString(); //ip-v6
        }

        //---------------------------------------------------------------------

        public override string ToString()
        {
            // Shows the IPv6 address when one is present and falls back to the IPv4 text,
            // following the PreferIPv6 rules of IPAddressVX.
            return IPAddressVX(Internet_Protocol_Version_Values.PreferIPv6).ToString();
        }

        public string ToString(Internet_Protocol_Version_Values internet_Protocol_Version)
        {
            return IPAddressVX(internet_Protocol_Version).ToString();
        }

        //---------------------------------------------------------------------

        public object Clone()
        {
            // Makes a shallow copy. Strings and the JSON-backed port arrays behave as independent
            // copies because they are stored as strings. Devices, MacAddresses, active_link and
            // Tag stay shared between the clone and the original.
            return MemberwiseClone();
        }
    }
}
