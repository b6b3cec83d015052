using Avalonia.Controls;
using Avalonia.Markup.Xaml.Templates;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoConfiguracaoControladorFluxo
{
    /// <summary>
    /// A pergunta segue o que ela confirma. Voltar pergunta se sai sem salvar (o cartão de CriarConteudoPopupPerguntarSeVoltarSemSalvar, cujo Salvar
    /// calibra e então volta); o resto é a pergunta de restauração do markup, cujo Sim já restaura por
    /// ComandoRestaurar_Tapped, e por isso a restauração não roda uma segunda vez.
    /// </summary>
    private DataTemplate CriarPopupPerguntarSeConfirma(Action confirmar, Action<object?> fechado)
    {
        if (confirmar == (Action)ModeloApresentacao.Voltar)
            return PopupDeDialogo.Criar(_ => (Control)ConstrutoresPopup.CriarConteudoPopupPerguntarSeVoltarSemSalvar(
                new ContextoXamlIl<ApresentacaoConfiguracaoControladorFluxo>(null, this, NameScope.GetNameScope(this))), confirmar, fechado);
        return PopupDeDialogo.Criar(PopupDeDialogo.DoRecurso("TemplatePopUpRestaurar"), null, fechado);
    }

    private static class XamlIlContext
    {
        public sealed class Context<T>(IServiceProvider? servicos) : ContextoXamlIl<T>(servicos);
    }

    partial class ConstrutoresPopup
    {
        private static XamlIlContext.Context<ApresentacaoConfiguracaoControladorFluxo> CreateContext(IServiceProvider servicos) => new(servicos);
    }
}
