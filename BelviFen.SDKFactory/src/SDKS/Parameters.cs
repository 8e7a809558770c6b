/*
 * Holds what a driver knows about its device: connection flag, serial, counts, capacities,
 * capabilities and biometric versions, as public fields with defaults. Two members are derived:
 * palms clamps a negative stored count to 0, and fp_algorithm_ver turns the fingerprint version
 * string into an algorithm number. The explicit cast to Device copies a subset into the Device
 * record that TerminalMonitorThread sends with connection reports.
 */
using System;
using BelviFen.Global.Core;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Utilities;
namespace BelviFen.SDKFactory.SDKS
{
    public class Parameters
    {
        public bool connected { get; set; }
        public bool IsTFT = false;
        public int terminal_id = 0;

        public string terminal_sn = null;
        public int terminal_num = 1;

        public int PIN2Width = 9;
        public bool extend_format =false;
        public bool face_available = false;
        public string product_code = null;
        public bool batch_available = false;
        public int user_count = 0;
        public int template_count = 0;
        public int punches_count = 0;

        public int faces = 0;
        int Palms = 0;
        /// <summary>
        /// A negative stored count such as -1 reads back as 0, while the raw value stays in Palms.
        /// </summary>
        public int palms
        {
            get { return Palms < 0 ? 0 : Palms; }
            set { Palms = value; }
        }
        public int fingerVein = 0;//指静脉数量

        public bool ssr_available = false;
        public string date_fmt = null;
        public string mac_address = null;
        public string ZEM = null;
        public string TerminalName = null;
        //show device info param
        public string firmwareVersion = null;
        public int admin_count = 0;
        public bool UserExtFmt = false;//false:CommonString.USER_EXT_ADMIN_ALERTATT, true:CommonString.USER_EXT_BACK_PHOTOLENGTH
        public bool ACFuncOn = false;
        public int user_capacity=0;
        public int fp_capacity = 0;
        public int face_capacity = 0;
        public int palm_capacity = 0;
        public int fingerVein_capacity = 0;
        public int attlog_capacity = 0;
        public string CustomNumber = string.Empty;
        
        //red from device
        public string fp_version = null;
        public string face_version = null;
        public string palm_version = null;
        public string fingerVein_version = null;
        public int fp_algorithm_ver
        {
            get
            {
                // A missing version falls back to 10.0. Otherwise a dot is appended, so a bare
                // number such as 12 still has a dot to cut at and the prefix checks can demand a
                // dot right after the constant.
                string tver = string.IsNullOrWhiteSpace(fp_version) ? "10.0": fp_version+".";
                if (tver.StartsWith(CommonString.ALGORITHM9 + "."))
                    return CommonString.ALGORITHM9;
                if (tver.StartsWith(CommonString.ALGORITHM10 + "."))
                    return CommonString.ALGORITHM10;
                // Keeps the part before the first dot, so 12.3. becomes 12. TryParse writes 0 on
                // failure, so a non-numeric start returns 0, not the 10 set before it.
                tver = tver.Substring(0, tver.IndexOf('.'));
                int _fader = 10;
                int.TryParse(tver, out _fader);
                return _fader;
            }
        }
        public bool fp_available=false;
        public bool fingerVein_available =false;
        public bool palm_available = false;
        
        public bool IsNewFirmware = false;
        public bool IsNewFirmware_Pull = false;
        #region
        public static explicit operator Device(Parameters para)
        {
            // The serial is passed only while connected. Copied over are the user, punch,
            // fingerprint and face counts and the user, fingerprint, face and attendance-log
            // capacities.
            return new Device(para.connected?para.terminal_sn:null,para.product_code)
            {
                terminal_users = para.user_count,
                terminal_punches = para.punches_count,
                terminal_fingerprints = para.template_count,
                terminal_faces = para.faces,
                user_capacity = para.user_capacity,
                fp_capacity = para.fp_capacity,
                face_capacity = para.face_capacity,
                attlog_capacity= para.attlog_capacity
            };
        }
        #endregion
    }
}
