/*
 * Builds WCF proxies for six remote services over basic HTTP. Each Get...ServiceLocation method
 * reads one appSettings entry and passes it through ServerNameOrganizer.Current, and the caller
 * hands the resulting address to the matching Create... method. Every Create... call gets its own
 * freshly built binding, so the discovery client can change its timeouts without touching the
 * others. Only the file client switches to MTOM streaming. The location methods depend on the
 * current provider, so one that supports GetNewServiceName must be installed through
 * ServerNameOrganizer.SetupProvider before they are called.
 */
namespace RalreTra.WcfServiceClient
{
    #region Using Directives

    using RalreTra.WcfServiceClient.CategoriesService;
    using RalreTra.WcfServiceClient.DiscoveryService;
    using RalreTra.WcfServiceClient.FileService;
    using RalreTra.WcfServiceClient.SettingsService;
    using RalreTra.WcfServiceClient.SwitchListService;
    using RalreTra.WcfServiceClient.UsersService;
    using System;
    using System.Configuration;
    using System.ServiceModel;
    using System.ServiceModel.Channels;
    using System.Xml;

    #endregion
    
    internal static class ClientFactory
    {
        /// <summary>
        /// Default binding for plain request/response services, keeping BasicHttpBinding's buffered
        /// text encoding.
        /// </summary>
        private static Binding GetBinding()
        {
            return GetBinding(fileTransfer: false);
        }

        private static Binding GetBinding(bool fileTransfer)
        {
            // MaxReceivedMessageSize is 256 MiB (256 × 1024 × 1024 = 268435456), and every reader
            // quota except MaxDepth is raised to int.MaxValue so large replies pass the size
            // checks; opening and closing give up after 5 seconds while a send may take 5 minutes.
            var binding = new BasicHttpBinding()
            {
                MaxReceivedMessageSize = 268435456,
                CloseTimeout = TimeSpan.FromSeconds(5),
                OpenTimeout = TimeSpan.FromSeconds(5),
                SendTimeout = TimeSpan.FromMinutes(5),
                ReceiveTimeout = TimeSpan.FromMinutes(10),
                ReaderQuotas = new XmlDictionaryReaderQuotas()
                {
                    MaxDepth = 512,
                    MaxStringContentLength = int.MaxValue,
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue
                }
            };

            // MTOM sends binary content as raw attachments instead of base64 text, and streamed
            // mode avoids buffering the whole message in memory.
            if (fileTransfer)
            {
                binding.MessageEncoding = WSMessageEncoding.Mtom;
                binding.TransferMode = TransferMode.Streamed;
            }

            return binding;
        }

        internal static string GetUsersServiceLocation()
        {
            // A missing key yields null from AppSettings, and that null is handed to the provider
            // as is; the returned address depends entirely on the installed provider.
            return ServerNameOrganizer.Current.GetNewServiceName(ConfigurationManager.AppSettings["usersServiceLocation"]);
        }

        internal static UsersServiceClient CreateUsersService(string serviceAddress)
        {
            // EndpointAddress rejects a null or non-absolute URI string, so the location must
            // resolve to a full address.
            EndpointAddress remoteAddress = new EndpointAddress(serviceAddress);
            return new UsersServiceClient(GetBinding(), remoteAddress);
        }

        internal static string GetCategoriesServiceLocation()
        {
            return ServerNameOrganizer.Current.GetNewServiceName(ConfigurationManager.AppSettings["categoriesServiceLocation"]);
        }

        internal static CategoriesServiceClient CreateCategoriesService(string serviceAddress)
        {
            EndpointAddress remoteAddress = new EndpointAddress(serviceAddress);
            return new CategoriesServiceClient(GetBinding(), remoteAddress);
        }

        internal static string GetSwitchListServiceLocation()
        {
            return ServerNameOrganizer.Current.GetNewServiceName(ConfigurationManager.AppSettings["switchListServiceLocation"]);
        }

        internal static SwitchListServiceClient CreateSwitchListService(string serviceAddress)
        {
            EndpointAddress remoteAddress = new EndpointAddress(serviceAddress);
            return new SwitchListServiceClient(GetBinding(), remoteAddress);
        }

        internal static string GetDiscoveryServiceLocation()
        {
            return ServerNameOrganizer.Current.GetNewServiceName(ConfigurationManager.AppSettings["discoveryServiceLocation"]);
        }

        internal static DiscoveryServiceClient CreateDiscoveryService(string serviceAddress)
        {
            EndpointAddress remoteAddress = new EndpointAddress(serviceAddress);
            // GetBinding returns a new instance on each call, so overriding its timeouts here
            // changes only this client.
            var binding = GetBinding();

            // All four timeouts become 5 minutes: open and close rise from 5 seconds, send stays
            // the same and receive drops from 10 minutes.
            binding.OpenTimeout = new TimeSpan(0, 5, 0);
            binding.CloseTimeout = new TimeSpan(0, 5, 0);
            binding.SendTimeout = new TimeSpan(0, 5, 0);
            binding.ReceiveTimeout = new TimeSpan(0, 5, 0);

            return new DiscoveryServiceClient(binding, remoteAddress);
        }

        internal static string GetSettingsServiceLocation()
        {
            return ServerNameOrganizer.Current.GetNewServiceName(ConfigurationManager.AppSettings["settingsServiceLocation"]);
        }

        internal static SettingsServiceClient CreateSettingsService(string serviceAddress)
        {
            EndpointAddress remoteAddress = new EndpointAddress(serviceAddress);
            return new SettingsServiceClient(GetBinding(), remoteAddress);
        }

        internal static string GetFileServiceLocation()
        {
            return ServerNameOrganizer.Current.GetNewServiceName(ConfigurationManager.AppSettings["fileServiceLocation"]);
        }

        internal static FileServiceClient CreateFileService(string serviceAddress)
        {
            EndpointAddress remoteAddress = new EndpointAddress(serviceAddress);
            // Only this client uses the streamed MTOM binding.
            return new FileServiceClient(GetBinding(fileTransfer: true), remoteAddress);
        }
    }

}
