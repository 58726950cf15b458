using System;
using System.Drawing;
using System.Windows.Forms;

namespace lanroVio
{
    /// <summary>
    /// Ekran powitalny: pokazuje obraz i zamyka się sam po chwili.
    /// </summary>
    public class F_SplashScreen : Form
    {
        private Timer timer = new Timer();

        public F_SplashScreen(Image image)
        {
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            ClientSize = image != null ? image.Size : new Size(400, 250);
            Controls.Add(new PictureBox { Image = image, Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom });
            timer.Interval = 1500;
            timer.Tick += (s, e) => { timer.Stop(); Close(); };
            Shown += (s, e) => timer.Start();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                timer.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// Komunikat w małym oknie, uruchamiany na osobnym wątku; okno zamyka się samo po kilku sekundach.
    /// </summary>
    public static class SplashInfoThread
    {
        public static void DoWork(object message)
        {
            using (Form info = new Form())
            {
                info.FormBorderStyle = FormBorderStyle.FixedToolWindow;
                info.StartPosition = FormStartPosition.CenterScreen;
                info.TopMost = true;
                info.Text = "Informacja";
                info.ClientSize = new Size(320, 70);
                info.Controls.Add(new Label { Text = Convert.ToString(message), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
                Timer timer = new Timer { Interval = 3000 };
                timer.Tick += (s, e) => { timer.Stop(); info.Close(); };
                timer.Start();
                Application.Run(info);
                timer.Dispose();
            }
        }
    }
}
