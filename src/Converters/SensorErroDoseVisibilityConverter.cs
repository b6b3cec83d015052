/*
 * Returns true only when exactly two string values arrive and they equal StringsLiquido.ErroDaDose
 * and StringsLiquido.LegendaDesvioPadrao respectively; any other count, type or order gives false.
 */
using System.Globalization;
using Avalonia.Data.Converters;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

public class SensorErroDoseVisibilityConverter : IMultiValueConverter
{
    public object Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
    {
        // Order matters: the sensor name must come first and the legend second.
        if (values.Count == 2 && values[0] is string sensorName && values[1] is string legenda)
        {
            bool isErroDaDose = sensorName == StringsLiquido.ErroDaDose;
            bool isDesvioPadrao = legenda == StringsLiquido.LegendaDesvioPadrao;

            return isErroDaDose && isDesvioPadrao;
        }

        return false;
    }

    public object ConvertBack(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotImplementedException();
}
