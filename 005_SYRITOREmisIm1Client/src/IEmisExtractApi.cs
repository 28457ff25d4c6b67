using System;
using System.Collections.Generic;
using SYRITOR.Emis.Im1.Client.Services.Extract.Models;

namespace SYRITOR.Emis.Im1.Client
{
    public interface IEmisExtractApi
    {
        /// <summary>
        /// Gets the details of all EMIS patients
        /// </summary>
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        /// <returns><c>true</c>if the record is found and no error occured, otherwise <c>false</c>. Additional information, such as explanation of why it could not be found, can be retrived from the <c>outcome</c> and <c>error</c> parameters.</returns>
        Boolean GetPatients(out IEnumerable<IPatientRecord> results, out String error, out Int32 outcome);

        /// <summary>
        /// Gets the details of all EMIS users
        /// </summary>
        /// <param name="result">Returned user data</param>
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        /// <returns><c>true</c>if the record is found and no error occured, otherwise <c>false</c>. Additional information, such as explanation of why it could not be found, can be retrived from the <c>outcome</c> and <c>error</c> parameters.</returns>
        Boolean GetUsers(out IEnumerable<IClinicalUser> result, out String error, out Int32 outcome);

        /// <summary>
        /// Gets the details of all organisations
        /// </summary>
        /// <param name="result">Returned data</param>
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        /// <returns><c>true</c>if the record is found and no error occured, otherwise <c>false</c>. Additional information, such as explanation of why it could not be found, can be retrived from the <c>outcome</c> and <c>error</c> parameters.</returns>
        Boolean GetOrganisations(out IEnumerable<IOrganisation> result, out String error, out Int32 outcome);

        /// <summary>
        /// Gets the details of an organisation
        /// </summary>
        /// <param name="ods">ODS identifier</param>
        /// <param name="result">Returned data</param>
        /// <param name="error"><c>String.Empty</c> if no error occurs, otherwise the error description</param>
        /// <param name="outcome">The result of the operation</param>
        /// <returns><c>true</c>if the record is found and no error occured, otherwise <c>false</c>. Additional information, such as explanation of why it could not be found, can be retrived from the <c>outcome</c> and <c>error</c> parameters.</returns>
        Boolean GetOrganisation(String ods, out IOrganisation result, out String error, out Int32 outcome);
    }
}
