/*
 * Triple DES helpers using ECB mode and PKCS7 padding with a key that must be exactly 24 bytes.
 * Encrypting serializes an object to an XML string through XmlSerializationHelper, converts it to
 * UTF-8 bytes and encrypts those bytes. Decrypting reverses each step. Null, empty or wrongly
 * sized inputs are rejected with argument exceptions before any cryptographic work starts.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Cryptography
{
    internal static class SymmetricCipher
    {

        public const Int32 SymmetricKeyLength = 24;

        /// <summary>
        /// GetUserDetails in the named pipe api calls this with the instance's key to turn the
        /// subscribe response's data into SubscriptionDetails.
        /// </summary>
        public static T DecryptUsingTripleDes<T>(Byte[] encryptedData, Byte[] key) where T : class
        {
            if (encryptedData == null || encryptedData.Length == 0)
                throw new ArgumentNullException("encryptedData");

            if(key == null || key.Length == 0)
                throw new ArgumentNullException("key");

            // Example: a 16-byte key is rejected here, even though Triple DES itself accepts
            // two-key 16-byte keys.
            if (key.Length != SymmetricKeyLength)
                throw new ArgumentException(String.Format("Symmetric key must be of size {0}", SymmetricKeyLength));

            Byte[] decryptedData;

            using (var tripleDesCryptoServiceProvider = new TripleDESCryptoServiceProvider())
            {
                tripleDesCryptoServiceProvider.Key = key;
                tripleDesCryptoServiceProvider.Mode = CipherMode.ECB;
                tripleDesCryptoServiceProvider.Padding = PaddingMode.PKCS7;

                decryptedData = tripleDesCryptoServiceProvider.CreateDecryptor().TransformFinalBlock(encryptedData,0, encryptedData.Length);
            }

            return BytesToObject<T>(decryptedData);
        }

        public static Byte[] EncryptUsingTripleDes<T>(T value, Byte[] key) where T : class
        {
            if (value == null)
                throw new ArgumentNullException("value");

            // Goes through the string overload, so a value that serializes to an empty string is
            // rejected there.
            return EncryptUsingTripleDesFromString(XmlSerializationHelper.SerializeObjectToXmlString(value), key);
        }

        public static Byte[] EncryptUsingTripleDesFromString(String inputValue, Byte[] key)
        {
            if (String.IsNullOrEmpty(inputValue))
                throw new ArgumentNullException("inputValue");

            if (key == null || key.Length == 0)
                throw new ArgumentNullException("key");

            if (key.Length != SymmetricKeyLength)
                throw new ArgumentException(String.Format("Symmetric key must be of size {0}", SymmetricKeyLength));

            // UTF-8 is used here and in BytesToObject, so both directions must keep the same
            // encoding.
            var bytes = new UTF8Encoding().GetBytes(inputValue);
            byte[] encryptedData;

            using (var tripleDesCryptoServiceProvider = new TripleDESCryptoServiceProvider())
            {
                tripleDesCryptoServiceProvider.Key = key;
                tripleDesCryptoServiceProvider.Mode = CipherMode.ECB;
                tripleDesCryptoServiceProvider.Padding = PaddingMode.PKCS7;

                encryptedData = tripleDesCryptoServiceProvider.CreateEncryptor().TransformFinalBlock(bytes, 0, bytes.Length);
                tripleDesCryptoServiceProvider.Clear();
            }

            return encryptedData;
        }

        private static T BytesToObject<T>(Byte[] arrBytes) where T : class
        {
            if (arrBytes == null || arrBytes.Length == 0)
                throw new ArgumentNullException("arrBytes");

            // The decrypted bytes are read as UTF-8 XML text and deserialized into T.
            return XmlSerializationHelper.DeserializeObjectFromXmlString<T>(new UTF8Encoding().GetString(arrBytes));
        }
    }
}
