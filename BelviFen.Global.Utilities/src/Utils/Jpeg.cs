using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Utils
{
    /// <summary>
    /// 考勤照片的JPEG数据块: 从SOI(FFD8)到EOI(FFD9), 之后的字节为剩余数据.
    /// 加密照片 = 缩略图 + FFD8 + 加密后的原图(0xFF后补0x00) + FFD9
    /// </summary>
    public class Jpeg
    {
        /// <summary>
        /// Built on first use and cached for the life of the process, so every encrypted photo gets
        /// the same prefix bytes.
        /// </summary>
        private static byte[] thumbnailData;

        /// <summary>
        /// 加密照片前面的缩略图(1x1空白JPEG)
        /// </summary>
        public static byte[] ThumbnailData
        {
            get
            {
                if (thumbnailData == null)
                {
                    using (Bitmap bmp = new Bitmap(1, 1))
                    using (MemoryStream ms = new MemoryStream())
                    {
                        bmp.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                        thumbnailData = ms.ToArray();
                    }
                }
                return thumbnailData;
            }
        }

        /// <summary>
        /// 整个JPEG块(含FFD8与FFD9)
        /// </summary>
        public byte[] Data { get; private set; }

        /// <summary>
        /// 块之后的剩余数据
        /// </summary>
        public byte[] RemainData { get; private set; }

        /// <summary>
        /// 本块加密后的JPEG块
        /// </summary>
        public byte[] EncrypedData
        {
            get
            {
                List<byte> list = new List<byte> { 0xFF, 0xD8 };
                list.AddRange(RijndaelEncryption.Encrypt(Data));
                list.AddRange(new byte[] { 0xFF, 0xD9 });
                return list.ToArray();
            }
        }

        /// <summary>
        /// 本块解密后的原图, 不是加密块时为null
        /// </summary>
        public byte[] DecrypedData
        {
            get
            {
                try
                {
                    // Strips the leading FF D8 and the trailing FF D9. A 10-byte block gives a
                    // 6-byte body, bytes 2 to 7.
                    byte[] body = Data.Skip(2).Take(Data.Length - 4).ToArray();
                    byte[] plain = RijndaelEncryption.Decrypt(body);
                    // Only a result that starts with FF D8 counts as a photo. Any other result, or
                    // a decryption exception, gives null.
                    return plain.Length > 1 && plain[0] == 0xFF && plain[1] == 0xD8 ? plain : null;
                }
                catch (Exception)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// 从buffer开头解析一个JPEG块
        /// </summary>
        /// <param name="allowLeadingData">为true时跳过SOI之前的数据</param>
        public static bool TryParse(byte[] buffer, out Jpeg jpeg, bool allowLeadingData)
        {
            jpeg = null;
            // Fewer than 4 bytes cannot hold both the FF D8 and FF D9 markers.
            if (buffer == null || buffer.Length < 4) return false;
            int start = 0;
            while (allowLeadingData && start < buffer.Length - 1 && !(buffer[start] == 0xFF && buffer[start + 1] == 0xD8)) start++;
            if (buffer[start] != 0xFF || buffer[start + 1] != 0xD8) return false;
            // The block ends at the first FF D9 after the SOI, so an FF D9 pair inside the body
            // cuts the block short.
            for (int i = start + 2; i < buffer.Length - 1; i++)
            {
                if (buffer[i] == 0xFF && buffer[i + 1] == 0xD9)
                {
                    jpeg = new Jpeg
                    {
                        Data = buffer.Skip(start).Take(i + 2 - start).ToArray(),
                        RemainData = buffer.Skip(i + 2).ToArray()
                    };
                    return true;
                }
            }
            return false;
        }
    }
}
