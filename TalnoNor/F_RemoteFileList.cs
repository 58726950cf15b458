using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.ServiceModel;
using System.Threading;
using TalnoNor.PlugInSVC;
using lanroVio;

namespace TalnoNor
{
    public partial class F_RemoteFileList : Form
    {
        /// <summary>
        /// Private Variable
        /// </summary>
        private string _plugInPath;
        private string _moduleName;
        private BindingSource bs = new BindingSource();
        private string svcAddress = Properties.Settings.Default.PlugInSvcAddress;

        /// <summary>
        /// Plik wybrany z listy
        /// </summary>
        public string FileName
        {
            get
            {
                if ( bs.Current == null )
                {
                    return ( string.Empty );
                }

                return ( (string)( (DataRowView)bs.Current )[0] );
            }
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="plugInPath">Ścieżka do wtyczek</param>
        /// <param name="moduleName">Nazwa modułu (potrzebna do pobierania wtyczek z lokalizacji zdalnej</param>
        public F_RemoteFileList(string plugInPath, string moduleName )
        {
            InitializeComponent();

            // Ustawienia właściwości
            _plugInPath = plugInPath;
            _moduleName = moduleName;

            // Ustawienia grida
            dgRemoteFileList.AutoGenerateColumns = false;
        }

        #region "Eventy kontrolek i ekranu"

        /// <summary>
        /// Eventy akceleratorów
        /// </summary>
        /// <param name="sender">Dane</param>
        /// <param name="e">Eventy</param>
        private void F_RemoteFileList_KeyDown(object sender, KeyEventArgs e)
        {
            Accelerators _accel;
            AcceleratorKey keyPrg;

            // Przechwycenie
            e.Handled = false;

            // Pobranie wartości
            keyPrg = new AcceleratorKey(e.KeyData);

            // Sprawdzenie czy jest akcelerator
            _accel = Accelerators.Unspecified;
            if ( lanroVio.Parametry.accelHash.ContainsKey(keyPrg) )
            {
                _accel = (Accelerators)lanroVio.Parametry.accelHash[e.KeyData];
                switch ( _accel )
                {
                    // Wyjście z ekranu
                    case Accelerators.Exit:
                        Close();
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
        private void F_RemoteFileList_Shown( object sender, EventArgs e )
        {
            // Załadowanie wtyczek
            LoadFiles();
        }

        /// <summary>
        /// Wgranie pliku
        /// </summary>
        /// <param name="sender">Dane</param>
        /// <param name="e">Eventy</param>
        private void btnWgrajPlik_Click( object sender, EventArgs e )
        {
            ChooseIt();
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
        /// Wyjście z ekranu
        /// </summary>
        /// <param name="sender">Dane</param>
        /// <param name="e">Eventy</param>
        private void btnExit_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region "Funkcje"

        /// <summary>
        /// Wybranie i pobranie pliku
        /// </summary>
        private void ChooseIt()
        {
            if ( bs.Current != null )
            {
                // Nazwa wtyczki musi być samą nazwą pliku w katalogu wtyczek
                string remoteName = ((DataRowView)bs.Current)[0].ToString();
                if ( remoteName.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0 )
                {
                    MessageBox.Show("Nieprawidłowa nazwa pliku", "Uwaga");
                    return;
                }

                // Ścieżka do wgrania pliku
                string tmpPath = Path.Combine(_plugInPath, remoteName + ".dll");
                // Sprawdzenie czy plik lokalnie jest
                if ( File.Exists(tmpPath) )
                {
                    // Zapytanie czy nadpisać (stary plik jest kasowany dopiero po pobraniu nowego)
                    if ( MessageBox.Show("Taki plik już był wgrany, czy nadpisać?", "Uwaga", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes )
                    {
                        return;
                    }
                }

                // Wyłączenie ekranu
                this.Enabled = false;

                // Pobranie wybranego pliku
                // Pod Mono synchroniczne wywołanie WCF z kontekstem synchronizacji okna bywa
                // wstrzymane aż do przekroczenia czasu, więc na czas wywołania kontekst jest zdjęty.
                SynchronizationContext uiContext = SynchronizationContext.Current;
                SynchronizationContext.SetSynchronizationContext(null);
                try
                {
                    // Konfiguracja połączenia
                    BasicHttpBinding _binding = new BasicHttpBinding();
                    _binding.Name = "BasicHttpBinding_IP88PlugInsSVC";
                    _binding.MaxReceivedMessageSize = 1000000;
                    EndpointAddress _endpoint = new EndpointAddress(svcAddress);

                    // Odszukanie pliku zdalnego
                    using ( P88PlugInsSVCClient client = new P88PlugInsSVCClient(_binding, _endpoint) )
                    {
                        // Pobranie streama
                        Stream remoteStream = client.GetFile(_moduleName, (string)( (DataRowView)bs.Current )[0]);

                        if ( remoteStream != null )
                        {
                            // Kopiowanie do pliku obok, dopiero cały plik zastępuje stary
                            string partPath = tmpPath + ".tmp";
                            using ( FileStream fs = new FileStream(partPath, FileMode.Create, FileAccess.Write) )
                            {
                                remoteStream.CopyTo(fs);
                            }
                            // Kasowanie pliku
                            File.Delete(tmpPath);
                            File.Move(partPath, tmpPath);
                            
                            // Ustawienia i wyjście
                            this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        }
                        else
                        {
                            MessageBox.Show("Brak dostępu do wskazanego pliku", "Uwaga");
                            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        }
                        
                        // Zwolnienie zasobów
                    }
                }
                catch ( Exception e )
                {
                    MessageBox.Show("Problem z wgraniem: \n" + e.Message, "Uwaga");
                    this.Enabled = true;
                    return;
                }
                finally
                {
                    SynchronizationContext.SetSynchronizationContext(uiContext);
                }

                // Włączenie ekranu
                this.Enabled = true;
            }
            else
            {
                // Wyłączy ekran
                this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            }
            Close();
        }

        /// <summary>
        /// Załadowanie zdalnej listy wtyczek
        /// </summary>
        private void LoadFiles()
        {
            // Pobranie daty ze zdalnej wtyczki
            P88PlugInsSVCPlugInInfo[] plugIns = new P88PlugInsSVCPlugInInfo[0];
            this.Enabled = false;
            SynchronizationContext uiContext = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(null);
            try
            {
                BasicHttpBinding _binding = new BasicHttpBinding();
                _binding.Name = "BasicHttpBinding_IP88PlugInsSVC";

                EndpointAddress _endpoint = new EndpointAddress(svcAddress);

                // Odszukanie pliku zdalnego
                using ( P88PlugInsSVCClient client = new P88PlugInsSVCClient(_binding, _endpoint) )
                {
                    // Pobranie listy plików
                    plugIns = client.GetPlugInList(_moduleName);
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(String.Format("Błąd: {0}\r{1}", svcAddress, e.Message));
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(uiContext);
            }
            this.Enabled = true;

            bs = new BindingSource();

            // Tabela wynikowa
            DataTable dtFiles = new DataTable();
            // Definicja kolumn
            DataColumn dtc = new DataColumn("Nazwa", typeof(string));
            dtFiles.Columns.Add(dtc);
            dtc = new DataColumn("Opis", typeof(string));
            dtFiles.Columns.Add(dtc);
            dtc = new DataColumn("Wersja", typeof(string));
            dtFiles.Columns.Add(dtc);

            // Utworzenie wyniku
            foreach ( P88PlugInsSVCPlugInInfo plugIn in plugIns )
            {
                DataRow dtr = dtFiles.NewRow();

                dtr[0] = plugIn.PlugInName;
                dtr[1] = plugIn.PlugInDesc;
                dtr[2] = plugIn.PlugInVersion;

                // Wrzucenie do tabeli
                dtFiles.Rows.Add(dtr);
            }

            // Załadowanie źródła danych
            bs.DataSource = dtFiles;
            //Załadowanie list
            dgRemoteFileList.DataSource = bs;

            // Posortowanie 
            bs.Sort = "Nazwa";
        }

        #endregion
    }
}
