/*
 * Imports a PFX file found next to the executing assembly into the current user's personal store,
 * persisting the private key in the user key set. It returns true once the certificate is added. A
 * missing file returns false silently, while a failure while loading or storing is logged and also
 * returns false.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography.X509Certificates;
using SYRITOR.Emis.Im1.Client.Logging;

namespace SYRITOR.Emis.Im1.Client.Services.Soap
{
    internal class X509CertificateInstallService : IX509CertificateInstallService
    {
        private readonly string _pfxFileName;
        private readonly string _pfxPassword;
        private readonly IEmisApiLogger _logger;

        public static IX509CertificateInstallService Create(string pfxFileName, string pfxPassword, IEmisApiLogger logger)
        {
            return new X509CertificateInstallService(pfxFileName, pfxPassword, logger);
        }

        private X509CertificateInstallService(string pfxFileName, string pfxPassword, IEmisApiLogger logger)
        {
            _pfxFileName = pfxFileName;
            _pfxPassword = pfxPassword;
            _logger = logger;
        }

        public bool TryInstallCertificateToCurrentUser()
        {
            _logger.Method();

            // Created outside the try so that the finally block can close it on every path, opened
            // or not.
            var store = new X509Store(StoreName.My, StoreLocation.CurrentUser);

            try
            {
                string certificatePath;

                if (TryGetPfxPath(out certificatePath))
                {
                    // UserKeySet keeps the key with the current user, and PersistKeySet keeps it
                    // after this object is released, so later store lookups can sign with it.
                    var certificate = new X509Certificate2(certificatePath, _pfxPassword,
                        X509KeyStorageFlags.UserKeySet | X509KeyStorageFlags.PersistKeySet);

                    store.Open(OpenFlags.ReadWrite);

                    store.Add(certificate);

                    _logger.Info("Certificate (" + certificatePath + ") installed into CurrentUser store");

                    return true;
                }
            }
            catch (Exception ex)
            {
                _logger.Info("Unable to install certificate (" + _pfxFileName + ")");

                _logger.Error(ex);
            }
            finally
            {
                store.Close();
            }

            // Reached when the file is missing or an exception was caught.
            return false;
        }

        /// <summary>
        /// Looks only in the assembly's own folder, e.g. an assembly in C:\App with "client.pfx"
        /// gives C:\App\client.pfx; any exception, such as from a null file name, gives false.
        /// </summary>
        private bool TryGetPfxPath(out string pfxPath)
        {
            pfxPath = string.Empty;

            try
            {
                var currentPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

                var candidatePfxPath = Path.Combine(currentPath, _pfxFileName);

                if (File.Exists(candidatePfxPath))
                {
                    pfxPath = candidatePfxPath;

                    return true;
                }
            }
            catch
            {
            }

            return false;
        }
    }
}
