/*
 * Maps JSON replies into plain classes with Newtonsoft.Json and offers two static helpers: one
 * turns a whole JSON string into a typed object, the other reads one top-level property as text.
 * Both helpers return null for null or empty input and for any parse failure, so callers must
 * check for null before use.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

using Newtonsoft.Json.Linq;

using System.Collections.Generic;

namespace DBoxDataParser
{
    /// <summary>
    /// OptIn means only members marked with JsonProperty are read or written, so a new property
    /// without the attribute is silently ignored.
    /// </summary>
    [JsonObject(MemberSerialization.OptIn)]
    public class Name
    {
        [JsonProperty(PropertyName = "given_name", Required = Required.Default)]
        public string given_name { set; get; }

        [JsonProperty(PropertyName = "surname", Required = Required.Default)]
        public string surname { set; get; }

        [JsonProperty(PropertyName = "familiar_name", Required = Required.Default)]
        public string familiar_name { set; get; }

        [JsonProperty(PropertyName = "display_name", Required = Required.Default)]
        public string display_name { set; get; }

        [JsonProperty(PropertyName = "abbreviated_name", Required = Required.Default)]
        public string abbreviated_name { set; get; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class MyDBoxAccount
    {
        [JsonProperty(PropertyName = "account_id", Required = Required.Default)]
        public string account_id { set; get; }

        [JsonProperty(PropertyName = "name", Required = Required.Default)]
        public Name nameInfo { set; get; }

        [JsonProperty(PropertyName = "email", Required = Required.Default)]
        public string email { set; get; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class MyDBoxFileInfo
    {
        [JsonProperty(PropertyName = ".tag", Required = Required.Default)]
        public string tag { set; get; }

        [JsonProperty(PropertyName = "name", Required = Required.Default)]
        public string name { set; get; }

        [JsonProperty(PropertyName = "path_lower", Required = Required.Default)]
        public string path_lower { set; get; }

        [JsonProperty(PropertyName = "path_display", Required = Required.Default)]
        public string path_display { set; get; }

        [JsonProperty(PropertyName = "id", Required = Required.Default)]
        public string id { set; get; }

        [JsonProperty(PropertyName = "content_hash", Required = Required.Default)]
        public string content_hash { set; get; }
    }
    /// <summary>
    /// Without OptIn, default member serialization applies; if the "entries" key is absent the list
    /// stays null, not empty.
    /// </summary>
    public class MyDBoxEntries
    {
        [JsonProperty(PropertyName = "entries", Required = Required.Default)]
        public List<MyDBoxFileInfo> entries { set; get; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class MyDBoxUploadSessionStart
    {
        [JsonProperty(PropertyName = "session_id", Required = Required.Default)]
        public string session_id { set; get; }
    }

    /// <summary>
    /// The base class's properties and their JSON key names are inherited, so one instance holds
    /// both sets of fields.
    /// </summary>
    public class MyDBoxUploadFileInfo:MyDBoxFileInfo
    {
        [JsonProperty(PropertyName = "client_modified", Required = Required.Default)]
        public string client_modified { set; get; }

        [JsonProperty(PropertyName = "server_modified", Required = Required.Default)]
        public string server_modified { set; get; }

        [JsonProperty(PropertyName = "rev", Required = Required.Default)]
        public string rev { set; get; }

        /// <summary>
        /// A negative or fractional "size" cannot fit a ulong, so deserialization throws and
        /// ParseJson returns null.
        /// </summary>
        [JsonProperty(PropertyName = "size", Required = Required.Default)]
        public ulong size { set; get; }
    }

    public class MyDBoxDataParser
    {
        /// <summary>
        /// A JSON literal null also yields null, so a null result cannot tell empty input, bad JSON
        /// and a type mismatch apart.
        /// </summary>
        public static T ParseJson<T>(string json) where T:class, new()
        {
            if (string.IsNullOrEmpty(json))            
                return null;            
            try
            {
                T one = JsonConvert.DeserializeObject<T>(json);
                return one;
            }
            catch
            {
                return null;
            }
        }

        public static string GetProperty(string json, string property)
        {
            if (string.IsNullOrEmpty(json))            
                return null;
            try
            {
                JObject jObject = JObject.Parse(json);
                // A missing key makes the indexer return null and ToString throw, which the catch
                // turns into null; string values come back without quotes, and objects come back
                // as formatted JSON text.
                string s = jObject[property].ToString();
                return s;
            }
            catch
            {
                return null;
            }
        }
    }
}
