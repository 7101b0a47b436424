using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using NORVIDOR.gui.BasicConfigurator;
using NORVIDOR.gui.Editor.subs;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SwitchDomain;
using Resources = RalreTra.Controller.Resources;
using Globals = RalreTra.Controller.Globals;

namespace NORVIDOR.gui.Main
{
    partial class Main
    {
        #region Auto generated Events easy from Branch to Branch


        private void AutodiscoverSwitchesOnLocalSegmentsLayer2(bool klimaTest)
        {
            BringDeviceListToFront();

            if (CheckHasSwitchlistChanged())
            {
                return;
            }

            SelectCategoryInDefaultCategory(false);

            NetworkDevice selectedNetworkDevice = null;
            DeviceList form = new gui.BasicConfigurator.DeviceList(NetUtils.GetMyLocalNetworkDevices());
            form.ShowDialog();
            if (form.DialogResult == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            else
            {
                if (form.UseAllInterfaces)
                {
                    selectedNetworkDevice = null;
                }
                else
                {
                    selectedNetworkDevice = form.SelectedInterface;
                }
            }

            if (_standAloneDiscoveryTasks.ContainsKey("all") && !_standAloneDiscoveryTasks["all"].IsDisposed)
            {
                MessageBoxes.ShowWarning("There is already a Discovery-Mode instance scanning all interfaces. Please close the old instance before starting a new one.");
                return;
            }
            if (selectedNetworkDevice != null && _standAloneDiscoveryTasks.ContainsKey(selectedNetworkDevice.IPAddress) && !_standAloneDiscoveryTasks[selectedNetworkDevice.IPAddress].IsDisposed)
            {
                MessageBoxes.ShowWarning(string.Format("There is already a Discovery-Mode instance scanning interface {0}s. Please close the old instance before starting a new one.", selectedNetworkDevice.IPAddress));
                return;
            }
            if (selectedNetworkDevice == null && _standAloneDiscoveryTasks.Count > 0)
            {
                if (_standAloneDiscoveryTasks.Values.Any(v => !v.IsDisposed))
                {
                    MessageBoxes.ShowWarning("There is already at least one Discovery-Mode instance running. Please close the old instances before scanning all interfaces at once.");
                    return;
                }
            }

            DiscoverLifePakets newTask = new DiscoverLifePakets(this, ref _norvoNia, klimaTest, selectedNetworkDevice);
            newTask.Show();

            var key = "all";
            if (form.UseAllInterfaces)
            {
                if (_standAloneDiscoveryTasks.ContainsKey("all"))
                {
                    _standAloneDiscoveryTasks["all"] = newTask;
                }
                else
                {
                    _standAloneDiscoveryTasks.Add("all", newTask);
                }
                key = "all";
            }
            else if (selectedNetworkDevice != null)
            {
                if (_standAloneDiscoveryTasks.ContainsKey(selectedNetworkDevice.IPAddress))
                {
                    _standAloneDiscoveryTasks[selectedNetworkDevice.IPAddress] = newTask;
                }
                else
                {
                    _standAloneDiscoveryTasks.Add(selectedNetworkDevice.IPAddress, newTask);
                }
                key = selectedNetworkDevice.IPAddress;
            }

            newTask.FormClosed += (sender, args) =>
            {


                if (!Disposing && !IsDisposed)
                {
                    UpdateLabelNumCheckSwitches();

                    if (_standAloneDiscoveryTasks.ContainsKey(key))
                    {
                        _standAloneDiscoveryTasks.Remove(key);
                    }

                }
            };


        }

        private void KillRunningDiscoveryTasks()
        {
            try
            {
                foreach (var task in _standAloneDiscoveryTasks.Values.ToList())
                {
                    if (!task.IsDisposed)
                    {
                        task.Close();
                        task.Dispose();
                    }
                }
                _standAloneDiscoveryTasks.Clear();
            }
            catch (Exception)
            {
            }
        }

        private void autodiscoverSwitchesOnLocalSegmentsLayer2ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutodiscoverSwitchesOnLocalSegmentsLayer2(false);
        }


        private void AutodiscoverSwitchesByIPAddressRangeLayer3()
        {
            BringDeviceListToFront();

            if (CheckHasSwitchlistChanged())
            {
                return;
            }

            SelectCategoryInDefaultCategory(false);

            IPAddress_Range4AutoDiscover form = new IPAddress_Range4AutoDiscover();

            form.Checked_1 = this.NorvoNia.checkAutoDiscoverIPRange1;
            form.Checked_2 = this.NorvoNia.checkAutoDiscoverIPRange2;
            form.Checked_3 = this.NorvoNia.checkAutoDiscoverIPRange3;
            form.IPAddr_start_1 = this.NorvoNia.ipAutoDiscoverIPRangeStart1;
            form.IPAddr_stop_1 = this.NorvoNia.ipAutoDiscoverIPRangeStop1;
            form.IPAddr_start_2 = this.NorvoNia.ipAutoDiscoverIPRangeStart2;
            form.IPAddr_stop_2 = this.NorvoNia.ipAutoDiscoverIPRangeStop2;
            form.IPAddr_start_3 = this.NorvoNia.ipAutoDiscoverIPRangeStart3;
            form.IPAddr_stop_3 = this.NorvoNia.ipAutoDiscoverIPRangeStop3;

            if (form.ShowDialog() == System.Windows.Forms.DialogResult.Cancel)
            {
                return;
            }
            this.NorvoNia.checkAutoDiscoverIPRange1 = form.Checked_1;
            this.NorvoNia.checkAutoDiscoverIPRange2 = form.Checked_2;
            this.NorvoNia.checkAutoDiscoverIPRange3 = form.Checked_3;
            this.NorvoNia.ipAutoDiscoverIPRangeStart1 = form.IPAddr_start_1;
            this.NorvoNia.ipAutoDiscoverIPRangeStop1 = form.IPAddr_stop_1;
            this.NorvoNia.ipAutoDiscoverIPRangeStart2 = form.IPAddr_start_2;
            this.NorvoNia.ipAutoDiscoverIPRangeStop2 = form.IPAddr_stop_2;
            this.NorvoNia.ipAutoDiscoverIPRangeStart3 = form.IPAddr_start_3;
            this.NorvoNia.ipAutoDiscoverIPRangeStop3 = form.IPAddr_stop_3;
            this.NorvoNia.saveConfig();


            var checkedIPs = new SortedList<string, SwitchlistObject>(new IPComparerGeneric());
            if (form.Checked_1)
            {
                GetIPAddr2Discover(System.Net.IPAddress.Parse(form.IPAddr_start_1), System.Net.IPAddress.Parse(form.IPAddr_stop_1), form.SkipInListCheckBox, ref checkedIPs);
            }

            if (form.Checked_2)
            {
                GetIPAddr2Discover(System.Net.IPAddress.Parse(form.IPAddr_start_2), System.Net.IPAddress.Parse(form.IPAddr_stop_2), form.SkipInListCheckBox, ref checkedIPs);
            }
            if (form.Checked_3)
            {
                GetIPAddr2Discover(System.Net.IPAddress.Parse(form.IPAddr_start_3), System.Net.IPAddress.Parse(form.IPAddr_stop_3), form.SkipInListCheckBox, ref checkedIPs);
            }

            if (checkedIPs.Count == 0)
            {
                return;
            }
            InteractSwitchBackgroundWorkerArguments myArgument = new InteractSwitchBackgroundWorkerArguments(InteractSwitchType.AutodiscoveryLayer3);
            myArgument.ActionList = checkedIPs;

            myArgument.IPDiscoverCheckNewDevices = form.SelectCheckBox;
            myArgument.IPDiscoverSkipDevicesInList = form.SkipInListCheckBox;
            myArgument.NumberOfTasks = form.NumberOfTasks;

            if (!this._interactSwitchBackgroundWorker.IsBusy)
            {
                this._interactSwitchBackgroundWorker.RunWorkerAsync(myArgument);
            }
            else
            {
                MessageBoxes.ShowWarning(Resources.ResourcesMessageBox.mbtWarningProcessAlreadyRunning);
            }
        }

        private void autodiscoverSwitchesByIPAddressRangeLayer3ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutodiscoverSwitchesByIPAddressRangeLayer3();
        }


        private void ManualAddSingleSwitch()
        {
            BringDeviceListToFront();

            if (CheckHasSwitchlistChanged())
            {
                return;
            }

            IPAddressForm form = new IPAddressForm();
            form.DeleteButton = false;
            form.SelectCheckBoxVisible = true;

            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (Checks.IsEmptyIPAddress(form.IPAddress))
                {
                    MessageBoxes.ShowWarning(Resources.ResourcesMessageBox.mbtErrorIPAddressIsNotValid);
                    return;
                }
                if (!SwitchListDictionary.Values.Any(s => s.IpAddress == form.IPAddress.ToString() || s.ActiveIPv6Address == form.IPAddress.ToString()))
                {
                    SwitchlistObject newItem = new SwitchlistObject(form.IPAddress);
                    newItem.Check = form.SelectCheckBoxVisible;
                    newItem.SetQuestionMarkValues();
                    newItem.FilledBy = FilledByValues.ManualAdd;

                    AddOrUpdateSwitch(newItem, true, true, false, false);
                    _gridHasChanges = true;
                    SelectCategoryInDefaultCategory(false);

                }
                else
                {
                    SwitchlistObject device = SwitchListDictionary.Values.FirstOrDefault(s => s.IpAddress == form.IPAddress.ToString() || s.ActiveIPv6Address == form.IPAddress.ToString());
                    MessageBoxes.ShowWarning(String.Format(Resources.ResourcesMessageBox.mbtIpAlreadyInCategory, form.IPAddress.ToString(), device.Category));
                }

                SelectRowInGrid(form.IPAddress.ToString());
            }
        }

        private void manualAddSingleSwitchToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManualAddSingleSwitch();
        }

        private void ManualAddRangeOfSwitches()
        {
            BringDeviceListToFront();

            if (CheckHasSwitchlistChanged())
            {
                return;
            }
            IPAddress_Range form = new IPAddress_Range();
            form.IpAddress = System.Net.IPAddress.Any;
            form.IPAdressNumbers = "1";

            if (form.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                if (Checks.IsEmptyIPAddress(form.IpAddress))
                {
                    MessageBoxes.ShowWarning(Resources.ResourcesMessageBox.mbtErrorIPAddressIsNotValid);
                    return;
                }
                var oldCount = SwitchListDictionary.Count;
                try
                {
                    Cursor = Cursors.WaitCursor;
                    var newIPs = form.IPRange();
                    foreach (var ipToAdd in newIPs)
                    {
                        if (System.Net.IPAddress.TryParse(ipToAdd, out System.Net.IPAddress ipAddr) && !_switchListViewModels.Any(vm => ipToAdd.Equals(vm.IPAddressVX(NorvoNia.managerInternetProtocolVersion).ToString())))
                        {
                            SwitchlistObject newItem = new SwitchlistObject();
                            newItem.Check = form.SelectCheckBox;
                            if (ipAddr.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                            {
                                newItem.ActiveIPv6Address = ipToAdd;
                            }
                            else
                            {
                                newItem.IpAddress = ipToAdd;
                            }
                            newItem.SetQuestionMarkValues();
                            newItem.FilledBy = FilledByValues.ManualAdd;

                            AddOrUpdateSwitch(newItem, true, true, false, false);
                        }
                    }
                    if (SwitchListDictionary.Count > oldCount)
                    {
                        _gridHasChanges = true;
                        SelectCategoryInDefaultCategory(false);
                    }
                    else
                    {
                        MessageBoxes.ShowInfo(Resources.ResourcesMessageBox.mbtNoNewDeviceAdded);
                    }
                }
                finally
                {
                    Cursor = Cursors.Default;
                }

            }
        }

        private void manualAddRangeOfSwitchesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ManualAddRangeOfSwitches();
        }


        // Add fix second address 172.23.44.111
        private void AddFixedIP1722344111()
        {
            BringDeviceListToFront();

            if (SwitchListDictionary.ContainsKey(Resources.Resources.FixedIPAddress))
            {
                MessageBoxes.ShowInfo(String.Format(Resources.ResourcesMessageBox.mbtIpAlreadyInCategory, Resources.Resources.FixedIPAddress, SwitchListDictionary[Resources.Resources.FixedIPAddress].Category));
            }
            else
            {
                SwitchlistObject newItem = new SwitchlistObject(System.Net.IPAddress.Parse(Resources.Resources.FixedIPAddress));
                newItem.FilledBy = FilledByValues.ManualAdd;

                AddOrUpdateSwitch(newItem, true, true, false, false);
                SelectCategoryInDefaultCategory(false);
            }

            SelectRowInGrid(Resources.Resources.FixedIPAddress);
        }

        private void addFixedIP1722344111ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AddFixedIP1722344111();
        }


        private void autodisoverKlimatestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AutodiscoverSwitchesOnLocalSegmentsLayer2(true);
        }

        #endregion


        #region general things : selecting, renaming, context menu, showing alarms

        private void SelectCategoryInTreeView(string nodeFullPath, bool withGuiSelection)
        {
            // Do nothing if switch list is changing
            if (_changingSwitchList)
            {
                return;
            }

            if (withGuiSelection)
            {
                var nodeToSelect = this._treeViewHelper.FindNode(this.treeViewCategory.Nodes, this._treeViewHelper.GetCategoryFullPathWithoutCounters(nodeFullPath));
                if (nodeToSelect != null)
                {
                    this.treeViewCategory.Focus();
                    this.treeViewCategory.SelectedNode = nodeToSelect;
                }
                else
                {
                    return;
                }
            }

            // Clear selection in other TreeView
            this.treeViewDefaultCategory.SelectedNode = null;
            this.treeViewDefaultCategory.Refresh();

            nodeFullPath = this._treeViewHelper.GetCategoryFullPathWithoutCounters(nodeFullPath);

            SetCategoryFilterOrRemove(nodeFullPath, false);

            this._selectedTreeNode = this.treeViewCategory.SelectedNode;

            this.radGridViewMain.ClearSelection();

            // Update number of checked devices
            this.UpdateLabelNumCheckSwitches();
        }
        private void UpdateTreeviewWithCounters(RadTreeNodeCollection treeNodes)
        {
            foreach (RadTreeNode n in treeNodes)
            {
                var fullPath = this._treeViewHelper.GetCategoryFullPathWithoutCounters(n.FullPath);
                n.Tag = fullPath;

                n.Text = this._treeViewHelper.GetTreeViewCategoryNameWithCounters(n.Text, this.CountDevicesByCategory(fullPath), this.CountDevicesByCategoryWithSubCat(fullPath), 0);

                if (n.Nodes.Count > 0)
                {
                    this.UpdateTreeviewWithCounters(n.Nodes);
                }
            }
        }
        private void UpdateDefaultCategoryCounters()
        {
            // This should never happen as the treeview is not visible in client-server mode
            if (Globals.Globals.ClientServer)
            {
                return;
            }
            var switchlist = SwitchListDictionary;
            this._treeNodeAllDevices.Text = String.Format("{0} [ {1} ]", Resources.ResourcesGlobal.TextAllDevices, switchlist.Count.ToString());

            this._treeNodeUnassignedDevices.Text = String.Format("{0} [ {1} ]", Resources.ResourcesGlobal.TextUnassignedDevices, this.CountDevicesByCategory(string.Empty).ToString());
        }
        private void SetAlarmImage(bool alarmIcon, RadTreeNode node)
        {
            try
            {
                if (!Disposing && !IsDisposed && InvokeRequired)
                {
                    Invoke(new MethodInvoker(delegate
                    {
                        this.SetAlarmImage(alarmIcon, node);
                    }));
                    return;
                }

                if (_closing)
                {
                    return;
                }

                if (node == null)
                {
                    return;
                }
                if (node.TreeView == null)
                {
                    return;
                }

                if (alarmIcon && node.ImageIndex != 1)
                {
                    node.ImageIndex = 1;
                }
                else if (!alarmIcon && node.ImageIndex != 0)
                {
                    node.ImageIndex = 0;
                }

                int alarmCount = GetDevicesByCategory(_treeViewHelper.GetCategoryFullPathWithoutCounters(node.FullPath)).Count(c => c.HasAlarms);
                int numShownAlarms = _treeViewHelper.GetNumberAlarmsFromNodeText(node.Text);

                // check for difference in showen and actual alarms
                // update showen number if there is difference
                if (alarmCount != numShownAlarms)
                {
                    node.Text = _treeViewHelper.GetTreeViewCategoryNameWithNewAlarm(node.Text, alarmCount);
                }

            }
            catch (Exception ex)
            {
                TraceHelper.Write(ex);
            }
        }



        private void addRootCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var category = NORVIDOR.gui.common.TreeViewHelper.GetNextCategoryName(this.treeViewCategory);
            var node = this.treeViewCategory.Nodes.Add(category);
            node.Tag = this._treeViewHelper.GetCategoryFullPathWithoutCounters(node.FullPath);
            node.ImageKey = null;
            node.ImageIndex = 0;

            // Mark switchlist as changed
            this._gridHasChanges = true;

            this.SelectCategoryInTreeView(node.FullPath, true);

            // Rename (Inline-Edit)
            if (!this.treeViewCategory.SelectedNode.IsEditing)
            {
                node.BeginEdit();
                node.Text = this._treeViewHelper.GetTreeViewCategoryNameWithCounters(category, 0, 0, 0);
            }
        }

        private void addSubCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.treeViewCategory.SelectedNode != null)
            {
                var category = NORVIDOR.gui.common.TreeViewHelper.GetNextCategoryName(this.treeViewCategory.SelectedNode);
                var node = this.treeViewCategory.SelectedNode.Nodes.Add(category, category);
                node.Tag = this._treeViewHelper.GetCategoryFullPathWithoutCounters(node.FullPath);
                node.ImageKey = null;
                node.ImageIndex = 0;

                this.treeViewCategory.SelectedNode.Expand();

                // Mark switchlist as changed
                this._gridHasChanges = true;

                this.SelectCategoryInTreeView(node.FullPath, true);

                // Rename (Inline-Edit)
                if (!this.treeViewCategory.SelectedNode.IsEditing)
                {
                    node.BeginEdit();
                    node.Text = this._treeViewHelper.GetTreeViewCategoryNameWithCounters(category, 0, 0, 0);
                }


            }
        }
        private void deleteCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (MessageBoxes.ShowQuestion(Resources.ResourcesMessageBox.mbtDeleteSelectedCategory) == System.Windows.Forms.DialogResult.Yes)
            {
                if (this.treeViewCategory.SelectedNode != null)
                {

                    var path = this._treeViewHelper.GetCategoryFullPathWithoutCounters(this.treeViewCategory.SelectedNode.FullPath);
                    foreach (var device in this.GetDevicesByCategoryWithSubCat(path))
                    {
                        device.Category = string.Empty;
                    }

                    var parrent = this.treeViewCategory.SelectedNode.Parent;
                    if (parrent != null)
                    {
                        parrent.Nodes.Remove(this.treeViewCategory.SelectedNode);
                    }
                    else
                    {
                        this.treeViewCategory.Nodes.Remove(this.treeViewCategory.SelectedNode);
                    }

                    // Mark switchlist as changed
                    this._gridHasChanges = true;

                    this.UpdateTreeviewWithCounters(this.treeViewCategory.Nodes);
                    this.UpdateDefaultCategoryCounters();
                }
            }

        }

        private void importDeviceListIntoThisCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (this.treeViewCategory.SelectedNode != null)
            {
                this.importNORVIDOROrNexConSwitchlistXML(this.treeViewCategory.SelectedNode.Tag.ToString());
            }
        }

        private void treeView_NodeMouseEnter(object sender, RadTreeViewEventArgs e)
        {
            this._ignoreCategoryActionOnClick = e.Node == this._selectedTreeNode;
        }

        private void treeView_NodeMouseLeave(object sender, RadTreeViewEventArgs e)
        {
            this._ignoreCategoryActionOnClick = false;
        }
        private void treeView_NodeMouseClick(object sender, RadTreeViewEventArgs e)
        {
            // Focus on first row in gridview (to move to device)
            if (!this._ignoreCategoryActionOnClick)
            {
                NORVIDOR.common.RadGridViewHelper.FocusOnFirstRow(this.radGridViewMain);
            }
        }
        #endregion
        #region Treeview - Rename category with Inline-Edit
        private void treeViewCategory_KeyDown(object sender, KeyEventArgs e)
        {
            // Rename (Inline-Edit)
            if (this.treeViewCategory.SelectedNode != null)
            {
                switch (e.KeyCode)
                {
                    case Keys.Enter:
                    case Keys.F2:
                        this.treeViewCategory.AllowEdit = true;
                        e.Handled = true;
                        break;
                }
            }
        }

        private void treeViewCategory_KeyUp(object sender, KeyEventArgs e)
        {
            // Rename (Inline-Edit)
            if (this.treeViewCategory.SelectedNode != null)
            {
                switch (e.KeyCode)
                {
                    // Return => Edit category name
                    case Keys.Enter:
                    case Keys.F2:
                        this.treeViewCategory.SelectedNode.BeginEdit();
                        e.Handled = true;
                        break;
                    // Space => Toggle expanded / collapsed
                    case Keys.Space:
                        this.treeViewCategory.SelectedNode.Toggle();
                        e.Handled = true;
                        break;
                }
            }
        }
        #endregion

        #region DragDrop for Treeview

        private void ResetCategoryTreeNodeHighlighting()
        {
            List<RadTreeNode> highlightedNodes = new List<RadTreeNode>();
            foreach (RadTreeNode node in treeViewCategory.Nodes)
            {
                CollectHighlightedTreeNodes(node, ref highlightedNodes);
            }


            foreach (var node in highlightedNodes)
            {
                node.BackColor = Color.Empty;
                node.BackColor2 = Color.Empty;
                node.BackColor3 = Color.Empty;
                node.BackColor4 = Color.Empty;
                node.ForeColor = Color.Empty;
            }
        }
        private void treeViewCategory_DragOver(object sender, DragEventArgs e)
        {
            // Highlight the node you're hovering over
            Point pt = treeViewCategory.PointToClient(new Point(e.X, e.Y));
            RadTreeNode node = treeViewCategory.GetNodeAt(pt.X, pt.Y);

            if (node != null && node.BackColor != SystemColors.Highlight)
            {
                ResetCategoryTreeNodeHighlighting();
                if (_selectedTreeNode != node)
                {
                    node.BackColor = SystemColors.Highlight;
                    node.BackColor2 = SystemColors.Highlight;
                    node.BackColor3 = SystemColors.Highlight;
                    node.BackColor4 = SystemColors.Highlight;
                    node.ForeColor = SystemColors.HighlightText;
                }
            }
        }
        private void CollectHighlightedTreeNodes(RadTreeNode node, ref List<RadTreeNode> highlightedNodes)
        {
            if (node.BackColor == SystemColors.Highlight)
            {
                highlightedNodes.Add(node);
            }
            if (node.Nodes != null)
            {
                foreach (RadTreeNode childNode in node.Nodes)
                {
                    CollectHighlightedTreeNodes(childNode, ref highlightedNodes);
                }
            }
        }
        #endregion

        #region DefaultCategory: TreeView select node
        private void treeViewDefaultCategory_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            BringDeviceListToFront();

            // Do nothing if switch list is changing
            if (this._changingSwitchList)
            {
                return;
            }

            if (e.Node == null)
            {
                return;
            }
            // Clear selection in other TreeView
            this.treeViewCategory.SelectedNode = null;
            this.treeViewCategory.Refresh();

            // Check Filter
            if (this.treeViewDefaultCategory.SelectedNode == this._treeNodeAllDevices)
            {
                SetCategoryFilterOrRemove(null, true);
            }
            else
            {
                SetCategoryFilterOrRemove(string.Empty, false);
            }

            this._selectedTreeNode = this.treeViewDefaultCategory.SelectedNode;

            // resize column width if necessary
            if (NorvoNia.adjustColumnSizeOnCategoryChange)
            {
                this.radGridViewMain.AutoSizeGridViewColumns(true);
            }
            this.radGridViewMain.ClearSelection();
        }


        private void treeViewDefaultCategory_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();
        }
        #endregion
        #region Category: TreeView select node

        private void treeViewCategory_SelectedNodeChanged(object sender, RadTreeViewEventArgs e)
        {
            BringDeviceListToFront();

            // Do nothing if switch list is changing
            if (this._changingSwitchList)
            {
                return;
            }

            if (e.Node == null)
            {
                return;
            }

            this.SelectCategoryInTreeView(e.Node.FullPath, false);

            // resize column width if necessary
            if (NorvoNia.adjustColumnSizeOnCategoryChange)
            {
                this.radGridViewMain.AutoSizeGridViewColumns(true);
            }
            this.radGridViewMain.ClearSelection();
        }

        private void treeViewCategory_Click(object sender, EventArgs e)
        {
            BringDeviceListToFront();
        }
        private void contextMenuStripCategory_Opening(object sender, CancelEventArgs e)
        {
            treeViewCategory.AllowEdit = true;
        }
        private void contextMenuStripCategory_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            //rechtsklick auf kategorie im tree
            if (e.CloseReason != ToolStripDropDownCloseReason.ItemClicked)
            {
                treeViewCategory.AllowEdit = false;
            }
        }
        #endregion


        #region DragAndDrop Category

        private void treeViewCategory_DragStarting(object sender, RadTreeViewDragCancelEventArgs e)
        {
            _categoryDragAndDropParentNode = e.Node.Parent;
        }


        #endregion
    }
}
