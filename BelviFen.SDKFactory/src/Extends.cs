/*
 * Unwraps nullable results with a fallback, so a null-conditional call on a missing driver becomes
 * false, ConnectResult.Failed or 0 instead of null.
 */
namespace BelviFen.SDKFactory
{
    public static class Extends
    {
        public static bool Val(this bool? v, bool @default = false)
        {
            if (v == null)
                return @default;
            return (bool)v;
        }

        public static ConnectResult Val(this ConnectResult? v, ConnectResult @default = ConnectResult.Failed)
        {
            if (v == null)
                return @default;
            return (ConnectResult)v;
        }

        public static int Val(this int? v, int @default = 0)
        {
            if (v == null)
                return @default;
            return (int)v;
        }
    }
}
