// Input checks (missing from the first commit), written from their callers (BelviFen.UI.HR EmployeeModule,
// BelviFen.UI.Terminal TerminalModule, BelviFen.LorriNo ImportWizard): each tells whether a typed value is acceptable.
using System;
using System.Text.RegularExpressions;

namespace BelviFen.Global.Utilities
{
    public static class RegexMatch
    {
        /// <summary>
        /// A PIN is 1 to 9 digits (it must fit the int that EmployeeBLL.GetMaxPin counts with).
        /// With correct set, a PIN that is not valid is rewritten to its digits, cut to 9.
        /// </summary>
        public static bool IsPin(ref string pin, bool correct)
        {
            string value = pin ?? string.Empty;
            if (Regex.IsMatch(value, @"^\d{1,9}$"))
            {
                return true;
            }
            if (correct)
            {
                string digits = Regex.Replace(value, @"\D", "");
                pin = digits.Length > 9 ? digits.Substring(0, 9) : digits;
            }
            return false;
        }

        /// <summary>
        /// A name holds at most 24 characters and none of the terminal's separators (tab, line
        /// breaks, ';'). With correct set, a name that is not valid loses them and is cut to 24.
        /// </summary>
        public static bool IsName(ref string name, bool correct)
        {
            string value = name ?? string.Empty;
            if (value.Length <= 24 && !Regex.IsMatch(value, @"[\t\r\n;]"))
            {
                return true;
            }
            if (correct)
            {
                string cleaned = Regex.Replace(value, @"[\t\r\n;]", "");
                name = cleaned.Length > 24 ? cleaned.Substring(0, 24) : cleaned;
            }
            return false;
        }

        /// <summary>True for a number made only of zeros, such as "000".</summary>
        public static bool IsAllZero(string value)
        {
            return Regex.IsMatch(value ?? string.Empty, @"^0+$");
        }

        /// <summary>Empty, or at most 10 digits (card numbers and numeric passwords).</summary>
        public static bool IsCardnumber(string value)
        {
            return Regex.IsMatch(value ?? string.Empty, @"^\d{0,10}$");
        }

        public static bool IsEmail(string value)
        {
            return Regex.IsMatch(value ?? string.Empty, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

        /// <summary>Digits with optional '+', '-', spaces and brackets, as phone and fax numbers are written.</summary>
        public static bool IsFax(string value)
        {
            return Regex.IsMatch(value ?? string.Empty, @"^\+?[\d\s()-]{3,20}$");
        }

        /// <summary>An IPv4 address in dotted form, such as 127.0.0.1.</summary>
        public static bool MatchingIP(string value)
        {
            return Regex.IsMatch(value ?? string.Empty, @"^((25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)\.){3}(25[0-5]|2[0-4]\d|1\d\d|[1-9]?\d)$");
        }

        /// <summary>A server address: an IPv4 address or a host name.</summary>
        public static bool MatchingServer(string value)
        {
            return MatchingIP(value) || Uri.CheckHostName(value ?? string.Empty) == UriHostNameType.Dns;
        }
    }
}
