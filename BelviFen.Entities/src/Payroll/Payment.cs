namespace BelviFen.Entities.Payroll
{
    /// <summary>
    /// Values are set explicitly starting from Other = 0, so reordering the members does not change
    /// what is stored.
    /// </summary>
    public enum LoanTypeEnum
    {
        /// <summary>
        /// 其它
        /// </summary>
        Other = 0,

        /// <summary>
        /// 借支类型1
        /// </summary>
        SalaryAdvance = 1,

        /// <summary>
        /// 借支类型2
        /// </summary>
        LoanType2 = 2,

        /// <summary>
        /// 借支类型3
        /// </summary>
        LoanType3 = 3,

        /// <summary>
        /// 借支类型4
        /// </summary>
        LoanType4 = 4,

        /// <summary>
        /// 借支类型5
        /// </summary>
        LoanType5 = 5
    }

    /// <summary>
    /// No explicit numbers are given, so the values follow member order from Other = 0 up to
    /// InvestType3 = 3. Reordering changes the stored meaning.
    /// </summary>
    public enum InvestTypeEnum
    {
        /// <summary>
        /// 其它
        /// </summary>
        Other,

        /// <summary>
        /// 投资类型1
        /// </summary>
        InvestType1,

        /// <summary>
        /// 投资类型2
        /// </summary>
        InvestType2,

        /// <summary>
        /// 投资类型3
        /// </summary>
        InvestType3
    }

    /// <summary>
    /// Starts at 0, so RepayType1 is 0 and RepayType5 is 4, one below the number in the name.
    /// </summary>
    public enum RepayTypeEnum
    {
        /// <summary>
        /// 还款方式1
        /// </summary>
        RepayType1 = 0,

        /// <summary>
        /// 还款方式2
        /// </summary>
        RepayType2 = 1,

        /// <summary>
        /// 还款方式3
        /// </summary>
        RepayType3 = 2,

        /// <summary>
        /// 还款方式4
        /// </summary>
        RepayType4 = 3,

        /// <summary>
        /// 还款方式5
        /// </summary>
        RepayType5 = 4
    }

    /// <summary>
    /// Temporary is 0 and Persistent is 1.
    /// </summary>
    public enum OtherSaveType
    {
        Temporary = 0,
        Persistent = 1
    }
}
