/*
 * Combines RSA and Triple DES helpers. The RSA key pair is created once per process by the static
 * field initializers; the private key is kept for decrypting, and the public key is exposed for
 * other code to encrypt with. The Triple DES methods use ECB mode with PKCS7 padding. Objects are
 * turned into XmlSerializer bytes before encrypting, and decrypted bytes are deserialized back
 * into T.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Xml.Serialization;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Cryptography
{
    internal static class Cipher
    {

        private static readonly RSACryptoServiceProvider _rsaCryptoServiceProvider = new RSACryptoServiceProvider();

        /// <summary>
        /// Static initializers run in the order they appear, so the provider above already exists
        /// when both keys are exported from it.
        /// </summary>
        private static readonly RSAParameters _privateKey = _rsaCryptoServiceProvider.ExportParameters(true);

        /// <summary>
        /// Passing false exports only the public parameters, the exponent and the modulus.
        /// </summary>
        public static readonly RSAParameters PublicKey = _rsaCryptoServiceProvider.ExportParameters(false);

        /// <summary>
        /// 24 bytes is three 8-byte DES keys.
        /// </summary>
        public static readonly Int32 SymmetricKeyLength = 24;

        public static byte[] EncryptUsingRsa(byte[] dataToEncrypt, RSAParameters rsaKeyInfo)
        {
            byte[] encryptedData;

            using (var rsaCryptoServiceProvider = new RSACryptoServiceProvider())
            {
                rsaCryptoServiceProvider.ImportParameters(rsaKeyInfo);
                encryptedData = rsaCryptoServiceProvider.Encrypt(dataToEncrypt, false);
            }

            return encryptedData;
        }

        public static byte[] DecryptUsingRsa(byte[] dataToDecrypt)
        {
            byte[] decryptedData;

            using (var rsaCryptoServiceProvider = new RSACryptoServiceProvider())
            {
                rsaCryptoServiceProvider.ImportParameters(_privateKey);
                decryptedData = rsaCryptoServiceProvider.Decrypt(dataToDecrypt, false);
            }

            return decryptedData;
        }

        public static T DecryptUsingTripleDes<T>(byte[] encryptedData, byte[] key)
        {
            // An empty array is rejected with the same exception as null.
            if (encryptedData == null || encryptedData.Length == 0)
                throw new ArgumentNullException("encryptedData");

            byte[] decryptedData;

            using (var tripleDesCryptoServiceProvider = new TripleDESCryptoServiceProvider())
            {
                tripleDesCryptoServiceProvider.Key = key;
                tripleDesCryptoServiceProvider.Mode = CipherMode.ECB;
                tripleDesCryptoServiceProvider.Padding = PaddingMode.PKCS7;

                decryptedData = tripleDesCryptoServiceProvider.CreateDecryptor().TransformFinalBlock(encryptedData, 0, encryptedData.Length);
            }

            // The decrypted bytes must be XmlSerializer output for T, or deserialization throws.
            return BytesToObject<T>(decryptedData);
        }

        /// <summary>
        /// The key is not validated here; the provider's Key setter decides which lengths it
        /// accepts.
        /// </summary>
        public static byte[] EncryptUsingTripleDes(object value, byte[] key)
        {
            var plainBytes = ObjectToBytes(value);
            byte[] encryptedData;

            using (var tripleDesCryptoServiceProvider = new TripleDESCryptoServiceProvider())
            {
                tripleDesCryptoServiceProvider.Key = key;
                tripleDesCryptoServiceProvider.Mode = CipherMode.ECB;
                tripleDesCryptoServiceProvider.Padding = PaddingMode.PKCS7;

                encryptedData = tripleDesCryptoServiceProvider.CreateEncryptor().TransformFinalBlock(plainBytes, 0, plainBytes.Length);
                tripleDesCryptoServiceProvider.Clear();
            }

            return encryptedData;
        }

        private static byte[] ObjectToBytes<T>(T obj)
        {
            if (obj == null)
                throw new ArgumentNullException("obj");

            byte[] bytes;

            using (var memoryStream = new MemoryStream())
            {
                // Uses the runtime type rather than T, because EncryptUsingTripleDes passes the
                // value as object; with typeof(T) the serializer would be built for object and not
                // for the value's own type.
                var xmlSerializer = new XmlSerializer(obj.GetType());

                xmlSerializer.Serialize(memoryStream, obj);
                bytes = memoryStream.ToArray();
            }

            return bytes;
        }

        private static T BytesToObject<T>(byte[] arrBytes)
        {
            T result;

            using (var memodryStream = new MemoryStream())
            {
                // Unlike ObjectToBytes, this uses the requested type T, so the caller has to name
                // the type that was serialized.
                var xmlSerializer = new XmlSerializer(typeof(T));

                memodryStream.Write(arrBytes, 0, arrBytes.Length);
                // Rewinds to the start after writing, otherwise the serializer would read from the
                // end of the stream.
                memodryStream.Seek(0, SeekOrigin.Begin);
                result = (T)xmlSerializer.Deserialize(memodryStream);
            }

            return result;
        }
    }
}
