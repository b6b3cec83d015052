/*
 * Avalonia view that, once loaded, gives its presentation model the AbastecerPopUp control's
 * open-dialog command, so the model can open that popup through ShowPopupAbastecer.
 */
using Avalonia.Controls;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoAbastecerTanque : UserControl<ModeloApresentacaoAbastecerTanque, ModeloControladorPulverizacao, Void>
{
    public ApresentacaoAbastecerTanque()
    {
        // Builds the controls declared in the XAML, including the AbastecerPopUp control that
        // OnLoaded reads.
        InitializeComponent();
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);

        // Runs on each load, so ShowPopupAbastecer is set again to this view's popup command
        // whenever the view is reattached.
        ModeloApresentacao.ShowPopupAbastecer = AbastecerPopUp.OpenDialogCommand;
    }
}
