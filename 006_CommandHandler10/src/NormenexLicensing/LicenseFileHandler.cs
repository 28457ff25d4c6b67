/*
 * Keeps the licences of this machine in a store file beside the public log, encrypted so that only
 * this manager on this machine reads it, and answers the handler's questions about them. Licences
 * come only from the licence server (setting LicenceServerUrl): download, activation, import and set
 * all send the serial or licence data with this machine's fingerprint and store what the server returns.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Security.Cryptography;
using System.ServiceModel;
using System.Text;
using CommandHandler_1_0.ServiceReference1;

namespace NormenexLicensing
{
    public class LicenseFileHandler
    {
        private readonly string m_storePath;
        private LicFile m_current;

        public LicenseFileHandler(PublicLog publicLog)
        {
            m_storePath = Path.Combine(Path.GetDirectoryName(publicLog.FullPath), "Licenses.dat");
        }

        /// <summary>Selects the stored licence of the product and version; returns its days left, 0 without one.</summary>
        public int SetProductAndVersion(string product, string version, string appuuid)
        {
            m_current = Load().FirstOrDefault(l => l["Product"] == product && l["Version"] == version);
            return m_current == null ? 0 : Math.Max(0, m_current.DaysUntil("Expires"));
        }

        /// <summary>Days the selected licence may still run offline; negative when there is none or it ran out.</summary>
        public int ProductValidityOfflineWarning()
        {
            if (m_current == null || m_current.DaysUntil("Expires") < 0)
                return -1;
            return m_current.DaysUntil("Offline");
        }

        public string GetFeatureValidity(uint idx)
        {
            int offline = ProductValidityOfflineWarning();
            if (offline < 0 || !m_current.Features.Any(f => f.Equals(idx.ToString("X"), StringComparison.OrdinalIgnoreCase)))
                return "invalid";
            return offline <= 30 ? "offline" : "ok";
        }

        /// <summary>
        /// Adds the pages to the processed-page count (field Pages) stored with the selected licence, read
        /// anew so that the counts of other clients stay; a licence no longer stored is no valid one.
        /// </summary>
        public string IncreaseProcessedPages(uint pages)
        {
            if (ProductValidityOfflineWarning() < 0)
                return "ERROR";
            var all = Load();
            var stored = all.FirstOrDefault(l => l.GetSerial() == m_current.GetSerial());
            if (stored == null)
                return "ERROR";
            ulong processed;
            ulong.TryParse(stored["Pages"], out processed);
            stored["Pages"] = (processed + pages).ToString();
            Save(all, null);
            return "OK";
        }

        public string DownloadLicense(string sn)
        {
            return Activate(sn, ErrorCode.DownloadLicenseUnknownError).GetSerial();
        }

        public void ActivateLicense(string sn)
        {
            Activate(sn, ErrorCode.ActivateLicenseUnknownError);
        }

        public LicFile ImportLicense(string fname)
        {
            if (!File.Exists(fname))
                throw new ErrorCodeException(ErrorCode.ImportLicenseUnknownError, string.Format("File '{0}' not found.", fname));
            return Activate(File.ReadAllText(fname).Trim(), ErrorCode.ImportLicenseUnknownError);
        }

        public void SetLicenseFile(string data)
        {
            Activate(data, ErrorCode.SetLicenseUnknownError);
        }

        public void DeactivateLicense(string sn)
        {
            using (var client = Client(ErrorCode.DeactivateLicenseUnknownError))
            {
                if (!client.DeactivateSN(sn, GetHardwareFingerprint()))
                    throw new ErrorCodeException(ErrorCode.DeactivateLicenseUnknownError,
                        string.Format("The licence server refused to deactivate '{0}'.", sn));
            }
            Save(Load(), sn);
        }

        public void RemoveLicense(string sn)
        {
            var all = Load();
            if (!all.Any(l => l.GetSerial() == sn))
                throw new ErrorCodeException(ErrorCode.RemoveLicenseUnknownError, string.Format("No licence '{0}' is stored.", sn));
            Save(all, sn);
        }

        public string GetSerials()
        {
            return string.Join("|", Load().Select(l => l.GetSerial()));
        }

        public string GetLicenseInfo(string sn)
        {
            var lic = Find(sn);
            return lic == null ? "" : string.Join("|", lic.GetSerial(), lic["Product"], lic["Version"], lic["Expires"]);
        }

        public string GetCustomerInfo(string sn)
        {
            var lic = Find(sn);
            return lic == null ? "" : lic["Customer"];
        }

        public string GetFeatures(string sn)
        {
            var lic = Find(sn);
            return lic == null ? "" : string.Join("|", lic.Features);
        }

        /// <summary>A hash of the machine name and the network adapters' hardware addresses.</summary>
        public static string GetHardwareFingerprint()
        {
            var text = new StringBuilder(Environment.MachineName);
            foreach (var nic in NetworkInterface.GetAllNetworkInterfaces().Where(n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback))
                text.Append('|').Append(nic.GetPhysicalAddress());
            using (var sha = SHA1.Create())
                return BitConverter.ToString(sha.ComputeHash(Encoding.UTF8.GetBytes(text.ToString()))).Replace("-", "").Substring(0, 20);
        }

        /// <summary>Asks the licence server for the licence of a serial or licence text; stores and returns it.</summary>
        private LicFile Activate(string sLic, ErrorCode code)
        {
            ACTRet ret;
            using (var client = Client(code))
                ret = client.ActivateLic(sLic, GetHardwareFingerprint());
            if (ret == null || ret.iRet != 0 || string.IsNullOrEmpty(ret.lic))
                throw new ErrorCodeException(code, string.Format("The licence server refused the licence (code {0}).", ret == null ? -1 : ret.iRet));
            var lic = new LicFile(ret.lic);
            Save(Load(), lic.GetSerial(), lic);
            return lic;
        }

        private static Service1SoapClient Client(ErrorCode code)
        {
            string url = ConfigurationManager.AppSettings.Get("LicenceServerUrl");
            if (string.IsNullOrEmpty(url))
                throw new ErrorCodeException(code, "No licence server is set (LicenceServerUrl).");
            return new Service1SoapClient(new BasicHttpBinding(), new EndpointAddress(url));
        }

        private LicFile Find(string sn)
        {
            return Load().FirstOrDefault(l => l.GetSerial() == sn);
        }

        private List<LicFile> Load()
        {
            if (!File.Exists(m_storePath))
                return new List<LicFile>();
            byte[] text;
            try
            {
                text = ProtectedData.Unprotect(File.ReadAllBytes(m_storePath), StoreEntropy(), DataProtectionScope.LocalMachine);
            }
            catch (CryptographicException)
            {
                throw new CommandHandler_1_0.CorruptionException("The licence store cannot be decrypted.");
            }
            return Encoding.UTF8.GetString(text).Split('\n').Where(l => l.Trim().Length > 0).Select(l => new LicFile(l)).ToList();
        }

        /// <summary>Writes the store: the licences except the one with serial sn, then the added ones.</summary>
        private void Save(IEnumerable<LicFile> licences, string sn, params LicFile[] added)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(m_storePath));
            string text = string.Join("\n", licences.Where(l => l.GetSerial() != sn).Concat(added).Select(l => l.ToString()));
            File.WriteAllBytes(m_storePath, ProtectedData.Protect(Encoding.UTF8.GetBytes(text), StoreEntropy(), DataProtectionScope.LocalMachine));
        }

        private static byte[] StoreEntropy()
        {
            return Encoding.UTF8.GetBytes(GetHardwareFingerprint());
        }
    }
}
