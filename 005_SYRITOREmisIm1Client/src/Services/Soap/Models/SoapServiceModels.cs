/*
 * Read-only results of SOAP calls: an attachment's data and name, and a selected patient's type
 * and value.
 */
namespace SYRITOR.Emis.Im1.Client.Services.Soap.Models
{
    public interface IAttachmentModel
    {
        string FileData { get; }

        string FileName { get; }
    }

    public interface ISelectedPatientModel
    {
        string Type { get; }

        string Value { get; }
    }
}
