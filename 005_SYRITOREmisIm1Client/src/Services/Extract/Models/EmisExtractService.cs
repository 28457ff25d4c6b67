/*
 * Defines read-only shapes for extracted clinical users, organisations and patient records. It
 * also declares a reader that parses CSV streams into those shapes and an SFTP service that lists
 * and downloads remote files. The reader methods fill a dictionary supplied by the caller. They
 * report through a bool, an error text and an integer outcome. Users and organisations are keyed
 * by Guid, patients by int.
 */
using System;
using System.Collections.Generic;

namespace SYRITOR.Emis.Im1.Client.Services.Extract.Models
{
    public interface IClinicalUser
    {
        Guid UserInRoleGuid { get; }

        Guid OrganisationGuid { get; }

        string Title { get; }

        string GivenName { get; }

        string Surname { get; }

        string JobCategoryCode { get; }

        string JobCategoryName { get; }

        DateTime ContractStartDate { get; }

        /// <summary>
        /// Null when the contract has no end date; ContractStartDate is not nullable.
        /// </summary>
        DateTime? ContractEndDate { get; }

        int ProccessingId { get; }
    }

    /// <summary>
    /// With no access modifier, this interface and ISftpService are internal to the assembly.
    /// </summary>
    interface ICsvReaderService
    {
        /// <summary>
        /// The caller owns the dictionary and passes it in, and it is filled in place from the
        /// stream.
        /// </summary>
        bool GetPatientData(IDictionary<int, IPatientRecord> patientRecords, System.IO.Stream patientData, out string error, out int outcome);
        bool GetClinicalUserData(IDictionary<Guid, IClinicalUser> clinicalUsers, System.IO.Stream UserData, out string error, out int outcome);
        bool GetOrganisationData(IDictionary<Guid, IOrganisation> organisations, System.IO.Stream organisationData, out string error, out int outcome);
    }

    public interface IOrganisation
    {
        Guid OrganisationGuid { get; }

        int? Cdb { get; }

        string OrganisationName { get; }

        string OdsCode { get; }

        /// <summary>
        /// Unlike CcgOrganisationGuid, this parent reference is not nullable, so every organisation
        /// must carry some Guid, even if that is Guid.Empty.
        /// </summary>
        Guid ParentORganisationGuid { get; }

        Guid? CcgOrganisationGuid { get; }

        string OrganisationType { get; }

        DateTime OpenDate { get; }

        DateTime? CloseDate { get; }

        Guid MainLocationGuid { get; }

        int ProcessingId { get; }
    }

    public interface IPatientRecord
    {
        Guid PatientGuid { get; }

        Guid OrganisationGuid { get; }

        Guid? UsualGpUserInRoleGuid { get; }

        string Sex { get; }

        DateTime DateOfBirth { get; }

        DateTime? DateOfDeath { get; }

        string Title { get; }

        string GivenName { get; }

        string MiddleNames { get; }

        string Surname { get; }

        DateTime? DateOfRegistration { get; }

        string NhsNumber { get; }

        int? PatientNumber { get; }

        string PatientTypeDescription { get; }

        bool? Dummytype { get; }

        string HouseNameFlatNumber { get; }

        string NumberAndStreet { get; }

        string Village { get; }

        string Town { get; }

        string County { get; }

        string PostCode { get; }

        string ResidentialInstituteCode { get; }

        string NhsNumberStatus { get; }

        string CarerName { get; }

        string CarerRelation { get; }

        Guid PersonGuid { get; }

        DateTime? DateOfDeactivation { get; }

        bool Deleted { get; }

        bool SpineSensitive { get; }

        bool? IsConfidential { get; }

        string EmailAddress { get; }

        string HomePhone { get; }

        string MobilePhone { get; }

        Guid? ExternalUsualGpGuid { get; }

        string ExternalUsualGp { get; }

        Guid? ExternalUsualGpOrganisation { get; }

        int ProcessingId { get; }
    }

    interface ISftpService
    {
        bool TestConnection();
        /// <summary>
        /// The list holds Renci.SshNet SftpFile entries of the kind GetPatientFiles and
        /// GetClinicalUserFiles return, so files are listed before they are downloaded.
        /// </summary>
        void DownloadFiles(IEnumerable<Renci.SshNet.Sftp.SftpFile> filelist, string destinationPath);
        IEnumerable<Renci.SshNet.Sftp.SftpFile> GetPatientFiles(string remotePath);
        IEnumerable<Renci.SshNet.Sftp.SftpFile> GetClinicalUserFiles(string remotePath);
    }
}
