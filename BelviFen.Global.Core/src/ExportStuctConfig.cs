/*
 * ExportSetting pairs one ExportFileSetting (output path, file name format, extension and
 * separator choice) with a list of ExportField columns. Both are Serializable, so the whole
 * setting forms one object graph.
 */
using System;
using System.Collections.Generic;
namespace BelviFen.Global.Core
{
    [Serializable]
    public class ExportFileSetting
    {
        public string filePath { get; set; }
        public string fileNameFormat { get; set; }
        public int fileExtensionIndex { get; set; }
        public string fileExtension { get; set; }
        public int filedSeparatorIndex { get; set; }
    }

    [Serializable]
    public class ExportSetting
    {
        public ExportFileSetting exportFile { get; set; }
        /// <summary>
        /// Stays null until assigned, because nothing here creates the list.
        /// </summary>
        public List<ExportField> exportFieldList { get; set; }
    }
}
