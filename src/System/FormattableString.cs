/*
 * Holds a composite format string and its arguments and renders them with string.Format. The
 * culture is the current one by default, or the invariant culture through Invariant.
 */
using System.Globalization;

namespace System
{
    internal sealed class FormattableString : IFormattable
    {
        private readonly string _format;
        private readonly object[] _arguments;

        public FormattableString(string format, object[] arguments)
        {
            _format = format;
            _arguments = arguments;
        }

        string IFormattable.ToString(string c, IFormatProvider formatProvider)
        {
            // The format argument c is ignored; only the provider affects the output.
            return ToString(formatProvider);
        }

        public string ToString(IFormatProvider formatProvider)
        {
            return string.Format(formatProvider, _format, _arguments);
        }

        public static string Invariant(FormattableString formattable)
        {
            if (formattable == null)
            {
                // A null argument is rejected here before any formatting is attempted.
                throw new ArgumentNullException(nameof(formattable));
            }

            return formattable.ToString(CultureInfo.InvariantCulture);
        }

        public override string ToString()
        {
            return ToString(CultureInfo.CurrentCulture);
        }
    }
}
