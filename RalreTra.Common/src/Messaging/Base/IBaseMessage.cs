/*
 * Base message contract exposing a read-only Fingerprint string marked as a data member.
 */
using System.Runtime.Serialization;

namespace RalreTra.Common.Messaging.Base
{
// ReSharper disable once InconsistentNaming
    public interface IBaseMessage
    {
        [DataMember()]
        string Fingerprint { get; }
    }
}
