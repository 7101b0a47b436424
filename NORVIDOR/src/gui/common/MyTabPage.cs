/*
 * Base tab page of an Editor form that tracks whether any value changed and whether the last
 * validation passed, and that manages per-parameter master checkboxes. Recursive walks over the
 * control tree wire change and validation handlers and enable or disable controls. They also
 * restore, count, toggle and save MasterCheckBox states against a Master configuration. Checkbox
 * toggles adjust the shared numAllCheckedMasters count, which is pushed to the editor form through
 * its delegates unless a bulk toggle has suppressed that. MyTabPage_Load runs a stored refresh
 * response once, on first display.
 */
namespace NORVIDOR.gui.common
{
    using SourceGrid;
    using SourceGrid.Cells;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using NORVIDOR.gui.Editor;
    using NORVIDOR.gui.Editor.subs;
    using RalreTra.Controller.Configuration;
    using NORVIDOR.common;
    using RalreTra.Controller.Utils;
    using RalreTra.Common.MasterConfig;
    using System.Net;
    using Telerik.WinControls.UI;
    using ADQR = RalreTra.Application.Controls.Model.AddDeviceQuestionResult;

    public class MyTabPage : TabPage
    {
        protected Converter converter;

        /// <summary>
        /// Set to true by TabPageChanged; nothing in this class sets it back to false.
        /// </summary>
        public bool bEditorValuesChanged;
        /// <summary>
        /// One flag shared by every validating control, holding the outcome of whichever control
        /// validated last. For example, a NumberBox that cancels sets it false, and a
        /// UnifiedTextbox that then passes sets it true again. TabPageValidating cancels the page's
        /// own Validating event while it is false.
        /// </summary>
        public bool bEditorValuesValid = true;

        public Editor.EditorTypeValues EditorType;

        protected PortStatisticCounter portStatisticCounter;
        protected Editor editorForm;
        protected NorvoNia norvoNia;
        protected Cfg cfg;

        /// <summary>
        /// Held until the first MyTabPage_Load, then passed to delegateRefreshState and cleared. It
        /// must hold a List&lt;object&gt;, because Invoke hands it over as the delegate's single
        /// argument.
        /// </summary>
        public object ResponseToLoad { get; set; }

        public MyTabPage.DelegateRefreshState delegateRefreshState; // für Editorcore

        /// <summary>
        /// False only while Master_CheckAll toggles boxes in bulk, so the per-box handler keeps
        /// counting but does not call into the editor form for every box.
        /// </summary>
        private bool useDelegateCheckMasterUpdate = true;
        /// <summary>
        /// Running count of checked master boxes: raised and lowered by Master_CheckedChanged, and
        /// overwritten by SetNumCheckedMasters.
        /// </summary>
        private int numAllCheckedMasters = 0;
        protected ShowActions showActions;

        protected int ColumnWidthDescription = 90;
        protected int ColumnWidthPortName = 140; //Column for portnames
        protected int ColumnWidthNumber = 24; // Column for numberes in tables

        /// <summary>
        /// Set through IPAddress4Net and copied into showActions on every MyTabPage_Load.
        /// </summary>
        protected IPAddress ipAddress4Net;

        public bool TabDisplayed { get; set; }

        /// <summary>
        /// cfg and norvoNia are passed by ref only so ShowActions can receive them by ref as
        /// well.
        /// </summary>
        public MyTabPage(Editor editorForm, ref Cfg cfg, ref NorvoNia norvoNia)
        {
            this.editorForm = editorForm;
            this.cfg = cfg;
            this.norvoNia = norvoNia;
            this.CausesValidation = true;
            this.converter = new Converter();
            this.TabDisplayed = false;
            this.portStatisticCounter = null;
            // Must follow the assignments above, because it passes this page's own cfg and
            // norvoNia fields by reference rather than the constructor arguments.
            this.showActions = new ShowActions(ref this.cfg, ref this.norvoNia);


            this.Validating += TabPageValidating;

        }


        /// <summary>
        /// Only the first call marks the tab displayed. If a stored response and a delegate both
        /// exist, that first call also runs the delegate on the control's thread through Invoke and
        /// drops the response; a response stored after the first call is not consumed here. Every
        /// call then refreshes the address on showActions, and the result is always true.
        /// </summary>
        public virtual bool MyTabPage_Load()
        {
            if (!this.TabDisplayed)
            {
                this.CausesValidation = true;
                this.TabDisplayed = true;

                if (ResponseToLoad != null && delegateRefreshState != null)
                {
                    this.Invoke(delegateRefreshState, ResponseToLoad);
                    ResponseToLoad = null;
                }
                
            }

            this.showActions.IpAddress = this.ipAddress4Net;

            return true;
        }

        #region Validieren der Textkomponenten
        // ===============================================================================
        protected void TabPageValidating(object sender, CancelEventArgs e)
        {
            e.Cancel = !bEditorValuesValid;
        }

        /// <summary>
        /// must be implemented in every child class
        /// </summary>
        public virtual void SaveValues()
        {

        }

        /// <summary>
        /// Returns 0 untouched for StandardEditor; otherwise walks depth-first over any control
        /// with children. Enabled master boxes are set to check and counted, and disabled ones are
        /// forced unchecked. The count includes boxes already in the wanted state, so with three
        /// enabled boxes in a GroupBox and one disabled, unchecking all returns 3. Each recursion
        /// level also calls TabPageChanged, marking the page changed even when nothing toggled.
        /// </summary>
        protected int CheckUnCheckAllMasters(Control.ControlCollection controls, bool check)
        {
            int numChecked = 0;

            if (EditorType == Editor.EditorTypeValues.StandardEditor)
                return numChecked;

            for (int index = 0; index < controls.Count; index++)
                if (controls[index] is MasterCheckBox)
                {
                    if (controls[index].Enabled)
                    {
                        ((MasterCheckBox)controls[index]).Checked = check;
                        numChecked++;
                    }
                    else
                        ((MasterCheckBox)controls[index]).Checked = false;
                }
                else
                    if (controls[index].Controls.Count > 0)
                        numChecked += this.CheckUnCheckAllMasters(controls[index].Controls, check);

            TabPageChanged(this, new EventArgs());

            return numChecked;
        }

        /// <summary>
        /// Counts only boxes that are both enabled and checked; a checked but disabled box is
        /// ignored.
        /// </summary>
        public virtual int GetCheckedEnabledMasters(Control.ControlCollection controls)
        {
            int numChecked = 0;
            for (int index = 0; index < controls.Count; index++)
                if (controls[index] is MasterCheckBox)
                {
                    if (controls[index].Enabled)
                        if (((MasterCheckBox)controls[index]).Checked)
                            numChecked++;
                }
                else
                    if ((controls[index].Controls != null) && (controls[index].Controls.Count > 0))
                        numChecked += this.GetCheckedEnabledMasters(controls[index].Controls);

            return numChecked;
        }

        /// <summary>
        /// Children are handled before their parent, and a Grid also gets its cells' editors
        /// switched before the grid itself.
        /// </summary>
        public void EnableControlsToUser(Control.ControlCollection controls, bool enable)
        {
            foreach (Control aControl in controls)
            {
                if ((aControl.Controls != null) && (aControl.Controls.Count > 0))
                    this.EnableControlsToUser(aControl.Controls, enable);

                if (aControl is Grid)
                    this.EnableControlsToUserInsideGrid(aControl as Grid, enable);

                aControl.Enabled = enable;
            }
        }

        private void EnableControlsToUserInsideGrid(Grid grid, bool enable)
        {
            Color bgColor = Color.Gray;

            // Row 0 is skipped, leaving the grid's first row untouched.
            for (int col = 0; col < grid.ColumnsCount; col++)
                for (int row = 1; row < grid.RowsCount; row++)
                {
                    ICell aCell = grid[row, col];
                    if (aCell != null)
                    {
                        if (aCell.Editor != null)
                            aCell.Editor.EnableEdit = enable;

                        if (aCell.View != null)
                            aCell.View.BackColor = bgColor;
                    }
                }
        }

        /// <summary>
        /// Rows from 1 on are shown when column 0 parses as an int found in userPorts. A null cell
        /// or non-numeric text throws and lands in the catch, which keeps that row visible. For
        /// example, with userPorts {1, 3} and values "1", "2", "3", "Uplink", only the "2" row is
        /// hidden.
        /// </summary>
        public void ShowHideUserPortsInGrid(Grid grid, List<int> userPorts)
        {
            if ((grid == null) || (grid.Rows == null) || (userPorts == null))
                return;

            for (int index = 1; index < grid.RowsCount; index++)
            {
                try
                {
                    if (userPorts.Contains(int.Parse(grid[index, 0].Value.ToString())))
                        grid.Rows[index].Visible = true;
                    else
                        grid.Rows[index].Visible = false;
                }
                catch
                {
                    grid.Rows[index].Visible = true;
                }
            }
            return;
        }

        /// <summary>
        /// Same rule as the Grid overload, but it starts at row 0 and sets IsVisible on the rows.
        /// </summary>
        public void ShowHideUserPortsInGrid(DragAndDropGrid grid, List<int> userPorts)
        {
            if ((grid == null) || (grid.Rows == null) || (userPorts == null))
                return;

            for (int index = 0; index < grid.Rows.Count; index++)
            {
                try
                {
                    if (userPorts.Contains(int.Parse(grid.Rows[index].Cells[0].Value.ToString())))
                        grid.Rows[index].IsVisible = true;
                    else
                        grid.Rows[index].IsVisible = false;
                }
                catch
                {
                    grid.Rows[index].IsVisible = true;
                }
            }
            return;
        }

        /// <summary>
        /// Returns 0 for a disabled grid. Otherwise it counts true SourceGrid checkbox cells from
        /// row 1 on, but only in columns whose Tag marks them as Master columns.
        /// </summary>
        public int GetCheckedMasterInsideGrid(FWFGrid grid)
        {
            int numChecked = 0;

            if (!grid.Enabled)
                return numChecked;

            int colIndex, rowIndex;
            for (colIndex = 0; colIndex < grid.ColumnsCount; colIndex++)
                if ((grid.Columns[colIndex].Tag != null) && ((FWFGrid.ColumnTypeValue)grid.Columns[colIndex].Tag == FWFGrid.ColumnTypeValue.Master))
                    for (rowIndex = 1; rowIndex < grid.RowsCount; rowIndex++)
                        if (grid[rowIndex, colIndex] is SourceGrid.Cells.CheckBox && (bool)grid[rowIndex, colIndex].Value)
                            numChecked++;

            return numChecked;
        }

        public void TabPageChanged(object sender, EventArgs e)
        {
            bEditorValuesChanged = true;

            // The EndsWith test appends the marker once, however many changes arrive.
            if (!editorForm.Text.EndsWith(" *"))
                editorForm.Text += " *";
        }

        protected void TabIpAddressControl_Validating(object sender, CancelEventArgs e)
        {
            bEditorValuesValid = !e.Cancel;
        }

        /// <summary>
        /// Each actual toggle moves the count by one. The editor updates run through Invoke on the
        /// editor form's thread and wait for it, first with the new count and then with false and
        /// an empty string.
        /// </summary>
        protected void Master_CheckedChanged(object sender, EventArgs e)
        {
            if (((MasterCheckBox)sender).Checked)
                numAllCheckedMasters++;
            else
                numAllCheckedMasters--;

            if (useDelegateCheckMasterUpdate)
            {
                this.editorForm.Invoke(this.editorForm.delegateUpdateMasterCheckbox, numAllCheckedMasters);
                this.editorForm.Invoke(this.editorForm.delegateUpdateTreeviewWithMasterCheckboxes, false, string.Empty);
            }
        }

        /// <summary>
        /// Alle Mastercheckboxen setzen oder entfernen
        /// toggled nur Mastercheckboxen im angegebenen Want
        /// Rückgabewert bezeichnt nur Mastercheckboxen im angegebenen Want 
        /// </summary>
        /// <param name="bCheck"></param>
        public virtual int Master_CheckAll(bool bCheck)
        {
            // Setting Checked still raises Master_CheckedChanged, so numAllCheckedMasters keeps
            // tracking real toggles; only the editor notifications are held back until the flag is
            // restored.
            useDelegateCheckMasterUpdate = false;
            int counterNewChecked = this.CheckUnCheckAllMasters(this.Controls, bCheck);
            useDelegateCheckMasterUpdate = true;
            // Unchecking reports 0; checking reports the enabled boxes found.
            return bCheck ? counterNewChecked : 0;
        }
        #endregion

        #region Masterdrehscheibe

        public void SetNumCheckedMasters(int numAllCheckedMasters)
        {
            this.numAllCheckedMasters = numAllCheckedMasters;
        }

        public int GetNumCheckedMasters()
        {
            return this.numAllCheckedMasters;
        }

        /// <summary>
        /// Reads e.Cancel as left by handlers subscribed before it, so it reflects the control's
        /// own check only when subscribed after that check.
        /// </summary>
        protected void NumberTextBoxValidating(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
                this.bEditorValuesValid = false;
            else
                this.bEditorValuesValid = true;
        }

        protected void UnifiedTextBoxValidating(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
                this.bEditorValuesValid = false;
            else
                this.bEditorValuesValid = true;
        }

        private void Grid_Validating(object sender, CancelEventArgs e)
        {
            if (e.Cancel)
                this.bEditorValuesValid = false;
            else
                this.bEditorValuesValid = true;
        }
        #endregion // Masterdrehscheibe

        #region IP Address
        /// <summary>
        /// Searches from the page's own controls; the private overload below carries the same walk
        /// further down.
        /// </summary>
        protected Control GetControlByName(string controlName)
        {
            // Case-insensitive search that descends into every control that has children; returns
            // null if nothing is found.
            for (int index = 0; index < this.Controls.Count; index++)
                if (this.Controls[index].Name.ToLower().Equals(controlName.ToLower()))
                    return this.Controls[index];
                else
                    if (this.Controls[index].Controls.Count > 0)
                    {
                        Control foundControl;
                        foundControl = GetControlByName(this.Controls[index], controlName);
                        if (foundControl != null)
                            return foundControl;
                    }

            return null;
        }

        /// <summary>
        /// Each child is searched completely before its next sibling. So with a GroupBox holding
        /// "x" followed by a TextBox also named "x", the one inside the GroupBox is returned.
        /// </summary>
        private Control GetControlByName(Control root, string controlName)
        {
            for (int index = 0; index < root.Controls.Count; index++)
                if (root.Controls[index].Name.ToLower().Equals(controlName.ToLower()))
                    return root.Controls[index];
                else
                    if (root.Controls[index].Controls.Count > 0)
                    {
                        Control foundControl;
                        foundControl = GetControlByName(root.Controls[index], controlName);
                        if (foundControl != null)
                            return foundControl;
                    }

            return null;
        }

        /// <summary>
        /// Write-only; the value reaches showActions at the next MyTabPage_Load.
        /// </summary>
        public IPAddress IPAddress4Net
        {
            set { this.ipAddress4Net = value; }
        }

        #endregion

        #region  Drehscheiben routinen
        /// <summary>
        /// Descends only into GroupBox containers, so editable controls inside other panels get no
        /// handlers. NumberBox and UnifiedTextbox are tested before the generic TextBox branch so
        /// they also get their validating handlers, and a MasterCheckBox, being a CheckBox, falls
        /// into the CheckBox branch. Each call adds handlers again, so running it twice on the same
        /// controls makes every event fire its handler twice.
        /// </summary>
        protected void RecursiveAddEvents(Control.ControlCollection controls)
        {
            for (int index = 0; index < controls.Count; index++)
                if (controls[index] is GroupBox)
                    RecursiveAddEvents(controls[index].Controls);
                else
                    if (controls[index] is NumberBox)
                    {
                        controls[index].Validating += new CancelEventHandler(NumberTextBoxValidating);
                        controls[index].TextChanged += new EventHandler(TabPageChanged);
                    }
                    else
                        if (controls[index] is UnifiedTextbox)
                        {
                            controls[index].TextChanged += new EventHandler(TabPageChanged);
                            controls[index].Validating += new CancelEventHandler(UnifiedTextBoxValidating);
                        }
                        else
                            if ((controls[index] is System.Windows.Forms.TextBox) || (controls[index] is IPAddressControl))
                                controls[index].TextChanged += new EventHandler(TabPageChanged);
                            else
                                if (controls[index] is System.Windows.Forms.CheckBox)
                                    ((System.Windows.Forms.CheckBox)controls[index]).CheckedChanged += new EventHandler(TabPageChanged);
                                else
                                    if (controls[index] is System.Windows.Forms.ComboBox)
                                        ((System.Windows.Forms.ComboBox)controls[index]).SelectedIndexChanged += new EventHandler(TabPageChanged);
                                    else
                                        if (controls[index] is RadGridView)
                                        {
                                            // Grid edits and grid validation feed the same changed
                                            // and valid flags as the other controls.
                                            RadGridView grid = controls[index] as RadGridView;
                                            grid.ValueChanged += new EventHandler(TabPageChanged);
                                            grid.Validating += new CancelEventHandler(Grid_Validating);
                                        }
        }

        /// <summary>
        /// Descends into any control with children and tests only leaves as master boxes. A box is
        /// shown only when the Master has an entry for its name and the GUI control that entry
        /// names is enabled. Checked is restored before the handlers are attached, so restoring
        /// neither changes numAllCheckedMasters nor marks the page changed. The count must
        /// therefore be set separately, for example via SetNumCheckedMasters.
        /// </summary>
        protected void RecursiveInitMaster(Control.ControlCollection controls, RalreTra.Common.MasterConfig.Master master)
        {
            for (int index = 0; index < controls.Count; index++)
                if ((controls[index].Controls != null) && (controls[index].Controls.Count > 0))
                    RecursiveInitMaster(controls[index].Controls, master);
                else
                    if (controls[index] is MasterCheckBox)
                    {
                        MasterObject objMaster = master.getObjectByCheckBoxName(controls[index].Name);
                        if (objMaster != null)
                        {
                            if (GetControlByName(objMaster.GuiObjectName).Enabled)
                            {
                                controls[index].Visible = true;
                                controls[index].Enabled = true;
                                ((MasterCheckBox)controls[index]).Checked = objMaster.CheckedObject;
                                ((MasterCheckBox)controls[index]).CheckedChanged += new EventHandler(Master_CheckedChanged);
                                ((MasterCheckBox)controls[index]).CheckedChanged += new EventHandler(TabPageChanged);
                            }
                            else
                            {
                                controls[index].Visible = false;
                                controls[index].Enabled = false;
                            }
                        }
                    }
        }

        /// <summary>
        /// Handles boxes passed explicitly, skipping null entries. Unlike the recursive version, it
        /// neither checks that the named GUI control is enabled nor sets Enabled. Like that
        /// version, it restores Checked before subscribing.
        /// </summary>
        protected void InitMasterSpecialObjects(RalreTra.Common.MasterConfig.Master master, params MasterCheckBox[] controls)
        {
            for (int index = 0; index < controls.Length; index++)
                if (controls[index] != null)
                {
                    MasterObject objMaster = master.getObjectByCheckBoxName(controls[index].Name);
                    if (objMaster != null)
                    {
                        controls[index].Visible = true;
                        controls[index].Checked = objMaster.CheckedObject;
                        controls[index].CheckedChanged += new EventHandler(Master_CheckedChanged);
                        controls[index].CheckedChanged += new EventHandler(TabPageChanged);
                    }
                }
        }

        /// <summary>
        /// Like RecursiveAddEvents, it descends only into GroupBox containers, so boxes in other
        /// containers are not saved. Disabled boxes are saved too, with whatever Checked state they
        /// hold.
        /// </summary>
        protected void RecursiveSaveMasterValues(Control.ControlCollection controls, RalreTra.Common.MasterConfig.Master master)
        {
            for (int index = 0; index < controls.Count; index++)
                if (controls[index] is GroupBox)
                    RecursiveSaveMasterValues(controls[index].Controls, master);
                else
                    if (controls[index] is MasterCheckBox)
                    {
                        MasterObject objMaster = master.getObjectByCheckBoxName(controls[index].Name);
                        if (objMaster != null)
                        {
                            objMaster.CheckedObject = ((MasterCheckBox)controls[index]).Checked;
                            master.setObjectByCheckBoxName(controls[index].Name, objMaster);
                        }
                    }
        }

        #endregion
        /// <summary>
        /// Signature of delegateRefreshState, invoked from MyTabPage_Load.
        /// </summary>
        public delegate void DelegateRefreshState(List<object> responses);
    }
}
