/*
 * A serializable pair of an identifier token and the kind of identification it holds, used by
 * swap-patient requests and by system state.
 */
using System;

namespace SYRITOR.Emis.Im1.Client.EmisClient
{
    [Serializable]
    public class PatientIdentifier
    {
        public string PatientIdentifierToken { get; set; }
        public PatientIdentificationType PatientIdentificationType { get; set; }
    }
}
