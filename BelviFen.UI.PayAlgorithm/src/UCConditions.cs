/*
 * Stacks UCCondition rows into a complete logical expression. The designer row ucCondition_0 is
 * the permanent first row; rows added through any row's add button are appended to Controls, wired
 * to the same handlers and given the shared dictionary of Condition objects that SetText fills.
 * CheckContions numbers and places every row but the first after each add or delete. Expression
 * concatenates the rows' strings in Controls order, and operand edit requests from any row are
 * forwarded through OnEnrollExpression.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BelviFen.Entities.Payroll;


namespace BelviFen.UI.PayAlgorithm
{
    /// <summary>
    /// 逻辑表达式
    /// </summary>
    public partial class UCConditions : UserControl
    {
        /// <summary>
        /// Re-raised from any row with that row's text box as sender.
        /// </summary>
        public event EventHandler OnEnrollExpression;
        /// <summary>
        /// Builds one Condition per known sign that has text in dic; a later call (language switch)
        /// replaces the texts.
        /// </summary>
        public void SetText(Dictionary<Enum_ExpressionContions, string> dic)
        {
            // A null argument is treated as empty, which changes nothing.
            dic = dic ?? new Dictionary<Enum_ExpressionContions, string>();
            foreach (var item in ExpressionLogical.DicConditionSigns)
            {
                if (dic.ContainsKey(item.Key))
                {
                    // Only signs known to DicConditionSigns with a text in dic are set; other
                    // existing entries stay as they were.
                    this.dicConditions[item.Key] = new Condition() { Sign = item.Value, Text = dic[item.Key] };
                }
            }
            // Every current row reloads its lists from the shared dictionary, which also resets
            // its selections.
            foreach (Control item in this.Controls)
            {
                if (item is UCCondition)
                {
                    (item as UCCondition).SetConditions(this.dicConditions);
                }
            }
        }
        /// <summary>
        /// One dictionary instance shared by reference with every row.
        /// </summary>
        private Dictionary<Enum_ExpressionContions, Condition> dicConditions = new Dictionary<Enum_ExpressionContions, Condition>();

        #region 构造函数
        public UCConditions()
        {
            InitializeComponent();
        }
        
        #endregion

        #region 属性
        /// <summary>
        /// 由控件生成的当前完整表达式
        /// </summary>
        public string Expression
        {
            get
            {
                string str = "";
                // No separator is added between rows: rows giving X and Y yield XY.
                foreach (Control item in this.Controls)
                {
                    if (item is UCCondition)
                    {
                        str += (item as UCCondition).Expression;
                    }
                }
                return str;
            }
        }

        /// <summary>
        /// 根据一个公式集合,显示
        /// </summary>
        /// <param name="expressions"></param>
        public void SetExpressions(List<ExpressionLogical> expressions)
        {
            // Every row but ucCondition_0 is removed; with a null or empty list the first row
            // keeps whatever it showed before.
            this.Controls.Clear();
            this.Controls.Add(ucCondition_0);
            if (expressions == null || expressions.Count == 0)
            {
                return;
            }
            for (int i = 0; i < expressions.Count; i++)
            {
                if (i != 0)
                {
                    // The new row is appended, so Controls[i] is the row for expressions[i], with
                    // ucCondition_0 at position 0.
                    ucCondition_0_OnAddNew(this.ucCondition_0, null);
                }
                (this.Controls[i] as UCCondition).SetExpression(expressions[i]);
            }
        }


        #endregion

        #region 事件

        private void ucCondition_0_OnDeleteThis(object sender, EventArgs e)
        {
            // The first row cannot be removed; its delete request is ignored.
            if (sender != this.ucCondition_0)
            {
                this.Controls.Remove(sender as Control);
                this.CheckContions();
            }
        }
        //检查并重置表达式集合和排列
        private void CheckContions()
        {
            // Numbering starts at 1 because ucCondition_0 stays docked at the top as row 0.
            uint index = 1;
            foreach (Control item in this.Controls)
            {
                if (item is UCCondition)
                {
                    UCCondition c = item as UCCondition;
                    if (c != this.ucCondition_0)
                    {
                        c.Dock = DockStyle.None;
                        c.Index = index;
                        c.Left = 0;
                        // Rows stack one row height apart: with a first row of height 32 at top 0,
                        // index 2 is placed at 64.
                        c.Top = this.ucCondition_0.Top + (int)(this.ucCondition_0.Height * index);
                        index++;
                    }
                }
            }
        }
        private void ucCondition_0_OnAddNew(object sender, EventArgs e)
        {
            // A new row always goes to the end, whichever row asked for it.
            UCCondition c = new UCCondition();

            c.OnAddNew += new EventHandler(ucCondition_0_OnAddNew);
            c.OnDeleteThis += new EventHandler(ucCondition_0_OnDeleteThis);
            c.OnEnrollExpression += new EventHandler(C_OnEnrollExpression);
            // Passing the shared dictionary gives the new row the current texts, and later SetText
            // calls reach it too.
            c.SetConditions(this.dicConditions);
            this.Controls.Add(c);
            this.CheckContions();
        }
        void C_OnEnrollExpression(object sender, EventArgs e)
        {
            if (this.OnEnrollExpression != null)
            {
                this.OnEnrollExpression(sender, e);
            }
        }
        #endregion
    }

    /// <summary>
    /// 逻辑表达式
    /// </summary>
    public class Condition
    {
        public string Sign { get; set; }
        public string Text { get; set; }

        /// <summary>
        /// Combo boxes display Text, while Sign is what goes into the expression.
        /// </summary>
        public override string ToString()
        {
            return this.Text;
        }
    }
}
