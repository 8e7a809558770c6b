/*
 * Numeric codes for punch kinds; break out is 2 and break in is 3.
 */
namespace BelviFen.UI.AttAlgorithm.Algorithm.Tools
{
    public enum PunchStatus
    {
        CheckIn = 0,
        CheckOut = 1,
        BreakIn = 3,
        BreakOut = 2,
        OTIn = 4,
        OTOut = 5,
    }
}
