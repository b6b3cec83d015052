using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using Avalonia.Media;
using Avalonia.Threading;
using CompiledAvaloniaXaml;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
public partial class LayoutStylesPulverizacao : global::Avalonia.Styling.Styles
{
    /// <summary>
    /// Loading the markup here makes the IconeTanque and IconeVazao geometries available as style
    /// resources wherever these styles are merged.
    /// </summary>
    public LayoutStylesPulverizacao(global::System.IServiceProvider? sp = null)
    {
        AvaloniaXamlLoader.Load(sp, this);
        // The components' templates: one Styles each, since every dose panel brings its own
        // ConvertFloatToColor resource and one dictionary cannot hold the key twice.
        Add(ConstrutoresXaml.BuildInfoDoseLiquido1P(sp!));
        Add(ConstrutoresXaml.BuildInfoDoseLiquido2P(sp!));
        Add(ConstrutoresXaml.BuildInfoDoseLiquido3P(sp!));
        Add(ConstrutoresXaml.BuildInfoMetaLiquido3P(sp!));
        Add(ConstrutoresXaml.BuildInfoTempoLiquido(sp!));
        Add(ConstrutoresXaml.BuildMenuNavegacaoPulverizacao(sp!));
    }
}
