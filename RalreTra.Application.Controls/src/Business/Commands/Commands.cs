/*
 * Keeps the in-memory domain model (Domain.Devices, Domain.Switches, Domain.SwitchLists,
 * Domain.Categories) in step with server-side changes to devices and their category links. Most
 * commands call a facade only when model.CallServer is set, then wire both ends of each local
 * relation (device and switch list, device and switch, device and category). They publish a
 * DomainChangedEvent through Messenger so listeners can refresh. The bulk commands make one server
 * call and then hand each link to Dispatcher with false as the server flag. An int result of 0
 * means nothing was applied.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Enums;
using RalreTra.Domain.Domain.SwitchDomain;
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Business.Commands
{
    /// <summary>
    /// Bulk-adds switches to one switch list as devices; returns 1 rather than the number of
    /// devices created, and returns 0 with no local change when CallServer is false or Entities is
    /// empty.
    /// </summary>
    class InsertDevicesCommand : DomainCommandBase<InsertDevicesCommandModel, int>
    {
        readonly IDiscoveryFacade _discoveryService;

        public InsertDevicesCommand(CommonCommandInjectionBundle commanInjectionBundle, IDiscoveryFacade discoveryService)
            : base(commanInjectionBundle)
        {
            _discoveryService = discoveryService;
        }

        protected override int ExecuteInner(InsertDevicesCommandModel model)
        {
            if (!model.CallServer)
            {
                return 0;
            }

            if (model.Entities.Any())
            {
                // First throws if the switch list is not loaded in Domain, so the target list must
                // be in memory before the server is called.
                var switchList = Domain.SwitchLists.First(sl => sl.Id == model.SwitchListId);

                // The server creates one device per switch id and returns them; each one is wired
                // into the local graph below.
                var devices = _discoveryService.AddSwitchesToDeviceList(model.SwitchListId,
                    model.Entities.Select(s => s.Id).ToArray());

                foreach (var device in devices)
                {
                    Domain.Devices.Add(device);

                    // AllDevices may be unset on a loaded list, so it is created before the first
                    // add.
                    if (switchList.AllDevices == null)
                    {
                        switchList.AllDevices = new List<Device>();
                    }
                    switchList.AllDevices.Add(device);
                    device.SwitchList = switchList;

                    // Each returned device must reference a switch already in Domain.Switches;
                    // First throws otherwise, after earlier devices in the loop were already
                    // added.
                    var switchlistObject = Domain.Switches.First(s => s.Id == device.SwitchId);

                    switchlistObject.Devices.Add(device);
                    device.SwitchlistObject = switchlistObject;
                }

                // One event carries the whole batch of new devices.
                Messenger.Send(new DomainChangedEvent<Device>(DeviceState.Added, devices));
                return 1;
            }
            return 0;
        }

        
    }


    class MoveDevicesToCategoryCommand : DomainCommandBase<MoveDevicesToCategoryCommandModel, int>
    {
        readonly ISwitchListFacade _switchListService;

        public MoveDevicesToCategoryCommand(CommonCommandInjectionBundle commanInjectionBundle, ISwitchListFacade switchListService)
            : base(commanInjectionBundle)
        {
            _switchListService = switchListService;
        }

        protected override int ExecuteInner(MoveDevicesToCategoryCommandModel model)
        {
            var result = 0;

            DeviceToCategory[] devicoToCategories;
            // With CallServer false nothing is done and 0 is returned, because the links only
            // exist once the server creates them.
            if (model.CallServer)
            {
                devicoToCategories = _switchListService.AddDevicesToCategory(model.CategoryId, model.Entities.Select(d => d.Id).ToArray());
            }
            else
            {
                return result;
            }

            foreach (var devicoToCategory in devicoToCategories)
            {
                // The second argument is the server flag (UpdateDeviceToCategoryCommand passes
                // model.CallServer there); false here because AddDevicesToCategory has already
                // stored the links.
                Dispatcher.InsertEntity(devicoToCategory, false);
                // One is counted per returned link regardless of InsertEntity's result, e.g. three
                // links returned gives 3.
                result++;
            }

            return result;
        }
    }

    class DeleteDeviceToCategoryCommand : DeleteEntityCommand<DeviceToCategory>
    {
        readonly ISwitchListFacade _switchListService;

        public DeleteDeviceToCategoryCommand(CommonCommandInjectionBundle commanInjectionBundle, ISwitchListFacade switchListService)
            : base(commanInjectionBundle)
        {
            _switchListService = switchListService;
        }

        protected override int ExecuteInner(DeleteEntityCommandModel<DeviceToCategory> model)
        {
            // Works on the in-domain device, not the link's own Device; an unknown DeviceId
            // returns 0 with no server call and no event.
            var inDomainDevice = Domain.Devices.FirstOrDefault(d => d.Id == model.Entity.DeviceId);

            if (inDomainDevice != null)
            {
                model.Entity.Device = inDomainDevice;

                if (model.CallServer)
                {
                    // The server is told by device, not by link, so the category named in the
                    // model does not narrow what is removed.
                    _switchListService.RemoveDeviceFromCategory(inDomainDevice);
                }

                // Only the first assignment is detached from its category, but Clear below drops
                // every assignment, so the device ends with no category link.
                var device2Category = inDomainDevice.AssignedToCategories.FirstOrDefault();

                if (device2Category != null)
                {
                    var cat = Domain.Categories.FirstOrDefault(c => c.Id == device2Category.CategoryId);

                    if (cat != null)
                    {
                        var devToCat = cat.DevicetoCategories.FirstOrDefault(x => x.DeviceId == inDomainDevice.Id);

                        if (devToCat != null)
                        {
                            cat.DevicetoCategories.Remove(devToCat);
                        }
                    }

                    inDomainDevice.AssignedToCategories.Clear();
                }

                // The event carries the model's link, which now points at the in-domain device.
                Messenger.Send(new DomainChangedEvent<DeviceToCategory>(DeviceState.Deleted, model.Entity));
                return 1;
            }
            return 0;
        }
    }

    class InsertDeviceCommand : InsertEntityCommand<Device>
    {
        readonly IDiscoveryFacade _discoveryService;

        public InsertDeviceCommand(CommonCommandInjectionBundle commanInjectionBundle, IDiscoveryFacade discoveryService)
            : base(commanInjectionBundle)
        {
            _discoveryService = discoveryService;
        }

        protected override int ExecuteInner(InsertEntityCommandModel<Device> model)
        {
            if (model.Entity == null)
            {
                return 0;
            }

            // A switch missing locally is fetched from the server and cached in Domain.Switches
            // even when the method later returns 0 for an unknown switch list.
            var inDomainSwitch = Domain.Switches.FirstOrDefault(s => s.Id == model.Entity.SwitchId);

            if (inDomainSwitch == null)
            {
                inDomainSwitch = _discoveryService.GetSwitchById(model.Entity.SwitchId);
                Domain.Switches.Add(inDomainSwitch);
            }

            var switchList = Domain.SwitchLists.FirstOrDefault(sl => sl.Id == model.Entity.SwitchListId);

            // The target switch list must already be loaded; otherwise nothing is added and the
            // server is not asked to create the device.
            if (switchList == null)
            {
                return 0;
            }

            if (model.CallServer)
            {
                var device = _discoveryService.AddSwitchToDeviceList(model.Entity.SwitchId, model.Entity.SwitchListId);

                // Copying the server-assigned id onto the entity makes the duplicate checks below
                // compare against the real id.
                model.Entity.Id = device.Id;
            }

            model.Entity.SwitchList = switchList;
            model.Entity.SwitchlistObject = inDomainSwitch;

            // Each collection is checked by Id before adding, so running the command again for the
            // same device creates no duplicates; an existing instance with that id is kept rather
            // than replaced.
            if (Domain.Devices.All(d => d.Id != model.Entity.Id))
            {
                Domain.Devices.Add(model.Entity);
            }

            if (switchList.AllDevices == null)
            {
                switchList.AllDevices = new List<Device>();
            }

            if (switchList.AllDevices.All(d => d.Id != model.Entity.Id))
            {
                switchList.AllDevices.Add(model.Entity);
                model.Entity.SwitchList = switchList;
            }

            if (inDomainSwitch.Devices.All(d => d.Id != model.Entity.Id))
            {
                inDomainSwitch.Devices.Add(model.Entity);
                model.Entity.SwitchlistObject = inDomainSwitch;
            }


            // The event is sent and 1 returned even when the device was already present in every
            // collection.
            Messenger.Send(new DomainChangedEvent<Device>(DeviceState.Added, model.Entity));

            return 1;
        }
    }

    class InsertDeviceToCategoryCommand : InsertEntityCommand<DeviceToCategory>
    {
        readonly ISwitchListFacade _switchListService;

        public InsertDeviceToCategoryCommand(CommonCommandInjectionBundle commanInjectionBundle, ISwitchListFacade switchListService)
            : base(commanInjectionBundle)
        {
            _switchListService = switchListService;
        }

        protected override int ExecuteInner(InsertEntityCommandModel<DeviceToCategory> model)
        {
            // Any exception, from the server call or the local updates, is logged and turned into
            // 0; local changes made before the failure stay in place.
            try
            {

                if (model.CallServer)
                {
                    // The server is called before the device is looked up, so a device not loaded
                    // locally still gets the server-side link while the method returns 0.
                    _switchListService.AddDeviceToCategory(model.Entity);
                }

                var inDomainDevice = Domain.Devices.FirstOrDefault(d => d.Id == model.Entity.DeviceId);

                if (inDomainDevice != null)
                {
                    var inDomainCategory = Domain.Categories.FirstOrDefault(c => c.Id == model.Entity.CategoryId);

                    // A device keeps a single category link: an existing one is removed from its
                    // category, cleared from the device and announced as Deleted before the new
                    // link is added.
                    var device2Category = inDomainDevice.AssignedToCategories.FirstOrDefault();

                    if (device2Category != null)
                    {
                        device2Category.Device = inDomainDevice;

                        var cat = Domain.Categories.FirstOrDefault(c => c.Id == device2Category.CategoryId);

                        if (cat != null)
                        {
                            var devToCat = cat.DevicetoCategories.FirstOrDefault(x => x.DeviceId == inDomainDevice.Id);

                            if (devToCat != null)
                            {
                                cat.DevicetoCategories.Remove(devToCat);
                            }
                        }

                        inDomainDevice.AssignedToCategories.Clear();

                        Messenger.Send(new DomainChangedEvent<DeviceToCategory>(DeviceState.Deleted, device2Category));
                    }

                    inDomainDevice.AssignedToCategories.Add(model.Entity);
                    model.Entity.Device = inDomainDevice;

                    // If the category is not loaded, the link is still attached to the device but
                    // to no category.
                    if (inDomainCategory != null)
                    {
                        inDomainCategory.DevicetoCategories.Add(model.Entity);
                        model.Entity.Category = inDomainCategory;
                    }

                    Messenger.Send(new DomainChangedEvent<DeviceToCategory>(DeviceState.Added, model.Entity));

                    return 1;
                }

                return 0;
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                return 0;
            }
        }
    }

    class RemoveDevicesFromCategoryCommand : DomainCommandBase<RemoveDevicesFromCategoryCommandModel, int>
    {
        readonly ISwitchListFacade _switchListService;

        public RemoveDevicesFromCategoryCommand(CommonCommandInjectionBundle commanInjectionBundle, ISwitchListFacade switchListService)
            : base(commanInjectionBundle)
        {
            _switchListService = switchListService;
        }

        protected override int ExecuteInner(RemoveDevicesFromCategoryCommandModel model)
        {
            var result = 0;
            if (model.CallServer)
            {
                // One server call covers all devices; the local removal follows link by link.
                _switchListService.RemoveDevicesFromCategory(model.Entities.Select(d=>d.Id).ToArray());
            }
            foreach (var device in model.Entities)
            {
                // ToList takes a snapshot so the loop survives deletes that change
                // AssignedToCategories during enumeration; false keeps each delete from calling
                // the server again.
                foreach (var d2C in device.AssignedToCategories.ToList())
                {
                    // The result sums what DeleteEntity returns, e.g. two devices with one link
                    // each normally give 2.
                    result += Dispatcher.DeleteEntity(d2C, false);
                }
            }

            return result;
        }
    }

    class UpdateDeviceCommand : UpdateEntityCommand<Device>
    {
        public UpdateDeviceCommand(CommonCommandInjectionBundle commanInjectionBundle) : base(commanInjectionBundle)
        {
        }

        protected override int ExecuteInner(UpdateEntityCommandModel<Device> model)
        {
            return 0;
        }
    }

    class UpdateDeviceToCategoryCommand : UpdateEntityCommand<DeviceToCategory>
    {
        public UpdateDeviceToCategoryCommand(CommonCommandInjectionBundle commanInjectionBundle) : base(commanInjectionBundle)
        {
        }

        protected override int ExecuteInner(UpdateEntityCommandModel<DeviceToCategory> model)
        {
            // Updating a link is carried out as an insert through the dispatcher, with the model's
            // server flag passed on.
            return Dispatcher.InsertEntity(model.Entity, model.CallServer);
        }
    }
}
