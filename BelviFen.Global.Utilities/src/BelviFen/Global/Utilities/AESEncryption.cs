/*
 * Encrypts a UTF-8 string into raw Rijndael ciphertext and decrypts such bytes back, both methods
 * streaming through a CryptoStream over a MemoryStream. Both use the static IV array _key1, so
 * only the key string varies between calls, and output from AESEncrypt decrypts with AESDecrypt
 * only under the same key string.
 */
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

namespace BelviFen.Global.Utilities
{
    public class AESEncryption
    {
        /// <summary>
        /// 加密方法
        /// </summary>
        /// <param name="plainText">要加密的字符串</param>
        /// <param name="strKey">密钥</param>
        /// <returns></returns>
        public static byte[] AESEncrypt(string plainText, string strKey)
        {
            //分组加密算法
            SymmetricAlgorithm des = Rijndael.Create();
            byte[] inputByteArray = System.Text.Encoding.UTF8.GetBytes(plainText);//得到需要加密的字节数组 
            //设置密钥及密钥向量
            des.Key = System.Text.Encoding.UTF8.GetBytes(strKey);
            des.IV = _key1;
            MemoryStream ms = new MemoryStream();
            CryptoStream cs = new CryptoStream(ms, des.CreateEncryptor(), CryptoStreamMode.Write);
            cs.Write(inputByteArray, 0, inputByteArray.Length);
            cs.FlushFinalBlock();
            byte[] cipherBytes = ms.ToArray();//得到加密后的字节数组
            cs.Close();
            ms.Close();
            return cipherBytes;
        }
        /// <summary>
        /// 解密方法
        /// </summary>
        /// <param name="cipherText">要解密的数据</param>
        /// <param name="strKey">密钥</param>
        /// <returns></returns>
        public static byte[] AESDecrypt(byte[] cipherText, string strKey)
        {
            SymmetricAlgorithm des = Rijndael.Create();
            des.Key = System.Text.Encoding.UTF8.GetBytes(strKey);
            des.IV = _key1;
            // Padding is removed while reading, so the plain text is never longer than the
            // ciphertext. The buffer is read in a loop until Read returns 0 and then cut to the
            // bytes actually produced.
            byte[] decryptBytes = new byte[cipherText.Length];
            MemoryStream ms = new MemoryStream(cipherText);
            CryptoStream cs = new CryptoStream(ms, des.CreateDecryptor(), CryptoStreamMode.Read);
            int total = 0, n;
            while ((n = cs.Read(decryptBytes, total, decryptBytes.Length - total)) > 0) total += n;
            System.Array.Resize(ref decryptBytes, total);
            cs.Close();
            ms.Close();
            return decryptBytes;
        }
         private static byte[] _key1 = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };

    }
}
