using System;
using System.Windows;
using System.Windows.Input;
using GalaSoft.MvvmLight.Messaging;
using NLog;
using Telerik.Windows.Controls;

namespace RalreTra.Application.Controls.View
{
    /// <summary>
    /// Interaction logic for SwitchListCategoryView
    /// </summary>
    public partial class SwitchListCategoryView
    {
        private static readonly Logger Logger = LogManager.GetCurrentClassLogger();

        private ViewModelLocator Locator
        {
            get { return ViewModelLocator.Current; }
        }

        /// <summary>
        /// Merges the view model resolution dictionary into application resources before
        /// InitializeComponent so XAML lookups against it succeed.
        /// </summary>
        public SwitchListCategoryView()
        {
            var dictionary = new ResourceDictionary();
            dictionary.Source = new Uri("/RalreTra.Application.Controls;component/ViewModelResolution.xaml", UriKind.Relative);
            // Each construction adds another copy of the dictionary to the merged dictionaries.
            System.Windows.Application.Current.Resources.MergedDictionaries.Add(dictionary);

            InitializeComponent();

            // Both view models are initialized in the constructor, once per view instance, not on
            // Loaded.
            Locator.SwitchListViewModel.Initialize();
            Locator.SwitchListCategoryViewModel.Initialize();

            Loaded += SwitchListCategoryView_Loaded;
            Unloaded += SwitchListCategoryView_Unloaded;
        }

        private void SwitchListCategoryView_Unloaded(object sender, RoutedEventArgs e)
        {
            // Unloading drops every messenger registration of the category view model, so it
            // receives no messages until re-registered.
            Messenger.Default.Unregister(Locator.SwitchListCategoryViewModel);
        }

        private void SwitchListCategoryView_Loaded(object sender, RoutedEventArgs e)
        {
            Locator.StartScheduler();
        }

        private void SwitchList_Click(object sender, MouseButtonEventArgs e)
        {
            Messenger.Default.Send(new NotificationMessage(this, "BringDeviceListToFront"));
        }

        private void SwitchList_GotFocus(object sender, RoutedEventArgs e)
        {
            // Focus on either grid asks, by message, for the device list to be brought to the
            // front.
            Messenger.Default.Send(new NotificationMessage(this, "BringDeviceListToFront"));
        }
    }
}
