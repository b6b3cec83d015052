// Substitui: Solribex.Mathematics.Model.Dimensions.Mass.Kilogram (biblioteca externa de grandezas).
namespace Solribex.Mathematics.Model.Dimensions.Mass;

/// <summary>Massa em quilogramas (não selada: há subclasses).</summary>
public class Kilogram
{
    public static Kilogram Zero { get; } = new(0f);

    public Kilogram(float value) => Value = value;

    public float Value { get; }
}
