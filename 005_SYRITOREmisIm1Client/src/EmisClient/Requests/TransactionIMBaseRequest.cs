/*
 * Abstract base for transport requests, carrying a message type and a GUID interaction id.
 * XmlInclude registers the three subclasses for polymorphic XML serialization.
 */
using System;
using System.Xml.Serialization;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Requests
{
    [Serializable]
    [XmlInclude(typeof(TransactionIMSubscriptionRequest))]
    [XmlInclude(typeof(TransactionIMProcessRequest))]
    [XmlInclude(typeof(TransactionIMKeyRequest))]
    public abstract class TransactionIMBaseRequest
    {
        public MessageType MessageType { get; set; }
        public Guid InteractionId { get; set; }

        /// <summary>
        /// Each construction assigns a new GUID, including the parameterless one XmlSerializer
        /// uses. On deserialization the stored value then overwrites it when the element is
        /// present.
        /// </summary>
        protected TransactionIMBaseRequest()
        {
            InteractionId = Guid.NewGuid();
        }
        
        protected TransactionIMBaseRequest(MessageType messageType) : this()
        {
            MessageType = messageType;
        }
    }
}
