using System;
using Garrolor.Software.NCGage.HelperLib;
using Xunit;

namespace Tests
{
    // The AES helper that keeps the trial and licence data in the registry: what it encrypts with
    // a key comes back with that key, each encryption is salted anew, and damaged text gives
    // nothing back.
    public class CipherCryptHelperTests
    {
        private const string Key = "NCGage trial key";
        private const string Text = "<Trial><Start>2019;3;5;8;7;9</Start><Days>30</Days></Trial>";

        [Fact]
        public void EncryptedTextDecryptsBackWithTheSameKey()
        {
            string first = CipherCryptHelper.Encrypt(Text, Key);
            string second = CipherCryptHelper.Encrypt(Text, Key);

            Assert.NotEqual(first, second);
            Assert.DoesNotContain("Trial", first);
            Assert.Equal(Text, CipherCryptHelper.Decrypt(first, Key));
            Assert.Equal(Text, CipherCryptHelper.Decrypt(second, Key));
        }

        [Fact]
        public void DamagedCipherTextGivesEmpty()
        {
            byte[] data = Convert.FromBase64String(CipherCryptHelper.Encrypt(Text, Key));
            Array.Resize(ref data, data.Length - 3);

            Assert.Equal(string.Empty, CipherCryptHelper.Decrypt(Convert.ToBase64String(data), Key));
            Assert.Equal(string.Empty, CipherCryptHelper.Decrypt("not base64 text", Key));
        }
    }
}
