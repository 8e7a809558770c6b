namespace BelviFen.UI.Payroll
{
    /// <summary>
    /// 薪资周期，值与 SalarySetting.salaryMode 及 rgPaymentScope 的项顺序一致
    /// </summary>
    public enum PaymentScope
    {
        Weekly = 0,
        Biweekly = 1,
        Semimonthly = 2,
        Monthly = 3
    }
}
