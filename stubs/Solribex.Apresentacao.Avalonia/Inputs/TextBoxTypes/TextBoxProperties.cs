// Substitui Inputs.TextBoxTypes.TextBoxProperties da biblioteca externa de controles (Solribex.Apresentacao.Avalonia).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Presenters;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Input;
using Avalonia.Layout;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes;

/// <summary>
/// Caixa de texto contornada com rótulo de descrição flutuando sobre a borda de cima; borda, espessura
/// e cor do texto mudam com o foco; VTextWatermark é o texto de espera; VMaxLength limita os caracteres
/// digitados; com VAcceptNegative falso o '-' é recusado.
/// </summary>
public class TextBoxProperties : TextBox
{
    private static readonly IBrush BordaPadrao = new SolidColorBrush(0xFF9DFDFF);
    private static readonly IBrush BordaFocoPadrao = new SolidColorBrush(0xFF5DE4FF);
    private static readonly IBrush TextoPadrao = new SolidColorBrush(0xFFEFEFEF);
    private static readonly IBrush DescricaoPadrao = new SolidColorBrush(0xFF43B6DB);
    private static readonly IBrush FundoDescricaoPadrao = new SolidColorBrush(0xFF040404);
    private static readonly IBrush MarcaDagua = new SolidColorBrush(0xFF8A8A8A);

    public static readonly StyledProperty<bool> VAcceptNegativeProperty =
        AvaloniaProperty.Register<TextBoxProperties, bool>(nameof(VAcceptNegative), true);
    public static readonly StyledProperty<int> VMaxLengthProperty =
        AvaloniaProperty.Register<TextBoxProperties, int>(nameof(VMaxLength));
    public static readonly StyledProperty<string?> VDescriptionTextProperty =
        AvaloniaProperty.Register<TextBoxProperties, string?>(nameof(VDescriptionText));
    public static readonly StyledProperty<bool> VIsDescriptionVisibleProperty =
        AvaloniaProperty.Register<TextBoxProperties, bool>(nameof(VIsDescriptionVisible), true);
    public static readonly StyledProperty<double> VDescriptionFontSizeProperty =
        AvaloniaProperty.Register<TextBoxProperties, double>(nameof(VDescriptionFontSize), 24);
    public static readonly StyledProperty<FontWeight> VDescriptionFontWeightProperty =
        AvaloniaProperty.Register<TextBoxProperties, FontWeight>(nameof(VDescriptionFontWeight), FontWeight.Normal);
    public static readonly StyledProperty<IBrush?> VDescriptionForegroundProperty =
        AvaloniaProperty.Register<TextBoxProperties, IBrush?>(nameof(VDescriptionForeground));
    public static readonly StyledProperty<IBrush?> VBorderBrushProperty =
        AvaloniaProperty.Register<TextBoxProperties, IBrush?>(nameof(VBorderBrush));
    public static readonly StyledProperty<IBrush?> VBorderBrushFocusProperty =
        AvaloniaProperty.Register<TextBoxProperties, IBrush?>(nameof(VBorderBrushFocus));
    public static readonly StyledProperty<Thickness> VBorderThicknessProperty =
        AvaloniaProperty.Register<TextBoxProperties, Thickness>(nameof(VBorderThickness), new Thickness(2));
    public static readonly StyledProperty<Thickness> VBorderThicknessFocusProperty =
        AvaloniaProperty.Register<TextBoxProperties, Thickness>(nameof(VBorderThicknessFocus), new Thickness(4));
    public static readonly StyledProperty<CornerRadius> VCornerRadiusProperty =
        AvaloniaProperty.Register<TextBoxProperties, CornerRadius>(nameof(VCornerRadius), new CornerRadius(8));
    public static readonly StyledProperty<double> VContentFontSizeProperty =
        AvaloniaProperty.Register<TextBoxProperties, double>(nameof(VContentFontSize), double.NaN);
    public static readonly StyledProperty<FontWeight> VContentFontWeightProperty =
        AvaloniaProperty.Register<TextBoxProperties, FontWeight>(nameof(VContentFontWeight), FontWeight.Normal);
    public static readonly StyledProperty<double> VHeightProperty =
        AvaloniaProperty.Register<TextBoxProperties, double>(nameof(VHeight), double.NaN);
    public static readonly StyledProperty<double> VWidthProperty =
        AvaloniaProperty.Register<TextBoxProperties, double>(nameof(VWidth), double.NaN);
    public static readonly StyledProperty<Thickness> VTextBoxPaddingProperty =
        AvaloniaProperty.Register<TextBoxProperties, Thickness>(nameof(VTextBoxPadding), new Thickness(14, 8, 14, 8));
    public static readonly StyledProperty<TextAlignment> VTextBoxTextAlignmentProperty =
        AvaloniaProperty.Register<TextBoxProperties, TextAlignment>(nameof(VTextBoxTextAlignment), TextAlignment.Left);
    public static readonly StyledProperty<IBrush?> VTextForegroundProperty =
        AvaloniaProperty.Register<TextBoxProperties, IBrush?>(nameof(VTextForeground));
    public static readonly StyledProperty<IBrush?> VTextForegroundFocusProperty =
        AvaloniaProperty.Register<TextBoxProperties, IBrush?>(nameof(VTextForegroundFocus));
    public static readonly StyledProperty<string?> VTextWatermarkProperty =
        AvaloniaProperty.Register<TextBoxProperties, string?>(nameof(VTextWatermark));

    /// <summary>
    /// IsFocused que aceita escrita (as telas ligam <c>IsFocused="{Binding …}"</c>): verdadeiro põe o
    /// foco na caixa. O foco real continua em <see cref="InputElement.IsFocusedProperty"/>.
    /// </summary>
    public static new readonly StyledProperty<bool> IsFocusedProperty =
        AvaloniaProperty.Register<TextBoxProperties, bool>(nameof(IsFocused));

    private Border? borda;
    private TextPresenter? apresentador;
    private TextBlock? marca;
    private TextBlock? descricao;

    public TextBoxProperties()
    {
        // O rótulo de descrição passa da borda de cima.
        ClipToBounds = false;
        Template = new FuncControlTemplate<TextBoxProperties>((_, escopo) =>
        {
            var apresentadorNovo = new TextPresenter { Name = "PART_TextPresenter", VerticalAlignment = VerticalAlignment.Center };
            apresentadorNovo.Bind(TextPresenter.TextProperty, new global::Avalonia.Data.TemplateBinding(TextProperty) { Mode = global::Avalonia.Data.BindingMode.TwoWay });
            Ligacoes.Ligar(apresentadorNovo, TextPresenter.CaretIndexProperty, CaretIndexProperty);
            Ligacoes.Ligar(apresentadorNovo, TextPresenter.SelectionStartProperty, SelectionStartProperty);
            Ligacoes.Ligar(apresentadorNovo, TextPresenter.SelectionEndProperty, SelectionEndProperty);
            Ligacoes.Ligar(apresentadorNovo, TextPresenter.PasswordCharProperty, PasswordCharProperty);
            Ligacoes.Ligar(apresentadorNovo, TextPresenter.RevealPasswordProperty, RevealPasswordProperty);
            Ligacoes.Ligar(apresentadorNovo, TextPresenter.SelectionBrushProperty, SelectionBrushProperty);
            Ligacoes.Ligar(apresentadorNovo, TextPresenter.SelectionForegroundBrushProperty, SelectionForegroundBrushProperty);
            Ligacoes.Ligar(apresentadorNovo, TextPresenter.CaretBlinkIntervalProperty, CaretBlinkIntervalProperty);
            Ligacoes.Ligar(apresentadorNovo, TextPresenter.TextAlignmentProperty, VTextBoxTextAlignmentProperty);

            var marcaNova = new TextBlock { Name = "PART_Marca", Foreground = MarcaDagua, VerticalAlignment = VerticalAlignment.Center };
            Ligacoes.Ligar(marcaNova, TextBlock.TextProperty, VTextWatermarkProperty);
            Ligacoes.Ligar(marcaNova, TextBlock.TextAlignmentProperty, VTextBoxTextAlignmentProperty);

            var bordaNova = new Border { Name = "PART_Borda", Child = new Panel { Children = { marcaNova, apresentadorNovo } } };
            Ligacoes.Ligar(bordaNova, Border.CornerRadiusProperty, VCornerRadiusProperty);
            Ligacoes.Ligar(bordaNova, Border.PaddingProperty, VTextBoxPaddingProperty);

            var descricaoNova = new TextBlock
            {
                Name = "PART_Descricao",
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                Padding = new Thickness(6, 0),
            };
            Ligacoes.Ligar(descricaoNova, TextBlock.TextProperty, VDescriptionTextProperty);
            Ligacoes.Ligar(descricaoNova, TextBlock.FontSizeProperty, VDescriptionFontSizeProperty);
            Ligacoes.Ligar(descricaoNova, TextBlock.FontWeightProperty, VDescriptionFontWeightProperty);

            escopo.Register(apresentadorNovo.Name, apresentadorNovo);
            escopo.Register(marcaNova.Name, marcaNova);
            escopo.Register(bordaNova.Name, bordaNova);
            escopo.Register(descricaoNova.Name, descricaoNova);
            var raiz = new Panel { Children = { bordaNova, descricaoNova } };
            Ligacoes.Ligar(raiz, WidthProperty, VWidthProperty);
            Ligacoes.Ligar(raiz, HeightProperty, VHeightProperty);
            return raiz;
        });
    }

    public bool VAcceptNegative { get => GetValue(VAcceptNegativeProperty); set => SetValue(VAcceptNegativeProperty, value); }
    public int VMaxLength { get => GetValue(VMaxLengthProperty); set => SetValue(VMaxLengthProperty, value); }
    public string? VDescriptionText { get => GetValue(VDescriptionTextProperty); set => SetValue(VDescriptionTextProperty, value); }
    public bool VIsDescriptionVisible { get => GetValue(VIsDescriptionVisibleProperty); set => SetValue(VIsDescriptionVisibleProperty, value); }
    public double VDescriptionFontSize { get => GetValue(VDescriptionFontSizeProperty); set => SetValue(VDescriptionFontSizeProperty, value); }
    public FontWeight VDescriptionFontWeight { get => GetValue(VDescriptionFontWeightProperty); set => SetValue(VDescriptionFontWeightProperty, value); }
    public IBrush? VDescriptionForeground { get => GetValue(VDescriptionForegroundProperty); set => SetValue(VDescriptionForegroundProperty, value); }
    public IBrush? VBorderBrush { get => GetValue(VBorderBrushProperty); set => SetValue(VBorderBrushProperty, value); }
    public IBrush? VBorderBrushFocus { get => GetValue(VBorderBrushFocusProperty); set => SetValue(VBorderBrushFocusProperty, value); }
    public Thickness VBorderThickness { get => GetValue(VBorderThicknessProperty); set => SetValue(VBorderThicknessProperty, value); }
    public Thickness VBorderThicknessFocus { get => GetValue(VBorderThicknessFocusProperty); set => SetValue(VBorderThicknessFocusProperty, value); }
    public CornerRadius VCornerRadius { get => GetValue(VCornerRadiusProperty); set => SetValue(VCornerRadiusProperty, value); }
    public double VContentFontSize { get => GetValue(VContentFontSizeProperty); set => SetValue(VContentFontSizeProperty, value); }
    public FontWeight VContentFontWeight { get => GetValue(VContentFontWeightProperty); set => SetValue(VContentFontWeightProperty, value); }
    public double VHeight { get => GetValue(VHeightProperty); set => SetValue(VHeightProperty, value); }
    public double VWidth { get => GetValue(VWidthProperty); set => SetValue(VWidthProperty, value); }
    public Thickness VTextBoxPadding { get => GetValue(VTextBoxPaddingProperty); set => SetValue(VTextBoxPaddingProperty, value); }
    public TextAlignment VTextBoxTextAlignment { get => GetValue(VTextBoxTextAlignmentProperty); set => SetValue(VTextBoxTextAlignmentProperty, value); }
    public IBrush? VTextForeground { get => GetValue(VTextForegroundProperty); set => SetValue(VTextForegroundProperty, value); }
    public IBrush? VTextForegroundFocus { get => GetValue(VTextForegroundFocusProperty); set => SetValue(VTextForegroundFocusProperty, value); }
    public string? VTextWatermark { get => GetValue(VTextWatermarkProperty); set => SetValue(VTextWatermarkProperty, value); }
    public new bool IsFocused { get => GetValue(IsFocusedProperty); set => SetValue(IsFocusedProperty, value); }

    /// <summary>Fundo do rótulo de descrição (corta a linha da borda atrás dele).</summary>
    private protected virtual IBrush? FundoDescricao => null;

    /// <summary>Diz se o caractere digitado entra na caixa (as caixas numéricas filtram).</summary>
    private protected virtual bool AceitaCaractere(char caractere) => VAcceptNegative || caractere != '-';

    protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
    {
        base.OnApplyTemplate(e);
        borda = e.NameScope.Find<Border>("PART_Borda");
        apresentador = e.NameScope.Find<TextPresenter>("PART_TextPresenter");
        marca = e.NameScope.Find<TextBlock>("PART_Marca");
        descricao = e.NameScope.Find<TextBlock>("PART_Descricao");
        Atualizar();
    }

    protected override void OnTextInput(TextInputEventArgs e)
    {
        if (e.Text is { } digitado)
        {
            e.Text = new string(digitado.Where(AceitaCaractere).ToArray());
        }

        base.OnTextInput(e);
    }

    protected override void OnPropertyChanged(AvaloniaPropertyChangedEventArgs change)
    {
        base.OnPropertyChanged(change);
        if (change.Property == VMaxLengthProperty)
        {
            MaxLength = VMaxLength;
        }
        else if (change.Property == IsFocusedProperty && IsFocused)
        {
            Focus();
        }

        if (change.Property.OwnerType == typeof(TextBoxProperties) || change.Property == InputElement.IsFocusedProperty
            || change.Property == TextProperty || change.Property == ForegroundProperty || change.Property == BackgroundProperty
            || change.Property == BorderBrushProperty || change.Property == FontSizeProperty)
        {
            Atualizar();
        }
    }

    private protected void Atualizar()
    {
        if (borda is null || apresentador is null || marca is null || descricao is null)
        {
            return;
        }

        var foco = base.IsFocused;
        var contorno = VBorderBrush ?? BorderBrush ?? BordaPadrao;
        borda.BorderBrush = foco ? VBorderBrushFocus ?? BordaFocoPadrao : contorno;
        borda.BorderThickness = foco ? VBorderThicknessFocus : VBorderThickness;
        borda.Background = Background ?? Brushes.Transparent;

        var corTexto = VTextForeground ?? (IsSet(ForegroundProperty) ? Foreground : null) ?? TextoPadrao;
        apresentador.Foreground = foco ? VTextForegroundFocus ?? corTexto : corTexto;
        apresentador.CaretBrush = CaretBrush ?? apresentador.Foreground;
        var tamanho = double.IsNaN(VContentFontSize) ? FontSize : VContentFontSize;
        apresentador.FontSize = tamanho;
        apresentador.FontWeight = VContentFontWeight;
        marca.FontSize = tamanho;
        marca.FontWeight = VContentFontWeight;
        marca.IsVisible = string.IsNullOrEmpty(Text);

        descricao.IsVisible = VIsDescriptionVisible && !string.IsNullOrEmpty(VDescriptionText);
        descricao.Foreground = VDescriptionForeground ?? DescricaoPadrao;
        descricao.Background = FundoDescricao ?? FundoDescricaoPadrao;
        // O rótulo fica sobre a linha de cima da borda, metade para fora.
        descricao.Margin = new Thickness(16, -VDescriptionFontSize * 0.7, 0, 0);
    }
}
