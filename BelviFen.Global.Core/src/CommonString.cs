/*
 * Shared constants for file names, path fragments, separators, table names and biometric algorithm
 * codes. Every member is static and is read directly. The only state is the static fields, which
 * are set once when the type is first used.
 */
using System;
namespace BelviFen.Global.Core
{
    public class CommonString
    {
        /// <summary>
        /// Held as an array, the form String.IndexOfAny and String.Split take. The array contents
        /// can still be changed at runtime.
        /// </summary>
        public static char[] InvalidInput = new char[] { ';' };
        public const string DollarTag = "$";
        public const string PoingString = ".";
        public const string CommaString = ",";
        public const char CommaChar = ',';
        public const char DivideChar = '/';
        public const string equal_str = "=";
        public const string Prefix_pc = "pc_";
        public const string Prefix_dt = "dt_";
        public const string ProductName = "NordaLia Time.Net";

        #region Efficient code

        /// <summary>
        /// Computed once at type initialization by appending a backslash-separated folder to the
        /// common program files folder. It follows Windows path rules and is not recomputed
        /// afterwards.
        /// </summary>
        public static string CommonFilePath = Environment.GetFolderPath(Environment.SpecialFolder.CommonProgramFiles) + @"\BelviFen";
        public const string MinusString = "-";
        public const string Finger = "picEdtFinger";
        public const string SMTP = "smtp";
        public const string CHECKEDFIELD = "IsSelect";  //信息设置中，表格中是否选中
        public const string UNDERLINE = "_";
        /// <summary>
        /// The leading asterisk makes this name and the next usable as wildcard search patterns
        /// rather than exact file names.
        /// </summary>
        public const string EntryAttlogFileName = "*AttEncryptLog.dat";
        public const string AttlogFileName = "*_attlog.dat";
        public const string UserInfoFieName = "user.dat";
        public const string Template9FieName = "template.dat";
        public const string Template10FieName = "template.fp10.1";
        public const string UDataFileName = "udata.dat";
        public const string SMSFileName = "sms.dat";
        public const string FaceFileName = "ssrface.dat";
        public const string BioTemplateFileName = "biotemplate.dat";
        public const string LicenseFile = "License.lic";
        public const string LeftSlash = "\\";
        public const char EnterCharacter = '\n';
        public const char TabCharacter = '\t';

        /// <summary>
        /// Leading and trailing backslashes let it sit between a base directory and a file name by
        /// plain concatenation.
        /// </summary>
        public const string MsgTmp = "\\Resources\\MsgTemplate\\";
        #endregion

        #region Face
        /// <summary>
        /// This is a read-only property rather than a constant, so it cannot serve as a case label
        /// or attribute argument. Its value matches Algorithm_FP.Alg99.
        /// </summary>
        public static int FACE_TEMPLATETYPE { get { return 99; } }//  face
        public const int FACE_STRUCT_SIZE = 2576;
        #endregion

        #region BIO

        /// <summary>
        /// These are properties like FACE_TEMPLATETYPE, and their values match Algorithm_FP.Alg9,
        /// Alg10 and Alg13.
        /// </summary>
        public static int ALGORITHM9 { get { return 9; } }
        public static int ALGORITHM10 { get { return 10; } }
        public static int ALGORITHM13 { get { return 13; } }

        public const string PersBioTableName = "Pers_Biotemplate";
        public const string PersBioTableFields = "*";

        #endregion
    }

}
