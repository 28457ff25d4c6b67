/*
 * Finds a certificate by thumbprint in the personal store, trying the local machine first and then
 * the current user. The overload that takes an install service tries installing into the current
 * user store when neither search finds it, then searches both stores again. Either way the result
 * is null when nothing is found.
 */
using System.Security.Cryptography.X509Certificates;
using SYRITOR.Emis.Im1.Client.Logging;

namespace SYRITOR.Emis.Im1.Client.Services.Soap
{
    internal class X509CertificateStoreService : IX509CertificateStoreService
    {
        private readonly string _thumbprint;
        private readonly IEmisApiLogger _logger;

        public static IX509CertificateStoreService Create(string thumbprint, IEmisApiLogger logger)
        {
            return new X509CertificateStoreService(thumbprint, logger);
        }

        private X509CertificateStoreService(string thumbprint, IEmisApiLogger logger)
        {
            _thumbprint = thumbprint;
            _logger = logger;
        }

        public X509Certificate2 GetCertificate()
        {
            var certificate = LocateCertificate();

            return certificate;
        }

        /// <summary>
        /// installService is used only when the first search fails, and is not checked for null.
        /// </summary>
        public X509Certificate2 GetCertificate(IX509CertificateInstallService installService)
        {
            var certificate = LocateCertificate();

            if (certificate != null)
                return certificate;

            if (!installService.TryInstallCertificateToCurrentUser())
                return null;

            return LocateCertificate();
        }

        private X509Certificate2 LocateCertificate()
        {
            X509Certificate2 certificate;

            // A match in LocalMachine wins, even if the same thumbprint also exists in
            // CurrentUser.
            return
                !TryGetCertificate(StoreLocation.LocalMachine, out certificate) &&
                !TryGetCertificate(StoreLocation.CurrentUser, out certificate)
                    ? null
                    : certificate;
        }

        private bool TryGetCertificate(StoreLocation storeLocation, out X509Certificate2 certificate)
        {
            certificate = null;

            var store = new X509Store(StoreName.My, storeLocation);

            try
            {
                store.Open(OpenFlags.ReadOnly);

                // validOnly is false, so expired or untrusted certificates still match.
                var certificates = store.Certificates.Find(X509FindType.FindByThumbprint, _thumbprint, false);

                // Both zero and several matches count as not found.
                if (certificates.Count != 1)
                    return false;

                _logger.Info("Certificate found!");

                certificate = certificates[0];

                return true;
            }
            catch
            {
                // Any error, such as a store that cannot be opened, counts as not found, so the
                // search moves on to the next store.
                return false;
            }
            finally
            {
                store.Close();
            }
        }
    }
}
