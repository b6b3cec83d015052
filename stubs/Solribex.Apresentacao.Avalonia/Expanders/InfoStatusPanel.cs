// Substitui Expanders.InfoStatusPanel e TipoPainel da biblioteca externa de controles (Solribex.Apresentacao.Avalonia).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.VisualTree;

namespace Solribex.Apresentacao.Avalonia.Expanders;

/// <summary>Comportamento do painel.</summary>
public enum TipoPainel
{
    /// <summary>Sempre aberto: cabeçalho e itens à vista.</summary>
    Padrao = 0,

    /// <summary>Ladrilho com o ícone que abre ao ser tocado.</summary>
    Expansivel = 1,

    /// <summary>Como Expansivel (o lado para onde cresce vem do alinhamento dado pelo dono).</summary>
    Esquerda = 2,
}

/// <summary>
/// Ladrilho de estado: fechado, um quadro VWidth×VHeight com VIcon; tocado, abre em VExpandedWidth com
/// um cabeçalho (VExpandedIcon + VTitleText) e os Items por baixo. Um toque no cabeçalho aberto pede a
/// próxima página (ProximaPaginaEvent); um toque no corpo não é tratado aqui (o dono decide se fecha).
/// </summary>
public class InfoStatusPanel : ItemsControl
{
    public static readonly StyledProperty<TipoPainel> TipoPainelProperty =
        AvaloniaProperty.Register<InfoStatusPanel, TipoPainel>(nameof(TipoPainel));
    public static readonly StyledProperty<bool> IsExpandedProperty =
        AvaloniaProperty.Register<InfoStatusPanel, bool>(nameof(IsExpanded));
    public static readonly StyledProperty<IBrush> VBackgroundProperty =
        AvaloniaProperty.Register<InfoStatusPanel, IBrush>(nameof(VBackground), new SolidColorBrush(0xA6040404));
    public static readonly StyledProperty<IBrush> VBorderBrushProperty =
        AvaloniaProperty.Register<InfoStatusPanel, IBrush>(nameof(VBorderBrush));
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty =
        AvaloniaProperty.Register<InfoStatusPanel, Thickness>(nameof(VBorderThickness));
    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty =
        AvaloniaProperty.Register<InfoStatusPanel, CornerRadius>(nameof(VCornerRadius));
    public static readonly StyledProperty<Geometry?> VExpandedIconProperty =
        AvaloniaProperty.Register<InfoStatusPanel, Geometry?>(nameof(VExpandedIcon));
    public static readonly StyledProperty<IBrush> VExpandedIconForegroundProperty =
        AvaloniaProperty.Register<InfoStatusPanel, IBrush>(nameof(VExpandedIconForeground), Brushes.White);
    public static readonly StyledProperty<double> VExpandedIconHeightProperty =
        AvaloniaProperty.Register<InfoStatusPanel, double>(nameof(VExpandedIconHeight), 32);
    public static readonly StyledProperty<double> VExpandedIconWidthProperty =
        AvaloniaProperty.Register<InfoStatusPanel, double>(nameof(VExpandedIconWidth), 32);
    public static readonly StyledProperty<VerticalAlignment> VExpandedIconVerticalAlignmentProperty =
        AvaloniaProperty.Register<InfoStatusPanel, VerticalAlignment>(nameof(VExpandedIconVerticalAlignment), VerticalAlignment.Center);
    public static readonly StyledProperty<Thickness> VExpandedPaddingProperty =
        AvaloniaProperty.Register<InfoStatusPanel, Thickness>(nameof(VExpandedPadding), new Thickness(16));
    public static readonly StyledProperty<double?> VExpandedWidthProperty =
        AvaloniaProperty.Register<InfoStatusPanel, double?>(nameof(VExpandedWidth));
    public static readonly StyledProperty<CornerRadius> VHeaderExpandedTopCornerRadiusProperty =
        AvaloniaProperty.Register<InfoStatusPanel, CornerRadius>(nameof(VHeaderExpandedTopCornerRadius));
    public static readonly StyledProperty<CornerRadius> VHeaderExpandedBottomCornerRadiusProperty =
        AvaloniaProperty.Register<InfoStatusPanel, CornerRadius>(nameof(VHeaderExpandedBottomCornerRadius));
    public static readonly StyledProperty<double> VHeightProperty =
        AvaloniaProperty.Register<InfoStatusPanel, double>(nameof(VHeight), 120);
    public static readonly StyledProperty<double> VWidthProperty =
        AvaloniaProperty.Register<InfoStatusPanel, double>(nameof(VWidth), 120);
    public static readonly StyledProperty<Geometry?> VIconProperty =
        AvaloniaProperty.Register<InfoStatusPanel, Geometry?>(nameof(VIcon));
    public static readonly StyledProperty<IBrush> VIconForegroundProperty =
        AvaloniaProperty.Register<InfoStatusPanel, IBrush>(nameof(VIconForeground), Brushes.White);
    public static readonly StyledProperty<double> VIconHeightProperty =
        AvaloniaProperty.Register<InfoStatusPanel, double>(nameof(VIconHeight), 48);
    public static readonly StyledProperty<double> VIconWidthProperty =
        AvaloniaProperty.Register<InfoStatusPanel, double>(nameof(VIconWidth), 48);
    public static readonly StyledProperty<HorizontalAlignment> VIconHorizontalAlignmentProperty =
        AvaloniaProperty.Register<InfoStatusPanel, HorizontalAlignment>(nameof(VIconHorizontalAlignment), HorizontalAlignment.Center);
    public static readonly StyledProperty<VerticalAlignment> VIconVerticalAlignmentProperty =
        AvaloniaProperty.Register<InfoStatusPanel, VerticalAlignment>(nameof(VIconVerticalAlignment), VerticalAlignment.Center);
    public static readonly StyledProperty<string?> VTitleTextProperty =
        AvaloniaProperty.Register<InfoStatusPanel, string?>(nameof(VTitleText));
    public static readonly StyledProperty<double> VTitleFontSizeProperty =
        AvaloniaProperty.Register<InfoStatusPanel, double>(nameof(VTitleFontSize), 34);
    public static readonly StyledProperty<FontWeight> VTitleFontWeightProperty =
        AvaloniaProperty.Register<InfoStatusPanel, FontWeight>(nameof(VTitleFontWeight), FontWeight.Bold);
    public static readonly StyledProperty<IBrush> VTitleForegroundProperty =
        AvaloniaProperty.Register<InfoStatusPanel, IBrush>(nameof(VTitleForeground), Brushes.White);
    public static readonly StyledProperty<VerticalAlignment> VTitleVerticalAlignmentProperty =
        AvaloniaProperty.Register<InfoStatusPanel, VerticalAlignment>(nameof(VTitleVerticalAlignment), VerticalAlignment.Center);

    private Border? fundo;
    private Path? icone;
    private Control? aberto;
    private Border? cabecalho;
    private Border? corpo;

    public InfoStatusPanel()
    {
        Template = new FuncControlTemplate<InfoStatusPanel>((_, escopo) =>
        {
            var iconeNovo = new Path { Name = "PART_Icone", Stretch = Stretch.Uniform };
            Ligacoes.Ligar(iconeNovo, Shape.FillProperty, VIconForegroundProperty);
            Ligacoes.Ligar(iconeNovo, Path.DataProperty, VIconProperty);
            Ligacoes.Ligar(iconeNovo, WidthProperty, VIconWidthProperty);
            Ligacoes.Ligar(iconeNovo, HeightProperty, VIconHeightProperty);
            Ligacoes.Ligar(iconeNovo, HorizontalAlignmentProperty, VIconHorizontalAlignmentProperty);
            Ligacoes.Ligar(iconeNovo, VerticalAlignmentProperty, VIconVerticalAlignmentProperty);

            var iconeCabecalho = new Path { Stretch = Stretch.Uniform, Margin = new Thickness(0, 0, 12, 0) };
            Ligacoes.Ligar(iconeCabecalho, Shape.FillProperty, VExpandedIconForegroundProperty);
            Ligacoes.Ligar(iconeCabecalho, Path.DataProperty, VExpandedIconProperty);
            Ligacoes.Ligar(iconeCabecalho, WidthProperty, VExpandedIconWidthProperty);
            Ligacoes.Ligar(iconeCabecalho, HeightProperty, VExpandedIconHeightProperty);
            Ligacoes.Ligar(iconeCabecalho, VerticalAlignmentProperty, VExpandedIconVerticalAlignmentProperty);

            var titulo = new TextBlock { TextTrimming = TextTrimming.CharacterEllipsis };
            Ligacoes.Ligar(titulo, TextBlock.TextProperty, VTitleTextProperty);
            Ligacoes.Ligar(titulo, TextBlock.FontSizeProperty, VTitleFontSizeProperty);
            Ligacoes.Ligar(titulo, TextBlock.FontWeightProperty, VTitleFontWeightProperty);
            Ligacoes.Ligar(titulo, TextBlock.ForegroundProperty, VTitleForegroundProperty);
            Ligacoes.Ligar(titulo, VerticalAlignmentProperty, VTitleVerticalAlignmentProperty);

            var cabecalhoNovo = new Border
            {
                Name = "PART_Cabecalho",
                Background = Brushes.Transparent,
                Child = new StackPanel { Orientation = Orientation.Horizontal, Children = { iconeCabecalho, titulo } },
            };
            Ligacoes.Ligar(cabecalhoNovo, Border.CornerRadiusProperty, VHeaderExpandedTopCornerRadiusProperty);
            DockPanel.SetDock(cabecalhoNovo, Dock.Top);

            var corpoNovo = new Border { Name = "PART_Corpo", Child = new ItemsPresenter { Name = "PART_ItemsPresenter" } };
            Ligacoes.Ligar(corpoNovo, Border.CornerRadiusProperty, VHeaderExpandedBottomCornerRadiusProperty);
            Ligacoes.Ligar(corpoNovo, Border.PaddingProperty, VExpandedPaddingProperty);

            var abertoNovo = new DockPanel { Name = "PART_Aberto", Children = { cabecalhoNovo, corpoNovo } };

            var fundoNovo = new Border { Name = "PART_Fundo", Child = new Panel { Children = { iconeNovo, abertoNovo } } };
            Ligacoes.Ligar(fundoNovo, Border.BackgroundProperty, VBackgroundProperty);
            Ligacoes.Ligar(fundoNovo, Border.BorderBrushProperty, VBorderBrushProperty);
            Ligacoes.Ligar(fundoNovo, Border.BorderThicknessProperty, VBorderThicknessProperty);
            Ligacoes.Ligar(fundoNovo, Border.CornerRadiusProperty, VCornerRadiusProperty);

            foreach (var parte in new Control[] { iconeNovo, cabecalhoNovo, corpoNovo, abertoNovo, fundoNovo, (Control)corpoNovo.Child })
            {
                escopo.Register(parte.Name!, parte);
            }

            return fundoNovo;
        });
    }

    public TipoPainel TipoPainel { get => GetValue(TipoPainelProperty); set => SetValue(TipoPainelProperty, value); }
    public bool IsExpanded { get => GetValue(IsExpandedProperty); set => SetValue(IsExpandedProperty, value); }
    public IBrush VBackground { get => GetValue(VBackgroundProperty); set => SetValue(VBackgroundProperty, value); }
    public IBrush VBorderBrush { get => GetValue(VBorderBrushProperty); set => SetValue(VBorderBrushProperty, value); }
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
    public Geometry? VExpandedIcon { get => GetValue(VExpandedIconProperty); set => SetValue(VExpandedIconProperty, value); }
    public IBrush VExpandedIconForeground { get => GetValue(VExpandedIconForegroundProperty); set => SetValue(VExpandedIconForegroundProperty, value); }
    public double VExpandedIconHeight { get => GetValue(VExpandedIconHeightProperty); set => SetValue(VExpandedIconHeightProperty, value); }
    public double VExpandedIconWidth { get => GetValue(VExpandedIconWidthProperty); set => SetValue(VExpandedIconWidthProperty, value); }
    public VerticalAlignment VExpandedIconVerticalAlignment { get => GetValue(VExpandedIconVerticalAlignmentProperty); set => SetValue(VExpandedIconVerticalAlignmentProperty, value); }
    public Thickness VExpandedPadding { get => GetValue(VExpandedPaddingProperty); set => SetValue(VExpandedPaddingProperty, value); }
    public double? VExpandedWidth { get => GetValue(VExpandedWidthProperty); set => SetValue(VExpandedWidthProperty, value); }
    public CornerRadius VHeaderExpandedTopCornerRadius { get => GetValue(VHeaderExpandedTopCornerRadiusProperty); set => SetValue(VHeaderExpandedTopCornerRadiusProperty, value); }
    public CornerRadius VHeaderExpandedBottomCornerRadius { get => GetValue(VHeaderExpandedBottomCornerRadiusProperty); set => SetValue(VHeaderExpandedBottomCornerRadiusProperty, value); }
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }
    public Geometry? VIcon { get => GetValue(VIconProperty); set => SetValue(VIconProperty, value); }
    public IBrush VIconForeground { get => GetValue(VIconForegroundProperty); set => SetValue(VIconForegroundProperty, value); }
    public double VIconHeight { get => GetValue(VIconHeightProperty); set => SetValue(VIconHeightProperty, value); }
    public double VIconWidth { get => GetValue(VIconWidthProperty); set => SetValue(VIconWidthProperty, value); }
    public HorizontalAlignment VIconHorizontalAlignment { get => GetValue(VIconHorizontalAlignmentProperty); set => SetValue(VIconHorizontalAlignmentProperty, value); }
    public VerticalAlignment VIconVerticalAlignment { get => GetValue(VIconVerticalAlignmentProperty); set => SetValue(VIconVerticalAlignmentProperty, value); }
    public string? VTitleText { get => GetValue(VTitleTextProperty); set => SetValue(VTitleTextProperty, value); }
    public double VTitleFontSize { get => GetValue(VTitleFontSizeProperty); set => SetValue(VTitleFontSizeProperty, value); }
    public FontWeight VTitleFontWeight { get => GetValue(VTitleFontWeightProperty); set => SetValue(VTitleFontWeightProperty, value); }
    public IBrush VTitleForeground { get => GetValue(VTitleForegroundProperty); set => SetValue(VTitleForegroundProperty, value); }
    public VerticalAlignment VTitleVerticalAlignment { get => GetValue(VTitleVerticalAlignmentProperty); set => SetValue(VTitleVerticalAlignmentProperty, value); }

    public event EventHandler<RoutedEventArgs>? Expanded;
    public event EventHandler<RoutedEventArgs>? Unexpanded;
    public event EventHandler<RoutedEventArgs>? ProximaPaginaEvent;

    private bool EstaAberto => TipoPainel == TipoPainel.Padrao || IsExpanded;

    protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
    {
        base.OnApplyTemplate(e);
        fundo = e.NameScope.Find<Border>("PART_Fundo");
        icone = e.NameScope.Find<Path>("PART_Icone");
        aberto = e.NameScope.Find<DockPanel>("PART_Aberto");
        cabecalho = e.NameScope.Find<Border>("PART_Cabecalho");
        corpo = e.NameScope.Find<Border>("PART_Corpo");
        Atualizar();
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == IsExpandedProperty)
        {
            (change.GetNewValue<bool>() ? Expanded : Unexpanded)?.Invoke(this, new RoutedEventArgs());
        }

        if (change.Property.OwnerType == typeof(InfoStatusPanel))
        {
            Atualizar();
        }
    }

    /// <summary>
    /// Trata o toque no ladrilho fechado (abre) e no cabeçalho aberto (próxima página) já no pressionar,
    /// marcando-o como tratado, para que o dono não o tome como um toque que fecha o painel.
    /// </summary>
    protected override void OnPointerPressed(PointerPressedEventArgs e)
    {
        base.OnPointerPressed(e);
        if (!EstaAberto)
        {
            IsExpanded = true;
            e.Handled = true;
        }
        else if (cabecalho is not null && e.Source is Visual origem && (origem == cabecalho || cabecalho.IsVisualAncestorOf(origem)))
        {
            ProximaPaginaEvent?.Invoke(this, new RoutedEventArgs());
            e.Handled = true;
        }
    }

    private void Atualizar()
    {
        if (fundo is null || icone is null || aberto is null || corpo is null)
        {
            return;
        }

        var estaAberto = EstaAberto;
        icone.IsVisible = !estaAberto;
        aberto.IsVisible = estaAberto;
        fundo.Width = estaAberto ? VExpandedWidth ?? double.NaN : VWidth;
        fundo.Height = estaAberto ? double.NaN : VHeight;
        fundo.MinHeight = VHeight;
        // O cabeçalho usa o mesmo recuo lateral e de topo do corpo.
        if (cabecalho is not null)
        {
            cabecalho.Padding = new Thickness(VExpandedPadding.Left, VExpandedPadding.Top, VExpandedPadding.Right, 0);
        }
    }
}
