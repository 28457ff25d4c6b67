/*
 * Maps each integer result code of a transaction messaging exchange to a named member, with a
 * DescriptionAttribute holding readable text for it. Zero means success and each negative value
 * from -1 to -44 names a distinct failure. The single positive value, 1, means the call needs
 * manual intervention rather than having failed outright. The text is read by reflection on the
 * member, for example through GetCustomAttribute<DescriptionAttribute>.
 */
using System.ComponentModel;

namespace SYRITOR.Emis.Im1.Client.EmisClient
{
    /// <summary>
    /// The enum is backed by int, so casting any int succeeds. A code outside -44..1, such as -45
    /// or 2, becomes an unnamed value. Its ToString is the bare number, Enum.IsDefined returns
    /// false for it, and it has no description.
    /// </summary>
    public enum TransactionIMEvent
    {
        /// <summary>
        /// Members run in ascending order from the lowest code, and the range has no gaps, so each
        /// integer from -44 to 1 has exactly one member.
        /// </summary>
        [Description("Missing subscription item")]
        MissingSubscriptionItem = -44,
        [Description("Cannot open the attachment for deletion")]
        CannotOpenAttachmentForDeletion = -43,
        [Description("Invalid entity guid")]
        InvalidEntityGuid = -42,
        [Description("Patient not selected")]
        PatientNotSelected = -41,
        [Description("User is not allowed to delete the Entity")]
        UserNotAllowedToDelete = -40,
        [Description("Saving mode is currently disabled")]
        SavingModeIsCurrentlyDisabled = -39,
        [Description("Entity in consultation edit mode and cannot be deleted")]
        EntityInConsultationEditMode = -38,
        [Description("Attachment is part of an assessment and cannot be deleted")]
        AttachmentPartOfAssessment = -37,
        [Description("Entity not found in patient records")]
        EntityNotFound = -36,
        [Description("Maximum connections reached")]
        MaximumConnectionsReached = -35,
        /// <summary>
        /// Both this code (-34) and -2 describe several running instances of the host application;
        /// this one also reports that the server side was not started.
        /// </summary>
        [Description("TransactionIM not started - multiple instance of EMISWeb exists")]
        TransactionIMServerNotStarted = -34,
        [Description("Unable to write to client stream")]
        UnableToWriteToClientStream = -33,
        [Description("Unspecified response")]
        UnspecifiedResponse = -32,
        [Description("Unspecified application identifier")]
        UnspecifiedApplicationIdentifier = -31,
        [Description("Invalid encrypted symmetric key")]
        InvalidEncryptedSymmetricKey = -30,
        [Description("Module not accessible to organisation")]
        ModuleNotAccessibleToOrg = -29,
        [Description("Module not accessible to user")]
        ModuleNotAccessibleToUser = -28,
        [Description("Cannot swap patient info needed")]
        CannotSwapPatientInfoNeeded = -27,
        [Description("Module already selected")]
        ModuleAlreadySelected = -26,
        [Description("Unauthorised module")]
        UnauthorisedModule = -25,
        [Description("Patient already selected")]
        PatientAlreadySelected = -24,
        [Description("Invalid process request type")]
        InvalidProcessRequestType = -23,
        [Description("Invalid encrypted request")]
        InvalidEncryptedRequest = -22,
        [Description("Invalid message request type")]
        InvalidMessageRequestType = -21,
        [Description("Invalid patient identifier")]
        InvalidPatientIdentifier = -20,
        [Description("Invalid patient identifier type")]
        InvalidPatientIdentifierType = -19,
        [Description("Patient not identified")]
        PatientNotIdentified = -18,
        [Description("Invalid module")]
        InvalidModule = -17,
        [Description("Open dialogs or unsaved data exists")]
        OpenDialogsOrUnsavedDataExists = -16,
        [Description("Session locked")]
        SessionLocked = -15,
        [Description("Callback irresponsive")]
        CallbackIrresponsive = -14,
        [Description("Invalid public key detected")]
        InvalidPublicKeyDetected = -13,
        [Description("Invalid subscriber identifier")]
        InvalidSubscriberIdentifier = -12,
        [Description("Invalid callback")]
        InvalidCallback = -11,
        [Description("Invalid request type")]
        InvalidRequestType = -10,
        [Description("Subscription reassigned to new callback")]
        SubscriptionReassignedToNewCallback = -9,
        [Description("Duplicate subscription request")]
        DuplicateSubscriptionRequest = -8,
        [Description("Callback in use")]
        CallbackInUse = -7,
        [Description("Invalid user details")]
        InvalidUserDetails = -6,
        [Description("Invalid application identifier")]
        InvalidApplicationIdentifier = -5,
        [Description("Invalid symmetric key")]
        InvalidSymmetricKey = -4,
        [Description("Invalid request")]
        InvalidRequest = -3,
        [Description("Multiple instance of EMISWeb exists")]
        MultipleInstancesOfEmisWeb = -2,
        [Description("Unexpected error occured")]
        UnexpectedError = -1,
        /// <summary>
        /// Zero is the default value of any enum, so an unassigned field or a new array element of
        /// this type reads as Success.
        /// </summary>
        [Description("Success")]
        Success = 0,
        /// <summary>
        /// A test of value &lt; 0 would count this code as success even though manual work remains;
        /// comparing against Success keeps the two apart.
        /// </summary>
        [Description("Patient is confidential. Manual intervention required in Emis Web")]
        PatientIsConfidential = 1,
    }
}
