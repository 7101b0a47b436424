using System.Collections.Generic;
using System.Linq;
using RalreTra.Common.Helper;
using RalreTra.Common.Messaging.Users;
using RalreTra.Domain.Domain.UserDomain;
using Xunit;
using static NORVIDOR.Tests.ClientServer.StandInServer;

namespace NORVIDOR.Tests.ClientServer
{
	/// <summary>User management through the users facade, as UsersViewModel and ChangePasswordViewModel call it.</summary>
	public class UserManagementTests : IClassFixture<StandInServer>
	{
		[Fact]
		public void UsersAreAddedUpdatedListedAndDeleted()
		{
			LogIn("admin", "admin");
			int id = Users.AddUser(new RequestAddUserMessage { NewUser = new User { Username = "lena", FirstName = "Lena", Password = Cryptography.CreateHash("pw"), Roles = new List<Role> { new Role { Id = 2, Code = "user" } } } }).NewUserId;
			Assert.False(Users.IsUsernameUnique("Lena", 0));

			var lena = Users.GetUserById(id);
			lena.LastName = "Berg";
			Assert.True(Users.UpdateUserInformation(new RequestUpdateUserMessage { UpdatedUser = lena }));
			Assert.Equal("Berg", Users.GetAllUsers(new RequestAllUsersMessage()).Users.Single(u => u.Id == id).LastName);

			Assert.True(Users.DeleteUser(id));
			Assert.DoesNotContain(Users.GetAllUsers(new RequestAllUsersMessage()).Users, u => u.Id == id);
		}

		[Fact]
		public void AChangedPasswordOpensTheNextLogin()
		{
			UserToken("mia");
			var mia = Users.GetAllUsers(new RequestAllUsersMessage()).Users.Single(u => u.Username == "mia");
			mia.Password = Cryptography.CreateHash("neu");
			Assert.True(Users.UpdateUserInformation(new RequestUpdateUserMessage { UpdatedUser = mia }));

			Assert.False(LogIn("mia", "pw").Granted);
			Assert.True(LogIn("mia", "neu").Granted);
		}
	}
}
