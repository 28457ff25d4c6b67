/*
 * Reads the whole HTTP response body into one string, throwing if the response or its stream is
 * null; StreamReader decodes with its defaults rather than the response's declared charset.
 */
using SYRITOR.Emis.Im1.Client.Logging;

using System;
using System.IO;
using System.Net;

namespace SYRITOR.Emis.Im1.Client.Services.Soap.Web
{
    internal class WebRequestReader
    {
        private readonly HttpWebResponse _response;
        private readonly IEmisApiLogger _logger;

        internal WebRequestReader(HttpWebResponse response, IEmisApiLogger logger)
        {
            _response = response;
            _logger = logger;
        }

        public string Read()
        {
            _logger.Method();

            if (_response == null)
                throw new Exception("Http Web Response is null");

            using (var reader = new StreamReader(_response.GetResponseStream() ?? throw new InvalidOperationException("Response stream is null")))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
