// Stands in for Spire.Xls.Workbook (commercial, not served): only the members the program calls
// (LoadFromStream, Protect, SaveToFile), handing the work on to EPPlus.
using System;
using System.IO;
using OfficeOpenXml;

namespace Spire.Xls
{
    public class Workbook : IDisposable
    {
        private ExcelPackage package;
        private string openPassword;

        /// <summary>Reads an .xlsx workbook from the stream's current position.</summary>
        public void LoadFromStream(Stream stream)
        {
            package = new ExcelPackage(stream);
        }

        /// <summary>Sets the password that opening the saved file asks for.</summary>
        public void Protect(string passwordToOpen)
        {
            openPassword = passwordToOpen;
        }

        /// <summary>Writes the workbook as .xlsx, encrypted when Protect set a password.</summary>
        public void SaveToFile(string fileName)
        {
            if (string.IsNullOrEmpty(openPassword))
            {
                package.SaveAs(new FileInfo(fileName));
            }
            else
            {
                package.SaveAs(new FileInfo(fileName), openPassword);
            }
        }

        public void Dispose()
        {
            if (package != null)
            {
                package.Dispose();
                package = null;
            }
        }
    }
}
