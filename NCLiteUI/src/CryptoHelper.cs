/*
 * Encrypts and decrypts strings with Rijndael in CBC mode with PKCS7 padding, using a key derived
 * from a passphrase string and a random salt made for each message. Encrypt builds a blob of a
 * 16-byte salt, then the IV, then the ciphertext, and returns it as Base64. Decrypt reads that
 * same layout back in the same order, so the two must agree on salt length, IV length, key size
 * and text encoding. Both turn text into bytes with UTF-16 (Encoding.Unicode). GetKey gives the
 * same key for the same salt and passphrase, which lets Decrypt rebuild the key from the stored
 * salt.
 */
using System;
using System.Security.Cryptography;
using System.IO;
using System.Text;
using HelperLib.Constant;


namespace NCLiteUI
{
    public static class CryptoHelper
    {
        /// <summary>
        /// Encrypting data.
        /// </summary>
        /// <param name="plaintext">Data for encrypting.</param>
        /// <param name="publicKey">Public key.</param>
        /// <returns>Encrypted data.</returns>
        public static string Encrypt(string plaintext, string publicKey)
        {
            string ciphertext = "";


            SymmetricAlgorithm crypt = new RijndaelManaged();

            crypt.Mode = CipherMode.CBC;
            crypt.Padding = PaddingMode.PKCS7;

            // Rijndael's legal key sizes go up to 256 bits, so keySize is 32 bytes. Decrypt
            // computes it the same way, so both sides derive keys of equal length.
            int maxSize = crypt.LegalKeySizes[0].MaxSize;
            int keySize = maxSize / 8;
            byte[] plaintextArray = Encoding.Unicode.GetBytes(plaintext);
            using (MemoryStream ms = new MemoryStream())
            {
                // Generate random salt of 16 bytes
                byte[] salt = CryptoHelper.GetRandomBytes(16);
                // The salt is written first and unencrypted so Decrypt can read it back and derive
                // the same key.
                ms.Write(salt, 0, salt.Length);
                string debug = Encoding.Unicode.GetString(salt);
                Console.WriteLine("Salt is " + debug);

                //Generate IV, using given random generator
                crypt.GenerateIV();
                // The IV follows the salt in the clear. Decrypt reads exactly crypt.IV.Length
                // bytes for it, which is 16 with the default 128-bit block.
                ms.Write(crypt.IV, 0, crypt.IV.Length);
                string ivDebug = Encoding.Unicode.GetString(crypt.IV);
                Console.WriteLine("IV is " + ivDebug);

                // The key is set before CreateEncryptor, which builds the transform from the key
                // and IV current at that moment.
                crypt.Key = CryptoHelper.GetKey(salt, publicKey, keySize);

                using (ICryptoTransform encryptor = crypt.CreateEncryptor())
                {

                    using (CryptoStream cs = new CryptoStream(ms, encryptor, CryptoStreamMode.Write))
                    {
                        cs.Write(plaintextArray, 0, plaintextArray.Length);
                        // FlushFinalBlock writes the last padded block into ms; without it ToArray
                        // would miss that block. For example, 10 characters become 20 bytes,
                        // padded to 32, so the blob is 16 + 16 + 32 = 64 bytes before Base64.
                        cs.FlushFinalBlock();
                        ms.Flush();
                        byte[] binaryData = ms.ToArray();
                        cs.Close();

                        ciphertext = Convert.ToBase64String(binaryData);
                        // Byte arrays are zeroed once they are no longer needed, here and for the
                        // salt and plaintext below.
                        Array.Clear(binaryData, 0, binaryData.Length);
                    }
                }
                Array.Clear(salt, 0, salt.Length);
            }
            Array.Clear(plaintextArray, 0, plaintextArray.Length);
            return ciphertext;
        }

        /// <summary>
        /// Decrypting data.
        /// </summary>
        /// <param name="cipherText">Encrypted data.</param>
        /// <param name="publicKey">Public key.</param>
        /// <returns>Decrypted data.</returns>
        public static string Decrypt(string cipherText, string publicKey)
        {
            string plaintext = "";
            try
            {
                SymmetricAlgorithm crypt = new RijndaelManaged();

                crypt.Mode = CipherMode.CBC;
                crypt.Padding = PaddingMode.PKCS7;

                int maxSize = crypt.LegalKeySizes[0].MaxSize;
                int keySize = maxSize / 8;
                byte[] binaryData = Convert.FromBase64String(cipherText);
                using (MemoryStream ms = new MemoryStream(binaryData))
                {
                    byte[] salt = new byte[16];
                    // Reading crypt.IV here only gives the IV length; the actual IV is then read
                    // from the stream.
                    byte[] iv = new byte[crypt.IV.Length];
                    ms.Read(salt, 0, salt.Length);
                    string adebug = Encoding.Unicode.GetString(salt);
                    Console.WriteLine("Salt is " + adebug);

                    ms.Read(iv, 0, iv.Length);
                    string bdebug = Encoding.Unicode.GetString(iv);
                    Console.WriteLine("IV is " + bdebug);

                    // The same salt, passphrase and key size as in Encrypt give the same key. The
                    // stream now sits at the start of the ciphertext.
                    crypt.Key = CryptoHelper.GetKey(salt, publicKey, keySize);

                    crypt.IV = iv;

                    using (CryptoStream cs = new CryptoStream(ms, crypt.CreateDecryptor(), CryptoStreamMode.Read))
                    {
                        byte[] plaintextArray = new byte[binaryData.Length];
                        int bytesRead = 0;
                        using (MemoryStream outputMs = new MemoryStream())
                        {
                            // Reads until the CryptoStream returns 0. The buffer is as long as the
                            // whole blob, so it is never smaller than the plaintext.
                            do
                            {
                                bytesRead = cs.Read(plaintextArray, 0, plaintextArray.Length);
                                outputMs.Write(plaintextArray, 0, bytesRead);

                            }
                            while (bytesRead > 0);
                            cs.Close();
                            byte[] outPutData = outputMs.ToArray();
                            outputMs.Close();
                            plaintext = Encoding.Unicode.GetString(outPutData);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure, such as bad Base64, a wrong passphrase or a truncated blob, is
                // passed to Bugout, and plaintext is reset to empty.
                Garrolor.Software.NCGage.HelperLib.Bugout.WriteException(ex);
                plaintext = "";

                Garrolor.Software.NCGage.HelperLib.Bugout.CreateException(ex);
            }
            return plaintext;
        }

        public static byte[] GetRandomBytes(int length)
        {
            // Uses the cryptographic random generator, so each salt is unpredictable.
            RandomNumberGenerator rand = RandomNumberGenerator.Create();
            byte[] bytes = new byte[length];
            rand.GetBytes(bytes);
            return bytes;
        }

        public static byte[] GetKey(byte[] salt, string publicKey, int keyLength)
        {
            byte[] resultBytes;
            // PasswordDeriveBytes gives the same bytes for a given passphrase and salt, which
            // Decrypt relies on to rebuild the key.
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(publicKey, salt);
            resultBytes = pdb.GetBytes(keyLength);
            return resultBytes;
        }
    }
}
