/*
 * Subscribe request carrying a second byte array for the symmetric key next to the inherited
 * encrypted payload. Its message type is always Subscribe.
 */
using System;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Requests
{
    [Serializable]
    public class TransactionIMSubscriptionRequest : TransactionIMRequest
    {
        public byte[] EncryptedSymmetricKey;

        public TransactionIMSubscriptionRequest() :
            base(MessageType.Subscribe)
        {
        }
        
    }
}
