/*
 * Interprets SOAP response documents for each operation and reports the result through out
 * parameters: a bool, an error text and an integer outcome that is 1 on success and -1 otherwise.
 * Every public method first looks for a non-empty ErrorText element in the ITK namespace and, if
 * found, returns false with an error built from ErrorText and ErrorDiagnosticText. Otherwise it
 * requires exactly one payload element (SimpleMessageResponse for FileRecord) and throws if the
 * count differs. The payload is then passed to the DetermineOutcomeFromPayload overload picked by
 * the result type: raw inner XML, an attachment model or a selected-patient model. Malformed
 * structure throws, while present-but-empty content returns false with an error.
 */
using System;
using System.Xml;
using SYRITOR.Emis.Im1.Client.Logging;
using SYRITOR.Emis.Im1.Client.Services.Soap.Models;

namespace SYRITOR.Emis.Im1.Client.Services.Soap
{
    internal class SoapMessageReaderService : ISoapMessageReaderService
    {
        private readonly IEmisApiLogger _logger;

        public static ISoapMessageReaderService Create(IEmisApiLogger logger)
        {
            return new SoapMessageReaderService(logger);
        }

        public SoapMessageReaderService(IEmisApiLogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// On success result holds the inner XML of the single payload element; GetDemographics,
        /// GetChanges, GetAttachments and Search follow the same steps and differ only in the
        /// exception text.
        /// </summary>
        public bool GetRecord(XmlDocument xmlDocument, out string result, out string error, out int outcome)
        {
            _logger.Method();
            // Set before the fault check because HandleFaultResponse assigns only error and
            // outcome, and the out parameter must be assigned on that return path too.
            result = string.Empty;

            if (HasFaulted(xmlDocument))
                return HandleFaultResponse(xmlDocument, out error, out outcome);

            var payload = GetPayloadNodeList(xmlDocument);

            // Zero or several payload elements throw an Exception with this text instead of
            // returning false.
            ValidateXmlNodeList(payload, "Invalid GetRecord Payload");

            return DetermineOutcomeFromPayload(payload, out result, out error, out outcome);
        }

        public bool GetDemographics(XmlDocument xmlDocument, out string result, out string error, out int outcome)
        {
            _logger.Method();
            result = string.Empty;

            if (HasFaulted(xmlDocument))
                return HandleFaultResponse(xmlDocument, out error, out outcome);

            var payload = GetPayloadNodeList(xmlDocument);

            ValidateXmlNodeList(payload, "Invalid GetDemographics Payload");

            return DetermineOutcomeFromPayload(payload, out result, out error, out outcome);
        }

        /// <summary>
        /// Has no result value; success depends only on the text of the single
        /// SimpleMessageResponse element.
        /// </summary>
        public bool FileRecord(XmlDocument xmlDocument, out string error, out int outcome)
        {
            _logger.Method();

            if (HasFaulted(xmlDocument))
                return HandleFaultResponse(xmlDocument, out error, out outcome);

            var payload = GetSimpleMessageResponseNodeList(xmlDocument);

            ValidateXmlNodeList(payload, "Invalid SimpleMessageResponse XML Node");

            // Case-insensitive, so "ok" or "Ok" gives 1, but surrounding whitespace such as " OK "
            // gives -1.
            outcome = payload[0].InnerText.ToUpper() == "OK" ? 1 : -1;

            error = outcome == 1 ? string.Empty : "Response received but value is not 'OK'";

            return outcome == 1;
        }

        public bool GetChanges(XmlDocument xmlDocument, out string result, out string error, out int outcome)
        {
            _logger.Method();

            result = string.Empty;

            if (HasFaulted(xmlDocument))
                return HandleFaultResponse(xmlDocument, out error, out outcome);

            var payload = GetPayloadNodeList(xmlDocument);

            ValidateXmlNodeList(payload, "Invalid GetChanges Payload");

            return DetermineOutcomeFromPayload(payload, out result, out error, out outcome);
        }

        /// <summary>
        /// The IAttachmentModel out parameter selects the attachment overload; result stays null on
        /// a fault or empty payload.
        /// </summary>
        public bool GetAttachment(XmlDocument xmlDocument, out IAttachmentModel result, out string error, out int outcome)
        {
            _logger.Method();

            result = null;

            if (HasFaulted(xmlDocument))
                return HandleFaultResponse(xmlDocument, out error, out outcome);

            var payload = GetPayloadNodeList(xmlDocument);

            ValidateXmlNodeList(payload, "Invalid GetAttachment Payload");

            return DetermineOutcomeFromPayload(payload, out result, out error, out outcome);
        }

        public bool GetAttachments(XmlDocument xmlDocument, out string result, out string error, out int outcome)
        {
            _logger.Method();
            result = string.Empty;

            if (HasFaulted(xmlDocument))
                return HandleFaultResponse(xmlDocument, out error, out outcome);

            var payload = GetPayloadNodeList(xmlDocument);

            ValidateXmlNodeList(payload, "Invalid GetAttachments Payload");

            return DetermineOutcomeFromPayload(payload, out result, out error, out outcome);
        }

        public bool Search(XmlDocument xmlDocument, out string result, out string error, out int outcome)
        {
            _logger.Method();
            result = string.Empty;

            if (HasFaulted(xmlDocument))
                return HandleFaultResponse(xmlDocument, out error, out outcome);

            var payload = GetPayloadNodeList(xmlDocument);

            ValidateXmlNodeList(payload, "Invalid Search Payload");

            return DetermineOutcomeFromPayload(payload, out result, out error, out outcome);
        }

        /// <summary>
        /// The ISelectedPatientModel out parameter selects the selected-patient overload; result
        /// stays null unless both identifier parts are present.
        /// </summary>
        public bool GetSelectedPatient(XmlDocument xmlDocument, out ISelectedPatientModel result, out string error, out int outcome)
        {
            _logger.Method();
            result = null;

            if (HasFaulted(xmlDocument))
                return HandleFaultResponse(xmlDocument, out error, out outcome);

            var payload = GetPayloadNodeList(xmlDocument);

            ValidateXmlNodeList(payload, "Invalid GetSelected Payload");

            return DetermineOutcomeFromPayload(payload, out result, out error, out outcome);
        }

        /// <summary>
        /// Private implementations, reachable by callers only through their interfaces.
        /// </summary>
        private class SelectedPatientModel : ISelectedPatientModel
        {
            public string Type { get; set; }
            public string Value { get; set; }
        }

        private class AttachmentModel : IAttachmentModel
        {
            public string FileData { get; set; }
            public string FileName { get; set; }
        }

        /// <summary>
        /// Reads root/filedata and root/filename below the payload element; both nodes must exist
        /// and have non-empty text. Example: a filename of "letter.pdf" with empty filedata returns
        /// false, outcome -1 and "Response received but payload is empty".
        /// </summary>
        private static bool DetermineOutcomeFromPayload(XmlNodeList payload, out IAttachmentModel result,
            out string error, out int outcome)
        {
            result = null;
            error = string.Empty;

            // The path has no prefix and no namespace manager, so it only matches child elements
            // that are in no namespace.
            var fileData = payload[0].SelectSingleNode("root/filedata");
            var fileName = payload[0].SelectSingleNode("root/filename");

            if (fileData == null || fileName == null || string.IsNullOrEmpty(fileData.InnerText) ||
                string.IsNullOrEmpty(fileName.InnerText))
            {
                error = "Response received but payload is empty";

                outcome = -1;

                return false;
            }

            result = new AttachmentModel
            {
                FileData = fileData.InnerText,
                FileName = fileName.InnerText
            };

            outcome = 1;

            return true;
        }

        /// <summary>
        /// Reads the Type and Value under GetSelectedPatientResponse/PatientIdentifier; a missing
        /// node or empty text in either gives false and outcome -1.
        /// </summary>
        private static bool DetermineOutcomeFromPayload(XmlNodeList payload, out ISelectedPatientModel result,
            out string error, out int outcome)
        {
            result = null;
            error = string.Empty;

            var patientIdTypeNode = payload[0].SelectSingleNode("GetSelectedPatientResponse/PatientIdentifier/Type");
            var patientIdValueNode = payload[0].SelectSingleNode("GetSelectedPatientResponse/PatientIdentifier/Value");

            if (patientIdTypeNode == null || patientIdValueNode == null || 
                string.IsNullOrEmpty(patientIdTypeNode.InnerText) ||
                string.IsNullOrEmpty(patientIdValueNode.InnerText))
            {
                error = "Response received but payload is empty";

                outcome = -1;

                return false;
            }

            result = new SelectedPatientModel
            {
                Type = patientIdTypeNode.InnerText,
                Value = patientIdValueNode.InnerText
            };

            outcome = 1;

            return true;
        }

        /// <summary>
        /// result is the markup inside the payload element, not the element itself; an empty
        /// &lt;payload/&gt; gives "" and so outcome -1.
        /// </summary>
        private static bool DetermineOutcomeFromPayload(XmlNodeList payload, out string result, out string error,
            out int outcome)
        {
            result = payload[0].InnerXml;

            outcome = string.IsNullOrEmpty(result) ? -1 : 1;

            error = outcome == 1 ? string.Empty : "Response received but payload is empty";

            return outcome == 1;
        }

        private static XmlNodeList GetPayloadNodeList(XmlDocument xmlDocument)
        {
            // Searches the whole document at any depth, so a nested payload element also counts
            // and makes the single-element check throw.
            return xmlDocument.GetElementsByTagName("payload", XmlHelper.ItkXmlNs);
        }

        private static XmlNodeList GetSimpleMessageResponseNodeList(XmlDocument xmlDocument)
        {
            return xmlDocument.GetElementsByTagName("SimpleMessageResponse", XmlHelper.ItkXmlNs);
        }

        private static XmlNodeList GetErrorTextNodeList(XmlDocument xmlDocument)
        {
            return xmlDocument.GetElementsByTagName("ErrorText", XmlHelper.ItkXmlNs);
        }

        private static XmlNodeList GetErrorDiagnosticText(XmlDocument xmlDocument)
        {
            return xmlDocument.GetElementsByTagName("ErrorDiagnosticText", XmlHelper.ItkXmlNs);
        }

        /// <summary>
        /// Only the first ErrorText element is checked, and an empty one is not treated as a fault,
        /// so processing goes on to the payload.
        /// </summary>
        private static bool HasFaulted(XmlDocument xmlDocument)
        {
            var errorNodeList = GetErrorTextNodeList(xmlDocument);

            return errorNodeList != null && errorNodeList.Count > 0 && !string.IsNullOrEmpty(errorNodeList[0].InnerText);
        }

        private static void ValidateXmlNodeList(XmlNodeList xmlNodeList, string errorText)
        {
            // Requires exactly one node; null, zero or several throw a general Exception carrying
            // errorText.
            if (xmlNodeList == null || xmlNodeList.Count != 1)
                throw new Exception(errorText);
        }

        /// <summary>
        /// A fault must have exactly one ErrorText and one ErrorDiagnosticText, otherwise this
        /// throws rather than returning false. Example: "Login failed" and "Bad token" give error
        /// "Login failed - Bad token", outcome -1, and the log line "Fault Response: Login failed -
        /// Bad token: -1".
        /// </summary>
        private bool HandleFaultResponse(XmlDocument xmlDocument, out string error, out int outcome)
        {
            _logger.Method();

            var response = GetErrorTextNodeList(xmlDocument);

            ValidateXmlNodeList(response, "Invalid XML Error Text Node");

            var response2 = GetErrorDiagnosticText(xmlDocument);

            ValidateXmlNodeList(response2, "Invalid XML Error Diagnostic Text Node");

            error = response[0].InnerText + " - " + response2[0].InnerText;

            outcome = -1;

            _logger.Info("Fault Response: " + error + ": " + outcome);

            return false;
        }
    }
}
