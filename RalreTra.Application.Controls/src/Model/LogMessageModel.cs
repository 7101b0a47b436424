/*
 * Holds one log entry (id, timestamp, type, sender address and text) as a bindable object. Every
 * setter routes through the inherited Set, so the ObservableChangeTrackedObject base sees each
 * assignment. No validation is applied.
 */
using System;
using RalreTra.Common.Models;
using RalreTra.Domain.Enums;

namespace RalreTra.Application.Controls.Model
{
    public class LogMessageModel : ObservableChangeTrackedObject
    {
        #region private members

        /// <summary>
        /// Until they are assigned, these keep their defaults: Id is 0, TimeStamp is
        /// DateTime.MinValue, the strings are null and MessageType is the enum's zero value.
        /// </summary>
        private int _id;
        private string _senderIPAddress;
        private string _message;
        private LogMessageType _messageType;
        private DateTime _timeStamp;

        #endregion

        #region public members

        /// <summary>
        /// Gets/sets id property.
        /// </summary>
        public int Id
        {
            get { return _id; }
            set { Set(() => Id, ref _id, value); }
        }

        /// <summary>
        /// Gets/sets messages time stamp property.
        /// </summary>
        public DateTime TimeStamp
        {
            get { return _timeStamp; }
            set { Set(() => TimeStamp, ref _timeStamp, value); }
        }

        /// <summary>
        /// Gets/sets messages type property.
        /// </summary>
        public LogMessageType MessageType
        {
            get { return _messageType; }
            set { Set(() => MessageType, ref _messageType, value); }
        }

        /// <summary>
        /// Gets/sets senders ip address property.
        /// </summary>
        public string SenderIPAddress
        {
            get { return _senderIPAddress; }
            set { Set(() => SenderIPAddress, ref _senderIPAddress, value); }
        }

        /// <summary>
        /// Gets/sets message property.
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { Set(() => Message, ref _message, value); }
        }
        #endregion

        #region constructor

        /// <summary>
        /// This constructor assigns nothing, so a new entry keeps the field defaults above until
        /// its properties are set.
        /// </summary>
        public LogMessageModel()
        {

        }
        #endregion
    }
}
