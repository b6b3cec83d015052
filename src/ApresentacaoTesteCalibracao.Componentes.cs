using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoTesteCalibracao
{
    private DialogHost NaoSalvouPopUp = null!;
    private DialogHost IniciarTestePopup = null!;
    private DialogHost ValorDiferentePopUp = null!;
    private DialogHost LimparPopUp = null!;
    private DialogHost ValorNegativoOuNuloPopUp = null!;

    /// <summary>TemplateDrone of the last screen loaded, whose content CriarModeloItem's items get.</summary>
    private static DataTemplate? modeloDrone;

    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
        var escopo = this.FindNameScope()!;
        NaoSalvouPopUp = escopo.Find<DialogHost>(nameof(NaoSalvouPopUp))!;
        IniciarTestePopup = escopo.Find<DialogHost>(nameof(IniciarTestePopup))!;
        ValorDiferentePopUp = escopo.Find<DialogHost>(nameof(ValorDiferentePopUp))!;
        LimparPopUp = escopo.Find<DialogHost>(nameof(LimparPopUp))!;
        ValorNegativoOuNuloPopUp = escopo.Find<DialogHost>(nameof(ValorNegativoOuNuloPopUp))!;
        modeloDrone = (DataTemplate)Resources["TemplateDrone"]!;
    }

    /// <summary>
    /// Gives the four dialogs of the markup their contents, built by ConstrutoresPopup. They see this
    /// screen as root and parent (handlers, resources) and its name scope, where they find their
    /// dialog by name; the deferred contents register their buttons in a child scope of their own.
    /// </summary>
    private unsafe void Configurar()
    {
        var contexto = new XamlIlContext.Context<ApresentacaoTesteCalibracao>(null, this, NameScope.GetNameScope(this));
        contexto.PushParent(this);

        IniciarTestePopup.DialogContentTemplate = new DataTemplate
        {
            Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((nint)(delegate*<IServiceProvider, object>)&ConstrutoresPopup.CriarConteudoPopupIniciarTeste, contexto)
        };
        ValorDiferentePopUp.DialogContentTemplate = new DataTemplate
        {
            Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>((nint)(delegate*<IServiceProvider, object>)&ConstrutoresPopup.CriarConteudoPopupValorDiferente, contexto)
        };
        LimparPopUp.DialogContentTemplate = (IDataTemplate)ConstrutoresPopup.CriarTemplatePopupLimpar(contexto);
        ValorNegativoOuNuloPopUp.DialogContentTemplate = (IDataTemplate)ConstrutoresPopup.CriarTemplatePopupValorNegativoOuNulo(contexto);
    }

    private static object CriarConteudoModeloItem(IServiceProvider servicos) => TemplateContent.Load(modeloDrone!.Content)!;

    private static class XamlIlContext
    {
        public sealed class Context<T>(IServiceProvider? anterior, T? raiz = default, INameScope? escopo = null)
            : ContextoXamlIl<T>(anterior, raiz, escopo);
    }

    private partial class ConstrutoresPopup
    {
        private static XamlIlContext.Context<ApresentacaoTesteCalibracao> CreateContext(IServiceProvider servicos) => new(servicos);
    }
}
