namespace RalreTra.Controller.Classes
{
    /// <summary>
    /// A local network interface of this PC, as found by NetUtils.
    /// </summary>
    public class NetworkDevice
    {
        public string IPAddress { get; set; }
        public string Description { get; set; }
        public string MACAddress { get; set; }
        public string DefaultIPGateway { get; set; }
        public string IPSubnet { get; set; }
        public int Index { get; set; }
    }
}
