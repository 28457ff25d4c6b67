/*
 * Loads three kinds of extract CSV data from caller-supplied streams into caller-supplied
 * dictionaries: patients, users in roles, and organisations. Each public Get method logs its entry
 * and hands the stream to a private loop that reads typed rows through CsvReader. It then reports
 * success with an empty error and outcome 1, whatever happened to individual rows. The loops share
 * one pattern: read until end of stream, let a later row replace an earlier one with the same key
 * and count it as a duplicate, and log and skip any row whose conversion throws. The nested record
 * classes fix which column feeds which property.
 */
using System;
using System.Collections.Generic;
using System.IO;
using SYRITOR.Emis.Im1.Client.Logging;
using SYRITOR.Emis.Im1.Client.Services.Extract.CustomExceptions;
using SYRITOR.Emis.Im1.Client.Services.Extract.Models;
using SYRITOR.Emis.Im1.Client.Settings;

namespace SYRITOR.Emis.Im1.Client.Services.Extract
{
    class CsvReaderService : ICsvReaderService
    {
        private readonly IEmisApiLogger _logger;

        /// <summary>
        /// The factory stands in for the private constructor. The service holds nothing but the
        /// logger, and the dictionaries arrive with each call.
        /// </summary>
        public static ICsvReaderService Create(IEmisApiLogger logger)
        {
            return new CsvReaderService(logger);
        }

        private CsvReaderService(IEmisApiLogger logger)
        {
            _logger = logger;
        }

        /// <summary>
        /// Adds to the dictionary passed in rather than a new one, so entries already there stay
        /// unless a row carries the same patient number. The stream is closed when the loop
        /// disposes its reader.
        /// </summary>
        public bool GetPatientData(IDictionary<int, IPatientRecord> patientDictionary, Stream patientData , out string error, out int outcome)
        {
            _logger.Method(1);

            ProcessPatientReaderStream(patientData, patientDictionary);

            error = string.Empty; 
            outcome = 1;

            return true;
        }

        public bool GetClinicalUserData(IDictionary<Guid, IClinicalUser> userDictionary, Stream userData, out string error, out int outcome)
        {
            _logger.Method(1);

            ProcessUsersSteamReader(userData, userDictionary);

            error = string.Empty; 
            outcome = 1;

            return true;
        }

        public bool GetOrganisationData(IDictionary<Guid, IOrganisation> organisations, Stream organisationData, out string error, out int outcome)
        {
            _logger.Method(1);

            ProcessOrganisationSteamReader(organisationData, organisations);

            error = string.Empty; 
            outcome = 1;

            return true;
        }

        /// <summary>
        /// Counting starts at 1 and rises once per data row, whether it was read or failed, so
        /// three rows log "Processed 4 row(s)". A row skipped for having no patient number does not
        /// add to the count.
        /// </summary>
        private void ProcessPatientReaderStream(Stream patientDataStreamReader, IDictionary<int, IPatientRecord> results)
        {
            var count = 1; var duplicates = 0;

            // Error suppression is off, so the first bad cell throws out of ReadLine and the catch
            // below drops the whole row.
            using (var csvReader = new CsvReader(patientDataStreamReader, false))
            {                
                 _logger.Info($"Processing file: ");

                // Only the patient loop skips a first line; the user and organisation loops treat
                // every line as data.
                csvReader.ReadFirstLine();

                // A do-while runs the body before the first Eof check, so even an empty stream
                // gets one ReadLine call. That call returns a record with default values, which
                // has no patient number and is skipped here.
                do
                {
                    try
                    {
                        var patientRecord = csvReader.ReadLine<PatientRecord>();

                        // Inside a do-while, continue jumps to the Eof test, so reading goes on
                        // with the next line.
                        if (!patientRecord.PatientNumber.HasValue)
                        {
                            continue;
                        }

                        // The Remove then Add pair replaces the earlier record, so the last row
                        // for a patient number wins. Each replacement counts as one duplicate.
                        if (results.ContainsKey(patientRecord.PatientNumber.Value))
                        {
                            results.Remove(patientRecord.PatientNumber.Value);
                            results.Add(patientRecord.PatientNumber.Value, patientRecord);
                            duplicates++;
                        }
                        else
                        {
                            results.Add(patientRecord.PatientNumber.Value, patientRecord);
                        }
                        count++;
                    }
                    catch (Exception ex)
                    {
                        count++;
                        _logger.Info($"Error reading row: #{count}");
                        _logger.Error(ex);
                    }
                } while (!csvReader.Eof());
            }

            _logger.Info($"Processed {count} row(s) - {duplicates} duplicates");
            _logger.Info($"Processing finished: ");
        }

        /// <summary>
        /// Same loop shape as the patient loop, keyed by UserInRoleGuid, with no line skipped first
        /// and no check for a missing key.
        /// </summary>
        private void ProcessUsersSteamReader(Stream userdataStreamReader, IDictionary<Guid, IClinicalUser> results)
        {
            var count = 1; var duplicates = 0;

            using (var csvReader = new CsvReader(userdataStreamReader, false))
            {
                
                _logger.Info($"Processing file:");

                do
                {
                    try
                    {
                        var userRecord = csvReader.ReadLine<ClinicalUser>();

                        if (results.ContainsKey(userRecord.UserInRoleGuid))
                        {
                            results.Remove(userRecord.UserInRoleGuid);
                            results.Add(userRecord.UserInRoleGuid, userRecord);
                            duplicates++;
                        }
                        else
                        {
                            results.Add(userRecord.UserInRoleGuid, userRecord);
                            
                        }

                        // Counts both new and replacing rows, so the logged total minus one is the
                        // number of rows read without error or failed.
                        count++;
                    }
                    catch (Exception ex)
                    {
                        count++;
                        _logger.Info($"Error reading row: #{count}");
                        _logger.Error(ex);
                    }
                } while (!csvReader.Eof());
            }

            _logger.Info($"Processed {count} row(s) - {duplicates} duplicates");
            _logger.Info($"Processing finished");
        }

        /// <summary>
        /// Same loop shape as the user loop, keyed by OrganisationGuid; rows sharing a Guid leave
        /// only the last one in the dictionary.
        /// </summary>
        private void ProcessOrganisationSteamReader(Stream organisationStreamData, IDictionary<Guid, IOrganisation> results)
        {
            var count = 1; var duplicates = 0;

            using (var csvReader = new CsvReader(organisationStreamData, false))
            {
               
                _logger.Info($"Processing file:");

                do
                {
                    try
                    {
                        var orgRecord = csvReader.ReadLine<Organisation>();

                        if (results.ContainsKey(orgRecord.OrganisationGuid))
                        {
                            results.Remove(orgRecord.OrganisationGuid);
                            results.Add(orgRecord.OrganisationGuid, orgRecord);
                            duplicates++;
                        }
                        else
                        {
                            results.Add(orgRecord.OrganisationGuid, orgRecord);
                        }

                        count++;
                    }
                    catch (Exception ex)
                    {
                        count++;
                        _logger.Info($"Error reading row: #{count}");
                        _logger.Error(ex);
                    }
                } while (!csvReader.Eof());
            }

            _logger.Info($"Processed {count} row(s) - {duplicates} duplicates");
            _logger.Info($"Processing finished");
        }

        #region Rewrite

        /// <summary>
        /// Field map for one patient row, using columns 0 to 36. The property type picks the
        /// conversion in CsvReader: nullable columns may be empty, but an empty cell under a
        /// non-nullable DateTime, bool or int property makes the whole row fail.
        /// </summary>
        internal class PatientRecord : IPatientRecord
        {
            #region Properties

            [CsvCell(0)]
            public Guid PatientGuid { get; set; }

            [CsvCell(1)]
            public Guid OrganisationGuid { get; set; }

            [CsvCell(2)]
            public Guid? UsualGpUserInRoleGuid { get; set; }

            [CsvCell(3)]
            public string Sex { get; set; }

            /// <summary>
            /// Not nullable, so an empty cell here throws and the row is dropped.
            /// </summary>
            [CsvCell(4)]
            public DateTime DateOfBirth { get; set; }

            [CsvCell(5)]
            public DateTime? DateOfDeath { get; set; }

            [CsvCell(6)]
            public string Title { get; set; }

            [CsvCell(7)]
            public string GivenName { get; set; }

            [CsvCell(8)]
            public string MiddleNames { get; set; }

            [CsvCell(9)]
            public string Surname { get; set; }

            [CsvCell(10)]
            public DateTime? DateOfRegistration { get; set; }

            [CsvCell(11)]
            public string NhsNumber { get; set; }

            /// <summary>
            /// The dictionary key; a row with this cell empty is kept out of the dictionary.
            /// </summary>
            [CsvCell(12)]
            public int? PatientNumber { get; set; }

            [CsvCell(13)]
            public string PatientTypeDescription { get; set; }

            /// <summary>
            /// Nullable bool: an empty cell gives null, and other text must be accepted by
            /// bool.Parse, that is true or false in any letter case.
            /// </summary>
            [CsvCell(14)]
            public bool? Dummytype { get; set; }

            [CsvCell(15)]
            public string HouseNameFlatNumber { get; set; }

            [CsvCell(16)]
            public string NumberAndStreet { get; set; }

            [CsvCell(17)]
            public string Village { get; set; }

            [CsvCell(18)]
            public string Town { get; set; }

            [CsvCell(19)]
            public string County { get; set; }

            [CsvCell(20)]
            public string PostCode { get; set; }

            [CsvCell(21)]
            public string ResidentialInstituteCode { get; set; }

            [CsvCell(22)]
            public string NhsNumberStatus { get; set; }

            [CsvCell(23)]
            public string CarerName { get; set; }

            [CsvCell(24)]
            public string CarerRelation { get; set; }

            [CsvCell(25)]
            public Guid PersonGuid { get; set; }

            [CsvCell(26)]
            public DateTime? DateOfDeactivation { get; set; }

            /// <summary>
            /// Non-nullable bools go through Convert.ChangeType, which also accepts only true or
            /// false text. Anything else, including an empty cell, fails the row.
            /// </summary>
            [CsvCell(27)]
            public bool Deleted { get; set; }

            [CsvCell(28)]
            public bool SpineSensitive { get; set; }

            [CsvCell(29)]
            public bool? IsConfidential { get; set; }

            [CsvCell(30)]
            public string EmailAddress { get; set; }

            [CsvCell(31)]
            public string HomePhone { get; set; }

            [CsvCell(32)]
            public string MobilePhone { get; set; }

            [CsvCell(33)]
            public Guid? ExternalUsualGpGuid { get; set; }

            [CsvCell(34)]
            public string ExternalUsualGp { get; set; }

            [CsvCell(35)]
            public Guid? ExternalUsualGpOrganisation { get; set; }

            /// <summary>
            /// Highest position used, so each patient row needs at least 37 fields; otherwise the
            /// index lookup throws and the row is dropped.
            /// </summary>
            [CsvCell(36)]
            public int ProcessingId { get; set; }

            #endregion
        }

        /// <summary>
        /// Field map for one user-in-role row, using columns 0 to 9. A row with fewer than 10
        /// fields fails.
        /// </summary>
        internal class ClinicalUser : IClinicalUser
        {
            #region User

            [CsvCell(0)]
            public Guid UserInRoleGuid { get; set; }

            [CsvCell(1)]
            public Guid OrganisationGuid { get; set; }

            [CsvCell(2)]
            public string Title { get; set; }

            [CsvCell(3)]
            public string GivenName { get; set; }

            [CsvCell(4)]
            public string Surname { get; set; }

            [CsvCell(5)]
            public string JobCategoryCode { get; set; }

            [CsvCell(6)]
            public string JobCategoryName { get; set; }

            /// <summary>
            /// Not nullable, so an empty start date fails the row, while an empty end date below
            /// gives null.
            /// </summary>
            [CsvCell(7)]
            public DateTime ContractStartDate { get; set; }

            [CsvCell(8)]
            public DateTime? ContractEndDate { get; set; }

            [CsvCell(9)]
            public int ProccessingId { get; set; }

            #endregion
        }

        /// <summary>
        /// Field map for one organisation row, using columns 0 to 10. A row with fewer than 11
        /// fields fails.
        /// </summary>
        internal class Organisation : IOrganisation
        {
            [CsvCell(0)]
            public Guid OrganisationGuid { get; set; }

            /// <summary>
            /// Nullable int: an empty cell gives null, and other text must parse with int.Parse.
            /// </summary>
            [CsvCell(1)]
            public int? Cdb { get; set; }

            [CsvCell(2)]
            public string OrganisationName { get; set; }

            [CsvCell(3)]
            public string OdsCode { get; set; }

            [CsvCell(4)]
            public Guid ParentORganisationGuid { get; set; }

            [CsvCell(5)]
            public Guid? CcgOrganisationGuid { get; set; }

            [CsvCell(6)]
            public string OrganisationType { get; set; }

            /// <summary>
            /// Not nullable, so an empty open date fails the row, while an empty close date gives
            /// null.
            /// </summary>
            [CsvCell(7)]
            public DateTime OpenDate { get; set; }

            [CsvCell(8)]
            public DateTime? CloseDate { get; set; }

            [CsvCell(9)]
            public Guid MainLocationGuid { get; set; }

            [CsvCell(10)]
            public int ProcessingId { get; set; }
        }

        #endregion
    }
}
