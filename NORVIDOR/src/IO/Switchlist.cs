/*
 * Reads and writes an XML device list. The file holds a list name, a nested category tree and one
 * entry element per device. The constructor loads the file, or builds an empty skeleton when the
 * file is missing or fails to load. Loading fills a Telerik tree view with the categories and
 * turns each entry into a SwitchlistObject; an entry's category is blanked unless it matches a
 * category path found at load. Saving rebuilds the whole XML document from the current objects and
 * categories and then overwrites the file.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using System.Xml.XPath;

using NORVIDOR.common;
using NORVIDOR.gui.common;

using RalreTra.Application.Controls;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.ViewModel;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain;
using RalreTra.Domain.Domain.SwitchDomain;
using Telerik.WinControls.UI;

namespace NORVIDOR.IO
{
    public class Switchlist
    {
        /// <summary>
        /// Path given to the constructor; the parameterless SaveSwitchlist writes back to it, and
        /// GetNodeValue names it in its error text.
        /// </summary>
        private string filename;
        /// <summary>
        /// Replaced by a fresh document on every save and after a failed load, and navigator is
        /// recreated each time, so the two always refer to the same tree.
        /// </summary>
        private XmlDocument document;
        private XPathNavigator navigator;
        private readonly NorvoNia _norvoNia;
        private string listname;
        /// <summary>
        /// Stays null until a load reaches the entry loop or a caller assigns Switches.
        /// </summary>
        private ArrayList arrayList;

        /// <summary>
        /// Returns the internal list itself, filled only during load from the tree view's node
        /// paths; saves and later tree edits do not update it.
        /// </summary>
        public List<string> Categories
        {
            get { return _availableCategoriesOnStartup; }
        }

        public RadTreeView TreeViewCategory { get; set; }

        public string Listname
        {
            // A missing value gives "New List", but a loaded file with an empty listname element
            // gives an empty string, because GetNodeValue returns "" rather than null.
            get { return listname ?? "New List"; }
            set { listname = value; }
        }

        public ArrayList Switches
        {
            // With no list loaded or assigned, each read returns a new empty ArrayList that is not
            // stored in the field, so items added to it do not reach SaveSwitchlist.
            get { return arrayList ?? new ArrayList(); }
            set { arrayList = value; }
        }

        /// <summary>
        /// After load this is the number of entry elements in the file, even when maxLoadDevices
        /// stopped the loop early or duplicate addresses were skipped; after a save it is the
        /// number of entries written.
        /// </summary>
        public int NumDevices { get; set; }

        /// <summary>
        /// When false, SaveSwitchlist leaves out the lastseen and systemuptime elements, and a
        /// later load then yields DateTime.MinValue and 0 for them.
        /// </summary>
        public bool SaveUptimeLastSeen { get; set; }

        /// <summary>
        /// Set only during load, when an entry's category text is not among the category paths read
        /// from the file.
        /// </summary>
        public bool MadeChangesToCategories { get; private set; }

        private readonly List<string> _availableCategoriesOnStartup = new List<string>();

        /// <summary>
        /// A limit of -1 means every entry is loaded.
        /// </summary>
        public Switchlist(string filename, RadTreeView treeview, NorvoNia config)
            : this(filename, -1, treeview, config)
        {
        }

        /// <summary>
        /// Holds the entry limit; -1 means no limit, and any other value N lets at most N entries
        /// through the loop.
        /// </summary>
        private readonly int maxLoadDevices = -1;

        /// <summary>
        /// Shared by both public constructors. The tree view must be assigned before loading,
        /// because the category import and the category check both depend on it.
        /// </summary>
        public Switchlist(string filename, int maxLoadDevices, RadTreeView treeview, NorvoNia config)
        {
            _norvoNia = config;

            this.filename = filename;
            this.maxLoadDevices = maxLoadDevices;
            TreeViewCategory = treeview;

            // PreserveWhitespace keeps whitespace text nodes in the loaded tree, which is why
            // XmlRekursivImport has to skip them; a null XmlResolver stops external resources from
            // being resolved.
            document = new XmlDocument { PreserveWhitespace = true, XmlResolver = null };
            if (File.Exists(filename))
            {
                try
                {
                    document.Load(filename);
                    navigator = document.CreateNavigator();
                    // Any exception from here, such as a missing listname or ipaddr element or a
                    // category without a value attribute, falls to the catch below. Entries read
                    // before the failure stay in Switches, and the tree view may be partly filled.
                    LoadSwitchlist();
                }
                catch (Exception e)
                {
                    TraceHelper.Write(e);

                    // A fresh document is needed because CreateDocFile appends a declaration and a
                    // root element. Appending them to a document that loaded successfully but
                    // failed later in LoadSwitchlist would add a second root.
                    document = new XmlDocument { PreserveWhitespace = true };
                    CreateDocFile();
                    navigator = document.CreateNavigator();
                }
            }
            else
            {
                // With no file on disk, nothing is written until SaveSwitchlist is called.
                CreateDocFile();
                navigator = document.CreateNavigator();
            }
        }

        /// <summary>
        /// Appends to the current document, so the caller must pass a new, empty document. Produces
        /// the declaration, the root tag with its version attribute, and empty listname and
        /// categories children, which the save path later fills.
        /// </summary>
        private void CreateDocFile()
        {
            XmlDeclaration xmldecl = document.CreateXmlDeclaration("1.0", Encoding.UTF8.BodyName, null);
            document.AppendChild(xmldecl);

            XmlNode element = document.CreateElement(Resources.DeviceListTag);
            XmlAttribute attr = document.CreateAttribute("version");
            attr.Value = ResourcesGlobal.DeviceListVersion;
            if (element.Attributes != null) element.Attributes.Append(attr);

            // AppendChild returns the appended node, so root is the document element that listname
            // and categories are placed under.
            XmlNode root = document.AppendChild(element);

            element = document.CreateElement("listname");
            root.AppendChild(element);

            element = document.CreateElement("categories");
            root.AppendChild(element);
        }

        /// <summary>
        /// Reads the list name, rebuilds the category tree, then converts each entry child of the
        /// root into a SwitchlistObject. Optional child elements read as empty strings and fall
        /// back to defaults; only a missing ipaddr makes GetNodeValue throw for an entry.
        /// </summary>
        private void LoadSwitchlist()
        {
            // Records IP addresses already added, so only the first entry with a given address is
            // kept.
            Hashtable ht = new Hashtable();

            // Throws when the listname element is absent, since this overload does not allow a
            // missing node.
            listname = GetNodeValue(string.Format("/{0}/listname", Resources.DeviceListTag));
            var categories = document.SelectSingleNode(string.Format("/{0}/categories", Resources.DeviceListTag));

            // Without a tree view, the set of known category paths stays empty, and every
            // non-empty entry category below is cleared.
            if (TreeViewCategory != null && categories != null)
            {
                TreeViewCategory.Nodes.Clear();
                XmlRekursivImport(TreeViewCategory.Nodes, categories.ChildNodes);
                GatherAvailableCategoriesRecursive(TreeViewCategory.Nodes);
            }

            // Selects only entry elements that are direct children of the root element, in
            // document order.
            XPathNodeIterator iter = navigator.Select(string.Format("/{0}/entry", Resources.DeviceListTag));

            arrayList = new ArrayList(iter.Count);
            int swType;
            int i = 0;
            NumDevices = iter.Count;
            while (iter.MoveNext())
            {
                // With a limit of 3, entries with i = 0, 1 and 2 are read, and the loop stops once
                // i reaches 3. Because i also counts skipped duplicates, duplicates use up part of
                // the limit.
                if (maxLoadDevices != -1 && i > maxLoadDevices - 1)
                    break;

                // Each GetNodeValue here uses a path relative to the current entry. Only ipaddr is
                // required; the others give an empty string when absent. MacAddress is cut to 20
                // characters by CleanMC.
                SwitchlistObject sw = new SwitchlistObject
                {
                    IpAddress = GetNodeValue(iter.Current, "ipaddr", false),
                    MacAddress = CleanMC(GetNodeValue(iter.Current, "macaddr", true)),
                    SwitchName = GetNodeValue(iter.Current, "switchname", true),
                    SwitchLocation = GetNodeValue(iter.Current, "switchlocation", true),
                    SwitchDescription = GetNodeValue(iter.Current, "switchdescription", true),
                    FirmwareVersion = GetNodeValue(iter.Current, "firmware", true),
                    SerieNo = GetNodeValue(iter.Current, "seriesno", true),
                    DeviceMacAdress = GetNodeValue(iter.Current, "devicemacadress", true),
                    McMacAddress = GetNodeValue(iter.Current, "mcmacaddress", true),
                    CustomerDefaultConfigChecksum = GetNodeValue(iter.Current, "customerdefaultconfigchecksum", true),
                    CustomerDefaultConfigSize = GetNodeValue(iter.Current, "customerdefaultconfigsize", true),
                    CustomerRebootConfigChecksum = GetNodeValue(iter.Current, "customerrebootconfigchecksum", true),
                    CustomerRebootConfigSize = GetNodeValue(iter.Current, "customerrebootconfigsize", true),
                    MC_FW_Version = GetNodeValue(iter.Current, "mcfwversion", true),
                    TotalBoots = GetNodeValue(iter.Current, "totalboots", true),
                    FilledBy = FilledByValues.SWITCHLIST,
                    Category = GetNodeValue(iter.Current, "category", true),
                    CliScriptFileSize = GetNodeValue(iter.Current, "cliscriptfilesize", true),
                    CliScriptFileChecksum = GetNodeValue(iter.Current, "cliscriptfilechecksum", true)
                };

                try
                {
                    // A missing id element makes GetNodeValue throw, and non-numeric or empty text
                    // makes Convert throw; both are swallowed and Id keeps its default.
                    sw.Id = Convert.ToInt32(GetNodeValue(iter.Current, "id", false));
                }
                catch
                {
                    // id has not been saved in save documents
                }

                // Category values are compared with the full tree paths gathered at load, so a
                // category deleted from the tree is cleared here, and the flag tells callers that
                // the loaded data changed.
                if (!string.IsNullOrEmpty(sw.Category) && !_availableCategoriesOnStartup.Contains(sw.Category))
                {
                    sw.Category = string.Empty;
                    MadeChangesToCategories = true;
                }

                string lastSeen = GetNodeValue(iter.Current, "lastseen", true);
                DateTime lastSeenAsDateTime = DateTime.MinValue;
                if (!string.IsNullOrEmpty(lastSeen))
                {
                    // A failed parse sets the out value to DateTime.MinValue. Parsing uses the
                    // current culture, the same one that LastSeen.ToString() uses when saving, so
                    // values round-trip only under the same culture.
                    DateTime.TryParse(lastSeen, out lastSeenAsDateTime);
                }
                sw.LastSeen = lastSeenAsDateTime;

                string systemuptime = GetNodeValue(iter.Current, "systemuptime", true);
                uint systemuptimeAsUint = 0;
                if (!string.IsNullOrEmpty(systemuptime))
                {
                    // A value that does not fit a uint, for example "-5", leaves 0.
                    uint.TryParse(systemuptime, out systemuptimeAsUint);
                }
                sw.SystemUptime = systemuptimeAsUint;

                // Missing gives -1, but text that does not parse, for example "abc", gives 0,
                // because TryParse sets swType to 0 on failure.
                string switchtype = GetNodeValue(iter.Current, "switchtype", true);
                if (!string.IsNullOrEmpty(switchtype))
                    int.TryParse(switchtype, out swType);
                else
                    swType = -1;
                sw.SwitchType = swType;

                // Same pattern as switchtype: absent gives -1, unparsable text gives 0.
                string mgmthwversion = GetNodeValue(iter.Current, "mgmthwversion", true);
                int mgmthw = -1;
                if (!string.IsNullOrEmpty(mgmthwversion))
                    int.TryParse(mgmthwversion, out mgmthw);
                sw.MgmtHWVersion = mgmthw;

                // Absent and unparsable text both give 0.
                string mgmthwsubversion = GetNodeValue(iter.Current, "mgmthwsubversion", true);
                int mgmthwsubver = 0;
                if (!string.IsNullOrEmpty(mgmthwsubversion))
                    int.TryParse(mgmthwsubversion, out mgmthwsubver);
                sw.MgmtHWSubVersion = mgmthwsubver;

                // Only 0 to 255 parse, so "300" gives 0.
                string tpheadposition = GetNodeValue(iter.Current, "tpheadposition", true);
                byte tpheadpos = 0;
                if (!string.IsNullOrEmpty(tpheadposition))
                    byte.TryParse(tpheadposition, out tpheadpos);
                sw.TpHeadPosition = tpheadpos;

                string activevlanids = GetNodeValue(iter.Current, "activevlanids", true);
                if (!string.IsNullOrEmpty(activevlanids))
                {
                    // Comma-separated list such as "1,10,20". If any item is not a valid ushort,
                    // the list keeps its default and the entry is still loaded.
                    try
                    {
                        sw.ActiveVlanIds =
                            activevlanids.Split(',').ToList().ConvertAll(new Converter<string, ushort>(Convert.ToUInt16)).
                                ToArray();
                    }
                    catch
                    {
                        // invalid item, keep the default
                    }
                }

                string activevoicevlanids = GetNodeValue(iter.Current, "activevoicevlanids", true);
                if (!string.IsNullOrEmpty(activevoicevlanids))
                {
                    // Parsed exactly like the data VLAN list above.
                    try
                    {
                        sw.ActiveVoiceVlanIds =
                            activevoicevlanids.Split(',').ToList().ConvertAll(new Converter<string, ushort>(Convert.ToUInt16)).
                                ToArray();
                    }
                    catch
                    {
                        // invalid item, keep the default
                    }
                }

                // The object is added by reference, so the assignments below still reach the
                // stored entry. For a duplicate address they only change the discarded object.
                if (!ht.ContainsKey(sw.IpAddress))
                {
                    arrayList.Add(sw);
                    ht.Add(sw.IpAddress, true);
                }

                // Fields from here on are assigned only when the element has text, so an empty
                // element leaves the object's own default untouched.
                string activeipv6address = GetNodeValue(iter.Current, "activeipv6address", true);
                if (!string.IsNullOrEmpty(activeipv6address))
                {
                    sw.ActiveIPv6Address = activeipv6address;
                }

                string ipv6linklokaladdress = GetNodeValue(iter.Current, "ipv6linklokaladdress", true);
                if (!string.IsNullOrEmpty(ipv6linklokaladdress))
                {
                    sw.IPv6LinkLokalAddress = ipv6linklokaladdress;
                }

                string contact = GetNodeValue(iter.Current, "contact", true);
                if (!string.IsNullOrEmpty(contact))
                {
                    sw.Contact = contact;
                }

                string domain = GetNodeValue(iter.Current, "domain", true);
                if (!string.IsNullOrEmpty(domain))
                {
                    sw.Domain = domain;
                }

                string retundancy_setup = GetNodeValue(iter.Current, "redundancy_setup", true);
                if (!string.IsNullOrEmpty(retundancy_setup))
                {
                    sw.RedundancySetup = retundancy_setup;
                }

                string local_log = GetNodeValue(iter.Current, "poe", true);
                if (!string.IsNullOrEmpty(local_log))
                {
                    // Non-numeric or out-of-range text leaves the default value, like the TryParse
                    // fields above.
                    byte poeState;
                    if (byte.TryParse(local_log, out poeState))
                        sw.PoEState = poeState;

                }
                string loc_log = GetNodeValue(iter.Current, "local_log", true);
                if (!string.IsNullOrEmpty(loc_log))
                {
                    byte localLoggingState;
                    if (byte.TryParse(loc_log, out localLoggingState))
                        sw.LocalLoggingState = localLoggingState;
                }
                string rstpState = GetNodeValue(iter.Current, "rstpState", true);
                if (!string.IsNullOrEmpty(rstpState))
                {
                    byte rstpStateValue;
                    if (byte.TryParse(rstpState, out rstpStateValue))
                        sw.RSTPState = rstpStateValue;
                }
                string firmwareUpdateTime = GetNodeValue(iter.Current, "firmwareUpdateTime", true);
                if (!string.IsNullOrEmpty(firmwareUpdateTime))
                {
                    sw.FirmwareUpdateTime = firmwareUpdateTime;

                }
                string firmwareUpdateName = GetNodeValue(iter.Current, "firmwareUpdateName", true);
                if (!string.IsNullOrEmpty(firmwareUpdateName))
                {
                    sw.FirmwareUpdateName = firmwareUpdateName;
                }
                // bool.TryParse ignores case and accepts the "True" and "False" text that the save
                // path writes; empty or other text gives false.
                bool bmaintenanceMode;
                bool.TryParse(GetNodeValue(iter.Current, "maintenanceMode", true), out bmaintenanceMode);
                sw.MaintenanceMode = bmaintenanceMode;
                string backFirmwareVersion = GetNodeValue(iter.Current, "backFirmwareVersion", true);
                if (!string.IsNullOrEmpty(backFirmwareVersion))
                {
                    sw.BackupFirmwareVersion = backFirmwareVersion;

                }
                string runningBootPartition = GetNodeValue(iter.Current, "runningBootPartition", true);
                if (!string.IsNullOrEmpty(runningBootPartition))
                {
                    byte runningBootPartitionValue;
                    if (byte.TryParse(runningBootPartition, out runningBootPartitionValue))
                        sw.RunningBootPartition = runningBootPartitionValue;
                }
                // Counts every entry processed, including skipped duplicates, and the limit check
                // at the top of the loop relies on this count.
                i++;
            }
        }

        /// <summary>
        /// Keeps at most the first 20 characters; a 25-character value loses its last 5. The input
        /// is never null here, since GetNodeValue returns an empty string for a missing node.
        /// </summary>
        private static string CleanMC(string getNodeValue)
        {
            if (getNodeValue.Length > 20)
            {
                return getNodeValue.Substring(0, 20);
            }
            return getNodeValue;
        }

        /// <summary>
        /// Writes back to the path given at construction.
        /// </summary>
        public void SaveSwitchlist()
        {
            SaveSwitchlist(filename);
        }

        /// <summary>
        /// Builds a new document from scratch, so only the elements written below reach the file;
        /// any other content of the previously loaded file is dropped.
        /// </summary>
        public void SaveSwitchlist(string filename)
        {
            if (string.IsNullOrEmpty(filename))
            {
                throw new Exception("Can't save Device-List file with empty filename.");
            }

            // A new document is required because CreateDocFile appends its nodes instead of
            // replacing existing ones.
            document = new XmlDocument();

            document.PreserveWhitespace = true;
            CreateDocFile();
            navigator = document.CreateNavigator();

            // The listname element always exists here because CreateDocFile just created it; the
            // Listname property supplies "New List" when no name is set.
            navigator.SelectSingleNode(string.Format("/{0}/listname", Resources.DeviceListTag)).SetValue(Listname);

            var categoriesNode = document.SelectSingleNode(string.Format("/{0}/categories", Resources.DeviceListTag));
            // In standalone mode categories come from the tree view; in client-server mode they
            // come from the selected user list in the view model, and nothing is written when that
            // list or its categories are null.
            if (!Globals.ClientServer)
            {
                if (TreeViewCategory != null)
                {
                    XmlRekursivExport(categoriesNode, TreeViewCategory.Nodes);
                }
            }
            else if (ViewModelLocator.Current.SwitchListCategoryViewModel.SelectedUserSwitchList != null
                && ViewModelLocator.Current.SwitchListCategoryViewModel.SelectedUserSwitchList.Categories != null)
            {
                XmlRekursivExport(categoriesNode, ViewModelLocator.Current.SwitchListCategoryViewModel.SelectedUserSwitchList.Categories.ToList());
            }

            // The new entries are appended under the root through its navigator, after the
            // listname and categories children.
            XPathNavigator root = navigator.SelectSingleNode(string.Format("/{0}", Resources.DeviceListTag));

            NumDevices = 0;

            foreach (SwitchlistObject sw in Switches)
            {
                // Entries whose address, as returned by IPAddressVX for the configured protocol
                // version, counts as empty are neither written nor counted.
                if (Checks.IsEmptyIPAddress(sw.IPAddressVX(_norvoNia.managerInternetProtocolVersion)))
                {
                    continue;
                }

                XmlNode item = document.CreateElement("entry");

                XmlNode ele = document.CreateElement("id");
                // Written with the invariant culture, so Convert.ToInt32 on load reads it back as
                // the same number.
                SetInnerTextSave(ele, sw.Id.ToString(CultureInfo.InvariantCulture));
                item.AppendChild(ele);

                ele = document.CreateElement("ipaddr");
                SetInnerTextSave(ele, sw.IpAddress);
                item.AppendChild(ele);

                ele = document.CreateElement("macaddr");
                SetInnerTextSave(ele, sw.MacAddress);
                item.AppendChild(ele);

                ele = document.CreateElement("switchname");
                SetInnerTextSave(ele, sw.SwitchName);
                item.AppendChild(ele);

                ele = document.CreateElement("switchlocation");
                SetInnerTextSave(ele, sw.SwitchLocation);
                item.AppendChild(ele);

                ele = document.CreateElement("switchdescription");
                SetInnerTextSave(ele, sw.SwitchDescription);
                item.AppendChild(ele);

                ele = document.CreateElement("switchtype");
                SetInnerTextSave(ele, sw.SwitchType.ToString());
                item.AppendChild(ele);

                ele = document.CreateElement("firmware");
                SetInnerTextSave(ele, sw.FirmwareVersion);
                item.AppendChild(ele);

                ele = document.CreateElement("mgmthwversion");
                SetInnerTextSave(ele, sw.MgmtHWVersion.ToString());
                item.AppendChild(ele);

                ele = document.CreateElement("mgmthwsubversion");
                SetInnerTextSave(ele, sw.MgmtHWSubVersion.ToString());
                item.AppendChild(ele);

                ele = document.CreateElement("seriesno");
                SetInnerTextSave(ele, sw.SerieNo);
                item.AppendChild(ele);

                ele = document.CreateElement("devicemacadress");
                SetInnerTextSave(ele, sw.DeviceMacAdress);
                item.AppendChild(ele);

                ele = document.CreateElement("mcmacaddress");
                SetInnerTextSave(ele, sw.McMacAddress);
                item.AppendChild(ele);

                ele = document.CreateElement("customerdefaultconfigchecksum");
                SetInnerTextSave(ele, sw.CustomerDefaultConfigChecksum);
                item.AppendChild(ele);

                ele = document.CreateElement("customerdefaultconfigsize");
                SetInnerTextSave(ele, sw.CustomerDefaultConfigSize);
                item.AppendChild(ele);

                ele = document.CreateElement("customerrebootconfigchecksum");
                SetInnerTextSave(ele, sw.CustomerRebootConfigChecksum);
                item.AppendChild(ele);

                ele = document.CreateElement("customerrebootconfigsize");
                SetInnerTextSave(ele, sw.CustomerRebootConfigSize);
                item.AppendChild(ele);

                ele = document.CreateElement("mcfwversion");
                SetInnerTextSave(ele, sw.MC_FW_Version);
                item.AppendChild(ele);

                ele = document.CreateElement("totalboots");
                SetInnerTextSave(ele, sw.TotalBoots);
                item.AppendChild(ele);

                ele = document.CreateElement("tpheadposition");
                SetInnerTextSave(ele, sw.TpHeadPosition.ToString());
                item.AppendChild(ele);

                ele = document.CreateElement("activevlanids");
                SetInnerTextSave(ele, string.Join(",", sw.ActiveVlanIds));
                item.AppendChild(ele);

                ele = document.CreateElement("activevoicevlanids");
                SetInnerTextSave(ele, string.Join(",", sw.ActiveVoiceVlanIds));
                item.AppendChild(ele);

                ele = document.CreateElement("activeipv6address");
                // Only a support value whose text is "1" writes the stored address; otherwise the
                // not-supported text is written, and on the next load that text becomes
                // ActiveIPv6Address because it is non-empty.
                if (sw.IPv6_Support.ToString() == "1")
                {
                    SetInnerTextSave(ele, sw.ActiveIPv6Address);
                }
                else
                {
                    SetInnerTextSave(ele, ResourcesGlobal.Text_Not_supported_by_FW);
                }
                item.AppendChild(ele);

                ele = document.CreateElement("ipv6linklokaladdress");
                if (sw.IPv6_Lokal_Link_Address_Support.ToString() == "1")
                {
                    SetInnerTextSave(ele, sw.IPv6LinkLokalAddress);
                }
                else
                {
                    SetInnerTextSave(ele, ResourcesGlobal.Text_Not_supported_by_FW);
                }
                item.AppendChild(ele);

                ele = document.CreateElement("category");
                SetInnerTextSave(ele, sw.Category);
                item.AppendChild(ele);

                if (SaveUptimeLastSeen)
                {
                    ele = document.CreateElement("lastseen");
                    // DateTime.MinValue leaves the element empty, and on load an empty value gives
                    // MinValue again.
                    if (sw.LastSeen != DateTime.MinValue)
                    {
                        SetInnerTextSave(ele, sw.LastSeen.ToString());
                    }
                    item.AppendChild(ele);

                    ele = document.CreateElement("systemuptime");
                    SetInnerTextSave(ele, sw.SystemUptime.ToString());
                    item.AppendChild(ele);
                }

                ele = document.CreateElement("contact");
                SetInnerTextSave(ele, sw.Contact);
                item.AppendChild(ele);

                ele = document.CreateElement("domain");
                SetInnerTextSave(ele, sw.Domain);
                item.AppendChild(ele);

                // An empty setup is stored as the not-supported text, so the next load reads that
                // text rather than an empty value.
                ele = document.CreateElement("redundancy_setup");
                SetInnerTextSave(ele,
                                 string.IsNullOrEmpty(sw.RedundancySetup)
                                     ? ResourcesGlobal.Text_Not_supported_by_FW
                                     : sw.RedundancySetup);
                item.AppendChild(ele);

                ele = document.CreateElement("poe");
                SetInnerTextSave(ele, sw.PoEState.ToString());
                item.AppendChild(ele);

                ele = document.CreateElement("local_log");
                SetInnerTextSave(ele, sw.LocalLoggingState.ToString());
                item.AppendChild(ele);

                ele = document.CreateElement("rstpState");
                SetInnerTextSave(ele, sw.RSTPState.ToString());
                item.AppendChild(ele);

                ele = document.CreateElement("firmwareUpdateTime");
                SetInnerTextSave(ele, sw.FirmwareUpdateTime);
                item.AppendChild(ele);

                ele = document.CreateElement("firmwareUpdateName");
                SetInnerTextSave(ele, sw.FirmwareUpdateName);
                item.AppendChild(ele);

                ele = document.CreateElement("maintenanceMode");
                SetInnerTextSave(ele, sw.MaintenanceMode.ToString());
                item.AppendChild(ele);

                ele = document.CreateElement("backFirmwareVersion");
                SetInnerTextSave(ele, sw.BackupFirmwareVersion);
                item.AppendChild(ele);

                ele = document.CreateElement("runningBootPartition");
                SetInnerTextSave(ele, sw.RunningBootPartition.ToString());
                item.AppendChild(ele);

                ele = document.CreateElement("cliscriptfilesize");
                SetInnerTextSave(ele, sw.CliScriptFileSize);
                item.AppendChild(ele);

                ele = document.CreateElement("cliscriptfilechecksum");
                SetInnerTextSave(ele, sw.CliScriptFileChecksum);
                item.AppendChild(ele);

                // Counted even if root is null; with the skeleton from CreateDocFile, root is
                // always found.
                if (root != null) root.AppendChild(item.CreateNavigator());
                NumDevices++;
            }

            // OpenOrCreate does not truncate an existing file, so the length is reset to zero
            // first; otherwise a shorter document would leave trailing bytes from the old one.
            bool exists = File.Exists(filename);

            using (FileStream strm = new FileStream(filename, FileMode.OpenOrCreate))
            {
                using (XmlTextWriter xmlText = new XmlTextWriter(strm, Encoding.UTF8))
                {
                    if (exists)
                    {
                        strm.SetLength(0);
                        strm.Flush();
                    }

                    xmlText.Formatting = Formatting.Indented;
                    // WriteContentTo writes all of the document's children, including the
                    // declaration created by CreateDocFile.
                    document.WriteContentTo(xmlText);
                    xmlText.Flush();
                    strm.Flush();
                }
            }
        }

        /// <summary>
        /// Elements given null or empty text stay empty, for example an empty macaddr element, and
        /// such elements load back as empty strings.
        /// </summary>
        private static void SetInnerTextSave(XmlNode node, string innerText)
        {
            // innerText string can not be empty.
            if (string.IsNullOrEmpty(innerText)) return;

            // Removes every character in the Unicode control category, such as NUL, tab or
            // newline, before the text is stored.
            innerText = Regex.Replace(innerText, @"\p{Cc}", string.Empty);
            node.InnerText = innerText;
        }

        /// <summary>
        /// Evaluates the expression from the document root and throws if no node matches.
        /// </summary>
        private string GetNodeValue(string xpathExpression)
        {
            return GetNodeValue(navigator, xpathExpression, false);
        }

        /// <summary>
        /// The navigator parameter shadows the field, so relative paths such as "ipaddr" resolve
        /// against the entry passed in. With returnEmpty false a missing node throws; with true it
        /// gives an empty string. A present node returns its string value, which is "" for an empty
        /// element.
        /// </summary>
        private string GetNodeValue(XPathNavigator navigator, string xpathExpression, bool returnEmpty)
        {
            if (navigator == null)
            {
                throw new Exception("No Device-List XML File loaded.");
            }

            XPathNavigator node = navigator.SelectSingleNode(xpathExpression);

            // The exception text names both the expression and the file path.
            if (node == null && !returnEmpty)
            {
                throw new Exception(string.Format("Element '{0}' not found in XML file '{1}'", xpathExpression, filename));
            }

            if (node == null)
            {
                return string.Empty;
            }

            return node.Value;
        }

        /// <summary>
        /// Writes one category element per tree node, with its text stripped of counters by
        /// TreeViewHelper, and nests children by recursion in tree order. It returns the last
        /// element created at this level, or null for an empty collection; the calls in this class
        /// ignore that result.
        /// </summary>
        private XmlNode XmlRekursivExport(XmlNode nodeElement, RadTreeNodeCollection treeNodeCollection)
        {
            XmlNode node = null;
            foreach (RadTreeNode treeNodeElement in treeNodeCollection)
            {
                node = document.CreateElement("category");
                if (node.Attributes != null)
                {
                    node.Attributes.Append(document.CreateAttribute("value"));
                    node.Attributes["value"].Value = TreeViewHelper.GetCategoryWithoutCounters(treeNodeElement.Text);
                }

                if (nodeElement != null) nodeElement.AppendChild(node);
                if (treeNodeElement.Nodes.Count > 0)
                {
                    XmlRekursivExport(node, treeNodeElement.Nodes);
                }
            }

            // Returning only the last node created at this level means an empty collection always
            // yields null.
            return node;
        }

        /// <summary>
        /// Same output shape as the tree-view overload, but it reads names from CategoryModel
        /// objects and treats null or empty child collections as leaves.
        /// </summary>
        private XmlNode XmlRekursivExport(XmlNode nodeElement, List<CategoryModel> categories)
        {
            XmlNode node = null;
            foreach (CategoryModel category in categories)
            {
                node = document.CreateElement("category");
                if (node.Attributes != null)
                {
                    node.Attributes.Append(document.CreateAttribute("value"));
                    node.Attributes["value"].Value = category.Name;
                }

                if (nodeElement != null) nodeElement.AppendChild(node);
                if (category.Categories != null && category.Categories.Count > 0)
                {
                    XmlRekursivExport(node, category.Categories.ToList());
                }
            }

            return node;
        }

        /// <summary>
        /// Rebuilds tree nodes from nested category elements, using each element's value attribute
        /// as the node text.
        /// </summary>
        private void XmlRekursivImport(RadTreeNodeCollection elem, XmlNodeList xmlNodeList)
        {
            foreach (XmlNode node in xmlNodeList)
            {
                // Needed because the document keeps whitespace. Any other child, such as a
                // comment, has no value attribute, so the lookup below throws and the
                // constructor's catch resets the list to an empty skeleton.
                if (node is XmlWhitespace) continue;

                // Every node gets image index 0, whatever its depth.
                RadTreeNode newNode = new RadTreeNode(node.Attributes["value"].Value);
                newNode.ImageIndex = 0;
                if (node.ChildNodes.Count > 0)
                {
                    // A child list made only of whitespace still recurses, but adds nothing.
                    XmlRekursivImport(newNode.Nodes, node.ChildNodes);
                }
                elem.Add(newNode);
            }
        }

        /// <summary>
        /// Appends each node's FullPath in pre-order, parents before children. The list is only
        /// ever appended to, so it relies on being filled once, at load.
        /// </summary>
        private void GatherAvailableCategoriesRecursive(RadTreeNodeCollection nodes)
        {
            foreach (RadTreeNode node in nodes)
            {
                _availableCategoriesOnStartup.Add(node.FullPath);
                if (node.Nodes.Count > 0)
                {
                    GatherAvailableCategoriesRecursive(node.Nodes);
                }
            }
        }
    }
}
