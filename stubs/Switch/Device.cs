// Stand-in switch (not a real device; for NORVIDOR's tests and for trying the program by hand):
// what the switch holds - its configuration file config.dat (written by RalreTra.Controller's ConfigFile), its
// local log, counters, customer files and firmware version - and how it answers the program's
// requests from that, with the packet types of RalreTra.Controller.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.IO;
using RalreTra.Controller.Utils;

namespace Switch
{
    class Device
    {
        const ushort Vendor = Cfg.UDP_VENDOR_VALUE;
        const string FactoryUser = "admin", FactoryPassword = "admin";
        const int LogLinesPerPage = 30;
        /// <summary>The firmware family of the stand-in's images (a .swu for it says [ "12" ]).</summary>
        const byte FirmwareFamily = 12;

        /// <summary>Names of the customer files and the text a missing one is reported with.</summary>
        static readonly Dictionary<string, string> CustomerFiles = new Dictionary<string, string>
        {
            { "script.cfg", "CLI Script Configuration not set" },
            { "reboot.cfg", "Customer Reboot Configuration not set" },
            { "default.cfg", "Customer Default Configuration not set" }
        };

        static readonly string[] CounterNames = { "Rx Frames", "Rx Octets", "Tx Frames", "Tx Octets", "Rx Unknown Requests" };

        public readonly object Sync = new object();
        public ConfigFile Config = new ConfigFile();
        public IPAddress Address;
        /// <summary>Raised with the new address when a written configuration moves the switch to another loopback address.</summary>
        public event Action<IPAddress> Moved;

        readonly string folder;
        readonly int ports;
        /// <summary>The MAC of the next switch in a chain (-next; FF:FF:FF:FF:FF:FF for the last), as the climate test orders them.</summary>
        readonly string next;
        /// <summary>How long a received firmware image flashes before the reboot (-flash, seconds).</summary>
        readonly int flashSeconds;
        readonly List<string> log = new List<string>();
        readonly uint[,] counters = new uint[Cfg.NUM_PORTS_MAX, Cfg.UDP_COUNTER_NUMBERS];
        readonly Dictionary<IPAddress, Tuple<DateTime, bool>> access = new Dictionary<IPAddress, Tuple<DateTime, bool>>();
        readonly List<IPAddress> peers = new List<IPAddress>();
        readonly byte[] alarms = new byte[2];
        bool counting = true;
        DateTime booted;
        DateTime offlineUntil;
        uint boots;
        int cliRequest = (int)UDP_Request.request_type_Type.WRITE_CLI_TO_FLASH;
        string backupVersion = string.Empty;
        string flashVersion;
        DateTime flashUntil;
        string scheduledVersion;
        DateTime scheduledAt;
        int logPage, logChunk, macCursor;

        public Device(string folder, IPAddress address, string name, string mac, Dictionary<string, string> options)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            if (File.Exists(DatFile))
            {
                Config.ReadConfigFile(DatFile);
            }
            else
            {
                // First start: the type plate from the start arguments, then factory settings with the name.
                mac = Converter.MacAddrWithoutSeparator(mac);
                int ports = options.ContainsKey("-ports") ? int.Parse(options["-ports"]) : 8;
                var plate = Config.Cfg_EEPROM;
                plate.GBez = Fixed("Stand-in switch " + ports + " ports", Cfg.CFGGBEZLEN);
                plate.GType = Fixed(ports.ToString("0000"), 4);
                plate.EZNum = Fixed("SW" + ports.ToString("000000"), Cfg.UDP_ERZ_NR_LENGHT);
                plate.Serie = Fixed("S" + mac, Cfg.UDP_SERIES_NO_LENGHT);
                plate.Num6 = Fixed(mac.Substring(6), Cfg.UDP_LFD_NR_LENGHT);
                plate.Date = Fixed(DateTime.Now.ToString("dd.MM.yyyy"), 10);
                Config.Cfg_Version.HWVers = 5;
                Config.Cfg_Version.SWVers = options.ContainsKey("-fw") ? options["-fw"] : "V5.00a";
                for (int p = 0; p < ports; p++)
                {
                    Config.Cfg_Cap.Port_Name_Cap[p].Name = Fixed((p + 1).ToString(), 16);
                    Config.Cfg_Cap.Port_Type_Cap[p] = (byte)(p >= ports - 2 ? 2 : 1);
                    // present, with counters; the last two are SFP slots, the others copper with cable diagnostics
                    Config.Cfg_Cap.Port_Global_Cap[p] = 0xC0000000 | (p >= ports - 2 ? 0x2000u : 0x800u);
                }
                // What the editor offers by these bits: STP (0x10), industrial alarms (0x20), 802.1X, PoE info,
                // alarm destinations (0x8000); local log, counters, IGMP, TACACS+; port neighbours, neighbours,
                // SFP, function inputs; MRP, STP state, alarm outputs, DHCP relay; Zeroloss; link aggregation;
                // HSR/PRP; ACL; scripts. The capability firmware version allows every tool.
                var cap = Config.Cfg_Cap;
                cap.Global_Cap = 0xC830; cap.Global_Cap_2 = 0x800E; cap.Global_Cap_3 = 0x810A; cap.Global_Cap_5 = 0x1818;
                cap.Global_Cap_6 = 0x10; cap.Global_Cap_10 = 0x8000; cap.Global_Cap_11 = 0x20; cap.Global_Cap_12 = 0x0300; cap.Global_Cap_13 = 0x8000;
                cap.Global_Cap_FW_Version = 360;
                Factory(Config);
                Config.Cfg_All.SwIdent.Name = Converter.String2Char(name, UDP_Request.NAME_LEN);
            }
            ports = Config.Cfg_Cap.Port_Type_Cap.Count(t => t != 0);
            next = options.ContainsKey("-next") ? Converter.MacAddrWithoutSeparator(options["-next"]) : string.Empty;
            flashSeconds = options.ContainsKey("-flash") ? int.Parse(options["-flash"]) : 3;
            Config.Cfg_EEPROM.MacAdr = Fixed(Converter.MacAddrWithoutSeparator(mac), Cfg.MAC_ADDR_BYTES_ASCII);
            Address = address;
            Config.Cfg_All.IPCfg.IP_Addr = Converter.IPAddress2Number(address.ToString());
            if (options.ContainsKey("-user")) Config.Cfg_All.AdminIdent.Username = Converter.String2Byte(options["-user"], Cfg.LOGIN_NAME_LEN);
            if (options.ContainsKey("-password")) Config.Cfg_All.AdminIdent.Password = Converter.String2Byte(options["-password"], Cfg.LOGIN_NAME_LEN);
            if (options.ContainsKey("-auth")) Config.Cfg_Ext.radius_nscm_authentication_mode = byte.Parse(options["-auth"]);
            Save();
            if (File.Exists(LogFile)) log.AddRange(File.ReadAllLines(LogFile));
            Boot("Started");
        }

        string DatFile => Path.Combine(folder, "config.dat");
        string LogFile => Path.Combine(folder, "local.log");
        string Name => Converter.CharArr2String(Config.Cfg_All.SwIdent.Name);
        string Mac => Converter.CharArr2String(Config.Cfg_EEPROM.MacAdr);
        string Version => Config.Cfg_Version.SWVers ?? string.Empty;
        ushort Flags => (ushort)(0x0002 | (flashVersion != null ? 0x0040 : 0));
        public bool Offline => DateTime.Now < offlineUntil;

        /// <summary>Factory settings: only the type plate, versions and capabilities stay.</summary>
        static void Factory(ConfigFile c)
        {
            var fresh = new ConfigFile();
            c.Cfg_All = fresh.Cfg_All;
            c.Cfg_Ext = fresh.Cfg_Ext;
            c.Cfg_Ext_2 = fresh.Cfg_Ext_2;
            c.Cfg_All.AdminIdent.Username = Converter.String2Byte(FactoryUser, Cfg.LOGIN_NAME_LEN);
            c.Cfg_All.AdminIdent.Password = Converter.String2Byte(FactoryPassword, Cfg.LOGIN_NAME_LEN);
            c.Cfg_All.IPCfg.SN_Mask = 0xFF000000;
            c.Cfg_Ext.radius_nscm_authentication_mode = 1; // local accounts
        }

        void Save()
        {
            Config.WriteConfigFile(DatFile, true);
        }

        public void Log(string text)
        {
            string line = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + text;
            log.Add(line);
            File.AppendAllText(LogFile, line + Environment.NewLine);
        }

        void Boot(string text)
        {
            booted = DateTime.Now;
            boots++;
            Array.Clear(counters, 0, counters.Length);
            alarms[0] = 2; // link-down alarm: the ports came up without link
            Log(text + " with firmware " + Version);
            string rebootCfg = Path.Combine(folder, "reboot.cfg");
            if (File.Exists(rebootCfg)) RunCli(File.ReadAllText(rebootCfg));
        }

        bool Link(int port)
        {
            return port == 1; // the management traffic comes in on port 1 (positions count from 0, as the program sends them)
        }

        #region UDP requests (port 50266)

        /// <summary>
        /// The reply to a request, or null when the switch gives none. later sends a reply that
        /// takes time (the ping from the device).
        /// </summary>
        public object Answer(byte[] packet, IPEndPoint from, Action<object> later)
        {
            byte[] padded = new byte[Math.Max(packet.Length, 2048)];
            Array.Copy(packet, padded, packet.Length);
            var r = (UDP_Request)StructLayoutSerializer.RawDeserialize(padded, typeof(UDP_Request));
            byte port = r.port_number;
            if (!peers.Contains(from.Address)) peers.Add(from.Address);
            switch (r.request_type)
            {
                case 1: return State(3);
                case 5: Array.Clear(counters, 0, counters.Length); Log("Statistic counters reset"); return State(3);
                case 6: log.Clear(); File.Delete(LogFile); return State(3);
                case 101: return State2();
                case 2: case 3: return Header(Access(r, from.Address, r.request_type == 3));
                case 4: return Counters(port);
                case 8: return Sfp(port);
                case 9: case 17: Task.Run(() => SendLife(from.Address)); return null; // 17: the climate test's route-table request
                case 18: case 19: Array.Clear(counters, 0, counters.Length); Log(r.request_type == 18 ? "Debug counters reset" : "All counters set to factory default"); return null;
                case 11: case 12: return MacTable(r.request_type == 11);
                case 13: case 14: case 15: return Header((byte)(BuildCli(r.request_type) ? 23 : 26));
                case 16: counting = !counting; return null;
                case 20:
                    Task.Run(() => later(Ping(r)));
                    return null;
                case 21: Reboot(Converter.ByteArr2String(r.Username)); return null;
                case 28: return Header(ClearAlarm(port));
                case 30: case 32: return BasicConfigRead(padded);
                case 31: return BasicConfigWrite(padded);
                case 105: return LocalLog(port);
            }
            object info = CharInfo(r.request_type, port);
            if (info == null) Count(4, 1);
            return info;
        }

        public void Count(int counter, int value)
        {
            if (counting) counters[1, counter] += (uint)value;
        }

        /// <summary>Which CLI configuration cli.cfg gives (all, changed or factory parameters); refused while flashing.</summary>
        public bool BuildCli(int request)
        {
            if (flashVersion != null) return false;
            cliRequest = request;
            return true;
        }

        static UDP_Response_t Header(byte type)
        {
            return new UDP_Response_t { vendor_value = Vendor, response_type = type };
        }

        UDP_Response_State_t State(byte type)
        {
            var s = new UDP_Response_State_t
            {
                vendor_value = Vendor, response_type = type, status_flags = Flags,
                switch_type = ushort.Parse(Converter.CharArr2String(Config.Cfg_EEPROM.GType)),
                mgmt_hw_version = Config.Cfg_Version.HWVers, mac_state = 1,
                alarms_pending = (ushort)alarms.Count(a => a != 0),
                system_up_time = (uint)(DateTime.Now - booted).TotalSeconds, temperature = 38,
                industrial_alarm_1_state = alarms[0], industrial_alarm_2_state = alarms[1],
                // a pending alarm was raised by the switch itself when it came up
                industrial_alarm_1_remote_ip = alarms[0] != 0 ? Config.Cfg_All.IPCfg.IP_Addr : 0, industrial_alarm_1_remote_time = alarms[0] != 0 ? (uint)(DateTime.Now - booted).TotalSeconds + 5 : 0,
                industrial_alarm_2_remote_ip = alarms[1] != 0 ? Config.Cfg_All.IPCfg.IP_Addr : 0, industrial_alarm_2_remote_time = alarms[1] != 0 ? (uint)(DateTime.Now - booted).TotalSeconds + 5 : 0
            };
            Put(s.switch_name, Name);
            Put(s.switch_sw_version, Version);
            Put(s.switch_descr, Converter.CharArr2String(Config.Cfg_EEPROM.GBez));
            Put(s.switch_location, Converter.CharArr2String(Config.Cfg_All.SwIdent.Location));
            Put(s.mac_addr_ascii, Mac);
            for (int p = 0; p < ports; p++)
            {
                s.port_state[p] = (ushort)(Link(p) ? 0x0020 : 0x0000);
                s.forwarding_state[p] = (byte)(Link(p) ? 0x06 : 0x03);
                s.active_vlan_id[p] = 1;
            }
            // The addresses known on port 1: those of the address table learnt there (see MacTable).
            var learnt = peers.Where(p => p.AddressFamily == AddressFamily.InterNetwork).Take(Cfg.NUM_PORTSECURITY_ADDRESSES).ToList();
            for (int i = 0; i < learnt.Count; i++)
                new byte[] { 2, 0 }.Concat(learnt[i].GetAddressBytes()).ToArray().CopyTo(s.sec_mac_addr, (Cfg.NUM_PORTSECURITY_ADDRESSES + i) * 6);
            return s;
        }

        UDP_Response_State_2_t State2()
        {
            var s = new UDP_Response_State_2_t
            {
                vendor_value = Vendor, response_type = 40, IPv4_Adress = Config.Cfg_All.IPCfg.IP_Addr, TotalBoots = boots,
                mgmt_hw_sub_version = Config.Cfg_HW.HWSubVersion, local_log_state = 1, Local_log_messages_count = (ushort)log.Count,
                boot_partition_running = 1, ipv6_address = Config.Cfg_Ext.ipv6_agent_ip.ToArray(),
                ipv6_address_inserted = (byte)(Config.Cfg_Ext.ipv6_agent_ip.Any(b => b != 0) ? 1 : 0)
            };
            Put(s.series_no, Converter.CharArr2String(Config.Cfg_EEPROM.Serie));
            Put(s.device_mac_addr_ascii, Mac);
            Put(s.contact, Converter.CharArr2String(Config.Cfg_All.SwIdent.Contact));
            Put(s.domain_name, Converter.CharArr2String(Config.Cfg_Ext.domain_name));
            Put(s.firmware_version_backup, backupVersion);
            if (scheduledVersion != null)
            {
                s.sntp_upgrade_time = new UDP_Sntp_Upgrade_Time_t { year = (ushort)scheduledAt.Year, month = (byte)scheduledAt.Month, day = (byte)scheduledAt.Day, hour = (byte)scheduledAt.Hour, minute = (byte)scheduledAt.Minute };
                Put(s.upgrade_version_name, scheduledVersion);
            }
            CustomerFile("default.cfg", out s.customer_default_config_size, out s.customer_default_config_checksum);
            CustomerFile("reboot.cfg", out s.customer_reboot_config_size, out s.customer_reboot_config_checksum);
            CustomerFile("script.cfg", out s.cli_script_len, out s.cli_script_checksum);
            return s;
        }

        void CustomerFile(string name, out uint size, out uint checksum)
        {
            string file = Path.Combine(folder, name);
            byte[] data = File.Exists(file) ? File.ReadAllBytes(file) : new byte[0];
            size = (uint)data.Length;
            checksum = data.Aggregate(0u, (sum, b) => sum + b);
        }

        /// <summary>
        /// The access check: the scrambled name and password against the local accounts (the
        /// admin account may write, the user account only read), as the authentication mode of
        /// the configuration says. A success lets the manager use TFTP for a while.
        /// </summary>
        byte Access(UDP_Request r, IPAddress manager, bool write)
        {
            string user = Plain(r.Username, r.Username_long), password = Plain(r.Password, r.Password_long);
            bool admin = user == Converter.ByteArr2String(Config.Cfg_All.AdminIdent.Username) && password == Converter.ByteArr2String(Config.Cfg_All.AdminIdent.Password);
            bool reader = !write && user.Length > 0 && user == Converter.ByteArr2String(Config.Cfg_All.UserIdent.Username)
                && password == Converter.ByteArr2String(Config.Cfg_All.UserIdent.Password);
            switch (Config.Cfg_Ext.radius_nscm_authentication_mode)
            {
                case 0: access[manager] = Tuple.Create(DateTime.Now, true); return 8;
                case 2: case 7: return 13; // no RADIUS/TACACS+ server answers the stand-in
                case 5: return 43;
                case 6: return 46;
            }
            bool local = Config.Cfg_Ext.radius_nscm_authentication_mode == 1;
            if (admin || reader)
            {
                access[manager] = Tuple.Create(DateTime.Now, admin);
                Log(string.Format("Manager {0} logged in as {1}", manager, user));
                return 7;
            }
            Log(string.Format("Manager {0}: login as {1} refused", manager, user));
            return (byte)(local ? 2 : 14);
        }

        static string Plain(byte[] shortField, byte[] longField)
        {
            return Converter.ByteArr2String(Converter.Crypt(shortField.Any(b => b != 0) ? shortField : longField));
        }

        /// <summary>TFTP has no login: the switch serves a manager that passed the access check (for writing: as admin) in the last 10 minutes.</summary>
        public bool Allowed(IPAddress manager, bool write)
        {
            lock (Sync)
            {
                Tuple<DateTime, bool> last;
                return access.TryGetValue(manager, out last) && DateTime.Now - last.Item1 < TimeSpan.FromMinutes(10) && (last.Item2 || !write);
            }
        }

        /// <summary>The SSH login: the admin account, or the user account for reading only; null when refused, else whether it may write.</summary>
        public bool? Login(string user, string password)
        {
            lock (Sync)
            {
                if (user == Converter.ByteArr2String(Config.Cfg_All.AdminIdent.Username) && password == Converter.ByteArr2String(Config.Cfg_All.AdminIdent.Password)) return true;
                if (user.Length > 0 && user == Converter.ByteArr2String(Config.Cfg_All.UserIdent.Username) && password == Converter.ByteArr2String(Config.Cfg_All.UserIdent.Password)) return false;
                Log("SSH login as " + user + " refused");
                return null;
            }
        }

        UDP_Counter_Values_t Counters(byte port)
        {
            var c = new UDP_Counter_Values_t { vendor_value = Vendor, response_type = 15 };
            for (int i = 0; i < CounterNames.Length; i++)
            {
                Encoding.ASCII.GetBytes(CounterNames[i]).CopyTo(c.descr, i * Cfg.UDP_COUNTER_DESCR_LEN);
                c.values[i] = port < Cfg.NUM_PORTS_MAX ? counters[port, i] : 0;
            }
            return c;
        }

        UDP_SFP_Info_Values_t Sfp(byte port)
        {
            var s = new UDP_SFP_Info_Values_t { vendor_value = Vendor, response_type = 16 };
            bool sfp = port < ports && Config.Cfg_Cap.Port_Type_Cap[port] == 2;
            var values = sfp
                ? new[] { "Port", port.ToString(), "Module", "SFP 1000BASE-SX", "Temperature", "38 C", "Link", Link(port) ? "up" : "down" }
                : new[] { "Port", port.ToString(), "Module", "no SFP slot" };
            for (int i = 0; i < values.Length / 2; i++)
            {
                Encoding.ASCII.GetBytes(values[2 * i]).CopyTo(s.descr, i * Cfg.UDP_SPF_DESCR_LEN);
                Encoding.ASCII.GetBytes(values[2 * i + 1]).CopyTo(s.values, i * Cfg.UDP_SPF_VALUES_LEN);
            }
            return s;
        }

        /// <summary>The address table: the switch itself, then a (locally administered) address for each manager that talked to it, learnt on port 1.</summary>
        UDP_MAC_Table_Values_t MacTable(bool first)
        {
            var table = new List<byte[]> { Enumerable.Range(0, 6).Select(i => Convert.ToByte(Mac.Substring(i * 2, 2), 16)).ToArray() };
            table.AddRange(peers.Where(p => p.AddressFamily == AddressFamily.InterNetwork).Select(p => new byte[] { 2, 0 }.Concat(p.GetAddressBytes()).ToArray()));
            if (first) macCursor = 0;
            var t = new UDP_MAC_Table_Values_t { vendor_value = Vendor, response_type = 19 };
            for (int i = 0; i < Cfg.UDP_MAC_Table_NUMBERS && macCursor < table.Count; i++, macCursor++)
            {
                table[macCursor].CopyTo(t.mac_addr, i * 6);
                t.vlan_id[i] = 1;
                t.logic_port[i] = (byte)(macCursor == 0 ? 0 : 1);
            }
            return t;
        }

        /// <summary>Asks the target for its state (on loopback only): 24 when it answers, 25 when not.</summary>
        UDP_Response_State_t Ping(UDP_Request r)
        {
            IPAddress target = r.ping_ip_addr != 0 ? new IPAddress(r.ping_ip_addr) : IPAddress.Parse(r.Ping_IPv6_Addr);
            bool answered = false;
            if (IPAddress.IsLoopback(target))
            {
                using (var socket = new UdpClient(target.AddressFamily))
                {
                    socket.Client.ReceiveTimeout = 1000;
                    byte[] request = StructLayoutSerializer.RawSerialize(new UDP_Request { request_type = 1, port_number = 100 });
                    socket.Send(request, request.Length, new IPEndPoint(target, 50266));
                    try
                    {
                        IPEndPoint sender = null;
                        byte[] reply = socket.Receive(ref sender);
                        answered = reply.Length > 2 && BitConverter.ToUInt16(reply, 0) == Vendor;
                    }
                    catch (SocketException) { }
                }
            }
            lock (Sync)
            {
                Log(string.Format("Ping to {0}: {1}", target, answered ? "answered" : "no answer"));
                return State((byte)(answered ? 24 : 25));
            }
        }

        void Reboot(string mac)
        {
            if (mac.Length > 0 && Converter.MacAddrWithoutSeparator(mac) != Mac) return;
            offlineUntil = DateTime.Now.AddSeconds(2);
            Boot("Rebooted");
        }

        byte ClearAlarm(byte output)
        {
            if (output < 1 || output > alarms.Length) return 38;
            alarms[output - 1] = 0;
            Log("Industrial alarm " + output + " cleared");
            return 37;
        }

        /// <summary>The diagnosis texts, each with the reply type of its request.</summary>
        UDP_CharInfo_State_t CharInfo(ushort request, byte port)
        {
            var types = new Dictionary<ushort, byte> { { 22, 50 }, { 23, 50 }, { 24, 51 }, { 40, 52 }, { 41, 53 }, { 42, 54 }, { 43, 55 }, { 44, 56 }, { 45, 57 }, { 46, 58 }, { 47, 59 }, { 48, 60 }, { 49, 61 } };
            if (!types.ContainsKey(request)) return null;
            string text;
            if (request == 22) text = string.Format("{0}: {1} ports, temperature 38 C, up {2}, firmware {3}", Name, ports, Converter.UintTimeToString((uint)(DateTime.Now - booted).TotalSeconds), Version);
            else if (request == 23) text = string.Format("Port {0}: {1}", port, Link(port - 1) ? "cable OK" : "open (no cable)"); // counted from 1
            else if (request == 24) text = string.Format("Port {0}: link {1}", port, Link(port) ? "up, 100 Mbit/s full duplex" : "down");
            else if (request >= 46) text = Protocols(request, port);
            else text = string.Format("{0} of {1}: not configured", (UDP_Request.request_type_Type)request, Name);
            var c = new UDP_CharInfo_State_t { vendor_value = Vendor, response_type = types[request] };
            Put(c.text, text);
            return c;
        }

        /// <summary>The protocol states (46 RSTP, 47 an MSTP instance, 48 IGMP, 49 LLDP neighbours of all or one port) from the configuration and the links.</summary>
        string Protocols(ushort request, byte port)
        {
            var x = Config.Cfg_Ext;
            var lines = new List<string>();
            if (request == 46 || request == 47)
            {
                var b = x.STP_Bridge;
                lines.Add(request == 46 ? string.Format("RSTP {0}, bridge priority {1}, hello {2} s, max age {3} s, forward delay {4} s", b.Enable_state != 0 ? "enabled" : "disabled", b.Priority * 4096, b.Hello_time, b.Max_age_time, b.Forward_delay)
                    : port == 255 ? string.Format("CIST of region \"{0}\" revision {1}", x.MSTP_id_name, x.mstp_id_revision)
                    : Array.IndexOf(x.mstp_instance_id, port) < 0 ? string.Format("MSTI {0}: not configured", port)
                    : string.Format("MSTI {0}: priority {1}", port, x.mstp_instance_priority[Array.IndexOf(x.mstp_instance_id, port)] * 4096));
                if (b.Enable_state != 0) for (int p = 0; p < ports; p++) lines.Add(string.Format("Port {0}: {1}", p, Link(p) ? "designated, forwarding" : "disabled"));
            }
            else if (request == 48)
            {
                lines.Add(string.Format("IGMP snooping {0}, querier {1}, ageing {2} s", x.IGMP_Snooping_mode != 0 ? "enabled" : "disabled", x.IGMP_Querier_mode != 0 ? "on" : "off", x.IGMP_ageing_timeout));
                lines.Add("Groups: none");
            }
            else
            {
                if (x.lldp_mode == 1 || x.lldp_mode == 3) return "LLDP disabled";
                // the managers that talked to the switch, seen on port 1 (asked as position + 1, 0 for all ports)
                for (int p = 0; p < ports; p++)
                    if ((port == 0 || port == p + 1) && Link(p))
                        lines.AddRange(peers.Select(m => string.Format("Port {0}: {1}", p, m)));
                if (lines.Count == 0) lines.Add("No neighbors");
            }
            return string.Join("\r\n", lines);
        }

        /// <summary>
        /// One page of the local log (LogLinesPerPage lines, page 0 the newest); a page longer than
        /// one reply comes in parts, the next part asked for with 0x10.
        /// </summary>
        UDP_LocalLog_t LocalLog(byte command)
        {
            int pages = (log.Count + LogLinesPerPage - 1) / LogLinesPerPage;
            if (command == 0x10) logChunk++;
            else
            {
                logChunk = 0;
                if ((command & 0x08) != 0) { log.Clear(); File.Delete(LogFile); logPage = 0; pages = 0; }
                else if ((command & 0x02) != 0 && logPage + 1 < pages) logPage++;
                else if ((command & 0x04) != 0 && logPage > 0) logPage--;
            }
            int end = log.Count - logPage * LogLinesPerPage;
            string page = string.Join("\r\n", log.Skip(Math.Max(0, end - LogLinesPerPage)).Take(Math.Min(end, LogLinesPerPage)));
            const int part = UDP_LocalLog_t.TEXT_LEN - 1;
            var l = new UDP_LocalLog_t
            {
                vendor_value = Vendor, response_type = 42,
                local_log_command = (byte)(0x01 | (logPage + 1 < pages ? 0x02 : 0) | (logPage > 0 ? 0x04 : 0) | (log.Count > 0 ? 0x08 : 0) | (page.Length > (logChunk + 1) * part ? 0x20 : 0))
            };
            Put(l.text, page.Length > logChunk * part ? page.Substring(logChunk * part) : string.Empty);
            return l;
        }

        #endregion

        #region Basic configurator (requests 30, 31, 32)

        bool PasswordIsDefault => Converter.ByteArr2String(Config.Cfg_All.AdminIdent.Password) == FactoryPassword;

        object BasicConfigRead(byte[] padded)
        {
            var q = (UDP_Request_Config_Read_MAC)StructLayoutSerializer.RawDeserialize(padded, typeof(UDP_Request_Config_Read_MAC));
            if (q.request_type == 32 && Converter.MacAddrWithoutSeparator(q.MAC_Addr_ASCII) != Mac) return null;
            return BasicConfig();
        }

        object BasicConfigWrite(byte[] padded)
        {
            var w = (UDP_Request_Config_Write)StructLayoutSerializer.RawDeserialize(padded, typeof(UDP_Request_Config_Write));
            if (Converter.MacAddrWithoutSeparator(w.MAC_Addr_ASCII) != Mac) return null;
            if (PasswordIsDefault)
            {
                var all = Config.Cfg_All;
                all.SwIdent.Name = Converter.String2Char(w.switch_name, UDP_Request.NAME_LEN);
                all.SwIdent.Location = Converter.String2Char(w.switch_location, UDP_Request.NAME_LEN);
                all.SwIdent.Contact = Converter.String2Char(w.switch_contact, UDP_Request.NAME_LEN);
                all.IPCfg.use_dhcp = w.dhcp_enable;
                all.IPCfg.SN_Mask = w.ip_netmask;
                all.IPCfg.IP_Dfgw = w.ip_gateway;
                all.VLAN_Table.VLAN_ID[0] = w.mgmt_vlan_id;
                Config.Cfg_All = all;
                for (int p = 0; p < Config.Cfg_Ext.Trunking_Mode.Length; p++) Config.Cfg_Ext.Trunking_Mode[p] = (byte)(p + 1 == w.trunk_port_number ? 1 : 0);
                Config.Cfg_Ext.ipv6_address_mode = w.ipv6_address_mode;
                Config.Cfg_Ext.ipv6_agent_ip = w.ipv6_agent_ip.ToArray();
                Config.Cfg_Ext.ipv6_prefix_length = w.ipv6_prefix_length;
                Config.Cfg_Ext.ipv6_gateway_ip = w.ipv6_gateway_ip.ToArray();
                Config.Cfg_Ext.ipv4_mode = w.ipv4_mode;
                SetAddress(w.ip_adress);
                Save();
                Log("Basic configuration written");
            }
            return BasicConfig();
        }

        object BasicConfig()
        {
            if (!PasswordIsDefault) return new UDP_Response_Config_PASSWORD_NOT_DEFAULT { vendor_value = Vendor, response_type = 36, protocol_version = Cfg.NEXCON_VERSION_4 };
            var all = Config.Cfg_All;
            var c = new UDP_Response_Config
            {
                vendor_value = Vendor, response_type = 35, protocol_version = Cfg.NEXCON_VERSION_4, eeprom = Config.Cfg_EEPROM,
                dhcp_enable = all.IPCfg.use_dhcp, ip_adress_number = all.IPCfg.IP_Addr, ip_netmask_number = all.IPCfg.SN_Mask,
                ip_gateway_number = all.IPCfg.IP_Dfgw, number_of_ports = (byte)ports, mgmt_vlan_id = all.VLAN_Table.VLAN_ID[0],
                trunk_port_number = (byte)(Array.FindIndex(Config.Cfg_Ext.Trunking_Mode, m => m != 0) + 1),
                ipv6_address_mode = Config.Cfg_Ext.ipv6_address_mode, ipv6_agent_ip = Config.Cfg_Ext.ipv6_agent_ip.ToArray(),
                ipv6_prefix_length = Config.Cfg_Ext.ipv6_prefix_length, ipv6_gateway_ip = Config.Cfg_Ext.ipv6_gateway_ip.ToArray(),
                ipv4_mode = Config.Cfg_Ext.ipv4_mode
            };
            Put(c.switch_sw_version_text, Version);
            Put(c.switch_name_text, Name);
            Put(c.switch_location_text, Converter.CharArr2String(all.SwIdent.Location));
            Put(c.switch_contact_text, Converter.CharArr2String(all.SwIdent.Contact));
            return c;
        }

        #endregion

        #region Life packets

        public UDP_Response_Life_Packet_t LifePacket()
        {
            var l = new UDP_Response_Life_Packet_t
            {
                vendor_value = Vendor, response_type = 9, status_flags = Flags, ip_address = Config.Cfg_All.IPCfg.IP_Addr,
                switch_type = ushort.Parse(Converter.CharArr2String(Config.Cfg_EEPROM.GType)), mgmt_hw_version = Config.Cfg_Version.HWVers,
                system_up_time = (uint)(DateTime.Now - booted).TotalSeconds, mac_state = 1, temp_min = 20, temp_max = 45, temperature = 38,
                ipv6_address = Config.Cfg_Ext.ipv6_agent_ip.ToArray(), fw_familie = FirmwareFamily
            };
            Put(l.mac_addr_ascii, Mac);
            Put(l.switch_name, Name);
            Put(l.switch_sw_version, Version);
            Put(l.switch_descr, Converter.CharArr2String(Config.Cfg_EEPROM.GBez));
            Put(l.switch_location, Converter.CharArr2String(Config.Cfg_All.SwIdent.Location));
            Put(l.erz_nr, Converter.CharArr2String(Config.Cfg_EEPROM.EZNum));
            Put(l.lfd_nr, Converter.CharArr2String(Config.Cfg_EEPROM.Num6));
            Put(l.next_mac_addr_ascii, next);
            return l;
        }

        /// <summary>A life packet to the manager's listener (port 50268), from the switch's own address.</summary>
        public void SendLife(IPAddress manager)
        {
            byte[] packet;
            lock (Sync)
            {
                if (Offline) return;
                packet = StructLayoutSerializer.RawSerialize(LifePacket());
                Count(2, 1);
                Count(3, packet.Length);
            }
            try
            {
                using (var socket = new UdpClient(new IPEndPoint(Address, 0))) socket.Send(packet, packet.Length, new IPEndPoint(manager, 50268));
            }
            catch (SocketException) { }
        }

        #endregion

        #region Files (TFTP and SCP)

        /// <summary>A file the program reads; null with the refusal text when the switch has none.</summary>
        public byte[] Read(string name, out string error)
        {
            error = null;
            lock (Sync)
            {
                name = name.ToLowerInvariant();
                if (name == "config.dat") return File.ReadAllBytes(DatFile);
                if (name == "cli.cfg" || name == "cli_all.cfg")
                {
                    ConfigFile source = Config;
                    if (cliRequest == (int)UDP_Request.request_type_Type.Default_CLI_Config_V5 && name == "cli.cfg")
                    {
                        source = new ConfigFile { Cfg_EEPROM = Config.Cfg_EEPROM, Cfg_Version = Config.Cfg_Version };
                        Factory(source);
                    }
                    return Encoding.ASCII.GetBytes(Cli(source, name == "cli_all.cfg" || cliRequest == (int)UDP_Request.request_type_Type.READ_CLI_Config));
                }
                if (name == "local.log") return Encoding.ASCII.GetBytes(string.Join("\r\n", log) + "\r\n");
                if (CustomerFiles.ContainsKey(name))
                {
                    if (File.Exists(Path.Combine(folder, name))) return File.ReadAllBytes(Path.Combine(folder, name));
                    error = CustomerFiles[name];
                    return null;
                }
                error = "File not found";
                return null;
            }
        }

        /// <summary>
        /// A file the program writes: the configuration, a customer file, a CLI configuration to
        /// run, or else a firmware image (scheduled when a time "yyyyMMdd_HHmm" is given). Returns
        /// the refusal text, or null.
        /// </summary>
        public string Write(string name, byte[] data, string time)
        {
            lock (Sync)
            {
                name = name.ToLowerInvariant();
                if (name == "config.dat")
                {
                    string received = Path.Combine(folder, "received.dat");
                    File.WriteAllBytes(received, data);
                    var written = new ConfigFile();
                    try
                    {
                        written.ReadConfigFile(received);
                    }
                    catch (Exception)
                    {
                        Log("Configuration refused: wrong check sum");
                        return "Wrong check sum";
                    }
                    finally
                    {
                        File.Delete(received);
                    }
                    Config.Cfg_All = written.Cfg_All;
                    Config.Cfg_Ext = written.Cfg_Ext;
                    Config.Cfg_Ext_2 = written.Cfg_Ext_2;
                    SetAddress(written.Cfg_All.IPCfg.IP_Addr);
                    Save();
                    Log("Configuration written");
                    return null;
                }
                if (CustomerFiles.ContainsKey(name))
                {
                    File.WriteAllBytes(Path.Combine(folder, name), data);
                    Log(CustomerFiles[name].Replace(" not set", " stored"));
                    if (name == "script.cfg") RunCli(Encoding.ASCII.GetString(data));
                    return null;
                }
                if (name == "running.cfg" || name == "running_noreset.cfg")
                {
                    RunCli(Encoding.ASCII.GetString(data));
                    return null;
                }
                return Firmware(name, data, time);
            }
        }

        string Firmware(string name, byte[] data, string time)
        {
            string image = Path.Combine(folder, "image" + Path.GetExtension(name));
            File.WriteAllBytes(image, data);
            string version = Checks.ReadFullMgmtFirmwareFromImageFile(image);
            if (version.Length == 0) version = Checks.ReadFirmwareVersionFromImageFile(image);
            File.Delete(image);
            if (version.Length == 0)
            {
                Log("Firmware image " + name + " refused: no version found");
                return "Invalid firmware image";
            }
            DateTime at;
            if (time != null && DateTime.TryParseExact(time, "yyyyMMdd_HHmm", null, System.Globalization.DateTimeStyles.None, out at))
            {
                scheduledVersion = version;
                scheduledAt = at;
                Log(string.Format("Firmware {0} scheduled for {1:yyyy-MM-dd HH:mm}", version, at));
                return null;
            }
            flashVersion = version;
            flashUntil = DateTime.Now.AddSeconds(flashSeconds);
            Log("Firmware " + version + " received, flashing");
            return null;
        }

        /// <summary>Called every half second: starts a scheduled update, and ends a flash with a reboot into the new firmware.</summary>
        public void Tick()
        {
            lock (Sync)
            {
                if (scheduledVersion != null && DateTime.Now >= scheduledAt)
                {
                    flashVersion = scheduledVersion;
                    flashUntil = DateTime.Now.AddSeconds(flashSeconds);
                    scheduledVersion = null;
                    Log("Scheduled firmware " + flashVersion + " flashing");
                }
                if (flashVersion != null && DateTime.Now >= flashUntil)
                {
                    backupVersion = Version;
                    Config.Cfg_Version.SWVers = flashVersion;
                    flashVersion = null;
                    Save();
                    offlineUntil = DateTime.Now.AddSeconds(2);
                    Boot("Rebooted");
                }
            }
        }

        #endregion

        #region CLI configuration

        static IEnumerable<string> CliLines(ConfigFile c)
        {
            var all = c.Cfg_All;
            yield return string.Format("hostname \"{0}\"", Converter.CharArr2String(all.SwIdent.Name));
            yield return string.Format("location \"{0}\"", Converter.CharArr2String(all.SwIdent.Location));
            yield return string.Format("contact \"{0}\"", Converter.CharArr2String(all.SwIdent.Contact));
            yield return string.Format("ip address {0} {1} {2}", Converter.IPAddress2String(all.IPCfg.IP_Addr), Converter.IPAddress2String(all.IPCfg.SN_Mask), Converter.IPAddress2String(all.IPCfg.IP_Dfgw));
            yield return "ip dhcp " + (all.IPCfg.use_dhcp != 0 ? "enable" : "disable");
            foreach (ushort vlan in all.VLAN_Table.VLAN_ID.Where(v => v != 0)) yield return "vlan " + vlan;
            yield return "nscm authentication " + c.Cfg_Ext.radius_nscm_authentication_mode;
        }

        /// <summary>The CLI configuration: every parameter, or only those that differ from the factory settings.</summary>
        string Cli(ConfigFile c, bool all)
        {
            var factory = new ConfigFile();
            Factory(factory);
            var lines = CliLines(c).Where(l => all || !CliLines(factory).Contains(l));
            return string.Format("! CLI configuration of {0} ({1}), firmware {2}\r\n", Name, Converter.MacAddrWithColon(Mac), Version) + string.Join("\r\n", lines) + "\r\n";
        }

        /// <summary>Runs CLI lines (a script, a running or reboot configuration): the commands Cli writes.</summary>
        void RunCli(string text)
        {
            var all = Config.Cfg_All;
            uint ip = all.IPCfg.IP_Addr;
            foreach (string line in text.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("!")))
            {
                Match m;
                if ((m = Regex.Match(line, "^hostname \"(.*)\"$")).Success) all.SwIdent.Name = Converter.String2Char(m.Groups[1].Value, UDP_Request.NAME_LEN);
                else if ((m = Regex.Match(line, "^location \"(.*)\"$")).Success) all.SwIdent.Location = Converter.String2Char(m.Groups[1].Value, UDP_Request.NAME_LEN);
                else if ((m = Regex.Match(line, "^contact \"(.*)\"$")).Success) all.SwIdent.Contact = Converter.String2Char(m.Groups[1].Value, UDP_Request.NAME_LEN);
                else if ((m = Regex.Match(line, @"^ip address (\S+) (\S+) (\S+)$")).Success && Checks.IsIpAddress(m.Groups[1].Value))
                {
                    ip = Converter.IPAddress2Number(m.Groups[1].Value);
                    all.IPCfg.SN_Mask = Converter.IPAddress2Number(m.Groups[2].Value);
                    all.IPCfg.IP_Dfgw = Converter.IPAddress2Number(m.Groups[3].Value);
                }
                else if ((m = Regex.Match(line, "^ip dhcp (enable|disable)$")).Success) all.IPCfg.use_dhcp = (byte)(m.Groups[1].Value == "enable" ? 1 : 0);
                else if ((m = Regex.Match(line, @"^vlan (\d+)$")).Success && Array.IndexOf(all.VLAN_Table.VLAN_ID, ushort.Parse(m.Groups[1].Value)) < 0)
                {
                    int free = Array.IndexOf(all.VLAN_Table.VLAN_ID, (ushort)0);
                    if (free >= 0) all.VLAN_Table.VLAN_ID[free] = ushort.Parse(m.Groups[1].Value);
                }
                else if ((m = Regex.Match(line, @"^nscm authentication (\d)$")).Success) Config.Cfg_Ext.radius_nscm_authentication_mode = byte.Parse(m.Groups[1].Value);
                else Log("CLI: unknown command: " + line);
            }
            Config.Cfg_All = all;
            SetAddress(ip);
            Save();
            Log("CLI configuration run");
        }

        #endregion

        /// <summary>A new IPv4 address; a loopback one moves the switch's services there.</summary>
        void SetAddress(uint number)
        {
            Config.Cfg_All.IPCfg.IP_Addr = number;
            IPAddress ip = IPAddress.Parse(Converter.IPAddress2String(number));
            if (ip.Equals(Address) || !IPAddress.IsLoopback(ip)) return;
            Address = ip;
            Log("Moved to " + ip);
            // After the reply or acknowledgement has left from the old address.
            Task.Delay(300).ContinueWith(_ => Moved?.Invoke(ip));
        }

        /// <summary>Text into a fixed buffer, ending with a zero.</summary>
        static void Put(byte[] field, string text)
        {
            Array.Clear(field, 0, field.Length);
            Encoding.ASCII.GetBytes(text.Length < field.Length ? text : text.Substring(0, field.Length - 1)).CopyTo(field, 0);
        }

        static char[] Fixed(string text, int length)
        {
            return text.PadRight(length, '\0').Substring(0, length).ToCharArray();
        }
    }
}
