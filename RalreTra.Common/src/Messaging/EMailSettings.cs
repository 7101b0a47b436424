/*
 * Holds mail notification settings as a data contract. It covers the sender address and password,
 * three recipient addresses, the SMTP host, port and SSL flag, which kinds of notification to
 * send, a severity level and a time span. The constructor copies its fourteen arguments unchecked,
 * and Clone copies every public property into a new instance by reflection.
 */
using System;
using System.Reflection;
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging
{
    [Serializable]
    [DataContract( IsReference = true )]
    public class EMailSettings
    {
        public EMailSettings()
        {
        }

        /// <summary>
        /// Parameter order differs from declaration order, since sendSettingsChangedNotifications
        /// comes after the time span, but each argument lands on its namesake.
        /// </summary>
        public EMailSettings( string sendFromAddress , string password ,
                              string recipientAddress1 , string recipientAddress2 , string recipientAddress3 ,
                              string smtpServer , uint smtpServerPort ,
                              bool sendZeroTouchConfigurationNotifications , bool sendSyslogServerNotifications ,
                              bool sendSwitchOfflineNotifications , uint sendMailsSeverityLevel ,
                              TimeSpan sendMailsAfterTimeSpan , bool sendSettingsChangedNotifications ,
                              bool useSSL )
        {
            SendFromAddress = sendFromAddress;
            Password = password;
            RecipientAddress1 = recipientAddress1;
            RecipientAddress2 = recipientAddress2;
            RecipientAddress3 = recipientAddress3;
            SMTPServer = smtpServer;
            SMTPServerPort = smtpServerPort;
            SendZeroTouchConfigurationNotifications = sendZeroTouchConfigurationNotifications;
            SendSyslogServerNotifications = sendSyslogServerNotifications;
            SendSwitchOfflineNotifications = sendSwitchOfflineNotifications;
            SendMailsSeverityLevel = sendMailsSeverityLevel;
            SendMailsAfterTimeSpan = sendMailsAfterTimeSpan;
            SendSettingsChangedNotifications = sendSettingsChangedNotifications;
            UseSSL = useSSL;
        }

        [DataMember]
        public string SendFromAddress { get; set; }

        /// <summary>
        /// Password is a plain string data member, so it is serialized with the rest of the
        /// settings and copied by Clone.
        /// </summary>
        [DataMember]
        public string Password { get; set; }

        /// <summary>
        /// Recipients are three fixed slots rather than a list, so a fourth address needs a new
        /// member and a contract change.
        /// </summary>
        [DataMember]
        public string RecipientAddress1 { get; set; }

        [DataMember]
        public string RecipientAddress2 { get; set; }

        [DataMember]
        public string RecipientAddress3 { get; set; }

        [DataMember]
        public string SMTPServer { get; set; }

        [DataMember]
        public uint SMTPServerPort { get; set; }

        [DataMember]
        public bool SendZeroTouchConfigurationNotifications { get; set; }

        [DataMember]
        public bool SendSyslogServerNotifications { get; set; }

        [DataMember]
        public bool SendSwitchOfflineNotifications { get; set; }

        [DataMember]
        public bool SendSettingsChangedNotifications { get; set; }

        [DataMember]
        public uint SendMailsSeverityLevel { get; set; }

        [DataMember]
        public TimeSpan SendMailsAfterTimeSpan { get; set; }


        [DataMember]
        public bool UseSSL { get; set; }

        /// <summary>
        /// Copies each property by name. TimeSpan is a value type and strings are immutable, so the
        /// clone can be edited without touching the source.
        /// </summary>
        public EMailSettings Clone()
        {
            var clone = new EMailSettings();

            foreach ( var prop in GetType().GetProperties() )
            {
                clone.GetType().GetProperty( prop.Name ).SetValue( clone , prop.GetValue( this ) );
            }
            return clone;
        }
    }
}
