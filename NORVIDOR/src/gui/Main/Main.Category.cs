/*
 * Keeps the device categories in the grid in step with the category tree. An inline rename (menu
 * click, editing, validation, edited) and a drag-and-drop move of a node both end in
 * MoveCategoryOfDevices, which compares the node's Tag with its current path and rewrites the
 * category of every affected device. Dropping grid rows on a category node, or on the unassigned
 * node of the default tree, assigns the selected devices directly instead. Validation and drag
 * ending both use SiblingHasName to reject a name already used on the target level. After a change
 * the grid is marked as changed and the counters of both trees are recomputed.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using NORVIDOR.common;
using NORVIDOR.gui.common;
using RalreTra.Controller.Resources;
using Telerik.WinControls.UI;

namespace NORVIDOR.gui.Main
{
    // Category tree (standalone): renaming a category inline, moving a category by drag and drop,
    // and dropping devices from the grid onto a category.
    public partial class Main
    {
        #region Rename category (Inline-Edit)

        private void renameCategoryToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (treeViewCategory.SelectedNode == null)
            {
                return;
            }
            // Editing is switched on only for this edit and is switched off again in
            // treeViewCategory_Edited.
            treeViewCategory.AllowEdit = true;
            treeViewCategory.SelectedNode.BeginEdit();
        }

        private void treeViewCategory_Editing(object sender, RadTreeViewCancelEventArgs e)
        {
            // Only the name is edited, without the device counters.
            e.Node.Text = TreeViewHelper.GetCategoryWithoutCounters(e.Node.Text);
        }

        private void treeViewCategory_ValueValidating(object sender, TreeNodeValidatingEventArgs e)
        {
            // The name is trimmed, so "  Lab " is checked and stored as "Lab". The checks run in
            // order (empty, path separator, sibling clash), and only the first failure is shown
            // before the edit is cancelled.
            var name = Convert.ToString(e.NewValue).Trim();
            string message = null;
            if (name.Length == 0)
            {
                message = ResourcesMessageBox.mbtErrorCategoryCannotEmpty;
            }
            else if (name.Contains(treeViewCategory.PathSeparator))
            {
                // A name holding the separator would read as an extra level in the node's
                // FullPath.
                message = string.Format(ResourcesMessageBox.mbtErrorInvalidCategoryName, treeViewCategory.PathSeparator);
            }
            else if (SiblingHasName(e.Node, e.Node.Parent, name))
            {
                message = string.Format(ResourcesMessageBox.mbtErrorCategoryExistThisLevel, name);
            }

            if (message != null)
            {
                MessageBoxes.ShowWarning(message);
                e.Cancel = true;
                return;
            }
            // The trimmed value is written back, so the node keeps it rather than the raw input.
            e.NewValue = name;
        }

        private void treeViewCategory_Edited(object sender, RadTreeViewEventArgs e)
        {
            treeViewCategory.AllowEdit = false;
            MoveCategoryOfDevices(e.Node);
        }

        /// <summary>
        /// True if another node under the given parent (null: the root level) has this name.
        /// </summary>
        private bool SiblingHasName(RadTreeNode node, RadTreeNode parent, string name)
        {
            var siblings = parent == null ? treeViewCategory.Nodes : parent.Nodes;
            // Sibling texts carry counters, so each is stripped before comparing. The node itself
            // is excluded, so keeping its own name is not a clash. The comparison is
            // case-sensitive.
            return siblings.Any(n => n != node && TreeViewHelper.GetCategoryWithoutCounters(n.Text) == name);
        }

        /// <summary>
        /// After a category was renamed or moved, its devices and those of its subcategories take
        /// the new path. The node's Tag still holds the old path.
        /// </summary>
        private void MoveCategoryOfDevices(RadTreeNode node)
        {
            // If the Tag is null or empty, or the path did not change, no device is rewritten, but
            // the counters below are still refreshed.
            var oldPath = node.Tag as string;
            var newPath = _treeViewHelper.GetCategoryFullPathWithoutCounters(node.FullPath);
            if (!string.IsNullOrEmpty(oldPath) && oldPath != newPath)
            {
                foreach (var viewModel in GetDevicesByCategoryWithSubCat(oldPath))
                {
                    // Substring keeps whatever follows the old prefix: with oldPath "A\B" and
                    // newPath "A\C", a device in "A\B\D" becomes "A\C" + "\D" = "A\C\D".
                    viewModel.Category = newPath + viewModel.Category.Substring(oldPath.Length);
                    UpdateSwitchListViewModelInGrid(viewModel);
                }
                _gridHasChanges = true;
            }

            UpdateTreeviewWithCounters(treeViewCategory.Nodes);
            UpdateDefaultCategoryCounters();
            if (treeViewCategory.SelectedNode != null)
            {
                // The selection is reapplied by its current full path, which after a rename or
                // move differs from the old one.
                SelectCategoryInTreeView(treeViewCategory.SelectedNode.FullPath, false);
            }
        }

        #endregion

        #region Drag and drop of categories

        private void treeViewCategory_DragEnding(object sender, RadTreeViewDragCancelEventArgs e)
        {
            // Dropping on the own parent moves nothing; a name may stand only once on each level.
            if (_lockTreeView || e.TargetNode == _categoryDragAndDropParentNode)
            {
                e.Cancel = true;
                return;
            }
            var name = TreeViewHelper.GetCategoryWithoutCounters(e.Node.Text);
            // A null target node means the root level, so the name is checked against the root
            // nodes.
            if (SiblingHasName(e.Node, e.TargetNode, name))
            {
                MessageBoxes.ShowWarning(string.Format(ResourcesMessageBox.mbtErrorCategoryExistThisLevel, name));
                e.Cancel = true;
            }
        }

        private void treeViewCategory_DragEnded(object sender, RadTreeViewDragEventArgs e)
        {
            if (e.TargetNode != null)
            {
                // The target is expanded so that the moved node is visible under it.
                e.TargetNode.Expand();
            }
            MoveCategoryOfDevices(e.Node);
        }

        private void treeViewCategoryDragDropServicesStarted(object sender, EventArgs e)
        {
            // The alarm icon pass walks the tree; it pauses while a category is moved.
            _changingSwitchList = true;
        }

        private void treeViewCategoryDragDropServicesStopped(object sender, EventArgs e)
        {
            _changingSwitchList = false;
            ResetCategoryTreeNodeHighlighting();
        }

        #endregion

        #region Drop devices from the grid onto a category

        private void treeView_DragEnter(object sender, DragEventArgs e)
        {
            // While locked, the category tree takes no drop.
            e.Effect = sender == treeViewCategory && _lockTreeView ? DragDropEffects.None : DragDropEffects.Move;
        }

        private void treeViewCategory_DragLeave(object sender, EventArgs e)
        {
            ResetCategoryTreeNodeHighlighting();
        }

        private void treeViewCategory_DragDrop(object sender, DragEventArgs e)
        {
            ResetCategoryTreeNodeHighlighting();
            // The drop position comes in screen coordinates and must be converted to client
            // coordinates before hit-testing.
            var point = treeViewCategory.PointToClient(new Point(e.X, e.Y));
            var node = treeViewCategory.GetNodeAt(point.X, point.Y);
            if (_lockTreeView || node == null)
            {
                return;
            }
            // The devices take the full path of the node under the cursor, not that of the
            // selected node.
            SetCategoryOfSelectedDevices(_treeViewHelper.GetCategoryFullPathWithoutCounters(node.FullPath));
        }

        private void treeViewDefaultCategory_DragDrop(object sender, DragEventArgs e)
        {
            // Dropped on "unassigned devices" the devices leave their category.
            var point = treeViewDefaultCategory.PointToClient(new Point(e.X, e.Y));
            // A drop on any other node of the default tree changes nothing, and this handler does
            // not check _lockTreeView.
            if (treeViewDefaultCategory.GetNodeAt(point.X, point.Y) == _treeNodeUnassignedDevices)
            {
                SetCategoryOfSelectedDevices(string.Empty);
            }
        }

        /// <summary>
        /// The devices selected in the grid (the dragged rows) get the category.
        /// </summary>
        private void SetCategoryOfSelectedDevices(string category)
        {
            var viewModels = radGridViewMain.GetSelectedViewModelsFromGrid();
            // With an empty selection the method returns before the grid is marked as changed.
            if (viewModels == null || viewModels.Count == 0)
            {
                return;
            }
            // EndUpdate sits in finally, so the grid leaves update mode even if one row update
            // throws.
            radGridViewMain.BeginUpdate();
            try
            {
                foreach (var viewModel in viewModels)
                {
                    viewModel.Category = category;
                    UpdateSwitchListViewModelInGrid(viewModel);
                }
            }
            finally
            {
                radGridViewMain.EndUpdate();
            }
            // The change flag and the counters are updated only after all rows have taken the new
            // category.
            _gridHasChanges = true;
            UpdateTreeviewWithCounters(treeViewCategory.Nodes);
            UpdateDefaultCategoryCounters();
            UpdateLabelNumCheckSwitches();
        }

        #endregion
    }
}
