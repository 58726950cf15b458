using System;
using System.Data;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using System.IO;
using lanroVio;

namespace TalnoNor
{
    public partial class F_PlugInsNoDB : Form
    {
        private string _plugInPath;
        private string _moduleName;
        private BindingSource bs = new BindingSource();

        /// <summary>
        /// Plik wybrany z listy
        /// </summary>
        public String FileName
        {
            get
            {
                if ( bs.Current == null )
                {
                    return ( string.Empty );
                }

                return ( Path.Combine(_plugInPath, ( (String)( (DataRowView)bs.Current )[0] ) + ".dll") );
            }
        }

        // Private variables

        private string _svcAddress = string.Empty;
        
        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="plugInPath">Ścieżka do wtyczek</param>
        /// <param name="moduleName">Nazwa modułu (potrzebna do pobierania wtyczek z lokalizacji zdalnej</param>
        public F_PlugInsNoDB(string plugInPath, string moduleName)
        {
            InitializeComponent();

            // Ustawienia właściwości
            _plugInPath = plugInPath;
            _moduleName = moduleName;

            // Ustawienia grida
            dgFileList.AutoGenerateColumns = false;
        }

        #region "Eventy ekranu"

        /// <summary>
        /// Eventy akceleratorów
        /// </summary>
        /// <param name="sender">Dane</param>
        /// <param name="e">Eventy</param>
        private void F_PlugInsNoDB_KeyDown(object sender, KeyEventArgs e)
        {
            Accelerators _accel;
            AcceleratorKey keyPrg;

            // Przechwycenie
            e.Handled = false;

            // Pobranie wartości
            keyPrg = new AcceleratorKey(e.KeyData);

            // Sprawdzenie czy jest akcelerator
            _accel = Accelerators.Unspecified;
            if (lanroVio.Parametry.accelHash.ContainsKey(keyPrg))
            {
                _accel = (Accelerators)lanroVio.Parametry.accelHash[e.KeyData];
                switch (_accel)
                {
                    // Wyjście z ekranu
                    case Accelerators.Exit:
                        Close();
                        break;

                    // Usuwanie wtyczki
                    case Accelerators.Delete:
                        DeleteIt();
                        break;

                    // Wybór wtyczki
                    case Accelerators.Save:
                        ChooseIt();
                        break;
                }
                ///
                /// Przechwycenie
                /// 
                e.Handled = true;
            }
        }

        /// <summary>
        /// Ustawienie listy wtyczek
        /// </summary>
        /// <param name="sender">dane</param>
        /// <param name="e">eventy</param>
        private void F_PlugInsNoDB_Shown(object sender, EventArgs e)
        {
            LoadFiles(string.Empty);
        }

        /// <summary>
        /// Wybranie listy
        /// </summary>
        /// <param name="sender">Dane</param>
        /// <param name="e">Eventy</param>
        private void btnChooseIt_Click(object sender, EventArgs e)
        {
            ChooseIt();
        }

        /// <summary>
        /// Pobranie wtyczki ze zdalnej lokalizacji
        /// </summary>
        /// <param name="sender">dane</param>
        /// <param name="e">zdarzenia</param>
        private void btnPobierz_Click(object sender, EventArgs e)
        {
            // Sprawdzenie czy jest połączenie z internetem
            Ping ping = new Ping();
            string pingHost = Properties.Settings.Default.PingHost;
            byte[] buffer = new byte[32];
            int timeout = 1000;
            PingOptions options = new PingOptions();
            IPStatus status;
            try
            {
                status = ping.Send(pingHost, timeout, buffer, options).Status;
            }
            catch ( Exception ex ) when ( ex is PingException || ex is System.Net.Sockets.SocketException )
            {
                // Bez sieci Send zgłasza wyjątek zamiast zwrócić status (pod Mono SocketException)
                status = IPStatus.Unknown;
            }
            finally
            {
                ping.Dispose();
            }
            if ( status == IPStatus.Success )
            {
                using ( F_RemoteFileList _fVlist = new F_RemoteFileList(_plugInPath, _moduleName) )
                {
                    if ( _fVlist.ShowDialog() == DialogResult.OK )
                    {
                        // Załadowanie plików z zaznaczeniem pobranego
                        LoadFiles(_fVlist.FileName);
                    }
                }
            }
            else
            {
                MessageBox.Show("Nie nawiązano połączenia z internetem", "Uwaga");
            }
        }
        
        /// <summary>
        /// Usunięcie wybranego pliku
        /// </summary>
        /// <param name="sender">Dane</param>
        /// <param name="e">Eventy</param>
        private void btnDeleteIt_Click(object sender, EventArgs e)
        {
            DeleteIt();
        }

        /// <summary>
        /// Wyjście z ekranu
        /// </summary>
        /// <param name="sender">Dane</param>
        /// <param name="e">Eventy</param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        /// <summary>
        /// Wybranie pliku
        /// </summary>
        private void ChooseIt()
        {
            if ( bs.Current != null )
            {
                DialogResult = System.Windows.Forms.DialogResult.OK;
            }
            else
            {
                DialogResult = DialogResult.Cancel;
            }
            Close();
        }

        /// <summary>
        /// Usunięcie wtyczki
        /// </summary>
        private void DeleteIt()
        {
            // Sprawdzenie czy jest zaznaczony jakis wiersz
            if ( bs.Current != null )
            {
                if ( MessageBox.Show("Czy usunąć wybrany plik?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes )
                {
                    // Usunięcie
                    try
                    {
                        File.Delete(Path.Combine(_plugInPath, (String)( (DataRowView)bs.Current )[0] + ".dll"));
                        // Załadowanie list
                        LoadFiles(string.Empty);
                    }
                    catch ( Exception ex )
                    {
                        MessageBox.Show("Błąd kasowania: " + ex.Message, "Uwaga");
                    }
                }
            }
        }
       
        /// <summary>
        /// Załadowanie list
        /// </summary>
        /// <param name="currentFile">Nazwa pliku aktualnie zaznaczonego</param>
        private void LoadFiles(string currentFile)
        {
            bs = new BindingSource();

            // Tabela wynikowa
            DataTable dtFiles = new DataTable();
            // Definicja kolumn
            DataColumn dtc = new DataColumn("FileName", typeof(string));
            dtFiles.Columns.Add(dtc);
            dtc = new DataColumn("FileDesc", typeof(string));
            dtFiles.Columns.Add(dtc);
            dtc = new DataColumn("FileVersion", typeof(string));
            dtFiles.Columns.Add(dtc);

            // Odczyt list plików
            foreach ( string fileToLoad in Directory.GetFiles(_plugInPath, "*.dll") )
            {
                DataRow dtr = dtFiles.NewRow();
                dtr[0] = Path.GetFileNameWithoutExtension(fileToLoad);

                System.Diagnostics.FileVersionInfo fvInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(fileToLoad);
                dtr[1] = fvInfo.Comments == string.Empty ? fvInfo.FileDescription : fvInfo.Comments;
                dtr[2] = fvInfo.FileVersion;

                dtFiles.Rows.Add(dtr);
            }

            // Załadowanie źródła danych
            bs.DataSource = dtFiles;
            //Załadowanie list
            dgFileList.DataSource = bs;

            // Posortowanie 
            bs.Sort = "FileName";

            // Ustawienie położenia
            if ( currentFile != string.Empty )
            {
                int position = bs.Find("FileName", currentFile);
                if ( position >= 0 )
                {
                    bs.Position = position;
                }
            }
        }
    }
}
