/*
 * Code-behind for the categorized switch list. It merges shared resources, initializes both switch
 * list view models, and drops or restores the category view model's messenger registrations as the
 * view unloads and reloads. Clicks, focus and drag and drop are not handled here but sent as
 * messenger messages. A category drag begins in PreviewMouseLeftButtonDown, which records a start
 * point, and goes on in PreviewMouseMove; drops on the tree or the general grid become drop
 * messages.
 */
using System;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using NLog;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Helpers.Behaviours.DragDropHelpers;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.TreeListView;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for SwitchListCategoryView
    /// </summary>
    public partial class SwitchListCategoryView
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Set on Unloaded so the next Loaded knows the category view model lost its messenger
        /// registrations and must be initialized again.
        /// </summary>
        private bool categoryViewModelUnregistered;

        /// <summary>
        /// Position relative to the root element at left-button press; PreviewMouseMove measures
        /// drag distance from it.
        /// </summary>
        private Point _dragStart;

        private ViewModelLocator Locator
        {
            get { return ViewModelLocator.Current; }
        }

        public SwitchListCategoryView()
        {
            var dictionary = new ResourceDictionary();
            dictionary.Source = new Uri("/RalreTra.Application.Controls;component/ViewModelResolution.xaml", UriKind.Relative);
            // Merged into the application resources before InitializeComponent so resource lookups
            // in this view's XAML can resolve.
            System.Windows.Application.Current.Resources.MergedDictionaries.Add(dictionary);

            InitializeComponent();

            Locator.SwitchListViewModel.Initialize();
            // Only the category view model is reinitialized on reload; the switch list view model
            // is initialized here only.
            Locator.SwitchListCategoryViewModel.Initialize();

            Loaded += SwitchListCategoryView_Loaded;
            Unloaded += SwitchListCategoryView_Unloaded;
        }

        private void SwitchListCategoryView_Unloaded(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Unregister(Locator.SwitchListCategoryViewModel);
            categoryViewModelUnregistered = true;
        }

        private void SwitchListCategoryView_Loaded(object sender, RoutedEventArgs e)
        {
            if (categoryViewModelUnregistered)
            {
                Locator.SwitchListCategoryViewModel.Initialize();
                categoryViewModelUnregistered = false;
            }
            // Runs on every Loaded, including the first one.
            Locator.StartScheduler();
        }

        private void SwitchList_Click(object sender, MouseButtonEventArgs e)
        {
            // Clicks and focus both send this notification, so either gesture brings the device
            // list to the front.
            Messenger.Default.Send(new NotificationMessage(this, "BringDeviceListToFront"));
        }

        private void SwitchList_GotFocus(object sender, RoutedEventArgs e)
        {
            Messenger.Default.Send(new NotificationMessage(this, "BringDeviceListToFront"));
        }

        /// <summary>
        /// Switches dragged in from the main window's device list, dropped on a common list
        /// (Unassigned Devices leaves their categories).
        /// </summary>
        private void GeneralCategoriesRadGridView_Drop(object sender, DragEventArgs e)
        {
            // Payloads that are not DragDropLocal are ignored. The target's DataContext is null
            // when the original source is not a FrameworkElement.
            var dragged = e.Data.GetData(typeof(DragDropLocal)) as DragDropLocal;
            if (dragged != null)
                Messenger.Default.Send(new GridViewDropMessage { DataContext = (e.OriginalSource as FrameworkElement)?.DataContext, DraggedItem = dragged.GetObject() });
        }

        /// <summary>
        /// A drop on a category row: in its upper quarter before it, in its lower quarter after it,
        /// else inside it.
        /// </summary>
        private void CategoriesRadTreeListView_Drop(object sender, DragEventArgs e)
        {
            var row = ((DependencyObject)e.OriginalSource).ParentOfType<TreeListViewRow>();
            if (row == null)
                return;
            // Pointer height as a fraction of the row. Example: a 40-pixel row dropped at 8 gives
            // 0.2 (Before), at 20 gives 0.5 (Inside), at 35 gives 0.875 (After). Exactly 0.25 or
            // 0.75 counts as Inside. The whole data object is passed on unextracted.
            var y = e.GetPosition(row).Y / row.ActualHeight;
            Messenger.Default.Send(new TreeListViewDropMessage { DraggedItem = e.Data, OriginalSource = row, DropPosition = y < 0.25 ? DropPosition.Before : y > 0.75 ? DropPosition.After : DropPosition.Inside });
        }

        private void CategoriesRadTreeListView_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            _dragStart = e.GetPosition(null);
        }

        /// <summary>
        /// A category row dragged farther than the system's drag distance carries its category
        /// under "DragData".
        /// </summary>
        private void CategoriesRadTreeListView_PreviewMouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only with the left button down over a row once either axis passes the
            // system's minimum drag distance.
            var moved = e.GetPosition(null) - _dragStart;
            var row = ((DependencyObject)e.OriginalSource).ParentOfType<TreeListViewRow>();
            if (e.LeftButton == MouseButtonState.Pressed && row != null
                && (Math.Abs(moved.X) > SystemParameters.MinimumHorizontalDragDistance || Math.Abs(moved.Y) > SystemParameters.MinimumVerticalDragDistance))
            {
                // DoDragDrop does not return until the drop ends, and the category travels as a
                // one-element object array.
                DragDrop.DoDragDrop(row, new DataObject("DragData", new object[] { row.DataContext }), DragDropEffects.Move);
            }
        }
    }
}
