/*
 * Builds the flow-controller settings screen in code: a 1280x800 grid inside a Viewbox, inputs
 * bound to the view model, action buttons and four dialog hosts.
 */
using Avalonia.Controls;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Interactivity;
using Avalonia;
using System;
using Solribex.Apresentacao.Avalonia.Buttons;
using Avalonia.Media;
using Avalonia.Layout;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.Inputs;
using Solribex.Apresentacao.Avalonia.Headers;
using Solribex.Apresentacao.Avalonia.Preview;
using Avalonia.Controls.Documents;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Input.TextInput;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.Templates;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoConfiguracaoControladorFluxo : UserControl<ModeloApresentacaoConfiguracaoControladorFluxo, IdentidadeTipoControladorPulverizacao, Void>
{
    /// <summary>
    /// Field, not local, because the close callback, built before this host exists, sets IsOpen on
    /// it.
    /// </summary>
    private DialogHost? popupPerguntarSeVoltarSemSalvar;

    /// <summary>
    /// Resources come first because each DialogHost reads its template by key; the name scope is
    /// completed after the tree so the restore button's ElementName binding finds PopUpRestaurar.
    /// </summary>
    private void InitializeComponent()
    {
        CarregarXaml();
        var nameScope = new NameScope();
        Resources.Add("IconEltronica", GeometryVLine.IconEletrovalvula);
        Resources.Add("PopUpCalibracao", CalibracaoHelper.CriarPopupDeCalibracao(ModeloApresentacao.ExecutarRegistroDoPulso, ModeloApresentacao.PopUpDialogHostCalibracao_Closed));
        Resources.Add("PopUpRestaurar", CriarPopupPerguntarSeConfirma(ModeloApresentacao.RestaurarLiquido, ModeloApresentacao.PopUpDialogHostRestaurar_Closed));
        Resources.Add("PopupPerguntarSeVoltarSemSalvar", CriarPopupPerguntarSeConfirma(ModeloApresentacao.Voltar, _ => popupPerguntarSeVoltarSemSalvar!.IsOpen = false));
        Resources.Add("PopUpObter", ObterHelper.CriarPopupDeObter(ModeloApresentacao.ObterLiquidoReal, ModeloApresentacao.CalcularConstantesCalibracaoAntesDeObter, ModeloApresentacao.PopUpDialogHostObter_Closed));

        VButton botaoVoltar;
        VButton botaoCalibrar;
        DialogHost popUpCalibracao;
        DialogHost popUpRestaurar;
        DialogHost popUpObter;

        Content = new Viewbox
        {
            Child = new Grid
            {
                Width = 1280,
                Height = 800,
                Background = new SolidColorBrush(0xFF040404),
                RowDefinitions = new RowDefinitions
                {
                    new RowDefinition(64, GridUnitType.Pixel),
                    new RowDefinition(736, GridUnitType.Pixel),
                },
                Children =
                {
                    new VHeader
                    {
                        VerticalAlignment = VerticalAlignment.Top,
                        [!VHeader.VButtonIconTwoProperty] = new DynamicResourceExtension("nameSolribex"),
                        VButtonIconTwoForeground = new SolidColorBrush(0xFFFC1D2F),
                        VButtonNormalBackground = new SolidColorBrush(0x00FFFFFF),
                        VButtonPressedBackground = new SolidColorBrush(0x00FFFFFF),
                        VButtonSolribexHeight = 50,
                        VFirstText = StringsLiquido.ConfigControlFluxoPosicionalTitulo,
                        VHeaderBackground = new SolidColorBrush(0xFF040404),
                        VHeaderHeight = 64,
                        VIconsPartWidth = 264,
                        VIsFirstTextVisible = true,
                        VIsSecondTextVisible = true,
                        VTextsFontSize = 32,
                        VTextsFontWeight = FontWeight.Medium,
                        VTextsForeground = new SolidColorBrush(0xFF5DE4FF),
                        VTextsWidth = 767
                    },
                    new StackPanel
                    {
                        [Grid.RowSpanProperty] = 2,
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center,
                        Orientation = Orientation.Horizontal,
                        Spacing = 80,
                        Margin = new Thickness(0, 0, 0, 0),
                        Children =
                        {
                            new StackPanel
                            {
                                HorizontalAlignment = HorizontalAlignment.Stretch,
                                VerticalAlignment = VerticalAlignment.Top,
                                Margin = new Thickness(0, 0, 0, 0),
                                Children =
                                {
                                    new VComboBox
                                    {
                                        FontSize = 26,
                                        HorizontalAlignment = HorizontalAlignment.Left,
                                        HorizontalContentAlignment = HorizontalAlignment.Stretch,
                                        IconSize = 14,
                                        [!VComboBox.ItemsSourceProperty] = new Binding("AuxTipoFluxo"),
                                        Margin = new Thickness(0, 0, 0, 85.5),
                                        [!VComboBox.IsEnabledProperty] = new Binding("BloquearEdicao")
                                        {
                                            Mode = BindingMode.TwoWay
                                        },
                                        Padding = new Thickness(0, 0, 0, 0),
                                        PlaceholderForeground = new SolidColorBrush(0xFFFFFFFF), // 100% #FFFFFF
                                        [!VComboBox.SelectedItemProperty] = new Binding("IdentidadeTipoFluxoPulverizacao")
                                        {
                                            Mode = BindingMode.TwoWay
                                        },
                                        VContentFontSize = 26,
                                        BorderBrush = new SolidColorBrush(0xFF43B6DB),
                                        CornerRadius = new CornerRadius(14),
                                        VDescriptionBackground = new SolidColorBrush(0xFF040404),
                                        VDescriptionFontSize = 26,
                                        VDescriptionFontWeight = FontWeight.Normal,
                                        VDescriptionForeground = new SolidColorBrush(0xFF43B6DB),
                                        VDropdownOpenBorderBackground = new SolidColorBrush(0x00FFFFFF),
                                        VHeight = 67,
                                        VIsDescriptionVisible = false,
                                        VWidth = 363,
                                        VerticalAlignment = VerticalAlignment.Center,
                                        VerticalContentAlignment = VerticalAlignment.Stretch,
                                    },

                                    new IntegerNumericNullTextBox
                                    {
                                        Margin = new Thickness(0, 0, 0, 85.5),
                                        HorizontalAlignment = HorizontalAlignment.Left,
                                        VerticalAlignment = VerticalAlignment.Top,
                                        [TextInputOptions.ContentTypeProperty] = TextInputContentType.Number,
                                        VAcceptNegative = false,
                                        VBorderThickness = new Thickness(2, 2, 2, 2),
                                        VMaxLength = 4,
                                        VBorderThicknessFocus = new Thickness(4, 4, 4, 4),
                                        VContentFontSize = 32,
                                        VContentFontWeight = FontWeight.Normal,
                                        VCornerRadius = new CornerRadius(8),
                                        VDescriptionText = StringsLiquido.PulsosPorLitro,
                                        VHeight = 67,
                                        VIsDescriptionVisible = true,
                                        VTextBoxPadding = new Thickness(14, 0, 0, 0),
                                        VTextBoxTextAlignment = TextAlignment.Left,
                                        VTextForeground = new SolidColorBrush(0xFFffffff),
                                        VTextWatermark = StringsLiquido.ConfigControlFluxoIncrementalConstSensor2,
                                        VWidth = 363,
                                        [!IntegerNumericNullTextBox.ValorNumericoProperty] = new Binding("IdentidadeTipoFluxoPulverizacao.PulsosPorLitro"),
                                    },

                                    new TextBlock
                                    {
                                        Margin = new Thickness(0, 0, 0, 24),
                                        HorizontalAlignment = HorizontalAlignment.Stretch,
                                        FontSize = 28,
                                        FontWeight = FontWeight.Medium,
                                        Foreground = new SolidColorBrush(0xFF5DE4FF),
                                        Inlines =
                                        {
                                            new Run(StringsLiquido.ConfigControlFluxoIncrementalZonaMorta),
                                            " ",
                                            new Run("(%)")
                                        }
                                    },

                                    new FloatNumericNullTextBox
                                    {
                                        HorizontalAlignment = HorizontalAlignment.Left,
                                        [TextInputOptions.ContentTypeProperty] = TextInputContentType.Number,
                                        VAcceptNegative = false,
                                        VBorderThickness = new Thickness(2, 2, 2, 2),
                                        VBorderThicknessFocus = new Thickness(4, 4, 4, 4),
                                        VContentFontSize = 32,
                                        VMaxLength = 4,
                                        VContentFontWeight = FontWeight.Normal,
                                        VCornerRadius = new CornerRadius(8),
                                        VDescriptionText = StringsLiquido.ConfigControlFluxoIncrementalDeadZoneErrorTh,
                                        VHeight = 67,
                                        VIsDescriptionVisible = true,
                                        VTextBoxPadding = new Thickness(14, 0, 0, 0),
                                        VTextBoxTextAlignment = TextAlignment.Left,
                                        VTextForeground = new SolidColorBrush(0xFFffffff),
                                        VTextWatermark = StringsLiquido.ConfigControlFluxoIncrementalDeadZoneErrorTh,
                                        VWidth = 363,
                                        [!FloatNumericNullTextBox.ValorNumericoProperty] = new Binding("ZonaMortaPC"),
                                    },
                                }
                            },
                            new StackPanel
                            {
                                HorizontalAlignment = HorizontalAlignment.Stretch,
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
                                            new FloatNumericNullTextBox
                                            {
                                                HorizontalAlignment = HorizontalAlignment.Stretch,
                                                [TextInputOptions.ContentTypeProperty] = TextInputContentType.Number,
                                                VAcceptNegative = false,
                                                VBorderThickness = new Thickness(2, 2, 2, 2),
                                                VBorderThicknessFocus = new Thickness(4, 4, 4, 4),
                                                VContentFontSize = 32,
                                                VContentFontWeight = FontWeight.Normal,
                                                VCornerRadius = new CornerRadius(8),
                                                VDescriptionText = "P",
                                                VHeight = 67,
                                                VMaxLength = 4,
                                                VIsDescriptionVisible = true,
                                                VTextBoxPadding = new Thickness(14, 0, 0, 0),
                                                VTextBoxTextAlignment = TextAlignment.Left,
                                                VTextForeground = new SolidColorBrush(0xFFffffff),
                                                VTextWatermark = "Prop",
                                                VWidth = 95,
                                                [!FloatNumericNullTextBox.ValorNumericoProperty] = new Binding("IdentidadeTipoFluxoPulverizacao.GanhoProporcionalPC")
                                            },
                                            new FloatNumericNullTextBox
                                            {
                                                HorizontalAlignment = HorizontalAlignment.Stretch,
                                                [TextInputOptions.ContentTypeProperty] = TextInputContentType.Number,
                                                VBorderThickness = new Thickness(2, 2, 2, 2),
                                                VBorderThicknessFocus = new Thickness(4, 4, 4, 4),
                                                VAcceptNegative = false,
                                                VContentFontSize = 32,
                                                VContentFontWeight = FontWeight.Normal,
                                                VCornerRadius = new CornerRadius(8),
                                                VDescriptionText = "I",
                                                VHeight = 67,
                                                VMaxLength = 4,
                                                VIsDescriptionVisible = true,
                                                VTextBoxPadding = new Thickness(5, 0, 0, 0),
                                                VTextBoxTextAlignment = TextAlignment.Left,
                                                VTextForeground = new SolidColorBrush(0xFFffffff),
                                                VTextWatermark = "Integ",
                                                VWidth = 95,
                                                [!FloatNumericNullTextBox.ValorNumericoProperty] = new Binding("IdentidadeTipoFluxoPulverizacao.GanhoIntegralPC")
                                            },
                                            new FloatNumericNullTextBox
                                            {
                                                HorizontalAlignment = HorizontalAlignment.Stretch,
                                                [TextInputOptions.ContentTypeProperty] = TextInputContentType.Number,
                                                VBorderThickness = new Thickness(2, 2, 2, 2),
                                                VBorderThicknessFocus = new Thickness(4, 4, 4, 4),
                                                VContentFontSize = 32,
                                                VAcceptNegative = false,
                                                VContentFontWeight = FontWeight.Normal,
                                                VCornerRadius = new CornerRadius(8),
                                                VMaxLength = 4,
                                                VDescriptionText = "D",
                                                VHeight = 67,
                                                VIsDescriptionVisible = true,
                                                VTextBoxPadding = new Thickness(5, 0, 0, 0),
                                                VTextBoxTextAlignment = TextAlignment.Left,
                                                VTextForeground = new SolidColorBrush(0xFFffffff),
                                                VTextWatermark = "Deriv",
                                                VWidth = 95,
                                                [!FloatNumericNullTextBox.ValorNumericoProperty] = new Binding("IdentidadeTipoFluxoPulverizacao.GanhoDerivativoPC")
                                            },
                                        }
                                    },

                                    new TextBlock
                                    {
                                        HorizontalAlignment = HorizontalAlignment.Stretch,
                                        VerticalAlignment = VerticalAlignment.Top,
                                        FontSize = 28,
                                        FontWeight = FontWeight.Medium,
                                        Margin = new Thickness(0, 0, 0, 24),
                                        Foreground = new SolidColorBrush(0xFF5DE4FF),
                                        Text = StringsLiquido.ConfigControlFluxoIncrementalPotencia
                                    },
                                    new StackPanel
                                    {
                                        HorizontalAlignment = HorizontalAlignment.Stretch,
                                        Orientation = Orientation.Horizontal,
                                        Margin = new Thickness(0, 0, 0, 32),
                                        Spacing = 40,
                                        Children =
                                        {
                                            new FloatNumericNullTextBox
                                            {
                                                [TextInputOptions.ContentTypeProperty] = TextInputContentType.Number,
                                                VBorderThickness = new Thickness(2, 2, 2, 2),
                                                VBorderThicknessFocus = new Thickness(4, 4, 4, 4),
                                                VContentFontSize = 32,
                                                VAcceptNegative = false,
                                                VMaxLength = 4,
                                                VContentFontWeight = FontWeight.Normal,
                                                VCornerRadius = new CornerRadius(8),
                                                VDescriptionText = StringsLiquido.ConfigControlFluxoIncrementalMaximo,
                                                VHeight = 67,
                                                VIsDescriptionVisible = true,
                                                VTextBoxPadding = new Thickness(14, 0, 0, 0),
                                                VTextBoxTextAlignment = TextAlignment.Left,
                                                VTextForeground = new SolidColorBrush(0xFFffffff),
                                                VTextWatermark = StringsLiquido.ConfigControlFluxoIncrementalMaximo,
                                                VWidth = 161.5,
                                                [!FloatNumericNullTextBox.ValorNumericoProperty] = new Binding("PotenciaMaximaPC")
                                                {
                                                    Mode = BindingMode.TwoWay
                                                }
                                            },
                                            new FloatNumericNullTextBox
                                            {
                                                [TextInputOptions.ContentTypeProperty] = TextInputContentType.Number,
                                                VBorderThickness = new Thickness(2, 2, 2, 2),
                                                VBorderThicknessFocus = new Thickness(4, 4, 4, 4),
                                                VContentFontSize = 32,
                                                VAcceptNegative = false,
                                                VContentFontWeight = FontWeight.Normal,
                                                VCornerRadius = new CornerRadius(8),
                                                VMaxLength = 4,
                                                VDescriptionText = StringsLiquido.ConfigControlFluxoIncrementalMinimo,
                                                VHeight = 67,
                                                VIsDescriptionVisible = true,
                                                VTextBoxPadding = new Thickness(14, 0, 0, 0),
                                                VTextBoxTextAlignment = TextAlignment.Left,
                                                VTextForeground = new SolidColorBrush(0xFFffffff),
                                                VTextWatermark = StringsLiquido.ConfigControlFluxoIncrementalMinimo,
                                                VWidth = 161.5,
                                                [!FloatNumericNullTextBox.ValorNumericoProperty] = new Binding("IncrementoMinimoPC")
                                                {
                                                    Mode = BindingMode.TwoWay
                                                }
                                            },
                                        }
                                    },
                                    new FloatNumericNullTextBox
                                    {
                                        Margin = new Thickness(0, 0, 0, 32),
                                        HorizontalAlignment = HorizontalAlignment.Left,
                                        [TextInputOptions.ContentTypeProperty] = TextInputContentType.Number,
                                        VBorderThickness = new Thickness(2, 2, 2, 2),
                                        VBorderThicknessFocus = new Thickness(4, 4, 4, 4),
                                        VContentFontSize = 32,
                                        VMaxLength = 4,
                                        VAcceptNegative = false,
                                        VContentFontWeight = FontWeight.Normal,
                                        VCornerRadius = new CornerRadius(8),
                                        VDescriptionText = StringsLiquido.ConfigControlFluxoIncrementalMinimoInicial,
                                        VHeight = 67,
                                        VIsDescriptionVisible = true,
                                        VTextBoxPadding = new Thickness(14, 0, 0, 0),
                                        VTextBoxTextAlignment = TextAlignment.Left,
                                        VTextForeground = new SolidColorBrush(0xFFffffff),
                                        VTextWatermark = StringsLiquido.ConfigControlFluxoIncrementalMinimoInicial,
                                        VWidth = 363,
                                        [!FloatNumericNullTextBox.ValorNumericoProperty] = new Binding("IncrementoMinimoInicialPC")
                                    },
                                    new FloatNumericNullTextBox
                                    {
                                        Margin = new Thickness(0, 0, 0, 32),
                                        HorizontalAlignment = HorizontalAlignment.Left,
                                        [TextInputOptions.ContentTypeProperty] = TextInputContentType.Number,
                                        VBorderThickness = new Thickness(2, 2, 2, 2),
                                        VBorderThicknessFocus = new Thickness(4, 4, 4, 4),
                                        VAcceptNegative = false,
                                        VMaxLength = 4,
                                        VContentFontSize = 32,
                                        VContentFontWeight = FontWeight.Normal,
                                        VCornerRadius = new CornerRadius(8),
                                        VDescriptionText = StringsLiquido.ConfigControlFluxoIncrementalIncrementoMaximo,
                                        VHeight = 67,
                                        VIsDescriptionVisible = true,
                                        VTextBoxPadding = new Thickness(14, 0, 0, 0),
                                        VTextBoxTextAlignment = TextAlignment.Left,
                                        VTextForeground = new SolidColorBrush(0xFFffffff),
                                        VTextWatermark = StringsLiquido.ConfigControlFluxoIncrementalIncrementoMaximo,
                                        VWidth = 363,
                                        [!FloatNumericNullTextBox.ValorNumericoProperty] = new Binding("IncrementoMaximoPC")
                                    },
                                }
                            },
                        }
                    },
                    (botaoVoltar = new VButton
                    {
                        [Grid.RowProperty] = 1,
                        Width = 172,
                        Height = 72,
                        Margin = new Thickness(48, 0, 0, 48),
                        HorizontalAlignment = HorizontalAlignment.Left,
                        VerticalAlignment = VerticalAlignment.Bottom,
                        VBorderThickness = new Thickness(2, 2, 2, 2),
                        VCornerRadius = new CornerRadius(100),
                        VFontSize = 32,
                        VNormalBackground = new SolidColorBrush(0xFF000000),
                        VNormalBorderBrush = new SolidColorBrush(0xFF9DFDFF),
                        VNormalForeground = new SolidColorBrush(0xFF9DFDFF),
                        VPressedBackground = new SolidColorBrush(0xFF43B6DB),
                        VPressedForeground = new SolidColorBrush(0xFF000000),
                        VText = StringsLiquido.ConfigControlFluxoIncrementalBtnVoltar,
                        VTextHorizontalAlignment = HorizontalAlignment.Center,
                        VTextVerticalAlignment = VerticalAlignment.Center
                    }),
                    new StackPanel
                    {
                        [Grid.RowProperty] = 1,
                        Margin = new Thickness(0, 0, 48, 48),
                        HorizontalAlignment = HorizontalAlignment.Right,
                        VerticalAlignment = VerticalAlignment.Bottom,
                        Orientation = Orientation.Horizontal,
                        Spacing = 32,
                        Children =
                        {
                            new VButton
                            {
                                HorizontalAlignment = HorizontalAlignment.Left,
                                VerticalAlignment = VerticalAlignment.Bottom,
                                VBorderThickness = new Thickness(2, 2, 2, 2),
                                VCornerRadius = new CornerRadius(100),
                                VFontSize = 32,
                                VNormalBackground = new SolidColorBrush(0xFF000000),
                                VNormalBorderBrush = new SolidColorBrush(0xFF9DFDFF),
                                VNormalForeground = new SolidColorBrush(0xFF9DFDFF),
                                VIconPressedForeground = new SolidColorBrush(0xFF000000),
                                VPressedBackground = new SolidColorBrush(0xFF43B6DB),
                                VPressedForeground = new SolidColorBrush(0xFF000000),
                                Width = 202,
                                Height = 72,
                                [!Button.CommandProperty] = new Binding("OperacaoAbrirPopUpObterCommand"),
                                VIconOneVerticalAlignment = VerticalAlignment.Center,
                                [!VButton.VNormalIconOneProperty] = new DynamicResourceExtension("IconEltronica"),
                                [!VButton.VPressedIconOneProperty] = new DynamicResourceExtension("IconEltronica"),
                                VFontWeight = FontWeight.SemiBold,
                                VIconOneHeight = 32,
                                VIconOneWidth = 32,
                                VTextMargin = new Thickness(0, -5, 35, 0),
                                VTextHorizontalAlignment = HorizontalAlignment.Right,
                                VIconNormalForeground = new SolidColorBrush(0xFF9DFDFF),
                                VIconOneHorizontalAlignment = HorizontalAlignment.Left,
                                VIconOneMargin = new Thickness(35, 0, 0, 0),
                                VText = StringsLiquido.ConfigControlFluxoIncrementalBtnObterReal,
                                VTextVerticalAlignment = VerticalAlignment.Center,
                                [!VButton.IsEnabledProperty] = new MultiBinding
                                {
                                    Converter = BoolConverters.And,
                                    Bindings =
                                    {
                                        new Binding("IdentidadeTipoFluxoPulverizacao.VisivelEHabilitado"),
                                        new Binding("BloquearEdicao")
                                    }
                                }
                            },
                            new VButton
                            {
                                HorizontalAlignment = HorizontalAlignment.Left,
                                VerticalAlignment = VerticalAlignment.Bottom,
                                VBorderThickness = new Thickness(2, 2, 2, 2),
                                VCornerRadius = new CornerRadius(100),
                                VFontSize = 32,
                                VNormalBackground = new SolidColorBrush(0xFF000000),
                                VNormalBorderBrush = new SolidColorBrush(0xFF9DFDFF),
                                VNormalForeground = new SolidColorBrush(0xFF9DFDFF),
                                VIconPressedForeground = new SolidColorBrush(0xFF000000),
                                VPressedBackground = new SolidColorBrush(0xFF43B6DB),
                                VPressedForeground = new SolidColorBrush(0xFF000000),
                                VIconOneVerticalAlignment = VerticalAlignment.Center,
                                [!VButton.VNormalIconOneProperty] = new DynamicResourceExtension("IconEltronica"),
                                [!VButton.VPressedIconOneProperty] = new DynamicResourceExtension("IconEltronica"),
                                VFontWeight = FontWeight.SemiBold,
                                VIconOneHeight = 32,
                                VIconOneWidth = 32,
                                VTextMargin = new Thickness(0, -5, 30, 0),
                                VTextHorizontalAlignment = HorizontalAlignment.Right,
                                VIconNormalForeground = new SolidColorBrush(0xFF9DFDFF),
                                VIconOneHorizontalAlignment = HorizontalAlignment.Left,
                                VIconOneMargin = new Thickness(30, 0, 0, 0),
                                VTextVerticalAlignment = VerticalAlignment.Center,
                                Width = 220,
                                Height = 70,
                                [!Button.CommandProperty] = new Binding("OperacaoAbrirPopUpCalibracaoCommand"),
                                VText = StringsLiquido.ConfigControlFluxoIncrementalBtnCalibrarReal,
                                [!VButton.IsEnabledProperty] = new MultiBinding
                                {
                                    Converter = BoolConverters.And,
                                    Bindings =
                                    {
                                        new Binding("IdentidadeTipoFluxoPulverizacao.VisivelEHabilitado"),
                                        new Binding("CalibracaoRealHabilitada")
                                    }
                                }
                            },
                            new VButton
                            {
                                Width = 220,
                                Height = 70,
                                [!VButton.IsEnabledProperty] = new Binding("RestaurarHabilitado"),
                                [!Button.CommandProperty] = new CompiledBinding(new CompiledBindingPathBuilder()
                                    .ElementName(nameScope, "PopUpRestaurar")
                                    .Property(DialogHost.OpenDialogCommandProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                                    .Build()),
                                VBorderThickness = new Thickness(2, 2, 2, 2),
                                VCornerRadius = new CornerRadius(100),
                                VFontSize = 32,
                                VFontWeight = FontWeight.SemiBold,
                                VTextMargin = new Thickness(0, -5, 0, 0),
                                VNormalBackground = new SolidColorBrush(0xFF000000),
                                VNormalBorderBrush = new SolidColorBrush(0xFF9DFDFF),
                                VNormalForeground = new SolidColorBrush(0xFF9DFDFF),
                                VPressedBackground = new SolidColorBrush(0xFF43B6DB),
                                VPressedForeground = new SolidColorBrush(0xFF000000),
                                VText = StringsLiquido.ConfigControlFluxoIncrementalBtnRestaurar,
                                VTextHorizontalAlignment = HorizontalAlignment.Center,
                                VTextVerticalAlignment = VerticalAlignment.Center
                            },
                            (botaoCalibrar = new VButton
                            {
                                VTextMargin = new Thickness(0, -5, 0, 0),
                                Name = "BtnCalibrar",
                                [!VButton.IsEnabledProperty] = new Binding("CalibrarHabilitado"),
                                Width = 172,
                                Height = 72,
                                [!Button.CommandProperty] = new Binding("ComandoCalibrarFluxo"),
                                VCornerRadius = new CornerRadius(100),
                                VFontSize = 32,
                                VFontWeight = FontWeight.SemiBold,
                                VNormalBackground = new SolidColorBrush(0xFF5DE4FF),
                                VNormalForeground = new SolidColorBrush(0xFF000000),
                                VPressedBackground = new SolidColorBrush(0xFF43B6DB),
                                VPressedForeground = new SolidColorBrush(0xFF000000),
                                VText = StringsLiquido.ConfigControlFluxoIncrementalBtnCalibrar,
                                VTextHorizontalAlignment = HorizontalAlignment.Center,
                                VTextVerticalAlignment = VerticalAlignment.Center
                            }),
                        }
                    },
                    (popUpCalibracao = new DialogHost
                    {
                        Name = "PopUpCalibracao",
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center,
                        [Grid.RowProperty] = 0,
                        [Grid.RowSpanProperty] = 2,
                        Background = new SolidColorBrush(Colors.Transparent),
                        DialogContentTemplate = (DataTemplate)Resources["PopUpCalibracao"]!,
                        ZIndex = 1
                    }),
                    (popUpRestaurar = new DialogHost
                    {
                        Name = "PopUpRestaurar",
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center,
                        [Grid.RowProperty] = 0,
                        [Grid.RowSpanProperty] = 2,
                        Background = new SolidColorBrush(Colors.Transparent),
                        DialogContentTemplate = (DataTemplate)Resources["PopUpRestaurar"]!,
                        ZIndex = 1
                    }),
                    (popUpObter = new DialogHost
                    {
                        Name = "PopUpObter",
                        [Grid.RowProperty] = 0,
                        [Grid.RowSpanProperty] = 2,
                        Background = new SolidColorBrush(Colors.Transparent),
                        DialogContentTemplate = (DataTemplate)Resources["PopUpObter"]!,
                        ZIndex = 1
                    }),
                    (popupPerguntarSeVoltarSemSalvar = new DialogHost
                    {
                        [Grid.RowProperty] = 0,
                        [Grid.RowSpanProperty] = 2,
                        HorizontalAlignment = HorizontalAlignment.Center,
                        VerticalAlignment = VerticalAlignment.Center,
                        Background = new SolidColorBrush(Colors.Transparent),
                        DialogContentTemplate = (DataTemplate)Resources["PopupPerguntarSeVoltarSemSalvar"]!,
                        ZIndex = 1,
                        Name = "PopupPerguntarSeVoltarSemSalvar"
                    }),
                }
            }
        };

        botaoVoltar.Tapped += BotaoVoltar_Tapped;

        nameScope.Register("BtnCalibrar", botaoCalibrar);
        nameScope.Register("PopUpCalibracao", popUpCalibracao);
        nameScope.Register("PopUpRestaurar", popUpRestaurar);
        nameScope.Register("PopUpObter", popUpObter);
        nameScope.Register("PopupPerguntarSeVoltarSemSalvar", popupPerguntarSeVoltarSemSalvar);
        NameScope.SetNameScope(this, nameScope);
        nameScope.Complete();
        InitializeComponent(loadXaml: false);
    }
}
