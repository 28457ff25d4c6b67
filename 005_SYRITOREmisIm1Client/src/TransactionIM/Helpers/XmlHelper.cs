/*
 * Serializes objects to indented XML and reads XML back into typed objects.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace SYRITOR.Emis.Im1.Client.TransactionIM.Helpers
{
    internal static class XmlHelper
    {
        /// <summary>
        /// XElement.Parse throws on malformed input; the output has the declaration, indentation
        /// and each attribute on its own line.
        /// </summary>
        private static string PrettyXml(string xmlString)
        {
            var sb = new StringBuilder();

            var element = XElement.Parse(xmlString);

            var settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = false;
            settings.Indent = true;
            settings.NewLineOnAttributes = true;

            using (var writer = XmlWriter.Create(sb, settings))
            {
                element.Save(writer);
            }

            return sb.ToString();
        }

        public static string ToXml<T>(this T typeObject)
        {
            // Uses the object's runtime type rather than T, so derived members are written; a null
            // object throws here.
            var xmlSerializer = new XmlSerializer(typeObject.GetType());
            var sb = new StringBuilder();

            using (TextWriter writer = new StringWriter(sb))
            {
                xmlSerializer.Serialize(writer, typeObject);
            }

            return PrettyXml(sb.ToString());
        }

        /// <summary>
        /// Any failure, including malformed XML or a wrong root element, returns null instead of
        /// throwing, which callers such as PipeMessageHandler treat as invalid data.
        /// </summary>
        public static T Deserialize<T>(string xml) where T : class
        {
            try
            {
                var xmlSerializer = new XmlSerializer(typeof(T));
                using (TextReader reader = new StringReader(xml))
                {
                    var obj = xmlSerializer.Deserialize(reader);
                    return (T)obj;
                }
            }
            // Handles not valid xml
            catch (Exception)
            {
                return null;
            }
        }
    }
}
