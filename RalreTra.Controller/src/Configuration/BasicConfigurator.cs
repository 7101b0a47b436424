using System;
using System.Collections.Generic;
using System.Net;
using RalreTra.Controller.Classes;
using RalreTra.Controller.Net;
using RalreTra.Controller.Utils;

namespace RalreTra.Controller.Configuration
{
    /// <summary>
    /// class BasicConfigurator
    /// <para>
    /// The BasicConfigurator Class initiate the configuration methods of the basic configurator.
    /// </para>
    /// </summary>
    public class BasicConfigurator
    {
        /// <summary>
        /// The _global response type
        /// </summary>
        private UDP_Response_Config.response_type_Type _globalResponseType;
        /// <summary>
        /// The _network interface to use
        /// </summary>
        private NetworkDevice _networkInterfaceToUse;

        /// <summary>
        /// Sets the network interface to use.
        /// </summary>
        /// <value>The network interface to use.</value>
        public NetworkDevice NetWorkInterfaceToUse
        {
            get { return _networkInterfaceToUse; }
            set { _networkInterfaceToUse = value;}
        }

        /// <summary>
        /// Gets the type of the global response.
        /// </summary>
        /// <value>The type of the global response.</value>
        public UDP_Response_Config.response_type_Type GlobalResponseType
        {
            get { return _globalResponseType; }
        }

        /// <summary>
        /// Sends a read config request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// Dictionary&lt;KeyValuePair&lt;System.StringMac, BasicConfiguratorResponseObject&gt;&gt;.
        /// </returns>
        public IDictionary<string, BasicConfiguratorResponseObject> SendReadRequest(
            UDP_Request_Config_Read_MAC request)
        {
            return ReadWriteBasicConfiguration(request);
        }

        /// <summary>
        /// Sends a write configuration request.
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>Dictionary&lt;KeyValuePair&lt;MacAddress, BasicConfiguratorResponseObject&gt;&gt;.</returns>
        public IDictionary<string, BasicConfiguratorResponseObject> SendWriteRequest(UDP_Request_Config_Write request)
        {
            // Write requests always go out with this request type and protocol version, whatever
            // the caller set.
            request.request_type = 0x1F;
            request.protocol_version = 0xFFF4;

            return ReadWriteBasicConfiguration(request);
        }

        /// <summary>
        /// read the basic configuration of the devices
        /// </summary>
        /// <param name="request">The request.</param>
        /// <returns>
        /// A KeyValuePair collection with the mac address as the key
        /// </returns>
        private IDictionary<string, BasicConfiguratorResponseObject> ReadWriteBasicConfiguration(IUDP_Request request)
        {
            IDictionary<string, BasicConfiguratorResponseObject> configuredNetWorkDevicesDic =
                new Dictionary<string, BasicConfiguratorResponseObject>();
            IDictionary<string, NetworkDevice> networkDevicesDictionary;

            //user selected a network interface to use?
            if (_networkInterfaceToUse == null || String.IsNullOrEmpty(_networkInterfaceToUse.IPAddress))
            {
                // With no usable interface chosen, every local network device is queried, keyed by
                // its IP address.
                networkDevicesDictionary = NetUtils.GetMyLocalNetworkDevices();
            }
            else
            {
                // A chosen interface with an IP address limits the broadcast to that interface
                // alone.
                networkDevicesDictionary = new Dictionary<string, NetworkDevice>(1);
                networkDevicesDictionary.Add(_networkInterfaceToUse.IPAddress, _networkInterfaceToUse);
            }

            //set the default response type
            _globalResponseType = UDP_Response_Config.response_type_Type.UDP_RESPONSE_TYPE_NEXCON_CONFIG;

            // This counter is only incremented and is never read.
            int i = -1;
            bool hit = false;
            foreach (KeyValuePair<string, NetworkDevice> devicePair in networkDevicesDictionary)
            {
                i++;
                // The request is serialized again for each interface, so every broadcast carries
                // the same bytes.
                byte[] data = StructLayoutSerializer.RawSerialize(request);
                ReturnCodes returnCode;

                //send udp broadcast messages to all LAN devices to identify all net devices supporting basic configurator
                IList<Byte[]> response = UDPBroadcast.SendXReceiveToBroadcastIp(IPAddress.Parse(devicePair.Key), NscmUDPClient.UDPPort,
                    NscmUDPClient.UDPPort, data, 300, out returnCode);

                // Interfaces that cannot be found or that fail are skipped, and the loop moves on
                // to the next interface.
                if (returnCode == ReturnCodes.InterfaceNotFound || returnCode == ReturnCodes.Error) continue;

                for (int j = 0; j < response.Count; j++)
                {
                    //configuration response?
                    UDP_Response_Config responseConfig = (UDP_Response_Config) StructLayoutSerializer
                        .RawDeserializeBasicConfiguratorResponseObject(response[j], typeof (UDP_Response_Config));

                    // A packet that will not parse as a configuration response is tried next as a
                    // password-not-default response.
                    if (responseConfig == null)
                    {
                        //password not default response?
                        UDP_Response_Config_PASSWORD_NOT_DEFAULT responsePasswordNotDefault =
                            (UDP_Response_Config_PASSWORD_NOT_DEFAULT) StructLayoutSerializer
                                .RawDeserialize(response[j],
                                    typeof (UDP_Response_Config_PASSWORD_NOT_DEFAULT));

                        // Any matching password-not-default response discards every device found
                        // so far, ends the search and switches the global response type. It
                        // matches only on vendor value 0x010A and response type 36.
                        if (responsePasswordNotDefault != null && responsePasswordNotDefault.vendor_value == 0x010A &&
                            responsePasswordNotDefault.response_type == 36)
                        {
                            _globalResponseType =
                                UDP_Response_Config.response_type_Type.UDP_RESPONSE_TYPE_NEXCON_PASSWORD_NOT_DEFAULT;
                            configuredNetWorkDevicesDic.Clear();
                            hit = true;
                            break;
                        }

                        // Packets matching neither layout are ignored.
                        continue;
                    }

                    // Only type 35 responses with vendor value 0x010A and protocol version 0xFFF2
                    // or higher are accepted.
                    if (responseConfig.vendor_value != 0x010A || responseConfig.response_type != 35 ||
                        (responseConfig.protocol_version < 0xFFF2)) continue;

                    //response successfully written back
                    BasicConfiguratorResponseObject myResult = new BasicConfiguratorResponseObject();
                    myResult.UDPResponseConfig = responseConfig;
                    myResult.NetworkDeviceIpAdress = devicePair.Value.IPAddress;
                    myResult.NetworkDeviceDescription = devicePair.Value.Description;

                    // With no MAC address in the request, every answering device is collected; a
                    // MAC seen twice keeps its first entry.
                    if (request.MAC_Addr_ASCII == String.Empty)
                    {
                        if (!configuredNetWorkDevicesDic.ContainsKey(responseConfig.eeprom.MacAdr.MacAddrChar2String()))
                            configuredNetWorkDevicesDic.Add(
                                responseConfig.eeprom.MacAdr.MacAddrChar2String(), myResult);

                        continue;
                    }

                    //is the response the request as well
                    if (
                        !(request.MAC_Addr_ASCII.MacAddrWithoutColon() ==
                          responseConfig.eeprom.MacAdr.MacAddrChar2String().MacAddrWithoutColon()) ||
                        configuredNetWorkDevicesDic.ContainsKey(responseConfig.eeprom.MacAdr.MacAddrChar2String()))
                        continue;

                    // With a MAC address in the request, only a device whose MAC matches it,
                    // colons ignored, is kept, and the search stops at the first match.
                    configuredNetWorkDevicesDic.Add(responseConfig.eeprom.MacAdr.MacAddrChar2String(),
                        myResult);
                    hit = true;
                    break;
                }

                // A hit ends the search across all interfaces, not just the current one.
                if (hit) break;
            }

            // An empty dictionary means no device answered in a form that is accepted, or a
            // password-not-default response cleared the results.
            return configuredNetWorkDevicesDic;
        }
    }

    /// <summary>
    /// class BasicConfiguratorResponseObject
    /// <para>
    /// The BasicConfiguratorResponseObject class holds information about the device that responded to the
    /// basic configuration request inside the local network.
    /// The contained information are period the ip address, description of the net work interfaces and
    /// a configuration response object
    /// </para>
    /// </summary>
    public class BasicConfiguratorResponseObject
    {
        /// <summary>
        /// Gets or sets the UDP response configuration.
        /// </summary>
        /// <value>The UDP response configuration.</value>
        public UDP_Response_Config UDPResponseConfig { get; set; }

        /// <summary>
        /// Gets or sets the network device ip adress that has responsed to a request.
        /// </summary>
        /// <value>The network device ip adress.</value>
        public string NetworkDeviceIpAdress { get; set; }

        /// <summary>
        /// Gets or sets the  descriptive name of  the network device that has  responsed to a request.
        /// The description may go something like "HP Wireless"
        /// </summary>
        /// <value>The network device description.</value>
        public string NetworkDeviceDescription { get; set; }
    }
}
