// Wait dialog (missing from the first commit), written from its callers: it shows a message while
// a job runs on a worker thread and closes itself when the job ends.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace BelviFen.UI.Base
{
    public class FormWaiter : FrmBase
    {
        private Label labMessage = new Label();
        private ProgressBar progressBar = new ProgressBar();
        private bool marquee;

        /// <summary>
        /// marquee: true shows a running bar; false shows the percentage that the progress function
        /// of ShowDialog returns.
        /// </summary>
        public FormWaiter(bool marquee)
        {
            this.marquee = marquee;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.ControlBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.ClientSize = new Size(360, 90);
            labMessage.Name = "labMessage";
            labMessage.SetBounds(16, 12, 328, 36);
            progressBar.SetBounds(16, 54, 328, 20);
            progressBar.Style = marquee ? ProgressBarStyle.Marquee : ProgressBarStyle.Continuous;
            this.Controls.Add(labMessage);
            this.Controls.Add(progressBar);
        }

        public void SetMessage(string message)
        {
            labMessage.Text = message;
        }

        /// <summary>
        /// Runs work on a worker thread while the dialog shows, and returns work's result once it has
        /// ended; an exception in work is thrown again here.
        /// </summary>
        public bool ShowDialog(Func<bool> work, Func<int> progress)
        {
            bool result = false;
            Exception error = null;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                if (!marquee && progress != null)
                    progressBar.Value = Math.Max(0, Math.Min(100, progress()));
            };
            this.Shown += (s, e) =>
            {
                timer.Start();
                Thread thread = new Thread(() =>
                {
                    try
                    {
                        result = work();
                    }
                    catch (Exception ex)
                    {
                        error = ex;
                    }
                    this.BeginInvoke(new MethodInvoker(this.Close));
                });
                thread.IsBackground = true;
                thread.Start();
            };
            base.ShowDialog();
            timer.Dispose();
            if (error != null)
                throw error;
            return result;
        }
    }
}
