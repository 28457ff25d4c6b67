/*
 * Request with no payload; its constructor always fixes the message type to GetPublicKey.
 */
using System;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Requests
{
    [Serializable]
    public class TransactionIMKeyRequest : TransactionIMBaseRequest
    {
        public TransactionIMKeyRequest() : base(MessageType.GetPublicKey)
        {
        }
    }
}
