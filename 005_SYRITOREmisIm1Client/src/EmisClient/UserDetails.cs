/*
 * Serializable pair of a display name and logon details, both held as public fields.
 */
using System;

namespace SYRITOR.Emis.Im1.Client.EmisClient
{
    [Serializable]
    public class UserDetails
    {
        public string DisplayName;
        public UserLogOnDetails UserLogOnDetails;
    }
}
