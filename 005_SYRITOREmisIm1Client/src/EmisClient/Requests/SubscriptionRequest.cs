/*
 * Plain-text request that adds an application identifier to the inherited logon details.
 */
using System;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Requests
{
    [Serializable]
    public class SubscriptionRequest : DecryptedRequest
    {
        public string ApplicationIdentifier { get; set; }
    }
}
