/*
 * Two-way binding converter between numbers and text: floats and doubles are shown with a dot as
 * the decimal separator, and typed text is parsed back to a decimal rounded to three places.
 */
using System.Globalization;
using Solribex.Apresentacao.Avalonia.Converters;
using Avalonia.Data.Converters;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

public class ConvertFloatToString : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is null)
            return string.Empty;

        if (value is float numF)
        {
            var str = numF.ToString(Estaticos.CultureInfoUsa);
            if (str.Contains(','))
                str = str.Replace(",", ".");
            return str;
        }

        if (value is double numD)
        {
            var str = numD.ToString(Estaticos.CultureInfoUsa);
            if (str.Contains(','))
                str = str.Replace(",", ".");
            return str;
        }

        // Values of any other type pass through unchanged.
        return value;
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        // Null, non-string and empty input all read back as 0f.
        if (value is null || value.GetType() != typeof(string) || string.IsNullOrEmpty((string)value))
            return 0f;

        var str = (string)value;

        // Commas become dots, so "1,5" parses as 1.5; text with thousands groups such as "1,234.5"
        // becomes "1.234.5", fails to parse and yields 0f.
        if (str.Contains(','))
            str = str.Replace(",", ".");

        if (decimal.TryParse(
            str,
            NumberStyles.Float,
            Estaticos.CultureInfoUsa,
            out var resultado))
        {
            // Returns a decimal rather than a float; Math.Round rounds half to even here, so
            // "1.2345" gives 1.234.
            return Math.Round(resultado, 3);
        }

        return 0f;
    }
}
