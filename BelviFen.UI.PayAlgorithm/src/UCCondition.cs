/*
 * One row of a logical condition editor: three combo boxes for the connective, the negation and
 * the comparison, two read-only text boxes for the operands, and buttons that raise events for a
 * parent to handle. The combo items are Condition objects taken from the dictionary given to
 * SetConditions and sorted into the three lists by LoadConditions, which runs again at Load.
 * Expression reads the selected signs and operand texts back out as one string, and SetExpression
 * pushes an ExpressionLogical into the same controls. Adding rows, deleting rows and editing
 * operands are left to event subscribers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

using BelviFen.Entities.Payroll;

namespace BelviFen.UI.PayAlgorithm
{
    /// <summary>
    /// 逻辑表达式中的单个表达式 EXP1 AND EXP2 AND EXP3,EXP(x)就是个单独的单元
    /// </summary>
    public partial class UCCondition : UserControl
    {
        public UCCondition()
        {
            InitializeComponent();
        }

        #region 属性

        /// <summary>
        /// Position of this row among its siblings; 0 marks the first row.
        /// </summary>
        private uint index = 0;
        [Browsable(true)]
        [EditorBrowsable(EditorBrowsableState.Always)]
        public uint Index
        {
            get
            {
                return index;
            }
            set
            {
                this.index = value;
                // Row 0 hides its connective combo and delete button, so the first row can be
                // neither joined by And/Or nor removed; any other index shows both.
                this.comAndOr.Visible = this.btnDeleteThis.Visible = index != 0;
            }
        }

        /// <summary>
        /// 由控件生成的当前表达式
        /// </summary>
        public string Expression
        {
            get
            {
                // Each sign is read by casting the selected item to Condition, so this relies on
                // the items having been replaced by LoadConditions; an empty list leaves that sign
                // empty. The connective's sign is read even when row 0 hides the combo.
                string andOr = "";
                if (this.comAndOr.Properties.Items.Count > 0)
                {
                    andOr = (this.comAndOr.SelectedItem as Condition).Sign;
                }
                string isOrNot = "";
                if (this.comIsOrNot.Properties.Items.Count > 0)
                {
                    isOrNot = (this.comIsOrNot.SelectedItem as Condition).Sign;
                }
                string leftContion = this.txtExpressionLeft.Text;

                string midCondion = "";
                if (this.comMidCondition.Properties.Items.Count > 0)
                {
                    midCondion = (this.comMidCondition.SelectedItem as Condition).Sign;
                }

                string rightCondition = this.txtExpressionRight.Text;
                // The braces are literal and the parts are joined by backslashes; a blank operand
                // becomes 0. With signs A, N and M, left text x and an empty right text, the
                // result is AN{x\M\0}.
                return string.Format("{0}{1}{{{2}\\{3}\\{4}}}", andOr, isOrNot, string.IsNullOrWhiteSpace(leftContion) ? "0" : leftContion, midCondion, string.IsNullOrWhiteSpace(rightCondition) ? "0" : rightCondition);
            }
        }

        /// <summary>
        /// 根据一个已有的公式对象,显示
        /// </summary>
        /// <param name="expression"></param>
        public void SetExpression(ExpressionLogical expression)
        {
            // A null expression leaves every control as it is.
            if (expression == null)
            {
                return;
            }
            // Each nullable enum is mapped to its sign through ExpressionLogical.DicConditionSigns
            // and matched against the Sign of each loaded item; if no item matches, the combo
            // keeps its current selection.
            if (expression.LeftCondition1 != null)
            {
                foreach (var item in this.comAndOr.Properties.Items as ComboBoxItemCollection)
                {
                    if ((item as Condition).Sign == ExpressionLogical.DicConditionSigns[expression.LeftCondition1.Value])
                    {
                        this.comAndOr.SelectedItem = item;
                        break;
                    }
                }
            }
            if (expression.LeftCondition2 != null)
            {
                foreach (var item in this.comIsOrNot.Properties.Items as ComboBoxItemCollection)
                {
                    if ((item as Condition).Sign == ExpressionLogical.DicConditionSigns[expression.LeftCondition2.Value])
                    {
                        this.comIsOrNot.SelectedItem = item;
                        break;
                    }
                }
            }
            // Operand texts are copied as given, without the 0 substitution that Expression
            // applies.
            this.txtExpressionLeft.Text = expression.ExpressionLeft;
            if (expression.MidCondition != null)
            {
                foreach (var item in this.comMidCondition.Properties.Items as ComboBoxItemCollection)
                {
                    if ((item as Condition).Sign == ExpressionLogical.DicConditionSigns[expression.MidCondition.Value])
                    {
                        this.comMidCondition.SelectedItem = item;
                        break;
                    }
                }
            }
            this.txtExpressionRight.Text = expression.ExpressionRight;
        }

        /// <summary>
        /// Set only through SetConditions and null until then.
        /// </summary>
        private Dictionary<Enum_ExpressionContions, Condition> dicConditions;

        /// <summary>
        /// 读取由UCConditions设置的判断词
        /// </summary>
        public Dictionary<Enum_ExpressionContions, Condition> Conditions
        {
            get
            {
                // With nothing set, a fresh empty dictionary is returned on each read, so changes
                // made to it are not kept.
                return this.dicConditions ?? new Dictionary<Enum_ExpressionContions, Condition>();
            }
        }
        /// <summary>
        /// 设置判断词
        /// </summary>
        /// <param name="kvs"></param>
        public void SetConditions(Dictionary<Enum_ExpressionContions, Condition> kvs)
        {
            // The given dictionary is stored as is, and the lists are rebuilt from it at once.
            this.dicConditions = kvs;
            this.LoadConditions();
        }
        #endregion

        #region 方法
        //加载记号数据
        private void LoadConditions()
        {
            // Clearing first means each call replaces the lists entirely and drops any earlier
            // selection, including one made by SetExpression.
            this.comAndOr.Properties.Items.Clear();
            this.comIsOrNot.Properties.Items.Clear();
            this.comMidCondition.Properties.Items.Clear();

            // Items follow the order of ExpressionLogical.DicConditionSigns, and a sign with no
            // entry in Conditions is left out.
            foreach (var item in ExpressionLogical.DicConditionSigns)
            {
                if (this.Conditions.ContainsKey(item.Key))
                {
                    switch (item.Key)
                    {
                        case Enum_ExpressionContions.And:
                        case Enum_ExpressionContions.Or:
                            this.comAndOr.Properties.Items.Add(this.Conditions[item.Key]);
                            break;
                        case Enum_ExpressionContions.None:
                        case Enum_ExpressionContions.Not:
                            this.comIsOrNot.Properties.Items.Add(this.Conditions[item.Key]);
                            break;
                        case Enum_ExpressionContions.Equal:
                        case Enum_ExpressionContions.GreaterThenOrEqual:
                        case Enum_ExpressionContions.GreaterThen:
                        case Enum_ExpressionContions.LessThenOrEqual:
                        case Enum_ExpressionContions.LessThen:
                        case Enum_ExpressionContions.NotEqual:
                        // Any key other than And, Or, None and Not lands in the comparison combo.
                        default:
                            this.comMidCondition.Properties.Items.Add(this.Conditions[item.Key]);
                            break;
                    }
                }
            }
            // Each combo starts on its first item, or on none when its list is empty.
            this.comAndOr.SelectedIndex = this.comAndOr.Properties.Items.Count > 0 ? 0 : -1;
            this.comIsOrNot.SelectedIndex = this.comIsOrNot.Properties.Items.Count > 0 ? 0 : -1;
            this.comMidCondition.SelectedIndex = this.comMidCondition.Properties.Items.Count > 0 ? 0 : -1;
        }
        #endregion

        #region 事件

        private void UCCondition_Load(object sender, EventArgs e)
        {
            // Loading again here picks up conditions set before the control was created, and also
            // resets every selection to the first item.
            this.LoadConditions();
        }
        /// <summary>
        /// 删除本单元
        /// </summary>
        public event EventHandler OnDeleteThis;
        private void btnDeleteThis_Click(object sender, EventArgs e)
        {
            if (this.OnDeleteThis != null)
            {
                // Raised with this row as sender so the parent knows which row to remove.
                this.OnDeleteThis(this, e);
            }
        }
        /// <summary>
        /// 新建一个单元
        /// </summary>
        public event EventHandler OnAddNew;
        private void btnAddNew_Click(object sender, EventArgs e)
        {
            if (this.OnAddNew != null)
            {
                // Sender is this row; the parent decides where the new row goes.
                this.OnAddNew(this, e);
            }
        }
        /// <summary>
        /// 执行表达式
        /// </summary>
        public event EventHandler OnEnrollExpression;
        private void btnCalcLeft_Click(object sender, EventArgs e)
        {
            if (this.OnEnrollExpression != null)
            {
                // The sender is the left text box itself rather than this row, so a handler can
                // fill in that box.
                this.OnEnrollExpression(this.txtExpressionLeft, e);
            }
        }

        private void btnCalcRight_Click(object sender, EventArgs e)
        {
            if (this.OnEnrollExpression != null)
            {
                // Same as the left button, but with the right text box as sender.
                this.OnEnrollExpression(this.txtExpressionRight, e);
            }
        }


        #endregion
    }
}
