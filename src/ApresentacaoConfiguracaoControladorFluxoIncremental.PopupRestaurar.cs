/*
 * Builds the visual content of the restore confirmation popup from an IServiceProvider. It reads
 * the owning view and its name scope from the provider, then assembles a fixed-size grid that
 * holds a blurred backdrop and a bordered panel with a title, a message and two buttons. Both
 * buttons bind their Command to the close-dialog command of the element named PopUpRestaurar, so
 * either one dismisses the dialog. Only the restore button also routes its Tapped event to the
 * view's ComandoRestaurar_Tapped handler. The same name scope is used to look up that binding
 * source and to register the restore button.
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
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao
{
    public partial class ApresentacaoConfiguracaoControladorFluxoIncremental
    {
        private partial class ConstrutoresPopup
        {
            /// <summary>
            /// Returns the root Grid as object; the provider must supply both IRootObjectProvider
            /// and INameScope.
            /// </summary>
            public static object CriarConteudoPopupRestaurar(IServiceProvider service)
            {
                // The null-forgiving operators and the hard cast mean a missing service or a root
                // of another type fails here with an exception instead of producing a partial
                // popup.
                var rootObject = (ApresentacaoConfiguracaoControladorFluxoIncremental)((IRootObjectProvider)service.GetService(typeof(IRootObjectProvider))!).RootObject;
                var nameScope = (INameScope)service.GetService(typeof(INameScope))!;

                // Builds a new binding on each call, so each button gets its own instance; the
                // path finds PopUpRestaurar by name in nameScope and reads its
                // DialogHost.CloseDialogCommandProperty.
                CompiledBinding CloseDialogBinding() => new CompiledBinding(
                    new CompiledBindingPathBuilder()
                        .ElementName(nameScope, "PopUpRestaurar")
                        .Property(DialogHost.CloseDialogCommandProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Build());

                var grid = new Grid();
                grid.HorizontalAlignment = HorizontalAlignment.Center;
                grid.VerticalAlignment = VerticalAlignment.Center;
                // One fixed 1280 by 800 pixel cell, the same size as the backdrop, so the backdrop
                // fills the whole grid.
                grid.ColumnDefinitions = new ColumnDefinitions
                {
                    new ColumnDefinition(new GridLength(1280d, GridUnitType.Pixel))
                };
                grid.RowDefinitions = new RowDefinitions
                {
                    new RowDefinition(new GridLength(800d, GridUnitType.Pixel))
                };

                // Added before popOver, so it draws beneath the panel in the shared single cell.
                var popOverBackground = new Border();
                grid.Children.Add(popOverBackground);
                popOverBackground.Width = 1280d;
                popOverBackground.Height = 800d;
                popOverBackground.Background = new ImmutableSolidColorBrush(4279447105u);
                // Parses a blur effect with radius 30; together with 0.8 opacity it softens
                // whatever lies under the popup.
                popOverBackground.Effect = global::Avalonia.Media.Effect.Parse("blur(30)");
                popOverBackground.Opacity = 0.8d;

                var popOver = new Border();
                grid.Children.Add(popOver);
                popOver.Width = 860d;
                popOver.Height = 278d;
                popOver.Background = new ImmutableSolidColorBrush(4279242768u);
                popOver.CornerRadius = new CornerRadius(12d, 12d, 12d, 12d);

                var content = new StackPanel();
                popOver.Child = content;

                var title = new TextBlock();
                content.Children.Add(title);
                title.Margin = new Thickness(0d, 24d, 0d, 24d);
                title.HorizontalAlignment = HorizontalAlignment.Center;
                title.FontSize = 48d;
                title.FontWeight = FontWeight.Bold;
                title.Foreground = CorBranca;
                // The title is three inlines: the localized text, a space, then "!".
                title.Inlines!.Add(new Run { Text = StringsLiquido.ConfigControlFluxoIncrementalPopupAtencao });
                title.Inlines.Add(" ");
                title.Inlines.Add(new Run { Text = "!" });

                var message = new TextBlock();
                content.Children.Add(message);
                message.Margin = new Thickness(0d, 0d, 0d, 36.5d);
                message.HorizontalAlignment = HorizontalAlignment.Center;
                message.FontSize = 36d;
                message.FontWeight = FontWeight.Normal;
                message.Foreground = CorBranca;
                message.Text = StringsLiquido.ConfigControlFluxoIncrementalPopupRestaurar;

                var buttons = new StackPanel();
                content.Children.Add(buttons);
                buttons.Orientation = Orientation.Horizontal;

                // With a 48 left and 32 right margin on each 350-wide button, the row spans
                // 48+350+32 twice, which is 860, exactly the width of popOver.
                var btnNao = new VButton();
                buttons.Children.Add(btnNao);
                btnNao.Width = 350d;
                btnNao.Height = 70d;
                btnNao.Margin = new Thickness(48d, 0d, 32d, 48d);
                btnNao.HorizontalAlignment = HorizontalAlignment.Left;
                // The "no" button only closes the dialog and has no other handler.
                btnNao.Bind(Button.CommandProperty, CloseDialogBinding());
                btnNao.FontWeight = FontWeight.SemiBold;
                btnNao.VCornerRadius = new CornerRadius(8d, 8d, 8d, 8d);
                btnNao.VFontSize = 34d;
                btnNao.VNormalBackground = new ImmutableSolidColorBrush(4293914607u);
                btnNao.VNormalForeground = CorPreta;
                btnNao.VPressedBackground = new ImmutableSolidColorBrush(4293914607u);
                btnNao.VPressedForeground = CorPreta;
                btnNao.VText = StringsLiquido.ConfigControlFluxoIncrementalPopupNao;
                btnNao.VTextHorizontalAlignment = HorizontalAlignment.Center;
                btnNao.VTextVerticalAlignment = VerticalAlignment.Center;

                var btnRestaurar = new VButton();
                buttons.Children.Add(btnRestaurar);
                btnRestaurar.Name = "btnRestaurar";
                // Registering the name in the shared scope lets other code in that scope find this
                // button as btnRestaurar.
                nameScope.Register("btnRestaurar", btnRestaurar);
                btnRestaurar.Width = 350d;
                btnRestaurar.Height = 70d;
                btnRestaurar.Margin = new Thickness(48d, 0d, 32d, 48d);
                btnRestaurar.HorizontalAlignment = HorizontalAlignment.Left;
                btnRestaurar.FontWeight = FontWeight.SemiBold;
                btnRestaurar.IsEnabled = true;
                btnRestaurar.VCornerRadius = new CornerRadius(8d, 8d, 8d, 8d);
                // Registered with handledEventsToo set to false, so ComandoRestaurar_Tapped does
                // not run if an earlier handler marks the tap as handled; the same tap also fires
                // the close command bound below.
                btnRestaurar.AddHandler(InputElement.TappedEvent, rootObject.ComandoRestaurar_Tapped, RoutingStrategies.Direct | RoutingStrategies.Bubble, false);
                btnRestaurar.Bind(Button.CommandProperty, CloseDialogBinding());
                btnRestaurar.VFontSize = 34d;
                btnRestaurar.VNormalBackground = CorCiano;
                btnRestaurar.VNormalForeground = CorPreta;
                btnRestaurar.VPressedBackground = CorCianoEscuro;
                btnRestaurar.VPressedForeground = CorPreta;
                btnRestaurar.VText = StringsLiquido.ConfigControlFluxoIncrementalPopupSim;
                btnRestaurar.VTextHorizontalAlignment = HorizontalAlignment.Center;
                btnRestaurar.VTextVerticalAlignment = VerticalAlignment.Center;

                // The grid is the single root that the caller shows as the popup content.
                return grid;
            }
        }
    }
}
