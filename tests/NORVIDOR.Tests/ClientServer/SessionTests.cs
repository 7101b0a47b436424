using System;
using System.Linq;
using System.Threading;
using RalreTra.Application.Controls;
using RalreTra.Common.Messaging.Users;
using RalreTra.WcfServiceClient.Facades;
using Xunit;
using static NORVIDOR.Tests.ClientServer.StandInServer;

namespace NORVIDOR.Tests.ClientServer
{
	/// <summary>
	/// Log in, log out and the session faults, through the users facade as LoginViewModel and
	/// UsersViewModel call it. What the client does with a fault (ViewModelLocator: a WPF dialog, then
	/// DisposingResources) needs WPF; the tests end where the facade hands the fault code on.
	/// </summary>
	public class SessionTests : IClassFixture<StandInServer>
	{
		[Fact]
		public void LogInLoadsTheServerSettingsAndKeepsTheToken()
		{
			var result = LogIn("admin", "admin");

			Assert.True(result.Granted);
			Assert.Equal("admin", State.CurrentUser.Username);
			Assert.Equal("3.70", State.AppSettings.AppVersion);
			Assert.Equal(result.UserToken, State.Token);
			// The kept token opens the next call.
			Assert.True(Users.GetAllUsers(new RequestAllUsersMessage()).Users.Single(u => u.Username == "admin").IsOnline);
		}

		[Fact]
		public void WrongPasswordIsRefused()
		{
			var result = LogIn("admin", "Admin");

			Assert.False(result.Granted);
			Assert.Equal("Wrong user name or password.", result.Error);
			Assert.Null(result.UserToken);
		}

		[Fact]
		public void LogoutEndsTheSessionOfTheToken()
		{
			LogIn("admin", "admin");
			Users.Logout(new RequestLogoutMessage { Username = State.CurrentUser.Username, UserToken = State.Token });

			Assert.Equal("InvalidTokenException", FaultOf(() => Users.GetAllUsers(new RequestAllUsersMessage())));
		}

		[Fact]
		public void AKilledSessionGetsTheKilledFaultOnce()
		{
			string kimsToken = UserToken("kim");
			var kim = Users.GetAllUsers(new RequestAllUsersMessage()).Users.Single(u => u.Username == "kim");
			Assert.True(kim.IsOnline);
			Users.KillUserSession(new RequestKillUserSessionMessage { UserName = kim.Username, UserId = kim.Id });

			UsersServiceFacade.SetToken(kimsToken);
			Assert.Equal("KilledSessionException", FaultOf(() => Assert.Null(Users.SyncState())));
			Assert.Equal("InvalidTokenException", FaultOf(() => Users.SyncState()));
		}

		[Fact]
		public void ASecondLoginOfTheUserTakesTheSessionOver()
		{
			string first = UserToken("ole");
			string second = UserToken("ole");

			UsersServiceFacade.SetToken(first);
			Assert.Equal("OvertakingSessionException", FaultOf(() => Users.SyncState()));
			UsersServiceFacade.SetToken(second);
			Assert.Null(FaultOf(() => Assert.NotNull(Users.SyncState())));
		}

		[Fact]
		public void AnIdleSessionTimesOut()
		{
			LogIn("admin", "admin");
			var timeout = State.GeneralSettings.ClientUserSessionTimeout;
			State.GeneralSettings.ClientUserSessionTimeout = TimeSpan.FromSeconds(1);
			Assert.True(((ApplicationStateManager)StateManager).SaveSettings());
			try
			{
				Thread.Sleep(1500);
				Assert.Equal("SessionTimeoutException", FaultOf(() => Users.SyncState()));
			}
			finally
			{
				// The save passes only while the new login is not yet idle for the one second set above, which a busy machine
				// may miss: login and save go again until the server has its timeout back (the class's other tests need it).
				for (DateTime end = DateTime.Now.AddSeconds(30); ; )
				{
					LogIn("admin", "admin");
					State.GeneralSettings.ClientUserSessionTimeout = timeout;
					if (((ApplicationStateManager)StateManager).SaveSettings() || DateTime.Now > end)
						break;
				}
			}
		}
	}
}
