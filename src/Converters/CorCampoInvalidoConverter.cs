/*
 * Colors an input field's border, text or description by checking a min/max pair together with the
 * field's own value. An invalid pair shows vermelho, and a valid one shows the normal shade for
 * the part the parameter names.
 */
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Media;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

public class CorCampoInvalidoConverter : IMultiValueConverter
{
    public object Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
    {
        Color azulPadrao = Color.Parse("#43B6DB");
        Color azulFocus = Color.Parse("#9DFDFF");
        Color vermelho = Color.Parse("#E20613");

        // If any of the three values is missing or is not a float, the default border color is
        // returned whatever the parameter asks for.
        if (values.Count < 3
            || values[0] is not float min
            || values[1] is not float max
            || values[2] is not float text)
        {
            return new SolidColorBrush(azulPadrao, 1);
        }

        // Flagged when min exceeds max, or when min, max and the value are all equal: min 5 with
        // max 3 is flagged, min 4, max 4 and value 4 is flagged, and min 4, max 4 and value 2 is
        // not.
        bool comparacao = min > max || (text == max && min == max);

        // A null or non-string parameter is treated as "border"; unrecognized names get white even
        // when the pair is invalid.
        return (parameter as string ?? "border") switch
        {
            "border" => new SolidColorBrush(comparacao ? vermelho : azulPadrao, 1),
            "borderfocus" => new SolidColorBrush(comparacao ? vermelho : azulFocus, 1),
            "text" => new SolidColorBrush(comparacao ? vermelho : Colors.White, 1),
            "textfocus" => new SolidColorBrush(comparacao ? vermelho : azulFocus, 1),
            "description" => new SolidColorBrush(comparacao ? vermelho : azulPadrao, 1),
            _ => new SolidColorBrush(Colors.White, 1) // cor padrão caso o parâmetro não seja reconhecido
        };
    }


    public object ConvertBack(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
