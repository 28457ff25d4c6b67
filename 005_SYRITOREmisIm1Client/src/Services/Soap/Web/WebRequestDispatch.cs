/*
 * Sends a prepared request and wraps the response in a WebRequestReader, including error
 * responses. A WebException that carries an HTTP response, such as a 500 with a SOAP fault body,
 * becomes a normal reader, so callers read fault bodies like any other response. Failures with no
 * response, such as a refused connection, are rethrown.
 */
using SYRITOR.Emis.Im1.Client.Logging;

using System.Net;

using HttpWebRequest = System.Net.HttpWebRequest;
using HttpWebResponse = System.Net.HttpWebResponse;

namespace SYRITOR.Emis.Im1.Client.Services.Soap.Web
{
    internal class WebRequestDispatch
    {
        private readonly HttpWebRequest _request;
        private readonly IEmisApiLogger _logger;

        internal WebRequestDispatch(HttpWebRequest request, IEmisApiLogger logger)
        {
            _request = request;
            _logger = logger;
        }

        public WebRequestReader Dispatch()
        {
            try
            {
                _logger.Method();

                return new WebRequestReader((HttpWebResponse)_request.GetResponse(), _logger);
            }
            catch (WebException ex)
            {
                if (ex.Response == null)
                    throw;

                return new WebRequestReader((HttpWebResponse)ex.Response, _logger);
            }
        }
    }
}
