/*
 * Carries the credentials and session options of a login request, including whether an existing
 * session should be overtaken.
 */
namespace RalreTra.Common.Models
{
    public class AuthenticationDto
    {
        #region Properties

        public string Username { get; set; }

        public string Password { get; set; }

        public string Fingerprint { get; set; }

        public bool OvertakeSession { get; set; }

        #endregion
    }
}
