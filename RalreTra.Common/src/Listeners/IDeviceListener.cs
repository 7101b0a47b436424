/*
 * Listeners start on a network device, stop, report IsActive, and are disposable; the layer 2
 * variant also hands back found devices.
 */
using System;
using System.Collections.Generic;
using RalreTra.Controller.Classes;
using RalreTra.Domain.Domain.SwitchDomain;

namespace RalreTra.Common.Listeners
{
    public interface IDeviceListener : IDisposable
    {
        bool IsActive { get; }

        void Start(NetworkDevice interfaceToListen);

        void Stop();
    }

    public interface ILayer2DeviceListener : IDeviceListener 
    {
        /// <summary>
        /// The caller's predicate decides which found devices are returned.
        /// </summary>
        IList<SwitchlistObject> GrabFoundDevices(Func<SwitchlistObject, bool> matchExpression);
    }
}
