/*
 * Wraps XmlSerializer to turn objects into XML strings and back. Failures are reported as null
 * instead of exceptions.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace SYRITOR.Emis.Im1.Client.EmisClient
{
    public static class XmlSerializationHelper
    {
        /// <summary>
        /// Returns null both for null input and for any serialization failure, so a null result
        /// does not say which one happened.
        /// </summary>
        public static string SerializeObjectToXmlString<T>(T value) where T : class
        {
            try
            {
                if (value != null)
                {
                    XmlSerializer objXmlSerializer;
                    using (var objStringWriter = new StringWriter())
                    {
                        // The serializer is built for the static type T. A runtime subclass
                        // serializes only when T's XmlInclude list names it; otherwise the
                        // exception is caught and null comes back.
                        objXmlSerializer = new XmlSerializer(typeof(T));
                        objXmlSerializer.Serialize(objStringWriter, value);
                        return objStringWriter.ToString();
                    }
                }

                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static T DeserializeObjectFromXmlString<T>(string value) where T : class
        {
            try
            {
                // Null, empty and whitespace input returns null at once. Malformed XML, or a root
                // element that does not match T, throws inside and also yields null.
                if (string.IsNullOrWhiteSpace(value))
                {
                    return null;
                }

                using (var stringReader = new StringReader(value))
                {
                    var xmlSerializer = new XmlSerializer(typeof(T));
                    return (T)xmlSerializer.Deserialize(stringReader);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
