/*
 * MVVM Light message carrying a user id, fixed at construction.
 */
using GalaSoft.MvvmLight.Messaging;

namespace RalreTra.Application.Controls.Communication.MvvmMessages
{
    public class UserChangedMessage : MessageBase
    {
        public int UserId { get; private set; }

        public UserChangedMessage(object sender, int userId) : base(sender)
        {
            UserId = userId;
        }
    }
}
