/*
 * Managed forms of device user, fingerprint-template and face records, using strings and ints
 * where the marshaled classes hold fixed byte arrays. TemplateInfo and FaceInfo read their user's
 * pin through the user reference and return 0 when there is no user. NumericUserNo gives the user
 * number as an int only when the text is in canonical form.
 */
using System;
using BelviFen.Entities.Attendance;

namespace BelviFen.Entities.Terminals
{
    public class UserInfo
    {
        public string userNo;
        public int privilege;
        public string userPwd;
        public string Name;
        public uint cardNo;

        public int Group;

        public int timeZones;
        /// <summary>
        /// A ushort, so it ranges from 0 to 65535. It is separate from userNo, and NumericUserNo
        /// never reads it.
        /// </summary>
        public ushort pin;

        /// <summary>
        /// 转成数字
        /// 0> =-1
        /// </summary>
        public int NumericUserNo
        {
            get
            {
                // Null or non-numeric userNo gives -1.
                // Text that parses but prints differently, such as "0012", gives -1.
                int id = -1;
                if (int.TryParse(userNo, out id))
                {
                    if (id.ToString() != userNo)
                    {
                        id = -1;
                    }
                }
                else
                {
                    id = -1;
                }
                return id;
            }
        }
    }

    public class TemplateInfo
    {
        public int Size;
        /// <summary>
        /// 用户
        /// </summary>
        public UserInfo user;
        /// <summary>
        /// Read-only; change it through user.pin. A null user also gives 0, so 0 cannot tell a
        /// missing user from a pin of 0.
        /// </summary>
        public ushort Pin
        {
            get
            {
                if (user != null)
                {
                    return user.pin;
                }
                return 0;
            }
        }
        public int fingerID;

        public int Valid;

        public string TemplateStr;
        public string Version;
    }

    public class FaceInfo
    {
        public int Size;
        /// <summary>
        /// 用户
        /// </summary>
        public UserInfo user;
        /// <summary>
        /// Same rule as TemplateInfo.Pin: a null user gives 0.
        /// </summary>
        public ushort Pin
        {
            get
            {
                if (user != null)
                {
                    return user.pin;
                }
                return 0;
            }
        }
        public int FaceID;

        public int Valid;
        /// <summary>
        /// 保留
        /// </summary>
        public int Reserve;

        public int ActiveTime;

        public int VfCount;

        public string Face;
    }
}
