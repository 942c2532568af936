/*
 * Encrypts and decrypts text with Rijndael in CBC mode, using a key derived from a passphrase and
 * a random salt made for each message. Encrypt returns Base64 of the 16-byte salt, the IV and the
 * ciphertext, in that order. Decrypt reads them back in the same order, so the two methods must
 * keep the same layout and the same key derivation. Text is handled as UTF-16 bytes on both sides.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace Garrolor.Software.NCGage.HelperLib
{
    public static class CipherCryptHelper
    {
        public static string Encrypt(string plaintext, string publicKey)
        {
            var result = string.Empty;

            using (var algoritem = new RijndaelManaged())
            {
                algoritem.Mode = CipherMode.CBC;
                algoritem.Padding = PaddingMode.PKCS7;

                // The maximum legal size is 256 bits, so 256 / 8 gives a 32-byte key.
                var keyLegalSize = algoritem.LegalKeySizes[0].MaxSize / 8;

                // UTF-16 encoding uses two bytes per character for common text; e.g. "ab" becomes
                // 4 bytes.
                var plainData = Encoding.Unicode.GetBytes(plaintext);

                using (var cryptMedium = new MemoryStream())
                {
                    // The salt is written to the front of the output unencrypted so that Decrypt
                    // can rebuild the same key.
                    var salt = GetRandomBytes(16);
                    cryptMedium.Write(salt, 0, salt.Length);
                    var saltInValidStr = Encoding.Unicode.GetString(salt);
                    Console.WriteLine("Salt is " + saltInValidStr);

                    // A fresh IV for each call makes equal plaintexts encrypt to different
                    // outputs. The IV goes right after the salt.
                    algoritem.GenerateIV();
                    cryptMedium.Write(algoritem.IV, 0, algoritem.IV.Length);
                    var ivInValidStr = Encoding.Unicode.GetString(algoritem.IV);
                    Console.WriteLine("IV is " + ivInValidStr);

                    // The key can only be derived once the salt exists and must be set before
                    // CreateEncryptor.
                    algoritem.Key = GetKey(salt, publicKey, keyLegalSize);

                    using (var cryptor = algoritem.CreateEncryptor())
                    {
                        using (var cs = new CryptoStream(cryptMedium, cryptor, CryptoStreamMode.Write))
                        {
                            cs.Write(plainData, 0, plainData.Length);
                            // FlushFinalBlock pushes the padded last block into cryptMedium before
                            // ToArray. For example, 10 plaintext bytes pad to 16, giving 16 + 16 +
                            // 16 = 48 bytes, which is 64 Base64 characters.
                            cs.FlushFinalBlock();

                            cryptMedium.Flush();
                            var encryptByteCollection = cryptMedium.ToArray();
                            cs.Close();
                            result = Convert.ToBase64String(encryptByteCollection);
                            // The byte copies are cleared once the string result exists.
                            Array.Clear(encryptByteCollection, 0, encryptByteCollection.Length);
                        }
                    }

                    Array.Clear(salt, 0, salt.Length);
                }

                Array.Clear(plainData, 0, plainData.Length);
            }

            return result;
        }

        /// <summary>
        /// Any failure (bad Base64, wrong passphrase, bad padding) yields an empty string, which
        /// looks the same as decrypting an empty plaintext.
        /// </summary>
        public static string Decrypt(string cipherText, string publicKey)
        {
            var result = string.Empty;

            try
            {
                using (var algoritem = new RijndaelManaged())
                {
                    algoritem.Mode = CipherMode.CBC;
                    algoritem.Padding = PaddingMode.PKCS7;

                    var keyLegalSize = algoritem.LegalKeySizes[0].MaxSize / 8;

                    var decryptData = Convert.FromBase64String(cipherText);

                    using (var cryptMedium = new MemoryStream(decryptData))
                    {
                        var salt = new byte[16];
                        // The IV property is read here only for its length, 16 bytes.
                        var iv = new byte[algoritem.IV.Length];

                        // These reads advance the stream past the salt and IV, so the CryptoStream
                        // starts at the ciphertext.
                        cryptMedium.Read(salt, 0, salt.Length);
                        var saltInValidStr = Encoding.Unicode.GetString(salt);
                        Console.WriteLine("Salt is " + saltInValidStr);

                        cryptMedium.Read(iv, 0, iv.Length);
                        var ivInValidStr = Encoding.Unicode.GetString(iv);
                        Console.WriteLine("IV is " + ivInValidStr);

                        algoritem.Key = GetKey(salt, publicKey, keyLegalSize);

                        algoritem.IV = iv;

                        using (var cryptor = new CryptoStream(cryptMedium, algoritem.CreateDecryptor(), CryptoStreamMode.Read))
                        {
                            // The buffer is as large as the whole input, and the loop reads until
                            // Read returns 0.
                            var collection = new byte[decryptData.Length];

                            var realCount = 0;
                            using (var resultMemory = new MemoryStream())
                            {
                                do
                                {
                                    realCount = cryptor.Read(collection, 0, collection.Length);
                                    resultMemory.Write(collection, 0, realCount);
                                } while (realCount > 0);

                                cryptor.Close();

                                var byteCollection = resultMemory.ToArray();
                                resultMemory.Close();

                                // Decoded as UTF-16 to match Encrypt.
                                result = Encoding.Unicode.GetString(byteCollection);
                            }
                        }
                    }
                }
            }
            catch
            {
                result = string.Empty;
            }

            return result;
        }

        private static byte[] GetRandomBytes(int length)
        {
            var rng = RandomNumberGenerator.Create();
            var randomBytes = new byte[length];
            rng.GetBytes(randomBytes);
            return randomBytes;
        }

        /// <summary>
        /// The same passphrase and salt always give the same key bytes, which lets Decrypt rebuild
        /// the key from the stored salt.
        /// </summary>
        private static byte[] GetKey(byte[] salt, string publicKey, int keyLength)
        {
            byte[] keyData;
            var keyGenerator = new PasswordDeriveBytes(publicKey, salt);
            keyData = keyGenerator.GetBytes(keyLength);

            return keyData;
        }
    }
}
