using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

/// <summary>
/// Simulation screen shared by the incremental and positional controllers: the simulated speed
/// entry, simulate / stop, and back. The wrappers hand it their model through ModeloApresentacao.
/// </summary>
public partial class ApresentacaoSimulacao : UserControl
{
    public static readonly StyledProperty<ModeloApresentacaoSimulacao> ModeloApresentacaoProperty =
        AvaloniaProperty.Register<ApresentacaoSimulacao, ModeloApresentacaoSimulacao>(nameof(ModeloApresentacao));

    public ApresentacaoSimulacao() => InitializeComponent();

    public ModeloApresentacaoSimulacao ModeloApresentacao
    {
        get => GetValue(ModeloApresentacaoProperty);
        set => SetValue(ModeloApresentacaoProperty, value);
    }

    private void InitializeComponent() => AvaloniaXamlLoader.Load(this);
}
