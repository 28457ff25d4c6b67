/*
 * Encrypted-payload request that also names a subscriber GUID. The caller picks the message type,
 * and the parameterless constructor leaves it at the enum's zero value for XmlSerializer.
 */
using System;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Requests
{
    [Serializable]
    public class TransactionIMProcessRequest : TransactionIMRequest
    {
        public Guid SubscriberIdentifier { get; set; }

        public TransactionIMProcessRequest()
        {

        }
        public TransactionIMProcessRequest(MessageType messageType)
            : base(messageType)
        {

        }
    }
}
