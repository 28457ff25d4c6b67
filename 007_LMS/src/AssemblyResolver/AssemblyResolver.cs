/*
 * Supplies one encrypted dependency when the runtime cannot find it. The resolve handler ignores
 * every request except the CommunicationEncryption assembly and returns that assembly from the
 * current AppDomain if it is already loaded. Otherwise it reads the embedded resource, decrypts it
 * with AES using a key and IV derived from ASSEMBLY_KEY, and loads the plain bytes. Any failure
 * yields null, so the runtime reports the assembly as not found.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;

namespace AssemblyResolver
{
    class AssemblyResolver
    {
        static object synchronizationObject = new object();

        // Note: The encrypted assemblies use AES 256 encryption, with the specified 'ASSEMBLY_KEY'.
        private const string ASSEMBLY_KEY = "<ASSEMBLY_KEY>";
        private const string ENCODING_ASSEMBLY_NAME = "CommunicationEncryption";

        internal static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Serializes resolution so that the already-loaded check and the load act as one step,
            // and concurrent requests cannot load the assembly twice.
            lock(synchronizationObject)
            {
                // args.Name is a full display name such as 'Name, Version=..., Culture=...,
                // PublicKeyToken=...', where part 0 is the simple name.
                string[] parts = args.Name.Split(',');

                string name = parts[0].Trim();
                string culture = parts.Length > 2 ? parts[2].Trim() : string.Empty;

                if (name != ENCODING_ASSEMBLY_NAME)
                {
                    // Null tells the runtime that this handler does not supply the requested
                    // assembly.
                    return null;
                }

                return GetAssembly(Assembly.GetExecutingAssembly(), "resources", GetShortAssemblyName(args.Name), ASSEMBLY_KEY);
            }
        }

        private static string GetShortAssemblyName(string fullName)
        {
            int pos = fullName.IndexOf(',');

            // Math.Max covers a name without a comma: IndexOf gives -1, Substring(0, 0) returns an
            // empty string, and GetLoadedAssembly treats that as no match.
            return fullName.Substring(0, Math.Max(0, pos));
        }

        private static Assembly GetAssembly(Assembly assemblyResource, string resourceName, string assemblyName, string key)
        {
            try
            {
                Assembly loadedAssembly = GetLoadedAssembly(assemblyName);

                if (loadedAssembly != null)
                {
                    return loadedAssembly;
                }

                // A missing resource gives a null stream. The exception that follows falls to the
                // catch below and returns null.
                using (Stream stream = assemblyResource.GetManifestResourceStream(resourceName))
                {
                    byte[] assemblyRawData = new byte[stream.Length];

                    stream.Read(assemblyRawData, 0, assemblyRawData.Length);

                    return Load(assemblyRawData, key);
                }
            }
            catch
            {
                return null;
            }
        }

        private static Assembly GetLoadedAssembly(string assemblyName)
        {
            if (string.IsNullOrEmpty(assemblyName))
            {
                return null;
            }

            try
            {
                AppDomain appDomain = AppDomain.CurrentDomain;
                appDomain.GetAssemblies();

                Assembly[] assemblies = AppDomain.CurrentDomain.GetAssemblies();

                // First throws when no loaded assembly has that name, and the catch turns this
                // into null so the caller goes on to the embedded copy.
                return assemblies.First(a => a.GetName().Name == assemblyName);
            }
            catch
            {
                return null;
            }
        }

        private static Assembly Load(byte[] buf, string key)
        {
            // A null or empty key loads the bytes as they are; any other key decrypts them first.
            if (key != null && key.Length > 0)
            {
                return Assembly.Load(AESDecrypt(buf, key));
            }

            return Assembly.Load(buf);
        }

        private static byte[] AESDecrypt(byte[] dataBuffer, string key)
        {
            PasswordDeriveBytes secretKey = GenerateSecretKey(key);

            using (var aesCipher = new AesCryptoServiceProvider())
            {
                using (var encryptedData = new MemoryStream(dataBuffer))
                {
                    using (var cryptoStream = new CryptoStream(encryptedData, CreateAESDecryptor(aesCipher, secretKey), CryptoStreamMode.Read))
                    {
                        using (var cipherData = new MemoryStream())
                        {
                            // CopyTo pulls the whole ciphertext through the decryptor. A wrong key
                            // or corrupt data usually fails the padding check and throws, and
                            // GetAssembly's catch turns that into null.
                            cryptoStream.CopyTo(cipherData);
                            return cipherData.ToArray();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The salt is the ASCII text of the key's length: a 32-character key, for example, gives
        /// the two bytes of "32".
        /// </summary>
        private static PasswordDeriveBytes GenerateSecretKey(string key)
        {
            // Password "salt" in bytes.
            byte[] saltBytes = System.Text.Encoding.ASCII.GetBytes(key.Length.ToString());

            // Secret key initialization vector.
            PasswordDeriveBytes secretKey = new PasswordDeriveBytes(key, saltBytes);

            return secretKey;
        }

        private static ICryptoTransform CreateAESDecryptor(AesCryptoServiceProvider aesCipher, PasswordDeriveBytes secretKey)
        {
            // Successive GetBytes calls continue the same derived stream. The 32-byte AES-256 key
            // comes first and the IV is the next 16 bytes, so this call order must match the one
            // used to encrypt.
            return aesCipher.CreateDecryptor(secretKey.GetBytes(32), secretKey.GetBytes(16));
        }
    }
}
