/*
 * Builds boolean expression text in which each instance is one parenthesised comparison led by a
 * joining sign. ToString fills the operands with the numbers LeftResult and RightResult, and
 * ToStringEx fills them with the text in ExpressionLeft and ExpressionRight. Combine and CombineEx
 * join a list of pieces in order and strip the leading '&' characters. All operator text comes
 * from the shared static DicConditionSigns table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BelviFen.Entities.Payroll
{
    public class ExpressionLogical
    {
        public ExpressionLogical()
        { }

        /// <summary>
        /// Passes non-nullable enums into the nullable condition properties, so instances built
        /// here never take the null branches; the parameterless constructor leaves all three
        /// conditions null.
        /// </summary>
        public ExpressionLogical(Enum_ExpressionContions lefCon1, Enum_ExpressionContions lefCon2, string leftExp, Enum_ExpressionContions midCon, string rightExp)
        {
            LeftCondition1 = lefCon1;
            LeftCondition2 = lefCon2;
            MidCondition = midCon;
            ExpressionLeft = leftExp;
            ExpressionRight = rightExp;
        }

        public Enum_ExpressionContions? LeftCondition1 { get; set; }

        public Enum_ExpressionContions? LeftCondition2 { get; set; }

        public string ExpressionLeft { get; set; }

        public Enum_ExpressionContions? MidCondition { get; set; }

        public string ExpressionRight { get; set; }

        /// <summary>
        /// Fallback joining sign for LeftSign, and also the character set ('&amp;') that Combine
        /// and CombineEx trim from the front.
        /// </summary>
        private static string defLeft = "&&";

        private string LeftSign
        {
            get
            {
                string sLeft = "";

                // Only Not adds a negation, so null or any other value adds nothing; for example,
                // Or with Not gives "||!".
                string nowLeft2 = LeftCondition2 == Enum_ExpressionContions.Not ? "!" : "";

                switch (LeftCondition1)
                {
                    case Enum_ExpressionContions.Or:
                    case Enum_ExpressionContions.And:
                        sLeft = DicConditionSigns[LeftCondition1.Value];
                        break;
                    // A null LeftCondition1, None, Not or a comparison value all fall back to
                    // "&&".
                    default:
                        sLeft = defLeft;
                        break;
                }

                return sLeft + nowLeft2;
            }
        }

        public double LeftResult { get; set; }

        private string MidSign
        {
            get
            {
                string sMid = "";
                switch (MidCondition)
                {
                    case Enum_ExpressionContions.Equal:
                    case Enum_ExpressionContions.NotEqual:
                    case Enum_ExpressionContions.GreaterThen:
                    case Enum_ExpressionContions.GreaterThenOrEqual:
                    case Enum_ExpressionContions.LessThen:
                    case Enum_ExpressionContions.LessThenOrEqual:
                        sMid = DicConditionSigns[MidCondition.Value];
                        break;
                    // A null or non-comparison MidCondition renders as "==" rather than looking up
                    // an operator it has no use for.
                    default:
                        sMid = DicConditionSigns[Enum_ExpressionContions.Equal];
                        break;
                }
                return sMid;
            }
        }

        public double RightResult { get; set; }

        public readonly static Dictionary<Enum_ExpressionContions, string> DicConditionSigns = new Dictionary<Enum_ExpressionContions, string>()
        {
            {Enum_ExpressionContions.None,""},
            {Enum_ExpressionContions.Not,"!"},
            {Enum_ExpressionContions.And,"&&"},
            {Enum_ExpressionContions.Or,"||"},

            {Enum_ExpressionContions.Equal,"=="},
            {Enum_ExpressionContions.NotEqual,"!="},
            {Enum_ExpressionContions.LessThen,"<"},
            {Enum_ExpressionContions.LessThenOrEqual,"<="},
            {Enum_ExpressionContions.GreaterThen,">"},
            {Enum_ExpressionContions.GreaterThenOrEqual,">="}
        };

        public override string ToString()
        {
            return string.Format("{0}({1}{2}{3})",LeftSign, LeftResult, MidSign, RightResult);
        }

        public string ToStringEx()
        {
            return string.Format("{0}({1}{2}{3})", LeftSign, ExpressionLeft, MidSign, ExpressionRight);
        } 

        /// <summary>
        /// Example: pieces (no join, 5, GreaterThen, 3) and (Or, Not, 1, Equal, 2) give
        /// "&amp;&amp;(5&gt;3)||!(1==2)", which is trimmed to "(5&gt;3)||!(1==2)". A null or empty
        /// list yields the text "false".
        /// </summary>
        public static string Combine(List<ExpressionLogical> expressions)
        {
            if (expressions == null || expressions.Count == 0)
                return "false";

            var exp = new StringBuilder();

            foreach (var item in expressions)
            {
                exp.Append(item.ToString());
            }

            // TrimStart removes the whole run of leading '&' characters, so a first piece joined
            // with "||" keeps its sign.
            return exp.ToString().TrimStart(defLeft.ToCharArray());
        }

      

        /// <summary>
        /// Joins and trims like Combine, but uses ToStringEx, so the operands are the expression
        /// text and not the computed numbers.
        /// </summary>
        public static string CombineEx(List<ExpressionLogical> expressions)
        {
            if (expressions == null || expressions.Count == 0)
                return "false";

            var exp = new StringBuilder();

            foreach (var item in expressions)
            {
                exp.Append(item.ToStringEx());
            }

            return exp.ToString().TrimStart(defLeft.ToCharArray());
        }  
    }
}
