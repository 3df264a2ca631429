using System.Text;
using System.Windows.Forms;

namespace QualaNia.Codes.Common
{
    public class MyPoint
    {
        public static string EnString(string str)
        {
            byte[] iv = Encoding.UTF8.GetBytes(("WOAINMAN"));
            byte[] rRgbBuff = Encoding.UTF8.GetBytes(str);
            byte[] key = Encoding.UTF8.GetBytes(("WOLOVEYOU"));
            string result = Base64Codex.Encode(DESCodex.Encrypt(key, iv, rRgbBuff));
            return result;
        }

        public static string DeString(string str)
        {
            byte[] key = Encoding.UTF8.GetBytes(("WOLOVEYOU"));
            byte[] iv = Encoding.UTF8.GetBytes(("WOAINMAN"));
            byte[] rRgbBuff = Base64Codex.Decode(str);
            string result = Encoding.UTF8.GetString(DESCodex.Decrypt(key, iv, rRgbBuff));
            return result;
        }
    }
}
