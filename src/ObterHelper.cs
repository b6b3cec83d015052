using Avalonia.Markup.Xaml.Templates;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

internal static class ObterHelper
{
    /// <summary>
    /// O cartão de valores obtidos (o recurso TemplateValoresObtidos da tela); o botão dele calcula as constantes
    /// de calibração e depois obtém o valor real.
    /// </summary>
    public static DataTemplate CriarPopupDeObter(Action obter, Action calcularAntesDeObter, Action<object?> fechado) =>
        PopupDeDialogo.Criar(PopupDeDialogo.DoRecurso("TemplateValoresObtidos"), () =>
        {
            calcularAntesDeObter();
            obter();
        }, fechado);
}
