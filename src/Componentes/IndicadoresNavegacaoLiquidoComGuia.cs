/*
 * Builds a fixed-size dark strip of five columns, each showing a bound title above a value and
 * unit pair. The sixteen styled properties hold the content, and the static template makes the
 * visual tree from them. That template builds a grid, one column per property triplet, and a text
 * block for each piece of text. Each text block reads its property through a TemplateBinding, so
 * the values only appear once the tree is applied as the template of this control.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;

/// <summary>Indicadores de navegação + Líquido + guia lateral num painel único (5 colunas).</summary>
public sealed partial class IndicadoresNavegacaoLiquidoComGuia : UserControl
{
    public static readonly StyledProperty<IBrush?> CorDivisoriaProperty =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, IBrush?>(nameof(CorDivisoria));

    /// <summary>
    /// Properties come in Nome/Valor/Unit triplets, one triplet per column, left to right. A null
    /// value leaves that text block empty.
    /// </summary>
    public static readonly StyledProperty<string?> Nome1Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Nome1));

    public static readonly StyledProperty<string?> Valor1Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Valor1));

    public static readonly StyledProperty<string?> Unit1Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Unit1));

    public static readonly StyledProperty<string?> Nome2Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Nome2));

    public static readonly StyledProperty<string?> Valor2Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Valor2));

    public static readonly StyledProperty<string?> Unit2Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Unit2));

    public static readonly StyledProperty<string?> Nome3Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Nome3));

    public static readonly StyledProperty<string?> Valor3Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Valor3));

    public static readonly StyledProperty<string?> Unit3Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Unit3));

    public static readonly StyledProperty<string?> Nome4Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Nome4));

    public static readonly StyledProperty<string?> Valor4Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Valor4));

    public static readonly StyledProperty<string?> Unit4Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Unit4));

    public static readonly StyledProperty<string?> Nome5Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Nome5));

    public static readonly StyledProperty<string?> Valor5Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Valor5));

    public static readonly StyledProperty<string?> Unit5Property =
        AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoComGuia, string?>(nameof(Unit5));

    /// <summary>Modelo com as cinco colunas de nome, valor e unidade.</summary>
    internal static readonly FuncControlTemplate<IndicadoresNavegacaoLiquidoComGuia> Modelo =
        new((_, _) => CriarPainel());

    public IndicadoresNavegacaoLiquidoComGuia() => InitializeComponent();

    public IBrush? CorDivisoria { get => GetValue(CorDivisoriaProperty); set => SetValue(CorDivisoriaProperty, value); }

    public string? Nome1 { get => GetValue(Nome1Property); set => SetValue(Nome1Property, value); }

    public string? Valor1 { get => GetValue(Valor1Property); set => SetValue(Valor1Property, value); }

    public string? Unit1 { get => GetValue(Unit1Property); set => SetValue(Unit1Property, value); }

    public string? Nome2 { get => GetValue(Nome2Property); set => SetValue(Nome2Property, value); }

    public string? Valor2 { get => GetValue(Valor2Property); set => SetValue(Valor2Property, value); }

    public string? Unit2 { get => GetValue(Unit2Property); set => SetValue(Unit2Property, value); }

    public string? Nome3 { get => GetValue(Nome3Property); set => SetValue(Nome3Property, value); }

    public string? Valor3 { get => GetValue(Valor3Property); set => SetValue(Valor3Property, value); }

    public string? Unit3 { get => GetValue(Unit3Property); set => SetValue(Unit3Property, value); }

    public string? Nome4 { get => GetValue(Nome4Property); set => SetValue(Nome4Property, value); }

    public string? Valor4 { get => GetValue(Valor4Property); set => SetValue(Valor4Property, value); }

    public string? Unit4 { get => GetValue(Unit4Property); set => SetValue(Unit4Property, value); }

    public string? Nome5 { get => GetValue(Nome5Property); set => SetValue(Nome5Property, value); }

    public string? Valor5 { get => GetValue(Valor5Property); set => SetValue(Valor5Property, value); }

    public string? Unit5 { get => GetValue(Unit5Property); set => SetValue(Unit5Property, value); }

    /// <summary>
    /// The template lambda ignores both of its arguments and calls this method, so each time the
    /// template is applied it builds a new panel. No controls are shared between instances.
    /// </summary>
    private static Control CriarPainel()
    {
        // The size is fixed, not measured from content. Five columns with four 2-pixel gaps split
        // the 1280 width into 1272 / 5 = 254.4 pixels per column, at a height of 90.
        var painel = new UniformGrid
        {
            Background = new ImmutableSolidColorBrush(0xFF101010),
            Columns = 5,
            Height = 90,
            Width = 1280,
            ColumnSpacing = 2,
            HorizontalAlignment = HorizontalAlignment.Center,
        };

        // Children fill the UniformGrid in order, so the call order sets the column positions.
        // Only the first column gets the different alignment, margin and spacing.
        painel.Children.Add(CriarColuna(Nome1Property, Valor1Property, Unit1Property, primeira: true));
        painel.Children.Add(CriarColuna(Nome2Property, Valor2Property, Unit2Property, primeira: false));
        painel.Children.Add(CriarColuna(Nome3Property, Valor3Property, Unit3Property, primeira: false));
        painel.Children.Add(CriarColuna(Nome4Property, Valor4Property, Unit4Property, primeira: false));
        painel.Children.Add(CriarColuna(Nome5Property, Valor5Property, Unit5Property, primeira: false));

        return painel;
    }

    /// <summary>
    /// Returns a vertical stack with the title on top and a horizontal row of value then unit below
    /// it. Each of the three texts is bound to the property passed in.
    /// </summary>
    private static StackPanel CriarColuna(AvaloniaProperty nome, AvaloniaProperty valor, AvaloniaProperty unidade, bool primeira)
    {
        // Vertically centred within the 90-pixel row. Apart from the first column, columns keep
        // the default stretch and fill their cell width.
        var coluna = new StackPanel { VerticalAlignment = VerticalAlignment.Center };
        if (primeira)
            coluna.HorizontalAlignment = HorizontalAlignment.Center;

        // The title has no vertical centring because in a vertical stack it gets only its own
        // height, so the setting would have no effect.
        var titulo = CriarTexto(26, nome, centrarVertical: false);
        if (primeira)
            titulo.Margin = new Thickness(2, 0, 0, 0);
        coluna.Children.Add(titulo);

        // The value is 32 points and the unit is 26, so the gap between them is 5 pixels in the
        // first column and 4 in the rest.
        var linha = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            Orientation = Orientation.Horizontal,
            Spacing = primeira ? 5 : 4,
        };
        // Both texts in the row are vertically centred, so the smaller unit text lines up with the
        // middle of the larger value instead of its top.
        linha.Children.Add(CriarTexto(32, valor, centrarVertical: true));
        linha.Children.Add(CriarTexto(26, unidade, centrarVertical: true));
        coluna.Children.Add(linha);

        return coluna;
    }

    /// <summary>
    /// Every text is bold and white and centred horizontally. Each call creates its own white
    /// brush.
    /// </summary>
    private static TextBlock CriarTexto(double tamanho, AvaloniaProperty origem, bool centrarVertical)
    {
        var texto = new TextBlock
        {
            FontSize = tamanho,
            FontWeight = FontWeight.Bold,
            Foreground = new ImmutableSolidColorBrush(Colors.White),
            HorizontalAlignment = HorizontalAlignment.Center,
        };
        // This only matters inside a horizontal row, where the row's height comes from its tallest
        // child.
        if (centrarVertical)
            texto.VerticalAlignment = VerticalAlignment.Center;

        // TemplateBinding looks up the property on the templated parent, not on a data context. A
        // text block outside a template of this control gets no text.
        texto.Bind(TextBlock.TextProperty, new TemplateBinding(origem));
        return texto;
    }
}
