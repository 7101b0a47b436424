using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using AutoMapper;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Ioc;
using GalaSoft.MvvmLight.Messaging;
using NLog;
using Quartz;
using Quartz.Impl;
using RalreTra.Application.Controls;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Business.Configuration;
using RalreTra.Application.Controls.Helpers;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.Tasks;
using RalreTra.Application.Controls.ViewModel;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Helper;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging;
using RalreTra.Common.Messaging.Users;
using RalreTra.Controller.Utils;
using RalreTra.Domain.Domain.SettingsDomain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.UserDomain;
using RalreTra.WcfServiceClient;
using RalreTra.WcfServiceClient.Facades;
using RalreTra.WcfServiceClient.Messages;

namespace NORVIDOR.Tests.ClientServer
{
	/// <summary>
	/// Starts the stand-in server (stubs/Server) as the README does, on a free loopback port, for one
	/// test class, and joins the client's business layer to it the way ViewModelLocator.Init does.
	/// Init itself does not run under Mono: it registers BusyIndicator, whose Window field needs
	/// PresentationFramework; AutoMapperConfig.Configure fails on a lambda typed with Visibility
	/// (CategoryModel.ShowAlarmIcon, PresentationCore); LoginViewModel (a Visibility field),
	/// SwitchListCategoryViewModel (a GridViewRow field) and DiscoverLifePaketsViewModel (a Brush
	/// field) do not load. So the tests join the rest by hand: the facades, the application state,
	/// the command dispatcher with its commands (and the maps they use), the scheduler, and the
	/// view models that load; the jobs of the three that don't are run through what they call.
	/// </summary>
	public sealed class StandInServer : IDisposable
	{
		static int _port;
		readonly Process _process;
		public readonly int SyslogPort = FreePort(SocketType.Dgram, ProtocolType.Udp);

		public StandInServer()
		{
			_port = FreePort(SocketType.Stream, ProtocolType.Tcp);
			_process = Process.Start(new ProcessStartInfo("mono", "\"" + TestPaths.Exe("stubs/Server", "Server.exe") + "\" http://127.0.0.1:" + _port + " " + SyslogPort)
			{
				UseShellExecute = false,
				RedirectStandardOutput = true,
			});
			string line;
			while ((line = _process.StandardOutput.ReadLine()) != null && !line.StartsWith("Server ready"))
			{
			}
			JoinClient();
			// The client's cache holds nothing of an earlier server.
			State.Domain.Switches.ReinitializeValues(new SwitchlistObject[0]);
			State.Domain.Devices.ReinitializeValues(new Device[0]);
			State.Domain.SwitchLists.ReinitializeValues(new SwitchList[0]);
			State.Domain.Categories.ReinitializeValues(new Category[0]);
		}

		public void Dispose()
		{
			_process.Kill();
			_process.WaitForExit();
		}

		static int FreePort(SocketType type, ProtocolType protocol)
		{
			using (var s = new Socket(AddressFamily.InterNetwork, type, protocol))
			{
				s.Bind(new IPEndPoint(IPAddress.Loopback, 0));
				return ((IPEndPoint)s.LocalEndPoint).Port;
			}
		}

		/// <summary>The service locations of the settings (App.config), pointed at the started server.</summary>
		class StartedServer : IServerNameProvider
		{
			public string GetName()
			{
				return "127.0.0.1:" + _port;
			}

			public string GetNewServiceName(string serviceNameFromConfigurationFile)
			{
				return new UriBuilder(serviceNameFromConfigurationFile) { Host = "127.0.0.1", Port = _port }.Uri.ToString();
			}
		}

		static void JoinClient()
		{
			var ioc = SimpleIoc.Default;
			if (ioc.IsRegistered<IUsersFacade>())
				return;
			var locator = ViewModelLocator.Current;
			ioc.Register<IMessenger>(() => Messenger.Default);
			ioc.Register<IUsersFacade, UsersServiceFacade>();
			ioc.Register<ISwitchListFacade, SwitchListServiceFacade>();
			ioc.Register<IDiscoveryFacade, DiscoveryServiceFacade>();
			ioc.Register<ICategoriesFacade, CategoriesServiceFacade>();
			ioc.Register<ISettingsFacade, SettingsFacade>();
			ioc.Register<IFileServiceFacade, FileServiceFacade>();
			ioc.Register<ILogger>(() => LogManager.GetCurrentClassLogger());
			ioc.Register<ISchedulerFactory>(() => new StdSchedulerFactory());
			ioc.Register(() => ServiceLocator.Current.GetInstance<ISchedulerFactory>().GetScheduler().GetAwaiter().GetResult());
			ioc.Register<SchedulerConfiguration>();
			// ClientDomain is internal to RalreTra.Application.Controls.
			var domain = (IClientDomain)Activator.CreateInstance(typeof(ApplicationState).Assembly.GetType("RalreTra.Application.Controls.ClientDomain"), true);
			ioc.Register(() => domain);
			ioc.Register<IApplicationState, ApplicationState>();
			ioc.Register<IApplicationStateManager, ApplicationStateManager>();
			ServerNameOrganizer.SetupProvider(new StartedServer());
			// The maps the commands and UsersEditViewModel use (AutoMapperConfig.Configure makes them with the rest); the
			// users' maps without their switch lists, whose SwitchListModel holds CategoryModels.
			Mapper.Reset();
			Mapper.Initialize(cfg =>
			{
				typeof(MappingConfiguration).GetMethod("CreateSwitchMapping", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { cfg });
				cfg.CreateMap<UserModel, User>(MemberList.None).ForMember(u => u.SwitchList, o => o.Ignore());
				cfg.CreateMap<User, UserModel>(MemberList.None).ForMember(u => u.SwitchList, o => o.Ignore());
				// ServerSettingsViewModel's maps both ways by the members' names (the general settings' two
				// renamed members aside), and the database switch list's by the members it reads.
				foreach (var (settings, model) in new[] { (typeof(GeneralSettings), typeof(GeneralSettingsModel)), (typeof(PollSettings), typeof(PollSettingsModel)), (typeof(UdpSettings), typeof(UdpSettingsModel)),
					(typeof(EMailSettings), typeof(EMailSettingsModel)), (typeof(AutoDiscoverySettings), typeof(AutoDiscoverySettingsModel)), (typeof(LogMessagesSettings), typeof(LogMessagesSettingsModel)) })
				{
					cfg.CreateMap(settings, model, MemberList.None);
					cfg.CreateMap(model, settings, MemberList.None);
				}
				cfg.CreateMap<SwitchlistObject, SwitchModel>(MemberList.None).ForMember(m => m.Id, o => o.MapFrom(f => f.Id)).ForMember(m => m.IPv4Address, o => o.MapFrom(f => f.IpAddress))
					.ForMember(m => m.ActiveMacAddress, o => o.MapFrom(f => f.MacAddress)).ForAllOtherMembers(o => o.Ignore());
				// The predefined devices' and scheduled configurations' maps both ways, as Configure makes them.
				MappingHelper.IgnoreAuditable(cfg.CreateMap<PredefinedDeviceModel, PredefinedDevice>());
				MappingHelper.IgnoreAuditable(cfg.CreateMap<PredefinedDevice, PredefinedDeviceModel>());
				MappingHelper.IgnoreAuditable(cfg.CreateMap<TimeScheduledConfigurationModel, TimeScheduledConfiguration>());
				MappingHelper.IgnoreAuditable(cfg.CreateMap<TimeScheduledConfiguration, TimeScheduledConfigurationModel>());
			});
			new NORVIDORClientBusinessModule(ioc).Load();
			ioc.Register(() => new CommonServicesBundle(State, Messenger.Default, Dispatcher, null));
			ioc.Register<DatabaseManagmentViewModel>();
			ioc.Register<PredefinedDevicesConfigFilesViewModel>();
			ioc.Register<UsersEditViewModel>();
			ioc.Register<ServerSettingsViewModel>();
			ioc.Register<AddSwitchToDatabaseViewModel>();
			ioc.Register<DatabaseSwitchListViewModel>();
			ioc.Register<PredefinedDevicesListViewModel>();
			ioc.Register<TimeScheduledConfigurationViewModel>();
		}

		public static IUsersFacade Users { get { return ServiceLocator.Current.GetInstance<IUsersFacade>(); } }
		public static ISwitchListFacade SwitchLists { get { return ServiceLocator.Current.GetInstance<ISwitchListFacade>(); } }
		public static IDiscoveryFacade Discovery { get { return ServiceLocator.Current.GetInstance<IDiscoveryFacade>(); } }
		public static ISettingsFacade Settings { get { return ServiceLocator.Current.GetInstance<ISettingsFacade>(); } }
		public static IApplicationState State { get { return ServiceLocator.Current.GetInstance<IApplicationState>(); } }
		public static IApplicationStateManager StateManager { get { return ServiceLocator.Current.GetInstance<IApplicationStateManager>(); } }
		public static ICommandDispatcher Dispatcher { get { return ServiceLocator.Current.GetInstance<ICommandDispatcher>(); } }

		/// <summary>The login as LoginViewModel.DoLogin makes it; null when the server refuses it.</summary>
		public static ResponseLoginMessage LogIn(string username, string password)
		{
			var result = Users.Authenticate(new RequestLoginMessage { Username = username, Password = Convert.ToBase64String(Converter.GetBytes(password)), OvertakeSession = false });
			if (result.Granted)
			{
				StateManager.LoadSettings();
				UsersServiceFacade.SetToken(result.UserToken);
				StateManager.SetToken(result.UserToken);
				StateManager.SetCurrentUser(result.LoginUser);
			}
			return result;
		}

		/// <summary>A plain user (made by the admin when missing), logged in; the admin's token is kept on.</summary>
		public static string UserToken(string username)
		{
			LogIn("admin", "admin");
			string adminToken = Users.Token;
			if (Users.IsUsernameUnique(username, 0))
				Users.AddUser(new RequestAddUserMessage { NewUser = new User { Username = username, FirstName = username, Password = Cryptography.CreateHash("pw"), Roles = new List<Role> { new Role { Id = 2, Code = "user" } } } });
			string token = Users.Authenticate(new RequestLoginMessage { Username = username, Password = Convert.ToBase64String(Converter.GetBytes("pw")) }).UserToken;
			UsersServiceFacade.SetToken(adminToken);
			return token;
		}

		/// <summary>The session fault code the facades hand on (NORVIDORServiceFaultMessage) while the call runs.</summary>
		public static string FaultOf(Action call)
		{
			string code = null;
			var recipient = new object();
			Messenger.Default.Register<NORVIDORServiceFaultMessage>(recipient, m => code = m.FaultCode);
			try
			{
				call();
			}
			finally
			{
				Messenger.Default.Unregister(recipient);
			}
			return code;
		}

		/// <summary>Collects the messages of one type sent while it is not disposed.</summary>
		public sealed class Received<T> : IDisposable
		{
			public readonly List<T> Messages = new List<T>();

			public Received()
			{
				Messenger.Default.Register<T>(this, m => { lock (Messages) Messages.Add(m); });
			}

			public bool WaitFor(Func<T, bool> which, int seconds = 30)
			{
				for (int i = 0; ; i++, Thread.Sleep(100))
				{
					lock (Messages)
						if (Messages.Exists(m => which(m)))
							return true;
					if (i >= seconds * 10)
						return false;
				}
			}

			public void Dispose()
			{
				Messenger.Default.Unregister(this);
			}
		}
	}
}
