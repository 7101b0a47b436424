/*
 * Declares a WCF message contract; the name goes in a header because in streamed transfer a Stream
 * must be the only body member.
 */
using System.IO;
using System.ServiceModel;

namespace RalreTra.Common.Messaging.Files
{
    [MessageContract]
    public class UploadFileMessage
    {
        [MessageHeader] 
        public string FileName { get; set; }

        [MessageBodyMember] 
        public Stream FileStream { get; set; }
    }
}
