/*
 * Checks BioTemplateBLL's results and the WDMS push-queue lines its writes add. A new template and
 * its deletion each queue one command. A second template with the same employee and template_no is
 * refused. A create called with false as its second argument is stored, but the count of two new
 * queue rows shows it queues nothing. Queue rows already present are skipped by counting them
 * first.
 */
using System.Linq;
using BelviFen.BLL.HR;
using BelviFen.DAL.WDMS;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using BelviFen.Tests.Data;
using Xunit;

namespace BelviFen.Tests.BLL
{
    /// <summary>
    /// The test App.config switches WDMS data sync on (WDMSAutoSync), so writes are queued.
    /// </summary>
    [Collection("Database")]
    public class BioTemplateBLLTests
    {
        public BioTemplateBLLTests()
        {
            BllTestData.Seed();
        }

        [Fact]
        public void TemplateWritesQueueWdmsCommands()
        {
            var bll = new BioTemplateBLL();
            var queue = new PushqueueDAL();
            Employee emp = DatabaseFixture.NewEmployee("B401");
            int before = queue.FindAll().Count;
            var fp = new BioTemplate { employee = emp, bio_type = 1, version = "10", template_no = 3, template_no_index = 0, template_data = "QUJD", size = 4 };

            Assert.Equal(ErrorCode.SAVESUCCEED, bll.CreateNewTemplate(fp));
            // The same employee and template_no 3 give RepeatData, even though the data differs.
            Assert.Equal(ErrorCode.RepeatData, bll.CreateNewTemplate(new BioTemplate { employee = emp, bio_type = 1, version = "10", template_no = 3, template_data = "QUJE" }));
            Assert.Equal(ErrorCode.SAVESUCCEED, bll.CreateNewTemplate(new BioTemplate { employee = emp, bio_type = 1, version = "10", template_no = 4, template_data = "QUJF" }, false));
            Assert.Equal(ErrorCode.SAVESUCCEED, bll.DeleteTemplate(fp));

            var added = queue.FindAll().OrderBy(q => q.id).Skip(before).Select(q => q.Content).ToList();
            Assert.Equal(2, added.Count);
            Assert.StartsWith("template add PIN=B401\tFID=3\tSize=4\tTMP=QUJD", added[0]);
            Assert.StartsWith("template delete PIN=B401\tFID=3", added[1]);
            // After number 3 is deleted, only number 4, stored without a queue line, is left.
            Assert.Single(bll.GetEmployeeTemplate(emp.id));
        }
    }
}
