using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.Diagnostics;
using NormenexLicensing;

using Microsoft.Win32;

namespace CommandHandler_1_0
{
    /// <summary>
    /// Executes the license manager application commands.
    /// </summary>
    public class Handler_1_0 : CommandHandler.IHandler
    {
        private StringBuilder m_CommandQueue;
        private string m_CommandToProcess;
        private LicenseFileHandler m_LicenseFileHandler;
        private bool m_bRestrictedMode;
        private bool m_bLicenseFileSet;

        /// <summary>
        /// To synchronize the processes.
        /// </summary>
        private Mutex m_storeLock;

        /// <summary>
        /// True if the license manager application launched by OEM
        /// </summary>
        private bool m_bLMSLauncedAsOEM;

        /// <summary>
        /// To log the public results.
        /// </summary>
        PublicLog m_publicLog;


        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="storeLock">To synchronize the processes.</param>
        /// <param name="bRestricted">True if application runs in restricted mode.</param>
        /// <param name="bOEM">True if OEM has launched the license manager application.</param>
        public Handler_1_0(Mutex storeLock, bool bRestricted, bool bOEM)
        {
            m_storeLock = storeLock;
            m_bRestrictedMode = bRestricted;
            m_bLMSLauncedAsOEM = bOEM;
            m_bLicenseFileSet = false;

            m_CommandQueue = new StringBuilder();
            m_CommandToProcess = "";


            m_publicLog = new PublicLog(PublicLog.GetFullPath(bRestricted), storeLock);
            m_LicenseFileHandler = new LicenseFileHandler(m_publicLog);
        }


        /// <summary>
        /// Destructor.
        /// </summary>
        ~Handler_1_0()
        {
            m_CommandQueue = null;
            m_CommandToProcess = null;
        }

        /// <summary>
        /// Return the current version of handler.
        /// </summary>
        /// <param name="VerMajor">Version major.</param>
        /// <param name="VerMinor">Version minor.</param>
        public virtual void GetVersion(out int VerMajor, out int VerMinor)
        {
            VerMajor = 1;
            VerMinor = 0;
        }

        /// <summary>
        /// Handles the commands.
        /// </summary>
        /// <param name="data">Command</param>
        /// <returns>Answer string</returns>
        public string HandleCommand(string data)
        {
            m_CommandQueue.Append(data);
            string ret;

            if (data.IndexOf("<EOF>") >= 0)
                ret = ProcessCommand();
            else
            {
                InternalLog.Log.TraceEvent(TraceEventType.Error, 0, "<EOF> is missing from the end of the command.");
                ret = "ERROR" + "<EOF>";
                m_publicLog.Log( ErrorCode.CorruptedMessage, "Communication between the program and the license manager service is corrupted.");
            }
            return ret;
        }

        /// <summary>
        /// Process the commands.
        /// </summary>
        /// <returns>Answers to the commands.</returns>
        private string ProcessCommand()
        {
            string ret = "";

            string cmd = m_CommandQueue.ToString();
            m_CommandToProcess = cmd.Substring(0, cmd.IndexOf("<EOF>"));

            InternalLog.Log.TraceEvent(TraceEventType.Information, 0, string.Format("--> ProcessCommand: {0}", m_CommandToProcess));

            
            if (m_bRestrictedMode)
            {
                switch (m_CommandToProcess.Substring(0, 2))
                {
                    case "DL":
                    case "RL":
                    case "AL":
                    case "DA":
                    case "IL":
                        m_CommandQueue.Remove(0, m_CommandToProcess.Length + "<EOF>".Length);
                        m_publicLog.Log(ErrorCode.NotElevatedMode, "License manager service is not running in elevated mode or from an administrator user account.");
                        return ( "ERROR" + "<EOF>");

                    default:
                        break;
                }
            }

            if ((m_bLMSLauncedAsOEM && !m_bLicenseFileSet) && (m_CommandToProcess.Substring(0, 2).CompareTo("SL") != 0))
            {
                m_CommandQueue.Remove(0, m_CommandToProcess.Length + "<EOF>".Length);
                m_publicLog.Log(ErrorCode.TriedToSendCommandBeforeSettingLicense, "The program called the license manager application before setting the license.");
                return ("ERROR" + "<EOF>");
            }

            if( m_bLicenseFileSet && (m_CommandToProcess.Substring(0, 2).CompareTo("SL") == 0))
            {
                m_CommandQueue.Remove(0, m_CommandToProcess.Length + "<EOF>".Length);
                m_publicLog.Log(ErrorCode.TriedToSetTheLicenseAfterSettingLicense, "The program called the license manager service before setting the license.");
                return ("ERROR" + "<EOF>");
            }

            switch (m_CommandToProcess.Substring(0, 2))
            {
                case "GV":        // Get version
                    ret = ReturnVersionString();
                    break;
                case "SP":        // Product and version to set.
                    ret = SetProductAndVersion();
                    break;
                case "GF":        // To get the feature availability.
                    ret = GetFeatureValidity();
                    break;
                case "PR":        // To increase the processed pages.
                    ret = IncreaseProcessedPages();
                    break;
                case "DL":        // Download license.
                    ret = DownloadLicenseFile();
                    break;
                case "RL":        // Remove license.
                    ret = RemoveLicenseFile();
                    break;
                case "AL":        // Activate license.
                    ret = ActivateLicenseFile();
                    break;
                case "DA":        // Deactivate license.
                    ret = DeactivateLicenseFile();
                    break;
                case "IL":        // Import license.
                    ret = ImportLicenseFile();
                    break;
                case "GS":        // Get serials.
                    ret = GetSerials();
                    break;
                case "GC":        // Get customer info.
                    ret = GetCustomerInfo();
                    break;
                case "GT":        // Get feature for a serial.
                    ret = GetFeatures();
                    break;
                case "GI":        // Get license info for a serial.
                    ret = GetLicenseInfo();
                    break;
                case "GH":        // Get Hardware fingerprint.
                    ret = GetHardwarefingerprint();
                    break;
                case "SL":        // Set license file.
                    ret = SetLicenseFile();
                    break;

                case "GL":        // Get public log.
                    ret = GetPublicLog();
                    break;
                case "CL":        // Clear the public log.
                    ret = ClearPublicLog();
                    break;

                default:
                    ret = "UNKNOWN COMMAND" + "<EOF>";
                    m_publicLog.Log(ErrorCode.WrongMessageFromProgramToLMS, "Invalid message sent by program to license manager service.");
                    break;
            }

            m_CommandQueue.Remove(0, m_CommandToProcess.Length + "<EOF>".Length);
            InternalLog.Log.TraceEvent(TraceEventType.Information, 0, "ProcessCommand --> {0}", ret);

            return ret;
        }

        /// <summary>
        /// Clear the public log.
        /// </summary>
        /// <returns>OK.</returns>
        private string ClearPublicLog()
        {
            m_publicLog.Clear();
            return ("OK" + "<EOF>");
        }

        /// <summary>
        /// Get the public log.
        /// </summary>
        /// <returns>Public log string.</returns>
        private string GetPublicLog()
        {
            string ret;

            string cmd = GetParameters(m_CommandToProcess).Trim().ToLower();

            string strLog = m_publicLog.ReadLog();
            strLog = strLog.Trim();

            if (cmd == "check")
            {
                if (strLog.Length > 0)
                {
                    ret = "EXIST" + "<EOF>";
                }
                else
                {
                    ret = "OK" + "<EOF>";
                }
            }
            else
            {
                strLog = strLog.Replace("\\", "\\S");
                strLog = strLog.Replace("<", "\\B");
                ret = strLog + "<EOF>";
            }


            return ret;
        }

        /// <summary>
        /// Returns the version as a string.
        /// </summary>
        /// <returns>Version in the format M.m</returns>
        private string ReturnVersionString()
        {
            string ret;
            int VerMajor, VerMinor;
            this.GetVersion(out VerMajor, out VerMinor);
            ret = string.Format("{0}.{1}{2}", VerMajor, VerMinor, "<EOF>");
            return ret;
        }

        public bool CanAcceptRemoteClients()
        {
            int accept = 0;
            try
            {
                RegistryKey localMachine = Registry.LocalMachine;

                RegistryKey lmsKey = localMachine.OpenSubKey("SOFTWARE\\Normenex\\Licensing");
                if (lmsKey != null)
                {
                    accept = (int)lmsKey.GetValue("AcceptRemote", 0);
                    lmsKey.Close();
                }
                localMachine.Close();
            }
            catch (Exception)
            {
                return false;
            }

            return (accept > 0);
        }

        /// <summary>
        /// Set the product name and version.
        /// </summary>
        /// <returns>License validity if there was no error. Error otherwise.</returns>
        private string SetProductAndVersion()
        {
            string result = GetParameters(m_CommandToProcess);

            string product = "";
            string version = "";
            string appuuid = "";

            if (result.Length > (2 + 2 + 2)) // P= and V= and K=
            {
                int posP = result.IndexOf("P=");
                int posV = result.IndexOf("V=");
                int posK = result.IndexOf("K=");

                if ((posP == 0) && (posV > 2 + 1))
                {
                    product = result.Substring(posP + 2, posV - (posP + 2) - 1);

                    if (posK > (posV + 2 + 1)) // P=ABC;V=2012-P3;K=
                    {
                        version = result.Substring(posV + 2, posK - (posV + 2) - 1);
                        appuuid = result.Substring(posK + 2);
                    }
                    else
                        version = result.Substring(posV + 2);
                }
            }
            if (product.Length == 0 || version.Length == 0)
            {
                m_publicLog.Log(ErrorCode.InvalidProductOrVersion, string.Format("Invalid product '{0}' or version '{1}'.", product, version));
                return ("ERROR" + "<EOF>");
            }

            try
            {
                int daysLeft = 0;
                int offlineWarning = -1;
                m_storeLock.WaitOne();
                try
                {
                    daysLeft = m_LicenseFileHandler.SetProductAndVersion(product, version, appuuid);
                    offlineWarning = m_LicenseFileHandler.ProductValidityOfflineWarning();
                }
                finally
                {
                    m_storeLock.ReleaseMutex();
                }

                if (offlineWarning < 0)
                {
                    m_publicLog.Log(ErrorCode.NoLicenseForProduct, string.Format("License validation hase been failed for product '{0}' version '{1}'.", product, version));
                    return ("ERROR" + "<EOF>");
                }

                string ret;
                if (offlineWarning <= 30)
                    ret = string.Format("{0}-W{1}{2}", daysLeft, offlineWarning, "<EOF>");
                else
                    ret = daysLeft.ToString() + "<EOF>";
                m_bLicenseFileSet = true;
                return ret;
            }
            catch (CorruptionException)
            {
                m_publicLog.Log(ErrorCode.CorruptedLMS, "License manager service is corrupted. Please reinstall application.");
                return ("CORRUPTED" + "<EOF>");
            }
        }

        /// <summary>
        /// Reads the feature availability state from the feature manager.
        /// </summary>
        /// <returns>
        /// 'ok' for valid feature, 'offline' for valid feature but lost connection and 'invalid' for invalid features.
        /// </returns>
        private string GetFeatureValidity()
        {
            string ret = "invalid" + "<EOF>";
            string idxStr = GetParameters(m_CommandToProcess);
            uint idx;

            if (!uint.TryParse(idxStr, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture, out idx))
                return ret;

            ret = m_LicenseFileHandler.GetFeatureValidity(idx);

            ret += "<EOF>";
            return ret;
        }

        /// <summary>
        /// Increase the number of pages that has been processed for a feature.
        /// </summary>
        /// <returns>
        /// 'OK' when no pages are given, otherwise the answer of the license file handler.
        /// </returns>
        private string IncreaseProcessedPages()
        {
            string ret;
            string cmd = GetParameters(m_CommandToProcess);
            uint processedPages = 0;
            try { processedPages = uint.Parse(cmd); }
            catch
            {
                m_publicLog.Log(ErrorCode.UnknownError, "Unknown error.");
                return ("ERROR" + "<EOF>");
            }

            if (processedPages > 0)
            {
                ret = m_LicenseFileHandler.IncreaseProcessedPages(processedPages);
                ret += "<EOF>";
            }
            else
                ret = "OK" + "<EOF>";

            return ret;
        }

        /// <summary>
        /// Downloads license from licensing server and writes it in encrypted license file.
        /// </summary>
        /// <returns>The answer of the license file handler if succeeds and ERROR in case of error.</returns>
        private string DownloadLicenseFile()
        {
            m_storeLock.WaitOne();
            try
            {
                string sn = GetParameters(m_CommandToProcess);
                try
                {
                    return m_LicenseFileHandler.DownloadLicense(sn) + "<EOF>";
                }
                catch (ErrorCodeException ece)
                {
                    m_publicLog.Log(ece.Code, "Download License: " + ece.Details);
                    return "ERROR" + "<EOF>";
                }
                catch
                {
                    m_publicLog.Log(ErrorCode.DownloadLicenseUnknownError, string.Format("{0}Unknown error. Couldn't download license '{1}'.", "Download License: ", sn));
                    return "ERROR" + "<EOF>";
                }
            }
            finally
            {
                m_storeLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Removes license from the encrypted file.
        /// </summary>
        /// <returns>Returns OK if succeeds and ERROR in case of error.</returns>
        private string RemoveLicenseFile()
        {
            m_storeLock.WaitOne();
            try
            {
                string sn = GetParameters(m_CommandToProcess);
                try
                {
                    m_LicenseFileHandler.RemoveLicense(sn);
                    return "OK" + "<EOF>";
                }
                catch (ErrorCodeException ece)
                {
                    m_publicLog.Log(ece.Code, "Remove License: " + ece.Details);
                    return "ERROR" + "<EOF>";
                }
                catch
                {
                    m_publicLog.Log(ErrorCode.RemoveLicenseUnknownError, string.Format("{0}Unknown error. Couldn't remove license '{1}'.", "Remove License: ", sn));
                    return "ERROR" + "<EOF>";
                }
            }
            finally
            {
                m_storeLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Activates license.
        /// </summary>
        /// <returns>Ok if succeeds and ERROR in case of error.</returns>
        private string ActivateLicenseFile()
        {
            m_storeLock.WaitOne();
            try
            {
                string sn = GetParameters(m_CommandToProcess);
                try
                {
                    m_LicenseFileHandler.ActivateLicense(sn);
                    return ("Ok" + "<EOF>");
                }
                catch (ErrorCodeException ece)
                {
                    m_publicLog.Log(ece.Code, "Activate License: " + ece.Details);
                    return "ERROR" + "<EOF>";
                }
                catch
                {
                    m_publicLog.Log(ErrorCode.ActivateLicenseUnknownError, string.Format("{0}Unknown error. Couldn't activate license '{1}'.", "Activate License: ", sn));
                    return "ERROR" + "<EOF>";
                }
            }
            finally
            {
                m_storeLock.ReleaseMutex();
            }
        }


        /// <summary>
        /// Deactivates license.
        /// </summary>
        /// <returns>Ok if succeeds and ERROR in case of error.</returns>
        private string DeactivateLicenseFile()
        {
            m_storeLock.WaitOne();
            try
            {
                string sn = GetParameters(m_CommandToProcess);
                try
                {
                    m_LicenseFileHandler.DeactivateLicense(sn);
                    return ("Ok" + "<EOF>");
                }
                catch (ErrorCodeException ece)
                {
                    m_publicLog.Log(ece.Code, "Deativate License: " + ece.Details);
                    return "ERROR" + "<EOF>";
                }
                catch
                {
                    m_publicLog.Log(ErrorCode.DeactivateLicenseUnknownError, string.Format("{0}Unknown error. Couldn't deactivate license '{1}'.", "Deativate License: ", sn));
                    return "ERROR" + "<EOF>";
                }
            }
            finally
            {
                m_storeLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Imports license from the license file.
        /// </summary>
        /// <returns>License serial number if succeeds and ERROR in case of error.</returns>
        private string ImportLicenseFile()
        {
            m_storeLock.WaitOne();
            try
            {
                string fname = GetParameters(m_CommandToProcess);
                try
                {
                    LicFile lf = m_LicenseFileHandler.ImportLicense(fname);
                    return lf.GetSerial() + "<EOF>";
                }
                catch (ErrorCodeException ece)
                {
                    m_publicLog.Log(ece.Code, "Import License: " + ece.Details);
                    return "ERROR" + "<EOF>";
                }
                catch
                {
                    m_publicLog.Log(ErrorCode.ImportLicenseUnknownError, string.Format("{0}Unknown error.", "Import License: "));
                    return "ERROR" + "<EOF>";
                }
            }
            finally
            {
                m_storeLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns all the license serials.
        /// </summary>
        /// <returns>The license serials.</returns>
        private string GetSerials()
        {
            m_storeLock.WaitOne();
            try
            {
                string ret = m_LicenseFileHandler.GetSerials() + "<EOF>";
                m_bLicenseFileSet = true;
                return ret;
            }
            finally
            {
                m_storeLock.ReleaseMutex();
            }
        }

        /// <summary>
        /// Returns license info.
        /// </summary>
        /// <returns>A pipe separated list for license info.</returns>
        private string GetLicenseInfo()
        {
            string sn = GetParameters(m_CommandToProcess);
            string ret = m_LicenseFileHandler.GetLicenseInfo(sn);
            ret += "<EOF>";
            return ret;
        }

        /// <summary>
        /// Returns customer info.
        /// </summary>
        /// <returns>A string containing all the inf.</returns>
        private string GetCustomerInfo()
        {
            string info = GetParameters(m_CommandToProcess);
            string ret = m_LicenseFileHandler.GetCustomerInfo(info);
            ret += "<EOF>";
            return ret;
        }

        /// <summary>
        /// Returns features' names of a license.
        /// </summary>
        /// <returns>Feature names separated by |.</returns>
        private string GetFeatures()
        {
            string sn = GetParameters(m_CommandToProcess);
            if (sn.Length > 0)
            {
                string ret = m_LicenseFileHandler.GetFeatures(sn);
                ret += "<EOF>";
                return ret;
            }

            return "<EOF>";
        }

        /// <summary>
        /// Returns Hardware fingerprint.
        /// </summary>
        /// <returns>Hardware fingerprint.</returns>
        private string GetHardwarefingerprint()
        {
            string ret = LicenseFileHandler.GetHardwareFingerprint();
            ret += "<EOF>";
            return ret;
        }

        /// <summary>
        /// Sets the license file by sending the license data from the program to license manager application.
        /// </summary>
        /// <returns>OK for success or ERROR in case of error.</returns>
        private string SetLicenseFile()
        {
            if (m_bLicenseFileSet)
            {
                InternalLog.Log.TraceEvent(TraceEventType.Error, 0, "The licenses are already set.");
                m_publicLog.Log(ErrorCode.TriedToSetTheLicenseAfterSettingLicense, string.Format("{0}The licenses are already set.", "Set License: "));
                return ("ERROR" + "<EOF>");
            }

            m_storeLock.WaitOne();
            try
            {
                string dt = GetParameters(m_CommandToProcess);
                try
                {
                    m_LicenseFileHandler.SetLicenseFile(dt);
                    m_bLicenseFileSet = true;
                    return "OK" + "<EOF>";
                }
                catch (ErrorCodeException ece)
                {
                    m_publicLog.Log(ece.Code, "Set License: " + ece.Details);
                    return "ERROR" + "<EOF>";
                }
                catch
                {
                    m_publicLog.Log(ErrorCode.SetLicenseUnknownError, string.Format("{0}Unknown error.", "Set License: "));
                    return "ERROR" + "<EOF>";
                }
            }
            finally
            {
                m_storeLock.ReleaseMutex();
            }
        }

        private static string GetParameters(string commandMessage)
        {
            if (commandMessage.Length <= 3)
                return "";
            return commandMessage.Substring(3);
        }

    }

    /// <summary>
    /// CorruptionException
    /// </summary>
    [Serializable]
    public class CorruptionException : Exception
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        public CorruptionException() { }

        /// <summary>
        /// Constructor with message.
        /// </summary>
        /// <param name="message">Message</param>
        public CorruptionException(string message) : base(message) { }

        /// <summary>
        /// Constructor with message an inner exception.
        /// </summary>
        /// <param name="message">Message</param>
        /// <param name="inner">Inner exception</param>
        public CorruptionException(string message, Exception inner) : base(message, inner) { }
        protected CorruptionException(
        System.Runtime.Serialization.SerializationInfo info,
        System.Runtime.Serialization.StreamingContext context)
            : base(info, context) { }
    }
}
