/*
 * Edits a formula as text in which variables are written as bracketed codes, offering the caller's
 * pay codes and formulas as the choices. The ShowDialog(payCodes, formulas) overload rebuilds the
 * variable collection and the list from both dictionaries, then shows the form modally.
 * Double-clicking a list entry inserts its bracketed code at the caret, and every text change
 * refreshes the label through the variable collection. OK accepts the formula only if
 * DynamicCompiler.VerifyExpression passes it against the current variable signs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace BelviFen.UI.PayAlgorithm
{
    /// <summary>
    /// 公式编辑对话框：考勤统计项 [item_code] 与公式 [Code] 作变量，插入到表达式中
    /// </summary>
    public class FormulaCalculator : Form
    {
        private readonly TextBox txtFormula = new TextBox();
        private readonly Label labText = new Label();
        private readonly ListBox lstVariables = new ListBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();
        /// <summary>
        /// Replaced on each ShowDialog(payCodes, formulas) call; the TextChanged handler and
        /// btnOK_Click read whatever instance is current, which is empty if the plain ShowDialog()
        /// is used.
        /// </summary>
        private DynamicCompiler.VariableCollection variables = new DynamicCompiler.VariableCollection();

        public FormulaCalculator()
        {
            this.Text = "Formula";
            this.Width = 520;
            this.Height = 360;
            this.StartPosition = FormStartPosition.CenterParent;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MinimizeBox = false;

            txtFormula.SetBounds(10, 10, 480, 24);
            txtFormula.Name = "txtFormula";
            txtFormula.TextChanged += (s, e) => labText.Text = variables.ToText(txtFormula.Text);
            labText.SetBounds(10, 40, 480, 36);
            lstVariables.SetBounds(10, 80, 480, 200);
            lstVariables.Name = "lstVariables";
            lstVariables.DoubleClick += lstVariables_DoubleClick;
            btnOK.SetBounds(330, 290, 75, 26);
            btnOK.Text = "OK";
            btnOK.Click += btnOK_Click;
            btnCancel.SetBounds(415, 290, 75, 26);
            btnCancel.Text = "Cancel";
            btnCancel.DialogResult = DialogResult.Cancel;
            this.Controls.AddRange(new Control[] { txtFormula, labText, lstVariables, btnOK, btnCancel });
            // Enter runs the validation in btnOK_Click, while Escape closes at once with
            // DialogResult.Cancel.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// 表达式（以变量记号 [code] 书写）
        /// </summary>
        public string DisplayFormula
        {
            // The getter trims, and the setter turns null into an empty string.
            get { return txtFormula.Text.Trim(); }
            set { txtFormula.Text = value ?? string.Empty; }
        }

        /// <summary>
        /// Null dictionaries count as empty, and pay codes are listed before formulas.
        /// </summary>
        public DialogResult ShowDialog(Dictionary<int, PC> payCodes, Dictionary<long, PC> formulas)
        {
            variables = new DynamicCompiler.VariableCollection();
            lstVariables.Items.Clear();
            IEnumerable<PC> all = (payCodes ?? new Dictionary<int, PC>()).Values.Concat((formulas ?? new Dictionary<long, PC>()).Values);
            foreach (PC pc in all)
            {
                // A code of 12 named Overtime gives the sign "[12]" and the text "[Overtime]".
                variables.Add(new DynamicCompiler.Variable() { sign = "[" + pc.code + "]", Text = "[" + pc.name + "]" });
                lstVariables.Items.Add(pc);
            }
            lstVariables.DisplayMember = "name";
            // Needed here because text set before this call was rendered with the previous
            // collection.
            labText.Text = variables.ToText(txtFormula.Text);
            return this.ShowDialog();
        }

        private void lstVariables_DoubleClick(object sender, EventArgs e)
        {
            PC pc = lstVariables.SelectedItem as PC;
            if (pc != null)
            {
                int at = txtFormula.SelectionStart;
                txtFormula.Text = txtFormula.Text.Insert(at, "[" + pc.code + "]");
                // Moves the caret past the inserted token, which is the code plus two brackets:
                // with at = 5 and code 123, the caret goes to 10.
                txtFormula.SelectionStart = at + pc.code.ToString().Length + 2;
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            int start, length;
            List<string> signs = new List<string>();
            foreach (DynamicCompiler.Variable v in variables)
            {
                signs.Add(v.sign);
            }
            // The start and length outputs are ignored; only pass or fail decides the result.
            if (!DynamicCompiler.VerifyExpression(DisplayFormula, out start, out length, signs))
            {
                MessageBox.Show(this, "Invalid formula", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            // Setting DialogResult closes the modal form; the invalid branch returns without it,
            // so the dialog stays open.
            this.DialogResult = DialogResult.OK;
        }
    }
}
