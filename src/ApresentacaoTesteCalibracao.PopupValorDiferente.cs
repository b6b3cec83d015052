/*
 * Builds the visual content of a confirmation popup in code and ties its two buttons to a dialog
 * host and to the owning calibration test view. The method takes the root object and name scope
 * from the service provider, creates the cancel and save buttons, and binds the command of each
 * one to the close-dialog command of the element named ValorDiferentePopUp. Only save also calls
 * back into the root view. The buttons then go into a fixed 1280x800 layout: a blurred backdrop
 * with a centred panel on top that holds a title, a highlighted multi-part message and the button
 * row.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao
{
    public partial class ApresentacaoTesteCalibracao : UserControl
    {
        private partial class ConstrutoresPopup
        {
            /// <summary>
            /// Called with the service provider of the surrounding markup, and it must supply both
            /// an IRootObjectProvider and an INameScope. The returned object is meant to be used as
            /// popup content.
            /// </summary>
            public static object CriarConteudoPopupValorDiferente(IServiceProvider servicos)
            {
                // The root object must be an ApresentacaoTesteCalibracao, because the save handler
                // below is that view's method. Any other root type throws InvalidCastException. A
                // null provider throws NullReferenceException when RootObject is read.
                var raiz = (ApresentacaoTesteCalibracao)((IRootObjectProvider)servicos.GetService(typeof(IRootObjectProvider))).RootObject;
                // Both command bindings look up "ValorDiferentePopUp" by name in this scope. If
                // that name is not registered here, the buttons get no close command.
                var escopo = (INameScope)servicos.GetService(typeof(INameScope))!;

                // Cancel has a neutral grey background and a 32-pixel right margin. With two
                // 350-wide buttons the row is 350 + 32 + 350 = 732 pixels, which fits inside the
                // 860-wide panel.
                var botaoCancelar = new VButton
                {
                    FontSize = 32d,
                    FontWeight = FontWeight.SemiBold,
                    Height = 70d,
                    Margin = new Thickness(0d, 0d, 32d, 0d),
                    VCornerRadius = new CornerRadius(8d),
                    VNormalBackground = new ImmutableSolidColorBrush(0xFFEFEFEFu),
                    VNormalForeground = new ImmutableSolidColorBrush(0xFF000000u),
                    VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DBu),
                    VPressedForeground = new ImmutableSolidColorBrush(0xFF000000u),
                    VText = StringsLiquido.Cancelar,
                    VTextHorizontalAlignment = HorizontalAlignment.Center,
                    VTextVerticalAlignment = VerticalAlignment.Center,
                    Width = 350d
                };
                // Binds Command to DialogHost.CloseDialogCommandProperty read from the named
                // element, so clicking cancel closes the dialog and does nothing else.
                botaoCancelar.Bind(Button.CommandProperty, new CompiledBinding(new CompiledBindingPathBuilder()
                    .ElementName(escopo, "ValorDiferentePopUp")
                    .Property(DialogHost.CloseDialogCommandProperty, global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                    .Build()));

                // Save matches cancel in size and pressed colour. Its normal background uses the
                // same colour as the highlighted second message run, which ties the action to that
                // highlighted text visually.
                var botaoSalvar = new VButton
                {
                    FontSize = 32d,
                    FontWeight = FontWeight.SemiBold,
                    Height = 70d,
                    VCornerRadius = new CornerRadius(8d),
                    VNormalBackground = new ImmutableSolidColorBrush(0xFF5DE4FFu),
                    VNormalForeground = new ImmutableSolidColorBrush(0xFF000000u),
                    VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DBu),
                    VPressedForeground = new ImmutableSolidColorBrush(0xFF000000u),
                    VText = StringsLiquido.Salvar,
                    VTextHorizontalAlignment = HorizontalAlignment.Center,
                    VTextVerticalAlignment = VerticalAlignment.Center,
                    Width = 350d
                };
                // Uses the same close binding as cancel, so save also dismisses the popup. The
                // extra work comes only from the Tapped handler attached below.
                botaoSalvar.Bind(Button.CommandProperty, new CompiledBinding(new CompiledBindingPathBuilder()
                    .ElementName(escopo, "ValorDiferentePopUp")
                    .Property(DialogHost.CloseDialogCommandProperty, global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                    .Build()));
                // Only save gets this handler, so only save runs the owner's SalvarComDiferenca_Tapped;
                // cancel only closes. Direct | Bubble lets the handler fire both for taps raised
                // on the button itself and for taps bubbling up from its inner parts.
                botaoSalvar.AddHandler(InputElement.TappedEvent, raiz.SalvarComDiferenca_Tapped, RoutingStrategies.Direct | RoutingStrategies.Bubble);

                // The grid has one fixed 1280x800 cell, so both Border children occupy the same
                // cell and overlap. The second border comes later in Children, so it draws over
                // the backdrop.
                var grade = new Grid
                {
                    ColumnDefinitions = new ColumnDefinitions { new ColumnDefinition(new GridLength(1280d, GridUnitType.Pixel)) },
                    HorizontalAlignment = HorizontalAlignment.Center,
                    RowDefinitions = new RowDefinitions { new RowDefinition(new GridLength(800d, GridUnitType.Pixel)) },
                    VerticalAlignment = VerticalAlignment.Center,
                    Children =
                    {
                        new Border
                        {
                            // The backdrop covers the whole 1280x800 area in a dark colour at 0.8
                            // opacity, which lets what lies beneath show through dimly. The
                            // 30-radius blur softens this layer.
                            Background = new ImmutableSolidColorBrush(0xFF132E41u),
                            Effect = new BlurEffect { Radius = 30d },
                            Height = 800d,
                            Opacity = 0.8d,
                            Width = 1280d
                        },
                        new Border
                        {
                            Background = new ImmutableSolidColorBrush(0xFF101010u),
                            CornerRadius = new CornerRadius(12d),
                            Height = 347d,
                            Width = 860d,
                            Child = new StackPanel
                            {
                                Children =
                                {
                                    new TextBlock
                                    {
                                        // The title sits 24 pixels below the panel top, with 24
                                        // pixels between it and the message. In the message, the
                                        // bare " " string adds a space run between part 1 and the
                                        // highlighted part 2, and the LineBreaks put parts 3 and 4
                                        // on their own lines. Everything, buttons included, must
                                        // fit the panel's fixed 347-pixel height.
                                        FontSize = 48d,
                                        FontWeight = FontWeight.SemiBold,
                                        Foreground = new ImmutableSolidColorBrush(0xFFFFFFFFu),
                                        HorizontalAlignment = HorizontalAlignment.Center,
                                        Margin = new Thickness(0d, 24d, 0d, 24d),
                                        Text = StringsLiquido.Atencao
                                    },
                                    new TextBlock
                                    {
                                        FontSize = 32d,
                                        FontWeight = FontWeight.Normal,
                                        Foreground = new ImmutableSolidColorBrush(0xFFFFFFFFu),
                                        HorizontalAlignment = HorizontalAlignment.Center,
                                        Margin = new Thickness(0d, 0d, 0d, 36.5),
                                        TextAlignment = TextAlignment.Center,
                                        Inlines =
                                        {
                                            new Run { Text = StringsLiquido.ValorDiferenteCalibracaoPt1 },
                                            " ",
                                            new Run
                                            {
                                                Foreground = new ImmutableSolidColorBrush(0xFF5DE4FFu),
                                                Text = StringsLiquido.ValorDiferenteCalibracaoPt2
                                            },
                                            new LineBreak(),
                                            new Run { Text = StringsLiquido.ValorDiferenteCalibracaoPt3 },
                                            new LineBreak(),
                                            new Run { Text = StringsLiquido.ValorDiferenteCalibracaoPt4 }
                                        }
                                    },
                                    new StackPanel
                                    {
                                        HorizontalAlignment = HorizontalAlignment.Center,
                                        Orientation = Orientation.Horizontal,
                                        Children =
                                        {
                                            botaoCancelar,
                                            botaoSalvar
                                        }
                                    }
                                }
                            }
                        }
                    }
                };

                // The layout is returned as a plain object, so the caller only sees the popup
                // content and never the button references created here.
                return grade;
            }
        }
    }
}
