/*
 * Abstract base for responses: message type, numeric event code with its text, and interaction id.
 * XmlInclude lets XmlSerializer handle the key, data and error subclasses through this type.
 */
using System;
using System.Xml.Serialization;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Responses
{
    [Serializable]
    [XmlInclude(typeof(TransactionIMKeyResponse))]
    [XmlInclude(typeof(TransactionIMResponse))]
    [XmlInclude(typeof(TransactionIMErrorResponse))]
    public abstract class TransactionIMBaseResponse
    {
        public MessageType MessageType { get; set; }
        public int EventCode { get; set; }
        public string EventDescription { get; set; }
        public Guid InteractionId { get; set; }

        /// <summary>
        /// Leaves MessageType at the enum's zero value. Subclasses set a fixed or chosen type
        /// through the other constructor.
        /// </summary>
        protected TransactionIMBaseResponse()
        {

        }

        protected TransactionIMBaseResponse(MessageType messageType)
        {
            MessageType = messageType;
        }
    }
}
