// The access-key dialog of CodeAuthorize (missing from the first commit), written from its caller:
// a form whose public txtBoxLicense holds the key the user types.
using System.Drawing;
using System.Windows.Forms;

namespace BelviFen.UI.Base
{
    public class frmCodeAuthorize : Form
    {
        public TextBox txtBoxLicense = new TextBox();

        public frmCodeAuthorize()
        {
            this.Text = "Access Key";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(360, 80);
            txtBoxLicense.SetBounds(12, 12, 336, 22);
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            ok.SetBounds(268, 44, 80, 26);
            this.AcceptButton = ok;
            this.Controls.Add(txtBoxLicense);
            this.Controls.Add(ok);
        }
    }
}
