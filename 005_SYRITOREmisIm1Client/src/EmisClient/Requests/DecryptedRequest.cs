/*
 * Abstract base for plain-text requests that carry the user's logon details. XmlInclude lets
 * XmlSerializer read and write the three listed subclasses through this base type.
 */
using System;
using System.Xml.Serialization;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Requests
{
    [Serializable]
    [XmlInclude(typeof(SubscriptionRequest))]
    [XmlInclude(typeof(SwapPatientRequest))]
    [XmlInclude(typeof(UnsubscribeRequest))]
    public abstract class DecryptedRequest
    {
        public UserLogOnDetails UserLogOnDetails { get; set; }

        protected DecryptedRequest(){}
    }
}
