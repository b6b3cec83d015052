/*
 * Builds the operator flow-configuration screen in code. It registers colour resources and
 * class-based styles, then assembles a layout with a back/save footer, a two-column grid and two
 * dialog hosts. The left column shows system information through bindings to the data context, and
 * the right column holds numeric boxes bound two-way to editable parameters. The static helpers
 * tag controls with the class names the styles match, so a class string renamed in one place must
 * be renamed in the other. Dialog names go into a local name scope, which is attached to the
 * control and completed at the end.
 */
namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using System.Linq;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Input.TextInput;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using global::Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;
using Solribex.Apresentacao.Avalonia.Layout;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Apresentacao.Avalonia.Preview;
using Avalonia.Controls.Templates;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using StringsLiquido = Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.StringsLiquido;

public partial class ApresentacaoConfiguracaoDeFluxoDoOperador : UserControl<ModeloApresentacaoConfiguracaoDeFluxoDoOperador, IdentidadeTipoControladorPulverizacao, Void>
{
    /// <summary>
    /// Binding paths are plain strings naming data-context properties, so a renamed property is not
    /// caught at compile time.
    /// </summary>
    private void InitializeComponent()
    {
        CarregarXaml();
        var escopoDeNomes = new NameScope();

        var corCiano = Color.FromUInt32(0xFF5DE4FF);
        var corCianoEscuro = Color.FromUInt32(0xFF43B6DB);
        var corCinza = Color.FromUInt32(0xFFC0C0C0);
        var corBranco = Color.FromUInt32(0xFFFFFFFF);

        Resources.Add("VCorCiano", corCiano);
        Resources.Add("VCorCianoEscuro", corCianoEscuro);
        Resources.Add("VCorCinza", corCinza);
        Resources.Add("VCorBranco", corBranco);

        Styles.Add(new Style(x => x.OfType<StackPanel>().Class("ColunaEsquerda"))
        {
            Setters =
            {
                new Setter(StackPanel.OrientationProperty, Orientation.Vertical),
            },
        });
        Styles.Add(new Style(x => x.OfType<StackPanel>().Class("ColunaDireita"))
        {
            Setters =
            {
                new Setter(StackPanel.OrientationProperty, Orientation.Vertical),
                new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right),
            },
        });
        Styles.Add(new Style(x => x.OfType<TextBlock>().Class("TituloColuna"))
        {
            Setters =
            {
                new Setter(TextBlock.FontSizeProperty, 33d),
                new Setter(TextBlock.FontWeightProperty, FontWeight.SemiBold),
                new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center),
                new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(corCiano)),
                new Setter(Layoutable.MarginProperty, new Thickness(0, 20, 0, 10)),
            },
        });
        Styles.Add(new Style(x => x.OfType<DockPanel>().Class("LinhaInfo"))
        {
            Setters =
            {
                new Setter(DockPanel.LastChildFillProperty, true),
                new Setter(Layoutable.MarginProperty, new Thickness(0, 30, 0, 10)),
            },
        });
        Styles.Add(new Style(x => x.OfType<TextBlock>().Class("InfoLabel"))
        {
            Setters =
            {
                new Setter(TextBlock.FontSizeProperty, 37d),
                new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left),
                new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(corCinza)),
            },
        });
        Styles.Add(new Style(x => x.OfType<TextBlock>().Class("InfoValue"))
        {
            Setters =
            {
                new Setter(Layoutable.MarginProperty, new Thickness(50, 0, 50, 0)),
                new Setter(TextBlock.FontSizeProperty, 37d),
                new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right),
                new Setter(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(corBranco)),
                new Setter(TextBlock.FontWeightProperty, FontWeight.Bold),
            },
        });
        Styles.Add(CriarEstiloTextBoxNumerico(x => x.OfType<FloatNumericNullTextBox>().Class("NumericTextBoxComDescription"), corBranco));
        Styles.Add(CriarEstiloTextBoxNumerico(x => x.OfType<IntegerNumericNullTextBox>().Class("NumericTextBoxComDescription"), corBranco));
        Styles.Add(new Style(x => x.OfType<VComboBox>().Class("Selecao"))
        {
            Setters =
            {
                new Setter(TemplatedControl.CornerRadiusProperty, new CornerRadius(16)),
                new Setter(TemplatedControl.BorderBrushProperty, new ImmutableSolidColorBrush(corCianoEscuro)),
                new Setter(TemplatedControl.FontSizeProperty, 32d),
                new Setter(TemplatedControl.FontWeightProperty, FontWeight.Bold),
                new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center),
                new Setter(ComboBox.HorizontalContentAlignmentProperty, HorizontalAlignment.Left),
                new Setter(Layoutable.MarginProperty, new Thickness(0, 0, 0, 50)),
            },
        });

        var layout = new SolribexLayout();
        Content = layout;
        layout.Title = StringsLiquido.ConfigOperadorTitulo;

        var rodape = new Panel { Margin = new Thickness(48, 0, 48, 48) };
        layout.FooterContent = rodape;

        var botaoVoltar = new VButton
        {
            Height = 70,
            HorizontalAlignment = HorizontalAlignment.Left,
            VBorderThickness = new Thickness(2),
            VCornerRadius = new CornerRadius(100),
            VFontSize = 32,
            VFontWeight = FontWeight.SemiBold,
            VNormalBackground = new ImmutableSolidColorBrush(0x00FFFFFF),
            VNormalBorderBrush = new ImmutableSolidColorBrush(0xFF9DFDFF),
            VNormalForeground = new ImmutableSolidColorBrush(0xFF9DFDFF),
            VPressedBackground = new ImmutableSolidColorBrush(corCianoEscuro),
            VPressedForeground = new ImmutableSolidColorBrush(0xFF000000),
            VText = StringsLiquido.Voltar,
            VTextHorizontalAlignment = HorizontalAlignment.Center,
            VTextVerticalAlignment = VerticalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Bottom,
            Width = 172,
        };
        botaoVoltar.AddHandler(InputElement.TappedEvent, BotaoVoltar_Tapped, RoutingStrategies.Direct | RoutingStrategies.Bubble);
        rodape.Children.Add(botaoVoltar);

        var painelBotoes = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Right,
            Orientation = Orientation.Horizontal,
            Spacing = 48,
        };
        rodape.Children.Add(painelBotoes);

        var botaoSalvar = new VButton
        {
            Height = 70,
            HorizontalAlignment = HorizontalAlignment.Left,
            VCornerRadius = new CornerRadius(100),
            VFontSize = 32,
            VFontWeight = FontWeight.SemiBold,
            VNormalBackground = new ImmutableSolidColorBrush(corCiano),
            VNormalForeground = new ImmutableSolidColorBrush(0xFF000000),
            VPressedBackground = new ImmutableSolidColorBrush(corCianoEscuro),
            VPressedForeground = new ImmutableSolidColorBrush(0xFF000000),
            VText = StringsLiquido.Salvar,
            VTextHorizontalAlignment = HorizontalAlignment.Center,
            VTextVerticalAlignment = VerticalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Bottom,
            Width = 172,
        };
        botaoSalvar.Bind(Button.CommandProperty, new Binding("ComandoSalvar"));
        botaoSalvar.Bind(InputElement.IsEnabledProperty, new Binding("IsSalvarEnabled"));
        painelBotoes.Children.Add(botaoSalvar);

        var painelConteudo = new Panel();
        layout.Content = painelConteudo;

        var painelPrincipal = new StackPanel { Orientation = Orientation.Vertical };
        painelConteudo.Children.Add(painelPrincipal);

        var grade = new Grid
        {
            ColumnDefinitions = new ColumnDefinitions
            {
                new ColumnDefinition(new GridLength(670, GridUnitType.Pixel)),
                new ColumnDefinition(new GridLength(457, GridUnitType.Pixel)),
            },
            ColumnSpacing = 40,
            Margin = new Thickness(48, 30, 48, 30),
        };
        painelPrincipal.Children.Add(grade);

        var colunaEsquerda = new StackPanel();
        colunaEsquerda.Classes.Add("ColunaEsquerda");
        Grid.SetColumn(colunaEsquerda, 0);
        grade.Children.Add(colunaEsquerda);

        var selecaoProduto = new VComboBox();
        selecaoProduto.Classes.Add("Selecao");
        selecaoProduto.Bind(ItemsControl.ItemsSourceProperty, new Binding("Produtos"));
        selecaoProduto.Bind(SelectingItemsControl.SelectedItemProperty, new Binding("ProdutoSelecionado"));
        selecaoProduto.VDescriptionText = StringsLiquido.Produto;
        selecaoProduto.Margin = new Thickness(48, 40, 48, 0);
        selecaoProduto.VContentFontSize = 32;
        selecaoProduto.VContentFontWeight = FontWeight.Bold;
        selecaoProduto.VDescriptionFontSize = 32;
        selecaoProduto.VDescriptionFontWeight = FontWeight.Medium;
        selecaoProduto.VHeight = 70;
        selecaoProduto.VWidth = 430;
        selecaoProduto.VIsDescriptionVisible = false;
        colunaEsquerda.Children.Add(selecaoProduto);

        var tituloInformacoes = new TextBlock { Text = StringsLiquido.InformacoesDoSistema };
        tituloInformacoes.Classes.Add("TituloColuna");
        colunaEsquerda.Children.Add(tituloInformacoes);

        colunaEsquerda.Children.Add(CriarSeparador(corCiano));

        colunaEsquerda.Children.Add(CriarLinhaInfo(CriarRotulo(StringsLiquido.TipoAplicacao), new Binding("TipoAplicacao")));
        colunaEsquerda.Children.Add(CriarLinhaInfo(CriarRotulo(StringsLiquido.TipoControle), new Binding("TipoControle")));
        colunaEsquerda.Children.Add(CriarLinhaInfo(CriarRotulo(StringsLiquido.QuantidadeBicos), new Binding("QuantidadeBicos")));

        var rotuloLargura = new TextBlock();
        rotuloLargura.Classes.Add("InfoLabel");
        rotuloLargura.Inlines!.Add(new Run(StringsLiquido.LarguraTrabalho));
        rotuloLargura.Inlines.Add(" ");
        rotuloLargura.Inlines.Add(new Run(" (m)"));
        colunaEsquerda.Children.Add(CriarLinhaInfo(rotuloLargura, new Binding("LarguraTrabalho") { StringFormat = "{0:F2}" }));

        var colunaDireita = new StackPanel();
        colunaDireita.Classes.Add("ColunaDireita");
        Grid.SetColumn(colunaDireita, 1);
        grade.Children.Add(colunaDireita);

        var tituloParametros = new TextBlock { Text = StringsLiquido.ParametrosSistema };
        tituloParametros.Classes.Add("TituloColuna");
        colunaDireita.Children.Add(tituloParametros);

        colunaDireita.Children.Add(CriarSeparador(corCiano));

        var constanteFluxometro = new IntegerNumericNullTextBox();
        ConfigurarTextBoxNumerico(constanteFluxometro, StringsLiquido.ConstanteDoFluxometro);
        constanteFluxometro.Bind(IntegerNumericNullTextBox.ValorNumericoProperty, new Binding("ConstanteDoFluxometro") { Mode = BindingMode.TwoWay });
        colunaDireita.Children.Add(constanteFluxometro);

        var tempoAcionamento = new FloatNumericNullTextBox();
        ConfigurarTextBoxNumerico(tempoAcionamento, StringsLiquido.TempoAcionamentoValvula);
        tempoAcionamento.Bind(FloatNumericNullTextBox.ValorNumericoProperty, new Binding("TempoAcionamentoValvula") { StringFormat = "{0:F1}", Mode = BindingMode.TwoWay });
        colunaDireita.Children.Add(tempoAcionamento);

        var velocidadeTeorica = new FloatNumericNullTextBox();
        ConfigurarTextBoxNumerico(velocidadeTeorica, StringsLiquido.VelocidadeTeorica);
        velocidadeTeorica.Bind(FloatNumericNullTextBox.ValorNumericoProperty, new Binding("VelocidadeTeorica") { StringFormat = "{0:F1}", Mode = BindingMode.TwoWay });
        colunaDireita.Children.Add(velocidadeTeorica);

        var vazaoMinima = new FloatNumericNullTextBox();
        ConfigurarTextBoxNumerico(vazaoMinima, StringsLiquido.VazaoMinLMin);
        vazaoMinima.Bind(FloatNumericNullTextBox.ValorNumericoProperty, new Binding("VazaoMinima") { StringFormat = "{0:F1}", Mode = BindingMode.TwoWay });
        colunaDireita.Children.Add(vazaoMinima);

        Resources.Add("PopupPerguntarSeVoltarSemSalvar", new FuncDataTemplate<object>((_, _) => CriarConteudoPopupPerguntarSeVoltarSemSalvar()));
        var popupPerguntarSeVoltarSemSalvar = new DialogHost
        {
            Background = new ImmutableSolidColorBrush(0x00FFFFFF),
            ZIndex = 1,
            Name = "PopupPerguntarSeVoltarSemSalvar",
        };
        popupPerguntarSeVoltarSemSalvar.SetValue(DialogHost.DialogContentTemplateProperty, this.FindResource("PopupPerguntarSeVoltarSemSalvar"));
        escopoDeNomes.Register("PopupPerguntarSeVoltarSemSalvar", popupPerguntarSeVoltarSemSalvar);
        painelConteudo.Children.Add(popupPerguntarSeVoltarSemSalvar);

        var popupSalvoComSucesso = new DialogHost
        {
            Background = new ImmutableSolidColorBrush(0x00FFFFFF),
            ZIndex = 1,
            Name = "PopupSalvoComSucesso",
        };
        popupSalvoComSucesso.SetValue(DialogHost.DialogContentTemplateProperty, this.FindResource("PopupSalvoComSucesso"));
        escopoDeNomes.Register("PopupSalvoComSucesso", popupSalvoComSucesso);
        painelConteudo.Children.Add(popupSalvoComSucesso);

        NameScope.SetNameScope(this, escopoDeNomes);
        escopoDeNomes.Complete();
    }

    /// <summary>
    /// Float and integer boxes each need their own style because a selector targets one type.
    /// Sharing this builder keeps both types' sizes, borders and fonts identical.
    /// </summary>
    private static Style CriarEstiloTextBoxNumerico(Func<Selector?, Selector> seletor, Color corBranco)
    {
        return new Style(seletor)
        {
            Setters =
            {
                new Setter(Layoutable.MarginProperty, new Thickness(0, 33, 0, 5)),
                new Setter(TextBoxProperties.VHeightProperty, 75d),
                new Setter(TextBoxProperties.VWidthProperty, 470d),
                new Setter(TextBoxProperties.VBorderThicknessProperty, new Thickness(2)),
                new Setter(TextBoxProperties.VBorderThicknessFocusProperty, new Thickness(4)),
                new Setter(TextBoxProperties.VCornerRadiusProperty, new CornerRadius(8)),
                new Setter(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Right),
                new Setter(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Top),
                new Setter(TextBoxProperties.VTextBoxTextAlignmentProperty, TextAlignment.Left),
                new Setter(TextBoxProperties.VTextBoxPaddingProperty, new Thickness(14, 10, 0, 0)),
                new Setter(TextBoxProperties.VContentFontSizeProperty, 37d),
                new Setter(TextBoxProperties.VDescriptionFontSizeProperty, 32d),
                new Setter(TemplatedControl.ForegroundProperty, new ImmutableSolidColorBrush(corBranco)),
                new Setter(TextBoxProperties.VContentFontWeightProperty, FontWeight.Normal),
                new Setter(TextBoxProperties.VDescriptionFontWeightProperty, FontWeight.Normal),
                new Setter(TextBoxProperties.VIsDescriptionVisibleProperty, true),
            },
        };
    }

    private static Border CriarSeparador(Color corCiano)
    {
        // Start (0,0) and end (1,0) in relative units run the gradient left to right across the
        // border's full width.
        var gradiente = new LinearGradientBrush
        {
            EndPoint = new RelativePoint(1, 0, RelativeUnit.Relative),
            StartPoint = new RelativePoint(0, 0, RelativeUnit.Relative),
        };
        // The stops at 0, 0.5 and 1 place cyan at the midpoint, with outer stops of zero alpha, so
        // the line fades out at both ends.
        gradiente.GradientStops.Add(new GradientStop { Color = Color.FromUInt32(0x00FFFFFF), Offset = 0 });
        gradiente.GradientStops.Add(new GradientStop { Color = corCiano, Offset = 0.5 });
        gradiente.GradientStops.Add(new GradientStop { Color = Color.FromUInt32(0x00FFFFFF), Offset = 1 });

        // Only the bottom edge has thickness, so the visible separator is a 5-pixel strip painted
        // with the gradient inside a 10-pixel-high box.
        return new Border
        {
            BorderThickness = new Thickness(0, 0, 0, 5),
            Height = 10,
            Margin = new Thickness(0, 5, 0, 10),
            BorderBrush = gradiente,
        };
    }

    private static TextBlock CriarRotulo(string texto)
    {
        var rotulo = new TextBlock { Text = texto };
        rotulo.Classes.Add("InfoLabel");
        return rotulo;
    }

    /// <summary>
    /// The label is added before the value. With LastChildFill set by the "LinhaInfo" style, the
    /// value block takes the remaining width, and its right alignment from "InfoValue" puts the
    /// text at the row's right edge.
    /// </summary>
    private static DockPanel CriarLinhaInfo(TextBlock rotulo, Binding valor)
    {
        var linha = new DockPanel();
        linha.Classes.Add("LinhaInfo");
        linha.Children.Add(rotulo);

        var textoValor = new TextBlock();
        textoValor.Classes.Add("InfoValue");
        textoValor.Bind(TextBlock.TextProperty, valor);
        linha.Children.Add(textoValor);

        return linha;
    }

    /// <summary>
    /// Takes the shared TextBoxProperties base type so one routine configures both numeric box
    /// kinds. The class it adds is what CriarEstiloTextBoxNumerico matches.
    /// </summary>
    private static void ConfigurarTextBoxNumerico(TextBoxProperties caixa, string descricao)
    {
        caixa.Classes.Add("NumericTextBoxComDescription");
        // Hints to text-input clients, such as an on-screen keyboard, that this box expects
        // numbers.
        TextInputOptions.SetContentType(caixa, TextInputContentType.Number);
        // This rule and the four-character limit apply equally to all four parameter boxes; a box
        // needing a different limit must override after this call.
        caixa.VAcceptNegative = false;
        caixa.VMaxLength = 4;
        caixa.VDescriptionText = descricao;
    }
}
