namespace BelviFen.UI.HR
{
    partial class DepartmentSelectForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DepartmentSelectForm));
            this.pnlGroupRight = new System.Windows.Forms.Panel();
            this.pnlGroupList = new System.Windows.Forms.Panel();
            this.pnlTreelist = new System.Windows.Forms.Panel();
            this.pnlGroupBtn = new System.Windows.Forms.Panel();
            this.pnlLine = new DevExpress.XtraEditors.PanelControl();
            this.btnCancel = new BelviFen.LorriNo.SimpleButton();
            this.btnConfirm = new BelviFen.LorriNo.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection();
            this.pnlGroupRight.SuspendLayout();
            this.pnlGroupList.SuspendLayout();
            this.pnlGroupBtn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlLine)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            this.SuspendLayout();
            // 
            // pnlGroupRight
            // 
            this.pnlGroupRight.Controls.Add(this.pnlGroupList);
            this.pnlGroupRight.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupRight.Location = new System.Drawing.Point(3, 33);
            this.pnlGroupRight.Name = "pnlGroupRight";
            this.pnlGroupRight.Size = new System.Drawing.Size(421, 389);
            this.pnlGroupRight.TabIndex = 13;
            // 
            // pnlGroupList
            // 
            this.pnlGroupList.Controls.Add(this.pnlTreelist);
            this.pnlGroupList.Controls.Add(this.pnlGroupBtn);
            this.pnlGroupList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlGroupList.Location = new System.Drawing.Point(0, 0);
            this.pnlGroupList.Name = "pnlGroupList";
            this.pnlGroupList.Size = new System.Drawing.Size(421, 389);
            this.pnlGroupList.TabIndex = 2;
            // 
            // pnlTreelist
            // 
            this.pnlTreelist.BackColor = System.Drawing.Color.White;
            this.pnlTreelist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlTreelist.Location = new System.Drawing.Point(0, 0);
            this.pnlTreelist.Name = "pnlTreelist";
            this.pnlTreelist.Size = new System.Drawing.Size(421, 347);
            this.pnlTreelist.TabIndex = 5;
            // 
            // pnlGroupBtn
            // 
            this.pnlGroupBtn.BackColor = System.Drawing.Color.WhiteSmoke;
            this.pnlGroupBtn.Controls.Add(this.pnlLine);
            this.pnlGroupBtn.Controls.Add(this.btnCancel);
            this.pnlGroupBtn.Controls.Add(this.btnConfirm);
            this.pnlGroupBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlGroupBtn.Location = new System.Drawing.Point(0, 347);
            this.pnlGroupBtn.Name = "pnlGroupBtn";
            this.pnlGroupBtn.Size = new System.Drawing.Size(421, 42);
            this.pnlGroupBtn.TabIndex = 6;
            // 
            // pnlLine
            // 
            this.pnlLine.Appearance.BackColor = System.Drawing.Color.LightGray;
            this.pnlLine.Appearance.Options.UseBackColor = true;
            this.pnlLine.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlLine.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLine.Location = new System.Drawing.Point(0, 0);
            this.pnlLine.Name = "pnlLine";
            this.pnlLine.Size = new System.Drawing.Size(421, 1);
            this.pnlLine.TabIndex = 3;
            // 
            // btnCancel
            // 
            this.btnCancel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.Appearance.Options.UseBackColor = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnCancel.Location = new System.Drawing.Point(218, 6);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 25);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // btnConfirm
            // 
            this.btnConfirm.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnConfirm.Appearance.Options.UseBackColor = true;
            this.btnConfirm.DialogResult = System.Windows.Forms.DialogResult.None;
            this.btnConfirm.Location = new System.Drawing.Point(97, 6);
            this.btnConfirm.Name = "btnConfirm";
            this.btnConfirm.Size = new System.Drawing.Size(75, 25);
            this.btnConfirm.TabIndex = 1;
            this.btnConfirm.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "barAdd_16.png");
            this.imageCollection1.Images.SetKeyName(1, "barCancel_16.png");
            this.imageCollection1.Images.SetKeyName(2, "barDelete_16.png");
            this.imageCollection1.Images.SetKeyName(3, "barSave_16.png");
            // 
            // DepartmentSelectForm
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 425);
            this.Controls.Add(this.pnlGroupRight);
            this.MinimumSize = new System.Drawing.Size(320, 425);
            this.Name = "DepartmentSelectForm";
            this.Text = "";
            this.Load += new System.EventHandler(this.DepartmentSelectForm_Load);
            this.Controls.SetChildIndex(this.pnlGroupRight, 0);
            this.pnlGroupRight.ResumeLayout(false);
            this.pnlGroupList.ResumeLayout(false);
            this.pnlGroupBtn.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pnlLine)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel pnlGroupRight;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private System.Windows.Forms.Panel pnlGroupList;
        private System.Windows.Forms.Panel pnlTreelist;
        private System.Windows.Forms.Panel pnlGroupBtn;
        private DevExpress.XtraEditors.PanelControl pnlLine;
        private BelviFen.LorriNo.SimpleButton btnCancel;
        private BelviFen.LorriNo.SimpleButton btnConfirm;
    }
}
