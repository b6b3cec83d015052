/*
 * Converts both ways between Kilogram and its invariant-culture text for bindings; null shows as
 * empty text, other types pass through untouched, and null, empty or non-string input converts
 * back to Kilogram.Zero.
 */
using Avalonia.Data.Converters;
using System;
using System.Globalization;
using Solribex.Mathematics.Model.Dimensions.Mass;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

public class ConverterKgToString : IValueConverter
{
    public object? Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is null)
            return string.Empty;

        // The type comparison is exact, so only Kilogram itself is formatted and anything else is
        // returned as is.
        if (value.GetType() != typeof(Kilogram))
            return value;

        var kg = (Kilogram)value;
        // The invariant culture fixes the dot as separator, so 2.5 kg shows as "2.5" under any UI
        // culture, which matches the parse in ConvertBack.
        return kg.Value.ToString(CultureInfo.InvariantCulture);
    }

    public object? ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is null || value.GetType() != typeof(string) || string.IsNullOrEmpty((string)value))
        {
            return Kilogram.Zero;
        }

        var numeric = (string)value;

        // Parsing uses the invariant culture, like Convert. Unparsable text becomes Kilogram.Zero.
        return float.TryParse(numeric, NumberStyles.Float, CultureInfo.InvariantCulture, out var result) ? new Kilogram(result) : Kilogram.Zero;
    }
}
