// Substitui Buttons.VButton da biblioteca externa de controles (Solribex.Apresentacao.Avalonia).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Buttons;

/// <summary>
/// Botão de borda arredondada com texto e um ícone opcional ("one"); fundo, texto e ícone trocam
/// entre as cores Normal e Pressed enquanto o botão está pressionado. Command, Click e Tapped
/// continuam os do Button.
/// </summary>
public class VButton : Button
{
    public static readonly StyledProperty<string?> VTextProperty =
        AvaloniaProperty.Register<VButton, string?>(nameof(VText));
    public static readonly StyledProperty<double> VFontSizeProperty =
        AvaloniaProperty.Register<VButton, double>(nameof(VFontSize), double.NaN);
    public static readonly StyledProperty<FontWeight> VFontWeightProperty =
        AvaloniaProperty.Register<VButton, FontWeight>(nameof(VFontWeight), FontWeight.Normal);
    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty =
        AvaloniaProperty.Register<VButton, CornerRadius>(nameof(VCornerRadius));
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty =
        AvaloniaProperty.Register<VButton, Thickness>(nameof(VBorderThickness));
    public static readonly StyledProperty<IBrush> VNormalBackgroundProperty =
        AvaloniaProperty.Register<VButton, IBrush>(nameof(VNormalBackground), Brushes.Transparent);
    public static readonly StyledProperty<IBrush> VNormalForegroundProperty =
        AvaloniaProperty.Register<VButton, IBrush>(nameof(VNormalForeground));
    public static readonly StyledProperty<IBrush> VNormalBorderBrushProperty =
        AvaloniaProperty.Register<VButton, IBrush>(nameof(VNormalBorderBrush));
    public static readonly StyledProperty<IBrush> VPressedBackgroundProperty =
        AvaloniaProperty.Register<VButton, IBrush>(nameof(VPressedBackground));
    public static readonly StyledProperty<IBrush> VPressedForegroundProperty =
        AvaloniaProperty.Register<VButton, IBrush>(nameof(VPressedForeground));
    public static readonly StyledProperty<HorizontalAlignment> VTextHorizontalAlignmentProperty =
        AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(VTextHorizontalAlignment), HorizontalAlignment.Center);
    public static readonly StyledProperty<VerticalAlignment> VTextVerticalAlignmentProperty =
        AvaloniaProperty.Register<VButton, VerticalAlignment>(nameof(VTextVerticalAlignment), VerticalAlignment.Center);
    public static readonly StyledProperty<Thickness> VTextMarginProperty =
        AvaloniaProperty.Register<VButton, Thickness>(nameof(VTextMargin));
    public static readonly StyledProperty<Thickness> VPaddingProperty =
        AvaloniaProperty.Register<VButton, Thickness>(nameof(VPadding));
    public static readonly StyledProperty<Geometry?> VNormalIconOneProperty =
        AvaloniaProperty.Register<VButton, Geometry?>(nameof(VNormalIconOne));
    public static readonly StyledProperty<Geometry?> VPressedIconOneProperty =
        AvaloniaProperty.Register<VButton, Geometry?>(nameof(VPressedIconOne));
    public static readonly StyledProperty<IBrush> VIconNormalForegroundProperty =
        AvaloniaProperty.Register<VButton, IBrush>(nameof(VIconNormalForeground));
    public static readonly StyledProperty<IBrush> VIconPressedForegroundProperty =
        AvaloniaProperty.Register<VButton, IBrush>(nameof(VIconPressedForeground));
    public static readonly StyledProperty<double> VIconOneHeightProperty =
        AvaloniaProperty.Register<VButton, double>(nameof(VIconOneHeight), 24);
    public static readonly StyledProperty<double> VIconOneWidthProperty =
        AvaloniaProperty.Register<VButton, double>(nameof(VIconOneWidth), 24);
    public static readonly StyledProperty<Thickness> VIconOneMarginProperty =
        AvaloniaProperty.Register<VButton, Thickness>(nameof(VIconOneMargin));
    public static readonly StyledProperty<HorizontalAlignment> VIconOneHorizontalAlignmentProperty =
        AvaloniaProperty.Register<VButton, HorizontalAlignment>(nameof(VIconOneHorizontalAlignment), HorizontalAlignment.Left);
    public static readonly StyledProperty<VerticalAlignment> VIconOneVerticalAlignmentProperty =
        AvaloniaProperty.Register<VButton, VerticalAlignment>(nameof(VIconOneVerticalAlignment), VerticalAlignment.Center);

    private Border? fundo;
    private TextBlock? texto;
    private Path? icone;

    public VButton()
    {
        Template = new FuncControlTemplate<VButton>((_, escopo) =>
        {
            var textoNovo = new TextBlock { Name = "PART_Texto", TextWrapping = TextWrapping.NoWrap };
            Ligacoes.Ligar(textoNovo, TextBlock.TextProperty, VTextProperty);
            Ligacoes.Ligar(textoNovo, MarginProperty, VTextMarginProperty);
            Ligacoes.Ligar(textoNovo, HorizontalAlignmentProperty, VTextHorizontalAlignmentProperty);
            Ligacoes.Ligar(textoNovo, VerticalAlignmentProperty, VTextVerticalAlignmentProperty);

            var iconeNovo = new Path { Name = "PART_Icone", Stretch = Stretch.Uniform };
            Ligacoes.Ligar(iconeNovo, WidthProperty, VIconOneWidthProperty);
            Ligacoes.Ligar(iconeNovo, HeightProperty, VIconOneHeightProperty);
            Ligacoes.Ligar(iconeNovo, MarginProperty, VIconOneMarginProperty);
            Ligacoes.Ligar(iconeNovo, HorizontalAlignmentProperty, VIconOneHorizontalAlignmentProperty);
            Ligacoes.Ligar(iconeNovo, VerticalAlignmentProperty, VIconOneVerticalAlignmentProperty);

            var fundoNovo = new Border { Name = "PART_Fundo", Child = new Panel { Children = { iconeNovo, textoNovo } } };
            Ligacoes.Ligar(fundoNovo, Border.CornerRadiusProperty, VCornerRadiusProperty);
            Ligacoes.Ligar(fundoNovo, Border.BorderThicknessProperty, VBorderThicknessProperty);
            Ligacoes.Ligar(fundoNovo, Border.BorderBrushProperty, VNormalBorderBrushProperty);
            Ligacoes.Ligar(fundoNovo, Border.PaddingProperty, VPaddingProperty);

            escopo.Register(fundoNovo.Name, fundoNovo);
            escopo.Register(textoNovo.Name, textoNovo);
            escopo.Register(iconeNovo.Name, iconeNovo);
            return fundoNovo;
        });
    }

    public string? VText { get => GetValue(VTextProperty); set => SetValue(VTextProperty, value); }
    public double VFontSize { get => GetValue(VFontSizeProperty); set => SetValue(VFontSizeProperty, value); }
    public FontWeight VFontWeight { get => GetValue(VFontWeightProperty); set => SetValue(VFontWeightProperty, value); }
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
    public IBrush VNormalBackground { get => GetValue(VNormalBackgroundProperty); set => SetValue(VNormalBackgroundProperty, value); }
    public IBrush VNormalForeground { get => GetValue(VNormalForegroundProperty); set => SetValue(VNormalForegroundProperty, value); }
    public IBrush VNormalBorderBrush { get => GetValue(VNormalBorderBrushProperty); set => SetValue(VNormalBorderBrushProperty, value); }
    public IBrush VPressedBackground { get => GetValue(VPressedBackgroundProperty); set => SetValue(VPressedBackgroundProperty, value); }
    public IBrush VPressedForeground { get => GetValue(VPressedForegroundProperty); set => SetValue(VPressedForegroundProperty, value); }
    public HorizontalAlignment VTextHorizontalAlignment { get => GetValue(VTextHorizontalAlignmentProperty); set => SetValue(VTextHorizontalAlignmentProperty, value); }
    public VerticalAlignment VTextVerticalAlignment { get => GetValue(VTextVerticalAlignmentProperty); set => SetValue(VTextVerticalAlignmentProperty, value); }
    public Thickness VTextMargin { get => GetValue(VTextMarginProperty); set => SetValue(VTextMarginProperty, value); }
    public Thickness VPadding { get => GetValue(VPaddingProperty); set => SetValue(VPaddingProperty, value); }
    public Geometry? VNormalIconOne { get => GetValue(VNormalIconOneProperty); set => SetValue(VNormalIconOneProperty, value); }
    public Geometry? VPressedIconOne { get => GetValue(VPressedIconOneProperty); set => SetValue(VPressedIconOneProperty, value); }
    public IBrush VIconNormalForeground { get => GetValue(VIconNormalForegroundProperty); set => SetValue(VIconNormalForegroundProperty, value); }
    public IBrush VIconPressedForeground { get => GetValue(VIconPressedForegroundProperty); set => SetValue(VIconPressedForegroundProperty, value); }
    public double VIconOneHeight { get => GetValue(VIconOneHeightProperty); set => SetValue(VIconOneHeightProperty, value); }
    public double VIconOneWidth { get => GetValue(VIconOneWidthProperty); set => SetValue(VIconOneWidthProperty, value); }
    public Thickness VIconOneMargin { get => GetValue(VIconOneMarginProperty); set => SetValue(VIconOneMarginProperty, value); }
    public HorizontalAlignment VIconOneHorizontalAlignment { get => GetValue(VIconOneHorizontalAlignmentProperty); set => SetValue(VIconOneHorizontalAlignmentProperty, value); }
    public VerticalAlignment VIconOneVerticalAlignment { get => GetValue(VIconOneVerticalAlignmentProperty); set => SetValue(VIconOneVerticalAlignmentProperty, value); }

    protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
    {
        base.OnApplyTemplate(e);
        fundo = e.NameScope.Find<Border>("PART_Fundo");
        texto = e.NameScope.Find<TextBlock>("PART_Texto");
        icone = e.NameScope.Find<Path>("PART_Icone");
        Atualizar();
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property.OwnerType == typeof(VButton) || change.Property == IsPressedProperty
            || change.Property == IsEffectivelyEnabledProperty || change.Property == FontSizeProperty
            || change.Property == FontWeightProperty || change.Property == ForegroundProperty)
        {
            Atualizar();
        }
    }

    /// <summary>Aplica as cores e o ícone do estado atual (normal ou pressionado) e a fonte.</summary>
    private void Atualizar()
    {
        if (fundo is null || texto is null || icone is null)
        {
            return;
        }

        var pressionado = IsPressed;
        fundo.Background = (pressionado ? VPressedBackground : null) ?? VNormalBackground;
        var corTexto = VNormalForeground ?? Foreground;
        texto.Foreground = (pressionado ? VPressedForeground : null) ?? corTexto;
        // Sem VFontSize/VFontWeight, o texto usa FontSize/FontWeight do próprio botão.
        texto.FontSize = double.IsNaN(VFontSize) ? FontSize : VFontSize;
        texto.FontWeight = IsSet(VFontWeightProperty) ? VFontWeight : FontWeight;

        icone.Data = (pressionado ? VPressedIconOne : null) ?? VNormalIconOne;
        icone.IsVisible = icone.Data is not null;
        icone.Fill = (pressionado ? VIconPressedForeground : null) ?? VIconNormalForeground ?? texto.Foreground;
        fundo.Opacity = IsEffectivelyEnabled ? 1 : 0.4;
    }
}
