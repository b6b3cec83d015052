// Substitui CheckBoxes.VCheckBoxWithText da biblioteca externa de controles (Solribex.Apresentacao.Avalonia).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Media;
using Avalonia.Styling;

namespace Solribex.Apresentacao.Avalonia.CheckBoxes;

/// <summary>
/// Caixa de marcar temática (um CheckBox com o tema VCheckBoxTheme): um toque inverte VIsChecked
/// (bidirecional); marcada e desmarcada têm cores e bordas próprias; a borda de "ponteiro por cima"
/// vale enquanto desmarcada.
/// </summary>
public class VCheckBoxWithText : TemplatedControl
{
    public static readonly StyledProperty<bool> VIsCheckedProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, bool>(nameof(VIsChecked), defaultBindingMode: BindingMode.TwoWay);
    public static readonly StyledProperty<double> VCheckBoxHeightProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckBoxHeight), 48);
    public static readonly StyledProperty<double> VCheckBoxWidthProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckBoxWidth), 48);
    public static readonly StyledProperty<double> VCheckedIconHeightProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckedIconHeight), 29);
    public static readonly StyledProperty<double> VCheckedIconWidthProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VCheckedIconWidth), 36);
    public static readonly StyledProperty<double> VMainTextFontSizeProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, double>(nameof(VMainTextFontSize), 32);
    public static readonly StyledProperty<Geometry?> VCheckBoxIconProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, Geometry?>(nameof(VCheckBoxIcon));
    public static readonly StyledProperty<Thickness> VCheckBoxMarginProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VCheckBoxMargin));
    public static readonly StyledProperty<Thickness> VCheckedCheckBoxBorderThicknessProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VCheckedCheckBoxBorderThickness), new Thickness(1));
    public static readonly StyledProperty<Thickness> VPointeroverUncheckedCheckBoxBorderThicknessProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VPointeroverUncheckedCheckBoxBorderThickness), new Thickness(4));
    public static readonly StyledProperty<Thickness> VUncheckedCheckBoxBorderThicknessProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VUncheckedCheckBoxBorderThickness), new Thickness(4));
    public static readonly StyledProperty<Thickness> VMainTextMarginProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, Thickness>(nameof(VMainTextMargin));
    public static readonly StyledProperty<ControlTheme?> VCheckBoxThemeProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, ControlTheme?>(nameof(VCheckBoxTheme));
    public static readonly StyledProperty<IBrush?> VCheckedCheckBoxBackgroundProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VCheckedCheckBoxBackground), new SolidColorBrush(0xFF43B6DB));
    public static readonly StyledProperty<IBrush?> VCheckedCheckBoxBorderBrushProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VCheckedCheckBoxBorderBrush), new SolidColorBrush(0xFF43B6DB));
    public static readonly StyledProperty<IBrush?> VCheckedCheckIconForegroundProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VCheckedCheckIconForeground), Brushes.Black);
    public static readonly StyledProperty<IBrush?> VMainTextForegroundProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VMainTextForeground));
    public static readonly StyledProperty<IBrush?> VPointeroverUncheckedCheckBoxBorderBrushProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VPointeroverUncheckedCheckBoxBorderBrush));
    public static readonly StyledProperty<IBrush?> VUncheckedCheckBoxBackgroundProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VUncheckedCheckBoxBackground), Brushes.Transparent);
    public static readonly StyledProperty<IBrush?> VUncheckedCheckBoxBorderBrushProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, IBrush?>(nameof(VUncheckedCheckBoxBorderBrush), new SolidColorBrush(0xFF5DE4FF));
    public static readonly StyledProperty<CornerRadius> VCheckedCheckBoxCornerRadiusProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, CornerRadius>(nameof(VCheckedCheckBoxCornerRadius), new CornerRadius(4));
    public static readonly StyledProperty<FontWeight> VMainTextFontWeightProperty =
        AvaloniaProperty.Register<VCheckBoxWithText, FontWeight>(nameof(VMainTextFontWeight), FontWeight.Normal);

    private CheckBox? caixa;
    private Path? marca;
    private bool pressionado;

    public VCheckBoxWithText()
    {
        Template = new FuncControlTemplate<VCheckBoxWithText>((_, escopo) =>
        {
            var marcaNova = new Path { Name = "PART_Marca", Stretch = Stretch.Uniform };
            Ligacoes.Ligar(marcaNova, Path.DataProperty, VCheckBoxIconProperty);
            Ligacoes.Ligar(marcaNova, WidthProperty, VCheckedIconWidthProperty);
            Ligacoes.Ligar(marcaNova, HeightProperty, VCheckedIconHeightProperty);
            Ligacoes.Ligar(marcaNova, Shape.FillProperty, VCheckedCheckIconForegroundProperty);

            // O toque é tratado por este controle; a caixa interna só desenha o estado.
            var caixaNova = new CheckBox { Name = "PART_Caixa", Content = marcaNova, IsHitTestVisible = false, Focusable = false };
            Ligacoes.Ligar(caixaNova, WidthProperty, VCheckBoxWidthProperty);
            Ligacoes.Ligar(caixaNova, HeightProperty, VCheckBoxHeightProperty);
            Ligacoes.Ligar(caixaNova, MarginProperty, VCheckBoxMarginProperty);

            escopo.Register(marcaNova.Name, marcaNova);
            escopo.Register(caixaNova.Name, caixaNova);
            // Fundo transparente: o controle todo recebe o toque.
            return new Border { Background = Brushes.Transparent, Child = caixaNova };
        });
    }

    public bool VIsChecked { get => GetValue(VIsCheckedProperty); set => SetValue(VIsCheckedProperty, value); }
    public double VCheckBoxHeight { get => GetValue(VCheckBoxHeightProperty); set => SetValue(VCheckBoxHeightProperty, value); }
    public double VCheckBoxWidth { get => GetValue(VCheckBoxWidthProperty); set => SetValue(VCheckBoxWidthProperty, value); }
    public double VCheckedIconHeight { get => GetValue(VCheckedIconHeightProperty); set => SetValue(VCheckedIconHeightProperty, value); }
    public double VCheckedIconWidth { get => GetValue(VCheckedIconWidthProperty); set => SetValue(VCheckedIconWidthProperty, value); }
    public Geometry? VCheckBoxIcon { get => GetValue(VCheckBoxIconProperty); set => SetValue(VCheckBoxIconProperty, value); }
    public Thickness VCheckBoxMargin { get => GetValue(VCheckBoxMarginProperty); set => SetValue(VCheckBoxMarginProperty, value); }
    public Thickness VCheckedCheckBoxBorderThickness { get => GetValue(VCheckedCheckBoxBorderThicknessProperty); set => SetValue(VCheckedCheckBoxBorderThicknessProperty, value); }
    public Thickness VPointeroverUncheckedCheckBoxBorderThickness { get => GetValue(VPointeroverUncheckedCheckBoxBorderThicknessProperty); set => SetValue(VPointeroverUncheckedCheckBoxBorderThicknessProperty, value); }
    public Thickness VUncheckedCheckBoxBorderThickness { get => GetValue(VUncheckedCheckBoxBorderThicknessProperty); set => SetValue(VUncheckedCheckBoxBorderThicknessProperty, value); }
    public ControlTheme? VCheckBoxTheme { get => GetValue(VCheckBoxThemeProperty); set => SetValue(VCheckBoxThemeProperty, value); }
    public IBrush? VCheckedCheckBoxBackground { get => GetValue(VCheckedCheckBoxBackgroundProperty); set => SetValue(VCheckedCheckBoxBackgroundProperty, value); }
    public IBrush? VCheckedCheckBoxBorderBrush { get => GetValue(VCheckedCheckBoxBorderBrushProperty); set => SetValue(VCheckedCheckBoxBorderBrushProperty, value); }
    public IBrush? VCheckedCheckIconForeground { get => GetValue(VCheckedCheckIconForegroundProperty); set => SetValue(VCheckedCheckIconForegroundProperty, value); }
    public IBrush? VPointeroverUncheckedCheckBoxBorderBrush { get => GetValue(VPointeroverUncheckedCheckBoxBorderBrushProperty); set => SetValue(VPointeroverUncheckedCheckBoxBorderBrushProperty, value); }
    public IBrush? VUncheckedCheckBoxBackground { get => GetValue(VUncheckedCheckBoxBackgroundProperty); set => SetValue(VUncheckedCheckBoxBackgroundProperty, value); }
    public IBrush? VUncheckedCheckBoxBorderBrush { get => GetValue(VUncheckedCheckBoxBorderBrushProperty); set => SetValue(VUncheckedCheckBoxBorderBrushProperty, value); }
    public CornerRadius VCheckedCheckBoxCornerRadius { get => GetValue(VCheckedCheckBoxCornerRadiusProperty); set => SetValue(VCheckedCheckBoxCornerRadiusProperty, value); }

    // VMainText*: estilo do texto principal; as telas não lhe dão texto (o rótulo é um TextBlock ao lado).
    public double VMainTextFontSize { get => GetValue(VMainTextFontSizeProperty); set => SetValue(VMainTextFontSizeProperty, value); }
    public Thickness VMainTextMargin { get => GetValue(VMainTextMarginProperty); set => SetValue(VMainTextMarginProperty, value); }
    public IBrush? VMainTextForeground { get => GetValue(VMainTextForegroundProperty); set => SetValue(VMainTextForegroundProperty, value); }
    public FontWeight VMainTextFontWeight { get => GetValue(VMainTextFontWeightProperty); set => SetValue(VMainTextFontWeightProperty, value); }

    protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
    {
        base.OnApplyTemplate(e);
        caixa = e.NameScope.Find<CheckBox>("PART_Caixa");
        marca = e.NameScope.Find<Path>("PART_Marca");
        Atualizar();
    }

    // Um toque (pressionar e soltar sobre o controle) inverte VIsChecked; toques seguidos não viram duplo-toque.
    protected override void OnPointerPressed(PointerPressedEventArgs e)
    {
        base.OnPointerPressed(e);
        pressionado = true;
        e.Handled = true;
    }

    protected override void OnPointerReleased(PointerReleasedEventArgs e)
    {
        base.OnPointerReleased(e);
        if (pressionado && new Rect(Bounds.Size).Contains(e.GetPosition(this)))
        {
            SetCurrentValue(VIsCheckedProperty, !VIsChecked);
            e.Handled = true;
        }

        pressionado = false;
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property.OwnerType == typeof(VCheckBoxWithText) || change.Property == IsPointerOverProperty)
        {
            Atualizar();
        }
    }

    private void Atualizar()
    {
        if (caixa is null || marca is null)
        {
            return;
        }

        var marcada = VIsChecked;
        caixa.Theme = VCheckBoxTheme ?? TemaSolribex.TemaVCheckBox;
        caixa.IsChecked = marcada;
        marca.IsVisible = marcada;
        caixa.CornerRadius = VCheckedCheckBoxCornerRadius;
        if (marcada)
        {
            caixa.Background = VCheckedCheckBoxBackground;
            caixa.BorderBrush = VCheckedCheckBoxBorderBrush;
            caixa.BorderThickness = VCheckedCheckBoxBorderThickness;
        }
        else
        {
            var ponteiro = IsPointerOver && VPointeroverUncheckedCheckBoxBorderBrush is not null;
            caixa.Background = VUncheckedCheckBoxBackground;
            caixa.BorderBrush = ponteiro ? VPointeroverUncheckedCheckBoxBorderBrush : VUncheckedCheckBoxBorderBrush;
            caixa.BorderThickness = ponteiro ? VPointeroverUncheckedCheckBoxBorderThickness : VUncheckedCheckBoxBorderThickness;
        }
    }
}
