/*
 * Builds the content of an Avalonia popup that shows a notice with a close button. A 1280×800 grid
 * holds a blurred, translucent backdrop, with a dark centered card on top. The card stacks a
 * title, a two-part message and a button. The template method wraps the content builder in a
 * DataTemplate. The caller's service provider must supply an INameScope so the button can bind to
 * the close command of the element named ValorNegativoOuNuloPopUp.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.Templates;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

partial class ApresentacaoTesteCalibracao : UserControl
{
    private partial class ConstrutoresPopup
    {
        /// <summary>
        /// Each template build calls the content builder with the captured param and ignores the
        /// provider the template passes in. Each result gets its own new NameScope.
        /// </summary>
        public static object CriarTemplatePopupValorNegativoOuNulo(IServiceProvider param)
        {
            return new DataTemplate
            {
                Content = new Func<IServiceProvider, object>(_ =>
                    new TemplateResult<Control>((Control)CriarConteudoPopupValorNegativoOuNulo(param), new NameScope()))
            };
        }

        public static object CriarConteudoPopupValorNegativoOuNulo(IServiceProvider param)
        {
            // Resolved first because the close button's binding needs it. This is null when param
            // is null or provides no INameScope.
            var nameScope = param?.GetService(typeof(INameScope)) as INameScope;

            // The single fixed cell makes both borders share one cell and overlap, so the card
            // sits over the backdrop.
            var grid = new Grid
            {
                ColumnDefinitions = new ColumnDefinitions { new ColumnDefinition(new GridLength(1280D, GridUnitType.Pixel)) },
                HorizontalAlignment = HorizontalAlignment.Center,
                RowDefinitions = new RowDefinitions { new RowDefinition(new GridLength(800D, GridUnitType.Pixel)) },
                VerticalAlignment = VerticalAlignment.Center
            };

            // The backdrop fills the whole cell and is added first, so it is drawn under the card.
            grid.Children.Add(new Border
            {
                Background = new ImmutableSolidColorBrush(0xFF132E41),
                Effect = global::Avalonia.Media.Effect.Parse("blur(30)"),
                Height = 800D,
                Opacity = 0.8D,
                Width = 1280D
            });

            var titulo = new TextBlock
            {
                FontSize = 48D,
                FontWeight = FontWeight.Bold,
                Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
                HorizontalAlignment = HorizontalAlignment.Center,
                Margin = new Thickness(0D, 24D, 0D, 24D)
            };
            // Inlines are used so that a message can mix runs and line breaks.
            titulo.Inlines = new InlineCollection
            {
                new Run(StringsLiquido.Atencao)
            };

            var mensagem = new TextBlock
            {
                FontSize = 32D,
                FontWeight = FontWeight.Normal,
                Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
                HorizontalAlignment = HorizontalAlignment.Center,
                Margin = new Thickness(0D, 0D, 0D, 36.5D),
                TextAlignment = TextAlignment.Center
            };
            // The message is split across two lines by the LineBreak. Only the first part is drawn
            // in the accent colour, which matches the button background.
            mensagem.Inlines = new InlineCollection
            {
                new Run(StringsLiquido.PopUpValorNegativoOuNulo)
                {
                    // Overrides the block's white foreground for this run only.
                    Foreground = new ImmutableSolidColorBrush(0xFF5DE4FF)
                },
                new LineBreak(),
                new Run(StringsLiquido.PopUpValorNegativoOuNuloPt2)
            };

            // The pressed colours give feedback only. The button's behaviour comes entirely from
            // the binding below.
            var botaoFechar = new VButton
            {
                FontSize = 32D,
                FontWeight = FontWeight.SemiBold,
                Height = 70D,
                VCornerRadius = new CornerRadius(8D, 8D, 8D, 8D),
                VNormalBackground = new ImmutableSolidColorBrush(0xFF5DE4FF),
                VNormalForeground = new ImmutableSolidColorBrush(0xFF000000),
                VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DB),
                VPressedForeground = new ImmutableSolidColorBrush(0xFF000000),
                VText = StringsLiquido.ConfigControlFluxoIncrementalPopupFechar,
                VTextHorizontalAlignment = HorizontalAlignment.Center,
                VTextVerticalAlignment = VerticalAlignment.Center,
                Width = 350D
            };
            // The command is looked up on the element named ValorNegativoOuNuloPopUp through the
            // enclosing name scope.
            botaoFechar.Bind(Button.CommandProperty, new CompiledBinding(new CompiledBindingPathBuilder()
                .ElementName(nameScope!, "ValorNegativoOuNuloPopUp")
                .Property(global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost.CloseDialogCommandProperty,
                    global::Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings.PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                .Build()));

            // A StackPanel is vertical by default, so adding children in this order stacks title,
            // message and button from top to bottom.
            var conteudo = new StackPanel();
            conteudo.Children.Add(titulo);
            conteudo.Children.Add(mensagem);
            conteudo.Children.Add(botaoFechar);

            // The explicit 860×347 size centres the card within the 1280×800 cell. ZIndex 1 keeps
            // it above the backdrop whatever the child order.
            grid.Children.Add(new Border
            {
                Background = new ImmutableSolidColorBrush(0xFF101010),
                CornerRadius = new CornerRadius(12D, 12D, 12D, 12D),
                Height = 347D,
                Width = 860D,
                ZIndex = 1,
                Child = conteudo
            });

            // Returned as object; the template casts it back to Control.
            return grid;
        }
    }
}
