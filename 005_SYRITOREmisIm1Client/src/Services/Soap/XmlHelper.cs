/*
 * Holds the ITK namespace used to find elements in SOAP documents, and an extension that escapes
 * XML special characters.
 */
namespace SYRITOR.Emis.Im1.Client.Services.Soap
{
    internal static class XmlHelper
    {
        public const string ItkXmlNs = "urn:nhs-itk:ns:201005";

        public static string EscapeXml(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            // "&" is replaced first; otherwise "<" would become "&lt;" and then "&amp;lt;".
            return value
                .Replace("&", "&amp;")
                .Replace("<", "&lt;")
                .Replace(">", "&gt;")
                .Replace("'", "&apos;")
                .Replace('"'.ToString(), "&quot;")
                .Replace('\u0013'.ToString(), "&#x13;");
        }
    }
}
