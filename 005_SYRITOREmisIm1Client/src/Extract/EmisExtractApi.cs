/*
 * Pulls extract files from an SFTP server, decrypts them with OpenPGP and parses the CSV contents
 * into patient, clinical-user and organisation records. Each public getter follows the same
 * pipeline. It tests the connection, lists matching remote files and downloads them into the
 * system temp folder. It then re-scans that folder for matching names ordered by the timestamp in
 * the name, and decrypts and parses each file into one dictionary. Results return through out
 * parameters with a boolean flag and an outcome of 1 or -1. Each file that is processed is deleted
 * afterwards, along with its plaintext copy.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SYRITOR.Emis.Im1.Client.Logging;
using SYRITOR.Emis.Im1.Client.Services.Extract;
using SYRITOR.Emis.Im1.Client.Services.Extract.Models;
using SYRITOR.Emis.Im1.Client.Settings;

namespace SYRITOR.Emis.Im1.Client.Extract
{
    internal class EmisExtractApi : IEmisExtractApi
    {
        private readonly IEmisExtractApiSettings _settings;
        private readonly IEmisApiLogger _logger;
        private readonly ICsvReaderService _csvReader;

        /// <summary>
        /// The constructor is private, so this factory is the only way to get an instance, and
        /// callers see only the interface.
        /// </summary>
        public static IEmisExtractApi Create(IEmisExtractApiSettings settings, IEmisApiLogger logger)
        {
            return new EmisExtractApi(settings, logger);
        }

        private EmisExtractApi(IEmisExtractApiSettings settings, IEmisApiLogger logger)
        {
            _settings = settings;
            _logger = logger;
            // The CSV reader shares this instance's logger and lives as long as the API object.
            // The SFTP service, by contrast, is created anew on every getter call.
            _csvReader = CsvReaderService.Create(_logger);
        }

        /// <summary>
        /// Returns true with outcome 1 and an empty error once every local file has been parsed.
        /// Each early exit returns false with outcome -1, a message and null results. Any exception
        /// is logged and turned into the same false shape by HandleInternalException.
        /// </summary>
        public bool GetPatients(out IEnumerable<IPatientRecord> results, out string error, out int outcome)
        {
            try
            {
                _logger.Info(">> Using IM1");
                _logger.Method();
                var sftp = SftpService.Create(_logger, _settings);
                // A failed connection test stops before anything is listed or downloaded.
                if (!sftp.TestConnection())
                {
                    outcome = -1;
                    error = "Failed to connect to the SFTP Server";
                    results = null;
                    return false;
                }

                // The same remote folder setting is searched for every record type; the SFTP
                // service picks out the patient files.
                var sftpFiles = sftp.GetPatientFiles(_settings.SftpRemoteFolder);
                if (!sftpFiles.Any())
                {
                    outcome = -1;
                    error = "No patient gpg files found on the remote folder specified: " + _settings.SftpRemoteFolder;
                    results = null;
                    return false;
                }
                // Downloads land in the shared system temp folder. The local scan below therefore
                // also picks up any matching files already there.
                sftp.DownloadFiles(sftpFiles, Path.GetTempPath());

                // Sort by date - Ascending
                var files = GpgDecryptionService.GetPatientGpgFiles(Path.GetTempPath());

                // The local list holds only names with a parseable timestamp, oldest first. It can
                // be empty even after a successful download when none of the names parse.
                if (!files.Any())
                {
                    outcome = -1;
                    error = "No patient gpg files found in the local temp folder: " + Path.GetTempPath();
                    results = null;
                    return false;
                }
                // One dictionary is shared by every file, so the returned list is the union of all
                // entries by key.
                var patientDictionary = new Dictionary<int, IPatientRecord>();
                foreach (var file in files)
                {
                    // Starts empty so the finally block can tell whether decryption got far enough
                    // to create a plaintext temp file.
                    var tempFile = string.Empty;
                    try
                    {
                        // Decrypts to a temp file and passes the stream opened on it to the CSV
                        // reader, which adds this file's rows to the shared dictionary.
                        GpgDecryptionService.DecryptFile(file, _settings.GpgDecryptionKeyFileName, _settings.GpgDecryptionKeyPassPhrase, out var dataStreamReader, out tempFile);
                        _csvReader.GetPatientData(patientDictionary,  dataStreamReader, out error, out outcome);
                    }
                    finally
                    {
                        // Both the plaintext copy and the encrypted download are removed even when
                        // decryption or parsing throws. The exception still reaches the outer
                        // catch, which ends the loop for the remaining files.
                        if (!string.IsNullOrEmpty(tempFile))
                        {
                            DeleteFile(tempFile);
                        }
                        DeleteFile(file);
                    }
                }

                outcome = 1;
                error = string.Empty;
                // Values are copied into a new list, so the caller gets a snapshot independent of
                // the dictionary.
                results = patientDictionary.Values.ToList();
                return true;
            }
            catch (Exception ex)
            {
                HandleInternalException(ex, out error, out outcome);
            }
            // Reached only after the catch. The out parameter still has to be assigned on this
            // path.
            results = null;
            return false;
        }
        /// <summary>
        /// Same pipeline as GetPatients, applied to clinical-user files. Only the remote and local
        /// file filters, the messages and the Guid-keyed dictionary differ.
        /// </summary>
        public bool GetUsers(out IEnumerable<IClinicalUser> results, out string error, out int outcome)
        {
            try
            {
                _logger.Info(">> Using IM1");
                _logger.Method();
                var sftp = SftpService.Create(_logger, _settings);
                if (!sftp.TestConnection())
                {
                    outcome = -1;
                    error = "Failed to connect to the SFTP Server";
                    results = null;
                    return false;
                }

                // The SFTP service selects the user files in the shared remote folder.
                var sftpFiles = sftp.GetClinicalUserFiles(_settings.SftpRemoteFolder);
                if (!sftpFiles.Any())
                {
                    outcome = -1;
                    error = "No User gpg files found on the remote folder specified: " + _settings.SftpRemoteFolder;
                    results = null;
                    return false;
                }
                // Like the patient path, this downloads into the system temp folder, and the local
                // scan below reads from there.
                sftp.DownloadFiles(sftpFiles, Path.GetTempPath());

                // Sort by date - Ascending
                var files = GpgDecryptionService.GetUserGpgFiles(Path.GetTempPath());

                // No user file in temp with a parseable timestamp ends the call with outcome -1.
                if (!files.Any())
                {
                    outcome = -1;
                    error = "No user gpg files found in the local temp folder: " + Path.GetTempPath();
                    results = null;
                    return false;
                }
                // Keyed by Guid; every decrypted user file adds to this one dictionary.
                var userDictionary = new Dictionary<Guid, IClinicalUser>();
                foreach (var file in files)
                {
                    var tempFile = string.Empty;
                    try
                    {
                        // Decrypts into a randomly named temp file and hands its stream to the CSV
                        // reader for user rows.
                        GpgDecryptionService.DecryptFile(file, _settings.GpgDecryptionKeyFileName, _settings.GpgDecryptionKeyPassPhrase, out var dataStreamReader, out tempFile);
                        _csvReader.GetClinicalUserData(userDictionary, dataStreamReader, out error, out outcome);
                    }
                    finally
                    {
                        // Cleanup runs whether or not decryption and parsing succeed; a delete
                        // failure is only logged.
                        if (!string.IsNullOrEmpty(tempFile))
                        {
                            DeleteFile(tempFile);
                        }
                        DeleteFile(file);
                    }
                }
                outcome = 1;
                error = string.Empty;
                results = userDictionary.Values.ToList();
                return true;
            }
            catch (Exception ex)
            {
                HandleInternalException(ex, out error, out outcome);
            }
            results = null;
            return false;
        }
        /// <summary>
        /// Same pipeline as GetPatients, applied to organisation files. The results parameter here
        /// is named result.
        /// </summary>
        public bool GetOrganisations(out IEnumerable<IOrganisation> result, out string error, out int outcome)
        {
            try
            {
                _logger.Info(">> Using IM1");
                _logger.Method();
                var sftp = SftpService.Create(_logger, _settings);
                if (!sftp.TestConnection())
                {
                    outcome = -1;
                    error = "Failed to connect to the SFTP Server";
                    result = null;
                    return false;
                }

                // The SFTP service selects the organisation files in the shared remote folder.
                var sftpFiles = sftp.GetOrganisationFiles(_settings.SftpRemoteFolder);
                if (!sftpFiles.Any())
                {
                    outcome = -1;
                    error = "No Organisation gpg files found on the remote folder specified: " + _settings.SftpRemoteFolder;
                    result = null;
                    return false;
                }
                sftp.DownloadFiles(sftpFiles, Path.GetTempPath());

                // Sort by date - Ascending
                var files = GpgDecryptionService.GetOrganisationGpGFiles(Path.GetTempPath());

                // An empty local list after download ends the call with outcome -1.
                if (!files.Any())
                {
                    outcome = -1;
                    error = "No Organisation gpg files found in the local temp folder: " + Path.GetTempPath();
                    result = null;
                    return false;
                }

                // Keyed by Guid and shared across all organisation files.
                var organisationDictionary = new Dictionary<Guid, IOrganisation>();
                foreach (var file in files)
                {
                    var tempFile = string.Empty;
                    try
                    {
                        // Decrypts the file and adds its organisation rows to the shared
                        // dictionary.
                        GpgDecryptionService.DecryptFile(file, _settings.GpgDecryptionKeyFileName, _settings.GpgDecryptionKeyPassPhrase, out var dataStreamReader, out tempFile);
                        _csvReader.GetOrganisationData(organisationDictionary, dataStreamReader, out error, out outcome);
                    }
                    finally
                    {
                        // The plaintext temp file exists only if decryption reached the point of
                        // writing it; the download itself is always removed.
                        if (!string.IsNullOrEmpty(tempFile))
                        {
                            DeleteFile(tempFile);
                        }
                        DeleteFile(file);
                    }
                }
                
                outcome = 1;
                error = string.Empty;
                result = organisationDictionary.Values.ToList();
                return true;
            }
            catch (Exception ex)
            {
                HandleInternalException(ex, out error, out outcome);
            }
            result = null;
            return false;
        }
        /// <summary>
        /// Runs the whole organisation download, decrypt and parse pipeline on every call, then
        /// searches the result in memory.
        /// </summary>
        public bool GetOrganisation(string ods, out IOrganisation result, out string error, out int outcome)
        {
            try
            {
                // Set before anything else because every return path must assign it. When the
                // listing fails, its error and outcome pass straight through with a false result.
                result = null;
                if (!GetOrganisations(out var organisations, out error, out outcome))
                {
                    return false;
                }

                // ODS codes are compared ignoring case under the current culture. When none
                // matches, the method still returns true with outcome 1 and a null result, so
                // callers must check result itself.
                var organisation = organisations.FirstOrDefault(x => string.Equals(x.OdsCode, ods, StringComparison.CurrentCultureIgnoreCase));
                outcome = 1;
                error = string.Empty;
                result = organisation;
                return true;
            }
            catch (Exception ex)
            {
                HandleInternalException(ex, out error, out outcome);
            }
            result = null;
            return false;
        }

        /// <summary>
        /// Logs the exception and builds the error text from a fixed prefix, the message and the
        /// stack trace. Outcome is always -1.
        /// </summary>
        private void HandleInternalException(Exception ex, out string error, out int outcome)
        {
            _logger.Error(ex);
            error = "EMIS IM1 - EXTRACT: " + ex.Message + " - " + ex.StackTrace;
            outcome = -1;
        }
        /// <summary>
        /// A failed delete is logged with its path and does not interrupt the caller's loop or
        /// cleanup.
        /// </summary>
        private void DeleteFile(string path)
        {
            try
            {
                File.Delete(path);
            }
            catch (Exception ex)
            {
                _logger.Info("Unable to delete file: " + path);
                _logger.Error(ex);
            }
        }
        /// <summary>
        /// Lists .csv files in a fixed folder under the local application data directory. The same
        /// list comes back through both the out parameter and the return value, and both are null
        /// when no CSV file exists. A missing folder makes Directory.GetFiles throw.
        /// </summary>
        private IEnumerable<string> GetAllCsvFiles(out IEnumerable<string> fileList)
        {
            var list = new List<string>();
            var folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Temp\EmisImport\PatientImport");
            var files = Directory.GetFiles(folderPath, "*.csv");

            if (files.Length < 1)
            {
                fileList = null;
                return null;
            }

            foreach (var file in files)
            {
                list.Add(file);
            }
            fileList = list;
            return fileList;
        }
    }
}
