namespace VelleRo
{
    /// <summary>
    /// The licence: how many employees and terminals the program may hold. The limits are the
    /// unlicensed ones (a licence file that could raise them cannot be validated here), and
    /// GetUPK finds no licence key.
    /// </summary>
    public static class GalneLix
    {
        public static int limitUsers
        {
            get { return 100; }
        }

        public static int limitDevices
        {
            get { return 1; }
        }

        /// <summary>The licence key (upk) read from the licence file; empty when there is none.</summary>
        public static string GetUPK(string licenseFile)
        {
            return string.Empty;
        }
    }
}
