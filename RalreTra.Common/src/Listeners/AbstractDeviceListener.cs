/*
 * Abstract base for device listeners that keeps the logger passed at construction and requires
 * subclasses to handle received life packets, state changes and disposal.
 */
namespace RalreTra.Common.Listeners
{
    using RalreTra.Common.Managers;

    using NLog;

    public abstract class AbstractDeviceListener
    {
        protected ILogger Logger { get; private set; }

        protected AbstractDeviceListener(ILogger logger)
        {
            Logger = logger;
        }

        protected abstract void OnDataReceived(object sender, UdpLifePacketResponseEventArgs e);
        protected abstract void DoStateChanged(bool newValue);
        protected abstract void Dispose(bool disposing);
        
    }
}
