using System;
using SYRITOR.Emis.Im1.Client.Services.Soap.Models;

namespace SYRITOR.Emis.Im1.Client
{
    public interface IEmisSoapApi
    {
        /// <summary>
        /// Files a medical record against a patient
        /// </summary>
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        Boolean FileRecord(Int32 patientNumber, String eomMedicalRecordXml, out String error, out Int32 outcome);

        /// <summary>
        /// Gets the medical record of a patient
        /// </summary>
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        Boolean GetRecord(String nhsNumber, out String result, out String error, out Int32 outcome);

        /// <summary>
        /// Gets the changes made since a date
        /// </summary>
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        Boolean GetChanges(String fromDate, out String result, out String error, out Int32 outcome);

        /// <summary>
        /// Gets the changes made since a date
        /// </summary>
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        Boolean GetChanges(DateTime fromDate, out String result, out String error, out Int32 outcome);

        /// <summary>
        /// Gets the attachments of a patient
        /// </summary>
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        Boolean GetAttachments(String nhsNumber, out String result, out String error, out Int32 outcome);

        /// <summary>
        /// Gets a single attachment of a patient
        /// </summary>
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        Boolean GetAttachment(String nhsNumber, String documentId, out IAttachmentModel result, out String error, out Int32 outcome);

        /// <summary>
        /// Gets the patient currently selected in the clinical system
        /// </summary>
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        Boolean GetSelectedPatient(out ISelectedPatientModel result, out String error, out Int32 outcome);

        /// <summary>
        /// Searches for patients matching the given terms
        /// </summary>
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        Boolean Search(String matchedTerms, out String result, out String error, out Int32 outcome);

        /// <summary>
        /// Gets the demographics of a patient
        /// </summary>
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        Boolean GetDemographics(String nhsNumber, out String result, out String error, out Int32 outcome);
    }
}
