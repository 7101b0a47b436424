using System;
using System.Collections.ObjectModel;
using System.Linq;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Domain.Domain.Base;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Enums;
using RalreTra.Common.Interfaces;
using Quartz;

namespace RalreTra.Application.Controls.ViewModel
{
    /// <summary>
    /// The SwitchListViewModel is responsible for handling and maintaining the related switches in one category.
    /// </summary>
    public class SwitchListViewModel : BaseViewModel
    {
        /// <summary>
        /// Static, so every instance of this view model serialises its list changes on one lock.
        /// </summary>
        private static object _switchtesLocker = new object();


        private ObservableCollection<SwitchlistObject> _switches;
        /// <summary>
        /// The instance is replaced on each category change, so bindings must listen to the
        /// property change and not to one collection instance.
        /// </summary>
        public ObservableCollection<SwitchlistObject> Switches
        {
            get => _switches;
            set => Set(() => Switches, ref _switches, value);
        }
        private int _categoryId;
        public int CategoryId
        {
            get => _categoryId;
            set => Set(() => CategoryId, ref _categoryId, value);
        }

        private ObservableCollection<SwitchlistObject> _selectedSwitches;
        public ObservableCollection<SwitchlistObject> SelectedSwitches
        {
            get => _selectedSwitches;
            set => Set(() => SelectedSwitches, ref _selectedSwitches, value);
        }


        private readonly ISwitchListFacade _switchListFacade;
        private readonly IScheduler _scheduler;

        public SwitchListViewModel(CommonServicesBundle commonServices, ISwitchListFacade switchListFacade, IScheduler scheduler)
            : base(commonServices)
        {
            _switchListFacade = switchListFacade;
            _scheduler = scheduler;
            Switches = new ObservableCollection<SwitchlistObject>();
            SelectedSwitches = new ObservableCollection<SwitchlistObject>();
        }

        public override void Initialize()
        {
            base.Initialize();
            InitSubscribtions();
        }

        private void InitSubscribtions()
        {
            Messenger.Default.Register<SelectedCategoryChangedMessage>(this, (e) =>
            {
                lock (_switchtesLocker)
                {
                    // The collection from the message is taken over by reference, not copied, so
                    // later adds and removes here also change the list the sender holds.
                    Switches = e.SwitchesInCurrentlySelectedCategory;

                    //categoryid -1 is the collection of switches which are not assigned to any category
                    SelectedSwitches.Clear();

                    CategoryId = e.SelectedCategoryId;
                }
            });

            Messenger.Default.Register<DomainChangedEvent<SwitchlistObject>>(this, (e) =>
            {
                OnSwitchlistObjectChanged(e);

            });

            Messenger.Default.Register<DomainChangedEvent<DeviceToCategory>>(this, (e) =>
            {
                OnDeviceToCategoryChanged(e);

            });

            Messenger.Default.Register<DomainChangedEvent<Device>>(this, (e) =>
            {
                OnDeviceChanged(e);
            });
        }

        private void OnDeviceChanged(DomainChangedEvent<Device> e)
        {
            if (!Dispatcher.CheckAccess())
            {
                // Invoke blocks the raising thread until the UI thread has applied the change,
                // because the ObservableCollection is bound to the view and must be changed there.
                Dispatcher.Invoke(() => OnDeviceChanged(e));
                return;
            }

            switch (e.ChangeType)
            {
                case DeviceState.Add: 
                    DoAddDevice(e.Entities);
                    break;

                case DeviceState.Remove: 
                    DoRemoveDevice(e.Entities);
                    break;
            }
        }

        private void DoRemoveDevice(Device[] entities)
        {
            lock (_switchtesLocker)
            {
                foreach (var device in entities)
                {
                    // is the relevant switch list affected by the change event? if not, ignore the change event.
                    if (device.SwitchListId == ApplicationState.CurrentDeviceListId)
                    {
                        var switchObject = Switches.FirstOrDefault(s => s.Id == device.SwitchId);
                        if (switchObject != null)
                        {
                            // Only the first matching switch is removed; duplicates with the same
                            // Id would stay.
                            Switches.Remove(switchObject);
                        }
                    }
                }
            }
        }

        private void DoAddDevice(Device[] entities)
        {
            lock (_switchtesLocker)
            {
                foreach (var device in entities)
                {
                    // is the relevant switch list affected by the change event? if not, ignore the change event.
                    if (device.SwitchListId == ApplicationState.CurrentDeviceListId)
                    {
                        // Only the unassigned list (-1) or no chosen category (0) takes new
                        // devices directly; other categories learn of them through
                        // DeviceToCategory events.
                        if (CategoryId == -1 || CategoryId == 0)
                        {
                            // add new item only if it's not yet part of the device list, e.g. added by this application instance            
                            if (Switches.All(s => s.Id != device.SwitchId))
                            {
                                Switches.Add(device.SwitchlistObject);
                            }
                        }
                        //else - category change events are handled by OnDeviceToCategoryChanged
                    }
                }
            }
        }

        private void OnDeviceToCategoryChanged(DomainChangedEvent<DeviceToCategory> e)
        {
            if (!Dispatcher.CheckAccess())
            {
                Dispatcher.Invoke(() => OnDeviceToCategoryChanged(e));
                return;
            }

            switch (e.ChangeType)
            {
                case DeviceState.Add:
                    DoAddDevicesToCategory(e.Entities);
                    break;

                case DeviceState.Remove:
                    DoRemoveDevicesFromCategory(e.Entities);
                    break;
            }
        }

        /// <summary>
        /// This method is called when devices are removed from the device ACTIVE list (categoryId == -2)
        /// Don't let this confuse you. This is not about devices being removed from categories. This is
        /// about devices which must logically be removed from the "ACTIVE" device list. The operation is
        /// handled as device category change.
        /// </summary>        
        private void DoRemoveDevicesFromCategory(DeviceToCategory[] entities)
        {
            lock (_switchtesLocker)
            {
                foreach (var deviceToCategory in entities)
                {
                    // A link removed from the shown category drops the switch; while the
                    // unassigned list (-1) is shown, the device's switch is added back there.
                    if (deviceToCategory.CategoryId == CategoryId)
                    {
                        var switchObject = Switches.FirstOrDefault(s => s.Devices.Any(d => d.Id == deviceToCategory.DeviceId));
                        if (switchObject != null)
                        {
                            Switches.Remove(switchObject);
                        }
                        continue;
                    }
                    if (CategoryId == -1)
                    {
                        var switchObject = Switches.FirstOrDefault(s => s.Devices.Any(d => d.Id == deviceToCategory.DeviceId));
                        if (switchObject == null)
                        {
                            // First throws when the device is missing from
                            // ApplicationState.Domain.Devices, so the domain must already hold it
                            // when this event arrives.
                            var device = ApplicationState.Domain.Devices.First(d => d.Id == deviceToCategory.DeviceId);
                            Switches.Add(device.SwitchlistObject);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// This method is called when devices are added to the device ACTIVE list (categoryId == -2)
        /// Don't let this confuse you. This is not about devices being added to categories. This is
        /// about devices which must logically be added to the "ACTIVE" device list. The operation is
        /// handled as device category change.
        /// </summary>        
        private void DoAddDevicesToCategory(DeviceToCategory[] entities)
        {
            lock (_switchtesLocker)
            {
                foreach (var deviceToCategory in entities)
                {
                    // A link into the shown category adds the switch if the device is known; while
                    // the unassigned list (-1) is shown, the now-assigned switch leaves it.
                    if (deviceToCategory.CategoryId == CategoryId)
                    {
                        // add new item only if it's not yet part of the device list, e.g. added by this application instance
                        var device = ApplicationState.Domain.Devices.FirstOrDefault(d => d.Id == deviceToCategory.DeviceId);
                        if (device != null && Switches.All(s => s.Id != device.SwitchId))
                        {
                            Switches.Add(device.SwitchlistObject);
                        }

                        continue;
                    }
                    if (CategoryId == -1)
                    {
                        var switchToRemove = Switches.FirstOrDefault(s => s.Devices.Any(d => d.Id == deviceToCategory.DeviceId));
                        if (switchToRemove != null)
                        {
                            if (SelectedSwitches.Any(s => s.Id == switchToRemove.Id))
                            {
                                // Clears the selection first so no selected item points to a
                                // switch no longer in the list.
                                SelectedSwitches.Remove(switchToRemove);
                            }

                            Switches.Remove(switchToRemove);
                        }
                    }
                }
            }
        }

        private void OnSwitchlistObjectChanged(DomainChangedEvent<SwitchlistObject> e)
        {
            if (!Dispatcher.CheckAccess())
            {
                // Unlike the other handlers this one queues the call with BeginInvoke, so the
                // sender does not wait and the update runs later on the UI thread.
                Dispatcher.BeginInvoke(new Action(() => OnSwitchlistObjectChanged(e)));
                return;
            }

            lock (_switchtesLocker)
            {
                foreach (var switchObject in e.Entities)
                {
                    var existingItem = Switches.FirstOrDefault(s => s.Id == switchObject.Id);

                    switch (e.ChangeType)
                    {
                        case DeviceState.Update:
                            if (existingItem == null) break;
                            // this copies all items in listbox item instance. (similar to what a mapper could do)
                            // quick and dirty workaround entities raising property changed to avoid recalculating the switch state after changes on it, e.g. after activating its services.
                            switchObject.Devices = existingItem.Devices;
                            switchObject.Check = existingItem.Check;
                            switchObject.Category = existingItem.Category;
                            switchObject.MaintenanceMode = existingItem.MaintenanceMode;
                            switchObject.FirmwareUpdateStatus = existingItem.FirmwareUpdateStatus;
                            switchObject.FirmwareUpdateRunning = existingItem.FirmwareUpdateRunning;
                            switchObject.ActionSuccess = existingItem.ActionSuccess;

                            try
                            {
                                // Maps onto the existing instance so the list keeps the same
                                // object and its bindings; a failure is logged and leaves it
                                // partly updated.
                                AutoMapper.Mapper.Map(switchObject, existingItem);
                            }
                            catch (Exception exception)
                            {
                                Logger.Error("[RalreTra.Application.Controls.ViewModel.SwitchListViewModel] Map SwitchlistObject to SwitchlistObject failed!");
                                // Logs each exception in the InnerException chain, outermost
                                // first.
                                for (var e1 = exception; e1 != null; e1 = e1.InnerException)
                                {
                                    Logger.Error(e1);
                                }
                            }

                            break;

                        case DeviceState.Add:
                            if (existingItem == null)
                            {
                                existingItem = switchObject;
                                Switches.Add(existingItem);
                            }
                            break;

                        case DeviceState.Remove:
                            if (existingItem != null)
                            {
                                Switches.Remove(existingItem);
                            }
                            break;
                    }
                }
            }
        }
    }
}
