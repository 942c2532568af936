/*
 * Reads and writes the EncryptionKey entry of the RemoteAPI section in an INI file under the local
 * user path, using the Win32 private profile calls. Reading falls back to an empty default when
 * the entry is absent and is capped by a 255-character buffer.
 */
using System.Text;
using HelperLib.Constant;

namespace Utilities.MachineDefinition
{
    public static class EncryptionKeyManager
    {
        public static string GetLORVELIOEncryptionKey()
        {
            StringBuilder sb = new StringBuilder(255);
            string iniPath = NCGUtility.LocalUserPath + ConstantDef.PCD_LORVELIO_INI_FILE_NAME;
            Win32API.GetPrivateProfileString("RemoteAPI", "EncryptionKey", "", sb, 255, iniPath);
            string encryptionKey = sb.ToString();
            return encryptionKey;
        }
        public static void SaveLORVELIOEncryptionKey(string encryptionKey)
        {
            string iniPath = NCGUtility.LocalUserPath + ConstantDef.PCD_LORVELIO_INI_FILE_NAME;
            Win32API.WritePrivateProfileString("RemoteAPI", "EncryptionKey", encryptionKey, iniPath);
        }
    }
}
