/*
 * Multi-value converter that returns a bool: true when two bound values differ, or when a single
 * value is not the integer 1; any other count gives false.
 */
using Avalonia.Data.Converters;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;
public class AllFieldsValidConverter : IMultiValueConverter
{
    public object Convert(IList<object> values, Type targetType, object parameter, CultureInfo culture)
    {
        if (values.Count == 2) return !Equals(values[0], values[1]);
        // Equals compares against a boxed int, so 1.0 or a long 1 counts as not equal and yields
        // true.
        if (values.Count == 1) return !Equals(values[0], 1);
        return false;
    }
}
