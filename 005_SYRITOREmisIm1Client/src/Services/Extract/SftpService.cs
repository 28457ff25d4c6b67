/*
 * Wraps an SSH.NET SFTP client built from settings with private-key authentication. It lists a
 * remote directory, picks out extract files by fragments of their path, and copies chosen files
 * into a local folder. Only TestConnection calls Connect on the client, so it has to run before
 * any listing or download.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SYRITOR.Emis.Im1.Client.Logging;
using SYRITOR.Emis.Im1.Client.Services.Extract.Models;
using SYRITOR.Emis.Im1.Client.Settings;
using Renci.SshNet;
using Renci.SshNet.Sftp;

namespace SYRITOR.Emis.Im1.Client.Services.Extract
{
    internal class SftpService : ISftpService
    {
        private readonly IEmisApiLogger _logger;
        private readonly SftpClient _sftpClient;

        /// <summary>
        /// The key file is read with its passphrase here, so a wrong path or passphrase fails at
        /// creation rather than at connect.
        /// </summary>
        public static SftpService Create(IEmisApiLogger logger, IEmisExtractApiSettings settings)
        {            
            var privateKeyFile = new PrivateKeyFile(settings.SshPrivateConnectionKeyFileName, settings.SshKeyPassPhrase);

            var sftpClient = new SftpClient(settings.SftpHost, settings.SftpPort, settings.SftpUsername, privateKeyFile);

            return new SftpService(logger, sftpClient);
        }

        private SftpService(IEmisApiLogger logger, SftpClient sftpClient)
        {
            _logger = logger;
            _sftpClient = sftpClient;            
        }

        public bool TestConnection()
        {
            _sftpClient.Connect();
            // Reports the client's state right after Connect; a failed connect throws instead of
            // returning false.
            return _sftpClient.IsConnected;
        }

        /// <summary>
        /// Creates the folder if it is missing. Each file is saved under its bare name, so a local
        /// file with the same name is overwritten.
        /// </summary>
        public void DownloadFiles(IEnumerable<SftpFile> filelist, string destinationPath)
        {
            Directory.CreateDirectory(destinationPath);

            foreach (var file in filelist)
            {               
                using (var fileStream = File.Create(Path.Combine(destinationPath, file.Name)))
                {
                    _sftpClient.DownloadFile(file.FullName, fileStream);
                }
            }
        }

        public IEnumerable<SftpFile> GetPatientFiles(string remotePath)
        {
            var directory = _sftpClient.ListDirectory(remotePath);

            if (directory is null)
            {
                return null;
            }

            // Substring tests on the whole path: any entry whose path contains both _Patient_ and
            // .gpg anywhere qualifies, not only names ending in .gpg.
            return directory.Where(x => x.FullName.Contains("_Patient_") && x.FullName.Contains(".gpg")).ToList();
        }


        public IEnumerable<SftpFile> GetClinicalUserFiles(string remotePath)
        {
            return _sftpClient.ListDirectory(remotePath).Where(x => x.FullName.Contains("_UserInRole_") && x.FullName.Contains(".gpg")).ToList();
        }

        public IEnumerable<SftpFile> GetOrganisationFiles(string remotePath)
        {
            return _sftpClient.ListDirectory(remotePath).Where(x => x.FullName.Contains("_Organisation_") && x.FullName.Contains(".gpg")).ToList();
        }
    }
}
