/*
 * Turns strings into Base64 text and back with three chained DES passes, using three fixed
 * 8-character keys and one fixed IV. Encode hands the text to DES3Encrypt, which runs DESEncrypt
 * with key three, then two, then one. Decode hands it to DES3Decrypt, which undoes the passes with
 * key one, then two, then three. Each pass Base64-encodes its output, the next pass encrypts that
 * text, and so the result grows with every pass. The public methods catch failures, log them
 * through Bugout and return an empty string.
 */
using System;
using System.Text;
using System.Security.Cryptography;
using System.IO;
using Garrolor.Software.NCGage.HelperLib;
namespace Utilities
{
    public class Security
    {
        /// <summary>
        /// DES Encrypt background method
        /// </summary>
        /// <param name="EncryptString">The string to be encrypted</param>
        /// <param name="EncryptKey">DES encryption key(requires 8 Byte)</param>
        /// <returns>Encrypted string</returns>
        private static string DESEncrypt(string EncryptString, string EncryptKey)
        {
            if (string.IsNullOrEmpty(EncryptString))
            {
                throw new Exception("EncryptString should not be empty");
            }
            if (EncryptKey.Length != 8)
            {
                throw new Exception("The length of EncryptKey should be 8");
            }
            // These eight IV bytes must stay identical to those in DESDecrypt, or text encrypted
            // here no longer decrypts to the same string.
            byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };

            string encrypt = "";

            // The provider keeps its defaults, CBC mode with PKCS7 padding, so output is padded to
            // a multiple of 8 bytes, gaining a full block when the input is already aligned.
            DESCryptoServiceProvider dsp = new DESCryptoServiceProvider();
            try
            {
                // Encoding.Default depends on the runtime and system settings, and DESDecrypt must
                // decode with the same encoding to get the text back.
                byte[] bStr = Encoding.Default.GetBytes(EncryptString);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, dsp.CreateEncryptor(Encoding.Default.GetBytes(EncryptKey), IV),
                    CryptoStreamMode.Write);
                cs.Write(bStr, 0, bStr.Length);
                cs.FlushFinalBlock();
                // FlushFinalBlock above has written the padded last block, so the buffer is
                // complete; e.g. 5 input bytes become 8 cipher bytes and 12 Base64 characters.
                encrypt = Convert.ToBase64String(ms.ToArray());
                ms.Close();	
                ms.Dispose();
                cs.Close();
                cs.Dispose();
            }
            catch (IOException)
            {
                // Every catch rethrows the original exception; only the finally matters, clearing
                // the provider on success and failure alike.
                throw;
            }
            catch (CryptographicException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                dsp.Clear();
            }
            return encrypt;
        }
        /// <summary>
        /// DES decrypted background method
        /// </summary>
        /// <param name="DecryptString">The string to be decrypted</param>
        /// <param name="DecryptKey">DES decrypted key(requires 8 Byte)</param>
        /// <returns>decrypted string</returns>
        private static string DESDecrypt(string DecryptString, string DecryptKey)
        {
            if (string.IsNullOrEmpty(DecryptString))
            {
                throw new Exception("DecryptString should not be empty");
            }
            if (DecryptKey.Length != 8)
            {
                throw new Exception("The length of DecryptKey should  be 8");
            }
            byte[] IV = { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
            string decrypt = "";
            DESCryptoServiceProvider dsp = new DESCryptoServiceProvider();
            try
            {
                // Text that is not Base64 raises FormatException here; a wrong key or IV can
                // surface as a CryptographicException from FlushFinalBlock.
                byte[] bStr = Convert.FromBase64String(DecryptString);
                MemoryStream ms = new MemoryStream();
                CryptoStream cs = new CryptoStream(ms, dsp.CreateDecryptor(Encoding.Default.GetBytes(DecryptKey), IV),
                    CryptoStreamMode.Write);
                cs.Write(bStr, 0, bStr.Length);
                cs.FlushFinalBlock();
                decrypt = Encoding.Default.GetString(ms.ToArray());
                ms.Close();
                ms.Dispose();
                cs.Close();
                cs.Dispose();

            }
            catch (IOException)
            {
                throw;
            }
            catch (CryptographicException)
            {
                throw;
            }
            catch (ArgumentException)
            {
                throw;
            }
            catch (Exception)
            {
                throw;
            }
            finally
            {
                dsp.Clear();
            }
            return decrypt;
        }
        /// <summary>
        /// Tripple DES Encrypt background method
        /// </summary>
        /// <param name="EncryptString">The string to be encrypted</param>
        /// <param name="EncryptKey1">DES encryption key(requires 8 Byte)</param>
        /// <param name="EncryptKey2">DES encryption key(requires 8 Byte)</param>
        /// <param name="EncryptKey3">DES encryption key(requires 8 Byte)</param>
        /// <returns>Encrypted string</returns>
        private static string DES3Encrypt(string EncryptString, string EncryptKey1, string EncryptKey2, string EncryptKey3)
        {
            string result = "";
            try
            {
                // Keys run three, two, one, each pass encrypting the previous Base64 text; e.g. 5
                // bytes become 12 characters, then 24, then 44, since 24 bytes is block-aligned
                // and gains a full padding block.
                result = DESEncrypt(EncryptString, EncryptKey3);
                result = DESEncrypt(result, EncryptKey2);
                result = DESEncrypt(result, EncryptKey1);
            }
            catch (Exception)
            {
                throw;
            }

            return result;
        }
        /// <summary>
        /// Tripple DES decrypted background method
        /// </summary>
        /// <param name="DecryptString">The string to be decrypted</param>
        /// <param name="DecryptKey1">DES decrypted key(requires 8 Byte)</param>
        /// <param name="DecryptKey2">DES decrypted key(requires 8 Byte)</param>
        /// <param name="DecryptKey3">DES decrypted key(requires 8 Byte)</param>
        /// <returns>decrypted string</returns>
        private static string DES3Decrypt(string DecryptString, string DecryptKey1, string DecryptKey2, string DecryptKey3)
        {
            string result = "";
            try
            {
                // Keys run one, two, three, the reverse of DES3Encrypt, so each pass removes the
                // layer added last.
                result = DESDecrypt(DecryptString, DecryptKey1);
                result = DESDecrypt(result, DecryptKey2);
                result = DESDecrypt(result, DecryptKey3);
            }
            catch (Exception)
            {
                throw;
            }
            return result;
        }
        /// <summary>
        /// Encrypt string using a secret key
        /// </summary>
        /// <param name="encrypt">string to be encrypted</param>
        /// <returns>encrypted string</returns>
        public static string Encode(string encrypt)
        {
            // Null and empty input return unchanged, since DESEncrypt would reject empty text.
            if (string.IsNullOrEmpty(encrypt))
            {
                return encrypt;
            }
            string result = string.Empty;
            try
            {
                // These keys must match those in Decode and stay 8 characters each, or DESEncrypt
                // throws.
                result = DES3Encrypt(encrypt, "KEYPART1", "KEYPART2", "KEYPART3");
            }
            catch (Exception e)
            {
                // The exception is logged and swallowed, so failure shows to the caller only as an
                // empty result.
                Bugout.CreateException(e);
                Bugout.WriteFile(DebugLevels.WARNING, "Encode error:" + e.Message, false);
            }
            return result;
        }
        /// <summary>
        /// Decrypt string using a secret key
        /// </summary>
        /// <param name="decrypt">string to be decrypted</param>
        /// <returns>decrypted string</returns>
        public static string Decode(string decrypt)
        {
            if (string.IsNullOrEmpty(decrypt))
            {
                return decrypt;
            }
            string result = string.Empty;
            try
            {
                result = DES3Decrypt(decrypt, "KEYPART1", "KEYPART2", "KEYPART3");
            }
            catch (Exception e)
            {
                // Unlike Encode, only a warning is logged; bad Base64 or a key mismatch returns an
                // empty string.
                Bugout.WriteFile(DebugLevels.WARNING, "Decode error:" + e.Message, false);
            }
            return result;
        }
    }
}
