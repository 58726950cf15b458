using System;
using System.IO;
using System.Text;

namespace GN_PowiadomieniaSMS
{
    /// <summary>
    /// Parametry programu: ścieżki, ustawienia bramki SMS i zamiana szablonu na treść wiadomości.
    /// </summary>
    public static class MyParams
    {
        public enum IniSection { Settings, Rejestracja }

        public static string AppPath = string.Empty;
        public static string TemplatePath = string.Empty;
        public static string PlugInPath = string.Empty;
        public static string CurrTemplateFile = string.Empty;
        public static string TokenSMS = string.Empty;
        public static string SenderName = string.Empty;
        public static bool ConvertToASCII;

        /// <summary>
        /// Plik INI programu, obok pliku wykonywalnego.
        /// </summary>
        public static string SettingFile()
        {
            return Path.Combine(AppPath, "GN_PowiadomieniaSMS.ini");
        }

        /// <summary>
        /// Wstawia dane kontaktu w pola szablonu (&lt;Telefon&gt;, &lt;Nazwisko&gt;, &lt;Data&gt;,
        /// &lt;Faktura&gt;, &lt;Kwota&gt;); przy ConvertToASCII zamienia polskie litery na łacińskie.
        /// </summary>
        public static string ConvertTemplateToText(string template, string phone, string name, DateTime date, string invoice, decimal amount)
        {
            StringBuilder sb = new StringBuilder(template ?? string.Empty);
            sb.Replace("<Telefon>", phone)
              .Replace("<Nazwisko>", name)
              .Replace("<Data>", date.ToString("dd.MM.yyyy"))
              .Replace("<Faktura>", invoice)
              .Replace("<Kwota>", amount.ToString("0.00"));
            if (ConvertToASCII)
            {
                const string pl = "ąćęłńóśźżĄĆĘŁŃÓŚŹŻ", ascii = "acelnoszzACELNOSZZ";
                for (int i = 0; i < pl.Length; i++)
                    sb.Replace(pl[i], ascii[i]);
            }
            return sb.ToString();
        }
    }
}
