using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GN.Tests
{
    /// <summary>
    /// Pomocnik testów: obsługuje kolejne okna modalne (komunikaty, dialogi plików, formularze)
    /// krokami testu i sięga do prywatnych pól i metod formularzy.
    /// </summary>
    static class UI
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        /// <summary>
        /// Wykonuje akcję; każde kolejne okno modalne na wierzchu przechodzi przez kolejny krok.
        /// Zwraca teksty obsłużonych okien.
        /// </summary>
        public static List<string> Run(Action action, params Action<Form>[] steps)
        {
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            List<string> texts = new List<string>();
            Form last = null;
            int i = 0;
            bool failed = false;
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => !before.Contains(x) && !x.InvokeRequired && x.Visible && x.Modal);
                if (f == null || f == last)
                    return;
                last = f;
                texts.Add(Text(f));
                // Okno nieoczekiwane albo krok z błędem zamyka okno, by test nie utknął.
                Action<Form> step = i < steps.Length ? steps[i++] : (x => { throw new InvalidOperationException("nieoczekiwane okno"); });
                // Krok poza obsługą zegara: okno zagnieżdżone, które otworzy, dostaje swój tik.
                f.BeginInvoke((Action)(() =>
                {
                    try { step(f); }
                    catch (Exception ex) { texts.Add("BŁĄD: " + ex.Message); failed = true; f.Close(); }
                }));
            };
            timer.Start();
            try
            {
                action();
                Stopwatch sw = Stopwatch.StartNew();
                while (i < steps.Length && sw.ElapsedMilliseconds < 20000)
                {
                    Application.DoEvents();
                    Thread.Sleep(20);
                }
            }
            finally { timer.Dispose(); }
            Assert.True(i == steps.Length && !failed, "Obsłużono " + i + " z " + steps.Length + " okien: " + string.Join(" | ", texts));
            return texts;
        }

        /// <summary>
        /// Tytuł okna, treść komunikatu i teksty etykiet.
        /// </summary>
        public static string Text(Form f)
        {
            FieldInfo msg = f.GetType().GetField("msgbox_text", All);
            return f.Text + " " + (msg != null ? msg.GetValue(f) : string.Empty) + " "
                + string.Join(" ", Controls(f).OfType<Label>().Select(l => l.Text));
        }

        public static IEnumerable<Control> Controls(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                yield return c;
                foreach (Control child in Controls(c))
                    yield return child;
            }
        }

        public static Action<Form> Answer(DialogResult result)
        {
            return f => f.DialogResult = result;
        }

        public static void Click(Form f, string text)
        {
            Controls(f).OfType<Button>().First(b => b.Text.Replace("&", "") == text).PerformClick();
        }

        /// <summary>
        /// Dialog pliku Mono: wpisuje ścieżkę i zatwierdza.
        /// </summary>
        public static Action<Form> File(string path)
        {
            return f =>
            {
                object dialog = f.GetType().GetField("owner", All).GetValue(f);
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", All).GetValue(dialog)).Text = path;
                ((Button)typeof(FileDialog).GetField("openSaveButton", All).GetValue(dialog)).PerformClick();
            };
        }

        /// <summary>
        /// Komunikat okna wysłany do kontrolki tak, jak przychodzi od serwera X.
        /// </summary>
        static void Send(Control c, int msg, int wParam, int lParam)
        {
            typeof(Control).GetMethod("WndProc", All).Invoke(c, new object[] { Message.Create(c.Handle, msg, (IntPtr)wParam, (IntPtr)lParam) });
        }

        /// <summary>
        /// Kliknięcie myszą: fokus przechodzi na kontrolkę (z walidacją poprzedniej), potem klik.
        /// </summary>
        public static void MouseClick(Control c)
        {
            Send(c, 0x201, 1, 5 | 5 << 16);
            Send(c, 0x202, 0, 5 | 5 << 16);
        }

        /// <summary>
        /// Pisanie z klawiatury: znak po znaku, z ograniczeniami pola.
        /// </summary>
        public static void Type(Control c, string text)
        {
            foreach (char ch in text)
                Send(c, 0x102, ch, 0);
        }

        /// <summary>
        /// Telefony w wierszach siatki F_Main, które widzi użytkownik; wiersz nowy jest jeden i ostatni.
        /// </summary>
        public static string[] GridPhones(Form main)
        {
            DataGridView grid = Field<DataGridView>(main, "dgMain");
            Assert.Equal(grid.Rows.Count - 1, grid.NewRowIndex);
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow).Select(r => Convert.ToString(r.Cells["dgcTelefon"].FormattedValue)).ToArray();
        }

        public static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, All).GetValue(o);
        }

        public static void SetField(object o, string name, object value)
        {
            o.GetType().GetField(name, All).SetValue(o, value);
        }

        public static object Call(object o, string method, params object[] args)
        {
            return o.GetType().GetMethod(method, All).Invoke(o, args);
        }

        /// <summary>
        /// Pokazuje formularz niemodalnie i czeka na jego zdarzenia Load i Shown.
        /// </summary>
        public static void Show(Form f)
        {
            f.Show();
            for (int k = 0; k < 20; k++) { Application.DoEvents(); Thread.Sleep(10); }
        }

        /// <summary>
        /// Nowy plik INI programu z krótkim (błędnym) tokenem, więc bez okna informacji o braku
        /// tokenu (to okno sprawdza osobny test startu).
        /// </summary>
        public static void ResetSettings()
        {
            System.IO.File.WriteAllText(Path.Combine(BinDir, "GN_PowiadomieniaSMS.ini"), "[Settings]\nToken=krotki\n");
        }

        public static string BinDir { get { return AppDomain.CurrentDomain.BaseDirectory; } }

        public static string RepoDir
        {
            get
            {
                string dir = BinDir;
                while (!System.IO.File.Exists(Path.Combine(dir, "GN.sln")))
                    dir = Path.GetDirectoryName(dir.TrimEnd('/'));
                return dir;
            }
        }

        public static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "gn-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }
    }
}
