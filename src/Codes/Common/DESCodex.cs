/*
 * Encrypts and decrypts byte arrays with DES, using an 8-byte key and an 8-byte IV kept on the
 * instance. The Key and IV setters copy what they are given into fixed 8-byte buffers, and Encrypt
 * and Decrypt read those buffers on each call. The static overloads build a new instance, set its
 * key and IV, and run one operation. Any exception in Encrypt or Decrypt is caught, and the method
 * returns null instead.
 */
using System.Linq;
using System.IO;
using System.Security.Cryptography;

namespace QualaNia.Codes.Common
{
    /// <summary>
    /// DES編碼器
    /// </summary>
    public class DESCodex
    {
        /// <summary>
        /// 私有密钥(8个byte)
        /// </summary>
        private byte[] privateKey;
        /// <summary>
        /// IV(8个byte)
        /// </summary>
        private byte[] mIV;
        /// <summary>
        /// 构造函数
        /// </summary>
        public DESCodex()
        {
            //初始化变量
            privateKey = new byte[8];
            // The Key and IV setters overwrite these buffers in place, so both stay 8 bytes long
            // for the life of the instance.
            mIV = new byte[8];
        }
        /// <summary>
        /// 私有密钥(8個byte)
        /// </summary>
        public byte[] Key
        {
            get
            {
                // A copy is returned, so a caller that changes the array does not change the key
                // used by Encrypt and Decrypt.
                return (byte[])privateKey.Clone();
            }
            set
            {
                // Copies at most 8 bytes and zero-fills the rest: a 5-byte value fills bytes 0 to
                // 4 and zeroes 5 to 7, a 10-byte value keeps only its first 8, and null zeroes all
                // 8.
                int min = value == null ? 0 : value.Length; if (min >= 8) min = 8;

                for (int i = 0; i < min; i++)
                    privateKey[i] = value[i];

                for (int i = min; i < 8; i++)
                    privateKey[i] = 0;
            }
        }
        /// <summary>
        /// IV(8個byte)
        /// </summary>
        public byte[] IV
        {
            get
            {
                return (byte[])mIV.Clone();
            }
            set
            {
                // Same truncate-or-zero-pad rule as the Key setter.
                int min = value == null ? 0 : value.Length; if (min >= 8) min = 8;

                for (int i = 0; i < min; i++)
                    mIV[i] = value[i];

                for (int i = min; i < 8; i++)
                    mIV[i] = 0;
            }
        }
        /// <summary>
        /// 加密
        /// </summary>
        public byte[] Encrypt(byte[] data)
        {
            byte[] retData = null;
            try
            {
                DESCryptoServiceProvider mDCSP = new DESCryptoServiceProvider();
                mDCSP.Key = privateKey;
                mDCSP.IV = mIV;
                MemoryStream mMStream = new MemoryStream();
                // The provider's defaults are CBC mode with PKCS7 padding, so the output is
                // rounded up to the next 8-byte block: 5 input bytes give 8, and 8 input bytes
                // give 16.
                CryptoStream mCStream = new CryptoStream(mMStream, mDCSP.CreateEncryptor(),
                    CryptoStreamMode.Write);
                mCStream.Write(data, 0, data.Length);
                // Writes the padded last block; without this call, ToArray would miss the final
                // block.
                mCStream.FlushFinalBlock();
                retData = mMStream.ToArray();
                mMStream.Close();
            }
            catch
            {
            }

            return retData;
        }
        /// <summary>
        /// 解密
        /// </summary>
        public byte[] Decrypt(byte[] data)
        {
            byte[] retData = null;
            try
            {
                DESCryptoServiceProvider mDCSP = new DESCryptoServiceProvider();
                mDCSP.Key = privateKey;
                mDCSP.IV = mIV;
                MemoryStream mMStream = new MemoryStream();
                CryptoStream mCStream = new CryptoStream(mMStream, mDCSP.CreateDecryptor(),
                    CryptoStreamMode.Write);
                // The input must be whole 8-byte blocks made with the same key and IV; otherwise
                // the write or flush throws, and the catch makes the method return null.
                mCStream.Write(data, 0, data.Length);
                mCStream.FlushFinalBlock();
                retData = mMStream.ToArray();
                mMStream.Close();
            }
            catch
            {
            }

            return retData;
        }
        /// <summary>
        /// 加密
        /// </summary>
        public static byte[] Encrypt(byte[] key, byte[] iv, byte[] data)
        {
            DESCodex des = new DESCodex();

            des.Key = key;
            // A null iv leaves the constructor's zeroed IV in place, while a null key is passed to
            // the setter and zeroes the key.
            if (iv != null) des.IV = iv;

            return des.Encrypt(data);
        }
        /// <summary>
        /// 解密
        /// </summary>
        public static byte[] Decrypt(byte[] key, byte[] iv, byte[] data)
        {
            DESCodex des = new DESCodex();

            des.Key = key;
            if (iv != null) des.IV = iv;

            return des.Decrypt(data);
        }
    }
}
