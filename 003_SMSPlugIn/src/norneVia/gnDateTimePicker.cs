using System.Windows.Forms;

namespace norneVia
{
    /// <summary>
    /// Pole daty z opcją pustej wartości (pole wyboru) i numerami tygodni w kalendarzu.
    /// </summary>
    public class gnDateTimePicker : DateTimePicker
    {
        public bool AllowNull
        {
            get { return ShowCheckBox; }
            set { ShowCheckBox = value; }
        }

        public bool ShowWeekNumbers { get; set; }
    }
}
