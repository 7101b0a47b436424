/*
 * Holds only the callback delegate type that takes the received-data arguments.
 */
namespace RalreTra.Controller.Net
{
    public class NetClientDataReceivedEventHandler
    {
        public delegate void NetClientDataReceived(NetClientDataReceivedEventArgs args);
    }
}
