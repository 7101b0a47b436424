/*
 * Abstract listener base that tracks an active flag and raises a state change only when Start or
 * Stop actually flips it. Start also records the network device to listen on, which subclasses can
 * read.
 */
using System;

using NLog;

using RalreTra.Controller.Classes;

namespace RalreTra.Common.Listeners
{
    public abstract class DeviceListener : AbstractDeviceListener, IDeviceListener, IDisposable
    {
        private bool _isActive;
        protected NetworkDevice _interfaceToListen;
        public DeviceListener(ILogger logger) : base(logger)
        {

        }

        #region Public methods

        public bool IsActive
        {
            get { return _isActive; }
        }

        public void Start(NetworkDevice interfaceToListen)
        {
            // The device is replaced on every call, even when the listener is already active, so a
            // repeated Start switches the device without raising a state change.
            _interfaceToListen = interfaceToListen;
            Logger.Info("[DeviceListener] {0} Start: {1}", this.GetType().Name, DateTime.Now);

            if (!_isActive)
            {
                _isActive = true;
                this.DoStateChanged(_isActive);

                Logger.Info("{0} Started", GetType().Name);
            }
        }

        public void Stop()
        {
            if (_isActive)
            {
                _isActive = false;
                this.DoStateChanged(_isActive);

                Logger.Info("{0} Stopped", GetType().Name);
            }
        }

        #endregion

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~DeviceListener()
        {
            Dispose(false);
        }
    }
}
