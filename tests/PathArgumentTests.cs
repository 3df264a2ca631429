/*
 * Tests the --path encoding: EnString/DeString round trips, rejection of values that are not the
 * encoding, a DES key mismatch, and Base64 Decode on bad input.
 */
using System.Text;
using QualaNia.Codes.Common;
using Xunit;

namespace QualaNia.Tests
{
    /// <summary>
    /// The --path argument: MyPoint's DES and Base64 encoding, which App.OnStartup decodes.
    /// </summary>
    public class PathArgumentTests
    {
        [Fact]
        public void EncodedFolderDecodesToTheSameFolder()
        {
            string folder = "D:\\截图\\保存";

            // The round trip keeps non-ASCII folder names intact.
            Assert.Equal(folder, MyPoint.DeString(MyPoint.EnString(folder)));
        }

        [Fact]
        public void ValueThatIsNotTheEncodingThrows()
        {
            // App.OnStartup swallows this, leaves SaveCutImgPath empty and shows the prompt.
            Assert.ThrowsAny<System.Exception>(() => MyPoint.DeString("D:\\截图"));
            // Both raw text and plain Base64 throw, so a value has to go through the DES step as
            // well.
            Assert.ThrowsAny<System.Exception>(() => MyPoint.DeString(Base64Codex.base64Encode("D:\\cut")));
        }

        [Fact]
        public void WrongKeyGivesNoPlainText()
        {
            byte[] iv = Encoding.UTF8.GetBytes("WOAINMAN");
            byte[] data = Encoding.UTF8.GetBytes("D:\\截图\\保存");
            byte[] cipher = DESCodex.Encrypt(Encoding.UTF8.GetBytes("WOLOVEYOU"), iv, data);

            // Decrypting with different key bytes does not return the plaintext.
            Assert.NotEqual(data, DESCodex.Decrypt(Encoding.UTF8.GetBytes("WOLOVEME"), iv, cipher));
        }

        [Fact]
        public void TextThatIsNotBase64DecodesToNull()
        {
            // Decode returns null here rather than throwing, unlike DeString.
            Assert.Null(Base64Codex.Decode("不是Base64"));
        }
    }
}
