/*
 * Shows a tree list of settings categories beside a tab control and keeps the visible tab in step
 * with the tree's selection. The constructor selects the first entry of each, so both must hold
 * items once InitializeComponent has run. PreviewSelected collapses the tab of the category that
 * SelectedItem reports. Selected then shows and selects the tab whose Name equals the selected
 * category's TabPageName.
 */
using RalreTra.Application.Controls.Model;
using System.Windows.Controls;
using Telerik.Windows;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for ServerSettingsView.xaml
    /// </summary>
    public partial class ServerSettingsView : UserControl
    {
        public ServerSettingsView()
        {
            InitializeComponent();

            SettingsRadTreeListView.SelectedItem = SettingsRadTreeListView.Items[0];
            SettingsTabControl.SelectedItem = SettingsTabControl.Items[0];

            SettingsRadTreeListView.PreviewSelected += SettingsRadTreeListView_PreviewSelected;
            SettingsRadTreeListView.Selected += SettingsRadTreeListView_Selected;
        }

        private void SettingsRadTreeListView_Selected(object sender, RadRoutedEventArgs e)
        {
            SettingsCategoryModel model = SettingsRadTreeListView.SelectedItem as SettingsCategoryModel;
            if (model != null)
            {
                foreach (Telerik.Windows.Controls.RadTabItem tab in SettingsTabControl.Items)
                {
                    // The match is on the tab's Name; if a category has no matching tab, nothing
                    // changes.
                    if (tab.Name == model.TabPageName)
                    {
                        tab.Visibility = System.Windows.Visibility.Visible;
                        tab.IsSelected = true;
                        break;
                    }
                }
            }
        }

        private void SettingsRadTreeListView_PreviewSelected(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            SettingsCategoryModel model = SettingsRadTreeListView.SelectedItem as SettingsCategoryModel;
            if (model != null)
            {
                foreach (Telerik.Windows.Controls.RadTabItem tab in SettingsTabControl.Items)
                {
                    if (tab.Name == model.TabPageName)
                    {
                        tab.Visibility = System.Windows.Visibility.Collapsed;
                        break;
                    }
                }
            }
        }
    }
}
