/*
 * Serializable session state: active module name, identifiers of the patients in context, and a
 * lock flag.
 */
using System;
using System.Collections.Generic;

namespace SYRITOR.Emis.Im1.Client.EmisClient
{
    [Serializable]
    public class SystemState
    {
        private string _activeModule;

        public string ActiveModule
        {
            get { return _activeModule; }
            // A null assignment is stored as an empty string. So ActiveModule can read back null
            // only before any set.
            set { _activeModule = value ?? string.Empty; }
        }

        public List<PatientIdentifier> PatientIdentifiers { get; set; }
        public bool IsSessionLocked { get; set; }
    }
}
