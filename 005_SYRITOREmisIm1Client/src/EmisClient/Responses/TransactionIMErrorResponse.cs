/*
 * Error response whose message type is always set to Error by its constructor.
 */
using System;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Responses
{
    [Serializable]
    public class TransactionIMErrorResponse : TransactionIMBaseResponse
    {
        public TransactionIMErrorResponse() : base(MessageType.Error)
        {
        }

        /// <summary>
        /// Stores the event enum as its integer code. The description is the member's
        /// DescriptionAttribute text, or its name when there is none. The caller's interaction id
        /// is copied onto the reply.
        /// </summary>
        public static TransactionIMErrorResponse GetErrorResponse(TransactionIMEvent eventCode, Guid interactionId)
        {
            return new TransactionIMErrorResponse
            {
                EventCode = (int)eventCode,
                EventDescription = eventCode.GetDescription(),
                InteractionId = interactionId
            };
        }
    }
}
