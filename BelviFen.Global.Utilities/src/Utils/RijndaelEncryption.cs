/*
 * Encrypts and decrypts byte arrays with Rijndael, using a fixed IV and either a caller key or a
 * built-in one. Encrypt escapes the ciphertext so that every 0xFF byte is followed by 0x00.
 * Decrypt removes that escaping before decrypting and trims trailing zero bytes from the result,
 * so both directions must be given the same key.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;

namespace Utils
{
    class RijndaelEncryption
    {
        private static byte[] iv = new byte[] { 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF, 0x12, 0x34, 0x56, 0x78, 0x90, 0xAB, 0xCD, 0xEF };
        private static byte[] key = Encoding.ASCII.GetBytes("KEY_PLACEHOLDER_");
        public static byte[] Encrypt(byte[] buf,byte[] _key=null)
        {
            SymmetricAlgorithm algorithm = Rijndael.Create();
            algorithm.IV = iv;
            // The key must be a size Rijndael accepts, or the assignment throws; mode and padding
            // stay at the algorithm defaults.
            algorithm.Key = _key == null ? key : _key;
            List<Byte> data=new List<Byte>();
            using (MemoryStream ms = new MemoryStream())
            {
                using (CryptoStream cs = new CryptoStream(
                                            ms,
                                            algorithm.CreateEncryptor(),
                                            CryptoStreamMode.Write))
                {
                    cs.Write(buf, 0, buf.Length);
                    cs.FlushFinalBlock();
                    ms.Seek(0, SeekOrigin.Begin);
                    int currb;
                    // After FlushFinalBlock the stream is rewound and copied out byte by byte, and
                    // each 0xFF gains a 0x00 after it, so FF 12 becomes FF 00 12.
                    while ((currb = ms.ReadByte()) >= 0)
                    {
                        data.Add((byte)currb);
                        if (currb == 0xff)
                        {
                            data.Add(0x00);
                        }
                    }
                }
            }
            return data.ToArray();
        }

        public static byte[] Decrypt(byte[] buf, byte[] _key = null)
        {
            if (buf == null || buf.Length == 0)
            {
                return new byte[0];
            }
            List<byte> data = new List<byte>();
            int i = 0;
            // Copies every byte but skips a 0x00 directly after 0xFF. The loop stops one short so
            // buf[i+1] stays in range; the last byte is added below unless it was used up as an
            // escape, e.g. FF 00 12 gives FF 12.
            for (; i < buf.Length - 1; i++)
            {
                data.Add(buf[i]);
                if (buf[i] == 0xff && buf[i + 1] == 0x00)
                {
                    i++;
                }
            }
            if (i < buf.Length)
            {
                data.Add(buf[i]);
            }
            SymmetricAlgorithm algorithm = Rijndael.Create();
            algorithm.IV = iv;
            algorithm.Key = _key == null ? key : _key;
            // The buffer is sized to the ciphertext, which is at least as long as the plaintext,
            // so the single Read leaves zero bytes at its end.
            byte[] b=new byte[data.Count];
            using (MemoryStream ms=new MemoryStream(data.ToArray()))
            {
                CryptoStream cs = new CryptoStream(ms,
                    algorithm.CreateDecryptor(),
                    CryptoStreamMode.Read);
                cs.Read(b, 0,b.Length);
            }
            List<byte> temp = b.ToList();
            // Stripping trailing zeros also removes any zero bytes the original plaintext ended
            // with.
            for (int j = temp.Count - 1;j>=0; j--)
            {
                if (temp[j] != 0)
                {
                    break;
                }
                else
                {
                    temp.RemoveAt(j);
                }
            }
            return temp.ToArray();
        }
    }
}
