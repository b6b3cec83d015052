// Auxiliar interno da substituição da biblioteca externa de controles (Solribex.Apresentacao.Avalonia).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;

namespace Solribex.Apresentacao.Avalonia;

internal static class Ligacoes
{
    /// <summary>Liga uma propriedade de uma parte do template a uma propriedade do controle dono do template.</summary>
    internal static void Ligar(Control alvo, AvaloniaProperty propriedadeAlvo, AvaloniaProperty origem) =>
        alvo.Bind(propriedadeAlvo, new TemplateBinding(origem));
}
