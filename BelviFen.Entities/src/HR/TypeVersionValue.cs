/*
 * Pairs a version number with a list of strings; Value is the list's count, or 0 when Nos is set
 * to null.
 */
using System;
using System.Collections.Generic;

namespace BelviFen.Entities.HR
{
    public class TypeVersionValue
    {
        public int Version { get; set; }

        public int Value { get { return (this.Nos ?? new List<string>()).Count; } }

        public List<String> Nos { get; set; } = new List<string>();
    }
}
