// Substitui: Solribex.Validation.Requires (biblioteca externa de validação).
using System.Runtime.CompilerServices;

namespace Solribex.Validation;

public static class Requires
{
    /// <summary>Lança ArgumentNullException quando o valor é nulo; senão o devolve.</summary>
    public static T NotNull<T>(T value, [CallerArgumentExpression(nameof(value))] string? name = null)
    {
        if (value is null)
            throw new ArgumentNullException(name);
        return value;
    }
}
