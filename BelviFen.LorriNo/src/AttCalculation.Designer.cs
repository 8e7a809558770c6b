namespace BelviFen.LorriNo
{
    partial class AttCalculation
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region 组件设计器生成的代码

        private void InitializeComponent()
        {
            this.pan_title = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.lab_title = new System.Windows.Forms.Label();
            this.pan_right = new System.Windows.Forms.Panel();
            this.pan_report = new System.Windows.Forms.Panel();
            this.pan_series = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.xtraScrollableControl1 = new DevExpress.XtraEditors.XtraScrollableControl();
            this.pan_department = new DevExpress.XtraEditors.PanelControl();
            this.pan_title.SuspendLayout();
            this.pan_right.SuspendLayout();
            this.panel1.SuspendLayout();
            this.xtraScrollableControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pan_department)).BeginInit();
            this.SuspendLayout();
            // 
            // pan_title
            // 
            this.pan_title.Controls.Add(this.label1);
            this.pan_title.Controls.Add(this.lab_title);
            this.pan_title.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan_title.Location = new System.Drawing.Point(0, 0);
            this.pan_title.Name = "pan_title";
            this.pan_title.Size = new System.Drawing.Size(1000, 70);
            this.pan_title.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 53);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 14);
            this.label1.TabIndex = 2;
            // 
            // lab_title
            // 
            this.lab_title.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.lab_title.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lab_title.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lab_title.Location = new System.Drawing.Point(0, 0);
            this.lab_title.Name = "lab_title";
            this.lab_title.Size = new System.Drawing.Size(1000, 70);
            this.lab_title.TabIndex = 0;
            this.lab_title.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pan_right
            // 
            this.pan_right.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.pan_right.Controls.Add(this.pan_report);
            this.pan_right.Controls.Add(this.pan_series);
            this.pan_right.Controls.Add(this.panel1);
            this.pan_right.Dock = System.Windows.Forms.DockStyle.Right;
            this.pan_right.Location = new System.Drawing.Point(650, 70);
            this.pan_right.Name = "pan_right";
            this.pan_right.Size = new System.Drawing.Size(350, 560);
            this.pan_right.TabIndex = 1;
            // 
            // pan_report
            // 
            this.pan_report.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.pan_report.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan_report.Location = new System.Drawing.Point(0, 379);
            this.pan_report.Name = "pan_report";
            this.pan_report.Size = new System.Drawing.Size(350, 181);
            this.pan_report.TabIndex = 10;
            // 
            // pan_series
            // 
            this.pan_series.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.pan_series.Dock = System.Windows.Forms.DockStyle.Top;
            this.pan_series.Location = new System.Drawing.Point(0, 35);
            this.pan_series.Name = "pan_series";
            this.pan_series.Size = new System.Drawing.Size(350, 344);
            this.pan_series.TabIndex = 9;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(350, 35);
            this.panel1.TabIndex = 8;
            // 
            // btnPrint
            // 
            this.btnPrint.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPrint.BackColor = System.Drawing.Color.White;
            this.btnPrint.Image = global::BelviFen.LorriNo.Properties.Resources.print;
            this.btnPrint.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnPrint.Location = new System.Drawing.Point(165, 3);
            this.btnPrint.Margin = new System.Windows.Forms.Padding(5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(100, 28);
            this.btnPrint.TabIndex = 3;
            this.btnPrint.Text = "Print  ";
            this.btnPrint.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExport.BackColor = System.Drawing.Color.White;
            this.btnExport.Image = global::BelviFen.LorriNo.Properties.Resources.barbtnExport_1;
            this.btnExport.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnExport.Location = new System.Drawing.Point(52, 3);
            this.btnExport.Margin = new System.Windows.Forms.Padding(5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(100, 28);
            this.btnExport.TabIndex = 2;
            this.btnExport.Text = "Export";
            this.btnExport.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnExport.UseVisualStyleBackColor = false;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // xtraScrollableControl1
            // 
            this.xtraScrollableControl1.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.xtraScrollableControl1.Appearance.Options.UseBackColor = true;
            this.xtraScrollableControl1.Controls.Add(this.pan_department);
            this.xtraScrollableControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.xtraScrollableControl1.Location = new System.Drawing.Point(0, 70);
            this.xtraScrollableControl1.Name = "xtraScrollableControl1";
            this.xtraScrollableControl1.Size = new System.Drawing.Size(650, 560);
            this.xtraScrollableControl1.TabIndex = 2;
            // 
            // pan_department
            // 
            this.pan_department.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pan_department.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.pan_department.Appearance.Options.UseBackColor = true;
            this.pan_department.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pan_department.Location = new System.Drawing.Point(20, 16);
            this.pan_department.Name = "pan_department";
            this.pan_department.Size = new System.Drawing.Size(604, 530);
            this.pan_department.TabIndex = 1;
            this.pan_department.SizeChanged += new System.EventHandler(this.pan_department_SizeChanged);
            // 
            // AttCalculation
            // 
            this.Appearance.BackColor = System.Drawing.Color.FromArgb(243, 245, 240);
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.xtraScrollableControl1);
            this.Controls.Add(this.pan_right);
            this.Controls.Add(this.pan_title);
            this.DoubleBuffered = true;
            this.Name = "AttCalculation";
            this.Size = new System.Drawing.Size(1000, 630);
            this.Load += new System.EventHandler(this.AttCalculation_Load);
            this.pan_title.ResumeLayout(false);
            this.pan_title.PerformLayout();
            this.pan_right.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.xtraScrollableControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pan_department)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pan_title;
        private System.Windows.Forms.Panel pan_right;
        private System.Windows.Forms.Label lab_title;
        private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControl1;
        private DevExpress.XtraEditors.PanelControl pan_department;
        private System.Windows.Forms.Panel pan_report;
        private System.Windows.Forms.Panel pan_series;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Label label1;
    }
}
