namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

using Avalonia;
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

public partial class ApresentacaoConfiguracaoControladorFluxoIncremental
    : UserControl<
        ModeloApresentacaoConfiguracaoControladorFluxoIncremental,
        IdentidadeTipoControladorPulverizacao,
        Void>
{
    /// <summary>
    /// Parameterless constructor; the whole screen is built in code. The model, controller
    /// type identity and Void type arguments are set by the generic base class.
    /// </summary>
    public ApresentacaoConfiguracaoControladorFluxoIncremental()
    {
        // Builds the layout and the dialogs. Without this call the control shows no content and its
        // named elements stay unset.
        this.InitializeComponent();
    }
}
