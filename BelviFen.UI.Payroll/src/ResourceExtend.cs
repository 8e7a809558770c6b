/*
 * Fetches a bitmap from the project resources by looking up a public property whose name matches
 * the given string.
 */
using System.Reflection;

namespace BelviFen.UI.Payroll
{
   public class ResourceExtend
    {
       public static System.Drawing.Bitmap GetImage(string fileName)
       {
           Properties.Resources r = new Properties.Resources();
           PropertyInfo p = r.GetType().GetProperty(fileName);
           if (p == null) return null;
           return p.GetValue(r, null) as System.Drawing.Bitmap;
       }
    }
}
