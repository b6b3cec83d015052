using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using Avalonia.Media;
using Avalonia.Threading;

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
    }
}
