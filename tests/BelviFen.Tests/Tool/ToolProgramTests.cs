/*
 * Runs the tool program's non-public Main in-process with command-line arguments, then checks the
 * exit code and what it wrote under the current user's registry key. Each test deletes the key
 * first, so no value is left from an earlier run.
 */
using System;
using Microsoft.Win32;
using BelviFen.Global.Utilities;
using Xunit;

namespace BelviFen.Tests.Tool
{
    [Collection("Registry")]
    public class ToolProgramTests
    {
        private static int Run(params string[] args)
        {
            // Passing true makes GetType throw if the tool's assembly or type cannot be found.
            var main = Type.GetType("BelviFen.Tool.Program, BelviFen.Tool", true).GetMethod("Main", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);
            return (int)main.Invoke(null, new object[] { args });
        }

        private static string Read(string name)
        {
            using (var key = Registry.CurrentUser.OpenSubKey(RegisterHelper.KeyPath))
                return key?.GetValue(name) as string;
        }

        private static void Clear()
        {
            // false keeps the delete from throwing when the key is absent.
            Registry.CurrentUser.DeleteSubKeyTree(RegisterHelper.KeyPath, false);
        }

        [Fact]
        public void InitAppStoresTheInstallDate()
        {
            Clear();
            Assert.Equal(0, Run("init_app"));
            Assert.Equal(DateTime.Now.Date, DateTime.Parse(Read("InstallDate")).Date);
        }

        [Fact]
        public void SetLcsStoresLicenceAndKey()
        {
            Clear();
            Assert.Equal(0, Run("SET_LCS", "LICENCE;KEY"));
            Assert.Equal("LICENCE", Read("License"));
            Assert.Equal("KEY", Read("UPK"));
        }

        [Theory]
        [InlineData("NOSEMICOLON")]
        [InlineData("A;B;C")]
        [InlineData("A; ")]
        [InlineData(null)]
        public void SetLcsRefusesBadValuesAndStoresNothing(string value)
        {
            Clear();
            // The command is accepted in either case, as init_app, SET_LCS and set_lcs show. No
            // semicolon, three parts, a blank second part or no value at all each give -1 and
            // store neither value.
            Assert.Equal(-1, value == null ? Run("set_lcs") : Run("set_lcs", value));
            Assert.Null(Read("License"));
            Assert.Null(Read("UPK"));
        }
    }
}
