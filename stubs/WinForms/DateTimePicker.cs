// Stand-in for the text parsing of .NET Framework's DateTimePicker, which Mono's WinForms lacks.
// On .NET, setting Text parses it with DateTime.Parse in the current culture ("01-04-1990 00:00:00",
// "1 April 1990", "01-4-1990" ...) and an empty text resets the value to now; Mono parses only the
// picker's own display format. The forms' designer parts create their pickers from this class.
using System;
using System.Globalization;

namespace ValsaTor.WinForms
{
    public class DateTimePicker : System.Windows.Forms.DateTimePicker
    {
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (string.IsNullOrEmpty(value))
                {
                    base.Text = value;
                }
                else
                {
                    Value = DateTime.Parse(value, CultureInfo.CurrentCulture);
                }
            }
        }
    }
}
