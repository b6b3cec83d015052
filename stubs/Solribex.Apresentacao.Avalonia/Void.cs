// Substitui o tipo Solribex.Void da biblioteca externa de controles (Solribex.Apresentacao.Avalonia).
namespace Solribex;

/// <summary>Marcador do argumento de tipo não usado em <c>UserControl&lt;TModel, TX, Void&gt;</c>.</summary>
public sealed class Void
{
}
