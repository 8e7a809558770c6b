namespace BelviFen.Entities.Payroll
{
    /// <summary>
    /// Chooses how a pay item is taxed: for reference only before tax, taxed, or after tax with no
    /// tax worked out.
    /// </summary>
    public enum Enum_TaxMode//计税计算方式
    {
        /// <summary>
        /// 税前仅做参考
        /// </summary>
        BeforeTax = 0,
        /// <summary>
        /// 计算税金
        /// </summary>
        Tax = 1,
        /// <summary>
        /// 税后无须计算
        /// </summary>
        AfterTax = 2
    }

    /// <summary>
    /// Each opposite pair has the same size with opposite signs, so flipping the sign gives the
    /// opposite test. Equal 11 becomes NotEqual -11, GreaterThen 12 becomes LessThen -12, And 1
    /// becomes Or -1. Not is 0.
    /// </summary>
    public enum Enum_ExpressionContions
    {
        //小于等于
        LessThenOrEqual = -13,
        //小于
        LessThen  = -12,
        //不等于
        NotEqual  = -11,
        //或者
        Or        = -1,
        //否定的
        Not       = 0,
        //并且
        And       = 1,
        //等于
        Equal     = 11,
        //大于
        GreaterThen   = 12,
        //大于等于
        GreaterThenOrEqual = 13,
        //无条件 (no sign)
        None      = 100
    }

    /// <summary>Formula.PaymentType / OtherComponentBase.PaymentType: 0 earning, 1 deduction.</summary>
    public enum Enum_PaymentType
    {
        Earnings = 0,
        Deduction = 1
    }

    /// <summary>EarnFrom 0: paid by the company with the basic salary.</summary>
    public enum Enum_EarnFrom
    {
        BasicSalary = 0
    }

    /// <summary>DeductFrom 0: taken by the company from the basic salary.</summary>
    public enum Enum_DeductFrom
    {
        BasicSalary = 0
    }
}
