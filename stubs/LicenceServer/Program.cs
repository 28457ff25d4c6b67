/*
 * STAND-IN for the licence server, which can't be had. It answers the two SOAP 1.1 operations
 * that the licence manager calls (ActivateLic, DeactivateSN) at the address given as argument,
 * and always refuses: no licence, no deactivation. Any other request gets a SOAP fault.
 * Usage: mono LicenceServer.exe http://127.0.0.1:18019/
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Xml.Linq;

namespace LicenceServer
{
    /// <summary>
    /// Answer takes the first child of the SOAP Body as the operation and that element's first
    /// child as the serial it logs, then replies iRet 1 to ActivateLic, false to DeactivateSN, or a
    /// fault with status 500.
    /// </summary>
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Lic = "http://licensing.normenex.com/";

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:18019/";
            Start(prefix);
            Console.WriteLine("Licence server stand-in listening on " + prefix + " (refuses every request)");
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string prefix)
        {
            return StandIns.HttpStandIn.Serve(prefix, Answer);
        }

        private static void Answer(HttpListenerContext context)
        {
            XElement request;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                request = XDocument.Parse(reader.ReadToEnd()).Descendants(Soap + "Body").Elements().First();
            string op = request.Name.LocalName;
            string serial = (string)request.Elements().FirstOrDefault();
            Console.WriteLine("{0} '{1}': refused", op, serial);

            XElement body;
            if (op == "ActivateLic")
                body = new XElement(Lic + "ActivateLicResponse", new XElement(Lic + "ActivateLicResult", new XElement(Lic + "iRet", 1)));
            else if (op == "DeactivateSN")
                body = new XElement(Lic + "DeactivateSNResponse", new XElement(Lic + "DeactivateSNResult", false));
            else
            {
                body = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"), new XElement("faultstring", "Unknown operation " + op));
                context.Response.StatusCode = 500;
            }
            var reply = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", body)));
            byte[] bytes = Encoding.UTF8.GetBytes(reply.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }
    }
}
