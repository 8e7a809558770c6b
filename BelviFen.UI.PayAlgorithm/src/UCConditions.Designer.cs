namespace BelviFen.UI.PayAlgorithm
{
    /// <summary>
    /// 逻辑表达式
    /// </summary>
    partial class UCConditions
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ucCondition_0 = new BelviFen.UI.PayAlgorithm.UCCondition();
            this.SuspendLayout();
            // 
            // ucCondition_0
            // 
            this.ucCondition_0.BackColor = System.Drawing.Color.Transparent;
            this.ucCondition_0.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucCondition_0.Index = ((uint)(0u));
            this.ucCondition_0.Location = new System.Drawing.Point(0, 0);
            this.ucCondition_0.Name = "ucCondition_0";
            this.ucCondition_0.Size = new System.Drawing.Size(585, 32);
            this.ucCondition_0.TabIndex = 1;
            this.ucCondition_0.OnDeleteThis += new System.EventHandler(this.ucCondition_0_OnDeleteThis);
            this.ucCondition_0.OnAddNew += new System.EventHandler(this.ucCondition_0_OnAddNew);
            this.ucCondition_0.OnEnrollExpression += new System.EventHandler(this.C_OnEnrollExpression);
            // 
            // UCConditions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ucCondition_0);
            this.Name = "UCConditions";
            this.Size = new System.Drawing.Size(585, 104);
            this.ResumeLayout(false);

        }

        #endregion
        private UCCondition ucCondition_0; 
    }
}
