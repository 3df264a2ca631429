/*
 * Converts between bytes, UTF-8 text and Base64 strings; the byte pair passes null through and
 * turns malformed Base64 into null, while the text encoder wraps any failure in a new exception.
 */
using System;
using System.Text;

namespace QualaNia.Codes.Common
{
    public class Base64Codex
    {
        public static string Encode(byte[] data)
        {
            string str;
            if (data != null)
            {
                str = Convert.ToBase64String(data);
            }
            else
            {
                str = null;
            }
            return str;
        }


        public static byte[] Decode(string data)
        {
            byte[] buffer;
            if (data == null)
            {
                return null;
            }
            try
            {
                buffer = Convert.FromBase64String(data);
            }
            catch
            {
                // Malformed input is reported as null, the same result as null input, so callers
                // cannot tell the two apart.
                buffer = null;
            }
            return buffer;
        }


        public static string base64Encode(string data)
        {
            try
            {
                byte[] bytes = Encoding.UTF8.GetBytes(data);
                return Convert.ToBase64String(bytes);
            }
            catch (Exception exception)
            {
                throw new Exception("Error in base64Encode" + exception.ToString());
            }
        }



    }
}
