// The webcam window of the employee editor (missing from the first commit, written from its
// caller): it shows the camera's picture, Capture holds the current frame, and OK hands it back
// as CaptureImage. The camera is a device (see stubs/Webcam).
using System;
using System.Drawing;
using System.Windows.Forms;
using BelviFen.UI.Base;
using Webcam;

namespace BelviFen.UI.HR
{
    public class FormCapture : FrmBase
    {
        private Camera camera;

        /// <summary>The frame taken with Capture; null until then.</summary>
        public Image CaptureImage { get; private set; }

        public FormCapture()
        {
            InitializeComponent();
            FormCaption = crm.GetString("FormCapture", "Camera");
            btnCapture.Text = crm.GetString("Capture", "Capture");
            btnOK.Text = crm.GetString("OK", "OK");
            btnCancel.Text = crm.GetString("Cancel", "Cancel");
        }

        private void FormCapture_Load(object sender, EventArgs e)
        {
            camera = Camera.Open();
            if (camera == null)
            {
                XtraMessageBoxHelper.Error(crm.GetString("CameraNotFound", "No camera found"), this);
                // Setting DialogResult closes the modal dialog; the timer is never started, so
                // Tick never runs against a null camera.
                DialogResult = DialogResult.Cancel;
                return;
            }
            timerFrame.Start();
        }

        private void timerFrame_Tick(object sender, EventArgs e)
        {
            Image old = picPreview.Image;
            // The new frame goes in before the old one is disposed, so the picture box never
            // paints a disposed image.
            picPreview.Image = camera.GetFrame();
            // Each tick replaces the shown frame; the old one is disposed unless it is the
            // captured frame, which CaptureImage still hands back to the caller.
            if (old != null && old != CaptureImage)
            {
                old.Dispose();
            }
        }

        private void btnCapture_Click(object sender, EventArgs e)
        {
            if (camera == null)
            {
                return;
            }
            // The live picture stops on the frame taken; Capture again takes a new one.
            timerFrame.Stop();
            CaptureImage = camera.GetFrame();
            picPreview.Image = CaptureImage;
            // OK starts disabled, so the dialog can only return OK once CaptureImage holds a
            // frame.
            btnOK.Enabled = true;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
        }

        private void FormCapture_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stopping the timer first means no later Tick reads a disposed camera.
            timerFrame.Stop();
            if (camera != null)
            {
                camera.Dispose();
            }
        }

        #region Designer
        private System.ComponentModel.IContainer components;
        private PictureBox picPreview;
        private Timer timerFrame;
        private BelviFen.LorriNo.SimpleButton btnCapture;
        private BelviFen.LorriNo.SimpleButton btnOK;
        private BelviFen.LorriNo.SimpleButton btnCancel;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.picPreview = new PictureBox();
            this.timerFrame = new Timer(this.components);
            this.btnCapture = new BelviFen.LorriNo.SimpleButton();
            this.btnOK = new BelviFen.LorriNo.SimpleButton();
            this.btnCancel = new BelviFen.LorriNo.SimpleButton();
            this.SuspendLayout();
            this.picPreview.Location = new Point(10, 10);
            this.picPreview.Name = "picPreview";
            this.picPreview.Size = new Size(320, 240);
            this.picPreview.SizeMode = PictureBoxSizeMode.Zoom;
            this.timerFrame.Interval = 100;
            this.timerFrame.Tick += new EventHandler(this.timerFrame_Tick);
            this.btnCapture.Location = new Point(10, 260);
            this.btnCapture.Name = "btnCapture";
            this.btnCapture.Size = new Size(90, 25);
            this.btnCapture.Click += new EventHandler(this.btnCapture_Click);
            this.btnOK.Enabled = false;
            this.btnOK.Location = new Point(160, 260);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(80, 25);
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(250, 260);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(80, 25);
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(340, 295);
            this.Controls.Add(this.picPreview);
            this.Controls.Add(this.btnCapture);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCapture";
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(this.FormCapture_Load);
            this.FormClosed += new FormClosedEventHandler(this.FormCapture_FormClosed);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
