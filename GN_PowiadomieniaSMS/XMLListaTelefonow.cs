/*
 * Defines the XML shape of a phone contact list: a root object with a form-code element carrying
 * two attributes, followed by one Kontakt element per contact. XmlSerializer writes it. The
 * ShouldSerialize methods leave out an empty invoice, a missing date and a zero amount. The amount
 * goes out through a string property with two decimals in invariant culture.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using System.Xml.Serialization;

namespace GN_PowiadomieniaSMS
{
    public class XMLListaTelefonow
    {
        public XMLListaTelefonow()
        {
            // Creating the form code here lets a new list serialize with its default attributes
            // without any further setup.
            kodFormularza = new KodFormularza();
        }

        [System.Xml.Serialization.XmlElementAttribute("KodFormularza")]
        public KodFormularza kodFormularza { get; set; }

        /// <summary>
        /// XmlElement on a list writes each item as a Kontakt element directly under the root, with
        /// no wrapping element; a null list writes no Kontakt elements.
        /// </summary>
        [XmlElement(ElementName = "Kontakt")]
        public List<XMLKontakt> ListaKontaktow { get; set; }
    }

    public class XMLKontakt
    {
        public string Telefon { get; set; }
        public string Nazwa { get; set; }
        public string Faktura { get; set; }
        /// <summary>
        /// XmlSerializer finds ShouldSerialize plus the property name by convention; a null or
        /// empty Faktura omits the element.
        /// </summary>
        public bool ShouldSerializeFaktura()
        {
            return !String.IsNullOrEmpty(this.Faktura);
        }
        /// <summary>
        /// The date data type writes only the date part, so any time of day is dropped.
        /// </summary>
        [XmlElementAttribute(DataType = "date")]
        public Nullable<DateTime> Data { get; set; }
        public bool ShouldSerializeData()
        {
            return this.Data.HasValue;
        }

        /// <summary>
        /// Ignored so the decimal is not written directly; it travels as text through
        /// SaldoPoczAsString instead.
        /// </summary>
        [XmlIgnore()]
        public decimal Kwota { get; set; }

        /// <summary>
        /// Kwota w wersji tekstowej
        /// </summary>
        [XmlElement(ElementName = "Kwota")]
        public String SaldoPoczAsString
        {
            get
            {
                // Example: 12.5 becomes "12.50". Invariant culture keeps a period as the separator
                // whatever the machine locale is.
                return Kwota.ToString("0.00", CultureInfo.InvariantCulture);
            }
            set
            {
                // Throws on null or non-numeric text, so a malformed Kwota element fails
                // deserialization.
                Kwota = Decimal.Parse(value, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// The serializer matches ShouldSerialize by property name, so this method is named after
        /// SaldoPoczAsString, which writes the Kwota element; a zero amount omits the element.
        /// </summary>
        public bool ShouldSerializeSaldoPoczAsString()
        {
            return this.Kwota != Decimal.Zero;
        }
    }
    public class KodFormularza
    {

        private string wersja;

        private string kodSystemowy;
        public KodFormularza()
        {
            wersja = "1-0";
            kodSystemowy = "XML_LISTATELEFONOW";
        }

        /// <summary>
        /// Written as an attribute of the KodFormularza element rather than as a child element.
        /// </summary>
        [XmlAttributeAttribute()]
        public string Wersja
        {
            get
            {
                return this.wersja;
            }
            set
            {
                this.wersja = value;
            }
        }

        [XmlAttributeAttribute()]
        public string KodSystemowy
        {
            get
            {
                return this.kodSystemowy;
            }
            set
            {
                this.kodSystemowy = value;
            }
        }

    }

}
