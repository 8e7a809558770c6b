using System.Linq;
using System.Text;
using System.Security.Cryptography;

namespace BelviFen.Global.Utilities
{
    /// <summary>
    /// Static helpers only, and the private constructor blocks instances.
    /// </summary>
    public class MD5Hashing
    {
        private static MD5 md5 = MD5.Create();

        private MD5Hashing()
        {
        }

        ///<summary>
        /// Hash sourceString that encode as string
        ///</summary>
        ///<param name="sourceString"></param>
        ///<returns></returns>
        public static string HashString(string sourceString)
        {
            return HashString(Encoding.UTF8, sourceString);
        }

        ///<summary>
        /// Hash sourceString that encode with "encode"
        ///</summary>
        ///<param name="encode"></param>
        ///<param name="sourceString"></param>
        ///<returns></returns>
        public static string HashString(Encoding encode, string sourceString)
        {
            // All calls share one MD5 instance. The result is 32 lowercase hex characters, and a
            // null sourceString throws from GetBytes.
            byte[] hash = md5.ComputeHash(encode.GetBytes(sourceString));

            StringBuilder sb = new StringBuilder(); 
            for (int i = 0; i < hash.Length; i++) 
            { 
                sb.Append(hash[i].ToString("x2")); 
            } 
            return sb.ToString(); 
        }
    }
}
