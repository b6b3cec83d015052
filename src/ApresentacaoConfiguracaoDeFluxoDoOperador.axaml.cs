/*
 * Code-behind for the operator flow settings view. It passes the model the command that opens the
 * save-success popup, and routes the back button through a confirmation popup when saving is
 * enabled. The popup's two choices either leave without saving or save.
 */
using Avalonia.Input;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao
{
    public partial class ApresentacaoConfiguracaoDeFluxoDoOperador
        : UserControl<ModeloApresentacaoConfiguracaoDeFluxoDoOperador, IdentidadeTipoControladorPulverizacao, Void>
    {
        public ApresentacaoConfiguracaoDeFluxoDoOperador()
        {
            InitializeComponent();
            EncontrarPopups();
        }

        protected override void OnLoaded(RoutedEventArgs e)
        {
            base.OnLoaded(e);
            // Done on load so the model can open the success popup itself after saving.
            ModeloApresentacao.ShowPopupSalvoComSucesso = PopupSalvoComSucesso.OpenDialogCommand;
        }

        private void BotaoVoltar_Tapped(object? sender, TappedEventArgs e)
        {
            // An enabled save button stands for unsaved changes, so the user is asked before
            // leaving.
            if (ModeloApresentacao.IsSalvarEnabled == true)
            {
                PopupPerguntarSeVoltarSemSalvar.OpenDialogCommand.Execute(null);
            }
            else
                ModeloApresentacao.ComandoVoltar.Execute(null);
        }
        private void PopUpSairSemSalvar(object sender, TappedEventArgs e) =>
                ModeloApresentacao.ComandoVoltar.Execute(null);
        /// <summary>
        /// Only saves. It does not navigate back.
        /// </summary>
        private void PopUpSalvarAntesDeVoltar(object sender, TappedEventArgs e) =>
                ModeloApresentacao.ComandoSalvar.Execute(null);
    }
}
