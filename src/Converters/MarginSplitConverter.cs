/*
 * Gives a bottom margin of 10 for int indices above 9, and 53 for all other indices and for
 * non-int values, using the same threshold as RowSplitConverter.
 */
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

public class MarginSplitConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is int indice)
        {
            // Index 9 still gets 53; 10 is the first index to get 10.
            double bottom = indice > 9 ? 10 : 53;
            return new Thickness(0, 0, 0, bottom);
        }
        return new Thickness(0, 0, 0, 53);
    }


    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotImplementedException();
}
