/*
 * Describes one exported column: its indexes, caption, source field name, format and in and out
 * symbols. It is marked Serializable like the ExportSetting that lists it.
 */
using System;
namespace BelviFen.Global.Core
{
    [Serializable]
    public class ExportField 
    {
        public int fieldIndex { get; set; }
        public int fieldCharIndex { get; set; }
        public int dateFormatIndex { get; set; }
        public int timeFormatIndex { get; set; }

        public string caption { get; set; }
        public string fieldname { get; set; }
        public string format { get; set; }
        public string inSymbol { get; set; }
        public string outSymbol { get; set; }
    }
}
