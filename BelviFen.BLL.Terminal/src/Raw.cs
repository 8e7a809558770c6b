using System;
using System.Runtime.InteropServices;

namespace BelviFen.BLL.Terminal
{
    public class Raw
    {
        /// <summary>
        /// The argument must be a marshalable struct or formatted class, since Marshal.SizeOf
        /// throws otherwise.
        /// </summary>
        public static byte[] RawSerialize(object anything)
        {
            int rawSize = Marshal.SizeOf(anything);
            //Allocate space in unManager
            IntPtr buffer = Marshal.AllocHGlobal(rawSize);
            //Copy this structure into the space assigned in unmanager
            Marshal.StructureToPtr(anything, buffer, false);
            //To save byte
            byte[] rawDatas = new byte[rawSize];
            //Copy to byte array
            Marshal.Copy(buffer, rawDatas, 0, rawSize);
            //Release space
            Marshal.FreeHGlobal(buffer);
            return rawDatas;
        }
        public static object RawDeserialize(byte[] rawdatas, Type anytype)
        {
            int rawsize = Marshal.SizeOf(anytype);
            // Input shorter than the struct size returns null. Extra trailing bytes are ignored.
            if (rawsize > rawdatas.Length)
                return null;
            IntPtr buffer = Marshal.AllocHGlobal(rawsize);
            Marshal.Copy(rawdatas, 0, buffer, rawsize);
            object retobj = Marshal.PtrToStructure(buffer, anytype);
            Marshal.FreeHGlobal(buffer);
            return retobj;
        }
    }
}
