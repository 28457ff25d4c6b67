/*
 * Helpers for the key material used in message exchange: bytes go to and from uppercase hex
 * strings, RSA public keys are packed as exponent hex followed by modulus hex, and TripleDES keys
 * travel as Base64 tokens. EncryptWithSymmetricKeyToken joins the token decoding to
 * SymmetricCipher, returning the ciphertext as Base64.
 */
using System;
using System.Globalization;
using System.Security.Cryptography;
using System.Text;
using SYRITOR.Emis.Im1.Client.EmisClient.Cryptography;

namespace SYRITOR.Emis.Im1.Client.TransactionIM.Helpers
{
    internal static class CryptoHelper
    {
        public static string GetStringFromArray(byte[] array)
        {
            var str = new StringBuilder();
            for (var index = 0; index < array.Length; ++index)
            {
                // Hex formatting drops a leading zero, so a byte of 10 gives "A" and is padded to
                // "0A"; every byte then takes exactly two characters.
                var s = $"{array[index]:X}";
                if (s.Length == 1)
                {
                    s = "0" + s;
                }

                str.Append(s);
            }

            return str.ToString();
        }

        /// <summary>
        /// The offset counts characters and each byte reads two of them, so the string needs at
        /// least offset + length * 2 characters.
        /// </summary>
        public static byte[] GetArrayFromString(string str, int offset, int length)
        {
            var numArray = new byte[length];
            for (var index = 0; index < length; ++index)
            {
                numArray[index] = byte.Parse(str.Substring(offset + index * 2, 2), NumberStyles.HexNumber);
            }

            return numArray;
        }

        public static string GetPublicKeyString(RSAParameters p)
        {
            return GetStringFromArray(p.Exponent) + GetStringFromArray(p.Modulus);
        }

        /// <summary>
        /// Expects a 3-byte exponent (6 hex characters) followed by a 128-byte modulus starting at
        /// character 6, 262 characters in all; GetPublicKeyString output parses back only when the
        /// key has those sizes.
        /// </summary>
        public static RSAParameters GetPublicKey(string key)
        {
            return new RSAParameters
                   {
                       Exponent = GetArrayFromString(key, 0, 3),
                       Modulus = GetArrayFromString(key, 6, 128)
                   };
        }

        public static RSAParameters GenerateNewPublicKey()
        {
            // Passing false exports only the public exponent and modulus of a freshly generated
            // key pair.
            return new RSACryptoServiceProvider().ExportParameters(false);
        }

        public static byte[] GenerateNewSymmetricKey()
        {
            return new TripleDESCryptoServiceProvider().Key;
        }

        public static string GetSymmetricKeyToken(byte[] symmetricKey)
        {
            return Convert.ToBase64String(symmetricKey);
        }

        public static byte[] GetSymmetricKeyFromToken(string symmetricToken)
        {
            // A null or empty token is rejected before Base64 decoding.
            if (string.IsNullOrEmpty(symmetricToken))
            {
                throw new ArgumentNullException(nameof(symmetricToken));
            }

            return Convert.FromBase64String(symmetricToken);
        }

        public static string EncryptWithSymmetricKeyToken(string inputValue, string symmetricToken)
        {
            var numArray = GetSymmetricKeyFromToken(symmetricToken);
            return Convert.ToBase64String(SymmetricCipher.EncryptUsingTripleDesFromString(inputValue, numArray));
        }
    }
}
