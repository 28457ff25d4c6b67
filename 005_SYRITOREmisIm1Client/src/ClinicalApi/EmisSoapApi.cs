/*
 * Carries out EMIS operations as signed SOAP requests. Each public method asks the builder for a
 * request document and passes it to DispatchServiceCall. That method signs the document with a
 * certificate from the store, posts it to a URL built from the settings, and parses the reply as
 * XML. The reader service then turns the reply into the result, error and outcome. Each method
 * catches its own exceptions and reports false: a WebException gives outcome -2 and any other
 * exception gives -1.
 */
using System;
using System.Net;
using System.Xml;
using SYRITOR.Emis.Im1.Client.EmisClient;
using SYRITOR.Emis.Im1.Client.Logging;
using SYRITOR.Emis.Im1.Client.Services.Soap;
using SYRITOR.Emis.Im1.Client.Services.Soap.Models;
using SYRITOR.Emis.Im1.Client.Services.Soap.Web;
using SYRITOR.Emis.Im1.Client.Settings;

namespace SYRITOR.Emis.Im1.Client.ClinicalApi
{
    /// <summary>
    /// Instances are only made through Create, and the constructor builds every collaborator once
    /// from the settings.
    /// </summary>
    internal class EmisSoapApi : IEmisSoapApi
    {
        private readonly IEmisSoapApiSettings _settings;

        private readonly IEmisApiLogger _logger;

        private readonly ISoapMessageBuilderService _soapMessageBuilderService;

        private readonly IX509CertificateStoreService _x509CertificateStoreService;

        private readonly ISoapMessageReaderService _soapMessageReaderService;

        private readonly IX509CertificateInstallService _x509CertificateInstallService;

        public static IEmisSoapApi Create(IEmisSoapApiSettings settings, IEmisApiLogger logger)
        {
            return new EmisSoapApi(settings, logger);
        }

        private EmisSoapApi(IEmisSoapApiSettings settings, IEmisApiLogger logger)
        {
            _settings = settings;
            _logger = logger;

            _soapMessageBuilderService = SoapMessageBuilderService.Create(settings, logger);
            // The store service looks up the certificate by thumbprint, and SignSoapMessage hands
            // it the install service, which is built from the PFX file name and password.
            _x509CertificateStoreService = X509CertificateStoreService.Create(settings.CertificateThumbprint, logger);
            _soapMessageReaderService = SoapMessageReaderService.Create(logger);
            _x509CertificateInstallService = X509CertificateInstallService.Create(settings.CertificatePfxFileName, settings.CertificatePfxPass, logger);
        }

        /// <summary>
        /// The patient number is sent as its decimal text together with the medical record XML.
        /// </summary>
        public Boolean FileRecord(Int32 patientNumber, String eomMedicalRecordXml, out String error, out Int32 outcome)
        {
            try
            {
                _logger.Info(">> Using IM1");
                _logger.Method();

                var soapRequestData = _soapMessageBuilderService.FileRecord(eomMedicalRecordXml, patientNumber.ToString());
                var responseXmlDoc = DispatchServiceCall(soapRequestData);

                return _soapMessageReaderService.FileRecord(responseXmlDoc, out error, out outcome);
            }
            catch (Exception exception)
            {
	            HandleInternalException(exception, out error, out outcome);
            }

            return false;
        }

        public Boolean GetRecord(String nhsNumber, out String result, out String error, out Int32 outcome)
        {
            // Set before the try, so callers get an empty string rather than null when an
            // exception is caught.
            result = string.Empty;

            try
            {
                _logger.Info(">> Using IM1");
                _logger.Method();

                var soapRequestData = _soapMessageBuilderService.GetRecord(nhsNumber);
                var responseXmlDoc = DispatchServiceCall(soapRequestData);

                return _soapMessageReaderService.GetRecord(responseXmlDoc, out result, out error, out outcome);
            }
            catch (Exception exception)
            {
                HandleInternalException(exception, out error, out outcome);
            }

            return false;
        }

        /// <summary>
        /// Formats the date as two-digit day, two-digit month and four-digit year. The invariant
        /// culture keeps "/" as the separator whatever the machine's culture is.
        /// </summary>
        public Boolean GetChanges(DateTime fromDate, out String result, out String error, out Int32 outcome)
        {
            result = string.Empty;

            try
            {
                var sfromDate = fromDate.ToString("dd/MM/yyyy", System.Globalization.CultureInfo.InvariantCulture);

                // The string overload catches its own exceptions, so this catch only handles a
                // failure in formatting the date.
                return GetChanges(sfromDate, out result, out error, out outcome);
            }
            catch (Exception exception)
            {
                HandleInternalException(exception, out error, out outcome);
            }

            return false;
        }

        public Boolean GetChanges(String fromDate, out String result, out String error, out Int32 outcome)
        {
            result = string.Empty;

            try
            {
                _logger.Info(">> Using IM1");
                _logger.Method();

                var soapRequestData = _soapMessageBuilderService.GetChanges(fromDate);
                var responseXmlDoc = DispatchServiceCall(soapRequestData);

                return _soapMessageReaderService.GetChanges(responseXmlDoc, out result, out error, out outcome);
            }
            catch (Exception exception)
            {
                HandleInternalException(exception, out error, out outcome);
            }

            return false;
        }

        public Boolean GetAttachments(String nhsNumber, out String result, out String error, out Int32 outcome)
        {
            result = string.Empty;

            try
            {
                _logger.Info(">> Using IM1");
                _logger.Method();

                var soapRequestData = _soapMessageBuilderService.GetAttachments(nhsNumber);
                var responseXmlDoc = DispatchServiceCall(soapRequestData);

                return _soapMessageReaderService.GetAttachments(responseXmlDoc, out result, out error, out outcome);
            }
            catch (Exception exception)
            {
                HandleInternalException(exception, out error, out outcome);
            }

            return false;
        }

        public Boolean GetAttachment(String nhsNumber, String documentId, out IAttachmentModel result, out String error, out Int32 outcome)
        {
            result = null;

            try
            {
                _logger.Info(">> Using IM1");
                _logger.Method();

                var soapRequestData = _soapMessageBuilderService.GetAttachment(nhsNumber, documentId);
                var responseXmlDoc = DispatchServiceCall(soapRequestData);

                return _soapMessageReaderService.GetAttachment(responseXmlDoc, out result, out error, out outcome);
            }
            catch (Exception exception)
            {
                HandleInternalException(exception, out error, out outcome);
            }

            return false;
        }

        public Boolean GetSelectedPatient(out ISelectedPatientModel result, out String error, out Int32 outcome)
        {
            result = null;

            try
            {
                _logger.Info(">> Using IM1");
                _logger.Method();

                var soapRequestData = _soapMessageBuilderService.GetSelectedPatient();
                // This is the only call that passes true, which makes UrlHelper build the
                // client-side URL instead of the default one.
                var responseXmlDoc = DispatchServiceCall(soapRequestData, true);

                return _soapMessageReaderService.GetSelectedPatient(responseXmlDoc, out result, out error, out outcome);
            }
            catch (Exception exception)
            {
                HandleInternalException(exception, out error, out outcome);
            }

            return false;
        }

        public Boolean Search(String matchedTerms, out String result, out String error, out Int32 outcome)
        {
            result = string.Empty;

            try
            {
                _logger.Info(">> Using IM1");
                _logger.Method();

                var soapRequestData = _soapMessageBuilderService.Search(matchedTerms);
                var responseXmlDoc = DispatchServiceCall(soapRequestData);

                return _soapMessageReaderService.Search(responseXmlDoc, out result, out error, out outcome);
            }
            catch (Exception exception)
            {
                HandleInternalException(exception, out error, out outcome);
            }

            return false;
        }

        public Boolean GetDemographics(String nhsNumber, out String result, out String error, out Int32 outcome)
        {
            result = string.Empty;

            try
            {
                _logger.Info(">> Using IM1");
                _logger.Method();

                var soapRequestData = _soapMessageBuilderService.GetDemographics(nhsNumber);
                var responseXmlDoc = DispatchServiceCall(soapRequestData);

                return _soapMessageReaderService.GetDemographics(responseXmlDoc, out result, out error, out outcome);
            }
            catch (Exception exception)
            {
                HandleInternalException(exception, out error, out outcome);
            }

            return false;
        }

        /// <summary>
        /// Shared by every operation. It signs the document, logs the request, sends it with the
        /// same certificate helper used for signing, and returns the reply parsed as XML.
        /// </summary>
        private XmlDocument DispatchServiceCall(XmlDocument xmlDoc, Boolean isClientSideCall = false)
        {
            _logger.Method();

            // Signing happens before the document is read for logging and sending, so the request
            // text is taken from the document after signing.
            SignSoapMessage(xmlDoc, out var certificateHelper);

            _logger.Info(">> Request");
            _logger.Info(xmlDoc.OuterXml);

            var response = WebRequestBuilder.Create(certificateHelper, _logger)
                .BuildRequest(UrlHelper.BuildEmisUrl(_settings, isClientSideCall), xmlDoc.OuterXml)
                .Dispatch()
                .Read();

            var result = new XmlDocument();
            // A reply that is not well-formed XML makes LoadXml throw, and the calling method maps
            // that to outcome -1.
            result.LoadXml(response);

            _logger.Info(">> Response");
            _logger.Info(result.OuterXml);

            return result;
        }

        private void SignSoapMessage(XmlDocument xmlDoc, out IX509CertificateHelper certificateHelper)
        {
            _logger.Method();

            // When no certificate is returned, the exception below ends the call with outcome -1
            // and the error text "Invalid certificate".
            var certificate = _x509CertificateStoreService.GetCertificate(_x509CertificateInstallService);
            if (certificate == null)
                throw new Exception("Invalid certificate");

            certificateHelper = X509CertificateHelper.Create(certificate, xmlDoc);

            SoapMessageSigningService.Create(certificateHelper, xmlDoc).SignSoapMessage();
        }

        /// <summary>
        /// Only WebException gets its own outcome (-2); any other exception gives -1. Both error
        /// texts include the stack trace.
        /// </summary>
        private void HandleInternalException(Exception ex, out String error, out Int32 outcome)
        {
            _logger.Error(ex);

            var webEx = ex as WebException;
            if (webEx != null)
            {
                error = "EMIS IM1 - Web Exception: " + webEx.Message + " - " + webEx.StackTrace;
                outcome = -2;
                return;
            }

            error = "EMIS IM1 - Exception: " + ex.Message + " - " + ex.StackTrace;
            outcome = -1;
        }
    }
}
