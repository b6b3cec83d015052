using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoSimulacaoPosicional : UserControl<ModeloApresentacaoSimulacaoPosicional, ModeloControladorPulverizacao, Void>
{
    /// <summary>
    /// Simulation screen of the positional controller; like the incremental one, it shows the shared
    /// ApresentacaoSimulacao with its own model.
    /// </summary>
    public ApresentacaoSimulacaoPosicional() => InitializeComponent();

    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
