using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;

namespace BelviFen.Global.Utilities
{
    /// <summary>
    /// 序列化帮助类
    /// </summary>
    public static class SerializationHelper
    {
        public static byte[] SerializeToBytes(object obj)
        {
            if (obj == null) return null;
            using (MemoryStream ms = new MemoryStream())
            {
                new BinaryFormatter().Serialize(ms, obj);
                return ms.ToArray();
            }
        }

        public static object DeserializeFromBytes(byte[] data)
        {
            if (data == null || data.Length == 0) return null;
            using (MemoryStream ms = new MemoryStream(data))
            {
                return new BinaryFormatter().Deserialize(ms);
            }
        }

        public static T DeepClone<T>(T obj)
        {
            return (T)DeserializeFromBytes(SerializeToBytes(obj));
        }

        /// <summary>
        /// null与空字符串视为相等
        /// </summary>
        public static bool CompareString(string a, string b)
        {
            return (a ?? string.Empty) == (b ?? string.Empty);
        }

        public static bool CompareByteArray(byte[] a, byte[] b)
        {
            if (a == null || b == null) return (a == null || a.Length == 0) && (b == null || b.Length == 0);
            return a.SequenceEqual(b);
        }
    }
}
