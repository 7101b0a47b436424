using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using RalreTra.Application.Controls;
using RalreTra.Application.Controls.Business;
using RalreTra.Application.Controls.Business.CommandModels.SyslogMessages;
using RalreTra.Application.Controls.Business.Events;
using RalreTra.Common.Messaging.Discovery;
using RalreTra.Domain.Domain.ControllerDomain;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Domain.Domain.SyslogDomain;
using RalreTra.Domain.Enums;
using RalreTra.WcfServiceClient.Facades;
using Xunit;
using static NORVIDOR.Tests.ClientServer.StandInServer;

namespace NORVIDOR.Tests.ClientServer
{
	/// <summary>
	/// The server's log messages as LogMessagesServerViewModel fetches and deletes them (its mapping to
	/// LogMessageModel needs AutoMapperConfig, which does not run under Mono), and the live updates
	/// the scheduled ClientPingJob and SynchUsersListJob bring.
	/// </summary>
	public class LogMessageTests : IClassFixture<StandInServer>
	{
		readonly StandInServer _server;

		public LogMessageTests(StandInServer server)
		{
			_server = server;
		}

		void Syslog(string line)
		{
			using (var sender = new UdpClient(new IPEndPoint(IPAddress.Parse("127.0.0.9"), 0)))
				sender.Send(Encoding.UTF8.GetBytes(line), Encoding.UTF8.GetByteCount(line), new IPEndPoint(IPAddress.Loopback, _server.SyslogPort));
		}

		[Fact]
		public void LogMessagesAreFetchedAndDeleted()
		{
			LogIn("admin", "admin");
			Discovery.SetLogMessagesListeningState(true);
			try
			{
				Syslog("<11>Port 3 link down");
				var messages = Discovery.GetAllLogMessages();
				// The server stores syslog lines asynchronously, so the test polls up to 300 times
				// 100 ms, about 30 seconds.
				for (int i = 0; i < 300 && !messages.OfType<SyslogMessage>().Any(m => m.Message == "Port 3 link down"); i++, Thread.Sleep(100))
					messages = Discovery.GetAllLogMessages();

				var syslog = messages.OfType<SyslogMessage>().Single(m => m.Message == "Port 3 link down");
				Assert.Equal("127.0.0.9", syslog.SenderIPAddress);
				// Syslog priority 11 is facility 1 times 8 plus severity 3, so the severity is 3.
				Assert.Equal("3", syslog.Severity);
				Assert.Contains(messages.OfType<ControllerMessage>(), m => m.Message == "Log messages listening started");

				using (var deleted = new Received<DomainChangedEvent<SyslogMessage>>())
				{
					Dispatcher.Dispatch<DeleteILogMessagesCommandModel, int>(new DeleteILogMessagesCommandModel(messages, true));
					// A wait of 0 seconds checks only once, so the deleted event must already have
					// been sent when Dispatch returns.
					Assert.True(deleted.WaitFor(e => e.ChangeType == DeviceState.Deleted && e.Entities.Single().Id == syslog.Id, 0));
				}
				Assert.DoesNotContain(Discovery.GetAllLogMessages(), m => messages.Any(d => d.Id == m.Id));
			}
			finally
			{
				Discovery.SetLogMessagesListeningState(false);
			}
		}

		[Fact]
		public void TheScheduledJobsBringOtherSessionsChangesNewLogMessagesAndSwitchStatus()
		{
			// UserToken leaves admin logged in and the facade on admin's token.
			string kimsToken = UserToken("kim");
			string adminToken = Users.Token;
			Discovery.SetLogMessagesListeningState(true);
			// What the device-list view loads after login; the jobs wait for it.
			State.Domain.Devices.ReinitializeValues(Discovery.GetAllDevices());
			State.PollControllerInterval = 1;
			State.LiveInformationRefreshInterval = 1;
			UsersServiceFacade.SetToken(kimsToken);
			// Kim's session adds the switch, so it reaches admin's client only through the jobs.
			Discovery.AddSwitchToDb(new RequestSwitchEntityMessage { Switch = new SwitchlistObject { IpAddress = "127.0.0.31", MacAddress = "00:80:63:00:00:31", SwitchName = "S31" } });
			UsersServiceFacade.SetToken(adminToken);

			// The collectors register before the scheduler starts, so no early event is missed.
			using (var switches = new Received<DomainChangedEvent<SwitchlistObject>>())
			using (var statuses = new Received<DomainChangedEvent<SwitchStatus>>())
			using (var logs = new Received<DomainChangedEvent<SyslogMessage>>())
			{
				ViewModelLocator.Current.StartScheduler();
				try
				{
					Syslog("<14>Config saved");
					Assert.True(switches.WaitFor(e => e.ChangeType == DeviceState.Added && e.Entities.Single().SwitchName == "S31"));
					Assert.True(logs.WaitFor(e => e.ChangeType == DeviceState.Added && e.Entities.Single().Message == "Config saved"));
					// The switch's id is read from the client domain, which the added event has
					// just filled.
					int id = State.Domain.Switches.Single(s => s.SwitchName == "S31").Id;
					Assert.True(statuses.WaitFor(e => e.Entities.Single().SwitchId == id));
				}
				finally
				{
					ViewModelLocator.Current.StopScheduler();
					Discovery.SetLogMessagesListeningState(false);
				}
			}
		}
	}
}
