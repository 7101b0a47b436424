/*
 * Runs device discovery with two background tasks. One task listens for life packets through a UDP
 * client and forwards each packet to subscribers of Layer2DataReceived. The other task sends a
 * broadcast at intervals and publishes Sending, Waiting and Finished states through the messenger.
 * Starting, stopping, settings changes and event subscription share one static lock. Removing the
 * last subscriber stops discovery and then the listener, and saved settings restart whichever
 * parts were running so the new UDP values take effect.
 */
using System;
using System.Configuration;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

using NLog;

using GalaSoft.MvvmLight.Messaging;

using RalreTra.Controller.Net;
using RalreTra.Common.Exceptions;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Enums;
using RalreTra.Controller.Configuration;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Common.Messaging;
using RalreTra.Common.Managers;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Common.Messaging.Settings;

namespace RalreTra.Common.Managers
{
    public class DiscoveryManager : IDiscoveryManager, IDisposable
    {
        /// <summary>
        /// Static, so every instance shares this one lock.
        /// </summary>
        private static readonly object SyncRoot = new object();
        private readonly ILogger _logger;
        private NscmUDPClient _nscmUDPClient;
        private Task _nscmUDPClientListenerTask;
        private CancellationTokenSource _nscmUDPClientCancellationTokenSource;
        /// <summary>
        /// Volatile because the loop task reads these while StopLayer2Discovery writes them from
        /// another thread.
        /// </summary>
        private volatile CancellationTokenSource _layer2DiscoveryCancellationTokenSource;
        private volatile Task _layer2DiscoveryTask;
        /// <summary>
        /// Backing delegate for the custom event; when it is null there are no subscribers, and the
        /// stop paths use that to shut the listener down.
        /// </summary>
        private EventHandler<UdpLifePacketResponseEventArgs> _layer2DataReceived;
        private UdpSettings _udpSettings;
        private GeneralSettings _generalSettings;

        private NetworkDevice _interfaceToListen;
        /// <summary>
        /// These two flags record which parts OnSettingsSaved must restart.
        /// </summary>
        private bool _listenerRunning;
        private bool _discoveryRunning;
        private bool _disposed = false;

        public DiscoveryManager(ILogger logger, UdpSettings settings, GeneralSettings generalSettings)
        {
            _logger = logger;
            _udpSettings = settings;
            _generalSettings = generalSettings;

            // The client is created here so GetDeviceState works before any listener has started.
            InitializeUDPClient();
            Messenger.Default.Register<SettingsSavedMessage>(this, OnSettingsSaved, false);

            _listenerRunning = false;
            _discoveryRunning = false;
            _layer2DiscoveryTask = null;

            _logger.Info("[DiscoveryManager] DiscoveryManager created");
        }

        #region EventHandlers

        /// <summary>
        /// Each stop must come before its start. StartListenerUnsafe returns early while the old
        /// task and token source exist, and StartLayer2Discovery skips its work while Layer2State
        /// is still Up. The nested lock inside StartLayer2Discovery is re-entered by the same
        /// thread.
        /// </summary>
        private void OnSettingsSaved(SettingsSavedMessage e)
        {
            lock (SyncRoot)
            {
                _udpSettings = e.UdpSettings;
                _generalSettings = e.GeneralSettings;
                _logger.Info($"[DiscoveryManager] Settings changed.");
                if (_listenerRunning)
                {
                    StopNscmUDPListener();
                    StartListenerUnsafe();
                }
                if (_discoveryRunning)
                {
                    StopLayer2Discovery();
                    StartLayer2Discovery(_interfaceToListen);
                }
            }
        }

        #endregion
        #region initialization

        /// <summary>
        /// With no UDP settings, fixed values apply: a 1000 ms request interval, 2 retries, a 3000
        /// ms timeout and IPv4. Otherwise the operation deadline is the configured timeout added to
        /// the time of creation.
        /// </summary>
        private void InitializeUDPClient()
        {
            if (_udpSettings == null)
            {
                _nscmUDPClient = new NscmUDPClient(NscmUDPClient.defaultOperationDeadLine, TimeSpan.FromMilliseconds(1000), 2, TimeSpan.FromMilliseconds(3000), Internet_Protocol_Version_Values.IPv4);
            }
            else
            {
                _nscmUDPClient = new NscmUDPClient(DateTime.Now.Add(_udpSettings.UDPOperationTimeout), _udpSettings.UDPRequestsInterval, _udpSettings.UDPRetriesCount, _udpSettings.UDPTimeout, _generalSettings.InternetProtocolVersion);
            }
            _nscmUDPClient.DataReceived -= NscmUDPClient_OnDataReceived;
            _nscmUDPClient.DataReceived += NscmUDPClient_OnDataReceived;
        }

        #endregion
        #region public methods

        public DiscoveryState Layer2State { get; private set; }
        public DiscoveryManagerState DiscoveryManagerState { get; private set; }

        public void StartLayer2Discovery(NetworkDevice interfaceToListen)
        {
            // Without an interface, the setting "DiscoveryInterfaceAddress" names the address to
            // listen on and broadcast from; without that too, every interface is used.
            string settingsAddress = ConfigurationManager.AppSettings["DiscoveryInterfaceAddress"];
            _interfaceToListen = interfaceToListen ?? (string.IsNullOrEmpty(settingsAddress) ? null : new NetworkDevice { IPAddress = settingsAddress });
            // This check runs before any lock or state change, so a zero interval leaves
            // everything stopped.
            if (_udpSettings.BroadcastInterval.TotalMilliseconds <= 0.0)
            {
                throw new DiscoveryException("[DiscoveryManager] Broadcast interval is not set.");
            }

            // Double-checked: the outer test avoids the lock in the common case, and the inner
            // test stops two callers from both starting tasks.
            if (Layer2State != DiscoveryState.Up)
            {
                lock (SyncRoot)
                {
                    if (Layer2State != DiscoveryState.Up)
                    {
                        // If a listener already exists, this call returns early and the running
                        // listener is reused.
                        StartListenerUnsafe();

                        _discoveryRunning = true;

                        StartLayer2BroadcastUnsafe();

                        _logger.Info("[DiscoveryManager] Discovery Layer2 started");
                    }
                }
            }
        }

        /// <summary>
        /// Converts the settings into the client's units. For example, a UDPTimeout of 3 s becomes
        /// 3000, and the deadline is the current time plus UDPOperationTimeout.
        /// </summary>
        public UDP_Response_State GetDeviceState(IPAddress ipAddress)
        {
            int timeout = (int)_udpSettings.UDPTimeout.TotalMilliseconds;
            uint numRetries = _udpSettings.UDPRetriesCount;
            int UDPrequestIntervalMilliseconds = (int)_udpSettings.UDPRequestsInterval.TotalMilliseconds;
            DateTime managmentProgressIDeadline = DateTime.Now.Add(_udpSettings.UDPOperationTimeout);

            return _nscmUDPClient.GetState(ipAddress, timeout, (int)numRetries, UDPrequestIntervalMilliseconds, managmentProgressIDeadline);
        }

        #endregion
        #region private methods

        /// <summary>
        /// "Unsafe" because the callers must hold SyncRoot. Both callers do. A second call does
        /// nothing until StopNscmUDPListener clears both fields.
        /// </summary>
        private void StartListenerUnsafe()
        {
            try
            {
                if (_nscmUDPClientCancellationTokenSource != null || _nscmUDPClientListenerTask != null)
                {
                    return;
                }
                _nscmUDPClientCancellationTokenSource = new CancellationTokenSource();
                _nscmUDPClientListenerTask = Task.Factory.StartNew(() =>
                {
                    // Gives the pool thread running the listener a fixed named identity.
                    System.Threading.Thread.CurrentPrincipal = new System.Security.Principal.GenericPrincipal(new System.Security.Principal.GenericIdentity("System.DiscoveryManager"), null);

                    // The client is rebuilt on every listener start, so the current settings and a
                    // fresh deadline apply.
                    InitializeUDPClient();
                    var task = _nscmUDPClient.StartListenerLifePakets(_nscmUDPClientCancellationTokenSource, _interfaceToListen);
                    // This flag is set inside the task, so it only becomes true once the task has
                    // reached this point.
                    _listenerRunning = true;

                    // Blocking here keeps the outer task alive until listening ends, so
                    // StopNscmUDPListener's Wait returns only after the cancellation has taken
                    // effect.
                    task.Wait();
                });

                _logger.Info("[DiscoveryManager] Broadcast UDP listener started");
            }
            catch (Exception ex)
            {
                // Only errors raised while creating the task reach this handler. Errors inside the
                // task surface later, at Wait.
                _logger.Error("[DiscoveryManager]StartDiscover failed. Message: {0}, StackTrace: {1}", ex.Message, ex.StackTrace);
                StopLayer2Discovery();
            }
        }

        private void NscmUDPClient_OnDataReceived(UDP_Response_Life_Packet response)
        {
            // Runs for each received life packet; with no subscribers, the packet is dropped.
            _layer2DataReceived?.Invoke(this, new UdpLifePacketResponseEventArgs(response));
        }

        #endregion
        #region Layer2 Discovery

        /// <summary>
        /// Layer2State is set to Up before the task starts, so the loop's first condition check
        /// succeeds. The finally block sets it back to Down whether the loop ends by cancellation
        /// or by an exception.
        /// </summary>
        private void StartLayer2BroadcastUnsafe()
        {
            if (_layer2DiscoveryCancellationTokenSource == null)
            {
                _layer2DiscoveryCancellationTokenSource = new CancellationTokenSource();
                Layer2State = DiscoveryState.Up;
                _layer2DiscoveryTask = Task.Factory.StartNew(() =>
                {
                    try
                    {
                        DoLayer2Discovery();
                    }
                    finally
                    {
                        Layer2State = DiscoveryState.Down;
                    }
                });
            }
        }

        /// <summary>
        /// This method takes no lock of its own. It publishes Stopping, cancels, waits, disposes
        /// and publishes Stopped, and then nulls the fields so a later start creates fresh ones.
        /// </summary>
        public void StopLayer2Discovery()
        {
            if (_layer2DiscoveryTask != null)
            {
                DiscoveryManagerState = DiscoveryManagerState.Stopping;
                Messenger.Default.Send(new DiscoveryManagerStateChangedMessage(this, DiscoveryManagerState));
                _layer2DiscoveryCancellationTokenSource.Cancel();
                // A loop failure arrives here wrapped in AggregateException; it was already logged
                // by the loop, so cleanup continues.
                try
                {
                    _layer2DiscoveryTask.Wait();
                }
                catch (AggregateException ex)
                {
                    _logger.Error(ex, "[DiscoveryManager] Layer2 discovery task ended with an error");
                }
                _layer2DiscoveryCancellationTokenSource.Dispose();
                _layer2DiscoveryTask.Dispose();
                DiscoveryManagerState = DiscoveryManagerState.Stopped;
                Messenger.Default.Send(new DiscoveryManagerStateChangedMessage(this, DiscoveryManagerState));
                _layer2DiscoveryCancellationTokenSource = null;
                _layer2DiscoveryTask = null;
                _discoveryRunning = false;
            }
            // This line is logged even when no discovery task was running.
            _logger.Info("[DiscoveryManager] Discovery Layer2 stopped");
            //stop nscmUDPClient because event handler is no longer needed, as discovery is no longer running
            if (_layer2DataReceived == null)
            {
                // If nothing is subscribed, the listener has no consumer, so it is stopped too.
                StopNscmUDPListener();
            }
        }

        /// <summary>
        /// This method cancels the listener, waits for it, disposes it and clears the fields. When
        /// nothing is running it only logs, so repeated calls are harmless.
        /// </summary>
        public void StopNscmUDPListener()
        {
            if (_nscmUDPClientListenerTask != null)
            {
                _nscmUDPClientCancellationTokenSource.Cancel();
                _nscmUDPClientListenerTask.Wait();
                _nscmUDPClientCancellationTokenSource.Dispose();
                _nscmUDPClientListenerTask.Dispose();
                _nscmUDPClientCancellationTokenSource = null;
                _nscmUDPClientListenerTask = null;
                _listenerRunning = false;
            }
            _logger.Info("[DiscoveryManager] Broadcast UDP listener stopped");
        }

        public SwitchlistObject TryFindSwitchByIp(IPAddress ipAddress)
        {
            // The result is null when GetDeviceState returns null.
            SwitchlistObject result = null;

            var r = GetDeviceState(ipAddress);

            if (r != null)
            {
                result = new SwitchlistObject(ipAddress);
                UdpResponse2SwitchObjMapper.MapStateResponseToSwitchObj(r, result);
            }

            return result;
        }

        public event EventHandler<UdpLifePacketResponseEventArgs> Layer2DataReceived
        {
            add
            {
                lock (SyncRoot)
                {
                    // Removing the handler before adding it means a handler subscribed twice ends
                    // up registered once.
                    if (_layer2DataReceived != null && value != null)
                    {
                        _layer2DataReceived -= value;
                    }
                    _layer2DataReceived += value;
                }
            }
            remove
            {
                lock (SyncRoot)
                {
                    if (_layer2DataReceived != null)
                    {
                        _layer2DataReceived -= value;
                    }

                    //stop discovery if no EventHandler remains
                    if (_layer2DataReceived == null)
                    {
                        // Because the delegate is null at this point, StopLayer2Discovery also
                        // stops the UDP listener.
                        StopLayer2Discovery();
                    }
                }

            }
        }

        /// <summary>
        /// Each tick lasts 100 ms. For example, with a 5000 ms interval, the broadcast is sent at
        /// 0, Waiting is published on the first tick that begins at or after 1000, and Finished is
        /// published when the counter reaches 5000. The loop then sleeps another 2000 ms and resets
        /// to 0, so one cycle takes about 7 s. With an interval of 1000 ms or less, the counter
        /// resets before 1000 is seen at the top of a tick, so Waiting is never published.
        /// </summary>
        private void DoLayer2Discovery()
        {
            try
            {
                int broadcastIntervalMilliseconds = (int)_udpSettings.BroadcastInterval.TotalMilliseconds;
                int discoveryThreadWaitTime = 100;
                int totalTimePassedInMilliseconds = 0;
                bool broadcastSent = false;
                int timeToWaitAfterSendMilliseconds = 2_000;

                // Cancellation is only checked here, so a stop can wait for the current 100 ms
                // sleep plus the 2 s pause.
                while (Layer2State == DiscoveryState.Up && !_layer2DiscoveryCancellationTokenSource.IsCancellationRequested)
                {
                    if (totalTimePassedInMilliseconds == 0)
                    {
                        //do Norvidor UDP broadcast
                        DiscoveryManagerState = DiscoveryManagerState.Sending;
                        Messenger.Default.Send(new DiscoveryManagerStateChangedMessage(this, DiscoveryManagerState));
                        NscmUDPClient.SendBroadcastPaket(Controller.Configuration.UDP_Request.request_type_Type.p, _interfaceToListen, _generalSettings.InternetProtocolVersion);
                        broadcastSent = true;
                    }
                    else if (broadcastSent && totalTimePassedInMilliseconds >= timeToWaitAfterSendMilliseconds / 2)
                    {
                        DiscoveryManagerState = DiscoveryManagerState.Waiting;
                        Messenger.Default.Send(new DiscoveryManagerStateChangedMessage(this, DiscoveryManagerState));
                        broadcastSent = false;
                    }
                    totalTimePassedInMilliseconds += discoveryThreadWaitTime;
                    Thread.Sleep(discoveryThreadWaitTime);



                    if (totalTimePassedInMilliseconds >= broadcastIntervalMilliseconds)
                    {
                        totalTimePassedInMilliseconds = 0;

                        DiscoveryManagerState = DiscoveryManagerState.Finished;
                        Messenger.Default.Send(new DiscoveryManagerStateChangedMessage(this, DiscoveryManagerState));
                        Thread.Sleep(2_000);
                    }
                }
            }
            catch (Exception ex)
            {
                _logger.Error(ex, $"[DiscoveryManager] Layer2 discovery thread threw exception");
                // Rethrowing faults the task, so StopLayer2Discovery receives the error as an
                // AggregateException from Wait.
                throw;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// On the finalizer path, Dispose(false) only marks the object disposed and stops nothing.
        /// </summary>
        ~DiscoveryManager()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed flag turns repeated calls into no-ops. Discovery is stopped before the
        /// listener; if StopLayer2Discovery already stopped the listener, the second stop call only
        /// logs.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!_disposed)
            {
                if (disposing)
                {
                    Messenger.Default.Unregister<SettingsSavedMessage>(this);
                    StopLayer2Discovery();
                    StopNscmUDPListener();
                }

                _disposed = true;
            }
        }

        #endregion
    }
}
