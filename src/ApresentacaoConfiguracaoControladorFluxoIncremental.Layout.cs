/*
 * Builds the incremental flow-controller configuration screen entirely in code, as a fixed
 * 1280×800 grid inside a Viewbox: a header and title, two columns of numeric boxes and filter
 * checkboxes, a bottom row of buttons, and four dialog hosts. The dialogs are created before the
 * buttons, and the "IconEltronica" resource is added before any button looks it up. The helper
 * methods share the static brushes and fixed sizes, so each box, filter and button gets the same
 * styling. Named controls are registered only after Content is set, and the name scope is then
 * attached to the screen and completed.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input.TextInput;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Markup.Xaml.XamlIl.Runtime;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.CheckBoxes;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

/// <summary>
/// A tela incremental não tem markup: a mesma tela da posicional (ApresentacaoConfiguracaoControladorFluxo), montada
/// em código, com as três caixas de filtro a mais e os diálogos feitos pelos construtores desta classe.
/// </summary>
public partial class ApresentacaoConfiguracaoControladorFluxoIncremental
{
    /// <summary>
    /// These four fields stay null until InitializeComponent assigns them. Any code that reads them
    /// before then gets null, despite the null-forgiving initializer.
    /// </summary>
    private DialogHost PopUpRestaurar = null!;
    private DialogHost PopUpCalibracao = null!;
    private DialogHost PopUpObter = null!;
    private DialogHost PopupPerguntarSeVoltarSemSalvar = null!;

    /// <summary>
    /// These are static immutable brushes, so one instance is shared by every control on every
    /// instance of the screen.
    /// </summary>
    private static readonly IBrush CorFundo = new ImmutableSolidColorBrush(0xFF040404);
    private static readonly IBrush CorCiano = new ImmutableSolidColorBrush(0xFF5DE4FF);
    private static readonly IBrush CorCianoClaro = new ImmutableSolidColorBrush(0xFF9DFDFF);
    private static readonly IBrush CorCianoEscuro = new ImmutableSolidColorBrush(0xFF43B6DB);
    private static readonly IBrush CorPreta = new ImmutableSolidColorBrush(0xFF000000);
    private static readonly IBrush CorBranca = new ImmutableSolidColorBrush(0xFFFFFFFF);

    /// <summary>
    /// Os diálogos vêm primeiro: os botões usam os comandos deles. Os nomes ficam no escopo da tela, onde os
    /// construtores dos diálogos os procuram quando o diálogo abre.
    /// </summary>
    private unsafe void InitializeComponent()
    {
        var nameScope = new NameScope();
        Resources.Add("IconEltronica", CriarIconeProcessador());

        PopUpCalibracao = CriarDialogo("PopUpCalibracao", CriarTemplatePopUpSucesso());
        PopUpRestaurar = CriarDialogo("PopUpRestaurar", new DataTemplate
        {
            // CriarConteudoPopupRestaurar registra o botão Sim: a fábrica dá a ele um escopo filho do da tela, onde PopUpRestaurar é achado.
            Content = XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Control>(
                (IntPtr)(delegate*<IServiceProvider, object>)&ConstrutoresPopup.CriarConteudoPopupRestaurar,
                new ContextoXamlIl<ApresentacaoConfiguracaoControladorFluxoIncremental>(null, this, nameScope)),
        });
        PopUpObter = CriarDialogo("PopUpObter", CriarTemplateValoresObtidos());
        PopupPerguntarSeVoltarSemSalvar = CriarDialogo(NomePopupPerguntarSeVoltarSemSalvar,
            new FuncDataTemplate<object>((_, _) => CriarConteudoPopupPerguntarSeVoltarSemSalvar()));

        var titulo = CriarTemplateTitulo().Build(null)!;
        titulo.Margin = new Thickness(48, 0, 0, 0);
        titulo.VerticalAlignment = VerticalAlignment.Center;

        var colunaEsquerda = new StackPanel
        {
            VerticalAlignment = VerticalAlignment.Top,
            Children =
            {
                new VComboBox
                {
                    FontSize = 26,
                    HorizontalAlignment = HorizontalAlignment.Left,
                    HorizontalContentAlignment = HorizontalAlignment.Stretch,
                    IconSize = 14,
                    [!VComboBox.ItemsSourceProperty] = new Binding("AuxTipoFluxo"),
                    Margin = new Thickness(0, 0, 0, 40),
                    [!VComboBox.IsEnabledProperty] = new Binding("BloquearEdicao") { Mode = BindingMode.TwoWay },
                    PlaceholderForeground = CorBranca,
                    [!VComboBox.SelectedItemProperty] = new Binding("IdentidadeTipoFluxoPulverizacao") { Mode = BindingMode.TwoWay },
                    VContentFontSize = 26,
                    BorderBrush = CorCianoEscuro,
                    CornerRadius = new CornerRadius(14),
                    VDescriptionBackground = CorFundo,
                    VDescriptionFontSize = 26,
                    VDescriptionForeground = CorCianoEscuro,
                    VDropdownOpenBorderBackground = Brushes.Transparent,
                    VHeight = 67,
                    VIsDescriptionVisible = false,
                    VWidth = 363,
                },
                CriarCaixa(new IntegerNumericNullTextBox(), "IdentidadeTipoFluxoPulverizacao.PulsosPorLitro", StringsLiquido.PulsosPorLitro,
                    StringsLiquido.ConfigControlFluxoIncrementalConstSensor2, 363, new Thickness(0, 0, 0, 40)),
                new TextBlock
                {
                    Margin = new Thickness(0, 0, 0, 24),
                    FontSize = 28,
                    FontWeight = FontWeight.Medium,
                    Foreground = CorCiano,
                    Inlines = new InlineCollection { new Run(StringsLiquido.ConfigControlFluxoIncrementalZonaMorta), " ", new Run("(%)") },
                },
                CriarCaixa(new FloatNumericNullTextBox(), "ZonaMortaPC", StringsLiquido.ConfigControlFluxoIncrementalDeadZoneErrorTh,
                    StringsLiquido.ConfigControlFluxoIncrementalDeadZoneErrorTh, 363, new Thickness(0, 0, 0, 40)),
                CriarFiltro(StringsLiquido.FiltroPid, "EnableLpf1", VCheckBoxPidFiltro_Tapped),
                CriarFiltro(StringsLiquido.FiltroComandoValvula, "EnableLpf2", VCheckBoxVcomFiltro_Tapped),
                CriarFiltro(StringsLiquido.FluxoIncrementalAutomatico, "AddaEnable", VCheckBoxFluxoIncrementalAutomatico_Tapped),
            },
        };

        var colunaDireita = new StackPanel
        {
            VerticalAlignment = VerticalAlignment.Top,
            Children =
            {
                new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Spacing = 33.5,
                    Margin = new Thickness(0, 0, 0, 40),
                    Children =
                    {
                        CriarCaixa(new FloatNumericNullTextBox(), "IdentidadeTipoFluxoPulverizacao.GanhoProporcionalPC", "P", "Prop", 95, default),
                        CriarCaixa(new FloatNumericNullTextBox(), "IdentidadeTipoFluxoPulverizacao.GanhoIntegralPC", "I", "Integ", 95, default),
                        CriarCaixa(new FloatNumericNullTextBox(), "IdentidadeTipoFluxoPulverizacao.GanhoDerivativoPC", "D", "Deriv", 95, default),
                    },
                },
                new TextBlock
                {
                    Margin = new Thickness(0, 0, 0, 24),
                    FontSize = 28,
                    FontWeight = FontWeight.Medium,
                    Foreground = CorCiano,
                    Text = StringsLiquido.ConfigControlFluxoIncrementalPotencia,
                },
                new StackPanel
                {
                    Orientation = Orientation.Horizontal,
                    Spacing = 40,
                    Margin = new Thickness(0, 0, 0, 32),
                    Children =
                    {
                        CriarCaixa(new FloatNumericNullTextBox(), "PotenciaMaximaPC", StringsLiquido.ConfigControlFluxoIncrementalMaximo,
                            StringsLiquido.ConfigControlFluxoIncrementalMaximo, 161.5, default),
                        CriarCaixa(new FloatNumericNullTextBox(), "IncrementoMinimoPC", StringsLiquido.ConfigControlFluxoIncrementalMinimo,
                            StringsLiquido.ConfigControlFluxoIncrementalMinimo, 161.5, default),
                    },
                },
                CriarCaixa(new FloatNumericNullTextBox(), "IncrementoMinimoInicialPC", StringsLiquido.ConfigControlFluxoIncrementalMinimoInicial,
                    StringsLiquido.ConfigControlFluxoIncrementalMinimoInicial, 363, new Thickness(0, 0, 0, 32)),
                CriarCaixa(new FloatNumericNullTextBox(), "IncrementoMaximoPC", StringsLiquido.ConfigControlFluxoIncrementalIncrementoMaximo,
                    StringsLiquido.ConfigControlFluxoIncrementalIncrementoMaximo, 363, new Thickness(0, 0, 0, 32)),
            },
        };

        var botaoVoltar = CriarBotao(StringsLiquido.ConfigControlFluxoIncrementalBtnVoltar, 172, false);
        botaoVoltar.Margin = new Thickness(48, 0, 0, 48);
        botaoVoltar.HorizontalAlignment = HorizontalAlignment.Left;
        botaoVoltar.VFontWeight = FontWeight.Normal;
        botaoVoltar.Tapped += BotaoVoltar_Tapped;

        var botaoObter = CriarBotao(StringsLiquido.ConfigControlFluxoIncrementalBtnObterReal, 202, true);
        botaoObter[!Button.CommandProperty] = new Binding("OperacaoAbrirPopUpObterCommand");
        botaoObter[!IsEnabledProperty] = Ambos("IdentidadeTipoFluxoPulverizacao.VisivelEHabilitado", "BloquearEdicao");

        var botaoCalibrarReal = CriarBotao(StringsLiquido.ConfigControlFluxoIncrementalBtnCalibrarReal, 220, true);
        botaoCalibrarReal[!Button.CommandProperty] = new Binding("OperacaoAbrirPopUpCalibracaoCommand");
        botaoCalibrarReal[!IsEnabledProperty] = Ambos("IdentidadeTipoFluxoPulverizacao.VisivelEHabilitado", "CalibracaoRealHabilitada");

        var botaoRestaurar = CriarBotao(StringsLiquido.ConfigControlFluxoIncrementalBtnRestaurar, 220, false);
        botaoRestaurar.Command = PopUpRestaurar.OpenDialogCommand;
        botaoRestaurar[!IsEnabledProperty] = new Binding("RestaurarHabilitado");

        var botaoCalibrar = CriarBotao(StringsLiquido.ConfigControlFluxoIncrementalBtnCalibrar, 172, false);
        botaoCalibrar.Name = "BtnCalibrar";
        botaoCalibrar.VNormalBackground = CorCiano;
        botaoCalibrar.VNormalBorderBrush = CorCiano;
        botaoCalibrar.VNormalForeground = CorPreta;
        botaoCalibrar[!Button.CommandProperty] = new Binding("ComandoCalibrarFluxo");
        botaoCalibrar[!IsEnabledProperty] = new Binding("CalibrarHabilitado");

        Content = new Viewbox
        {
            Child = new Grid
            {
                Width = 1280,
                Height = 800,
                Background = CorFundo,
                RowDefinitions = new RowDefinitions("64,736"),
                Children =
                {
                    new VHeader
                    {
                        VerticalAlignment = VerticalAlignment.Top,
                        [!VHeader.VButtonIconTwoProperty] = new DynamicResourceExtension("nameSolribex"),
                        VButtonIconTwoForeground = new ImmutableSolidColorBrush(0xFFFC1D2F),
                        VButtonNormalBackground = Brushes.Transparent,
                        VButtonPressedBackground = Brushes.Transparent,
                        VButtonSolribexHeight = 50,
                        VHeaderBackground = CorFundo,
                        VHeaderHeight = 64,
                        VIconsPartWidth = 264,
                        VIsFirstTextVisible = false,
                    },
                    titulo,
                    new StackPanel
                    {
                        [Grid.RowProperty] = 1,
                        HorizontalAlignment = HorizontalAlignment.Center,
                        Margin = new Thickness(0, 40, 0, 0),
                        Orientation = Orientation.Horizontal,
                        Spacing = 80,
                        Children = { colunaEsquerda, colunaDireita },
                    },
                    botaoVoltar,
                    new StackPanel
                    {
                        [Grid.RowProperty] = 1,
                        Margin = new Thickness(0, 0, 48, 48),
                        HorizontalAlignment = HorizontalAlignment.Right,
                        VerticalAlignment = VerticalAlignment.Bottom,
                        Orientation = Orientation.Horizontal,
                        Spacing = 32,
                        Children = { botaoObter, botaoCalibrarReal, botaoRestaurar, botaoCalibrar },
                    },
                    PopUpCalibracao,
                    PopUpRestaurar,
                    PopUpObter,
                    PopupPerguntarSeVoltarSemSalvar,
                },
            },
        };

        nameScope.Register("BtnCalibrar", botaoCalibrar);
        nameScope.Register("PopUpCalibracao", PopUpCalibracao);
        nameScope.Register("PopUpRestaurar", PopUpRestaurar);
        nameScope.Register("PopUpObter", PopUpObter);
        nameScope.Register(NomePopupPerguntarSeVoltarSemSalvar, PopupPerguntarSeVoltarSemSalvar);
        NameScope.SetNameScope(this, nameScope);
        nameScope.Complete();
    }

    /// <summary>
    /// Each dialog spans both grid rows (header and body) and has ZIndex 1. When open, it lies over
    /// the whole screen, above the children at the default ZIndex.
    /// </summary>
    private static DialogHost CriarDialogo(string nome, IDataTemplate conteudo) => new()
    {
        Name = nome,
        [Grid.RowSpanProperty] = 2,
        Background = Brushes.Transparent,
        DialogContentTemplate = conteudo,
        ZIndex = 1,
    };

    /// <summary>Campos numéricos de até quatro caracteres, sem negativos, com o valor ligado ao modelo nos dois sentidos.</summary>
    private static TextBoxProperties CriarCaixa(TextBoxProperties caixa, string caminho, string descricao, string marcaDagua, double largura, Thickness margem)
    {
        // The method configures the box it is given and returns that same instance, so callers can
        // build the box inline inside a Children list.
        caixa.Margin = margem;
        caixa.HorizontalAlignment = HorizontalAlignment.Left;
        TextInputOptions.SetContentType(caixa, TextInputContentType.Number);
        caixa.VAcceptNegative = false;
        caixa.VMaxLength = 4;
        caixa.VBorderThickness = new Thickness(2);
        caixa.VBorderThicknessFocus = new Thickness(4);
        caixa.VContentFontSize = 32;
        caixa.VContentFontWeight = FontWeight.Normal;
        caixa.VCornerRadius = new CornerRadius(8);
        caixa.VDescriptionText = descricao;
        caixa.VHeight = 67;
        caixa.VIsDescriptionVisible = true;
        caixa.VTextBoxPadding = new Thickness(largura < 100 ? 5 : 14, 0, 0, 0);
        caixa.VTextBoxTextAlignment = TextAlignment.Left;
        caixa.VTextForeground = CorBranca;
        caixa.VTextWatermark = marcaDagua;
        caixa.VWidth = largura;
        var valor = new Binding(caminho) { Mode = BindingMode.TwoWay };
        // The binding goes to the ValorNumerico property of the box's own type.
        // FloatNumericNullTextBox uses its own property, and the other type used here,
        // IntegerNumericNullTextBox, uses the integer one.
        if (caixa is FloatNumericNullTextBox)
            caixa[!FloatNumericNullTextBox.ValorNumericoProperty] = valor;
        else
            caixa[!IntegerNumericNullTextBox.ValorNumericoProperty] = valor;
        return caixa;
    }

    /// <summary>
    /// A caixa só mostra o sinalizador da configuração (de um sentido só): quem o inverte é o handler do toque,
    /// senão o toque o inverteria duas vezes.
    /// </summary>
    private static StackPanel CriarFiltro(string texto, string sinalizador, EventHandler<Avalonia.Input.TappedEventArgs> tocado)
    {
        // The path is prefixed with "ConfiguracaoControladorFluxoIncremental.", so the sinalizador
        // argument is a property name on that object, for example "EnableLpf1".
        var caixa = new VCheckBoxWithText
        {
            [!VCheckBoxWithText.VIsCheckedProperty] = new Binding("ConfiguracaoControladorFluxoIncremental." + sinalizador) { Mode = BindingMode.OneWay },
        };
        // The tap handler is attached only to the checkbox, so tapping the label text beside it
        // does not toggle anything.
        caixa.Tapped += tocado;
        return new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 16,
            Margin = new Thickness(0, 0, 0, 16),
            Children =
            {
                caixa,
                new TextBlock { Text = texto, FontSize = 28, Foreground = CorBranca, VerticalAlignment = VerticalAlignment.Center },
            },
        };
    }

    private static VButton CriarBotao(string texto, double largura, bool comIcone)
    {
        // Grid row 1 and bottom alignment place botaoVoltar, which is a direct child of the grid.
        // The other buttons are laid out inside the bottom-right StackPanel.
        var botao = new VButton
        {
            [Grid.RowProperty] = 1,
            Width = largura,
            Height = 72,
            VerticalAlignment = VerticalAlignment.Bottom,
            VBorderThickness = new Thickness(2),
            VCornerRadius = new CornerRadius(100),
            VFontSize = 32,
            VFontWeight = FontWeight.SemiBold,
            VNormalBackground = CorPreta,
            VNormalBorderBrush = CorCianoClaro,
            VNormalForeground = CorCianoClaro,
            VPressedBackground = CorCianoEscuro,
            VPressedForeground = CorPreta,
            VText = texto,
            VTextHorizontalAlignment = HorizontalAlignment.Center,
            VTextVerticalAlignment = VerticalAlignment.Center,
            VTextMargin = new Thickness(0, -5, 0, 0),
        };
        // With an icon, the icon sits at the left with a 30 margin, and the text moves right with
        // a 30 right margin. Icon and text end up at opposite ends of the button.
        if (comIcone)
        {
            botao[!VButton.VNormalIconOneProperty] = new DynamicResourceExtension("IconEltronica");
            botao[!VButton.VPressedIconOneProperty] = new DynamicResourceExtension("IconEltronica");
            botao.VIconOneHeight = 32;
            botao.VIconOneWidth = 32;
            botao.VIconOneMargin = new Thickness(30, 0, 0, 0);
            botao.VIconOneHorizontalAlignment = HorizontalAlignment.Left;
            botao.VIconOneVerticalAlignment = VerticalAlignment.Center;
            botao.VIconNormalForeground = CorCianoClaro;
            botao.VIconPressedForeground = CorPreta;
            botao.VTextHorizontalAlignment = HorizontalAlignment.Right;
            botao.VTextMargin = new Thickness(0, -5, 30, 0);
        }
        return botao;
    }

    /// <summary>
    /// The control is enabled only when both bound values are true. For example, botaoObter needs
    /// IdentidadeTipoFluxoPulverizacao.VisivelEHabilitado and BloquearEdicao to both be true.
    /// </summary>
    private static MultiBinding Ambos(string primeiro, string segundo) => new()
    {
        Converter = BoolConverters.And,
        Bindings = { new Binding(primeiro), new Binding(segundo) },
    };
}
