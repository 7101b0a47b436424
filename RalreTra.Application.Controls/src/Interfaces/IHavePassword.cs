/*
 * Exposes a password as a SecureString instead of a plain string.
 */
using System.Security;

namespace RalreTra.Application.Controls.Interfaces
{
    public interface IHavePassword
    {
        SecureString Password { get; }
    }
}
