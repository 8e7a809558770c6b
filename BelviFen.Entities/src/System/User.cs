/*
 * Maps a system user account with its stored username, password, email, remark and roles. The
 * UserName and Password properties wrap the stored username and user_pwd fields with
 * DESEncryption, so the stored fields hold ciphertext while the wrappers take and return plain
 * text. Equals compares the four stored strings, treating null as empty.
 */
#region Using namespace
using System;
using System.Collections.Generic;
using BelviFen.Global.Utilities;

#endregion

namespace BelviFen.Entities.System
{
    /// <summary>
    /// class SYS_Users
    /// </summary>
    [Serializable]
    public class User
    {

        #region public class properties


        /// <summary>
        /// property id
        /// </summary>
        public virtual int id { set; get; }


        /// <summary>
        /// property UserName
        /// </summary>
        public virtual string username { set; get; }

        /// <summary>
        /// property user_pwd
        /// </summary>
        public virtual string user_pwd { set; get; }

        /// <summary>
        /// property user_email
        /// </summary>
        public virtual string user_email { set; get; }

        /// <summary>
        /// property Remark
        /// </summary>
        public virtual string remark { set; get; }

        #endregion

        #region navigation attribute

        /// <summary>
        /// Navigation Properties
        /// </summary>
        public virtual IList<Role> roleList
        {
            get;
            set;
        }
        #endregion

        /// <summary>
        /// Equal method
        /// </summary>
        /// <param name="entity"></param>
        /// <returns></returns>
        public bool Equals(User entity)
        {
            // Compares the stored, encrypted username and password rather than the decrypted
            // values, and treats null as empty, so null and "" match; id and roleList are not
            // compared.
            if ((username == null ? string.Empty : username) != (entity.username ?? string.Empty) || ((user_pwd == null ? string.Empty : user_pwd) != (entity.user_pwd ?? string.Empty))
                || ((user_email == null ? string.Empty : user_email) != (entity.user_email ?? string.Empty)) || ((remark == null ? string.Empty : remark) != (entity.remark ?? string.Empty)))
            {
                return false;
            }
            return true;
        }

        public virtual string UserName
        {
            get
            {
                string un = username;
                // If decryption throws, for example on a value that was never encrypted, the
                // getter returns the stored text unchanged.
                try
                {
                    un = DESEncryption.Decrypt(un, "CHANGEME");
                }
                catch
                {

                } return un;
            }
            set
            {
                // Only values written through this setter are stored encrypted; assigning username
                // directly bypasses the encryption.
                username = DESEncryption.Encrypt(value, "CHANGEME");
            }
        }

        public virtual string Password
        {
            get
            {
                string pwd = user_pwd;
                try
                {
                    // The password uses the key from GlobaVaribles.UserPwdKey rather than the
                    // literal key that UserName passes; a decryption failure again returns the
                    // stored text as is.
                    pwd = DESEncryption.Decrypt(pwd, Global.Core.GlobaVaribles.UserPwdKey);
                }
                catch
                {

                } return pwd;
            }
            set
            {
                user_pwd = DESEncryption.Encrypt(value, Global.Core.GlobaVaribles.UserPwdKey
);
            }
        }

    }
}
