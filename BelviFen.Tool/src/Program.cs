/*
 * Dispatches on the first argument, case-insensitively: "init_app" records an install date and
 * "set_lcs" stores a "license;upk" pair through RegisterHelper with the registry as source. Exit
 * codes are 0 for success, -1 for missing, unknown or malformed arguments, and -2 when a helper
 * call throws.
 */
using System;

using BelviFen.Global.Utilities;

namespace BelviFen.Tool
{
    class Program
    {
        static int Main(string[] args)
        {
            if (args == null || args.Length == 0) return -1;

            switch (args[0].ToLowerInvariant())
            {
                case "init_app":
                    return SetInstallDate();
                case "set_lcs":
                    if (args.Length > 1 && !string.IsNullOrWhiteSpace(args[1]))
                    {
                        var parts = args[1].Split(';');
                        // Exactly one semicolon is needed: "a;b;c" gives three parts and returns
                        // -1, as does "a;" through the blank-part check.
                        if (parts.Length == 2)
                        {
                            foreach (var part in parts) if (string.IsNullOrWhiteSpace(part)) return -1;
                            return SetLicense(parts[0], parts[1]);
                        }
                    }
                    break;
            }

            return -1;
        }

        private static int SetInstallDate()
        {
            try
            {
                RegisterHelper.SetInstallDate();
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("\n{0}\n", ex);
            }

            return -2;
        }

        private static int SetLicense(string license, string upk)
        {
            try
            {
                // If the UPK write throws, the license written here stays stored.
                RegisterHelper.SetLicense(license, SourceType.Registry);
                RegisterHelper.SetUPK(upk, SourceType.Registry);
                return 0;
            }
            catch (Exception ex)
            {
                Console.WriteLine("\n{0}, {1}\n{2}\n", license, upk, ex);
            }

            return -2;
        }
    }
}
