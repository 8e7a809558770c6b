using System;
using System.IO;
using BelviFen.Language;
using Xunit;

namespace BelviFen.Tests.UI
{
    /// <summary>
    /// The English texts shipped with the program (Resources/ResourceUS.resx), read the way Language
    /// reads them; a key they lack falls back to the caller's default, or to the key itself.
    /// </summary>
    public class LanguageTests
    {
        [Fact]
        public void TextsLoadAndMissingKeysFallBack()
        {
            var crm = new ResourcesManagement(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Resources", "Resource" + Language.Language.GetCultureShortName("en-US") + ".resx"));
            Assert.Equal("Information", crm.GetString("MsgInformationStr"));
            Assert.Equal("Your feedback has been sent.", crm.GetString("sendFeedbackSuccess", "Sent"));
            Assert.Equal("Cannot read the file a.txt", string.Format(crm.GetString("OperFileError"), "a.txt"));
            Assert.Equal("Default text", crm.GetString("NoSuchKey", "Default text"));
            Assert.Equal("NoSuchKey", crm.GetString("NoSuchKey"));
        }
    }
}
