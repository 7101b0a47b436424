/*
 * Exposes the client's four cached entity collections. Each one is created and registered in the
 * DomainBase dictionary the first time its property is read.
 */
using RalreTra.Common.Interfaces;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Application.Controls
{
    internal class ClientDomain : DomainBase, IClientDomain
    {
        private IEntitySet<Device> _devices;
        private IEntitySet<SwitchlistObject> _switches;
        private IEntitySet<SwitchList> _switchLists;
        private IEntitySet<Category> _categories;

        public IEntitySet<Device> Devices
        {
            get
            {
                // Double-checked locking on this instance. The outer test skips the lock once the
                // set exists. The inner test stops two threads that both saw null from calling
                // RegisterType twice, which would throw because the type key would already be in
                // the dictionary.
                if (_devices == null)
                {
                    lock (this)
                    {
                        if (_devices == null)
                        {
                            // Until this line runs, GetEntitySet and ReinitializeSet for Device
                            // fail, so the property must be read before the set is reinitialized
                            // by type.
                            _devices = RegisterType<Device>();
                        }
                    }
                }
                return _devices;
            }
        }

        public IEntitySet<SwitchlistObject> Switches
        {
            get
            {
                // Uses the same lazy pattern as Devices. The other three properties differ only in
                // entity type and backing field.
                if (_switches == null)
                {
                    lock (this)
                    {
                        if (_switches == null)
                        {
                            _switches = RegisterType<SwitchlistObject>();
                        }
                    }
                }
                return _switches;
            }
        }

        public IEntitySet<SwitchList> SwitchLists
        {
            get
            {
                if (_switchLists == null)
                {
                    lock (this)
                    {
                        if (_switchLists == null)
                        {
                            _switchLists = RegisterType<SwitchList>();
                        }
                    }
                }
                return _switchLists;
            }
        }

        public IEntitySet<Category> Categories {
            get
            {
                if (_categories == null)
                {
                    lock (this)
                    {
                        if (_categories == null)
                        {
                            _categories = RegisterType<Category>();
                        }
                    }
                }
                return _categories;
            }
        }
    }
}
