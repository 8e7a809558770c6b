/*
 * Takes one card template through create, a refused duplicate create, card-number and flag checks,
 * update, read back and delete in the template business layer. A second create for the same
 * employee, flag and index must fail with RepeatData, even though the template text differs.
 */
using BelviFen.BLL.HR;
using BelviFen.Entities.HR;
using BelviFen.Global.Core;
using BelviFen.Tests.Data;
using Xunit;

namespace BelviFen.Tests.BLL
{
    [Collection("Database")]
    public class TemplateBLLTests
    {
        public TemplateBLLTests()
        {
            BllTestData.Seed();
        }

        [Fact]
        public void TemplatesAreUniquePerSlotAndCardNumbersPerEmployee()
        {
            var bll = new TemplateBLL();
            Employee ann = DatabaseFixture.NewEmployee("T201");
            Employee bob = DatabaseFixture.NewEmployee("T202");
            var card = new Template { employee = ann, flag = 3, template_index = 0, template_str = "T9001" };
            Assert.Equal(ErrorCode.SAVESUCCEED, bll.CreateNewTemplate(card, false));
            Assert.Equal(ErrorCode.RepeatData, bll.CreateNewTemplate(new Template { employee = ann, flag = 3, template_index = 0, template_str = "T9002" }, false));

            // The check excludes the employee passed in: T9001 counts as taken when asked for bob,
            // but not for its own owner ann.
            Assert.True(bll.IsCardNoExist("T9001", bob.id));
            Assert.False(bll.IsCardNoExist("T9001", ann.id));
            Assert.True(bll.IsFlagExist(ann.id, 3));

            card.template_str = "T9003";
            Assert.Equal(ErrorCode.SAVESUCCEED, bll.UpdateTemplate(card, false));
            Assert.Equal("T9003", bll.GetTemplateByIndex(ann.id, 3, 0).template_str);
            Assert.Equal(ErrorCode.SAVESUCCEED, bll.DeleteTemplate(card, false));
            Assert.Empty(bll.GetTemplateByFlag(ann.id, 3));
        }
    }
}
