/*
 * Derives a plugin activation key from a plugin name and a database GUID, and reads and writes a
 * single database connection record in an XML file. The key is the GUID's bytes XORed with the
 * upper-cased name and written as grouped hex. Passwords are stored as hex of the text XORed with
 * a repeating fixed key; SaveConnection applies this through CodeLicLine and LoadConnection
 * reverses it through DecodeLicLine. The xmlFile field holds whichever document was last loaded or
 * built.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Lic4Plugins
{
    class Lic4Plugin
    {
        string _pluginName;
        Guid _dbSID;
        XDocument xmlFile;

        public Lic4Plugin(string pluginName, Guid dbSID)
        {
            // Upper-casing here makes the key independent of the case in which the name is passed.
            _pluginName = pluginName.ToUpper();
            _dbSID = dbSID;
        }
        public string LicActivationNumber()
        {
            string ret = string.Empty;
            byte[] name = Encoding.ASCII.GetBytes(_pluginName);
            byte[] dbSID = _dbSID.ToByteArray();

            // Only the first min(16, name length) GUID bytes change: a longer name is cut off, and
            // a shorter one leaves the remaining bytes as they are. For example, GUID byte 0x01
            // XOR 'A' (0x41) gives 0x40. ToByteArray uses the GUID's internal byte order, which
            // differs from its string form in the first eight bytes.
            for (int i=0; i < dbSID.Length;i++)
            {
                if (i < name.Length ) dbSID[i] = (byte)(dbSID[i] ^ name[i]);
            }
            for (int i = 0; i < dbSID.Length; i++)
            {
                // A dash goes before bytes 4, 8 and 12, so 16 bytes give four groups of eight hex
                // digits, 35 characters in all.
                if ( i % 4 == 0 && i > 0) ret += "-";
                ret += string.Format("{0:X2}", dbSID[i]);
            }

            return ret;
        }

        public void LoadConnection(string pathToConfig, ref string dbConn, ref string dbServer, ref string dbName, ref string dbUser, ref string dbPwd)
        {
            // A missing file yields an in-memory root with no Nazwa child, so the query finds
            // nothing and the ref arguments keep the values the caller passed in.
            if (!File.Exists(pathToConfig))
            {
                xmlFile = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
                xmlFile.Add(new XElement("Polaczenie", ""));
            }
            else {
                xmlFile = XDocument.Load(pathToConfig);
            }
            // Descendants includes the root element itself, so a file whose root is Polaczenie
            // matches. Entries without Nazwa are skipped, and any other missing child becomes an
            // empty string.
            var x = from item in xmlFile.Descendants("Polaczenie")
                    where (item.Element("Nazwa") != null)
                    select new
                    {
                        Nazwa = item.Element("Nazwa") == null ? "" : item.Element("Nazwa").Value,
                        Serwer = item.Element("Serwer") == null ? "" : item.Element("Serwer").Value,
                        Baza = item.Element("Baza") == null ? "" : item.Element("Baza").Value,
                        Login = item.Element("Login") == null ? "" : item.Element("Login").Value,
                        Haslo = item.Element("Haslo") == null ? "" : item.Element("Haslo").Value
                    };

            // Only the first matching entry is used; the break stops the loop after copying it.
            foreach (var obj in x)
            {
                dbConn = obj.Nazwa;
                dbServer = obj.Serwer;
                dbName = obj.Baza;
                dbUser = obj.Login;
                dbPwd = DecodeLicLine(obj.Haslo);
                break;
            };
        }
        public void SaveConnection(string pathToConfig, string dbConn, string dbServer, string dbName, string dbUser, string dbPwd)
        {
            // Each save replaces the whole file with one Polaczenie record, discarding anything
            // else it held.
            xmlFile = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
            xmlFile.Add(new XElement("Polaczenie",
                    new XElement("Nazwa", dbConn),
                    new XElement("Serwer", dbServer),
                    new XElement("Baza", dbName),
                    new XElement("Login", dbUser),
                    new XElement("Haslo", CodeLicLine(dbPwd))
                ));
            try
            {
                xmlFile.Save(pathToConfig);
            }
            catch (Exception e)
            {
                // A failed write is only reported in a message box with the path and error text;
                // the exception is not passed on to the caller.
                MessageBox.Show( pathToConfig + System.Environment.NewLine + e.Message );
            }

        }
        string CodeLicLine(string line2Code)
        {
            return Byte2HexStr(Code2ByteArray(line2Code));
        }
        string DecodeLicLine(string codedLine)
        {
            return Code2String(HexStr2ByteArray(codedLine));
        }
        /// <summary>
        /// XORs each code page 1250 byte of the text with the key bytes in turn, wrapping back to
        /// the key's start when it runs out. Applying the same XOR again restores the input, which
        /// is what Code2String relies on.
        /// </summary>
        byte[] Code2ByteArray(string str2Code)
        {
            Encoding enc = Encoding.GetEncoding(1250);
            byte[] key = enc.GetBytes("KEY_PLACEHOLDER");
            byte[] code = enc.GetBytes(str2Code);
            int k = 0;
            for (int i = 0; i < code.Length; i++)
            {
                code[i] = (byte)(key[k] ^ code[i]);
                if (++k >= key.Length) k = 0;
            }
            return code;
        }
        string Code2String(byte[] code)
        {
            Encoding enc = Encoding.GetEncoding(1250);
            byte[] key = enc.GetBytes("KEY_PLACEHOLDER");
            int k = 0;
            for (int i = 0; i < code.Length; i++)
            {
                // The passed array is overwritten in place before being decoded as code page 1250
                // text.
                code[i] = (byte)(key[k] ^ code[i]);
                if (++k >= key.Length) k = 0;
            }
            return enc.GetString(code);
        }
        string Byte2HexStr(byte[] bInput)
        {
            // BitConverter gives pairs such as 0A-1B; removing the dashes leaves 0A1B, the form
            // HexStr2ByteArray reads back.
            return BitConverter.ToString(bInput).Replace("-", string.Empty);
        }
        byte[] HexStr2ByteArray(string hexString)
        {
            // Odd length throws. Each pair is then parsed as hex, so 0A1B gives bytes 0x0A and
            // 0x1B, and a non-hex pair makes byte.Parse throw.
            if ((hexString.Length % 2) != 0) throw new ArgumentException(string.Format(CultureInfo.InvariantCulture, "Klucz binarny nie może posiadać nieparzystą liczbę elementów: {0}", hexString));
            byte[] ret = new byte[hexString.Length / 2];
            for (int i = 0; i < ret.Length; i++)
            {
                string sTemp = hexString.Substring(i * 2, 2);
                ret[i] = byte.Parse(sTemp, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return ret;
        }
    }
}
