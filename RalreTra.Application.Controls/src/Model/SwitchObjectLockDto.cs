/*
 * Holds a User together with an IsLocked flag and has no behaviour of its own.
 */
using RalreTra.Domain.Domain.UserDomain;

namespace RalreTra.Application.Controls.Model
{
    public class SwitchObjectLockDto
    {
        public User User { get; set; }

        public bool IsLocked { get; set; }
    }
}
