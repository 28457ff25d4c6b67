/*
 * Plain-text request that carries a patient identifier alongside the inherited logon details.
 */
using System;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Requests
{
    [Serializable]
    public class SwapPatientRequest : DecryptedRequest
    {
        public PatientIdentifier PatientIdentifier { get; set; }
    }
}
