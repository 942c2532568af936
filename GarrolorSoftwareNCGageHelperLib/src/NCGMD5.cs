/*
 * Hashes text with MD5 and reduces the digest to a ten-character uppercase hexadecimal slice,
 * which VerifyMD5Hash recomputes and compares. Text is encoded with Encoding.Default, so the same
 * string can hash differently where the default encoding differs. Private helpers alongside hash
 * files and streams and format a full lowercase hex string.
 */
using System.Security.Cryptography;
using System;
using System.Text;
using System.IO;


namespace Garrolor.Software.NCGage.HelperLib
{
    public static class NCGMD5
	{
		private static byte[] GetMD5HashFromString(string original)
		{
			MD5 md5 = new MD5CryptoServiceProvider();

            byte[] buffer = Encoding.Default.GetBytes(original);

            byte[] hash = md5.ComputeHash(buffer);

			return hash;
        }

        private static byte[] GetMD5HashFromFile(string file_name)
		{
			using(FileStream fs = new FileStream(file_name, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
                byte[] hash = GetMD5HashFromStream(fs);
                fs.Close();

                return hash;
			}
        }

        private static byte[] GetMD5HashFromStream(Stream inputStream)
        {
            // Rewinding needs a seekable stream and makes the hash cover the whole stream,
            // whatever was read before.
            inputStream.Position = 0L;
            using (MD5 md5 = new MD5CryptoServiceProvider())
            {
                byte[] hash = md5.ComputeHash(inputStream);
                md5.Clear();

                return hash;
            }  
        }

        private static string ConvertByteArrayToString(byte[] input, bool isBit16 = false)
		{
			string strResult = "";

			foreach(byte b in input) 
			{
                strResult += b.ToString("X2").ToUpper();
			}

			// The full digest is 32 hex characters; Substring(8, 10) keeps characters 8 to 17,
			// which covers bytes 4 to 8.
			if(isBit16)
				strResult = strResult.Substring(8,10);

			return strResult;
		}

		private static string BuildMD5String(byte[] data)
		{
			StringBuilder sb = new StringBuilder();
			for(int i=0;i<data.Length;i++)
			{
				sb.Append(data[i].ToString("x2"));
			}

			return sb.ToString();
		}

        public static string GetMD5HashString(string input)
        {
            input.Replace("-", string.Empty);
            byte[] data = GetMD5HashFromString(input);
            string result = ConvertByteArrayToString(data, true);
            return result;
        }

        public static bool VerifyMD5Hash(string sourceData, string hashData)
        {
            string hashOfSource = GetMD5HashString(sourceData);

            var comparer = StringComparer.OrdinalIgnoreCase;

            // The ordinal comparison ignores case, so hashData must be the same ten-character
            // slice in either case.
            if (comparer.Compare(hashOfSource, hashData) == 0)
                return true;
            else
                return false;
        }
    }
}
