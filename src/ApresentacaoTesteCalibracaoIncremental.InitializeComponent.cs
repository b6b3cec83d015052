using Avalonia.Markup.Xaml;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoTesteCalibracaoIncremental
{
    /// <summary>
    /// Loads the markup paired with this class onto this instance.
    /// </summary>
    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
