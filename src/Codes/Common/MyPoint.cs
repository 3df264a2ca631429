/*
 * Turns a string into encrypted text and back, using DESCodex with a fixed key and IV and
 * Base64Codex for the text form. DeString reverses EnString only when both use the same key and IV
 * strings.
 */
using System.Text;
using System.Windows.Forms;

namespace QualaNia.Codes.Common
{
    public class MyPoint
    {
        public static string EnString(string str)
        {
            byte[] iv = Encoding.UTF8.GetBytes("WOAINMAN");
            byte[] data = Encoding.UTF8.GetBytes(str);
            // These 9 ASCII characters give 9 bytes, so the Key setter keeps only the first 8.
            byte[] key = Encoding.UTF8.GetBytes("WOLOVEYOU");
            return Base64Codex.Encode(DESCodex.Encrypt(key, iv, data));
        }

        public static string DeString(string str)
        {
            byte[] key = Encoding.UTF8.GetBytes("WOLOVEYOU");
            byte[] iv = Encoding.UTF8.GetBytes("WOAINMAN");
            byte[] data = Base64Codex.Decode(str);
            return Encoding.UTF8.GetString(DESCodex.Decrypt(key, iv, data));
        }
    }
}
