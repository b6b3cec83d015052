/*
 * Avalonia view for a tank configuration screen that connects its save popup to its presentation
 * model: the model gets the popup's open command once loaded, and closing the popup runs the
 * model's back command.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoConfiguracaoDoTanque : UserControl<ModeloApresentacaoConfiguracaoDoTanque, IdentidadeTipoControladorPulverizacao>
{
    public ApresentacaoConfiguracaoDoTanque() { InitializeComponent(); }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        // Runs once the control has loaded, so the model can fire the popup's command later.
        ModeloApresentacao.ShowPopupSalvar = SalvarPopUp.OpenDialogCommand;
    }

    /// <summary>
    /// Runs ComandoVoltar with no parameter, so closing the popup also navigates back.
    /// </summary>
    private void PopupSalvarFechar_OnClick(object? sender, RoutedEventArgs e) { ModeloApresentacao.ComandoVoltar.Execute(null); }
}
