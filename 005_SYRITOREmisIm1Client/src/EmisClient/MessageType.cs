using System;

namespace SYRITOR.Emis.Im1.Client.EmisClient
{

    [Serializable]
    public enum PatientIdentificationType
    {
        InternalGuid = 0,
        NhsNumber = 1
    }

    [Serializable]
    public enum MessageType
    {
        /// <summary>
        /// The rsa public key request.
        /// </summary>
        GetPublicKey = 0,

        /// <summary>
        /// The subscription request.
        /// </summary>
        Subscribe,

        /// <summary>
        /// The unsubscribe request.
        /// </summary>
        Unsubscribe,

        /// <summary>
        /// The swap patient request.
        /// </summary>
        SwapPatient,

        /// <summary>
        /// The swap module request.
        /// </summary>
        SwapModule,

        /// <summary>
        /// The delete request.
        /// </summary>
        Delete,

        /// <summary>
        /// The error return request.
        /// </summary>
        Error
    }

    [Serializable]
    public enum SubscriptionItem
    {
        /// <summary>
        /// Subscribe to patient changes.
        /// </summary>
        NotifyOnPatientChanged = 0,

        /// <summary>
        /// Subscribe to module changes.
        /// </summary>
        NotifyOnModuleChanged,

        /// <summary>
        /// Subscribe to session status changes.
        /// </summary>
        NotifyOnSessionStatusChanged,

        /// <summary>
        /// Allow the api user to swap patients.
        /// </summary>
        SwapPatient,

        /// <summary>
        /// Allow the api user to swap modules.
        /// </summary>
        SwapModule,

        /// <summary>
        /// Allow the api user to delete patients.
        /// </summary>
        Delete
    }
}
