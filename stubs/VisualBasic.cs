// Stand-in for the Microsoft.VisualBasic runtime members that MT0528 calls
// (Debian's Mono has no VB runtime): Strings, Constants, Interaction, Conversions.
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public enum CompareMethod { Binary = 0, Text = 1 }

    public enum MsgBoxStyle { OkOnly = 0 }

    public static class Constants
    {
        public const CompareMethod vbBinaryCompare = CompareMethod.Binary;
    }

    public static class Strings
    {
        // Start is 1-based; the result begins at Start, as in VB. Count -1 replaces all.
        public static string Replace(string Expression, string Find, string Replacement, int Start = 1, int Count = -1, CompareMethod Compare = CompareMethod.Binary)
        {
            var options = Compare == CompareMethod.Text ? RegexOptions.IgnoreCase : RegexOptions.None;
            // VB returns Nothing for an empty or null Expression and Expression itself for an
            // empty Find. This stub returns an empty string instead, and with an empty Find it
            // inserts Replacement at every position.
            return new Regex(Regex.Escape(Find), options).Replace((Expression ?? "").Substring(Start - 1), Replacement.Replace("$", "$$"), Count);
        }

        public static string Format(object Expression, string Style = "")
        {
            return Expression is IFormattable value ? value.ToString(Style, CultureInfo.CurrentCulture) : Convert.ToString(Expression);
        }
    }

    public static class Interaction
    {
        public static DialogResult MsgBox(object Prompt, MsgBoxStyle Buttons = MsgBoxStyle.OkOnly)
        {
            // Buttons is ignored here, unlike VB's MsgBox.
            return MessageBox.Show(Convert.ToString(Prompt), Application.ProductName, MessageBoxButtons.OK);
        }
    }
}

namespace Microsoft.VisualBasic.CompilerServices
{
    public static class Conversions
    {
        // VB's rules: Nothing is 0, a string that is no number throws InvalidCastException,
        // and integers are rounded half to even.
        public static decimal ToDecimal(object Value)
        {
            if (Value == null) return 0;
            if (Value is string text)
            {
                if (decimal.TryParse(text, NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.CurrentCulture, out decimal number)) return number;
                throw new InvalidCastException("Conversion from string \"" + text + "\" to type 'Decimal' is not valid.");
            }
            return Convert.ToDecimal(Value, CultureInfo.CurrentCulture);
        }

        public static int ToInteger(object Value) => checked((int)Math.Round(ToDecimal(Value)));

        public static long ToLong(object Value) => checked((long)Math.Round(ToDecimal(Value)));

        public static string ToString(decimal Value) => Value.ToString(CultureInfo.CurrentCulture);
    }
}
