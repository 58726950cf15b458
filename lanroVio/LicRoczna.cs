// ZASTĘPNIK (stand-in): format kodu licencji rocznej nie występuje w żadnym z plików projektu
// i nie jest tu odtwarzany. Ta klasa odrzuca każdy kod (DecodeLic zwraca false, pola puste),
// więc program pracuje w wersji DEMO, tak jak jego kod robi to bez wczytanej licencji.
namespace lanroVio
{
    public class LicRoczna
    {
        public string NazwaMod = string.Empty;
        /// <summary>
        /// Data licencji w postaci yyyyMMdd.
        /// </summary>
        public int Rok;
        public string NIP = string.Empty;
        public string NumerLic = string.Empty;

        public bool DecodeLic(string code)
        {
            NazwaMod = NIP = NumerLic = string.Empty;
            Rok = 0;
            return false;
        }
    }
}
