using Avalonia.Markup.Xaml.Templates;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

internal static class CalibracaoHelper
{
    /// <summary>
    /// O cartão de calibração salva com sucesso (o recurso TemplatePopUpSucesso da tela); o botão dele também
    /// registra o pulso.
    /// </summary>
    public static DataTemplate CriarPopupDeCalibracao(Action registrarPulso, Action<object?> fechado) =>
        PopupDeDialogo.Criar(PopupDeDialogo.DoRecurso("TemplatePopUpSucesso"), registrarPulso, fechado);
}
