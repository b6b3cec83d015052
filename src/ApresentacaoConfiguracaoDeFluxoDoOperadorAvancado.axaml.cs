using global::Avalonia;
using global::Avalonia.Controls;
using global::Avalonia.Interactivity;
using global::Avalonia.Markup.Xaml;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using Solribex.Apresentacao.Avalonia.CheckBoxes;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoConfiguracaoDeFluxoDoOperadorAvancado : UserControl<ModeloApresentacaoConfiguracaoDeFluxoDoOperadorAvancado, IdentidadeTipoControladorPulverizacao, Void>
{
    internal VCheckBoxWithText? CheckBoxConfigOperadorRetornoCalibrado;
    internal VCheckBoxWithText? CheckBoxInverterValvulaGeral;
    internal global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost? PopupPerguntarSeVoltarSemSalvar;
    internal global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost? PopupSalvoComSucesso;

    public ApresentacaoConfiguracaoDeFluxoDoOperadorAvancado()
    {
        InitializeComponent();
    }

    protected override void OnLoaded(RoutedEventArgs e)
    {
        base.OnLoaded(e);
        ModeloApresentacao.ShowPopupSalvoComSucesso = PopupSalvoComSucesso.OpenDialogCommand;
    }

    public void InitializeComponent(bool loadXaml = true)
    {
        if (loadXaml)
        {
            AvaloniaXamlLoader.Load(this);
        }

        var nameScope = this.FindNameScope();
        CheckBoxConfigOperadorRetornoCalibrado = (VCheckBoxWithText?)nameScope?.Find("CheckBoxConfigOperadorRetornoCalibrado");
        CheckBoxInverterValvulaGeral = (VCheckBoxWithText?)nameScope?.Find("CheckBoxInverterValvulaGeral");
        PopupPerguntarSeVoltarSemSalvar = (global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost?)nameScope?.Find("PopupPerguntarSeVoltarSemSalvar");
        PopupSalvoComSucesso = (global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost?)nameScope?.Find("PopupSalvoComSucesso");
    }

    private void BotaoVoltar_Tapped(object? sender, global::Avalonia.Input.TappedEventArgs e)
    {
        if (ModeloApresentacao.IsSalvarEnabled) PopupPerguntarSeVoltarSemSalvar.OpenDialogCommand.Execute(null);
        else ModeloApresentacao.ComandoVoltar.Execute(null);
    }

    private void PopUpSairSemSalvar(object? sender, global::Avalonia.Input.TappedEventArgs e) => ModeloApresentacao.ComandoVoltar.Execute(null);
    private void PopUpSalvarAntesDeVoltar(object? sender, global::Avalonia.Input.TappedEventArgs e) => ModeloApresentacao.ComandoSalvar.Execute(null);
}
