// Substitui: Solribex.Validation.Verify (biblioteca externa de validação).
namespace Solribex.Validation;

public static class Verify
{
    /// <summary>Lança InvalidOperationException quando a condição é falsa.</summary>
    public static void Operation(bool condition, string name, string message)
    {
        if (!condition)
            throw new InvalidOperationException($"{name}: {message}");
    }
}
