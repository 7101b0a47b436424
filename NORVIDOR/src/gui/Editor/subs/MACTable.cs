/*
 * Shows a device's MAC address table in a grid that a background worker fills by polling the
 * device over UDP, 20 entries per response. Both form load and the refresh button go through
 * RunFillGrid, which clears the grid, builds the columns from a capability bit and starts the
 * worker. The worker passes each entry, plus a marker string after each batch, back through
 * progress reports, where the UI thread adds rows and updates the count. Offline state is switched
 * through a delegate that the worker invokes on the form. Closing the form cancels the worker, and
 * a learning-disabled reply cancels the run, which closes the window.
 */
#region

using System;
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using CommonServiceLocator;

using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Interfaces;
using RalreTra.Controller.Configuration;
using RalreTra.Controller.Globals;
using RalreTra.Controller.Net;
using RalreTra.Controller.Resources;
using RalreTra.Controller.Utils;
using System.Net;
using System.Linq;
using System.Collections.Generic;

#endregion

namespace NORVIDOR.gui.Editor.subs
{
  public class MACTable : Form
  {
    #region Fields
    /// <summary>
    /// Supplies the device name for the title, the capability bits that choose the columns and the
    /// port-pair rows, and the port names shown in each row.
    /// </summary>
    readonly Cfg cfg;
    readonly IPAddress ipaddress;
    /// <summary>
    /// Supplies the worker thread's UI language, the IP version for the UDP client and the polling
    /// interval used in each request.
    /// </summary>
    readonly NorvoNia norvoNia;
    /// <summary>
    /// Blinks the offline label. SwitchOffline turns it on and off together with the label's
    /// visibility.
    /// </summary>
    readonly TickBlinking tickBlinking;
    /// <summary>
    /// Points at SwitchOffline. The worker hands it to BeginInvoke so that the label and text box
    /// change only on the UI thread.
    /// </summary>
    public DelegateSwitchOffline delegateSwitchOffline;
    readonly CopyMacMenu copyMacMenu = null;
    /// <summary>
    /// Read only in client/server mode. Otherwise it stays false and unused, because row hiding
    /// also checks Globals.ClientServer.
    /// </summary>
    bool _isAdmin;
    /// <summary>
    /// Stays null outside client/server mode. In that mode it holds the port numbers of the
    /// logged-in user and is compared with each entry's logical port.
    /// </summary>
    List<int> _userPortList;
    #endregion

    public MACTable(ref Cfg cfg,
                    IPAddress ipaddress,
                    ref NorvoNia norvoNia)
    {
      InitializeComponent();

      this.Icon = Resources.StateIcon;
      this.cfg = cfg;
      this.ipaddress = ipaddress;
      this.norvoNia = norvoNia;

      tickBlinking = new TickBlinking
      {
        Label2Blink = this.label_SwitchOffline
      };
      // The tool name is the third argument but comes first in the text, followed by the device
      // name and the IP address in brackets.
      this.Text = string.Format(" MAC Table - {2} [{0}][{1}]",
                                Converter.CharArr2String(cfg.cfg_All.SwIdent.Name),
                                ipaddress,
                                Resources.ToolName);

      // Assigned before Load can start a fill, because the worker's first BeginInvoke uses it.
      delegateSwitchOffline = SwitchOffline;

      // The grid, the menu and its three items go to CopyMacMenu. The opening handler below then
      // gives it the first-column value of the clicked row.
      copyMacMenu = new CopyMacMenu(gridMacTable,
                                    contextMenuCopyMAC,
                                    copyMACXXXXXXXXXXXXToolStripMenuItem,
                                    copyMACXXXXXXXXXXXXToolStripMenuItem1,
                                    copyMACXXXXXXXXXXXXToolStripMenuItem2);
      gridMacTable.ContextMenuOpening += new ContextMenuOpeningEventHandler(gridMacTable_ContextMenuOpening);

      // Grid settings are applied once here, while the columns are rebuilt on every fill.
      gridMacTable.SetDefaultSettings();
      gridMacTable.AutoSizeColumnsMode = GridViewAutoSizeColumnsMode.Fill;

      this.gridMacTable.AutoSizeGridViewColumns(true);
    }

    /// <summary>
    /// Sealed so the assignment in the constructor cannot reach an override in a derived class.
    /// </summary>
    public sealed override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        base.Text = value;
      }
    }

    void gridMacTable_ContextMenuOpening(object sender, ContextMenuOpeningEventArgs e)
    {
      // The cast gives null for anything that is not a data cell, such as a header cell, and then
      // no menu opens.
      var cellElement = e.ContextMenuProvider as GridDataCellElement;            
      // The grid's own menu is always suppressed. The copy menu opens only on data-row cells whose
      // first column holds a value.
      e.Cancel = true;
      gridMacTable.ContextMenuStrip = null;

      if (cellElement != null && cellElement.RowInfo.RowElementType.Name == "GridDataRowElement")
      {
        if (cellElement.RowInfo.Cells != null && cellElement.RowInfo.Cells.Count > 0 && cellElement.RowInfo.Cells[0].Value != null)
        {
          // The first column always holds the formatted MAC string, so this cast matches what
          // BwFillGridProgressChanged adds.
          copyMacMenu.DisplayCopyMacMenu((string)cellElement.RowInfo.Cells[0].Value);
        }
      }
    }

    private void BtnRefreshClick(object sender, EventArgs e)
    {
      RunFillGrid(false);
    }

    private void MACTableLoad(object sender, EventArgs e)
    {
      RunFillGrid(true);
    }

    /// <summary>
    /// Called directly by RunFillGrid and through BeginInvoke from the worker, so it always runs on
    /// the UI thread.
    /// </summary>
    private void SwitchOffline(bool visible)
    {
      label_SwitchOffline.Visible = visible;
      tickBlinking.EnableBlinking = visible;

      if (visible)
      {
        // The count is cleared while offline so that a stale total is not shown next to the
        // warning.
        tb_NumberMacs.Clear();
      }
    }

    private void RunFillGrid(bool firstFill)
    {
      // Stays disabled until the worker completes, since RunWorkerAsync throws while the worker is
      // still busy.
      this.btn_Refresh.Enabled = false;
      SwitchOffline(false);

      // Rows and columns are both rebuilt, so each fill starts from the header set chosen below.
      this.gridMacTable.Rows.Clear();
      this.gridMacTable.Columns.Clear();

      // The admin flag and port list are loaded only in client/server mode. Otherwise no rows are
      // hidden.
      if (Globals.ClientServer)
      {        
        var appState = ServiceLocator.Current.GetInstance<IApplicationState>();
        _isAdmin = ServiceLocator.Current.GetInstance<LoginViewModel>().CurrentUserIsAdmin;
        _userPortList = appState.CurrentUser.Ports.Select(p => p.Number).ToList();
      }

      string[] header;      
      // The capability bit decides whether a VLAN column exists. The row layout in
      // BwFillGridProgressChanged depends on this choice.
      if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap, 0x00002000))
        header = new[] { "MAC Address", "VLAN ID", "Port No", "Port Description", "Port Name" };
      else
        header = new[] { "MAC Address", "Port No", "Port Description", "Port Name" };

      foreach (string t in header)
      {
        // Each header gives a column name and field name without spaces and keeps the spaces for
        // display. "Port No", for example, becomes columnPortNo, field PortNo, with the text "Port
        // No".
        this.gridMacTable.Columns.Add("column" + t.Replace(" ", string.Empty), t, t.Replace(" ", string.Empty));
      }

      // The sort is set only on the first fill, so a manual refresh keeps the user's sort.
      if (firstFill)
      {
        this.gridMacTable.SortDescriptors.Clear();
        this.gridMacTable.SortDescriptors.Add(new SortDescriptor(){PropertyName= "MAC Address",Direction= ListSortDirection.Ascending });
      }

      // DoWork runs on a pool thread, while ProgressChanged and RunWorkerCompleted come back to
      // the UI thread that starts the worker here.
      this.bwFillGrid.RunWorkerAsync();
    }

    private void BwFillGridDoWork(object sender, DoWorkEventArgs e)
    {
      bool hasLearningDisabled = false;
      // The worker thread does not take the UI culture, so it is set here for the resource lookups
      // made from this thread.
      Thread.CurrentThread.CurrentUICulture = new CultureInfo(norvoNia.GuiLanguage);

      try
      {

        // One client is created per fill and reused for every batch request in the loop below.
        var client = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2, TimeSpan.FromMilliseconds(3000), norvoNia.managerInternetProtocolVersion);
        bool sendgetnext = true;
        bool loop = true;
        while (loop)
        {
          if (bwFillGrid.CancellationPending)
          {
            e.Cancel = true;
            break;
          }

          var response = client.GetMACTable(ipaddress, sendgetnext, norvoNia.pollingStatusSeconds * 2);
          // Only the first request of a fill passes true here; every following request passes
          // false.
          sendgetnext = false;

          // Type 20 means address learning is disabled on the device. Setting Cancel makes the
          // completed handler close the window after the message.
          if (response.response_type == 20)
          {
            hasLearningDisabled = true;
            break;
          }

          // Each response carries 20 entries. The first entry reading 00:00:00:00:00:00 ends the
          // walk: later entries in that response are not reported and no further request is sent.
          for (int i = 0; i < 20; i++)
          {
            // BitConverter gives two-digit uppercase hex pairs joined by "-", so bytes 00 1A 2B 3C
            // 4D 5E read as 00:1A:2B:3C:4D:5E after the replace.
            if (BitConverter.ToString(response.MAC_Table_Values[i].mac_addr.Value).Replace("-", ":") == "00:00:00:00:00:00")
            {
              loop = false;
              break;
            }

            // Each entry becomes the UserState, and its row is added on the UI thread.
            bwFillGrid.ReportProgress(0, response.MAC_Table_Values[i]);
          }

          // Marker sent after each batch so the UI thread updates the count only once per
          // response, not once per address.
          bwFillGrid.ReportProgress(0, "updateGrid");

          try
          {
            // BeginInvoke throws once the form's handle is gone, for example after the user closes
            // the window mid-poll, so that failure is ignored.
            this.BeginInvoke(delegateSwitchOffline, false);
          }
          catch
          // ReSharper disable once EmptyGeneralCatchClause
          {}
          // Waits half a second before the next batch request.
          Thread.Sleep(500);
        }
      }
      catch
      {
        // Any exception in the request loop ends the walk and shows the offline label. Rows
        // already reported stay in the grid.
        try
        {
          this.BeginInvoke(delegateSwitchOffline, true);
        }
        catch
        // ReSharper disable once EmptyGeneralCatchClause
        {}
      }

      if (hasLearningDisabled)
      {
        MessageBoxes.ShowInfo(ResourcesMessageBox.mbtAddressLearningDisabled);
        e.Cancel = true;      
      }
    }

    private void BwFillGridProgressChanged(object sender, ProgressChangedEventArgs e)
    {      
      MAC_Table_t mac;
      // The worker sends only two kinds of UserState, an entry or the "updateGrid" marker.
      // Anything else is ignored.
      if (e.UserState is MAC_Table_t)
      {
        mac = (MAC_Table_t)e.UserState;        
      }
      else
      {
        if (e.UserState is string && (string)e.UserState == "updateGrid")
        {
          // Only visible rows are counted, so rows hidden for ports outside the user's list are
          // left out of the total.
          this.tb_NumberMacs.Text = this.gridMacTable.Rows.Count(r => r.IsVisible).ToString();

          this.gridMacTable.FocusOnFirstRow();

          return;
        }

        return;
      }

      string macString = BitConverter.ToString(mac.mac_addr.Value).Replace("-", ":");
      // The logical port is used as an index into Port_Name_Cap, is checked against the port-pair
      // numbers and is compared with the user's port list.
      byte portNo= mac.logic_port;
      bool rowAdded = false;

      // With this capability bit, an entry on port 15 or 16 gets one row labelled "15/16",
      // "HSR/PRP" and "-" in place of its own port number and names.
      if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap_11, 0x00000020))
      {
        if (portNo == 15 || portNo == 16)
        {
          if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap, 0x00002000))
            this.gridMacTable.Rows.Add(macString, mac.vlan_id, "15/16", "HSR/PRP", "-");
          else
            this.gridMacTable.Rows.Add(macString, "15/16", "HSR/PRP", "-");
          rowAdded = true;
        }
      }

      // rowAdded makes the 15/16 pair win if both capability bits are set, so a port never gets
      // two rows.
      if (!rowAdded && Checks.IsInBit(cfg.cfg_Cap.Global_Cap_12, 0x00000200))
      {
        // Same handling for the 11/12 pair under a second capability bit.
        if (portNo == 11 || portNo == 12)
        {
          if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap, 0x00002000))
            this.gridMacTable.Rows.Add(macString, mac.vlan_id, "11/12", "HSR/PRP", "-");
          else
            this.gridMacTable.Rows.Add(macString, "11/12", "HSR/PRP", "-");
          rowAdded = true;
        }
      }

      if (!rowAdded)
      {
        // This must use the same capability bit as the header choice in RunFillGrid, or values
        // land in the wrong columns.
        if (Checks.IsInBit(cfg.cfg_Cap.Global_Cap, 0x00002000))
        {        
          // Port_Name_Cap is indexed directly by the reported logical port number.
          this.gridMacTable.Rows.Add(macString, mac.vlan_id, portNo, Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[portNo].Name), cfg.GetPortName(portNo));        
        }
        else
        {
          this.gridMacTable.Rows.Add(macString, portNo, Converter.CharArr2String(cfg.cfg_Cap.Port_Name_Cap[portNo].Name), cfg.GetPortName(portNo));        
        }
      }

      // Rows the user may not see are added and then hidden. Rows[Count - 1] is the row just added
      // because Rows keeps insertion order.
      if (Globals.ClientServer && !_isAdmin && _userPortList != null && !_userPortList.Contains(portNo))
      {
        this.gridMacTable.Rows[this.gridMacTable.Rows.Count - 1].IsVisible= false;
      }
    }

    private void BwFillGridRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Re-enabled after success, failure or cancellation alike, so another refresh can start.
      this.btn_Refresh.Enabled = true;

      this.gridMacTable.FocusOnFirstRow();

      // Cancelled reflects the e.Cancel set in DoWork, either by the learning-disabled reply or by
      // a cancellation seen in the loop.
      if (e.Cancelled == true)
      {
        this.Close();
      }
    }

    private void MACTableFormClosed(object sender, FormClosedEventArgs e)
    {
      if (bwFillGrid != null)
      {
        // The loop sees this at its next pass, so one in-flight request may still finish.
        bwFillGrid.CancelAsync();
      }
    }

    #region Delegates

    /// <summary>
    /// Matches SwitchOffline so it can be passed to BeginInvoke with a single bool argument.
    /// </summary>
    public delegate void DelegateSwitchOffline(bool visible);

    #endregion

    #region Windows Forms Designer generated code.

    private System.ComponentModel.IContainer components;
    private System.ComponentModel.BackgroundWorker bwFillGrid;
    private System.Windows.Forms.ContextMenuStrip contextMenuCopyMAC;
    private System.Windows.Forms.ToolStripMenuItem copyMACXXXXXXXXXXXXToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem copyMACXXXXXXXXXXXXToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem copyMACXXXXXXXXXXXXToolStripMenuItem2;
    private System.Windows.Forms.Panel panel1;
    private System.Windows.Forms.TextBox tb_NumberMacs;
    private System.Windows.Forms.Label label1;
    private System.Windows.Forms.Label label_SwitchOffline;
    private System.Windows.Forms.Button btn_Close;
    private System.Windows.Forms.Button btn_Refresh;
    private System.Windows.Forms.Label label2;
    private NORVIDOR.gui.common.DragAndDropGrid gridMacTable;

    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Turns on progress reporting and cancellation for the worker, which ReportProgress and
    /// CancelAsync need, and wires its three events and the form's Load and FormClosed handlers.
    /// btn_Close has no click handler. It closes the form as the CancelButton with a Cancel result.
    /// The Icon and Text set here are replaced in the constructor, which runs after this method.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MACTable));
      this.bwFillGrid = new System.ComponentModel.BackgroundWorker();
      this.contextMenuCopyMAC = new System.Windows.Forms.ContextMenuStrip(this.components);
      this.copyMACXXXXXXXXXXXXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.copyMACXXXXXXXXXXXXToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.copyMACXXXXXXXXXXXXToolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.panel1 = new System.Windows.Forms.Panel();
      this.tb_NumberMacs = new System.Windows.Forms.TextBox();
      this.label1 = new System.Windows.Forms.Label();
      this.label_SwitchOffline = new System.Windows.Forms.Label();
      this.btn_Close = new System.Windows.Forms.Button();
      this.btn_Refresh = new System.Windows.Forms.Button();
      this.label2 = new System.Windows.Forms.Label();
      this.gridMacTable = new NORVIDOR.gui.common.DragAndDropGrid();
      this.contextMenuCopyMAC.SuspendLayout();
      this.panel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridMacTable)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridMacTable.MasterTemplate)).BeginInit();
      this.SuspendLayout();
      // 
      // bwFillGrid
      // 
      this.bwFillGrid.WorkerReportsProgress = true;
      this.bwFillGrid.WorkerSupportsCancellation = true;
      this.bwFillGrid.DoWork += new System.ComponentModel.DoWorkEventHandler(this.BwFillGridDoWork);
      this.bwFillGrid.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.BwFillGridProgressChanged);
      this.bwFillGrid.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.BwFillGridRunWorkerCompleted);
      // 
      // contextMenuCopyMAC
      // 
      this.contextMenuCopyMAC.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.copyMACXXXXXXXXXXXXToolStripMenuItem,
        this.copyMACXXXXXXXXXXXXToolStripMenuItem1,
        this.copyMACXXXXXXXXXXXXToolStripMenuItem2});
      this.contextMenuCopyMAC.Name = "contextMenuStrip1";
      this.contextMenuCopyMAC.Size = new System.Drawing.Size(302, 70);
      // 
      // copyMACXXXXXXXXXXXXToolStripMenuItem
      // 
      this.copyMACXXXXXXXXXXXXToolStripMenuItem.Name = "copyMACXXXXXXXXXXXXToolStripMenuItem";
      this.copyMACXXXXXXXXXXXXToolStripMenuItem.Size = new System.Drawing.Size(301, 22);
      this.copyMACXXXXXXXXXXXXToolStripMenuItem.Text = "Copy MAC to clipboard XX:XX:XX:XX:XX:XX";
      // 
      // copyMACXXXXXXXXXXXXToolStripMenuItem1
      // 
      this.copyMACXXXXXXXXXXXXToolStripMenuItem1.Name = "copyMACXXXXXXXXXXXXToolStripMenuItem1";
      this.copyMACXXXXXXXXXXXXToolStripMenuItem1.Size = new System.Drawing.Size(301, 22);
      this.copyMACXXXXXXXXXXXXToolStripMenuItem1.Text = "Copy MAC to clipboard XXXX.XXXX.XXXX";
      // 
      // copyMACXXXXXXXXXXXXToolStripMenuItem2
      // 
      this.copyMACXXXXXXXXXXXXToolStripMenuItem2.Name = "copyMACXXXXXXXXXXXXToolStripMenuItem2";
      this.copyMACXXXXXXXXXXXXToolStripMenuItem2.Size = new System.Drawing.Size(301, 22);
      this.copyMACXXXXXXXXXXXXToolStripMenuItem2.Text = "Copy MAC to clipboard XXXXXXXXXXXX";
      // 
      // panel1
      // 
      this.panel1.Controls.Add(this.tb_NumberMacs);
      this.panel1.Controls.Add(this.label1);
      this.panel1.Controls.Add(this.label_SwitchOffline);
      this.panel1.Controls.Add(this.btn_Close);
      this.panel1.Controls.Add(this.btn_Refresh);
      this.panel1.Controls.Add(this.label2);
      this.panel1.Controls.Add(this.gridMacTable);
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(892, 694);
      this.panel1.TabIndex = 1;
      // 
      // tb_NumberMacs
      // 
      this.tb_NumberMacs.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.tb_NumberMacs.Location = new System.Drawing.Point(829, 622);
      this.tb_NumberMacs.Name = "tb_NumberMacs";
      this.tb_NumberMacs.ReadOnly = true;
      this.tb_NumberMacs.Size = new System.Drawing.Size(41, 20);
      this.tb_NumberMacs.TabIndex = 21;
      // 
      // label1
      // 
      this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
      this.label1.AutoSize = true;
      this.label1.Location = new System.Drawing.Point(756, 626);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(67, 13);
      this.label1.TabIndex = 20;
      this.label1.Text = "Total MAC's:";
      // 
      // label_SwitchOffline
      // 
      this.label_SwitchOffline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
      this.label_SwitchOffline.AutoSize = true;
      this.label_SwitchOffline.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.label_SwitchOffline.ForeColor = System.Drawing.Color.Red;
      this.label_SwitchOffline.Location = new System.Drawing.Point(11, 624);
      this.label_SwitchOffline.Name = "label_SwitchOffline";
      this.label_SwitchOffline.Size = new System.Drawing.Size(264, 16);
      this.label_SwitchOffline.TabIndex = 19;
      this.label_SwitchOffline.Text = "Offline: No response from Device";
      this.label_SwitchOffline.Visible = false;
      // 
      // btn_Close
      // 
      this.btn_Close.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btn_Close.Location = new System.Drawing.Point(457, 661);
      this.btn_Close.Name = "btn_Close";
      this.btn_Close.Size = new System.Drawing.Size(108, 23);
      this.btn_Close.TabIndex = 18;
      this.btn_Close.Text = "Close";
      // 
      // btn_Refresh
      // 
      this.btn_Refresh.Anchor = System.Windows.Forms.AnchorStyles.Bottom;
      this.btn_Refresh.AutoSize = true;
      this.btn_Refresh.Location = new System.Drawing.Point(340, 661);
      this.btn_Refresh.Name = "btn_Refresh";
      this.btn_Refresh.Size = new System.Drawing.Size(108, 23);
      this.btn_Refresh.TabIndex = 17;
      this.btn_Refresh.Text = "Manual Refresh";
      this.btn_Refresh.Click += new System.EventHandler(this.BtnRefreshClick);
      // 
      // label2
      // 
      this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.label2.BackColor = System.Drawing.Color.LightSteelBlue;
      this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
      this.label2.Location = new System.Drawing.Point(14, 10);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(868, 23);
      this.label2.TabIndex = 16;
      this.label2.Text = "MAC Table (Click on the desired column to sort table)";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // gridMacTable
      // 
      this.gridMacTable.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
      this.gridMacTable.Cursor = System.Windows.Forms.Cursors.Default;
      this.gridMacTable.Location = new System.Drawing.Point(14, 36);
      this.gridMacTable.MasterTemplate.AllowAddNewRow = false;
      this.gridMacTable.MasterTemplate.AllowColumnReorder = false;
      this.gridMacTable.MasterTemplate.AllowDeleteRow = false;
      this.gridMacTable.MasterTemplate.AllowRowResize = false;
      this.gridMacTable.MasterTemplate.AutoGenerateColumns = false;
      this.gridMacTable.MasterTemplate.EnableAlternatingRowColor = true;
      this.gridMacTable.MasterTemplate.EnableFiltering = true;
      this.gridMacTable.MasterTemplate.ShowRowHeaderColumn = false;
      this.gridMacTable.Name = "gridMacTable";
      this.gridMacTable.ReadOnly = true;
      this.gridMacTable.ShowGroupPanel = false;
      this.gridMacTable.Size = new System.Drawing.Size(868, 580);
      this.gridMacTable.TabIndex = 22;
      this.gridMacTable.Text = "dummytext";
      // 
      // MACTable
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.CancelButton = this.btn_Close;
      this.ClientSize = new System.Drawing.Size(892, 694);
      this.Controls.Add(this.panel1);
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MinimumSize = new System.Drawing.Size(908, 350);
      this.Name = "MACTable";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "MAC Table";
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MACTableFormClosed);
      this.Load += new System.EventHandler(this.MACTableLoad);
      this.contextMenuCopyMAC.ResumeLayout(false);
      this.panel1.ResumeLayout(false);
      this.panel1.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridMacTable.MasterTemplate)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridMacTable)).EndInit();
      this.ResumeLayout(false);
    }

    #endregion
  }
}
