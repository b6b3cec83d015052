// Substitui: Solribex.Mathematics.Model.Drawing.Color (biblioteca externa de desenho/grandezas).
namespace Solribex.Mathematics.Model.Drawing;

/// <summary>Cor ARGB de 8 bits por canal.</summary>
public readonly struct Color
{
    private Color(byte alpha, byte red, byte green, byte blue)
    {
        Alpha = alpha;
        Red = red;
        Green = green;
        Blue = blue;
    }

    public byte Alpha { get; }
    public byte Red { get; }
    public byte Green { get; }
    public byte Blue { get; }

    /// <summary>Canais de 0 a 255 (aceita bytes ou inteiros).</summary>
    public static Color FromArgb(int a, int r, int g, int b) => new((byte)a, (byte)r, (byte)g, (byte)b);
}
