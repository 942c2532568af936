using Utilities;
using Xunit;

namespace Tests
{
    // Security.Encode/Decode: the triple DES helpers that keep text unreadable in files.
    public class SecurityTests
    {
        [Fact]
        public void EncodedTextDecodesBack()
        {
            const string text = "192.168.0.10;8193;Operator";

            string encoded = Security.Encode(text);

            Assert.NotEqual(text, encoded);
            Assert.DoesNotContain("Operator", encoded);
            Assert.Equal(encoded, Security.Encode(text));
            Assert.Equal(text, Security.Decode(encoded));
            Assert.Equal(string.Empty, Security.Encode(string.Empty));
            Assert.Null(Security.Decode(null));
        }
    }
}
