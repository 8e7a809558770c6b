// Message dialogs (missing from the first commit) that XtraMessageBoxHelper shows: FrmInformation
// (information or error, an OK button) and FrmConfirm (a question, Yes and No buttons).
using System.Drawing;
using System.Windows.Forms;

namespace BelviFen.UI.Base
{
    public class FrmInformation : FrmBase
    {
        protected PictureBox picIcon = new PictureBox();
        protected Label labMessage = new Label();
        protected FlowLayoutPanel panButtons = new FlowLayoutPanel();

        public FrmInformation(string caption, bool isError)
        {
            this.FormCaption = caption;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(380, 150);
            picIcon.Image = isError ? Properties.Resources.HintError : Properties.Resources.HintPic;
            picIcon.SizeMode = PictureBoxSizeMode.Zoom;
            picIcon.SetBounds(16, 20, 40, 40);
            labMessage.Name = "labMessage";
            labMessage.SetBounds(68, 16, 296, 80);
            labMessage.TextAlign = ContentAlignment.MiddleLeft;
            panButtons.FlowDirection = FlowDirection.RightToLeft;
            panButtons.Dock = DockStyle.Bottom;
            panButtons.Height = 44;
            panButtons.Padding = new Padding(8);
            this.Controls.Add(picIcon);
            this.Controls.Add(labMessage);
            this.Controls.Add(panButtons);
            AddButtons();
        }

        protected virtual void AddButtons()
        {
            Button ok = NewButton("btnOK", crm.GetString("OK", "OK"), DialogResult.OK);
            this.AcceptButton = ok;
            this.CancelButton = ok;
        }

        protected Button NewButton(string name, string text, DialogResult result)
        {
            Button btn = new Button { Name = name, Text = text, DialogResult = result, Width = 80 };
            panButtons.Controls.Add(btn);
            return btn;
        }

        public void SetInformation(string msg)
        {
            labMessage.Text = msg;
            // The box grows with a message that its label cannot hold.
            int grow = TextRenderer.MeasureText(msg ?? string.Empty, labMessage.Font, new Size(labMessage.Width, 0), TextFormatFlags.WordBreak).Height - labMessage.Height;
            if (grow > 0)
            {
                labMessage.Height += grow;
                this.ClientSize = new Size(this.ClientSize.Width, this.ClientSize.Height + grow);
            }
        }
    }

    public class FrmConfirm : FrmInformation
    {
        public FrmConfirm(string caption)
            : base(caption, false)
        {
            picIcon.Image = Properties.Resources.QuestionPic;
        }

        protected override void AddButtons()
        {
            // Added right to left: No stands at the right, Yes before it.
            this.CancelButton = NewButton("btnNo", crm.GetString("No", "No"), DialogResult.No);
            this.AcceptButton = NewButton("btnYes", crm.GetString("Yes", "Yes"), DialogResult.Yes);
        }
    }
}
