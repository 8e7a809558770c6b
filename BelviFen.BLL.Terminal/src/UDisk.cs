using System;
using System.Linq;
using System.Text;
using BelviFen.Entities.Terminals;

namespace BelviFen.BLL.Terminal
{
    /// <summary>
    /// Reads and writes the records of the data files a terminal writes to a U-disk: user.dat
    /// (28-byte User, or 72-byte SSR_User on TFT terminals) and face files (2576-byte FaceTmp).
    /// </summary>
    public class UDisk
    {
        static string Text(byte[] bytes)
        {
            int end = Array.IndexOf(bytes, (byte)0);
            return Encoding.ASCII.GetString(bytes, 0, end < 0 ? bytes.Length : end);
        }

        /// <summary>One 28-byte user record; userNo is the user's PIN2 (the employee number).</summary>
        public bool GetUserInfoFromDat(byte[] data, out int pin, out int privilege, out string password, out string name,
            out uint card, out int group, out int timeZones, out int userNo)
        {
            User u = (User)Raw.RawDeserialize(data, typeof(User)) ?? new User();
            pin = u.PIN;
            privilege = u.Privilege;
            password = Text(u.Password);
            name = Text(u.Name);
            card = BitConverter.ToUInt32(u.Card, 0);
            group = u.Group;
            timeZones = u.TimeZones;
            userNo = (int)u.PIN2;
            return data.Length >= 28;
        }

        /// <summary>One 72-byte user record of a TFT terminal; timeZones is its first time zone, userCode its PIN2.</summary>
        public bool GetSSRUserInfoFromDat(byte[] data, out int pin, out int privilege, out string password, out string name,
            out uint card, out int group, out string timeZones, out string userCode)
        {
            SSR_User u = (SSR_User)Raw.RawDeserialize(data, typeof(SSR_User)) ?? new SSR_User();
            pin = u.PIN;
            privilege = u.Privilege;
            password = Text(u.Password);
            name = Text(u.Name);
            card = BitConverter.ToUInt32(u.Card, 0);
            group = u.Group;
            timeZones = u.TimeZones[0].ToString();
            userCode = Text(u.PIN2);
            return data.Length >= 72;
        }

        /// <summary>One 2576-byte face record holding the base64 face template.</summary>
        public bool SetFaceToDat(out byte[] data, int length, int pin, int faceID, int valid, int majorVer, int minorVer, int format, string face)
        {
            byte[] bytes = Convert.FromBase64String(face);
            var f = new FaceTmp
            {
                Size = (ushort)length,
                PIN = (ushort)pin,
                FaceID = (byte)faceID,
                Valid = (byte)valid
            };
            Array.Copy(bytes, f.Face, Math.Min(bytes.Length, f.Face.Length));
            data = Raw.RawSerialize(f);
            return bytes.Length <= f.Face.Length;
        }
    }

    /// <summary>A data file found on the U-disk.</summary>
    public class DiskFileInfo
    {
        public global::System.IO.FileInfo FileName { get; set; }
        public string TerminalNumber { get; set; }
        public DateTime DownloadTime { get; set; }
        public long FileSize { get; set; }
    }

    /// <summary>
    /// The stored U-disk import settings (app settings TerminalScreen: 1 TFT terminal;
    /// AlgorithmType: 0 fingerprint algorithm 9, 1 algorithm 10, 2 FVP).
    /// </summary>
    public class ImportExportPara
    {
        public int TerminalScreen { get; set; } = BelviFen.Global.Utilities.AppSettingHelper.GetAppSetElement("TerminalScreen", 1);
        public int AlgorithmType { get; set; } = BelviFen.Global.Utilities.AppSettingHelper.GetAppSetElement("AlgorithmType", 1);
    }
}
