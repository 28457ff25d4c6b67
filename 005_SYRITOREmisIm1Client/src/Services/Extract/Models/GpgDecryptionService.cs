/*
 * Finds OpenPGP-encrypted extract files in a folder and decrypts them with BouncyCastle. The three
 * finders filter paths by a record-type marker and the .gpg text. They keep only names whose
 * fourth underscore-separated part is a timestamp, and return the paths oldest first. DecryptFile
 * reads the encrypted-data list and finds a matching secret key in the key ring file. It writes
 * the literal data to a randomly named temp file, then returns a read stream on it plus the file's
 * path, which the caller must delete.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Org.BouncyCastle.Bcpg.OpenPgp;
using Org.BouncyCastle.Utilities.IO;

namespace SYRITOR.Emis.Im1.Client.Services.Extract.Models
{
    internal class GpgDecryptionService
    {
        /// <summary>
        /// Pairs a path with the timestamp parsed from its name, used only for sorting.
        /// </summary>
        class GpgFileInfo
        {
            public string Path { get; set; }
            public DateTime CreateDate { get; set; }
        }

        /// <summary>
        /// Both input files are closed when this returns. The returned stream stays open on the
        /// plaintext temp file for the caller, and a null password throws before any key work.
        /// </summary>
        public static void DecryptFile(string file, string keyFile, string password, out Stream dataStreamReader, out string tempFile)
        {
            using (var fileToDecrypt = File.OpenRead(file))
            using (var keyToUse = File.OpenRead(keyFile))
            {
                var pgpEncryptedData = GetPgpEncryptedDataList(fileToDecrypt);
                var privateKey = GetPgpPrivateKey(keyToUse, pgpEncryptedData, password.ToCharArray(), out var data);
                GetUnecryptedPgpData(privateKey, data, out dataStreamReader, out tempFile);
            }
        }

        public static IEnumerable<string> GetPatientGpgFiles(string filePath)
        {
            // The filter tests the whole path string, so the marker and the .gpg text can match
            // anywhere in it.
            var files = Directory.GetFiles(filePath).Where(x => x.Contains("_Patient_") && x.Contains(".gpg")).ToList();

            var list = new List<GpgFileInfo>();
            foreach (var file in files)
            {
                // Files without a parseable timestamp in the name are left out quietly instead of
                // failing the listing.
                if (TryGetDateFromPath(file, out var dateValue))
                {
                    list.Add(new GpgFileInfo()
                    {
                        CreateDate = dateValue,
                        Path = file
                    });
                }
            }

            return GetOrderFileList(list);
        }

        public static IEnumerable<string> GetUserGpgFiles(string filePath)
        {
            // Same selection as for patient files, using the user-in-role marker.
            var files = Directory.GetFiles(filePath).Where(x => x.Contains("_UserInRole_") && x.Contains(".gpg")).ToList();

            var list = new List<GpgFileInfo>();
            foreach (var file in files)
            {
                if (TryGetDateFromPath(file, out var dateValue))
                {
                    list.Add(new GpgFileInfo()
                    {
                        CreateDate = dateValue,
                        Path = file
                    });
                }
            }

            return GetOrderFileList(list);
        }

        public static IEnumerable<string> GetOrganisationGpGFiles(string filePath)
        {
            // Same selection again, using the organisation marker.
            var files = Directory.GetFiles(filePath).Where(x => x.Contains("_Organisation_") && x.Contains(".gpg")).ToList();

            var list = new List<GpgFileInfo>();
            foreach (var file in files)
            {
                if (TryGetDateFromPath(file, out var dateValue))
                {
                    list.Add(new GpgFileInfo()
                    {
                        CreateDate = dateValue,
                        Path = file
                    });
                }
            }

            return GetOrderFileList(list);
        }

        private static IEnumerable<string> GetOrderFileList(IEnumerable<GpgFileInfo> fileInfo)
        {
            // OrderBy is stable, so files with equal timestamps keep the directory-listing order.
            // ToList fixes that order before returning.
            return fileInfo.OrderBy(x => x.CreateDate).Select(x => x.Path).ToList();
        }

        /// <summary>
        /// Reads the fourth underscore-separated part of the file name, which must be exactly
        /// fourteen digits: year, month, day, hour, minute, second. Extra text in that part, such
        /// as an extension, makes the parse fail. A name with fewer than four parts throws
        /// IndexOutOfRangeException, which the catch turns into false.
        /// </summary>
        private static bool TryGetDateFromPath(string path, out DateTime dateValue)
        {
            dateValue = DateTime.MinValue;
            try
            {
                var fileName = System.IO.Path.GetFileName(path);
                if (string.IsNullOrEmpty(fileName))
                {
                    return false;
                }

                return DateTime.TryParseExact(fileName.Split('_')[3], "yyyyMMddHHmmss", null,
                    System.Globalization.DateTimeStyles.None, out dateValue);
            }
            catch
            {

            }

            return false;
        }

        private static PgpEncryptedDataList GetPgpEncryptedDataList(Stream file)
        {
            // Strips ASCII armour when present, so the factory sees binary packets either way.
            file = PgpUtilities.GetDecoderStream(file);
            var pgpFactory = new PgpObjectFactory(file);
            var obj = pgpFactory.NextPgpObject();
            // The first object can be a marker packet rather than the encrypted-data list, so one
            // more object is read. If that is not a list either, the cast throws
            // InvalidCastException.
            return obj as PgpEncryptedDataList ?? (PgpEncryptedDataList)pgpFactory.NextPgpObject();
        }

        /// <summary>
        /// Walks the recipients of the encrypted data and returns the private key of the first one
        /// whose key id is in the key ring, skipping the others. The foreach casts every entry to a
        /// public-key entry, so an entry of another kind throws InvalidCastException. With no
        /// match, both the key and data come back null.
        /// </summary>
        private static PgpPrivateKey GetPgpPrivateKey(Stream keyFile, PgpEncryptedDataList dataList, char[] password, out PgpPublicKeyEncryptedData data)
        {
            PgpPrivateKey toReturn = null;
            var keyRing = new PgpSecretKeyRingBundle(PgpUtilities.GetDecoderStream(keyFile));
            foreach (PgpPublicKeyEncryptedData pkEncrypData in dataList.GetEncryptedDataObjects())
            {
                var secretKey = keyRing.GetSecretKey(pkEncrypData.KeyId);
                if (secretKey == null)
                {
                    continue;
                }
                toReturn = secretKey.ExtractPrivateKey(password);
                if (toReturn != null)
                {
                    data = pkEncrypData;
                    return toReturn;
                }
            }
            data = null;
            return toReturn;
        }

        private static void GetUnecryptedPgpData(PgpPrivateKey privateKey, PgpPublicKeyEncryptedData data, out Stream unenecryptedDataStream, out string tempFile)
        {
            // Decrypting with the private key exposes the inner packets. A compressed packet is
            // unwrapped one level before the method looks for literal data.
            var factory = new PgpObjectFactory(data.GetDataStream(privateKey));
            var obj = factory.NextPgpObject();
            if (obj is PgpCompressedData)
            {
                factory = new PgpObjectFactory(((PgpCompressedData)obj).GetDataStream());
                obj = factory.NextPgpObject();
            }
            if (obj is PgpLiteralData)
            {
                var literalData = (PgpLiteralData)obj;

                // The plaintext goes to a random file name in the system temp folder; the caller
                // deletes it through the returned tempFile path.
                var randomToken = Path.GetRandomFileName();
                var localFile = Path.Combine(Path.GetTempPath(), randomToken);

                // The whole plaintext is written out first, because OpenPGP integrity verification
                // can only run after the data stream has been read to its end.
                using (var fs = File.OpenWrite(localFile))
                {
                    Streams.PipeAll(literalData.GetDataStream(), fs);
                }

                // Only integrity-protected messages are verified. When verification fails, the
                // plaintext file is removed before throwing.
                if (data.IsIntegrityProtected() && !data.Verify())
                {
                    File.Delete(localFile);
                    throw new PgpException("message failed integrity check.");
                }

                // Reopened read-only and returned open. tempFile is assigned only on this path, so
                // when an exception is thrown the caller's variable keeps its earlier value.
                unenecryptedDataStream = File.Open(localFile, FileMode.Open, FileAccess.Read);
                tempFile = localFile;
            }
            else if (obj is PgpOnePassSignatureList)
            {
                // A one-pass signature list here means a signed message, which this method rejects
                // instead of unwrapping.
                throw new PgpException("encrypted message contains a signed message - not literal data.");
            }
            else
            {
                throw new PgpException("message is not a simple encrypted file - type unknown.");
            }
        }
    }
}
