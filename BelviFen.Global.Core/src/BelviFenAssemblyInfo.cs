using System.Reflection;
namespace BelviFen.Global.Core
{
    public class BelviFenAssemblyInfo
    {
        public static string Url = "http://updates.example/SoftwareUpdate";
        public const string AssemblyCompany = "ElsaFen Inc.";
        public const string AssemblyCopyright = "Copyright (c) 2024 ElsaFen Inc.";
        public const string Version = "3.4.3.5";
        public const string WDMSProtocolVer = "2.0.0";
        public const string WDMSFileVer = "2.0.0";
        public const string AssemblyConfig = "";
        public static string num = "0";
        public const string Space = " ";
        public const string AssemblyTitle = " ";
        public const string Soft = "BelviFenV3";
        public const string Area = "0";
        public const string Category = "2";
        public const string Order = "0";
        public static string[] SupportOrder = new string[] {Space,Order };
        public const string FileVersion = "3.4.3.5";//File Version    z, y, x and w are used: z.y.x.w，z and y is version，x is vamount
    }
}
