/*
 * Defines pay period kinds as named integer values, zero through four.
 */
namespace BelviFen.UI.PayAlgorithm.Algorithm
{
    public enum CalculateType
    {
        Hourly = 0,
        Weekly = 1,
        BeWeekly = 2,
        SemiMonthly = 3,
        Monthly = 4
    }
}
