// Substitui: Solribex.Mathematics.Model.Dimensions.Length.Kilometre (biblioteca externa de grandezas).
namespace Solribex.Mathematics.Model.Dimensions.Length;

/// <summary>Distância em quilômetros.</summary>
public readonly struct Kilometre
{
    public Kilometre(float value) => Value = value;

    public float Value { get; }
}
