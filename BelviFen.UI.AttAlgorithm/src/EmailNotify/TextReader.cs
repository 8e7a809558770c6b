using System.IO;

namespace BelviFen.UI.AttAlgorithm.EmailNotify
{
    /// <summary>
    /// Reads a whole text file; null when the file is missing.
    /// </summary>
    public static class TextReader
    {
        public static string GetText(string path)
        {
            return File.Exists(path) ? File.ReadAllText(path) : null;
        }
    }
}
