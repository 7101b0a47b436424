/*
 * Carries the SNMP trap account name and its authentication and privacy passwords as a data
 * contract, with a reflection-based Clone for independent copies.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging
{
    [Serializable]
    [DataContract( IsReference = true )]
    public class LogMessagesSettings
    {
        public LogMessagesSettings()
        {
        }

        /// <summary>
        /// Assigns the three strings as given, with no check for null or empty values.
        /// </summary>
        public LogMessagesSettings( string snmpTrapAccountName , string snmpTrapAccountAuthenticationPassword ,
                                    string snmpTrapAccountPrivacyPassword )
        {
            SnmpTrapAccountName = snmpTrapAccountName;
            SnmpTrapAccountAuthenticationPassword = snmpTrapAccountAuthenticationPassword;
            SnmpTrapAccountPrivacyPassword = snmpTrapAccountPrivacyPassword;
        }

        /// <summary>
        /// Name of account to use to decode SNMP Trap messages
        /// </summary>
        [DataMember]
        public string SnmpTrapAccountName { get; set; }


        /// <summary>
        /// password used to authenticate SNMP Trap accounts
        /// </summary>
        [DataMember]
        public string SnmpTrapAccountAuthenticationPassword { get; set; }

        /// <summary>
        /// Like the authentication password, the privacy password is a plain string member and
        /// travels with the serialized settings.
        /// </summary>
        [DataMember]
        public string SnmpTrapAccountPrivacyPassword { get; set; }

        /// <summary>
        /// Copies each property by name. All three are immutable strings, so editing the clone
        /// leaves this instance unchanged.
        /// </summary>
        public LogMessagesSettings Clone()
        {
            var clone = new LogMessagesSettings();

            foreach ( var prop in GetType().GetProperties() )
            {
                clone.GetType().GetProperty( prop.Name ).SetValue( clone , prop.GetValue( this ) );
            }
            return clone;
        }
    }
}
