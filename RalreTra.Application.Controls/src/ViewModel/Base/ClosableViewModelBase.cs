using System;
using System.ComponentModel;
using System.Windows.Input;
using AutoMapper;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Application.Controls.Dialogs;
using RalreTra.Application.Controls.Helpers.Commands;
using RalreTra.Domain.Domain.Base;

namespace RalreTra.Application.Controls.ViewModel.Base
{
	/// <summary>
	/// Dialog view model base; TViewModel identifies which registered dialog a close message
	/// targets.
	/// </summary>
	public class ClosableViewModelBase<TViewModel> : BaseViewModel, IWindowViewModel
	{
		#region Constructor
		public ClosableViewModelBase(CommonServicesBundle commonServices)
			: base(commonServices)
		{
		}

		#endregion

		#region Properties
		public Action Cancel { get; set; }

		#endregion

		#region Commands
		public ICommand CloseCommand
		{
			get { return new ExceptionHandlingRelayCommand(Close); }
		}
		#endregion

		/// <summary>
		/// Closes this window.
		/// </summary>
		public virtual void Close()
		{
			// A busy dialog ignores close requests, the same as OnClosing below.
			if (IsBusy) return;
			// The close message is sent first; the Cancel callback runs afterwards and only when
			// it is set.
			Messenger.Default.Send(new CloseDialogNotificationMessage(this, typeof(TViewModel), "Close"));
			if (Cancel != null)
				Cancel();
		}

		/// <summary>
		/// Saves a list dialog's row on the server: inserted when its Id is 0, else updated; a row
		/// that fails its validation is not saved. Returns whether it was sent.
		/// </summary>
		protected bool SaveRow<TEntity>(ValidatableBindableBase row) where TEntity : IdentifyableDomain
		{
			row.ValidateAllProperties();
			if (row.HasErrors)
				return false;
			var entity = Mapper.Map<TEntity>(row);
			if (entity.Id == 0)
				CommandDispatcher.InsertEntity(entity, true);
			else
				CommandDispatcher.UpdateEntity(entity, true);
			return true;
		}

		/// <summary>
		/// Deletes a list dialog's row on the server; a row not saved yet (Id 0) only leaves the list.
		/// </summary>
		protected void DeleteRow<TEntity>(ValidatableBindableBase row) where TEntity : IdentifyableDomain
		{
			var entity = Mapper.Map<TEntity>(row);
			if (entity.Id != 0)
				CommandDispatcher.DeleteEntity(entity, true);
		}

		/// <summary>
		/// Invoked whenever the control is shown.
		/// </summary>
		public virtual void OnShow()
		{
			// Forces WPF to re-query CanExecute, since command states depend on data that changed
			// while the dialog was hidden.
			CommandManager.InvalidateRequerySuggested();
		}

		/// <summary>
		/// Invoked when the dialog window is being closed by the system.
		/// Canceling the event in the base implementation will cancel the closing of the dialog.
		/// This method should not be invoked by code.
		/// </summary>
		/// <param name="e">Event informations.</param>
		public void OnClosing(CancelEventArgs e)
		{
			// Cancelling here keeps the window open while work is in progress.
			if (IsBusy)
				e.Cancel = true;
		}

		/// <summary>
		/// Invoked after the dialog window was closed.
		/// </summary>
		public virtual void OnClosed()
		{
			CommandManager.InvalidateRequerySuggested();
		}

		/// <summary>
		/// Invoked after the window associated with it was closed.
		/// </summary>
		public virtual void OnHide()
		{
			CommandManager.InvalidateRequerySuggested();
		}
	}
}
