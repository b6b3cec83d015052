/*
 * Places items with an int index above 9 in row 2, and all others, non-int values included, in row
 * 1, matching MarginSplitConverter's threshold.
 */
using Avalonia.Data.Converters;
using System.Globalization;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

public class RowSplitConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is int indice)
        {
            // The result is a boxed int, so index 10 gives 2 and index 9 gives 1.
            return indice > 9 ? 2 : 1;
        }
        return 1;
    }


    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotImplementedException();
}
