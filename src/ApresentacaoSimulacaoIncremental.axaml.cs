using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoSimulacaoIncremental : UserControl<ModeloApresentacaoSimulacaoIncremental, ModeloControladorPulverizacao, Void>
{
    /// <summary>
    /// Simulation screen of the incremental controller. The markup only wraps ApresentacaoSimulacao
    /// and hands it this view's own model through ModeloApresentacao="{Binding}".
    /// </summary>
    public ApresentacaoSimulacaoIncremental() => InitializeComponent();

    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
