/*
 * Collects the switches announced by layer 2 discovery into a list with one entry per MAC address,
 * which callers drain through GrabFoundDevices. When the state turns on, OnDataReceived is
 * attached to the discovery manager's layer 2 event, and layer 2 discovery is started if it is not
 * already up. Turning the state off, or disposing, detaches the handler. The event handler and the
 * grab call share the list, and both lock on the instance while they use it.
 */
namespace RalreTra.Common.Listeners
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using RalreTra.Common.Managers;
    using RalreTra.Domain.Domain.SwitchDomain;

    using NLog;

    public class Layer2DeviceListener : DeviceListener, ILayer2DeviceListener
    {
        #region Fields

        private bool _disposed;

        /// <summary>
        /// Holds at most one entry per MAC string. A newer packet replaces an entry, and each grab
        /// empties the list.
        /// </summary>
        private readonly IList<SwitchlistObject> _foundDevices = new List<SwitchlistObject>();

        #endregion

        #region Properties

        private IDiscoveryManager _discoveryManager { get; set; }

        #endregion

        #region Constructors

        public Layer2DeviceListener(IDiscoveryManager discoveryManager, ILogger logger) : base(logger)
        {
            _discoveryManager = discoveryManager;
        }

        #endregion


        /// <summary>
        /// Fetches the found devices and clears them afterwards
        /// </summary>
        /// <param name="matchExpression">
        /// The match Expression is used to determine which devices are selected. For more information, see Linq Expression.
        /// </param>
        /// <returns>
        /// Returns a list of SwitchObject that have been found during the recording of new devices.
        /// </returns>
        public IList<SwitchlistObject> GrabFoundDevices(Func<SwitchlistObject, bool> matchExpression)
        {
            lock (this)
            {
                // ToList copies the matches before Clear runs, so the returned list survives the
                // clearing. Devices that do not match are discarded as well, not kept for a later
                // grab.
                var foundMatches = _foundDevices.Where(matchExpression).ToList();
                _foundDevices.Clear();
                return foundMatches;
            }
        }

        protected override void OnDataReceived(object sender, UdpLifePacketResponseEventArgs e)
        {
            var switchObj = UdpResponse2SwitchObjMapper.ToSwitchObj(e.LifePacket);
            // A null mapping result is skipped without taking the lock.
            if (switchObj == null)
            {
                return;
            }

            lock (this)
            {
                // The key is the mapper's trimmed, uppercased MAC. It carries an ':MC' suffix when
                // MacState is 1, so such an entry does not match the same MAC without the suffix.
                var foundDevice = _foundDevices.FirstOrDefault(s => s.MacAddress == switchObj.MacAddress);
                if (foundDevice == null)
                {
                    _foundDevices.Add(switchObj);
                }
                else
                {
                    // Update the properties
                    _foundDevices.Remove(foundDevice);
                    // Removing the old entry and appending the new object replaces every property
                    // at once and moves the device to the end of the list.
                    _foundDevices.Add(switchObj);
                }
            }
        }

        protected override void DoStateChanged(bool newValue)
        {
            // Any failure while subscribing, unsubscribing or starting discovery is logged and
            // swallowed, so the caller never sees the exception.
            try
            {
                if (newValue)
                {
                    // The handler is attached before discovery is started, so packets from a newly
                    // started discovery reach it. Discovery is started only when Layer2State is
                    // not Up.
                    _discoveryManager.Layer2DataReceived += OnDataReceived;
                    if (_discoveryManager.Layer2State != DiscoveryState.Up)
                    {
                        _discoveryManager.StartLayer2Discovery(_interfaceToListen);
                    }
                }
                else
                {
                    _discoveryManager.Layer2DataReceived -= OnDataReceived;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("[Layer2DeviceListener] Stop/Start Layer2DeviceListener failed!");
                Logger.Error(ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Repeated calls do nothing. The event is detached only when disposing is true, but
            // the instance is marked disposed either way.
            if (!_disposed)
            {
                if (disposing)
                {
                    _discoveryManager.Layer2DataReceived -= OnDataReceived;    
                }
                _disposed = true;
            }
        }
    }
}
