/*
 * Uses the same field-coloring scheme as CorCampoInvalidoConverter but with only two inputs, given
 * in the order max then min, and a single comparison.
 */
using System.Globalization;
using Avalonia.Data.Converters;
using Avalonia.Media;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;

public class CorCampoInvalidoMaiorOuIgualConverter : IMultiValueConverter
{
    public object Convert(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
    {
        Color azulPadrao = Color.Parse("#43B6DB");
        Color azulFocus = Color.Parse("#9DFDFF");
        Color vermelho = Color.Parse("#E20613");

        if (values.Count < 2
            || values[0] is not float max
            || values[1] is not float min)
        {
            return new SolidColorBrush(azulPadrao, 1);
        }

        // Equality counts as invalid: max 10 with min 5 and max 5 with min 5 are both flagged,
        // while max 3 with min 5 is not.
        bool comparacao = max >= min;

        // This converter has no "description" case, so that parameter falls through to the white
        // default.
        return (parameter as string ?? "border") switch
        {
            "border" => new SolidColorBrush(comparacao ? vermelho : azulPadrao, 1),
            "borderfocus" => new SolidColorBrush(comparacao ? vermelho : azulFocus, 1),
            "text" => new SolidColorBrush(comparacao ? vermelho : Colors.White, 1),
            "textfocus" => new SolidColorBrush(comparacao ? vermelho : azulFocus, 1),
            _ => new SolidColorBrush(Colors.White, 1) // cor padrão caso o parâmetro não seja reconhecido
        };
    }


    public object ConvertBack(IList<object?> values, Type targetType, object? parameter, CultureInfo culture)
    {
        throw new NotImplementedException();
    }
}
