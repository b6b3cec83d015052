/*
 * Converts both ways between the library Color and an Avalonia SolidColorBrush; input of any other
 * type maps to a fixed fallback colour in either direction.
 */
using Avalonia.Data.Converters;
using Avalonia.Media;
using System;
using System.Globalization;
using Color = Solribex.Mathematics.Model.Drawing.Color;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;
public sealed class ConverterColorToBrush : IValueConverter
{
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
    {
        if (value is Color cor)
        {
            // Each channel is narrowed to byte, and a brush opacity of 1 leaves all transparency
            // to the colour's own alpha.
            return new SolidColorBrush(Avalonia.Media.Color.FromArgb((byte)cor.Alpha, (byte)cor.Red, (byte)cor.Green, (byte)cor.Blue), 1);
        }

        return Brush.Parse("#FF00FF");
    }

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
    {
        // Only a SolidColorBrush can be read back; gradient or other brushes fall through to the
        // fallback.
        if (value is SolidColorBrush brush)
        {
            var color = brush.Color;
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        return Color.FromArgb(255, 255, 0, 255);
    }
}
