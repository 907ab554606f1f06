/*
 * Checks that a design encrypted with the shared Crypto instance is detected as encrypted,
 * decrypts back to the same text and loads into an XmlDocument, while the plain UTF-8 bytes of the
 * same design are detected as plain and load directly.
 */
using System.IO;
using System.Text;
using System.Xml;
using AESEncryption;
using Xunit;

namespace Core.Tests
{
    public class CryptoTests
    {
        const string Design = "<?xml version=\"1.0\" encoding=\"utf-8\"?><design width=\"800\" />";

        [Fact]
        public void EncryptedDesign_IsRecognised_AndLoadsBack()
        {
            byte[] encrypted = Crypto.Instance.Encrypt(Design);
            Assert.True(CryptoUtils.IsEncripted(encrypted));
            // Trailing NUL characters are trimmed before comparing, since the decrypted text can
            // carry them after the design.
            Assert.Equal(Design, Crypto.Instance.Decrypt(encrypted).TrimEnd('\0'));

            var doc = new XmlDocument();
            CryptoUtils.LoadEncryptedOrNot(new MemoryStream(encrypted), doc);
            Assert.Equal("800", doc.DocumentElement.GetAttribute("width"));
        }

        [Fact]
        public void PlainDesign_IsRecognised_AndLoads()
        {
            byte[] plain = Encoding.UTF8.GetBytes(Design);
            Assert.False(CryptoUtils.IsEncripted(plain));
            var doc = new XmlDocument();
            CryptoUtils.LoadEncryptedOrNot(new MemoryStream(plain), doc);
            Assert.Equal("design", doc.DocumentElement.Name);
        }
    }
}
