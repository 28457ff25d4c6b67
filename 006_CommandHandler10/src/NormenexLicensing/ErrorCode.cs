/*
 * Result and error codes of the licence manager; Ok (0) is success, as Program checks.
 */
namespace NormenexLicensing
{
    public enum ErrorCode
    {
        Ok = 0,
        NodeUnlocked,
        PortUsed,
        RemoteClient,
        NU_INITIALIZE_FAIL,
        NU_ESR_UNEXPECTED_COMMAND,
        NU_ESR_UNKNOWN_ERROR,
        CorruptedMessage,
        NotElevatedMode,
        TriedToSendCommandBeforeSettingLicense,
        TriedToSetTheLicenseAfterSettingLicense,
        WrongMessageFromProgramToLMS,
        InvalidProductOrVersion,
        NoLicenseForProduct,
        CorruptedLMS,
        UnknownError,
        DownloadLicenseUnknownError,
        RemoveLicenseUnknownError,
        ActivateLicenseUnknownError,
        DeactivateLicenseUnknownError,
        ImportLicenseUnknownError,
        SetLicenseUnknownError
    }

    /// <summary>
    /// Thrown by LicenseFileHandler; the handler logs Code with Details to the public log.
    /// </summary>
    public class ErrorCodeException : System.Exception
    {
        public ErrorCode Code { get; private set; }
        public string Details { get; private set; }

        public ErrorCodeException(ErrorCode code, string details) : base(details)
        {
            Code = code;
            Details = details;
        }
    }

    /// <summary>
    /// The internal trace of the service (listeners come from the program's config file).
    /// </summary>
    public static class InternalLog
    {
        public static readonly System.Diagnostics.TraceSource Log = new System.Diagnostics.TraceSource("NormenexLicensing");
    }
}
