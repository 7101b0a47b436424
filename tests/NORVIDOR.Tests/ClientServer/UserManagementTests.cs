/*
 * Exercises the users facade through the server fixture. Each test logs in with the statically
 * imported helpers, then drives Users calls or UsersEditViewModel, and checks the outcome with
 * further Users queries or logins.
 */
using System.Collections.Generic;
using System.Linq;
using CommonServiceLocator;
using RalreTra.Application.Controls.ViewModel.User;
using RalreTra.Common.Helper;
using RalreTra.Common.Messaging.Users;
using RalreTra.Domain.Domain.UserDomain;
using Xunit;
using static NORVIDOR.Tests.ClientServer.StandInServer;

namespace NORVIDOR.Tests.ClientServer
{
	/// <summary>User management through the users facade, as UsersViewModel and ChangePasswordViewModel call it, and UsersEditViewModel's save.</summary>
	public class UserManagementTests : IClassFixture<StandInServer>
	{
		[Fact]
		public void UsersAreAddedUpdatedListedAndDeleted()
		{
			LogIn("admin", "admin");
			// The password is sent already hashed by Cryptography.CreateHash. NewUserId from the
			// reply is the id used by the later calls.
			int id = Users.AddUser(new RequestAddUserMessage { NewUser = new User { Username = "lena", FirstName = "Lena", Password = Cryptography.CreateHash("pw"), Roles = new List<Role> { new Role { Id = 2, Code = "user" } } } }).NewUserId;
			// The check is asked with "Lena" while "lena" was stored, and it still reports a
			// clash, so uniqueness ignores letter case.
			Assert.False(Users.IsUsernameUnique("Lena", 0));

			var lena = Users.GetUserById(id);
			lena.LastName = "Berg";
			Assert.True(Users.UpdateUserInformation(new RequestUpdateUserMessage { UpdatedUser = lena }));
			// The change is read back through the full list rather than GetUserById, so both read
			// paths are used.
			Assert.Equal("Berg", Users.GetAllUsers(new RequestAllUsersMessage()).Users.Single(u => u.Id == id).LastName);

			Assert.True(Users.DeleteUser(id));
			Assert.DoesNotContain(Users.GetAllUsers(new RequestAllUsersMessage()).Users, u => u.Id == id);
		}

		[Fact]
		public void AChangedPasswordOpensTheNextLogin()
		{
			UserToken("mia");
			var mia = Users.GetAllUsers(new RequestAllUsersMessage()).Users.Single(u => u.Username == "mia");
			// The new hash replaces the stored one, so the next login with the old plain password
			// has to fail.
			mia.Password = Cryptography.CreateHash("neu");
			Assert.True(Users.UpdateUserInformation(new RequestUpdateUserMessage { UpdatedUser = mia }));

			Assert.False(LogIn("mia", "pw").Granted);
			Assert.True(LogIn("mia", "neu").Granted);
		}

		[Fact]
		public void TheUserEditDialogAddsOnlyAValidUserAndStoresAnEdit()
		{
			LogIn("admin", "admin");
			var edit = ServiceLocator.Current.GetInstance<UsersEditViewModel>();
			int ended = 0;
			// Accept runs only when a save completes, so ended counts the successful saves.
			edit.Accept = () => ended++;

			edit.Prepare(0);
			edit.SelectedUser.Username = "ida";
			edit.SelectedUser.NewPassword = edit.SelectedUser.NewPasswordConfirm = "pw";
			edit.SaveUserCommand.Execute(null);
			// Without a first or last name the save is refused: Accept is not called and the
			// username is still free.
			Assert.Equal(0, ended);
			Assert.True(Users.IsUsernameUnique("ida", 0));

			edit.SelectedUser.FirstName = "Ida";
			edit.SelectedUser.LastName = "Kern";
			edit.SaveUserCommand.Execute(null);
			Assert.Equal(1, ended);
			int id = Users.GetAllUsers(new RequestAllUsersMessage()).Users.Single(u => u.Username == "ida").Id;

			// Prepare with a real id loads that user for editing, where 0 opened an empty one.
			edit.Prepare(id);
			edit.SelectedUser.LastName = "Stein";
			edit.SaveUserCommand.Execute(null);
			Assert.Equal(2, ended);
			Assert.Equal("Stein", Users.GetUserById(id).LastName);
			// The password given at creation still opens a login after the edit.
			Assert.True(LogIn("ida", "pw").Granted);
		}
	}
}
