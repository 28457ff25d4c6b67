/*
 * Abstract middle layer that adds a raw byte payload to the base request. XmlSerializer writes the
 * public byte-array field as base64, the same way it writes properties.
 */
using System;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Requests
{
    [Serializable]
    public abstract class TransactionIMRequest : TransactionIMBaseRequest
    {
        public byte[] EncryptedData;

        protected TransactionIMRequest(){}
        protected TransactionIMRequest(MessageType messageType)
            : base(messageType)
        {
        }
    }
}
