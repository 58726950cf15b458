using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace lanroVio
{
    /// <summary>
    /// Odczyt i zapis plików INI ([sekcja], klucz=wartość) w kodzie zarządzanym.
    /// </summary>
    public static class INIFile
    {
        /// <summary>
        /// Wartość klucza; "" gdy brak pliku, sekcji lub klucza.
        /// </summary>
        public static string ReadValue(string section, string key, string file)
        {
            if (!File.Exists(file))
                return string.Empty;
            string[] lines = File.ReadAllLines(file, Encoding.UTF8);
            int sectionEnd;
            int i = FindKey(lines, section, key, out sectionEnd);
            return i < 0 ? string.Empty : lines[i].Substring(lines[i].IndexOf('=') + 1).Trim();
        }

        /// <summary>
        /// Zapisuje lub poprawia wpis; tworzy plik i sekcję, gdy ich brak.
        /// </summary>
        public static void WriteValue(string section, string key, string value, string file)
        {
            List<string> lines = File.Exists(file) ? new List<string>(File.ReadAllLines(file, Encoding.UTF8)) : new List<string>();
            int sectionEnd;
            int i = FindKey(lines, section, key, out sectionEnd);
            if (i >= 0)
                lines[i] = key + "=" + value;
            else
            {
                if (sectionEnd < 0)
                {
                    lines.Add("[" + section + "]");
                    sectionEnd = lines.Count;
                }
                lines.Insert(sectionEnd, key + "=" + value);
            }
            File.WriteAllLines(file, lines, Encoding.UTF8);
        }

        /// <summary>
        /// Indeks wiersza klucza w sekcji, -1 gdy go brak; sectionEnd to miejsce za ostatnim
        /// niepustym wierszem sekcji, -1 gdy brak sekcji.
        /// </summary>
        private static int FindKey(IList<string> lines, string section, string key, out int sectionEnd)
        {
            string current = null;
            sectionEnd = -1;
            for (int i = 0; i < lines.Count; i++)
            {
                string l = lines[i].Trim();
                if (l.StartsWith("[") && l.EndsWith("]"))
                {
                    current = l.Substring(1, l.Length - 2).Trim();
                    if (current.Equals(section, StringComparison.OrdinalIgnoreCase))
                        sectionEnd = i + 1;
                }
                else if (current != null && current.Equals(section, StringComparison.OrdinalIgnoreCase))
                {
                    int eq = l.IndexOf('=');
                    if (eq > 0 && l.Substring(0, eq).Trim().Equals(key, StringComparison.OrdinalIgnoreCase))
                        return i;
                    if (l.Length > 0)
                        sectionEnd = i + 1;
                }
            }
            return -1;
        }
    }
}
