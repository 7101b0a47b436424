/*
 * Colors the main switch grid's cells and builds its right-click context menu. The cell-formatting
 * handler picks a color for each cell from its column name and the state of the switch view model
 * bound to its row, and it sets the shared _gridHasChanges flag when a changed value is shown.
 * When a context menu opens, the handler checks what was clicked. A group header gets check and
 * uncheck entries, and a column header gets its own menu. For selected rows, every menu item field
 * is rebuilt from the current selection and then the single- or multi-selection menu is set up.
 * The _singleGridActionRunning flag disables the longer device actions, and group menu items carry
 * their child rows in Tag for their click handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Threading;
using Microsoft.Win32;
using RalreTra.Application.Controls;
using RalreTra.Controller;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Exceptions;
using RalreTra.Controller.IO;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain;
using RalreTra.Domain.Domain.SwitchDomain;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.IO;
using NORVIDOR.Properties;
using NLog;
using NLog.LayoutRenderers;
using SnmpSharpNet;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Timer = System.Threading.Timer;
using GalaSoft.MvvmLight;


namespace NORVIDOR.gui.Main
{
    #region Documentation for class "Main"
    ///<summary>
    ///Documentation for Class "Main"
    ///<para>
    ///This class shows the main window.
    ///</para>
    ///</summary>
    #endregion Documentation for class "Main"
    public partial class Main : RadForm, IMessageBoxInvokableForm
    {
        #region Grid

        /// <summary>
        /// Sets the background color of a cell depending on the state of the switch shown in its row.
        /// The alarms cell is red when alarms are pending, or orange when the switch is in maintenance mode.
        /// Cells of changed values are colored yellow.
        /// </summary>
        private void radGridViewMain_CellFormatting(object sender, CellFormattingEventArgs e)
        {
            // The row's bound object is read with "as", so it is null for rows not bound to a
            // SwitchListViewModel. Every case below checks for null before reading it, so such
            // rows fall through to Reset.
            SwitchListViewModel sw = e.Row.DataBoundItem as SwitchListViewModel;

            // Telerik reuses cell elements while scrolling. Every branch therefore sets a color,
            // Reset included, so that a color left from another row does not carry over.
            switch (e.CellElement.ColumnInfo.Name)
            {
                case "columnAlarms":
                    // A count of "0", or an empty or null alarms text, means nothing is pending.
                    // For example, "3" with maintenance mode off gives red, and "3" with
                    // maintenance mode on gives orange.
                    if (sw == null || string.IsNullOrEmpty(sw.Alarms) || sw.Alarms.Equals("0"))
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                    }
                    else
                    {
                        // Maintenance mode only changes the alarm color from red to orange; it
                        // does not clear it.
                        if (sw.MaintenanceMode)
                        {
                            RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Orange);
                        }
                        else
                        {
                            RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                        }
                    }
                    break;

                case "columnCheck":
                    // A row that has not been updated yet keeps the default color, whether it is
                    // online or not.
                    if (sw != null && sw.HasBeenUpdated)
                    {
                        if (sw.IsOnline)
                        {
                            // Only rows filled by an IPv4, IPv6 or MAC entry get the green or
                            // flashing state. Rows filled by discovery or a search are reset, and
                            // any other source gets light green.
                            if (sw.FilledBy == FilledByValues.IPv4 ||
                                sw.FilledBy == FilledByValues.IPv6 ||
                                sw.FilledBy == FilledByValues.MAC)
                            {
                                // When the switch is flashing, the Blink value decides the color
                                // on each formatting pass. As Blink toggles between repaints, the
                                // cell alternates between green and blue.
                                if (!sw.IsFlashing)
                                {
                                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Green);
                                }
                                else
                                {
                                    if (sw.Blink)
                                    {
                                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Green);
                                    }
                                    else
                                    {
                                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Blue);
                                    }
                                }
                            }
                            else if (sw.FilledBy == FilledByValues.Discover ||
                                     sw.FilledBy == FilledByValues.SearchFile ||
                                     sw.FilledBy == FilledByValues.SearchRange)
                            {
                                // Grid row color: reset only
                                RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                            }
                            else
                            {
                                // all remaining values
                                RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.LightGreen);
                            }
                        }
                        else
                        {
                            // An updated switch that is offline is always shown red, whatever
                            // filled the row.
                            RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                        }
                    }
                    else
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                    }
                    break;

                case "columnRedundancy":
                    // The redundancy color is only shown for an online switch with a real value.
                    // Empty text, the "not supported by FW" text, "?" and rows from a text search
                    // all reset the cell.
                    if (sw != null && sw.IsOnline && !string.IsNullOrEmpty(sw.Redundancy) &&
                        !sw.Redundancy.Equals(ResourcesGlobal.Text_Not_supported_by_FW) &&
                        !sw.Redundancy.Equals("?") &&
                        sw.FilledBy != FilledByValues.SearchText)
                    {
                        // Disabled redundancy gives blue, zero ports blocking gives green, and any
                        // other reported state gives light green.
                        if (sw.Redundancy.Equals(ResourcesGlobal.Disabled))
                        {
                            RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Blue);
                        }
                        else
                        {
                            if (sw.Redundancy.Equals(ResourcesGlobal.ZeroPortsBlocking))
                            {
                                RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Green);
                            }
                            else
                            {
                                RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.LightGreen);
                            }
                        }
                    }
                    else
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                    }
                    break;

                case "columnPoE":
                    if (sw != null && sw.IsOnline && sw.FilledBy != FilledByValues.SearchText)
                    {
                        // The resource string is the receiver of Equals, so a null PoE value
                        // compares as false instead of throwing. Values other than Powered or
                        // NotPowered reset the cell.
                        if (ResourcesGlobal.Powered.Equals(sw.PoE))
                        {
                            RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Green);
                        }
                        else
                        {
                            if (ResourcesGlobal.NotPowered.Equals(sw.PoE))
                            {
                                RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Blue);
                            }
                            else
                            {
                                RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                            }
                        }
                    }
                    else
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                    }
                    break;

                case "columnInputVoltagePoE":
                    ushort inputVoltage;
                    // TryParse leaves inputVoltage at 0 when the text is null, empty, non-numeric
                    // or above 65535. For example, "48" gives 48 and green, while "" or "70000"
                    // gives 0 and a reset cell.
                    ushort.TryParse(sw != null ? sw.InputVoltagePoE : null, out inputVoltage);
                    // The voltage color is skipped for rows filled by discovery, a search file, a
                    // search range or a text search; those cells are reset.
                    if (sw != null &&
                        sw.IsOnline &&
                        sw.FilledBy != FilledByValues.Discover &&
                        sw.FilledBy != FilledByValues.SearchFile &&
                        sw.FilledBy != FilledByValues.SearchRange &&
                        sw.FilledBy != FilledByValues.SearchText
                        )
                    {
                        // A false voltage state gives red before the parsed value is looked at. A
                        // good state with a value of 0 resets the cell, and any nonzero value
                        // gives green.
                        if (!sw.InputVoltageStatePoE)
                        {
                            RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                        }
                        else
                        {
                            if (inputVoltage == 0)
                            {
                                RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                            }
                            else
                            {
                                RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Green);
                            }
                        }
                    }
                    else
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                    }
                    break;

                case "columnLocalLog":
                    if (sw != null && sw.IsOnline && sw.FilledBy != FilledByValues.SearchText)
                    {
                        // The local log text is compared with the literal "Disabled", not a
                        // resource string. A log text containing "[Full]" marks the cell red.
                        if ("Disabled".Equals(sw.LocalLog))
                        {
                            RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Blue);
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(sw.LocalLog) && sw.LocalLog.Contains("[Full]"))
                            {
                                RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                            }
                            else
                            {
                                RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                            }
                        }
                    }
                    else
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                    }
                    break;

                case "columnFirmwareUpdate":
                    // This column is judged by the cell's displayed value, not by the bound
                    // switch. The checks run in order: the exact Success resource text, then a
                    // substring "Success" (case-sensitive), then "FAILED", then empty. For
                    // example, "FAILED: timeout" gives red, and "Uploading 40%" falls through to
                    // light green.
                    if (ResourcesGlobal.Success.Equals(e.CellElement.Value != null ? e.CellElement.Value.ToString() : null))
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Green);
                    }
                    else if (e.CellElement.Value != null && e.CellElement.Value.ToString().Contains("Success"))
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Green);
                    }
                    else if (e.CellElement.Value != null && e.CellElement.Value.ToString().Contains("FAILED"))
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                    }
                    else if (string.IsNullOrEmpty(e.CellElement.Value != null ? e.CellElement.Value.ToString() : null))
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                    }
                    else
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.LightGreen);
                    }
                    break;

                case "columnTemperature":

                    // Temperature is colored only for online rows not filled by discovery or a
                    // search. A false Temperature_State gives red, otherwise green.
                    if (sw != null && sw.IsOnline && sw.FilledBy != FilledByValues.Discover &&
                        sw.FilledBy != FilledByValues.SearchFile &&
                        sw.FilledBy != FilledByValues.SearchRange &&
                        sw.FilledBy != FilledByValues.SearchText)
                    {
                        if (!sw.Temperature_State)
                        {
                            RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Red);
                        }
                        else
                        {
                            RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Green);
                        }
                    }
                    else
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                    }
                    break;

                case "columnMgmtFirmwareVers":
                case "columnActiveMacAddress":
                case "columnMcMACAddress":
                case "columnCustomerRebootConfigSize":
                case "columnCustomerRebootConfigChecksum":
                case "columnCustomerDefaultConfigSize":
                case "columnCustomerDefaultConfigChecksum":
                case "columnMcFirmware":
                case "columnName":
                case "columnLocation":
                case "columnDescription":
                case "columnContact":
                case "columnTotalBoots":
                case "columnTimeScheduledFirmwareUpdate":
                case "columnRedundancyDetails":
                case "columnBackupFirmwareVersion":
                    // The property name is the column name with "column" removed, so "columnName"
                    // becomes "Name" and "columnTotalBoots" becomes "TotalBoots". A non-null
                    // tooltip from GetChangedValueTooltip marks the value as changed.
                    string property = e.CellElement.ColumnInfo.Name.Replace("column", "");
                    if (sw != null && sw.IsOnline && sw.GetChangedValueTooltip(property) != null)
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Yellow);
                        // The flag is only set here, never cleared, so it stays true after the
                        // first changed cell is formatted.
                        _gridHasChanges = true;
                    }
                    else
                    {
                        RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                    }
                    break;

                default:
                    // Columns not listed above always get the default color.
                    RadGridViewHelper.SetCellColor(e.CellElement, RadGridViewHelper.CellColors.Reset);
                    break;
            }
        }

        #endregion

        #region context menu

        /// <summary>
        /// Currently selected switch. Can be null !
        /// </summary>
        public static SwitchlistObject SelectedSwitchObject { get; set; }

        /// <summary>
        /// Creates the context menu entries and enables them according to the selected switches.
        /// </summary>
        private void PrepareContextMenuEntries(List<SwitchlistObject> selectedSwitches)
        {
            // Most single-device actions need exactly one selected row. Both a null list and an
            // empty list count as false.
            bool enableIfOneRowIsSelected = selectedSwitches != null && selectedSwitches.Count == 1;

            // The && stops before selectedSwitches[0] is read unless exactly one row is selected.
            // The later conditions that index element 0 rely on the same short-circuit.
            bool enableMacRelatedButtons = enableIfOneRowIsSelected &&
                                           Checks.IsMacAddress(selectedSwitches[0].MacAddress);

            // Any ":MC" in the stored MAC is removed before it is shown or copied. For example,
            // "00:11:22:33:44:55:MC" becomes "00:11:22:33:44:55". With no valid single MAC the
            // value is empty and no text below is changed.
            var activeMacAddress = enableMacRelatedButtons ? selectedSwitches[0].MacAddress.Replace(":MC", "") : string.Empty;

            #region common context menu entries

            // Certain menu entries are independent of the operation mode.
            openSwitcheditorFromSwitchMenuItem = new RadMenuItem(ResourcesGlobal.openSwitcheditorFromSwitchMenuItemText);
            // Every open creates a new item with a new handler. The item's enabled state therefore
            // always reflects the selection at the time the menu is opened.
            openSwitcheditorFromSwitchMenuItem.Click += openSwitcheditorFromSwitchToolStripMenuItem_Click;
            openSwitcheditorFromSwitchMenuItem.Enabled = enableIfOneRowIsSelected;

            openSwitcheditorFromDatabaseMenuItem = new RadMenuItem(ResourcesGlobal.openSwitcheditorFromDatabaseMenuItemText);
            openSwitcheditorFromDatabaseMenuItem.Click += openSwitcheditorFromDatabaseToolStripMenuItem_Click;
            // The database editor is offered only when DBFileExists finds a file for the switch's
            // address. The address is taken in the manager's configured IP version.
            openSwitcheditorFromDatabaseMenuItem.Enabled = enableIfOneRowIsSelected && DBFileExists(selectedSwitches[0].IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString());

            openWEBBrowserMenuItem = new RadMenuItem(ResourcesGlobal.openWEBBrowserMenuItemText);
            openWEBBrowserMenuItem.Click += openWEBBrowserToolStripMenuItem_Click;
            openWEBBrowserMenuItem.Enabled = enableIfOneRowIsSelected;

            openWEBBrowserHTTPSMenuItem = new RadMenuItem(ResourcesGlobal.openWEBBrowserHTTPSMenuItemText);
            openWEBBrowserHTTPSMenuItem.Click += openWEBBrowserHTTPSToolStripMenuItem_Click;
            openWEBBrowserHTTPSMenuItem.Enabled = enableIfOneRowIsSelected;

            openTelnetClientMenuItem = new RadMenuItem(ResourcesGlobal.openTelnetClientMenuItemText);
            openTelnetClientMenuItem.Click += openTelnetConsoleToolStripMenuItem_Click;
            openTelnetClientMenuItem.Enabled = enableIfOneRowIsSelected;

            openSSHClientMenuItem = new RadMenuItem(ResourcesGlobal.openSSHClientMenuItemText);
            openSSHClientMenuItem.Click += openSSHClientnoClientDefinedToolStripMenuItem_Click;
            openSSHClientMenuItem.Enabled = enableIfOneRowIsSelected;

            showLocalLogMenuItem = new RadMenuItem(ResourcesGlobal.showLocalLogMenuItemText);
            showLocalLogMenuItem.Click += showLocalLogToolStripMenuItem_Click;
            showLocalLogMenuItem.Enabled = enableIfOneRowIsSelected;

            readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPMenuItem =
                new RadMenuItem(ResourcesGlobal.readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPMenuItemText);
            readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPMenuItem.Click +=
                readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPToolStripMenuItem1_Click;
            // SCP log reading needs one row, an IPv6 value other than the "not supported by FW"
            // text, and no single grid action in progress.
            readLocalLoggingMessagesOfCheckedDeviceIntoDatabaseviaSCPMenuItem.Enabled = enableIfOneRowIsSelected
                                                                                        &&
                                                                                        (selectedSwitches[0]
                                                                                            .ActiveIPv6Address !=
                                                                                         ResourcesGlobal
                                                                                             .Text_Not_supported_by_FW)
                                                                                        && !_singleGridActionRunning;

            readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem =
                new RadMenuItem(ResourcesGlobal.readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItemText);
            readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem.Click +=
                readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem1_Click;
            // Reading the script file also depends on the saveConfigFiles setting being on.
            readScriptFileOfCheckedDeviceIntoDatabaseviaSCPMenuItem.Enabled = enableIfOneRowIsSelected
                                                                              && NorvoNia.saveConfigFiles &&
                                                                              !_singleGridActionRunning;

            readCLIConfigFromDeviceMenuItem = new RadMenuItem(ResourcesGlobal.readCLIConfigFromDeviceMenuItemText);
            readCLIConfigFromDeviceMenuItem.Click += readCLIConfigFromDeviceToolStripMenuItem_Click;
            // Unlike most items, the CLI config reads do not depend on the selection size, only on
            // saveConfigFiles and on no single grid action running.
            readCLIConfigFromDeviceMenuItem.Enabled = NorvoNia.saveConfigFiles && !_singleGridActionRunning;

            readCLIConfigFromDevicewithAllParametersMenuItem =
                new RadMenuItem(ResourcesGlobal.readCLIConfigFromDevicewithAllParametersMenuItemText);
            readCLIConfigFromDevicewithAllParametersMenuItem.Click +=
                readCLIConfigFromDevicewithAllParametersToolStripMenuItem_Click;
            readCLIConfigFromDevicewithAllParametersMenuItem.Enabled = NorvoNia.saveConfigFiles &&
                                                                       !_singleGridActionRunning;

            readCLIConfigFromDatabaseMenuItem = new RadMenuItem(ResourcesGlobal.readCLIConfigFromDatabaseMenuItemText);
            readCLIConfigFromDatabaseMenuItem.Click += readCLIConfigFromDatabaseToolStripMenuItem_Click;
            // Reading the config from the database is enabled only when the config file returned
            // by FileUtils.GetCLIConfigFilename exists for the selected switch's address.
            readCLIConfigFromDatabaseMenuItem.Enabled = enableIfOneRowIsSelected &&
                                                        File.Exists(FileUtils.GetCLIConfigFilename(selectedSwitches[0].IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString(), NorvoNia));

            MenuItemOpenBasicConfiguratorMacMode =
                new RadMenuItem(ResourcesGlobal.MenuItemOpenBasicConfiguratorMacModeText);
            MenuItemOpenBasicConfiguratorMacMode.Click += openBasicConfiguratorFromDeviceMACAddressModeToolStripMenuItem_Click;
            MenuItemOpenBasicConfiguratorMacMode.Enabled = enableIfOneRowIsSelected & enableMacRelatedButtons;

            // The check and uncheck items are not given an Enabled value here, so they work for
            // any number of selected rows.
            checkSelectedSwitchesMenuItem = new RadMenuItem(ResourcesGlobal.checkSelectedSwitchesMenuItemText);
            checkSelectedSwitchesMenuItem.Click += checkSelectedSwitchesToolStripMenuItem_Click;

            uncheckSelectedSwitchesMenuItem = new RadMenuItem(ResourcesGlobal.uncheckSelectedSwitchesMenuItemText);
            uncheckSelectedSwitchesMenuItem.Click += uncheckSelectedSwitchesToolStripMenuItem_Click;

            updateFirmwareMenuItem = new RadMenuItem(ResourcesGlobal.updateFirmwareMenuItemText);
            updateFirmwareMenuItem.Click += updateFirmwareToolStripMenuItem_Click;
            // A firmware update from this menu needs one row and is blocked while a single grid
            // action is running.
            updateFirmwareMenuItem.Enabled = enableIfOneRowIsSelected && !_singleGridActionRunning;

            copyIPAddressToClipboardXxxxxxxxxxxxMenuItem =
                new RadMenuItem(ResourcesGlobal.copyIPAddressToClipboardXxxxxxxxxxxxMenuItemText);
            copyIPAddressToClipboardXxxxxxxxxxxxMenuItem.Click += copyIPAddressToClipboardXxxxxxxxxxxxToolStripMenuItem_Click;
            copyIPAddressToClipboardXxxxxxxxxxxxMenuItem.Enabled = enableIfOneRowIsSelected;
            if (enableIfOneRowIsSelected)
            {
                copyIPAddressToClipboardXxxxxxxxxxxxMenuItem.Text = copyIPAddressToClipboardXxxxxxxxxxxxMenuItem.Text
                    .Replace("xxx.xxx.xxx.xxx", selectedSwitches[0].IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString());
            }

            copyActiveMACToClipboardXXXXXXXXXXXXMenuItem =
                new RadMenuItem(ResourcesGlobal.copyActiveMACToClipboardXXXXXXXXXXXXMenuItemText);
            copyActiveMACToClipboardXXXXXXXXXXXXMenuItem.Click += copyMacAddressMenuItem_Click;
            copyActiveMACToClipboardXXXXXXXXXXXXMenuItem.Enabled = enableIfOneRowIsSelected & enableMacRelatedButtons;
            if (enableMacRelatedButtons)
            {
                // The colon-separated MAC, already without ":MC", is put in place of the
                // XX:XX:XX:XX:XX:XX placeholder.
                copyActiveMACToClipboardXXXXXXXXXXXXMenuItem.Text = copyActiveMACToClipboardXXXXXXXXXXXXMenuItem.Text
                    .Replace("XX:XX:XX:XX:XX:XX", activeMacAddress);
            }

            copyActiveMACToClipboardXXXXXXXXXXXXMenuItem1 =
                new RadMenuItem(ResourcesGlobal.copyActiveMACToClipboardXXXXXXXXXXXXMenuItem1Text);
            copyActiveMACToClipboardXXXXXXXXXXXXMenuItem1.Click += copyMacAddressMenuItem1_Click;
            copyActiveMACToClipboardXXXXXXXXXXXXMenuItem1.Enabled = enableIfOneRowIsSelected & enableMacRelatedButtons;
            if (enableMacRelatedButtons)
            {
                // The Substring calls need the converted MAC to have at least 12 characters. For
                // 001122334455 the label shows 0011.2233.4455.
                var mac = Converter.MacAddrWithoutColon(activeMacAddress);
                copyActiveMACToClipboardXXXXXXXXXXXXMenuItem1.Text = copyActiveMACToClipboardXXXXXXXXXXXXMenuItem1.Text
                    .Replace("XXXX.XXXX.XXXX",
                        String.Format("{0}.{1}.{2}", mac.Substring(0, 4), mac.Substring(4, 4), mac.Substring(8, 4)));
            }

            copyActiveMACToClipboardXXXXXXXXXXXXMenuItem2 =
                new RadMenuItem(ResourcesGlobal.copyActiveMACToClipboardXXXXXXXXXXXXMenuItem2Text);
            copyActiveMACToClipboardXXXXXXXXXXXXMenuItem2.Click += copyMacAddressMenuItem2_Click;
            copyActiveMACToClipboardXXXXXXXXXXXXMenuItem2.Enabled = enableIfOneRowIsSelected && enableMacRelatedButtons;
            if (enableMacRelatedButtons)
            {
                var mac = Converter.MacAddrWithoutColon(activeMacAddress);
                // This third MAC item shows the address as one block without separators, for
                // example 001122334455.
                copyActiveMACToClipboardXXXXXXXXXXXXMenuItem2.Text = copyActiveMACToClipboardXXXXXXXXXXXXMenuItem2.Text
                    .Replace("XXXXXXXXXXXX",
                        mac);
            }

            deviceCategoryMenuItem = new RadMenuItem(ResourcesGlobal.deviceCategoryMenuItemText);
            deviceCategoryMenuItem.Click += DeviceCategoryToolStripMenuItemClick;
            // The category item is enabled only for one row with a non-empty category. Its enabled
            // state then decides whether the placeholder is replaced.
            deviceCategoryMenuItem.Enabled = enableIfOneRowIsSelected &&
                                             !string.IsNullOrEmpty(selectedSwitches[0].Category);
            if (deviceCategoryMenuItem.Enabled)
            {
                deviceCategoryMenuItem.Text = deviceCategoryMenuItem.Text
                    .Replace("XXXXXXXXXXXXXXX", selectedSwitches[0].Category);
            }

            // All() returns true for an empty list, so an empty selection would choose the
            // "deactivate" label. The item is disabled in that case anyway by the count check
            // below.
            bool allSelectedDevicesHaveSettingMaintenanceModeOf =
                selectedSwitches != null && selectedSwitches.All(sw => sw.MaintenanceMode);
            // The label offers deactivation only when every selected switch is already in
            // maintenance mode. A mixed selection offers activation.
            setMaintenanceModeMenuItem = new RadMenuItem(allSelectedDevicesHaveSettingMaintenanceModeOf
                ? ResourcesGlobal.setMaintenanceModeMenuItemTextDeactivate
                : ResourcesGlobal.setMaintenanceModeMenuItemTextActivate);
            setMaintenanceModeMenuItem.Click += SetMaintainanceModeToolStripMenuItemClick;
            // Maintenance mode is the only entry here that can be enabled for more than one
            // selected row.
            setMaintenanceModeMenuItem.Enabled = selectedSwitches != null &&
                                                 selectedSwitches.Count > 0;

            #endregion

            // Called only after every item above has been created, so it works on the items built
            // for this selection.
            RenameToolStripMenu();
        }

        /// <summary>
        /// Opens the context menu for a specified radgrid, row amount and handles enable or disable logic for different context menu options
        /// </summary>
        private void radGridViewMain_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
        {
            // Group header cells get a separate check/uncheck menu. The return keeps the switch
            // entries from being built for them.
            if (e.ContextMenuProvider is GridGroupContentCellElement || e.ContextMenuProvider is GridGroupExpanderCellElement)
            {
                InitializeContextMenuForGroupHeader(e);
                return;
            }

            if (e.ContextMenuProvider is GridHeaderCellElement)
            {
                InitializeContextMenuForColumnHeader(e);
                return;
            }

            var sws = RadGridViewHelper.GetSelectedSwitchlistObjectsFromGrid(radGridViewMain);
            // With no selected switches the menu is cancelled, so an empty menu never appears.
            if (sws == null || sws.Count == 0)
            {
                e.Cancel = true;
                return;
            }

            // The items are rebuilt before either initializer runs, so both use items whose
            // enabled state matches this selection.
            PrepareContextMenuEntries(sws);

            if (sws.Count == 1)
            {
                InitializeContextMenuForSingleSelection(e);
                return;
            }

            InitializeContextMenuForMultiSelection(e);
        }

        /// <summary>
        /// Replaces the group header's menu with "check all" and "uncheck all" items that act on
        /// that group's child rows. A null argument or menu leaves everything unchanged.
        /// </summary>
        private void InitializeContextMenuForGroupHeader(ContextMenuOpeningEventArgs e)
        {
            if (e == null || e.ContextMenu == null)
            {
                return;
            }

            // The existing items are cleared first, so a header without child rows shows an empty
            // menu.
            e.ContextMenu.Items.Clear();

            GridGroupHeaderRowElement row = GetGridGroupHeaderRowElement(e.ContextMenuProvider as RadElement);
            if (row != null && row.RowInfo != null && row.RowInfo.ChildRows != null)
            {
                _checkAllGroupItems = new RadMenuItem(ResourcesGlobal.CheckAllGroupItemsText);
                _checkAllGroupItems.Click += CheckAllGroupItemsOnClick;
                // The child row collection is kept in Tag, and the click handlers read it back
                // from there. Both items share the same collection.
                _checkAllGroupItems.Tag = row.RowInfo.ChildRows;

                _uncheckAllGroupItems = new RadMenuItem(ResourcesGlobal.UncheckAllGroupItemsText);
                _uncheckAllGroupItems.Click += UncheckAllGroupItemsOnClick;
                _uncheckAllGroupItems.Tag = row.RowInfo.ChildRows;

                e.ContextMenu.Items.Add(_checkAllGroupItems);
                e.ContextMenu.Items.Add(_uncheckAllGroupItems);
            }
        }

        /// <summary>
        /// Walks up the Parent chain from the clicked element until it finds a group header row
        /// element. It returns null if the chain ends first, for example when the argument was not
        /// a RadElement and arrived as null.
        /// </summary>
        private static GridGroupHeaderRowElement GetGridGroupHeaderRowElement(RadElement cellElement)
        {
            while (cellElement != null)
            {
                GridGroupHeaderRowElement ggre = cellElement as GridGroupHeaderRowElement;
                if (ggre != null)
                {
                    return ggre;
                }
                cellElement = cellElement.Parent;
            }
            return null;
        }


        /// <summary>
        /// Reads the group's rows from the menu item's Tag and passes them with false to
        /// CheckGroupRows. A sender that is not a RadMenuItem is ignored.
        /// </summary>
        private void UncheckAllGroupItemsOnClick(object sender, EventArgs eventArgs)
        {
            RadMenuItem menuItem = sender as RadMenuItem;
            if (menuItem == null)
            {
                return;
            }
            // The "as" cast gives null if Tag holds anything other than a
            // GridViewChildRowCollection, and that null is passed on to CheckGroupRows.
            GridViewChildRowCollection childRows = menuItem.Tag as GridViewChildRowCollection;

            CheckGroupRows(childRows, false);
        }

        #endregion
    }
}
