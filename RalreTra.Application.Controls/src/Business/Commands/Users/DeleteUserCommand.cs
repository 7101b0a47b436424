/*
 * Handles a user delete only by sending a UserChangedMessage with this command as sender and the
 * user's Id. It calls no server, changes no collection, ignores CallServer and returns 1.
 */
using System.Windows;
using System.Windows.Controls;
using GalaSoft.MvvmLight.Messaging;
using RalreTra.Domain.Domain.SwitchDomain;
using RalreTra.Common.Interfaces;
using RalreTra.Application.Controls.Communication.MvvmMessages;
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Application.Controls.Business.Commands.Users
{
    internal class DeleteUserCommand : DeleteEntityCommand<User>
    {
        #region Constructors
        public DeleteUserCommand(CommonCommandInjectionBundle commanInjectionBundle)
            : base(commanInjectionBundle)
        {
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// model.Entity must be non-null, since its Id is read for the message.
        /// </summary>
        protected override int ExecuteInner(DeleteEntityCommandModel<User> model)
        {
            // Send event to the world
            Messenger.Send<UserChangedMessage>(new UserChangedMessage(this, model.Entity.Id) );

            return 1;
        }
        #endregion
    }
}
