/*
 * Fixed-layout classes for passing users, fingerprint and face templates, short messages and
 * user-to-message links to and from native code. Pack = 1 removes padding and ByValArray fixes
 * each array's length, so field order and sizes define the byte layout exactly. Reordering or
 * resizing one field shifts every offset after it. Arrays are preallocated at their SizeConst
 * length and have to keep that length to match the declared layout.
 */
using System;
using System.Runtime.InteropServices;

namespace BelviFen.Entities.Terminals
{
    /* User Information */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class User
    {
        /// <summary>
        /// With Pack = 1 the fields total 28 bytes: 2 + 1 + 5 + 8 + 5 + 1 + 2 + 4.
        /// </summary>
        public UInt16 PIN;      //Employee ID
        public Byte Privilege;     // User Privilege, 0-Common User , 1-Register, 3-Administrator
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] Password = new byte[5];  // Password
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public byte[] Name = new byte[8];      // Name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        public byte[] Card = new byte[5];      //Card Number
        public Byte Group;         //Group 
        public UInt16 TimeZones;
        public UInt32 PIN2;
    }

    /// <summary>
    /// Wider variant totalling 72 bytes: 2 + 1 + 8 + 24 + 4 + 1 + 4×2 + 24. Here PIN2 is a 24-byte
    /// array instead of a number, and TimeZones holds four 16-bit entries.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class SSR_User
    {
        public UInt16 PIN;      //Employee ID
        public Byte Privilege;     // User Privilege, 0-Common User , 1-Register, 3-Administrator
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8)]
        public Byte[] Password = new Byte[8];  // Password
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public Byte[] Name = new Byte[24];      // Name
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public Byte[] Card = new Byte[4];      //Card Number
        public Byte Group;         //Group 
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public UInt16[] TimeZones = new UInt16[4];
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 24)]
        public Byte[] PIN2 = new Byte[24];
    }


    /* Fingerprint Information */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Templates9
    {
        /// <summary>
        /// A 6-byte header followed by a fixed 602-byte template, 608 bytes in all. Size is its own
        /// field and is not tied to the array length here.
        /// </summary>
        public UInt16 Size;
        public UInt16 PIN;
        public Byte FingerID;
        public Byte Valid;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 602)]
        public Byte[] Template = new Byte[602];
    }

    /// <summary>
    /// Same first 6 bytes as Templates9 but carries no template bytes itself.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class Tmp10Header
    {
        public UInt16 Size;
        public UInt16 PIN;
        public Byte FingerID;
        public Byte Valid;
    }


    /* Face ID Information */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class FaceTmp
    {
        /// <summary>
        /// A 16-byte header (2+2+1+1+2+4+4) before a 2560-byte face buffer, 2576 bytes in all.
        /// </summary>
        public UInt16 Size;
        public UInt16 PIN;
        public Byte FaceID;
        public Byte Valid;
        public UInt16 Reserve;
        public UInt32 ActiveTime;
        public UInt32 VfCount;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2560)]
        public Byte[] Face = new Byte[2560];
    }

    /* SMS Information */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class SMS
    {
        /// <summary>
        /// Eleven bytes of fields (1+2+2+2+4), then 61 content bytes, 72 bytes in all. StartTime is
        /// a raw uint whose encoding is not defined here.
        /// </summary>
        public Byte Tag;
        public UInt16 ID;
        public UInt16 ValidMinutes;
        public UInt16 Reserved;
        public uint StartTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 61)]
        public Byte[] Content = new Byte[61];
    }

    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class SSR_SMS
    {
        /// <summary>
        /// Same 11-byte header as SMS with a 321-byte content buffer, 332 bytes in all.
        /// </summary>
        public Byte Tag;
        public UInt16 ID;
        public UInt16 ValidMinutes;
        public UInt16 Reserved;
        public uint StartTime;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 321)]
        public Byte[] Content = new Byte[321];
    }

    /* User SMS flag */
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class UData
    {
        /// <summary>
        /// Two 16-bit values, 4 bytes in all, pairing a user PIN with an SmsID.
        /// </summary>
        public UInt16 PIN;
        public UInt16 SmsID;
    }
}
