using System.Linq;
using System.Net.Sockets;
using RalreTra.Controller.Configuration;

namespace RalreTra.Controller.Configuration
{
    /// <summary>
    /// IUDP_Request is disjoint from IUDP_Response_Life_Packet as we need the information only from Server to Client
    /// and every client uses the UDP Response Life Packet class for response.
    /// </summary>
    public interface IUDP_Request
    {
        // 6 bytes, used by: stateReqFromMgmtAgent, resetCounterFromMgmtAgent, getReleaseFromMgmtAgent, putCfgFile, getMgmtAgentReleaseInfo
        string MAC_Addr_ASCII { get; set; }
    }
}
