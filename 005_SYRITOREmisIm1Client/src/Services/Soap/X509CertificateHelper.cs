/*
 * Computes two values once, at creation, and keeps them fixed. The first is a SHA-1 digest of the
 * document's first EWDS element after exclusive XML canonicalisation. The second is an RSA PKCS#1
 * v1.5 signature of that digest made with the certificate's private key. These values, the
 * certificate's raw bytes and its simple name are then handed to the signing and request-building
 * services. Later edits to the document do not change the stored digest or signature.
 */
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography.Xml;
using System.Text;
using System.Xml;

namespace SYRITOR.Emis.Im1.Client.Services.Soap
{
    internal class X509CertificateHelper : IX509CertificateHelper
    {
        private readonly X509Certificate2 _certificate;
        public byte[] MessageHash { get; }

        public byte[] Signature { get; }

        public static IX509CertificateHelper Create(X509Certificate2 certificate, XmlDocument xmlDocument)
        {
            // The document must contain an element whose name is exactly "EWDS"; only the first
            // one is hashed.
            var messageHash = CreateDigest(
                CanonicaliseXml(xmlDocument.GetElementsByTagName("EWDS")[0].OuterXml));

            var signature = CreateDigitalSignature(messageHash, certificate);

            return new X509CertificateHelper(certificate, messageHash, signature);
        }

        private static string CanonicaliseXml(string xml)
        {
            // Converts platform line breaks to "\n" before parsing, e.g. "\r\n" on Windows.
            var fixedXml = xml.Replace(System.Environment.NewLine, "\n");

            var xDoc = new XmlDocument();

            xDoc.LoadXml(fixedXml);

            // false leaves comments out of the canonical form, so XML comments do not affect the
            // digest.
            var transform = new XmlDsigExcC14NTransform(false);

            transform.LoadInput(xDoc);

            using (var reader = new StreamReader((Stream) transform.GetOutput(typeof(Stream))))
            {
                return reader.ReadToEnd();
            }
        }

        private static byte[] CreateDigest(string xml)
        {
            using (var sha1 = new SHA1CryptoServiceProvider())
            {
                return sha1.ComputeHash(Encoding.UTF8.GetBytes(xml));
            }
        }

        private static byte[] CreateDigitalSignature(byte[] hash, X509Certificate2 certificate)
        {
            // Needs a certificate that carries an RSA private key.
            var formatter = new RSAPKCS1SignatureFormatter(certificate.PrivateKey);

            // Tells the formatter which algorithm produced the hash, so the input must be the
            // 20-byte SHA-1 digest from CreateDigest.
            formatter.SetHashAlgorithm("SHA1");

            return formatter.CreateSignature(hash);
        }

        private X509CertificateHelper(X509Certificate2 certificate, byte[] messageHash, byte[] signature)
        {
            _certificate = certificate;
            MessageHash = messageHash;
            Signature = signature;
        }

        public string GetCommonName()
        {
            return _certificate.GetNameInfo(X509NameType.SimpleName, false);
        }

        public byte[] GetBinarySecurityToken()
        {
            return _certificate.RawData;
        }
    }
}
