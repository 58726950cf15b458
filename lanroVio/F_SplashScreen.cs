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
    /// Okno pokazuje wątek okien programu: pod Mono okno z drugiego wątku dzieli z nim połączenie
    /// z serwerem X i potrafi wywrócić proces.
    /// </summary>
    public static class SplashInfoThread
    {
        public static void DoWork(object message)
        {
            FormCollection forms = Application.OpenForms;
            if (forms.Count > 0)
                forms[0].BeginInvoke((Action)(() => CreateInfo(message).Show()));
            else
                Application.Run(CreateInfo(message));
        }

        private static Form CreateInfo(object message)
        {
            Form info = new Form();
            info.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            info.StartPosition = FormStartPosition.CenterScreen;
            info.TopMost = true;
            info.Text = "Informacja";
            info.ClientSize = new Size(320, 70);
            info.Controls.Add(new Label { Text = Convert.ToString(message), Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter });
            Timer timer = new Timer { Interval = 3000 };
            // Odliczanie od pokazania okna; Dispose, bo pod Mono Close okna wyłączonego przez okno
            // modalne (np. licencji) nie działa.
            timer.Tick += (s, e) => { timer.Dispose(); info.Dispose(); };
            info.Shown += (s, e) => timer.Start();
            return info;
        }
    }
}
