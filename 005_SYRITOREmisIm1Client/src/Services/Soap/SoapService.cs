/*
 * Pairs a builder, which creates the XmlDocument request for each operation, with a reader that
 * parses the response to the operation of the same name. Each reader method returns true on
 * success and sets an error text and an integer outcome through out parameters.
 */
using System.Xml;
using System.Xml.Serialization;

namespace SYRITOR.Emis.Im1.Client.Services.Soap
{
    internal interface ISoapMessageBuilderService
    {
        XmlDocument GetRecord(string nhsNumber);

        /// <summary>
        /// Unlike the lookups keyed by nhsNumber, filing names the patient by patientNumber and
        /// carries the record xml.
        /// </summary>
        XmlDocument FileRecord(string xml, string patientNumber);

        XmlDocument GetChanges(string fromDate);

        XmlDocument GetAttachments(string nhsNumber);

        XmlDocument GetAttachment(string nhsNumber, string documentId);

        XmlDocument Search(string matchedTerms);

        XmlDocument GetSelectedPatient();

        XmlDocument GetDemographics(string nhsNumber);
    }

    internal interface ISoapMessageReaderService
    {
        bool GetRecord(XmlDocument xmlDocument, out string result, out string error, out int outcome);

        /// <summary>
        /// Only FileRecord returns no result value; GetAttachment and GetSelectedPatient return
        /// models, and the other reader methods return strings.
        /// </summary>
        bool FileRecord(XmlDocument xmlDocument, out string error, out int outcome);

        bool GetChanges(XmlDocument xmlDocument, out string result, out string error, out int outcome);

        bool GetAttachment(XmlDocument xmlDocument, out Models.IAttachmentModel result, out string error, out int outcome);

        bool GetAttachments(XmlDocument xmlDocument, out string result, out string error, out int outcome);

        bool Search(XmlDocument xmlDocument, out string result, out string error, out int outcome);

        bool GetSelectedPatient(XmlDocument xmlDocument, out Models.ISelectedPatientModel result, out string error, out int outcome);

        bool GetDemographics(XmlDocument xmlDocument, out string result, out string error, out int outcome);
    }
}
