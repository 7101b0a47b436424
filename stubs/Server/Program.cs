// Stand-in for the RalreTra WCF server: hosts the six services of RalreTra.WcfServiceClient (basicHttp) at the paths the
// settings name (NorvoNia's DoConfig ... True: http://localhost:8080/UsersService/ and so on) under the
// base address given.
//   mono Server.exe <base-url> [syslog-port]      e.g. mono Server.exe http://127.0.0.1:8080 5514
using System;
using System.Collections.ObjectModel;
using System.Net;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using System.Threading;
using System.Xml;
using RalreTra.WcfServiceClient.CategoriesService;
using RalreTra.WcfServiceClient.DiscoveryService;
using RalreTra.WcfServiceClient.SettingsService;
using RalreTra.WcfServiceClient.SwitchListService;
using RalreTra.WcfServiceClient.UsersService;

namespace RalreTra.StandInServer
{
	/// <summary>
	/// Sends a fault with the code it was raised with: Mono's ServiceHost would turn every code into
	/// InternalServiceFault, and the client tells the session faults by their code.
	/// </summary>
	class FaultCodes : IErrorHandler, IServiceBehavior
	{
		public bool HandleError(Exception error)
		{
			return true;
		}

		public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
		{
			var fe = error as FaultException;
			if (fe == null)
				Console.Error.WriteLine(error);
			var mf = fe != null ? MessageFault.CreateFault(fe.Code, fe.Reason) : MessageFault.CreateFault(new FaultCode("InternalServiceFault"), error.Message);
			fault = Message.CreateMessage(version, mf, "http://schemas.xmlsoap.org/soap/envelope/fault");
		}

		public void ApplyDispatchBehavior(ServiceDescription description, ServiceHostBase host)
		{
			foreach (ChannelDispatcher d in host.ChannelDispatchers)
				d.ErrorHandlers.Add(this);
		}

		public void AddBindingParameters(ServiceDescription description, ServiceHostBase host, Collection<ServiceEndpoint> endpoints, BindingParameterCollection parameters) { }
		public void Validate(ServiceDescription description, ServiceHostBase host) { }
	}

	static class Program
	{
		static void Host(string baseUrl, string path, Type contract, object service)
		{
			var host = new ServiceHost(service, new Uri(baseUrl + path));
			var behavior = host.Description.Behaviors.Find<ServiceBehaviorAttribute>();
			behavior.InstanceContextMode = InstanceContextMode.Single;
			behavior.ConcurrencyMode = ConcurrencyMode.Multiple;
			host.Description.Behaviors.Add(new FaultCodes());
			// The quotas of the client's binding (RalreTra.WcfServiceClient ClientFactory); the exact host, so only the
			// address given is bound (not all interfaces).
			host.AddServiceEndpoint(contract, new BasicHttpBinding
			{
				HostNameComparisonMode = HostNameComparisonMode.Exact,
				MaxReceivedMessageSize = 268435456,
				ReaderQuotas = new XmlDictionaryReaderQuotas { MaxDepth = 512, MaxStringContentLength = int.MaxValue, MaxArrayLength = int.MaxValue, MaxBytesPerRead = int.MaxValue, MaxNameTableCharCount = int.MaxValue }
			}, "");
			host.Open();
		}

		static void Main(string[] args)
		{
			if (args.Length < 1)
			{
				Console.Error.WriteLine("usage: Server.exe <base-url> [syslog-port]   (e.g. http://127.0.0.1:8080)");
				Environment.Exit(1);
			}
			string baseUrl = args[0].TrimEnd('/');
			var uri = new Uri(baseUrl);
			IPAddress address;
			if (!IPAddress.TryParse(uri.Host, out address))
				address = IPAddress.Loopback;
			int syslogPort = args.Length > 1 ? int.Parse(args[1]) : 514;
			// Mono's service hosts each keep pool threads waiting for requests; without more pool
			// threads at hand, the first requests wait seconds for the pool to grow.
			ThreadPool.SetMinThreads(64, 64);

			Host(baseUrl, "/UsersService/", typeof(IUsersService), new UsersService());
			Host(baseUrl, "/DiscoveryService/", typeof(IDiscoveryService), new DiscoveryService(address, syslogPort));
			Host(baseUrl, "/CategoriesService/", typeof(ICategoriesService), new CategoriesService());
			Host(baseUrl, "/SwitchListService", typeof(ISwitchListService), new SwitchListService());
			Host(baseUrl, "/SettingsService", typeof(ISettingsService), new SettingsService());
			FileService.Start(baseUrl + "/FileService/");
			Console.WriteLine("Server ready at " + baseUrl);
			Thread.Sleep(Timeout.Infinite);
		}
	}
}
