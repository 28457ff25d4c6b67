/*
 * STAND-IN for the remote IM1 service, which can't be had. It listens at the address given as argument and
 * answers the signed ITK/SOAP requests that the 005 client library builds, from the patients held in
 * Patients.xml (or the file given as second argument). It checks the certificate named in the
 * CertificateCommonName header against the request's security token, the message digest and the signature,
 * and the ITK header's service against the SOAP action, then runs the method the request names. FileRecord
 * adds to the held record (in memory only).
 * Errors come back as a SOAP fault with the ITK error text.
 * Usage: mono Im1Service.exe http://127.0.0.1:18030/ [Patients.xml]
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Threading;
using System.Xml;
using System.Xml.Linq;

namespace Im1Service
{
    /// <summary>
    /// Start loads the patient file into _patients, which each request reads and FileRecord
    /// changes, and hands Answer to the shared HTTP helper. Answer passes the UTF-8 body and the
    /// CertificateCommonName header to Run. It wraps the result in a SOAP envelope, or builds a
    /// fault with status 500 for any exception, where an exception that is not a Fault becomes
    /// "Invalid request". Run needs an itk:EWDS element and checks the signature first. It then
    /// takes the text after the last dot of the ITK Name and runs that operation under a lock on
    /// _patients.
    /// </summary>
    public static class Program
    {
        private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
        private static readonly XNamespace Itk = "urn:nhs-itk:ns:201005";
        private static XElement _patients;

        private class Fault : Exception
        {
            public readonly string Diagnostic;
            public Fault(string text, string diagnostic) : base(text) { Diagnostic = diagnostic; }
        }

        public static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://127.0.0.1:18030/";
            Start(prefix, args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Patients.xml"));
            Console.WriteLine("IM1 service stand-in listening on " + prefix);
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener Start(string prefix, string patientsFile)
        {
            _patients = XElement.Load(patientsFile);
            return StandIns.HttpStandIn.Serve(prefix, Answer);
        }

        private static void Answer(HttpListenerContext context)
        {
            string request;
            using (var reader = new StreamReader(context.Request.InputStream, Encoding.UTF8))
                request = reader.ReadToEnd();
            XElement body;
            try
            {
                body = Run(request, context.Request.Headers["CertificateCommonName"]);
            }
            catch (Exception e)
            {
                var fault = e as Fault ?? new Fault("Invalid request", e.Message);
                Console.WriteLine("Fault: {0} - {1}", fault.Message, fault.Diagnostic);
                context.Response.StatusCode = 500;
                body = new XElement(Soap + "Fault",
                    new XElement("faultcode", "soap:Client"),
                    new XElement("faultstring", "A client related error has occurred, see detail element for further information"),
                    new XElement("detail", new XElement(Itk + "ToolkitErrorInfo",
                        new XElement(Itk + "ErrorID", Guid.NewGuid()),
                        new XElement(Itk + "ErrorText", fault.Message),
                        new XElement(Itk + "ErrorDiagnosticText", fault.Diagnostic))));
            }
            var envelope = new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap),
                new XAttribute(XNamespace.Xmlns + "itk", Itk), new XElement(Soap + "Body", body));
            var bytes = Encoding.UTF8.GetBytes(envelope.ToString(SaveOptions.DisableFormatting));
            context.Response.ContentType = "text/xml; charset=utf-8";
            context.Response.OutputStream.Write(bytes, 0, bytes.Length);
            context.Response.Close();
        }

        private static XElement Run(string request, string commonName)
        {
            var doc = new XmlDocument();
            doc.LoadXml(request);
            var ewds = doc.GetElementsByTagName("EWDS", Itk.NamespaceName).Cast<XmlElement>().FirstOrDefault()
                ?? throw new Fault("Invalid request", "no EWDS element");
            CheckSignature(doc, ewds, commonName);
            string action = doc.GetElementsByTagName("Action", "http://www.w3.org/2005/08/addressing").Cast<XmlElement>().FirstOrDefault()?.InnerText;
            string service = doc.GetElementsByTagName("header", Itk.NamespaceName).Cast<XmlElement>().FirstOrDefault()?.GetAttribute("service");
            if (service != action)
                throw new Fault("Service not supported", "ITK service " + service + " for action " + action);

            var api = XElement.Parse(ewds.OuterXml);
            string method = (string)api.Descendants(Itk + "Name").FirstOrDefault() ?? "";
            var content = api.Descendants(Itk + "PatientAPI").First();
            Func<string, string> arg = name => (string)content.Element(Itk + name);
            Console.WriteLine("{0} {1}", method, string.Join(" ", content.Elements().Select(e => e.Name.LocalName + "=" + e.Value)));

            lock (_patients)
            {
                switch (method.Substring(method.LastIndexOf('.') + 1))
                {
                    case "GetMedicalRecord":
                        return Payload(Find("nhsNumber", arg("NhsNumber")).Element("MedicalRecord"));
                    case "GetPatientDemographics":
                        return Payload(Find("nhsNumber", arg("NhsNumber")).Element("Demographics"));
                    case "GetChangedPatients":
                        var from = DateTime.ParseExact(arg("FromDate"), "dd/MM/yyyy", CultureInfo.InvariantCulture);
                        return Payload(new XElement("ChangedPatients",
                            Patients().Where(p => (DateTime)p.Attribute("changed") >= from).Select(Summary)));
                    case "GetMatchedPatients":
                        var terms = arg("MatchedTerms").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                        return Payload(new XElement("PatientMatches", Patients().Where(p => terms.All(t =>
                            (p.Attribute("nhsNumber").Value + " " + string.Join(" ", p.Element("Demographics").Elements().Select(e => e.Value)))
                                .IndexOf(t, StringComparison.OrdinalIgnoreCase) >= 0)).Select(Summary)));
                    case "GetAttachments":
                        return Payload(new XElement("Attachments", Find("nhsNumber", arg("NhsNumber")).Elements("Attachment")
                            .Select(a => new XElement("Attachment", a.Attribute("id"), a.Attribute("name")))));
                    case "GetBase64AttachmentData":
                        var attachment = Find("nhsNumber", arg("NhsNumber")).Elements("Attachment")
                            .FirstOrDefault(a => (string)a.Attribute("id") == arg("DocumentId"))
                            ?? throw new Fault("Attachment not found", "DocumentId " + arg("DocumentId"));
                        return Payload(new XElement("root", new XElement("filedata", attachment.Value),
                            new XElement("filename", (string)attachment.Attribute("name"))));
                    case "GetCurrentPatient":
                        return Payload(new XElement("GetSelectedPatientResponse", new XElement("PatientIdentifier",
                            new XElement("Type", "NhsNumber"), new XElement("Value", (string)_patients.Attribute("selected")))));
                    case "FileRecord":
                        var filed = content.Element(Itk + "MrXml").Elements().ToList();
                        foreach (var e in filed.SelectMany(x => x.DescendantsAndSelf()))
                            e.Name = e.Name.LocalName;
                        Find("patientNumber", arg("PatientNumber")).Element("MedicalRecord").Add(filed);
                        return new XElement(Itk + "SimpleMessageResponse", "OK");
                    default:
                        throw new Fault("Unknown method", method);
                }
            }
        }

        private static void CheckSignature(XmlDocument doc, XmlElement ewds, string commonName)
        {
            var spec = doc.GetElementsByTagName("spec", Itk.NamespaceName).Cast<XmlElement>()
                .ToDictionary(e => e.GetAttribute("key"), e => e.GetAttribute("value"));
            string token, digest, signature;
            if (!spec.TryGetValue("emis:BinarySecurityToken", out token) || !spec.TryGetValue("emis:MessageDigest", out digest)
                || !spec.TryGetValue("emis:Signature", out signature))
                throw new Fault("Message not signed", "handlingSpecification lacks a token, digest or signature");

            var certificate = new X509Certificate2(Convert.FromBase64String(token));
            if (certificate.GetNameInfo(X509NameType.SimpleName, false) != commonName)
                throw new Fault("Certificate not recognised", "CertificateCommonName " + commonName);

            var canonical = new XmlDocument();
            canonical.LoadXml(ewds.OuterXml);
            var transform = new XmlDsigExcC14NTransform(false);
            transform.LoadInput(canonical);
            byte[] hash;
            using (var stream = (Stream)transform.GetOutput(typeof(Stream)))
            using (var sha1 = SHA1.Create())
                hash = sha1.ComputeHash(stream);
            if (Convert.ToBase64String(hash) != digest)
                throw new Fault("Message digest does not match", "emis:MessageDigest");

            var deformatter = new RSAPKCS1SignatureDeformatter((RSA)certificate.PublicKey.Key);
            deformatter.SetHashAlgorithm("SHA1");
            if (!deformatter.VerifySignature(hash, Convert.FromBase64String(signature)))
                throw new Fault("Signature not valid", "emis:Signature");
        }

        private static IEnumerable<XElement> Patients()
        {
            return _patients.Elements("Patient");
        }

        private static XElement Find(string attribute, string value)
        {
            return Patients().FirstOrDefault(p => (string)p.Attribute(attribute) == value)
                ?? throw new Fault("Patient not found", attribute + " " + value);
        }

        private static XElement Summary(XElement patient)
        {
            var d = patient.Element("Demographics");
            return new XElement("Patient", patient.Attribute("nhsNumber"), patient.Attribute("patientNumber"),
                d.Element("GivenName"), d.Element("Surname"), d.Element("DateOfBirth"));
        }

        private static XElement Payload(XElement content)
        {
            return new XElement(Itk + "DistributionEnvelope", new XElement(Itk + "payloads", new XAttribute("count", 1),
                new XElement(Itk + "payload", new XAttribute("id", "uuid_" + Guid.NewGuid()), content)));
        }
    }
}
