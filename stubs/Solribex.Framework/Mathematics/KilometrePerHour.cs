// Substitui: Solribex.Mathematics.Model.Dimensions.Speed.KilometrePerHour (biblioteca externa de grandezas).
namespace Solribex.Mathematics.Model.Dimensions.Speed;

/// <summary>Velocidade em quilômetros por hora.</summary>
public readonly struct KilometrePerHour
{
    public KilometrePerHour(float value) => Value = value;

    public float Value { get; }
}
