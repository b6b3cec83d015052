// Substitui Layout.SolribexLayout da biblioteca externa de controles (Solribex.Apresentacao.Avalonia).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Headers;

namespace Solribex.Apresentacao.Avalonia.Layout;

/// <summary>
/// Página padrão de 1280×800: barra de topo de 64 px com Title, o Content no corpo e FooterContent
/// no rodapé.
/// </summary>
public class SolribexLayout : ContentControl
{
    public static readonly StyledProperty<string?> TitleProperty =
        AvaloniaProperty.Register<SolribexLayout, string?>(nameof(Title));
    public static readonly StyledProperty<object?> FooterContentProperty =
        AvaloniaProperty.Register<SolribexLayout, object?>(nameof(FooterContent));

    public SolribexLayout()
    {
        Width = 1280;
        Height = 800;
        Background = new SolidColorBrush(0xFF040404);
        ClipToBounds = false;
        Template = new FuncControlTemplate<SolribexLayout>((_, escopo) =>
        {
            var cabecalho = new VHeader();
            cabecalho.Bind(VHeader.VFirstTextProperty, new TemplateBinding(TitleProperty));
            cabecalho.Bind(VHeader.VButtonIconTwoProperty, cabecalho.GetResourceObservable("nameSolribex"));

            var corpo = new ContentPresenter { Name = "PART_ContentPresenter", ZIndex = 1 };
            corpo.Bind(ContentPresenter.ContentProperty, new TemplateBinding(ContentProperty));
            corpo.Bind(ContentPresenter.ContentTemplateProperty, new TemplateBinding(ContentTemplateProperty));
            Grid.SetRow(corpo, 1);

            var rodape = new ContentPresenter { Name = "PART_Rodape" };
            rodape.Bind(ContentPresenter.ContentProperty, new TemplateBinding(FooterContentProperty));
            Grid.SetRow(rodape, 2);

            var pagina = new Grid
            {
                RowDefinitions = new RowDefinitions("64,*,Auto"),
                // O corpo vem por cima do topo e do rodapé: um diálogo aberto nele cobre a página toda.
                Children = { cabecalho, rodape, corpo },
            };
            pagina.Bind(Panel.BackgroundProperty, new TemplateBinding(BackgroundProperty));
            escopo.Register(corpo.Name, corpo);
            escopo.Register(rodape.Name, rodape);
            return pagina;
        });
    }

    public string? Title { get => GetValue(TitleProperty); set => SetValue(TitleProperty, value); }
    public object? FooterContent { get => GetValue(FooterContentProperty); set => SetValue(FooterContentProperty, value); }
}
