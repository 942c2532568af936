/*
 * Turns a hex-digit license string and a public key into a key code made of letters, and splits
 * such a code back apart. A shared static table of 22 capitals (A to Z without O, I, U and V) is
 * reset and rotated by a random offset. Each hex digit is replaced by a letter from the rotated
 * table, the offset is stored in front as one unrotated letter, and the public key is appended in
 * the same letter form, hashed first from format 3 on. When _useStrongCode is set, the result is
 * also run-length compressed and interleaved with GUID characters. DecryptKeyCode undoes those two
 * steps before reading the offset letter and the license letters.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Garrolor.Software.NCGage.HelperLib;
using System.Security.Cryptography;

namespace LicenseModelLib
{
    static class CryptoHelper
    {
        #region Dictionary Cipher

        /// <summary>
        /// Current dictionary: filled by initalDictionary and rotated in place by getDictionary, so
        /// every lookup depends on the last rotation applied to this shared array.
        /// </summary>
        private static byte[] _map;
        /// <summary>
        /// Picks a random 1-based start and returns four characters of the key with dashes removed,
        /// wrapping to the front when the run passes the end.
        /// </summary>
        private static string GetRandomKey(string publicKey, out int nStart)
        {
            string key;
            string publicRandom = publicKey.Replace("-", string.Empty);
            System.Random r = new Random();
            nStart = r.Next(1, publicRandom.Length); // Start Position of publicKey

            if ((nStart + 4 - 1) > publicRandom.Length)
            {
                key = publicRandom.Substring(nStart-1);
                key += publicRandom.Substring(0, (nStart + 4 - 1 - publicRandom.Length));    
            }
            else
                key = publicRandom.Substring(nStart-1, 4); // 4 digits

            return key; 
        }

        /// <summary>
        /// Same as above with a caller-given start and eight characters. For example, with a
        /// 10-character key and start 9 it takes characters 9 and 10, then the first six. nStart
        /// must lie between 1 and the key length.
        /// </summary>
        private static string GetRandomKey(string publicKey, int nStart)
        {
            // The length of each key is 8
            string key;
            string publicRandom = publicKey.Replace("-", string.Empty);

            if ((nStart + 8 - 1) > publicRandom.Length)
            {
                key = publicRandom.Substring(nStart - 1);
                key += publicRandom.Substring(0, (nStart + 8 - 1 - publicRandom.Length));
            }
            else
                key = publicRandom.Substring(nStart - 1, 8); // 8 digits

            return key;
        }

        private static int _mapSize = 22;
        /// <summary>
        /// Walks A to Z and skips four letters, which leaves exactly _mapSize (22) entries: index 0
        /// is A, 8 is J, 13 is P and 18 is W.
        /// </summary>
        private static void initAlphaMap(out byte[] alphaMap)
        {
            string seq = string.Empty;
            alphaMap = new byte[_mapSize];
            int nVal = 'A';

            for (int idx = 0; nVal < 'Z' + 1; nVal++)
            {
                switch (nVal)
                {
                    case 'O':   // 4F
                    case 'I':   // 49
                    case 'U':   // 55
                    case 'V':   // 56
                        continue;
                }
                alphaMap[idx++] = Convert.ToByte(nVal);
                seq += Convert.ToByte(nVal).ToString() + (( nVal != 'Z') ? ", " : "");
            }
            System.Console.WriteLine("------------------------initAlphaMap --------------------");
            System.Console.WriteLine("{0}", seq);
            System.Console.WriteLine("------------------------End of initAlphaMap --------------");
        }

        private static bool NumberToAlphabet(int val, out string alpha)
        {
            byte[] alphaMap = new byte[_mapSize];
            initAlphaMap(out alphaMap);
            // Uses the unrotated table, so e.g. offset 3 becomes D; a value of 22 or more is
            // outside the array.
            alpha = Convert.ToChar(alphaMap[val]).ToString();

            return true;
        }

        /// <summary>
        /// Inverse of NumberToAlphabet over the unrotated table. A letter not in it, such as O or
        /// any lowercase letter, leaves val at -1 and returns false.
        /// </summary>
        private static bool AlphabetToNumber(string alpha, out int val)
        {
            val = -1;
            byte[] alphaMap = new byte[_mapSize];
            initAlphaMap(out alphaMap);
            for (int idx = 0; idx < alphaMap.Length; idx++)
            {
                string alp = Convert.ToChar(alphaMap[idx]).ToString();
                if (alp == alpha)
                {
                    val = idx;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Resets _map to the unrotated table; getDictionary must follow to get the rotated form.
        /// </summary>
        private static void initalDictionary()
        {
            initAlphaMap(out _map);            
        }

        /// <summary>
        /// Rotates _map left by nSplit in place: entry idx takes the letter nSplit places further
        /// on, wrapping at the end. E.g. after a reset, nSplit 3 makes D the first entry and C the
        /// last. The rotation applies to whatever _map already holds, so callers reset it first.
        /// With nSplit above 22 the wrapped index falls outside the array.
        /// </summary>
        private static void getDictionary(int nSplit)
        {
            string seq = string.Empty;
            byte[] buffer = new byte[_map.Length];
            for (int idx = 0; idx < _map.Length; idx++)
            {
                if(nSplit + idx < _map.Length)
                    buffer[idx] = _map[nSplit + idx];
                else
                    buffer[idx] = _map[nSplit + idx - _map.Length];

                seq += buffer[idx].ToString() + ((idx != _map.Length - 1) ? ", " : "");
            }
            buffer.CopyTo(_map, 0);

            System.Console.WriteLine("--------------Update Dictionary by Random value---------------");
            System.Console.WriteLine(seq);
            System.Console.WriteLine("--------------End of Update Dictionary------------------------");
        }

        /// <summary>
        /// Maps a value to the letter at that index of the rotated table. Hex digits use only
        /// indexes 0 to 15, e.g. with rotation 3, digit 0 becomes D and digit A (10) becomes S.
        /// </summary>
        private static string LookupDictionary(int index)
        {
            byte cipher = _map[index];

            return Convert.ToChar(cipher).ToString();
        }

        /// <summary>
        /// Finds the index of the first character's ASCII code in the rotated table; a character
        /// not found gives 0, the same result as the letter in slot 0.
        /// </summary>
        private static int LookupDictionary(string ch)
        {
            int index = 0;
            byte[] chAscii = System.Text.Encoding.ASCII.GetBytes(ch);

            for (int idx = 0; idx < _map.Length; idx++)
            {
                if (_map[idx] == chAscii[0])
                {
                    index = idx;
                    break;
                }
            }
            return index;
        }

        /// <summary>
        /// Returns that index written in decimal.
        /// </summary>
        private static string NumbertoDictionary(string num)
        {
            return LookupDictionary(num).ToString();           
        }

        /// <summary>
        /// Encodes each hex digit as one letter, so the output has the same length as the input.
        /// </summary>
        private static string StringtoDictionary(string plaintext)
        {
            string cipherText = string.Empty;
            for (int idx = 0; idx < plaintext.Length; idx++)
            {
                string tmp = plaintext.Substring(idx, 1); // Hex digit
                int num = Utility.HexToDec(tmp);
                cipherText += LookupDictionary(num);
            }

            return cipherText;
        }
        /// <summary>
        /// Decodes one letter at a time into DecToHex of its index under the current rotation.
        /// </summary>
        private static string DictionarytoString(string ciphertext)
        {
            string plaintext = string.Empty;
            for (int idx = 0; idx < ciphertext.Length; idx++)
            {
                string tmp = ciphertext.Substring(idx, 1); // Hex digit
                int num = LookupDictionary(tmp);
                plaintext += Utility.DecToHex(num);  // Hex digit
            }

            return plaintext;
        }

        /// <summary>
        /// Resets the table, draws a rotation from Utility.GetRandomValue(1, _map.Length) and
        /// encodes targetText with it. randomVal reports that rotation, which the decrypting side
        /// needs to rebuild the same table. Any exception gives false.
        /// </summary>
        internal static bool DicEncryptHex(string targetText, out int randomVal, out string cipherText)
        {
            cipherText = string.Empty;
            randomVal = -1;
            try
            {
                initalDictionary();
                randomVal = Utility.GetRandomValue(1, _map.Length);
                System.Console.WriteLine("* Random Value: {0}", randomVal);
                getDictionary(randomVal);
                cipherText = StringtoDictionary(targetText);
                System.Console.WriteLine("Target Text to Dictionary: {0}, CipherText: {1}", targetText, cipherText);
            }
            catch (Exception)
            {               
                return false;
            }
            return true;
        }

        /// <summary>
        /// Rebuilds the same rotated table from randomVal and decodes cipherText; any exception
        /// gives false.
        /// </summary>
        internal static bool DicDecryptHex(string cipherText, int randomVal, out string plainText)
        {
            plainText = string.Empty;
            try
            {
                initalDictionary();
                getDictionary(randomVal);
                System.Console.WriteLine("CipherText: {0}", cipherText);
                plainText = DictionarytoString(cipherText);
                System.Console.WriteLine("CipherText in dictionary to string: {0}", plainText);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        #endregion
        #region Enc/Dec Serial Number

        /// <summary>
        /// Encodes a serial or key string as letters under the rotation randomVal. First, decimal
        /// digit pairs are turned into hex: a dash goes before each pair counted from the end, so
        /// 12345 becomes 1-23-45, and the groups 1, 23 and 45 become 1, 17 and 2D. Any group
        /// holding a non-digit is kept as it is. Then each resulting character becomes one hex
        /// digit, and that digit one dictionary letter.
        /// </summary>
        internal static bool EncryptSerialNumber(string serialNumber, int randomVal, out string cipherText)
        {          
            bool bRes = false;
            cipherText = string.Empty;
            try
            {
                initalDictionary();
                getDictionary(randomVal);

                //-----------------------
                // Serial Number complete
                string tmpVal = serialNumber;
                // Inserting from the end keeps the earlier positions valid while the string grows.
                for (int idx = serialNumber.Length - 2; idx >= 0; idx = idx - 2)
                {
                    tmpVal = tmpVal.Insert(idx, "-");
                }
                string[] val = tmpVal.Split(new char[] { '-' });
                
                string completeSN = string.Empty;
                for(int idx=0; idx<val.Length; idx++)
                {
                    tmpVal = val[idx];
                    int nVal = 0;
                    if (int.TryParse(tmpVal, out nVal))
                    {
                        completeSN += Utility.DecToHex(nVal);
                    }
                    else
                        completeSN += tmpVal;
                }

                // To base 16/Hex
                string cipherhex = string.Empty;
                byte[] ashexcode = System.Text.Encoding.ASCII.GetBytes(completeSN);
                for (int i = 0; i < ashexcode.Length; i++)
                {
                    byte b = ashexcode[i];
                    // Characters from A upward map to (code - 65) mod 16, e.g. D to 3 and Q to 0;
                    // anything below A is read as a digit by subtracting the code of 0.
                    if ((b >= 65))
                    {
                        // For 'A'~'V'
                        int nVal = (b - 65) % 16;
                        string hexVal = Utility.DecToHex(nVal); // Hex digit.  
                        cipherhex += StringtoDictionary(hexVal);
                    }
                    else
                    {
                        int nVal = b - 48; // From '0' to number.
                        string hexVal = Utility.DecToHex(nVal); // Hex digit.
                        cipherhex += StringtoDictionary(hexVal);
                    }
                }
                cipherText = cipherhex;     // Encrypted serial text
                bRes = true;
            }
            catch (Exception)
            {
                bRes = false;
            }

            return bRes;
        }
        #endregion

        #region Access methods

        /// <summary>
        /// Produces the offset letter, then the dictionary-encoded license, then the encoded public
        /// key. One randomVal rotates both encoded parts, and the leading letter carries it in
        /// unrotated form so DecryptKeyCode can rebuild the table. cipherText holds the plaintext
        /// until the parts are joined.
        /// </summary>
        internal static bool EncryptKeyCode(int formatVersion, string plaintext, string publicKey, out string cipherText)
        {
            bool bRes = false;
            cipherText = plaintext;

            try
            {
                int randomVal = -1;
                string randomtext = string.Empty;
                // Stage 1
                // Dictionary Cipher: To cipherText with random * 8 bytes
                // Get random value in hex string...
                bRes = DicEncryptHex(plaintext, out randomVal, out randomtext);
                if (!bRes)
                    return false;

                // Drop vowel matched to random Value
                string randomAlpha = string.Empty;
                bRes = NumberToAlphabet(randomVal, out randomAlpha);
                System.Console.WriteLine("Convert random number to Alphabet : {0}", randomAlpha);
                if (!bRes)
                    return false;

                // Stage 2
                string cipherhex = string.Empty;
                string tmpPublicKey = publicKey;
                //from FormatVersion 3;
                if (formatVersion > 2)
                {
                    // Public key to MD5 hash string
                    tmpPublicKey = NCGMD5.GetMD5HashString(tmpPublicKey);
                }
                
                // The key, whether as given or hashed, goes through the same rotation as the
                // license text, so its letters change with every random offset.
                bRes = EncryptSerialNumber(tmpPublicKey, randomVal, out cipherhex);
                System.Console.WriteLine("Encrypt serial number - NO.{0}, EncryptedText: {1}", publicKey, cipherhex);
                if (!bRes)
                    return false;

                cipherText = randomAlpha + randomtext + cipherhex;
                System.Console.WriteLine("CipherText=Random+LicText+SerialText : {0}", cipherText);
                if (_useStrongCode)
                {
                    // Compress Key Code
                    CompressKeyCode(ref cipherText);
                    System.Console.WriteLine("CompressKeyCode: {0}", cipherText);

                    
                    // To obfuscate the cipherText
                    cipherText = ObfuscateKeyCode(cipherText);
                }
                bRes = true;
            }
            catch (Exception)
            {

            }
            return bRes;
        }

        internal static bool DecryptKeyCode(string cipherText, out int randomVal, out string serialNumber, out string plaintext)
        {
            bool bRes = false;
            plaintext = string.Empty;
            serialNumber = string.Empty;
            randomVal = -1;
            System.Console.WriteLine("* CipherText: {0}", cipherText);

            try
            {
                if (_useStrongCode)
                {
                    // Remove Simple Padding

                    // Decompress the cipherText
                    cipherText = SubtractKeyCode(cipherText);

                    DecompressKeyCode(ref cipherText);
                }
                // Stage 1
                // Get Random value from the first Vowel
                bRes = AlphabetToNumber(cipherText.Substring(0, 1), out randomVal);
                System.Console.WriteLine("Convert random alphabet to number: {0} --> {1}", cipherText.Substring(0, 1), randomVal);

                if (!bRes)
                    return false;

                // getDictionary with randomVal
                // Hex decode to get formatVersion/License Level/Option
                string license = cipherText.Substring(1, 15);
                bRes = DicDecryptHex(license, randomVal, out plaintext);
                if (!bRes)
                    return false;

                // Stage 2
                // Hex decode to get serial number code
                serialNumber = cipherText.Substring(16);
                System.Console.WriteLine("Serial number: {0}", serialNumber);
                
                bRes = true;
            }
            catch (Exception)
            {

            }

            return bRes;
        }
        #endregion

        #region ObfuscateKeyCode KeyCode
        /// <summary>
        /// Prepends one hex digit giving the padding length. It then alternates source and GUID
        /// characters until one of them runs out, and appends the rest of the other. The padding
        /// length is 31 minus the source length, capped at 15: a 28-character source gets 3. With a
        /// source starting ABC and padding XYZ, the output is 3AXBYC followed by the rest of the
        /// source.
        /// </summary>
        private static string ObfuscateKeyCode(string srcText)
        {
            int nLength = srcText.Length;
            int deta = 32 - nLength - 1; // Supposely there are 31 digits in keycode...
            // A source of 31 or more characters leaves a padding length of zero or less, and a
            // Substring call then throws.
            string obCode = GetGUIDbyCount((deta > 15) ? 15 : deta); // To get the first 32 bits of guid
            System.Console.WriteLine("Get the first {0} bits of GUID : {1}", (deta > 15) ? 15 : deta, obCode);

            string nCount = Utility.DecToHex(obCode.Length);
            System.Console.WriteLine("Convert length of obCode {0} to Hex:{1} ", obCode.Length, nCount);

            // Interleaved with source text
            System.Console.WriteLine("Number of source Text {0}, Text:{1} ", nLength, srcText);
            for (int nSplit = 0; nSplit < nLength; )
            {
                string cipher = srcText.Substring(nSplit, 1);
                string padding = obCode.Substring(nSplit, 1);
                nSplit++;

                if ((nSplit) >= obCode.Length)
                {
                    nCount = nCount + cipher + padding + srcText.Substring(nSplit);
                    System.Console.WriteLine("Mixed key code: {0}, append the last: {1}", nCount, srcText.Substring(nSplit));
                    break;
                }

                if ((nSplit) >= srcText.Length)
                {
                    nCount = nCount + cipher + padding + obCode.Substring(nSplit);
                    break;
                }

                nCount = nCount + cipher + padding;
            }

            System.Console.WriteLine("* KeyCode: {0}, length: {1}", nCount, nCount.Length);
            return nCount;
        }

        private static string SubtractKeyCode(string srcText)
        {
            string cipherText = string.Empty;

            // nKey has count digit.
            int nCount = 0;
            int nKey = nCount = Utility.HexToDec(srcText.Substring(0, 1)); // Hex digit
            System.Console.WriteLine("Subtract Key code - Text: {0}, nCount:{1}", srcText.Substring(0, 1), nKey);
            for (int nSplit = 1; nSplit < srcText.Length; )
            {
                string cipher = srcText.Substring(nSplit, 1);
                if (nCount == 0) // Count exhaust, append the last string
                {
                    cipherText += srcText.Substring(nSplit);
                    break;
                }
                cipherText += cipher;

                nSplit += 2;
                nCount--;
            }
            System.Console.WriteLine("Subtracted key code : {0}", cipherText);
            return cipherText;
        }

        private static string MakeGUID()
        {
            Guid guid = new Guid();
            guid = Guid.NewGuid();

            return guid.ToString();
        }

        /// <summary>
        /// Returns the first nCount of a new GUID's 32 hex digits, with dashes removed and
        /// upper-cased; nCount above 32 throws.
        /// </summary>
        private static string GetGUIDbyCount(int nCount)
        {
            string guid_val = MakeGUID();
            string guid = guid_val.Replace("-", "");

            System.Console.WriteLine("MakeGuid: {0}", guid);
            return guid.Substring(0, nCount).ToUpper();
        }

        #endregion

        #region KeyCode, Compress & Decompress Strings

        /// <summary>
        /// Public switch read by both EncryptKeyCode and DecryptKeyCode; when it is off, the key
        /// code is the plain letter string.
        /// </summary>
        public static bool _useStrongCode = true;

        /// <summary>
        /// Run-length encodes by writing a digit count after a character that repeats, e.g. AAAB
        /// becomes A3B and ABB becomes AB2. Digits are free to act as counts because every
        /// character EncryptKeyCode feeds in is a letter from the table.
        /// </summary>
        private static void CompressKeyCode(ref string keyCode)
        {
            int nIndex = 0;
            string sCompress = string.Empty;
            string tmp = string.Empty;
            int nCount = 1;
            while (keyCode.Length > nIndex)
            {
                string value = keyCode.Substring(nIndex, 1);
                nIndex++;

                if (!string.IsNullOrEmpty(tmp))
                {
                    // Begin new string...
                    if (tmp == value)
                    {
                        nCount++;
                        if (keyCode.Length == nIndex)
                        {
                            sCompress += nCount.ToString();
                            break;
                        }
                    }
                    else
                    {
                        if (nCount > 1)
                        {
                            sCompress += nCount.ToString();
                            nCount = 1;
                        }
                        sCompress += value;
                    }
                }
                else
                    sCompress += value;

                tmp = value;
            }

            keyCode = sCompress;
        }

        /// <summary>
        /// Expands a character followed by a digit into that many copies and skips the digit, e.g.
        /// A3B back to AAAB. A character with no digit after it is copied once. A digit of 0 or 1
        /// emits that many copies and then the digit itself.
        /// </summary>
        private static void DecompressKeyCode(ref string keyCode)
        {
            int nIndex = 0;
            string outText = string.Empty;
            while (keyCode.Length > nIndex)
            {
                string tmp = keyCode.Substring(nIndex, 1);
                nIndex++;

                // Continue...
                string padding = string.Empty;
                if (nIndex < keyCode.Length)
                {
                    padding = keyCode.Substring(nIndex, 1);
                }

                int nReplicate = 0;
                if (int.TryParse(padding, out nReplicate))
                {
                    nIndex++;
                    for (int i = 0; i < nReplicate; i++)
                    {
                        outText += tmp;
                    }
                    if (nReplicate <= 1)
                    {
                        outText += padding;
                    }
                }
                else
                    outText += tmp;
            }

            keyCode = outText;
            System.Console.WriteLine("Decompress key code : {0}", keyCode);
        }
        #endregion
    }
}
