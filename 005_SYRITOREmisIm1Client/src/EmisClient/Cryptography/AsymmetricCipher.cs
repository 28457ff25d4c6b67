/*
 * Holds one RSA key pair, created with a new provider in the static constructor and replaceable
 * through SetKey. It encrypts with whatever public parameters are passed in and decrypts with the
 * private key it holds, using PKCS#1 v1.5 padding because both calls pass false.
 */
using System.Security.Cryptography;

namespace SYRITOR.Emis.Im1.Client.EmisClient.Cryptography
{
    internal static class AsymmetricCipher
    {

        private static RSAParameters _privateKey;

        private static RSAParameters _publicKey;

        public static RSAParameters PublicKey => _publicKey;

        static AsymmetricCipher()
        {
            using (var rsaCryptoServiceProvider = new RSACryptoServiceProvider())
            {
                SetKey(rsaCryptoServiceProvider.ExportParameters(true));
            }
        }

        /// <summary>
        /// Derives the public key by copying only the exponent and the modulus, so PublicKey never
        /// exposes the private parts.
        /// </summary>
        public static void SetKey(RSAParameters privateKey)
        {
            _privateKey = privateKey;
            _publicKey = new RSAParameters { Exponent = privateKey.Exponent, Modulus = privateKey.Modulus };
        }

        public static byte[] EncryptUsingRsa(byte[] dataToEncrypt, RSAParameters rsaKeyInfo)
        {
            byte[] encryptedData;

            using (var rsaCryptoServiceProvider = new RSACryptoServiceProvider())
            {
                rsaCryptoServiceProvider.ImportParameters(rsaKeyInfo);
                // Passing false selects PKCS#1 v1.5 padding rather than OAEP; the other side must
                // use the same padding.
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
    }
}
