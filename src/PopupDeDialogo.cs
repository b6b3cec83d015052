using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.LogicalTree;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

/// <summary>
/// Os diálogos que as telas guardam como recurso DataTemplate (a tela os lê de volta com esse tipo), com os
/// retornos do modelo presos: o último botão do cartão (o que confirma) também executa <c>confirmar</c>, e
/// <c>fechado</c> é chamado uma vez quando o DialogHost que o mostra fecha.
/// </summary>
internal static class PopupDeDialogo
{
    /// <summary>
    /// O cartão só é montado quando o diálogo o mostra: aí ele já está dentro do DialogHost e da tela, de onde
    /// vêm os recursos da tela e o comando de fechar do host.
    /// </summary>
    public static DataTemplate Criar(Func<Control, Control?> construirCartao, Action? confirmar, Action<object?> fechado) => new()
    {
        Content = new Func<IServiceProvider?, object?>(_ =>
            new TemplateResult<Control>(new Moldura(construirCartao, confirmar, fechado), new NameScope())),
    };

    /// <summary>O cartão é um DataTemplate nos recursos da tela, achado a partir de onde o diálogo aparece.</summary>
    public static Func<Control, Control?> DoRecurso(string chave) =>
        moldura => (moldura.FindResource(chave) as IDataTemplate)?.Build(moldura.DataContext);

    private sealed class Moldura(Func<Control, Control?> construirCartao, Action? confirmar, Action<object?> fechado) : Decorator
    {
        private DialogHost? _host;

        protected override void OnAttachedToVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnAttachedToVisualTree(e);
            if (Child is null)
            {
                Child = construirCartao(this);
                // Os handlers do próprio cartão (presos ao montá-lo) rodam antes deste.
                if (confirmar is not null && Child?.GetLogicalDescendants().OfType<Button>().LastOrDefault() is { } botao)
                    botao.Tapped += (_, _) => confirmar();
            }

            _host = this.FindAncestorOfType<DialogHost>();
            if (_host is not null)
                _host.PropertyChanged += HostMudou;
        }

        protected override void OnDetachedFromVisualTree(VisualTreeAttachmentEventArgs e)
        {
            base.OnDetachedFromVisualTree(e);
            Soltar();
        }

        private void HostMudou(object? sender, AvaloniaPropertyChangedEventArgs e)
        {
            if (e.Property == DialogHost.IsOpenProperty && _host is { IsOpen: false })
            {
                Soltar();
                fechado(null);
            }
        }

        private void Soltar()
        {
            if (_host is not null)
                _host.PropertyChanged -= HostMudou;
            _host = null;
        }
    }
}
