// Substitui Converters.Estaticos da biblioteca externa de controles (Solribex.Apresentacao.Avalonia).
using System.Globalization;

namespace Solribex.Apresentacao.Avalonia.Converters;

public static class Estaticos
{
    /// <summary>Cultura en-US: ponto como separador decimal.</summary>
    public static CultureInfo CultureInfoUsa { get; } = CultureInfo.GetCultureInfo("en-US");
}
