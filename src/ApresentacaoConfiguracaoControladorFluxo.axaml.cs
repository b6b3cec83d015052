/*
 * Code-behind for the flow-controller configuration view. It loads the markup, finds the named
 * calibrate button and four dialog hosts, and on load gives three of those dialogs' open commands
 * to the presentation model so the model can open them itself. Tapping back opens an
 * unsaved-changes dialog while calibration is enabled, and restore runs under a flag held only for
 * the duration of its command.
 */
using System.Diagnostics.CodeAnalysis;
using Avalonia.Controls;
using Avalonia.Interactivity;
using Avalonia.Input;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Avalonia.Markup.Xaml;
using Avalonia.LogicalTree;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoConfiguracaoControladorFluxo : UserControl<ModeloApresentacaoConfiguracaoControladorFluxo, IdentidadeTipoControladorPulverizacao, Void>
{
    internal global::Solribex.Apresentacao.Avalonia.Buttons.VButton BtnCalibrar;
    internal global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost PopUpCalibracao;
    internal global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost PopUpRestaurar;
    internal global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost PopUpObter;
    internal global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost PopupPerguntarSeVoltarSemSalvar;

    public ApresentacaoConfiguracaoControladorFluxo()
    {      
        InitializeComponent();
    }
    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);

        // Relies on InitializeComponent having already filled these dialog fields from the name
        // scope.
        ModeloApresentacao.ShowPopupRestaurar = PopUpRestaurar.OpenDialogCommand;
        ModeloApresentacao.ShowPopupCalibrar = PopUpCalibracao.OpenDialogCommand;
        ModeloApresentacao.ShowPopUpObter = PopUpObter.OpenDialogCommand;      
    }
    private void ComandoRestaurar_Tapped(object? sender, TappedEventArgs e)
    {
        // The flag is raised only while the restore command executes, so a second tap during that
        // call does nothing and the next tap afterwards runs again.
        if (ModeloApresentacao.RealizarRestauracao == false)
        {
            ModeloApresentacao.RealizarRestauracao = true;
            ModeloApresentacao.ComandoRestaurar.Execute(null);
            ModeloApresentacao.RealizarRestauracao= false;
        }
    }
    private void BotaoVoltar_Tapped(object? sender, TappedEventArgs e)
    {
        // While calibration is enabled, the user is asked before leaving; otherwise back runs at
        // once.
        if (ModeloApresentacao.HabilitarCalibracao)
        {
            PopupPerguntarSeVoltarSemSalvar.OpenDialogCommand.Execute(null);

        }
        else
            ModeloApresentacao.ComandoVoltar.Execute(null);
    }
    private void PopUpSairSemSalvar(object? sender, TappedEventArgs e)
    {
        ModeloApresentacao.ComandoVoltar.Execute(null);
    }

    private void PopUpSalvarAntesDeVoltar(object? sender, TappedEventArgs e)
    {
        // Saving here only runs the flow calibration command and does not navigate back
        // afterwards.
        ModeloApresentacao.ComandoCalibrarFluxo.Execute(null);
    }


    /// <summary>
    /// With loadXaml false the markup is not loaded, and each field is left null when no name scope
    /// exists or its name is not found.
    /// </summary>
    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }

        var nameScope = this.FindNameScope();
        BtnCalibrar = nameScope?.Find<Solribex.Apresentacao.Avalonia.Buttons.VButton>("BtnCalibrar");
            PopUpCalibracao = nameScope?.Find<Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost>("PopUpCalibracao");
            PopUpRestaurar = nameScope?.Find<Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost>("PopUpRestaurar");
            PopUpObter = nameScope?.Find<Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost>("PopUpObter");
            PopupPerguntarSeVoltarSemSalvar = nameScope?.Find<Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost>("PopupPerguntarSeVoltarSemSalvar");
    }
}
