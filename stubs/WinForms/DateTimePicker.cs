// Stand-in for the .NET Framework behaviour of DateTimePicker.Text, which Mono's picker lacks:
// .NET reads the text given as a date of the current culture (the forms give it
// ToLongDateString() or a DateTime read from the database), while Mono reads it only in the
// picker's own display format and throws on anything else. The forms of namespace ValsaTor that
// declare DateTimePicker get this one.
using System;
using System.Globalization;

namespace ValsaTor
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
