/*
 * Announces a changed user by sending one UserChangedMessage with this command as sender and the
 * user's id. The insert and delete user commands send the same message, and no other state is
 * touched.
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
    internal class UpdateUserCommand : UpdateEntityCommand<User>
    {
        #region Constructors
        public UpdateUserCommand(CommonCommandInjectionBundle commanInjectionBundle)
            : base(commanInjectionBundle)
        {
        }
        #endregion

        #region Override Methods
        /// <summary>
        /// Only notifies listeners with the user id. Nothing is saved here.
        /// </summary>
        protected override int ExecuteInner(UpdateEntityCommandModel<User> model)
        {
            // Send event to the world
            Messenger.Send<UserChangedMessage>(new UserChangedMessage(this, model.Entity.Id));

            // Always 1, unlike the scheduled-configuration update command, which returns 0.
            return 1;
        }
        #endregion
    }
}
