using System.ComponentModel;
using System.Windows.Forms;

namespace norneVia
{
    /// <summary>
    /// Pole daty z opcją pustej wartości (pole wyboru) i numerami tygodni w kalendarzu;
    /// projektant okna otacza jego ustawienia BeginInit/EndInit.
    /// </summary>
    public class gnDateTimePicker : DateTimePicker, ISupportInitialize
    {
        public void BeginInit() { }

        public void EndInit() { }

        public bool AllowNull
        {
            get { return ShowCheckBox; }
            set { ShowCheckBox = value; }
        }

        public bool ShowWeekNumbers { get; set; }
    }
}
