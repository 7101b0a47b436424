/*
 * Backs the user-management list. Initialize registers for UserChangedMessage on the default
 * messenger, then loads all users through IUsersFacade and maps them into UserModel items. The
 * commands open the registered edit or change-password dialogs, delete a user, or kill an online
 * user's session after a confirmation box. The list reloads when the edit dialog returns true,
 * after a session kill, or when a UserChangedMessage arrives. Loading throws for non-admin users,
 * so Initialize throws for them too.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using AutoMapper;
using CommonServiceLocator;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Dialogs;
using RalreTra.Application.Controls.Helpers;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Application.Controls.Model;
using RalreTra.Application.Controls.View.User;
using RalreTra.Application.Controls.ViewModel.Base;
using RalreTra.Common.Interfaces;
using RalreTra.Common.Messaging.Users;
using RalreTra.Domain.Domain.Base;
using Telerik.Windows.Controls;

namespace RalreTra.Application.Controls.ViewModel.User
{
	public class UsersViewModel : BaseViewModel
	{
		private UserModel _selectedUser;
		private ObservableCollection<UserModel> _users;
		private readonly IUsersFacade _userFacade;

		public UsersViewModel(IUsersFacade userFacade, CommonServicesBundle commonServices)
			: base(commonServices)
		{
			// A missing facade fails here at construction rather than on the first command.
			if (userFacade == null)
			{
				throw new Exception("[UsersViewModel] creation failed. IUsersFacade not initialized!");
			}
			_userFacade = userFacade;
		}

		public override void Initialize()
		{
			InitializeSubscriptions();
			// Runs after the subscription is in place; for a non-admin user it throws
			// UnauthorizedAccessException.
			RefreshData();
		}

		public void InitializeSubscriptions()
		{
			// Registered on Messenger.Default, not on the bundle's MessengerInstance, so only
			// messages sent through the default messenger trigger a reload.
			Messenger.Default.Register<UserChangedMessage>(this, e => RefreshData());
		}

		#region Properties

		public UserModel SelectedUser
		{
			get { return _selectedUser; }
			set { Set(() => SelectedUser, ref _selectedUser, value); }
		}

		public ObservableCollection<UserModel> Users
		{
			get { return _users; }
			set { Set(() => Users, ref _users, value); }
		}

		#endregion

		#region Commands

		/// <summary>
		/// Each read of a command property builds a new command instance.
		/// </summary>
		public ICommand AddUserCommand
		{
			get
			{
				return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
																				 {
																					 // The selection is cleared before the edit dialog
																					 // opens; the list reloads only when the dialog
																					 // returns true, while false or null leaves it as it
																					 // is.
																					 SelectedUser = null;
																					 if (ServiceLocator.Current.GetInstance<DialogRegistrator>().ShowRegisteredDialogForView<UsersEditView>() == true)
																						 RefreshData();
																				 });
			}
		}

		public ICommand EditUserCommand
		{
			get
			{
				return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
																				 {
																					 // SelectGridViewRowHelper.Select gets the event args
																					 // before SelectedUser is read; with nothing selected
																					 // the command does nothing.
																					 SelectGridViewRowHelper.Select(e);
																					 if (SelectedUser == null)
																						 return;
																					 if (ServiceLocator.Current.GetInstance<DialogRegistrator>().ShowRegisteredDialogForView<UsersEditView>() == true)
																						 RefreshData();
																				 });
			}
		}

		public ICommand ChangePasswordCommand
		{
			get
			{
				return new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
																				 {
																					 SelectGridViewRowHelper.Select(e);
																					 // The change-password view model gets the user
																					 // through the locator before its dialog opens; the
																					 // can-execute check limits this command to admins.
																					 Locator.ChangePasswordViewModel.SelectedUser = SelectedUser;
																					 ServiceLocator.Current.GetInstance<DialogRegistrator>().ShowRegisteredDialogForView<ChangePasswordView>();
																				 },
																				 e => Locator.LoginViewModel.CurrentUserIsAdmin);
			}
		}

		public ICommand DeleteUserCommand
		{
			get
			{
				return
					new ExceptionHandlingGenericRelayCommand<RoutedEventArgs>(e =>
																			  {
																				  SelectGridViewRowHelper.Select(e);
																				  if (SelectedUser == null)
																					  return;
																				  // Comparing Ids blocks deleting the logged-in user,
																				  // who only gets a message.
																				  if (SelectedUser.Id == Locator.LoginViewModel.CurrentUser.Id)
																				  {
																					  MessageBox.Show("You can't delete your own user.", "Delete user",
																						  MessageBoxButton.OK, MessageBoxImage.Hand);
																				  }
																				  else if (MessageBox.Show(string.Format("Are you sure that you want to delete {0}?", SelectedUser.FullName), "Delete user",
																										   MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
																				  {
																					  // SelectedUser is checked again after the modal
																					  // confirmation box.
																					  if (SelectedUser == null)
																						  return;
																					  // The row leaves Users only if the facade reports
																					  // success; the list is not reloaded.
																					  if (_userFacade.DeleteUser(SelectedUser.Id))
																						  Users.Remove(SelectedUser);
																				  }
																			  }, e =>
																				 Locator.LoginViewModel.CurrentUserIsAdmin);
			}
		}

		public ICommand KillUserSessionCommand
		{
			get
			{
				// Acts on the UserModel passed as the command parameter, not on the selection.
				return new ExceptionHandlingGenericRelayCommand<UserModel>(u =>
																		   {
																			   if (u == null)
																				   return;
																			   if (u.Id == Locator.LoginViewModel.CurrentUser.Id)
																			   {
																				   MessageBox.Show("You can't kill your own session.", "Kill user session",
																								   MessageBoxButton.OK, MessageBoxImage.Hand);
																			   }
																			   else if (MessageBox.Show(string.Format("Are you sure that you want to kill {0}'s session?", u.FullName), "Kill user session",
																										MessageBoxButton.YesNo, MessageBoxImage.Question) == MessageBoxResult.Yes)
																			   {
																				   _userFacade.KillUserSession(new RequestKillUserSessionMessage
																				   {
																					   UserName = u.Username,
																					   UserId = u.Id
																				   });
																				   // Reloads the whole list after the kill request is
																				   // sent.
																				   RefreshData();
																			   }
																		   }, CanKillUserSession);
			}
		}
		#endregion

		private bool CanKillUserSession(UserModel userModel)
		{
			// For example, an admin pointing at an online user gets true; a null parameter or an
			// offline user gives false.
			return Locator.LoginViewModel.CurrentUserIsAdmin && userModel != null && userModel.IsOnline ;
		}
		protected void RefreshData()
		{
			if (Locator.LoginViewModel.CurrentUserIsAdmin)
			{
				var response = _userFacade.GetAllUsers(new RequestAllUsersMessage());
				// Replaces the collection instead of updating it, so Set sees a new reference,
				// raises PropertyChanged for Users, and bindings pick up the new list.
				Users = Mapper.Map<ObservableCollection<UserModel>>(response.Users);
			}
			else
			{
				// Non-admins get an exception rather than an empty list; it propagates to
				// whichever caller asked for the reload.
				throw new UnauthorizedAccessException("The access to the user management for non-admin users is prohibited.");
			}
		}
	}
}
