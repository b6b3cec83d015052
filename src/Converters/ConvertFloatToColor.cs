/*
 * Maps a float to one of three brushes by distance from zero: the first for -5 through 5, the
 * second for anything else up to ±10, and the third for the rest and for any non-float value.
 */
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Media;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

public class ConvertFloatToColor : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is not float valor)
            return Brush.Parse("#FF575D");

        // NaN fails both range tests and falls through to the last brush.
        if (valor >= -5 && valor <= 5)
            return Brush.Parse("#75CE27");

        if (valor >= -10 && valor <= 10)
            return Brush.Parse("#ffc140");

        return Brush.Parse("#FF575D");
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotImplementedException();
}
