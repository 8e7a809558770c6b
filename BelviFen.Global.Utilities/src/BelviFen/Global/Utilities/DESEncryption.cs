/*
 * Converts strings to and from DES ciphertext written as uppercase hex, using the ASCII bytes of
 * one key string as both key and IV. TryEncrypt relies on Decrypt throwing to tell plain text
 * apart from text that is already encrypted.
 */
using System;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace BelviFen.Global.Utilities
{
    public class DESEncryption
    {
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="pToEncrypt"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string Encrypt(string pToEncrypt, string sKey)
        {
            // Null or empty text or key is returned unchanged, so Encrypt("", k) gives "" and
            // Encrypt(null, k) gives null.
            if (string.IsNullOrEmpty(pToEncrypt) || string.IsNullOrEmpty(sKey))
            {
                return pToEncrypt;
            }

            DESCryptoServiceProvider des = new DESCryptoServiceProvider();
            // Encoding.Default is the system's ANSI code page on .NET Framework, and Decrypt
            // decodes with the same encoding, so non-ASCII text round-trips only where that
            // setting matches.
            byte[] inputByteArray = System.Text.Encoding.Default.GetBytes(pToEncrypt);//转换为字节
            // DES needs an 8-byte key and IV, so sKey must be exactly 8 ASCII characters or the
            // setters throw.
            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            StringBuilder ret = new StringBuilder();
            foreach (byte b in ms.ToArray())
            {
                // Each byte becomes two hex digits, and block padding makes the output a multiple
                // of 16 characters; for example, 3 input bytes give one 8-byte block and 16
                // characters.
                ret.AppendFormat("{0:X2}", b);
            }

            return ret.ToString();
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="pToDecrypt"></param>
        /// <param name="sKey"></param>
        /// <returns></returns>
        public static string Decrypt(string pToDecrypt, string sKey)
        {
            if (string.IsNullOrEmpty(pToDecrypt) || string.IsNullOrEmpty(sKey))
            {
                return pToDecrypt;
            }
            DESCryptoServiceProvider des = new DESCryptoServiceProvider();

            // Each pair of characters is parsed as one hex byte. A trailing odd character is
            // ignored, and a non-hex pair throws FormatException. Bad length or padding makes
            // FlushFinalBlock throw CryptographicException.
            byte[] inputByteArray = new byte[pToDecrypt.Length / 2];//转换为字节
            for (int x = 0; x < pToDecrypt.Length / 2; x++)
            {
                int i = (Convert.ToInt32(pToDecrypt.Substring(x * 2, 2), 16));
                inputByteArray[x] = (byte)i;
            }
            des.Key = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            des.IV = System.Text.ASCIIEncoding.ASCII.GetBytes(sKey);
            System.IO.MemoryStream ms = new System.IO.MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            //转换成字符串，并返回结果
            return System.Text.Encoding.Default.GetString(ms.ToArray());
        }

        //尝试加密
        //如果已经是加密文本，直接返回
        public static bool TryEncrypt(string str,string key, out string output)
        {
            // Returns false with output left as str when str decrypts without error, which
            // includes a null or empty str. Otherwise output is the encrypted text and the result
            // is true.
            output = str;
            try
            {
                Decrypt(str, key);
                return false;
            }
            catch
            {
                output = Encrypt(str, key);
                return true;
            }
         }

    }
}
