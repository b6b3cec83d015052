// Substitui GeometryVLine da biblioteca externa de controles (Solribex.Apresentacao.Avalonia): geometria simples de marcador.
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia;

public static class GeometryVLine
{
    /// <summary>Eletroválvula: corpo em gravata-borboleta com haste e manopla.</summary>
    public static Geometry IconEletrovalvula { get; } =
        Geometry.Parse("M0,8 L16,16 L0,24 Z M32,8 L16,16 L32,24 Z M15,4 H17 V16 H15 Z M9,0 H23 V4 H9 Z");
}
