/*
 * Data-bearing response that pairs a subscriber GUID with an encrypted byte payload. Its message
 * type is chosen by the caller, and a factory builds the success case.
 */
using System;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Responses
{
    [Serializable]
    public class TransactionIMResponse : TransactionIMBaseResponse
    {
        public Guid SubscriberIdentifier { get; set; }
        /// <summary>
        /// A public field rather than a property; XmlSerializer still writes it, as base64.
        /// </summary>
        public byte[] EncryptedData;

        public TransactionIMResponse(){}
        public TransactionIMResponse(MessageType messageType) : base(messageType){}

        /// <summary>
        /// Sets the event code and description from TransactionIMEvent.Success. Subscriber,
        /// payload, message type and interaction id are taken from the arguments unchanged.
        /// </summary>
        public static TransactionIMResponse GetSuccessResponse(Guid subscriberIdentifier,
            byte[] encryptedData, MessageType messageType, Guid interactionId)
        {
            return new TransactionIMResponse(messageType)
            {
                SubscriberIdentifier = subscriberIdentifier,
                EventCode = (int)TransactionIMEvent.Success,
                EventDescription = TransactionIMEvent.Success.GetDescription(),
                EncryptedData = encryptedData,
                InteractionId = interactionId
            };
        }
    }
}
