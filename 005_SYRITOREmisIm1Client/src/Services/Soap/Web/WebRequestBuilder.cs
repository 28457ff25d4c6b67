/*
 * Prepares an HTTP POST with a UTF-8 JSON body and the certificate's common name as a header, and
 * writes the body at once. It returns a WebRequestDispatch for sending, whose reader then returns
 * the response text, so calls run BuildRequest, Dispatch, then Read.
 */
using SYRITOR.Emis.Im1.Client.Logging;

using System;
using System.IO;
using System.Net;
using System.Text;

using HttpWebRequest = System.Net.HttpWebRequest;

namespace SYRITOR.Emis.Im1.Client.Services.Soap.Web
{
    internal class WebRequestBuilder
    {
        private readonly IX509CertificateHelper _certificateHelper;
        private readonly IEmisApiLogger _logger;

        public static WebRequestBuilder Create(
            IX509CertificateHelper certificateHelper,
            IEmisApiLogger logger)
        {
            return certificateHelper == null
                ? throw new ArgumentNullException("certificateHelper")
                : new WebRequestBuilder(certificateHelper, logger);
        }

        public WebRequestBuilder(IX509CertificateHelper certificateHelper, IEmisApiLogger logger)
        {
            _certificateHelper = certificateHelper;

            _logger = logger;
        }

        public WebRequestDispatch BuildRequest(string url, string jsonPayload)
        {
            _logger.Method();

            // For a scheme that does not produce an HttpWebRequest, the cast yields null and the
            // method throws.
            var request = WebRequest.Create(new Uri(url)) as HttpWebRequest;

            if (request == null)
                throw new Exception("Unable to build web request");

            request.Method = "POST";
            request.ContentType = "application/json";
            request.Headers.Add("CertificateCommonName", _certificateHelper.GetCommonName());

            var dataToSend = CreateDataToSend(jsonPayload);

            // Uses the UTF-8 byte count, not the string length: "é" is one character but two
            // bytes.
            request.ContentLength = dataToSend.Length;

            // ContentLength must be set before the request stream is opened, since HttpWebRequest
            // does not allow changing it once the request has started.
            using (var requestStream = request.GetRequestStream())
            {
                requestStream.Write(dataToSend, 0, dataToSend.Length);
            }

            return new WebRequestDispatch(request, _logger);
        }

        private static byte[] CreateDataToSend(string jsonPayload)
        {
            return Encoding.UTF8.GetBytes(jsonPayload);
        }
    }
}
