// Substitui Headers.VHeader da biblioteca externa de controles (Solribex.Apresentacao.Avalonia).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;
using Solribex.Apresentacao.Avalonia.Buttons;

namespace Solribex.Apresentacao.Avalonia.Headers;

/// <summary>
/// Barra de topo (VHeaderHeight, 64 px por padrão): à esquerda o título (VFirstText) numa área de
/// VTextsWidth; à direita a parte de ícones (VIconsPartWidth) com o botão do logotipo (VButtonIconTwo).
/// </summary>
public class VHeader : TemplatedControl
{
    public static readonly StyledProperty<Geometry?> VButtonIconTwoProperty =
        AvaloniaProperty.Register<VHeader, Geometry?>(nameof(VButtonIconTwo));
    public static readonly StyledProperty<IBrush> VButtonIconTwoForegroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush>(nameof(VButtonIconTwoForeground), new SolidColorBrush(0xFFFC1D2F));
    public static readonly StyledProperty<IBrush> VButtonNormalBackgroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush>(nameof(VButtonNormalBackground), Brushes.Transparent);
    public static readonly StyledProperty<IBrush> VButtonPressedBackgroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush>(nameof(VButtonPressedBackground), Brushes.Transparent);
    public static readonly StyledProperty<double> VButtonSolribexHeightProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VButtonSolribexHeight), 50);
    public static readonly StyledProperty<string?> VFirstTextProperty =
        AvaloniaProperty.Register<VHeader, string?>(nameof(VFirstText));
    public static readonly StyledProperty<IBrush> VHeaderBackgroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush>(nameof(VHeaderBackground), new SolidColorBrush(0xFF040404));
    public static readonly StyledProperty<double> VHeaderHeightProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VHeaderHeight), 64);
    public static readonly StyledProperty<double> VIconsPartWidthProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VIconsPartWidth), 264);
    public static readonly StyledProperty<bool> VIsFirstTextVisibleProperty =
        AvaloniaProperty.Register<VHeader, bool>(nameof(VIsFirstTextVisible), true);
    public static readonly StyledProperty<bool> VIsSecondTextVisibleProperty =
        AvaloniaProperty.Register<VHeader, bool>(nameof(VIsSecondTextVisible));
    public static readonly StyledProperty<double> VTextsFontSizeProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VTextsFontSize), 32);
    public static readonly StyledProperty<FontWeight> VTextsFontWeightProperty =
        AvaloniaProperty.Register<VHeader, FontWeight>(nameof(VTextsFontWeight), FontWeight.Medium);
    public static readonly StyledProperty<IBrush> VTextsForegroundProperty =
        AvaloniaProperty.Register<VHeader, IBrush>(nameof(VTextsForeground), new SolidColorBrush(0xFF5DE4FF));
    public static readonly StyledProperty<double> VTextsWidthProperty =
        AvaloniaProperty.Register<VHeader, double>(nameof(VTextsWidth), 767);

    public VHeader()
    {
        Template = new FuncControlTemplate<VHeader>((_, _) =>
        {
            var titulo = new TextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Left,
                Margin = new Thickness(48, 0, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                TextTrimming = TextTrimming.CharacterEllipsis,
            };
            Ligacoes.Ligar(titulo, TextBlock.TextProperty, VFirstTextProperty);
            Ligacoes.Ligar(titulo, IsVisibleProperty, VIsFirstTextVisibleProperty);
            Ligacoes.Ligar(titulo, TextBlock.FontSizeProperty, VTextsFontSizeProperty);
            Ligacoes.Ligar(titulo, TextBlock.FontWeightProperty, VTextsFontWeightProperty);
            Ligacoes.Ligar(titulo, TextBlock.ForegroundProperty, VTextsForegroundProperty);
            Ligacoes.Ligar(titulo, WidthProperty, VTextsWidthProperty);

            var logotipo = new VButton
            {
                HorizontalAlignment = HorizontalAlignment.Right,
                VerticalAlignment = VerticalAlignment.Center,
                Margin = new Thickness(0, 0, 48, 0),
                VIconOneHorizontalAlignment = HorizontalAlignment.Right,
            };
            Ligacoes.Ligar(logotipo, VButton.VNormalIconOneProperty, VButtonIconTwoProperty);
            Ligacoes.Ligar(logotipo, VButton.VIconNormalForegroundProperty, VButtonIconTwoForegroundProperty);
            Ligacoes.Ligar(logotipo, VButton.VNormalBackgroundProperty, VButtonNormalBackgroundProperty);
            Ligacoes.Ligar(logotipo, VButton.VPressedBackgroundProperty, VButtonPressedBackgroundProperty);
            Ligacoes.Ligar(logotipo, HeightProperty, VButtonSolribexHeightProperty);
            Ligacoes.Ligar(logotipo, VButton.VIconOneHeightProperty, VButtonSolribexHeightProperty);
            Ligacoes.Ligar(logotipo, VButton.VIconOneWidthProperty, VButtonSolribexHeightProperty);
            Ligacoes.Ligar(logotipo, WidthProperty, VIconsPartWidthProperty);

            var barra = new Border
            {
                VerticalAlignment = VerticalAlignment.Top,
                Child = new Panel { Children = { titulo, logotipo } },
            };
            Ligacoes.Ligar(barra, Border.BackgroundProperty, VHeaderBackgroundProperty);
            Ligacoes.Ligar(barra, HeightProperty, VHeaderHeightProperty);
            return barra;
        });
    }

    public Geometry? VButtonIconTwo { get => GetValue(VButtonIconTwoProperty); set => SetValue(VButtonIconTwoProperty, value); }
    public IBrush VButtonIconTwoForeground { get => GetValue(VButtonIconTwoForegroundProperty); set => SetValue(VButtonIconTwoForegroundProperty, value); }
    public IBrush VButtonNormalBackground { get => GetValue(VButtonNormalBackgroundProperty); set => SetValue(VButtonNormalBackgroundProperty, value); }
    public IBrush VButtonPressedBackground { get => GetValue(VButtonPressedBackgroundProperty); set => SetValue(VButtonPressedBackgroundProperty, value); }
    public double VButtonSolribexHeight { get => GetValue(VButtonSolribexHeightProperty); set => SetValue(VButtonSolribexHeightProperty, value); }
    public string? VFirstText { get => GetValue(VFirstTextProperty); set => SetValue(VFirstTextProperty, value); }
    public IBrush VHeaderBackground { get => GetValue(VHeaderBackgroundProperty); set => SetValue(VHeaderBackgroundProperty, value); }
    public double VHeaderHeight { get => GetValue(VHeaderHeightProperty); set => SetValue(VHeaderHeightProperty, value); }
    public double VIconsPartWidth { get => GetValue(VIconsPartWidthProperty); set => SetValue(VIconsPartWidthProperty, value); }
    public bool VIsFirstTextVisible { get => GetValue(VIsFirstTextVisibleProperty); set => SetValue(VIsFirstTextVisibleProperty, value); }

    /// <summary>Não há segundo texto nas telas que usam o cabeçalho; a propriedade só é aceita.</summary>
    public bool VIsSecondTextVisible { get => GetValue(VIsSecondTextVisibleProperty); set => SetValue(VIsSecondTextVisibleProperty, value); }

    public double VTextsFontSize { get => GetValue(VTextsFontSizeProperty); set => SetValue(VTextsFontSizeProperty, value); }
    public FontWeight VTextsFontWeight { get => GetValue(VTextsFontWeightProperty); set => SetValue(VTextsFontWeightProperty, value); }
    public IBrush VTextsForeground { get => GetValue(VTextsForegroundProperty); set => SetValue(VTextsForegroundProperty, value); }
    public double VTextsWidth { get => GetValue(VTextsWidthProperty); set => SetValue(VTextsWidthProperty, value); }
}
