/*
 * Maps a sensor name to the unit label shown beside it by comparing it with four StringsLiquido
 * names in turn.
 */
using System.Globalization;
using Avalonia.Data.Converters;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

public class SensorToUnitConverter : IValueConverter
{
    public object Convert(object? value, Type targetType, object? parameter, CultureInfo culture)
    {
        if (value is string name)
        {
            if (name == StringsLiquido.VelocidadeNormal) return "(Km/h)";
            if (name == StringsLiquido.DoseReal) return "(L/ha)";
            if (name == StringsLiquido.ErroDaDose) return "(%)";
            if (name == StringsLiquido.Vazao) return "(L/min)";
        }

        // Unknown names and non-string values return a single space rather than an empty string.
        return " ";
    }

    public object ConvertBack(object? value, Type targetType, object? parameter, CultureInfo culture)
        => throw new NotImplementedException();
}
