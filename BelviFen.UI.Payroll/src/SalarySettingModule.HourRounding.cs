/*
 * Keeps two groups of rounding ranges in ascending order: each change raises the Minimum of the
 * next NumericUpDown, and since WinForms lifts a control's Value to a new higher Minimum, that
 * raise can ripple down the chain. Lowering a value never lowers later minimums. Each check box
 * enables its panel of ranges only while checked.
 */
using System;
using System.Windows.Forms;

namespace BelviFen.UI.Payroll
{
    public partial class SalarySettingModule : BelviFen.UI.Base.ModuleBase
    {
        private void numTo11_ValueChanged(object sender, EventArgs e)
        {
            numFrom12.Minimum = numTo11.Value;
        }

        private void numFrom12_ValueChanged(object sender, EventArgs e)
        {
            // The added 0.1 keeps a range's end strictly above its start; for example, From12 at
            // 2.0 forces To12 to at least 2.1.
            numTo12.Minimum = numFrom12.Value + (decimal)0.1;
        }

        private void numTo12_ValueChanged(object sender, EventArgs e)
        {
            // A range may start exactly where the previous one ends, so nothing is added here.
            numFrom13.Minimum = numTo12.Value;
        }

        private void numFrom13_ValueChanged(object sender, EventArgs e)
        {
            numTo13.Minimum = numFrom13.Value + (decimal)0.1;
        }

        private void chkRoundHour_CheckedChanged(object sender, EventArgs e)
        {
            panRoundHour.Enabled = chkBoxRoundHour.Checked;
        }

        private void numFrom21_ValueChanged(object sender, EventArgs e)
        {
            // Unlike the other ranges, this first one may end at its own start value.
            numTo21.Minimum = numFrom21.Value;
        }

        private void numTo21_ValueChanged(object sender, EventArgs e)
        {
            numFrom22.Minimum = numTo21.Value;
        }

        private void numFrom22_ValueChanged(object sender, EventArgs e)
        {
            numTo22.Minimum = numFrom22.Value + (decimal)0.1;
        }

        private void numTo22_ValueChanged(object sender, EventArgs e)
        {
            numFrom23.Minimum = numTo22.Value;
        }

        private void numFrom23_ValueChanged(object sender, EventArgs e)
        {
            numTo23.Minimum = numFrom23.Value + (decimal)0.1;
        }

        private void chkBoxRoundHourly_CheckedChanged(object sender, EventArgs e)
        {
            panRoundHourly.Enabled = chkBoxRoundHourly.Checked;
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is released only on an explicit dispose, before the base
            // class runs its own cleanup.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
