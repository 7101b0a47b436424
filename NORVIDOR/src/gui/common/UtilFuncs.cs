/*
 * Static helpers for Windows Forms screens: laying out a row of buttons, turning sizes and points
 * into "a;b" text and back, guarding a database folder with a lock file named after an address,
 * checking or picking a writable folder, and reapplying localized resources to a control tree.
 * LockDatabaseFile and LockDatabaseFileRemove work as a pair that must build the same lock file
 * name and, in client-server mode, also lock and unlock the switch in the view model. CheckFolder
 * falls back to FolderBrowse when a folder can't be created or is read-only.
 * ApplyRessourcesAllControls recurses through child controls and passes tool strips to the two
 * private tool-strip walkers.
 */
namespace NORVIDOR.gui.common
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Security.Principal;
    using System.Text;
    using System.Windows.Forms;

    using NORVIDOR.gui.Editor;

    using RalreTra.Application.Controls;
    using RalreTra.Controller.Resources;
    using RalreTra.Domain.Domain.SwitchDomain;

    using Telerik.WinControls;
    using Telerik.WinControls.UI;

    using Button = System.Windows.Forms.Button;

    /// <summary>
    /// Common helper functions.
    /// </summary>
    public class UtilFuncs
    {
        /// <summary>
        /// center buttons along width
        /// </summary>
        /// <param name="buttons">buttons</param>
        /// <param name="formwidth">width</param>
        public static void CenterButtons(object[] buttons, int formwidth)
        {
            // With an empty array or a single button there is no gap to measure, so the layout is
            // left as it is; index 1 is read below.
            if (buttons.Length < 2)
            {
                return;
            }

            // Every element must be a Button, or the casts here and below throw
            // InvalidCastException.
            int firstY = ((Button)buttons[0]).Location.Y;                       // held constant for all
            int totalw = 0;                                                     // width of buttons
            // The gap is measured only between the first two buttons and reused for every pair;
            // overlapping buttons give a negative gap.
            int deltax = ((Button)buttons[1]).Location.X
                         - ((Button)buttons[0]).Location.X
                         - ((Button)buttons[0]).Size.Width;   // constant dx
            for (int i = 0; i < buttons.Length; i++)
            {
                totalw = totalw + ((Button)buttons[i]).Size.Width;
            }

            // Example: formwidth 300, three 80-wide buttons, gap 10: totalw is 240, (300 - 240 -
            // 20) / 2 = 20, so buttons land at x 20, 110 and 200, leaving 20 on the right. Integer
            // division drops an odd pixel, and a row wider than the form gives a negative start.
            int actualx = (formwidth - totalw - (buttons.Length - 1) * deltax) / 2;
            for (int i = 0; i < buttons.Length; i++)
            {
                ((Button)buttons[i]).Location = new Point(actualx, firstY);
                // The next button starts after this one's width plus the fixed gap.
                actualx = actualx + ((Button)buttons[i]).Size.Width + deltax;
            }
        }

        /// <summary>
        /// String to size.
        /// </summary>
        /// <param name="size">String to convert</param>
        /// <returns>Size</returns>
        public static Size String2Size(string size)
        {
            // Expects "width;height" as Size2String writes it; fewer than two parts throws
            // IndexOutOfRangeException, a non-number throws FormatException, and parts after the
            // second are ignored.
            string[] sizes = size.Split(';');
            return new Size(Convert.ToInt32(sizes[0]), Convert.ToInt32(sizes[1]));
        }

        /// <summary>
        /// String to point.
        /// </summary>
        /// <param name="point">String to convert</param>
        /// <returns>Point</returns>
        public static Point String2Point(string point)
        {
            // Same format and failures as String2Size, read back from Point2String's output.
            string[] points = point.Split(';');
            return new Point(Convert.ToInt32(points[0]), Convert.ToInt32(points[1]));
        }

        /// <summary>
        /// Size to string.
        /// </summary>
        /// <param name="size">Size to convert</param>
        /// <returns>String</returns>
        public static String Size2String(Size size)
        {
            return size.Width + ";" + size.Height;
        }

        /// <summary>
        /// Point to string.
        /// </summary>
        /// <param name="point">Point to convert</param>
        /// <returns>String</returns>
        public static String Point2String(Point point)
        {
            // Coordinates are stored as absolute values, so a point at (-10, 5) is written as
            // "10;5" and String2Point reads it back as (10, 5).
            return Math.Abs(point.X) + ";" + Math.Abs(point.Y);
        }
        
        /// <summary>
        /// Returns true when the lock file holds this caller's entry after the call; false when the
        /// user does not take over an existing lock or a file operation fails.
        /// </summary>
        public static bool LockDatabaseFile(string ipAddress, SwitchlistObject switchlistObject, string dbPath, Editor.EditorTypeValues editorType = Editor.EditorTypeValues.Normal)
        {
            // The view model lock is set only in client-server mode and never for the Master
            // editor; it runs before the file check, so it has already happened on every false
            // return below.
            if (editorType != Editor.EditorTypeValues.Master && RalreTra.Controller.Globals.Globals.ClientServer)
            {
                ViewModelLocator.Current.SwitchListCategoryViewModel.LockUnlockSwitch(switchlistObject.Id, true);
            }
            // dbPath is joined with no separator, so it must end with one; dots and colons in the
            // address become underscores, e.g. "a.b:c" gives dbPath + "a_b_c.lock".
            var lockFile = dbPath + ipAddress.Replace(".", "_").Replace(":", "_") + ".lock";

            if (File.Exists(lockFile))
            {
                // An existing lock shows its stored text in LockInfo; only an Ignore result
                // deletes the file and carries on, any other result returns false.
                var lockForm = new LockInfo { LockInfoText = { Text = File.ReadAllText(lockFile) } };
                if (lockForm.ShowDialog() == DialogResult.Ignore)
                {
                    try
                    {
                        File.Delete(lockFile);
                    }
                    catch (Exception ex)
                    {
                        MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorCantDeleteLockFile, lockFile, ex.Message));
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }

            try
            {
                // The account name is empty when no Windows identity is returned; the entry
                // records account, computer name and local time.
                var id = WindowsIdentity.GetCurrent() == null ? string.Empty : WindowsIdentity.GetCurrent().Name;
                var text = string.Format(ResourcesMessageBox.mbtWarningFileLocked, id, SystemInformation.ComputerName, DateTime.Now);

                // AppendAllText creates the file if it is missing, so after a deleted lock the new
                // file holds only this entry.
                File.AppendAllText(lockFile, text);
            }
            catch (Exception ex)
            {
                MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorCantLockFile, lockFile, ex.Message));
                return false;
            }

            return true;
        }
        
        /// <summary>
        /// Undoes LockDatabaseFile under the same condition; a failed delete is only reported in a
        /// message box, and the caller gets no result.
        /// </summary>
        public static void LockDatabaseFileRemove(string ipAddress, SwitchlistObject switchlistObject, string dbPath, Editor.EditorTypeValues editorType = Editor.EditorTypeValues.Normal)
        {
            if (editorType != Editor.EditorTypeValues.Master && RalreTra.Controller.Globals.Globals.ClientServer)
            {
                ViewModelLocator.Current.SwitchListCategoryViewModel.LockUnlockSwitch(switchlistObject.Id, false);
            }
            // Must build exactly the name used in LockDatabaseFile, or the lock file is left
            // behind.
            var lockFile = dbPath + ipAddress.Replace(".", "_").Replace(":", "_") + ".lock";

            try
            {
                if (File.Exists(lockFile))
                {
                    File.Delete(lockFile);
                }
            }
            catch (Exception ex)
            {
                MessageBoxes.ShowError(string.Format(ResourcesMessageBox.mbtErrorCantDeleteLockFile, lockFile, ex.Message));
            }
        }

        /// <summary>
        /// generate a range label '(min...max)'
        /// </summary>
        /// <param name="minRange">minimum value</param>
        /// <param name="maxRange">maximum value</param>
        /// <returns>'(min...max)'</returns>
        internal static string RangeLabel(int minRange, int maxRange)
        {
            // Example: RangeLabel(1, 99) returns "(1...99)"; min and max are not compared.
            return $@"({minRange}...{maxRange})";
        }

        /// <summary>
        /// Check the path of the selected folder
        /// </summary>
        /// <param name="description">Path Description</param>
        /// <param name="path">path</param>
        /// <param name="selectedPath">Path preselected</param>
        /// <returns>If the select path is writeable or correcty created then true; otherwise false.</returns>
        public static bool CheckFolder(string description, ref string path, string selectedPath)
        {
            // path is changed only when the user picks a folder in FolderBrowse.
            DirectoryInfo dirInfo = new DirectoryInfo(path);

            if (!dirInfo.Exists)
            {
                try
                {
                    // A folder that had to be created counts as usable at once, without the
                    // read-only check below.
                    Directory.CreateDirectory(path);
                    return true;
                }
                catch (Exception)
                {
                    // If creation fails, Yes opens the folder dialog on selectedPath and No
                    // returns false.
                    if (MessageBoxes.ShowQuestion(string.Format(
                        ResourcesMessageBox.mbtErrorFolderMissing,
                        description,
                        path)) == DialogResult.Yes)
                    {
                        return FolderBrowse(description, ref path, selectedPath);
                    }

                    return false;
                }
            }

            // Masking leaves only the ReadOnly bit, so a result of 0 means the existing folder is
            // usable.
            if (((int)dirInfo.Attributes & (int)FileAttributes.ReadOnly) <= 0)
            {
                return true;
            }

            if (MessageBoxes.ShowQuestion(string.Format(
                ResourcesMessageBox.mbtErrorFolderWriteProtected,
                description,
                path)) != DialogResult.Yes)
            {
                return false;
            }

            // Here the dialog starts on the read-only path itself, and the folder chosen is not
            // checked again.
            return FolderBrowse(description, ref path, path);
        }
        
        /// <summary>
        /// The folder browse.
        /// </summary>
        /// <param name="description">
        /// The description.
        /// </param>
        /// <param name="path">
        /// The path.
        /// </param>
        /// <param name="selectedPath">
        /// The path preselected in the dialog.
        /// </param>
        /// <returns>
        /// Returns a value indicating whether the processes is OK.
        /// </returns>
        private static bool FolderBrowse(string description, ref string path, string selectedPath)
        {
            FolderBrowserDialog folderDialog = new FolderBrowserDialog { ShowNewFolderButton = true };
            folderDialog.SelectedPath = selectedPath;

            folderDialog.Description = $@"Select {description} path.";
            if (folderDialog.ShowDialog() == DialogResult.OK)
            {
                // A trailing backslash is added so file names can be appended to path directly.
                path = folderDialog.SelectedPath + @"\";
                return true;
            }

            // On cancel path keeps its old value.
            return false;
        }

        /// <summary>
        /// Applies the resources to all controls.
        /// </summary>
        /// <param name="control">The control.</param>
        /// <param name="iContainer">The i container.</param>
        /// <param name="resManager">The res manager.</param>
        /// <param name="cInfo">The c info.</param>
        public static void ApplyRessourcesAllControls(Control control, IContainer iContainer, ComponentResourceManager resManager, CultureInfo cInfo)
        {
            // Depth-first: a child's own children are handled before the child; only RadButton
            // text and tool strips are localized.
            foreach (Control subControl in control.Controls)
            {
                if (subControl.Controls.Count > 0)
                {
                    ApplyRessourcesAllControls(subControl, iContainer, resManager, cInfo);
                }

                if (subControl is RadButton)
                {
                    // GetString here takes no culture, so it uses the resource manager's current
                    // UI culture rather than cInfo; a missing key sets the text to null.
                    subControl.Text = resManager.GetString(subControl.Name + ".Text");
                }

                if (subControl is ToolStrip)
                {
                    ApplyRessourcesAllToolStrips((ToolStrip)subControl, resManager, cInfo);
                }
            }

            // Tool strips held as components, such as context menu strips, are not in Controls;
            // since the same container is passed down the recursion, this loop runs at every
            // level.
            foreach (Component component in iContainer.Components)
            {
                if (component is ToolStrip)
                {
                    ApplyRessourcesAllToolStrips((ToolStrip)component, resManager, cInfo);
                }
            }
        }

        /// <summary>
        /// Applies the resources to all toolstrips.
        /// </summary>
        /// <param name="ts">The toolstrip.</param>
        /// <param name="resManager">The res manager.</param>
        /// <param name="cInfo">The c info.</param>
        private static void ApplyRessourcesAllToolStrips(ToolStrip ts, ComponentResourceManager resManager, CultureInfo cInfo)
        {
            foreach (ToolStripItem toolStripItem in ts.Items)
            {
                // Drop-down items and combo boxes have sub-entries, which are localized before the
                // item itself.
                var childItem = toolStripItem as ToolStripDropDownItem;
                if (childItem != null)
                {
                    ApplyAllToolStripItems(childItem, resManager, cInfo);
                }

                var childItem2 = toolStripItem as ToolStripComboBox;
                if (childItem2 != null)
                {
                    ApplyAllToolStripItems(childItem2, resManager, cInfo);
                }

                resManager.ApplyResources(toolStripItem, toolStripItem.Name, cInfo);
            }

            // The strip is localized after all of its items.
            resManager.ApplyResources(ts, ts.Name, cInfo);
        }

        /// <summary>
        /// Applies the resources to all tool strip items.
        /// </summary>
        /// <param name="tsi">The tool strip item.</param>
        /// <param name="resManager">The res manager.</param>
        /// <param name="cInfo">The c info.</param>
        private static void ApplyAllToolStripItems(ToolStripItem tsi, ComponentResourceManager resManager, CultureInfo cInfo)
        {
            var tsdd = tsi as ToolStripDropDownItem;
            if (tsdd != null)
            {
                foreach (ToolStripItem childItem in tsdd.DropDownItems)
                {
                    var childItem2 = childItem as ToolStripDropDownItem;
                    // Only drop-down children that have entries are walked further; each child
                    // still gets its own resources next.
                    if (childItem2 != null && childItem2.DropDownItems.Count > 0)
                    {
                        ApplyAllToolStripItems(childItem2, resManager, cInfo);
                    }

                    resManager.ApplyResources(childItem, childItem.Name, cInfo);
                }
            }

            var tsCB = tsi as ToolStripComboBox;
            if (tsCB != null)
            {
                for (int i = 0; i < tsCB.Items.Count; i++)
                {
                    // Keys follow the designer naming: for three entries they are Name.Items,
                    // Name.Items1 and Name.Items2; the number of entries comes from the existing
                    // list, not from the resources.
                    tsCB.Items[i] = resManager.GetString(
                        tsCB.Name + ".Items" + (i == 0 ? string.Empty : i.ToString()), cInfo);
                }
            }

            // The item itself is localized last, after its sub-entries.
            resManager.ApplyResources(tsi, tsi.Name, cInfo);
        }
    }
}
