/*
 * Avalonia control for a calibration test screen, driven by a view model set through a styled
 * property. When a model is assigned, the control gives it the open commands of four of its
 * popups, so the model decides when those dialogs appear. The tap and click handlers forward user
 * choices to the model's commands and, where a popup is involved, close it afterwards. Every
 * handler reads ModeloApresentacao without a null check, so a model must be set before the user
 * interacts.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoTesteCalibracao : UserControl
{
    public static readonly StyledProperty<ModeloApresentacaoTesteCalibracaoBase> ModeloApresentacaoProperty =
        AvaloniaProperty.Register<ApresentacaoTesteCalibracao, ModeloApresentacaoTesteCalibracaoBase>(nameof(ModeloApresentacao));

    public ModeloApresentacaoTesteCalibracaoBase ModeloApresentacao
    {
        get { return GetValue(ModeloApresentacaoProperty); }
        set { SetValue(ModeloApresentacaoProperty, value); }
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);

        // A null or differently typed new value fails the pattern match, so no commands are handed
        // over.
        if (change.Property == ModeloApresentacaoProperty
            && change.NewValue is ModeloApresentacaoTesteCalibracaoBase modelo)
        {
            modelo.ShowPopupIniciarColeta = IniciarTestePopup.OpenDialogCommand;
            modelo.ShowPopupNaoSalvou = NaoSalvouPopUp.OpenDialogCommand;
            modelo.ShowPopupValorDiferente = ValorDiferentePopUp.OpenDialogCommand;
            modelo.ShowPopupNuloNegativo = ValorNegativoOuNuloPopUp.OpenDialogCommand;
        }
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
    }

    protected override void OnUnloaded(RoutedEventArgs e)
    {
        base.OnUnloaded(e);
    }

    /// <summary>
    /// The flag is set before saving so that this save runs with the difference accepted.
    /// </summary>
    private void SalvarComDiferenca_Tapped(object? sender, TappedEventArgs e)
    {
        ModeloApresentacao.SalvarComDiferenca = true;
        ModeloApresentacao.ComandoSalvar.Execute(null);
    }
    /// <summary>
    /// Clears through the model first, then closes the clear-confirmation popup.
    /// </summary>
    private void Limpar_Tapped(object? sender, TappedEventArgs e)
    {
        ModeloApresentacao.ComandoLimpar.Execute(null);
        LimparPopUp.CloseDialogCommand.Execute(null);
    }
    private void TappedSalvar(object? sender, TappedEventArgs e)
    {
        ModeloApresentacao.ComandoSalvar.Execute(null);
    }
    /// <summary>
    /// Choosing "no" in a popup runs the model's back command.
    /// </summary>
    private void PopUpOpcaoNao(object? sender,TappedEventArgs e)
    {
        ModeloApresentacao.ComandoVoltar.Execute(null);

    }
    /// <summary>
    /// Starts collection and then closes the start popup opened by the model.
    /// </summary>
    private void IniciarColeta_Click(object? sender, RoutedEventArgs e)
    {
        ModeloApresentacao.ComandoIniciarColeta.Execute(null);
        IniciarTestePopup.CloseDialogCommand.Execute(null);
    }
    /// <summary>
    /// Cancelling stops the test and closes the same start popup.
    /// </summary>
    private void CancelarColeta_Click(object? sender, RoutedEventArgs e)
    {
        ModeloApresentacao.ComandoPararTeste.Execute(null);
        IniciarTestePopup.CloseDialogCommand.Execute(null);
    }
}
