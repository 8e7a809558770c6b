/*
 * Marks a fixed report template as user-defined or built in.
 */
namespace BelviFen.Entities.Report.Fixed
{
    public enum TemplateType
    {
        Customized = 0, //自定义

        Embedded = 1    //系统内置模板
    }
}
