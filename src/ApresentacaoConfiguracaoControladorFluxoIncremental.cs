/*
 * Code-behind for a controller settings view that connects taps to its presentation model. On load
 * it hands the model commands for opening the restore, calibrate and fetch dialogs. Tap handlers
 * flip three boolean options in the model's configuration, run the restore command behind a
 * re-entry flag, and go back either directly or through a dialog when calibration is enabled.
 */
using Avalonia.Input;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;


namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoConfiguracaoControladorFluxoIncremental : UserControl<ModeloApresentacaoConfiguracaoControladorFluxoIncremental, IdentidadeTipoControladorPulverizacao, Void>
{
    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);

        // The model opens these dialogs only through the commands assigned here, so they are set
        // each time the view loads.
        ModeloApresentacao.ShowPopupRestaurar = PopUpRestaurar.OpenDialogCommand;
        ModeloApresentacao.ShowPopupCalibrar = PopUpCalibracao.OpenDialogCommand;
        ModeloApresentacao.ShowPopUpObter = PopUpObter.OpenDialogCommand;
    }

    /// <summary>
    /// Each tap inverts EnableLpf1: false becomes true and true becomes false.
    /// </summary>
    private void VCheckBoxPidFiltro_Tapped(object sender, TappedEventArgs e)
    {
        if (!ModeloApresentacao.ConfiguracaoControladorFluxoIncremental.EnableLpf1)
        {
            ModeloApresentacao.ConfiguracaoControladorFluxoIncremental.EnableLpf1 = true;
        }
        else
        {
            ModeloApresentacao.ConfiguracaoControladorFluxoIncremental.EnableLpf1 = false;
        }
    }

        /// <summary>
        /// Same inversion as above, applied to EnableLpf2.
        /// </summary>
        private void VCheckBoxVcomFiltro_Tapped(object sender, TappedEventArgs e)
    {
        if (!ModeloApresentacao.ConfiguracaoControladorFluxoIncremental.EnableLpf2)
        {
            ModeloApresentacao.ConfiguracaoControladorFluxoIncremental.EnableLpf2 = true;
        }
        else
        {
            ModeloApresentacao.ConfiguracaoControladorFluxoIncremental.EnableLpf2 = false;
        }
    }

    /// <summary>
    /// Same inversion, applied to AddaEnable.
    /// </summary>
    private void VCheckBoxFluxoIncrementalAutomatico_Tapped(object sender, TappedEventArgs e)
    {
        if (!ModeloApresentacao.ConfiguracaoControladorFluxoIncremental.AddaEnable)
        {
            ModeloApresentacao.ConfiguracaoControladorFluxoIncremental.AddaEnable = true;
        }
        else
        {
            ModeloApresentacao.ConfiguracaoControladorFluxoIncremental.AddaEnable = false;
        }
    }


    private void ComandoRestaurar_Tapped(object sender, TappedEventArgs e)
    {
        // RealizarRestauracao stays true while the restore command runs, so a tap arriving while
        // it is still true does nothing; it is cleared after Execute returns.
        if (!ModeloApresentacao.RealizarRestauracao)
        {
            ModeloApresentacao.RealizarRestauracao = true;
            ModeloApresentacao.ComandoRestaurar.Execute(null);
            ModeloApresentacao.RealizarRestauracao = false;
        }
    }

    private void BotaoVoltar_Tapped(object sender, TappedEventArgs e)
    {
        // With calibration enabled, a dialog asks before leaving; otherwise the view goes back at
        // once.
        if (ModeloApresentacao.HabilitarCalibracao)
        {
            PopupPerguntarSeVoltarSemSalvar.OpenDialogCommand.Execute(null);
        }
        else ModeloApresentacao.ComandoVoltar.Execute(null);
    }

    /// <summary>
    /// Leaving without saving goes straight back.
    /// </summary>
    private void PopUpSairSemSalvar(object sender, TappedEventArgs e) => ModeloApresentacao.ComandoVoltar.Execute(null);

    /// <summary>
    /// Saving before going back runs only the calibration command; this handler does not call
    /// ComandoVoltar.
    /// </summary>
    private void PopUpSalvarAntesDeVoltar(object sender,TappedEventArgs e) => ModeloApresentacao.ComandoCalibrarFluxo.Execute(null);
}
