/*
 * Copies between arrays with the count clamped to what the source holds past sourceIndex, and
 * returns how many elements were copied.
 */
using System;

namespace Utils
{
    public class ArrayExtend
    {
        /// <returns>实际复制的数据长度</returns>
        public static int Copy(Array sourceArray, int sourceIndex, Array destinationArray, int destinationIndex, int length)
        {
            // Example: source length 10, sourceIndex 7, length 5 copies 3 and returns 3; a
            // sourceIndex at or past the end copies nothing and returns 0. The destination is not
            // clamped.
            if (sourceIndex + length > sourceArray.Length)
            {
                length = sourceArray.Length - sourceIndex;
            }
            if (length > 0)
            {
                Array.Copy(sourceArray, sourceIndex, destinationArray, destinationIndex, length);
                return length;
            }
            else
            {
                return 0;
            }
        }
    }
}
