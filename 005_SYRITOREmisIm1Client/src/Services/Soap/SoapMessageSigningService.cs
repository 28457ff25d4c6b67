/*
 * Writes signing values into placeholder spec elements of an XML document in the ITK namespace,
 * changing the document in place. Each attribute of every spec element is checked against three
 * marker texts. A match puts the Base64 form of the certificate's raw data, the message digest or
 * the signature into the element's second attribute. All three values come from the certificate
 * helper and are not recomputed here, so they reflect whatever document the helper was created
 * from.
 */
using System;
using System.Xml;

namespace SYRITOR.Emis.Im1.Client.Services.Soap
{
    internal class SoapMessageSigningService : ISoapMessageSignatureService
    {
        private readonly IX509CertificateHelper _x509CertificateHelper;
        private readonly XmlDocument _xmlDocument;

        public static ISoapMessageSignatureService Create(
            IX509CertificateHelper x509CertificateHelper,
            XmlDocument xmlDocument)
        {
            if (x509CertificateHelper == null)
                throw new ArgumentNullException("x509CertificateHelper");

            if (xmlDocument == null)
                throw new ArgumentNullException("xmlDocument");

            return new SoapMessageSigningService(x509CertificateHelper, xmlDocument);
        }

        private SoapMessageSigningService(IX509CertificateHelper x509CertificateHelper, XmlDocument xmlDocument)
        {
            _x509CertificateHelper = x509CertificateHelper;
            _xmlDocument = xmlDocument;
        }

        public void SignSoapMessage()
        {
            // Only the attribute values change during the loop, never the attribute collection
            // itself, so the enumeration stays valid.
            foreach (XmlNode node in _xmlDocument.GetElementsByTagName(
                localName: "spec",
                namespaceURI: XmlHelper.ItkXmlNs))
            {
                if (node.Attributes != null)
                {
                    foreach (XmlAttribute attr in node.Attributes)
                    {
                        // Add the relevant data
                        InputBinarySecurityToken(attr, node.Attributes);
                        InputMessageDigest(attr, node.Attributes);
                        InputSignature(attr, node.Attributes);
                    }
                }
            }
        }

        private void InputBinarySecurityToken(XmlAttribute attr, XmlAttributeCollection collection)
        {
            if (attr == null)
                throw new ArgumentNullException("attr");

            if (attr.InnerText != "emis:BinarySecurityToken")
                return;

            if (collection == null)
                return;

            // Position-based: the marker is expected in one attribute and the value is written to
            // the attribute at index 1, whatever its name.
            collection[1].InnerText = Convert.ToBase64String(_x509CertificateHelper.GetBinarySecurityToken());
        }

        private void InputMessageDigest(XmlAttribute attr, XmlAttributeCollection collection)
        {
            if (attr == null)
                throw new ArgumentNullException("attr");

            if (attr.InnerText != "emis:MessageDigest")
                return;

            if (collection == null)
                return;

            // The digest was computed when the helper was created, from the EWDS element of the
            // document it was given.
            collection[1].InnerText = Convert.ToBase64String(_x509CertificateHelper.MessageHash);
        }

        private void InputSignature(XmlAttribute attr, XmlAttributeCollection collection)
        {
            if (attr == null)
                throw new ArgumentNullException("attr");

            if (attr.InnerText != "emis:Signature")
                return;

            if (collection == null)
                return;

            collection[1].InnerText = Convert.ToBase64String(_x509CertificateHelper.Signature);
        }
    }
}
