/*
 * Response carrying RSA key parameters under the GetPublicKey message type, with a factory for the
 * success case.
 */
using System;
using System.Security.Cryptography;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Responses
{
    [Serializable]
    public class TransactionIMKeyResponse : TransactionIMBaseResponse
    {
        public RSAParameters PublicKey { get; set; }

        public TransactionIMKeyResponse() : base(MessageType.GetPublicKey)
        {
        }

        /// <summary>
        /// Marks the reply as Success, using the enum's integer value and description text. The key
        /// parameters and interaction id are copied exactly as passed in.
        /// </summary>
        public static TransactionIMKeyResponse GetSuccessResponse(RSAParameters publicKey,Guid interactionId)
        {
            return new TransactionIMKeyResponse()
            {
                PublicKey = publicKey,
                EventCode = (int)TransactionIMEvent.Success,
                EventDescription = TransactionIMEvent.Success.GetDescription(),
                InteractionId = interactionId
            };
        }
    }
}
