/*
 * Shows progress of a loop run on the window thread, with a bar and two lines of text. The caller
 * sets the range and messages, then calls StepProgress once per item. The first call shows the
 * form; each call advances the bar by one step and processes pending window messages.
 */
using System.Drawing;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Okno postępu; pokazuje się samo przy pierwszym kroku.
    /// </summary>
    public class F_ProgressForm : Form
    {
        private ProgressBar pbProgress = new ProgressBar();
        private Label lblInfo = new Label();
        private Label lblStep = new Label();

        public F_ProgressForm()
        {
            Text = "Postęp";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterScreen;
            // Without a control box the user cannot close the window; closing is left to the
            // caller.
            ControlBox = false;
            ClientSize = new Size(360, 90);
            lblInfo.SetBounds(12, 8, 336, 20);
            lblStep.SetBounds(12, 30, 336, 20);
            pbProgress.SetBounds(12, 56, 336, 22);
            pbProgress.Step = 1;
            Controls.AddRange(new Control[] { lblInfo, lblStep, pbProgress });
        }

        public int MinProgressValue { get { return pbProgress.Minimum; } set { pbProgress.Minimum = value; } }
        public int MaxProgressValue { get { return pbProgress.Maximum; } set { pbProgress.Maximum = value; } }
        public string InfoMsg { get { return lblInfo.Text; } set { lblInfo.Text = value; } }
        public string StepMsg { get { return lblStep.Text; } set { lblStep.Text = value; } }

        public void StepProgress()
        {
            if (!Visible)
                Show();
            pbProgress.PerformStep();
            // DoEvents lets the bar and labels repaint while the caller's loop keeps the thread
            // busy.
            Application.DoEvents();
        }
    }
}
