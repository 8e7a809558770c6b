/*
 * Plain data holder pairing a 64-bit code with a name.
 */
using System;

namespace BelviFen.UI.PayAlgorithm
{
   public class PC
    {
        public Int64 code { get; set; }
        public string name { get; set; }
    }
}
