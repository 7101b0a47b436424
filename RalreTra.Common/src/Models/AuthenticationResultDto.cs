namespace RalreTra.Common.Models
{
    using RalreTra.Domain.Domain.UserDomain;

    /// <summary>
    /// Pairs a user with a token string. Both are passed to the constructor and remain publicly
    /// settable afterwards.
    /// </summary>
    public class AuthenticationResultDto
    {
        #region Properties

        public User User { get; set; }

        public string Token { get; set; }

        #endregion

        #region Constructors

        public AuthenticationResultDto(User user, string token)
        {
            User = user;
            Token = token;
        }

        #endregion
    }
}
