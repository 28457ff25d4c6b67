/*
 * Defines Json.NET data classes for JSON records (a user with quota in two shapes, file metadata,
 * a paged file list, a paged change list and a start page token), plus a generic helper that turns
 * JSON text into any of them. Each class uses opt-in serialization, so only members tagged with
 * JsonProperty are read or written. Callers pass the raw text and the target type to Deserialize,
 * and nested objects and lists are filled in by that same call.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace MyGoogleDrive.Data.Parser
{
    [JsonObject(MemberSerialization.OptIn)]
    public class MyGoogleDriveUser
    {
        [JsonProperty(PropertyName = "name")]
        public string name { get; set; }
        
        /// <summary>
        /// Declared long so byte counts beyond the Int32 range (over about 2 GB) still fit.
        /// </summary>
        [JsonProperty(PropertyName = "quotaBytesTotal")]
        public long quotaBytesTotal { get; set; }
        
        [JsonProperty(PropertyName = "quotaBytesUsed")]
        public long quotaBytesUsed { get; set; }

        [JsonProperty(PropertyName = "rootFolderId")]
        public string rootFolderId { get; set; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class MyUserV3
    {
        /// <summary>
        /// Public fields rather than properties, which Json.NET binds the same way; if the "user"
        /// key is missing, this stays null.
        /// </summary>
        [JsonProperty(PropertyName = "user")]
        public MyUserInfoV3 user;

        [JsonProperty(PropertyName = "storageQuota")]
        public MyStorageQuotaV3 storageQuota;
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class MyUserInfoV3
    {
        [JsonProperty(PropertyName = "displayName")]
        public string displayName { get; set; }

        [JsonProperty(PropertyName = "emailAddress")]
        public string emailAddress { get; set; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class MyStorageQuotaV3
    {
        [JsonProperty(PropertyName = "limit")]
        public long limit { get; set; }

        [JsonProperty(PropertyName = "usageInDrive")]
        public long usageInDrive { get; set; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class MyGoogleDriveFileInfo
    {
        [JsonProperty(PropertyName = "id")]
        public string id { get; set; }

        [JsonProperty(PropertyName = "name")]
        public string name { get; set; }

        [JsonProperty(PropertyName = "mimeType")]
        public string mimeType { get; set; }

        [JsonProperty(PropertyName = "description")]
        public string description { get; set; }

        /// <summary>
        /// The converter parses ISO 8601 text. If the key is absent, the value stays
        /// default(DateTime), which is DateTime.MinValue.
        /// </summary>
        [JsonProperty(PropertyName = "createdTime")]
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime createdTime { get; set; }

        [JsonProperty(PropertyName = "modifiedTime")]
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime modifiedTime { get; set; }

        [JsonProperty(PropertyName = "md5Checksum")]
        public string md5Checksum { get; set; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class MyGoogleDriveJsonData
    {
        [JsonProperty(PropertyName = "nextPageToken")]
        public string nextPageToken { get; set; }

        /// <summary>
        /// The JSON key "files" binds to the C# name Items. If that key is missing, Items stays
        /// null, so check it before iterating.
        /// </summary>
        [JsonProperty(PropertyName = "files")]
        public List<MyGoogleDriveFileInfo> Items { set; get; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class MyGoogleDriveChangeItems
    {
        [JsonProperty(PropertyName = "type")]
        public string type { get; set; }

        [JsonProperty(PropertyName = "time")]
        [JsonConverter(typeof(IsoDateTimeConverter))]
        public DateTime time { get; set; }

        [JsonProperty(PropertyName = "fileId")]
        public string fileId { get; set; }

        /// <summary>
        /// Reuses the file metadata class; this stays null when the entry has no "file" object.
        /// </summary>
        [JsonProperty(PropertyName = "file")]
        public MyGoogleDriveFileInfo file { get; set; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class MyGoogleDriveChange
    {
        [JsonProperty(PropertyName = "nextPageToken")]
        public string nextPageToken { get; set; }

        [JsonProperty(PropertyName = "newStartPageToken")]
        public string newStartPageToken { get; set; }

        [JsonProperty(PropertyName = "changes")]
        public List<MyGoogleDriveChangeItems> changes { get; set; }
    }

    [JsonObject(MemberSerialization.OptIn)]
    public class MyGoogleDrivestartPageToken
    {
        [JsonProperty(PropertyName = "startPageToken")]
        public string startPageToken { get; set; }
    }

    public class MyGoogleDriveDataParser
    {
        public static T Deserialize<T>(string json)
        {
            // Null or "" returns default(T), which is null for every class here, instead of
            // throwing. Whitespace-only text is not caught here and goes on to JsonConvert.
            if(String.IsNullOrEmpty(json))
            {
                return default(T);
            }

            // Malformed JSON makes JsonConvert throw. Keys with no matching member are ignored
            // under Json.NET's default settings.
            T Obj = JsonConvert.DeserializeObject<T>(json);

            return Obj;
        }
    }
}
