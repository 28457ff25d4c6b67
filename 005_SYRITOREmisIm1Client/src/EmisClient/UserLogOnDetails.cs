/*
 * Logon credentials: a smartcard token and a logon name, each with a presence check.
 */
using System;

namespace SYRITOR.Emis.Im1.Client.EmisClient
{
    [Serializable]
    public class UserLogOnDetails
    {
        public String SmartcardToken { get; set; }
        public String UserLogOnName { get; set; }

        public bool HasUserLogOnName
        {
            // Null, empty and whitespace-only names all count as absent; the same rule applies to
            // the token below.
            get { return (!String.IsNullOrWhiteSpace(this.UserLogOnName)); }
        }

        public bool HasSmartcardToken
        {
            get { return (!String.IsNullOrWhiteSpace(this.SmartcardToken)); }
        }
    }
}
