// Substitui Base.ComponenteAvalonia da biblioteca externa de controles (Solribex.Apresentacao.Avalonia).
using Avalonia.Controls.Primitives;

namespace Solribex.Apresentacao.Avalonia.Base;

/// <summary>Base dos componentes com template próprio.</summary>
public class ComponenteAvalonia : TemplatedControl
{
}
