/*
 * Four graph directions numbered 1 to 4, so a default value of 0 matches no member.
 */
namespace BelviFen.UI.Base
{
    /// <summary>
    /// 图形方向
    /// </summary>
    public enum GraphDirection
    {
        Upward = 1,
        Downward=2,
        Leftward=3,
        Rightward=4
    }
}
