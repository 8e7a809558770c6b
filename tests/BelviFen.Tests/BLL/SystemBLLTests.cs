/*
 * Checks two system services against the test database: the operator log writer, and reading the
 * e-mail settings that are stored serialized in a config row. The e-mail test writes its own bytes
 * into that row and restores any earlier value, so other tests that share the row see it
 * unchanged.
 */
using System.Linq;
using BelviFen.BLL.System;
using BelviFen.DAL.System;
using BelviFen.Entities.System;
using BelviFen.Global.Core;
using BelviFen.Global.Utilities;
using Xunit;

namespace BelviFen.Tests.BLL
{
    [Collection("Database")]
    public class SystemBLLTests
    {
        public SystemBLLTests()
        {
            BllTestData.Seed();
        }

        [Fact]
        public void OperatorLogIsWritten()
        {
            LogBLL.CreateLog("Employee", "Create", "added E1");
            // The row with the highest id is taken as the entry just written.
            BelviFen.Entities.System.Log row = new LogDAL().FindAll().OrderBy(l => l.id).Last();
            Assert.Equal("Employee", row.TableName);
            Assert.Equal("Create", row.OperateType);
            Assert.Equal("added E1", row.message);
        }

        [Fact]
        public void EmailSettingsComeBackFromTheirConfigBlob()
        {
            var bll = new ConfigBLL();
            var set = new EmailSetEntity { smtpServer = "127.0.0.1", smtpPort = 2525, sendEmail = "hr@example.org" };
            // Other tests may have stored e-mail settings already; their row is used and put back.
            Config config = bll.GetFirstConfig(ConfigType.EmailSet);
            byte[] before = config == null ? null : config.Data;
            // The settings are stored as the bytes SerializationHelper produces, and GetEmailSet
            // must turn them back into an EmailSetEntity.
            byte[] data = SerializationHelper.SerializeToBytes(set);
            if (config == null)
            {
                new ConfigDAL().Create(new Config { ConfigType = (short)ConfigType.EmailSet, Data = data });
            }
            else
            {
                config.Data = data;
                new ConfigDAL().Update(config);
            }
            try
            {
                EmailSetEntity read = bll.GetEmailSet();
                Assert.Equal("127.0.0.1", read.smtpServer);
                Assert.Equal(2525, read.smtpPort);
                Assert.Equal("hr@example.org", read.sendEmail);
            }
            finally
            {
                // A row created by this test stays in place; only an overwritten row gets its old
                // bytes back.
                if (before != null)
                {
                    config.Data = before;
                    new ConfigDAL().Update(config);
                }
            }
        }
    }
}
