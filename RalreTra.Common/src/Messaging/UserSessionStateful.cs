/*
 * Defines the public session data (subject, roles, pages, ports) and a token that adds a
 * fingerprint, a key, a kill flag and an activity time, plus fixed session item keys. A token
 * travels as Base64 of its JSON form and is read back with TryParse.
 */
using System;
using Newtonsoft.Json;
using RalreTra.Controller.Utils;

namespace RalreTra.Common.Messaging
{
    public class PublicUserSessionModel
    {
        /// <summary>
        /// Unique system wide identifier of subject
        /// </summary>
        public int SubjectId { get; set; }

        /// <summary>
        /// Displayed name of subject
        /// </summary>
        public string Subject { get; set; }

        public string[] Roles { get; set; }

        public string[] DeviceEditorPages { get; set; }

        public int[] Ports { get; set; }
    }

    public class TokenModel : PublicUserSessionModel
    {
        private DateTime _lastActivity;

        public TokenModel()
        {
            Created = DateTime.Now;

            ExtendLife();
        }

        public string Fingerprint { get; set; }

        public Guid TokenKey { get; set; }

        public bool IsKilled { get; set; }

        public DateTime Created { get; private set; }

        public void ExtendLife()
        {
            _lastActivity = DateTime.Now;
        }

        /// <summary>
        /// The token is expired when the last activity is older than now minus sessionTimeout
        /// minutes. With a timeout of 20 and activity at 10:00, the cutoff at 10:21 is 10:01, so
        /// the result is true. At 10:15 the cutoff is 9:55, so the result is false.
        /// </summary>
        public bool IsExpited( int sessionTimeout )
        {
            return _lastActivity < DateTime.Now.AddMinutes( -sessionTimeout );
        }

        public override string ToString()
        {
            // Only public properties go into the JSON, so _lastActivity stays out. Deserializing
            // in TryParse runs the constructor, so a parsed token's activity time is the moment it
            // was parsed.
            return Convert.ToBase64String( Converter.GetBytes( JsonConvert.SerializeObject( this ) ) );
        }

        public static TokenModel TryParse( string token )
        {
            if ( !string.IsNullOrEmpty( token ) )
            {
                return JsonConvert.DeserializeObject< TokenModel >( Converter.GetString( Convert.FromBase64String( token ) ) );
            }
            // A null or empty token yields a new TokenModel with an empty TokenKey rather than
            // null.
            return new TokenModel();
        }
    }

    public static class UserSessionItemKeys
    {
        public static string UserSwitchIds
        {
            get { return "userSwitchIds"; }
        }

        public static string UserSwitchListIds
        {
            get { return "userSwitchListIds"; }
        }

        public static string UserId
        {
            get { return "userId"; }
        }
    }
}
