using System;
using System.IO;

namespace BelviFen.Tests.BLL
{
    /// <summary>
    /// The program's seed rows (default company, department, position, zone, ...) are loaded
    /// before these tests add rows of their own, as in the other tests on this database.
    /// </summary>
    internal static class BllTestData
    {
        public static void Seed()
        {
            SeedData.LoadIfEmpty(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data"));
        }
    }
}
