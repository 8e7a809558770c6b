/*
 * Holds one payroll formula definition: its expression, flags for how the item is paid, taxed and
 * shown, and a condition string. Every read of Expressions, also exposed through GetExpressions,
 * parses Conditions into a new list of ExpressionLogical entries. Each entry holds a left operand,
 * a comparison, a right operand and how it joins the entries before it. Code starts at the
 * creation tick count and ignores zero, and SalaryModes ignores null, so on those inputs both keep
 * their previous value. Equals compares the calculation and display settings but skips Remarks,
 * Code, IsSystem, Conditions, FormulaType and the text fields.
 */
using System;
using System.Collections.Generic;

namespace BelviFen.Entities.Payroll
{
    /// <summary>
    /// 公式实体
    /// </summary>
    [Serializable]
    public class Formula : IEquatable<Formula>
    {
        /// <summary>
        /// Each new instance starts with the current tick count as its code. The Code setter
        /// replaces it only with a nonzero value.
        /// </summary>
        private long code = DateTime.Now.Ticks;
        /// <summary>
        /// Fixed Code values that can be assigned instead of the tick-based default. The sixteen
        /// constants are distinct, and each is one greater than the one before it.
        /// </summary>
        public const Int64 DefaultBSCode = 2022072800;
        public const Int64 DefaultHRACode = 2022072801;
        public const Int64 DefaultDACode = 2022072802;
        public const Int64 DefaultConveyanceCode = 2022072803;
        public const Int64 DefaultOTSalaryCode = 2022072804;
        public const Int64 DefaultPFCompanyCode = 2022072805;
        public const Int64 DefaultPFEmployeeCode = 2022072806;
        public const Int64 DefaultESICCompanyCode = 2022072807;
        public const Int64 DefaultESICEmployeeCode = 2022072808;
        public const Int64 DefaultPT01Code = 2022072809;
        public const Int64 DefaultPT02Code = 2022072810;
        public const Int64 DefaultTDS01Code = 2022072811;
        public const Int64 DefaultTDS02Code = 2022072812;
        public const Int64 DefaultLOPCode = 2022072813;
        public const Int64 DefaultLOPLCode = 2022072814;
        public const Int64 DefaultLOSLCode = 2022072815;

        public virtual int Id
        {
            get;
            set;
        }

        public virtual string Name
        {
            get;
            set;
        }

        public virtual short PaymentType
        {
            get;
            set;
        }

        public String PaymentType_Text
        {
            get;
            set;
        }


        public virtual bool Enabled
        {
            get;
            set;
        }

        /// <summary>
        /// The false argument makes any use of this property a compiler warning, not an error. The
        /// value is still stored and still read.
        /// </summary>
        [Obsolete("Obsoleted", false)]
        public virtual short FormulaType
        {
            get;
            set;
        }

        /// <summary>
        /// 本条薪资指标表达式
        /// </summary>
        public virtual string FormulaExpression
        {
            get;
            set;
        }

        /// <summary>
        /// 备注
        /// </summary>
        public virtual string Remarks
        {
            get;
            set;
        }

        /// <summary>
        /// 是否系统公式
        /// </summary>
        public virtual bool IsSystem
        {
            get;
            set;
        }

        /// <summary>
        /// 公式编码，为0时保留原值
        /// </summary>
        public virtual long Code
        {
            // Returns the backing field, which holds the tick-count default until a nonzero value
            // is assigned.
            get { return code; }
            // Assigning 0 is a no-op, so a loaded record with code 0 keeps the tick-based value.
            // Assigning 5 stores 5.
            set { code = value == 0 ? code : value; }
        }

        /// <summary>
        /// 可采用该公式的月薪计算方式
        /// 0：计岗月薪
        /// 1：日薪*天数
        /// 2：时薪*时长
        /// 3：计件
        /// </summary>
        string salaryModes = "0;1;2;3";
        public virtual string SalaryModes
        {
            // Defaults to all four modes, "0;1;2;3", until a non-null value is set.
            get { return salaryModes; }
            // Null keeps the current string. An empty string is stored as given.
            set { salaryModes = value == null ? salaryModes : value; }
        }

        /// <summary>
        /// 计税方式(核减、增税)
        /// </summary>
        public virtual Enum_TaxMode TaxMode{get;set;}

        /// <summary>
        /// 薪资展示方式
        /// 0：不展示
        /// 1：应发项目，放到FormulaReduce中，并计入到税前工资总计中
        /// 2：扣发项目，放到FormulaReduce中，并计入到税前工资总计中
        /// 3：应发项目，不放到FormulaReduce中，但计入到税前工资总计中
        /// 4：扣发项目，不放到FormulaReduce中，但计入到税前工资总计中
        /// 5：应发项目，不放到FormulaReduce中，亦不计入到税前工资总计中
        /// 6：扣发项目，不放到FormulaReduce中，亦不计入到税前工资总计中
        /// </summary>
        public virtual short EarnFrom{get;set;}

        /// <summary>
        /// 备注
        /// </summary>
        public virtual string EarnFromRemark { get; set; }

        /// <summary>
        /// 展示形式
        /// 0:生成此次
        /// 1:扣发此次
        /// </summary>
        public virtual short DeductFrom{get;set;}

        /// <summary>
        /// 是否有效条件下才会核减
        /// Y:有效条件
        /// N:无效条件
        /// </summary>
        public virtual Boolean ValidWhen{get;set;}

        /// <summary>
        /// 由条件公式解析出的表达式列表
        /// </summary>
        private List<ExpressionLogical> Expressions
        {
            // Nothing is cached: each read parses Conditions again and returns a new list.
            // Changing the list therefore never changes Conditions.
            get
            {
                List<ExpressionLogical> exlist = new List<ExpressionLogical>();
                // A null Conditions is treated as empty, which gives an empty list rather than an
                // exception.
                string conditions = null == Conditions ? "" : Conditions;
                // Each '}' ends one condition, and empty pieces are dropped. For
                // "{A\==\1}||!{B\>\2}" the pieces are "{A\==\1}" and "||!{B\>\2}".
                foreach (string temp in conditions.Split("}".ToCharArray(), global::System.StringSplitOptions.RemoveEmptyEntries))//[0]}||, [1]}!||
                {
                    // Splits the joiner text from the comparison text. "||!{B\>\2}" gives "||!"
                    // and "B\>\2", and "{A\==\1}" gives "" and "A\==\1".
                    string[] all = temp.Split(new Char[] { '{' });//[0]||, [1]!||
                    // A piece without exactly one '{' is skipped without notice, so operands must
                    // not contain '{' or '}'.
                    if (all.Length == 2)
                    {
                        string leftbuild = all[0];// all[0]固有头条件    ||  ||!
                        // A single backslash separates operand, operator and operand, so "B\>\2"
                        // gives "B", ">" and "2".
                        string[] expressions = all[1].Split(new Char[] { '\\' });//开始时间\==\08:00或 加班时长\>\1
                        // Any other part count is skipped, so an operand that contains a backslash
                        // drops the whole condition.
                        if (expressions.Length == 3)
                        {
                            var left = expressions[0];
                            var mid = expressions[1];
                            var right = expressions[2];

                            // Equal is the fallback, so an unknown operator such as "=" or " == "
                            // is parsed as Equal.
                            Enum_ExpressionContions social = Enum_ExpressionContions.Equal;
                            // Matching is exact and case-sensitive, with no trimming.
                            switch (mid)
                            {
                                case "==":
                                    social = Enum_ExpressionContions.Equal;
                                    break;
                                case "!=":
                                    social = Enum_ExpressionContions.NotEqual;
                                    break;
                                case ">":
                                    social = Enum_ExpressionContions.GreaterThen;
                                    break;
                                case ">=":
                                    social = Enum_ExpressionContions.GreaterThenOrEqual;
                                    break;
                                case "<":
                                    social = Enum_ExpressionContions.LessThen;
                                    break;
                                case "<=":
                                    social = Enum_ExpressionContions.LessThenOrEqual;
                                    break;

                            }

                            // A joiner that starts with "||" gives Or, and anything else,
                            // including "", gives And. A trailing "!" adds Not, otherwise
                            // LeftCondition2 is null. So "||!" gives Or plus Not, and "" gives And
                            // with no Not.
                            exlist.Add(new ExpressionLogical() { ExpressionLeft = left, MidCondition = social, ExpressionRight = right, LeftCondition1 = leftbuild.StartsWith("||") ? Enum_ExpressionContions.Or : Enum_ExpressionContions.And, LeftCondition2 = leftbuild.EndsWith("!") ? Enum_ExpressionContions.Not : ((Enum_ExpressionContions?)null) });

                        }

                    }

                }
                // Entries keep the order in which they appear in Conditions.
                return exlist;
            }
        }

        /// <summary>
        /// 获取核减公式公式可扩展外部表达式
        /// </summary>
        /// <returns></returns>
        public List<ExpressionLogical> GetExpressions()
        {
            // Returns a newly parsed list on every call, so callers may change it freely.
            return this.Expressions;
        }

        /// <summary>
        /// 条件公式
        /// </summary>
        public virtual string Conditions{get;set;}

        /// <summary>
        /// Strings are compared with ordinal ==, and a null Name equals only another null Name.
        /// </summary>
        public bool Equals(Formula other)
        {
            // Conditions is not compared, so two formulas that differ only in their condition text
            // count as equal.
            if (other == null
                    || this.Id != other.Id
                    || this.Name != other.Name
                    || this.PaymentType != other.PaymentType
                    || this.Enabled != other.Enabled
                    || this.FormulaExpression != other.FormulaExpression
                    || this.SalaryModes != other.SalaryModes
                    || this.TaxMode != other.TaxMode
                    || this.EarnFrom != other.EarnFrom
                    || this.DeductFrom != other.DeductFrom
                    || this.ValidWhen != other.ValidWhen)
            {
                return false;
            }
            // Reached only when every listed field matches.
            return true;
        }
    }
}
