/*
 * Exercises the shared base data access: single and batch create, update and delete, native SQL
 * and HQL queries, an update that falls back to a merge when it meets a duplicate instance, and
 * the encryption of the password inside a connection string.
 */
using System.Collections.Generic;
using BelviFen.DAL.HR;
using BelviFen.DAL.Terminal;
using BelviFen.Entities.HR;
using BelviFen.Entities.Terminals;
using BelviFen.Global.Utilities;
using Xunit;

namespace BelviFen.Tests.Data
{
    [Collection("Database")]
    public class BaseDALTests
    {
        [Fact]
        public void CrudAndBatchForms()
        {
            var dal = new WorkstateDAL();
            var a = new Workstate { ws_code = 901, ws_alias = "in" };
            var b = new Workstate { ws_code = 902, ws_alias = "out" };
            dal.Create(a);
            // The batch methods take plain object lists; BatchAddEntity and BatchUpdateEntity
            // return a bool, while BatchDeleteEntity returns the number of rows deleted.
            Assert.True(dal.BatchAddEntity(new List<object> { b }));
            a.ws_alias = "IN";
            Assert.True(dal.Update(a));
            b.ws_alias = "OUT";
            Assert.True(dal.BatchUpdateEntity(new List<object> { b }));
            Assert.Equal("IN", dal.GetEntity(a.id).ws_alias);
            // Native SQL with :name parameters from the Hashtable; the return value is the
            // affected row count, here 1 for b's row.
            Assert.Equal(1, dal.CreateSQLQuery("update att_workstate set ws_alias=:alias where id=:id", new System.Collections.Hashtable { { "alias", "up" }, { "id", b.id } }));
            // HQL names the mapped class Workstate, not the table att_workstate.
            Assert.Equal("up", dal.GetEntities("from Workstate w where w.ws_code=902", null)[0].ws_alias);
            Assert.True(dal.Delete(a));
            Assert.Equal(1, dal.BatchDeleteEntity(new List<object> { b }));
            // After both deletes, counting the two ids must give 0.
            Assert.Equal(0, dal.CreateResultSQLQuery("select count(*) from att_workstate where id in (" + a.id + "," + b.id + ")", null));
        }

        [Fact]
        public void UpdateSavesWhenItFallsBackToMerge()
        {
            var emp = DatabaseFixture.NewEmployee("M1");
            var bt = new BioTemplate { employee = emp, template_no = 1 };
            new BioTemplateDAL().Create(bt);
            // Two instances of one template row make Update throw NonUniqueObjectException.
            emp.bioTemplateList = new List<BioTemplate> { new BioTemplate { id = bt.id, employee = emp, template_no = 5 }, new BioTemplate { id = bt.id, employee = emp, template_no = 5 } };
            emp.emp_title = "merged";
            Assert.True(new EmployeeDAL().Update(emp));
            Assert.Equal("merged", new EmployeeDAL().GetEntity(emp.id).emp_title);
            Assert.Equal(5, new BioTemplateDAL().GetEntity(bt.id).template_no);
        }

        [Fact]
        public void ConnectionStringPasswordRoundTrip()
        {
            string plain = "Server=127.0.0.1;Password=pg;Database=x";
            string encrypted = DBConfig.ConnectionStringWithEncryptedPassword(plain, null);
            // The plain Password=pg; segment must be gone after encryption, and decryption must
            // return the original string exactly.
            Assert.DoesNotContain("Password=pg;", encrypted);
            Assert.Equal(plain, DBConfig.ConnectionStringWithDecryptedPassword(encrypted));
        }
    }
}
