/*
 * Decodes a byte array in place, two input bytes per output byte, and returns the count of
 * non-zero decoded bytes, or -1 for an odd length.
 */
using System;

namespace BelviFen.Global.Utilities
{
    public class ZKEncryption
    {
        //decrypt
        public static int Decrypt(Byte[] pSrc)
        {

            Byte Decrypted_byte1;
            Byte Decrypted_byte2;
            Byte bt1;
            Byte bt2;
            int i, j;
            int len = pSrc.Length;

            if (len % 2 > 0)
            {
                return -1;
            }
            j = 0;
            int j2 = 0;
            for (i = 0; i < len; i += 2)
            {

                bt1 = pSrc[i];
                bt2 = pSrc[i + 1];
                // Each pair gives one byte. The first byte minus 120 (floored at 0) is the high
                // nibble and the second byte minus 122 is the low nibble, so {121, 125} gives 1, 3
                // and 0x13. A result above 255 makes Convert.ToByte throw OverflowException.
                Decrypted_byte1 = Convert.ToByte(bt1 - 120 > 0 ? bt1 - 120 : 0) ;
                Decrypted_byte2 = Convert.ToByte(bt2 - 122 > 0 ? bt2 - 122 : 0) ;
                pSrc[j] = Convert.ToByte((Decrypted_byte1 << 4) + Decrypted_byte2);
                if (pSrc[j] != 0)
                {
                    j2++;
                }
                j++;
            }
            // Byte 13 is written at index j2, which is right after the decoded bytes when none of
            // them is zero.
            pSrc[j2] = 13;
            return j2;
        }
    }
}
