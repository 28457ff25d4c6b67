/*
 * Settings contracts for three connections. The first is the named-pipe clinical API. The second
 * is the SFTP extract, with SSH key login and GPG decryption. The third is the SOAP API, with its
 * certificate, ODS codes and host addresses.
 */
using System.Security.Cryptography.X509Certificates;

namespace SYRITOR.Emis.Im1.Client.Settings
{
    public interface IEmisClinicalApiSettings
    {
        string ServerPipeName { get; }
        string ApplicationIdentifier { get; }
    }

    public interface IEmisExtractApiSettings
    {
        string SftpUsername { get; }

        string SftpHost { get; }

        int SftpPort { get; }

        string SftpRemoteFolder { get; }

        string GpgDecryptionKeyFileName { get; }

        string GpgDecryptionKeyPassPhrase { get; }

        string SshKeyPassPhrase { get; }

        string SshPrivateConnectionKeyFileName { get; }
    }

    public interface IEmisSoapApiSettings
    {
        string ExternalUserName { get; }

        string Cdb { get; }

        string ExternalPartyKey { get; }

        bool IsHttps { get; }

        string EmisIpAddress { get; }

        string EmisLocalHost { get; }

        string SendToOds { get; }

        string SentFromOds { get; }

        string SmartCardToken { get; }

        /// <summary>
        /// A certificate can be given by a PFX file with its password or by a store thumbprint;
        /// these properties alone do not fix which one is used.
        /// </summary>
        string CertificatePfxFileName { get; }

        string CertificatePfxPass { get; }

        string CertificateThumbprint { get; }

        string ProductName { get; }
    }

}
