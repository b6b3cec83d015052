/*
 * Builds the clear-confirmation pop-up: a data template whose content is a centered, fixed-size
 * grid holding a blurred, translucent backdrop and a dialog card with a title, a message and a row
 * of two buttons. CriarTemplatePopupLimpar is the entry point; it passes CriarConteudoPopupLimpar
 * and its own context to a deferred factory, so the content method runs when the template is
 * instantiated. Both methods push and pop parents on the context in matching pairs. The context's
 * name scope lets the Cancel button bind to the close command of the element named "LimparPopUp",
 * and its root object receives the Clean button's taps. All visible text comes from static
 * StringsLiquido members.
 */
using System;
using Avalonia;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao {
    public partial class ApresentacaoTesteCalibracao :
        global::Avalonia.Controls.UserControl
    {
        private partial class ConstrutoresPopup
        {
            /// <summary>
            /// Builds the pop-up's DataTemplate. Content is a deferred factory pointing at
            /// CriarConteudoPopupLimpar, so the visual tree is not created here; a fresh tree comes from CriarConteudoPopupLimpar
            /// each time the template is instantiated.
            /// </summary>
            public static unsafe object CriarTemplatePopupLimpar(global::System.IServiceProvider param)
            {
                // The deferred factory below captures this context, so the content built later
                // resolves names and the root object through it.
                var contexto = CreateContext(param);
                var modelo = new global::Avalonia.Markup.Xaml.Templates.DataTemplate();
                // Pushing the template as parent while its content is assigned, and popping it
                // before returning, leaves the context's parent stack as it was found.
                contexto.PushParent(modelo);
                // The unsafe modifier is needed because the factory takes a raw function pointer.
                // The pointer's shape, IServiceProvider in and object out, matches
                // CriarConteudoPopupLimpar.
                modelo.Content = 
                    global::Avalonia.Markup.Xaml.XamlIl.Runtime.XamlIlRuntimeHelpers.DeferredTransformationFactoryV3<Avalonia.Controls.Control>((nint)(delegate* < global::System.IServiceProvider, global::System.Object > )&CriarConteudoPopupLimpar, contexto);
                contexto.PopParent();
                return modelo;
            }
            /// <summary>
            /// Both buttons are created first because the card's button row adds them by variable.
            /// The backdrop is then added to the grid before the card, and later children draw on
            /// top, so the card sits over the backdrop.
            /// </summary>
            public static object CriarConteudoPopupLimpar(global::System.IServiceProvider param)
            {
                var contexto = CreateContext(param);
                // The grid has a single 1280 by 600 pixel cell centered in its host, and both
                // borders share that cell.
                var grade = new global::Avalonia.Controls.Grid
                {
                    ColumnDefinitions = new global::Avalonia.Controls.ColumnDefinitions
                    {
                        new global::Avalonia.Controls.ColumnDefinition(1280.0,global::Avalonia.Controls.GridUnitType.Pixel),
                    },
                    HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                    RowDefinitions = new global::Avalonia.Controls.RowDefinitions
                    {
                        new global::Avalonia.Controls.RowDefinition(600.0,global::Avalonia.Controls.GridUnitType.Pixel),
                    },
                    VerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                };
                // Sets the grid as the intermediate root and current parent before any children
                // are built, so value providers evaluated below see it on the context.
                contexto.IntermediateRoot = grade;
                contexto.PushParent(grade);

                // Cancel is 350 by 70. Its 32 pixel right margin is the gap between it and the
                // Clean button beside it in the horizontal row.
                var botaoCancelar = new global::Solribex.Apresentacao.Avalonia.Buttons.VButton
                {
                    FontSize = 32.0,
                    FontWeight = global::Avalonia.Media.FontWeight.DemiBold,
                    Height = 70.0,
                    Margin = new global::Avalonia.Thickness(0.000000,0.000000,32.000000,0.000000),
                    VCornerRadius = new global::Avalonia.CornerRadius(8.000000,8.000000,8.000000,8.000000),
                    VNormalBackground = 
                    new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4293914607),
                    VNormalForeground = 
                    new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080),
                    VPressedBackground = 
                    new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803),
                    VPressedForeground = 
                    new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080),
                    VText = global::Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.StringsLiquido.Cancelar,
                    VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                    VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                    Width = 350.0,
                };
                // The button is pushed as parent, and Command is set as the target property, only
                // while the binding extension runs. Both are undone right after, so later value
                // providers do not see them.
                contexto.PushParent(botaoCancelar);
                contexto.ProvideTargetProperty = global::Avalonia.Controls.Button.CommandProperty;
                // The compiled path finds the element named "LimparPopUp" in the context's name
                // scope and reads that element's CloseDialogCommandProperty through an Avalonia
                // property accessor.
                var comandoFechar = new global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindingExtension(new global::Avalonia.Data.CompiledBindingPathBuilder()
                        .ElementName(contexto.AvaloniaNameScope, "LimparPopUp")
                        .Property(
                            global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost.CloseDialogCommandProperty,
                            global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Build())
                    .ProvideValue(contexto);
                // Clearing the target property before popping mirrors the order in which the two
                // were set.
                contexto.ProvideTargetProperty = null;
                contexto.PopParent();
                // Binding Command to the resolved value means Cancel runs whatever close command
                // that dialog host exposes.
                botaoCancelar.Bind(global::Avalonia.Controls.Button.CommandProperty, comandoFechar);

                // Clean matches Cancel in size, font and corner radius. It has no margin because
                // it is last in the row, and it uses a different normal background.
                var botaoLimpar = new global::Solribex.Apresentacao.Avalonia.Buttons.VButton
                {
                    FontSize = 32.0,
                    FontWeight = global::Avalonia.Media.FontWeight.DemiBold,
                    Height = 70.0,
                    VCornerRadius = new global::Avalonia.CornerRadius(8.000000,8.000000,8.000000,8.000000),
                    VNormalBackground = 
                    new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4284343551),
                    VNormalForeground = 
                    new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080),
                    VPressedBackground = 
                    new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4282627803),
                    VPressedForeground = 
                    new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4278190080),
                    VText = global::Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.StringsLiquido.Limpar,
                    VTextHorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                    VTextVerticalAlignment = global::Avalonia.Layout.VerticalAlignment.Center,
                    Width = 350.0,
                };
                // Clean has no command; its tap goes to Limpar_Tapped on the root object,
                // the screen that owns this template. Direct plus Bubble lets the handler see taps
                // raised on the button itself and those bubbling up from its content.
                botaoLimpar.AddHandler(global::Avalonia.Input.InputElement.TappedEvent, contexto.RootObject.Limpar_Tapped, global::Avalonia.Interactivity.RoutingStrategies.Direct | global::Avalonia.Interactivity.RoutingStrategies.Bubble);

                // The backdrop is 1280 by 800 at 80% opacity. Its "blur(30)" effect is parsed with
                // the invariant culture so the parse does not depend on the current locale.
                grade.Children.Add(
                    new global::Avalonia.Controls.Border
                    {
                        Background = 
                        new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4279447105),
                        Effect = 
                        (global::Avalonia.Media.IEffect)new global::Avalonia.Media.EffectConverter().ConvertFrom(contexto, global::System.Globalization.CultureInfo.InvariantCulture, "blur(30)"),
                        Height = 800.0,
                        Opacity = 0.8,
                        Width = 1280.0,
                    });
                // The card is 860 by 307 with 12 pixel rounded corners. Its vertical StackPanel
                // stacks the title, the message and the button row in that order.
                grade.Children.Add(
                    new global::Avalonia.Controls.Border
                    {
                        Background = 
                        new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4279242768),
                        CornerRadius = new global::Avalonia.CornerRadius(12.000000,12.000000,12.000000,12.000000),
                        Height = 307.0,
                        Width = 860.0,
                        Child = 
                        new global::Avalonia.Controls.StackPanel
                        {
                            Children =
                            {
                                new global::Avalonia.Controls.TextBlock
                                {
                                    // The title has 24 pixels above and below it, which separates
                                    // it from the card's top edge and from the message.
                                    FontSize = 48.0,
                                    FontWeight = global::Avalonia.Media.FontWeight.DemiBold,
                                    Foreground = 
                                    new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                                    HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                                    Margin = new global::Avalonia.Thickness(0.000000,24.000000,0.000000,24.000000),
                                    Text = global::Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.StringsLiquido.Atencao,
                                },
                                new global::Avalonia.Controls.TextBlock
                                {
                                    // The message is a single Run with centered text, and its 36.5
                                    // pixel bottom margin spaces it from the buttons.
                                    FontSize = 32.0,
                                    FontWeight = global::Avalonia.Media.FontWeight.Normal,
                                    Foreground = 
                                    new global::Avalonia.Media.Immutable.ImmutableSolidColorBrush(4294967295),
                                    HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                                    Inlines = 
                                    {
                                        new global::Avalonia.Controls.Documents.Run
                                        {
                                            Text = 
                                            global::Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.StringsLiquido.MensagemLimpar,
                                        },
                                    },
                                    Margin = new global::Avalonia.Thickness(0.000000,0.000000,0.000000,36.500000),
                                    TextAlignment = global::Avalonia.Media.TextAlignment.Center,
                                },
                                new global::Avalonia.Controls.StackPanel
                                {
                                    // The button row is centered horizontally and lays its
                                    // children out left to right, so Cancel appears to the left of
                                    // Clean.
                                    HorizontalAlignment = global::Avalonia.Layout.HorizontalAlignment.Center,
                                    Orientation = global::Avalonia.Layout.Orientation.Horizontal,
                                    Children =
                                    {
                                        botaoCancelar,
                                        botaoLimpar,
                                    },
                                },
                            },
                        },
                    });
                // This pops the grid pushed after the grid was created, which rebalances the
                // parent stack before the grid is returned as the root of this template instance.
                contexto.PopParent();
                return grade;
            }
        }
    }
}
