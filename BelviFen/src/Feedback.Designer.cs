namespace BelviFen
{
    partial class Feedback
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
            this.components = new System.ComponentModel.Container();
            this.labFeedback2 = new System.Windows.Forms.Label();
            this.cmbSubject1 = new System.Windows.Forms.ComboBox();
            this.cmbSubject2 = new System.Windows.Forms.ComboBox();
            this.txtBody1 = new System.Windows.Forms.TextBox();
            this.labFeedback3 = new System.Windows.Forms.Label();
            this.txtDocument = new System.Windows.Forms.TextBox();
            this.btnSendFeedback = new BelviFen.LorriNo.SimpleButton();
            this.labContacts = new System.Windows.Forms.Label();
            this.txtBoxContacts = new System.Windows.Forms.TextBox();
            this.comCountry = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labCountry = new DevExpress.XtraEditors.LabelControl();
            this.textBoxName = new System.Windows.Forms.TextBox();
            this.labName = new System.Windows.Forms.Label();
            this.pbAtt = new System.Windows.Forms.PictureBox();
            this.pbLogo = new System.Windows.Forms.PictureBox();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.labEmail = new System.Windows.Forms.Label();
            this.txtBoxEmail = new System.Windows.Forms.MaskedTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.comCountry.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAtt)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // labFeedback2
            // 
            this.labFeedback2.AutoSize = true;
            this.labFeedback2.Location = new System.Drawing.Point(350, 70);
            this.labFeedback2.Name = "labFeedback2";
            this.labFeedback2.Size = new System.Drawing.Size(309, 14);
            this.labFeedback2.TabIndex = 12;
            this.labFeedback2.Text = "Please select the feedback type and feedback module:";
            // 
            // cmbSubject1
            // 
            this.cmbSubject1.BackColor = System.Drawing.Color.White;
            this.cmbSubject1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubject1.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSubject1.ForeColor = System.Drawing.Color.Black;
            this.cmbSubject1.FormattingEnabled = true;
            this.cmbSubject1.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cmbSubject1.Location = new System.Drawing.Point(1, 1);
            this.cmbSubject1.Name = "cmbSubject1";
            this.cmbSubject1.Size = new System.Drawing.Size(130, 22);
            this.cmbSubject1.TabIndex = 13;
            // 
            // cmbSubject2
            // 
            this.cmbSubject2.BackColor = System.Drawing.Color.White;
            this.cmbSubject2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbSubject2.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.cmbSubject2.ForeColor = System.Drawing.Color.Black;
            this.cmbSubject2.FormattingEnabled = true;
            this.cmbSubject2.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4"});
            this.cmbSubject2.Location = new System.Drawing.Point(1, 1);
            this.cmbSubject2.Name = "cmbSubject2";
            this.cmbSubject2.Size = new System.Drawing.Size(130, 22);
            this.cmbSubject2.TabIndex = 14;
            // 
            // txtBody1
            // 
            this.txtBody1.Location = new System.Drawing.Point(350, 142);
            this.txtBody1.Multiline = true;
            this.txtBody1.Name = "txtBody1";
            this.txtBody1.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtBody1.Size = new System.Drawing.Size(300, 159);
            this.txtBody1.TabIndex = 15;
            // 
            // labFeedback3
            // 
            this.labFeedback3.AutoSize = true;
            this.labFeedback3.Location = new System.Drawing.Point(350, 122);
            this.labFeedback3.Name = "labFeedback3";
            this.labFeedback3.Size = new System.Drawing.Size(57, 14);
            this.labFeedback3.TabIndex = 16;
            this.labFeedback3.Text = "feedback";
            // 
            // txtDocument
            // 
            this.txtDocument.Location = new System.Drawing.Point(65, 279);
            this.txtDocument.Name = "txtDocument";
            this.txtDocument.ReadOnly = true;
            this.txtDocument.Size = new System.Drawing.Size(260, 22);
            this.txtDocument.TabIndex = 18;
            // 
            // btnSendFeedback
            // 
            this.btnSendFeedback.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.btnSendFeedback.Appearance.Options.UseBackColor = true;
            this.btnSendFeedback.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.btnSendFeedback.Location = new System.Drawing.Point(584, 421);
            this.btnSendFeedback.Name = "btnSendFeedback";
            this.btnSendFeedback.Size = new System.Drawing.Size(60, 25);
            this.btnSendFeedback.TabIndex = 25;
            this.btnSendFeedback.Click += new System.EventHandler(this.btnSendFeedback_Click);
            // 
            // labContacts
            // 
            this.labContacts.AutoSize = true;
            this.labContacts.Location = new System.Drawing.Point(25, 173);
            this.labContacts.Name = "labContacts";
            this.labContacts.Size = new System.Drawing.Size(49, 14);
            this.labContacts.TabIndex = 27;
            this.labContacts.Text = "contact";
            // 
            // txtBoxContacts
            // 
            this.txtBoxContacts.Location = new System.Drawing.Point(25, 193);
            this.txtBoxContacts.Name = "txtBoxContacts";
            this.txtBoxContacts.Size = new System.Drawing.Size(300, 22);
            this.txtBoxContacts.TabIndex = 28;
            // 
            // comCountry
            // 
            this.comCountry.Location = new System.Drawing.Point(25, 142);
            this.comCountry.Name = "comCountry";
            this.comCountry.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(245)))), ((int)(((byte)(240)))));
            this.comCountry.Properties.Appearance.Options.UseBackColor = true;
            this.comCountry.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comCountry.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comCountry.Size = new System.Drawing.Size(300, 20);
            this.comCountry.TabIndex = 29;
            // 
            // labCountry
            // 
            this.labCountry.Location = new System.Drawing.Point(25, 122);
            this.labCountry.Name = "labCountry";
            this.labCountry.Size = new System.Drawing.Size(42, 14);
            this.labCountry.TabIndex = 30;
            this.labCountry.Text = "country";
            // 
            // textBoxName
            // 
            this.textBoxName.Location = new System.Drawing.Point(25, 90);
            this.textBoxName.Name = "textBoxName";
            this.textBoxName.Size = new System.Drawing.Size(300, 22);
            this.textBoxName.TabIndex = 33;
            // 
            // labName
            // 
            this.labName.AutoSize = true;
            this.labName.Location = new System.Drawing.Point(25, 70);
            this.labName.Name = "labName";
            this.labName.Size = new System.Drawing.Size(37, 14);
            this.labName.TabIndex = 34;
            this.labName.Text = "name";
            // 
            // pbAtt
            // 
            this.pbAtt.Image = global::BelviFen.Properties.Resources.att_green;
            this.pbAtt.Location = new System.Drawing.Point(25, 276);
            this.pbAtt.Name = "pbAtt";
            this.pbAtt.Size = new System.Drawing.Size(30, 30);
            this.pbAtt.TabIndex = 38;
            this.pbAtt.TabStop = false;
            this.pbAtt.Click += new System.EventHandler(this.pbAtt_Click);
            this.pbAtt.MouseEnter += new System.EventHandler(this.pbAtt_MouseEnter);
            this.pbAtt.MouseLeave += new System.EventHandler(this.pbAtt_MouseLeave);
            // 
            // pbLogo
            // 
            this.pbLogo.Image = global::BelviFen.Properties.Resources.LogoAbout;
            this.pbLogo.Location = new System.Drawing.Point(145, 331);
            this.pbLogo.Name = "pbLogo";
            this.pbLogo.Size = new System.Drawing.Size(396, 57);
            this.pbLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbLogo.TabIndex = 39;
            this.pbLogo.TabStop = false;
            // 
            // linkLabel1
            // 
            this.linkLabel1.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(122)))), ((int)(((byte)(193)))), ((int)(((byte)(67)))));
            this.linkLabel1.Location = new System.Drawing.Point(145, 429);
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.Size = new System.Drawing.Size(396, 18);
            this.linkLabel1.TabIndex = 40;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = "http://www.vendor.example";
            this.linkLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.panel1.Controls.Add(this.cmbSubject1);
            this.panel1.Location = new System.Drawing.Point(350, 90);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(132, 24);
            this.panel1.TabIndex = 41;
            // 
            // panel2
            // 
            this.panel2.BackColor = System.Drawing.SystemColors.WindowFrame;
            this.panel2.Controls.Add(this.cmbSubject2);
            this.panel2.Location = new System.Drawing.Point(515, 90);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(132, 24);
            this.panel2.TabIndex = 42;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(145, 391);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(396, 38);
            this.label1.TabIndex = 43;
            this.label1.Text = "Example Business Park, No. 1, Sample Road, Sample Town, Sample City";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // labEmail
            // 
            this.labEmail.AutoSize = true;
            this.labEmail.Location = new System.Drawing.Point(25, 225);
            this.labEmail.Name = "labEmail";
            this.labEmail.Size = new System.Drawing.Size(34, 14);
            this.labEmail.TabIndex = 44;
            this.labEmail.Text = "email";
            // 
            // txtBoxEmail
            // 
            this.txtBoxEmail.Culture = new System.Globalization.CultureInfo("en-US");
            this.txtBoxEmail.ImeMode = System.Windows.Forms.ImeMode.On;
            this.txtBoxEmail.Location = new System.Drawing.Point(25, 245);
            this.txtBoxEmail.Name = "txtBoxEmail";
            this.txtBoxEmail.Size = new System.Drawing.Size(300, 22);
            this.txtBoxEmail.TabIndex = 45;
            // 
            // Feedback
            // 
            this.Appearance.BackColor = System.Drawing.SystemColors.ControlLightLight;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(679, 470);
            this.Controls.Add(this.labEmail);
            this.Controls.Add(this.txtBoxEmail);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.pbAtt);
            this.Controls.Add(this.labName);
            this.Controls.Add(this.comCountry);
            this.Controls.Add(this.labCountry);
            this.Controls.Add(this.labContacts);
            this.Controls.Add(this.btnSendFeedback);
            this.Controls.Add(this.labFeedback2);
            this.Controls.Add(this.txtBoxContacts);
            this.Controls.Add(this.labFeedback3);
            this.Controls.Add(this.txtDocument);
            this.Controls.Add(this.textBoxName);
            this.Controls.Add(this.pbLogo);
            this.Controls.Add(this.txtBody1);
            this.Name = "Feedback";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "";
            this.Load += new System.EventHandler(this.Feedback_Load);
            this.Controls.SetChildIndex(this.txtBody1, 0);
            this.Controls.SetChildIndex(this.pbLogo, 0);
            this.Controls.SetChildIndex(this.textBoxName, 0);
            this.Controls.SetChildIndex(this.txtDocument, 0);
            this.Controls.SetChildIndex(this.labFeedback3, 0);
            this.Controls.SetChildIndex(this.txtBoxContacts, 0);
            this.Controls.SetChildIndex(this.labFeedback2, 0);
            this.Controls.SetChildIndex(this.btnSendFeedback, 0);
            this.Controls.SetChildIndex(this.labContacts, 0);
            this.Controls.SetChildIndex(this.labCountry, 0);
            this.Controls.SetChildIndex(this.comCountry, 0);
            this.Controls.SetChildIndex(this.labName, 0);
            this.Controls.SetChildIndex(this.pbAtt, 0);
            this.Controls.SetChildIndex(this.linkLabel1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.txtBoxEmail, 0);
            this.Controls.SetChildIndex(this.labEmail, 0);
            ((System.ComponentModel.ISupportInitialize)(this.comCountry.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbAtt)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label labFeedback2;
        private System.Windows.Forms.ComboBox cmbSubject1;
        private System.Windows.Forms.ComboBox cmbSubject2;
        private System.Windows.Forms.TextBox txtBody1;
        private System.Windows.Forms.Label labFeedback3;
        private System.Windows.Forms.TextBox txtDocument;
        private BelviFen.LorriNo.SimpleButton btnSendFeedback;
        private System.Windows.Forms.Label labContacts;
        private System.Windows.Forms.TextBox txtBoxContacts;
        private DevExpress.XtraEditors.ComboBoxEdit comCountry;
        private DevExpress.XtraEditors.LabelControl labCountry;
        private System.Windows.Forms.TextBox textBoxName;
        private System.Windows.Forms.PictureBox pbAtt;
        protected internal System.Windows.Forms.Label labName;
        private System.Windows.Forms.PictureBox pbLogo;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label labEmail;
        private System.Windows.Forms.MaskedTextBox txtBoxEmail;
    }
}
