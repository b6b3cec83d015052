/*
 * Builds the content of the pop-up that asks whether to go back without saving, creating the
 * visual tree in code instead of loading markup. A centred grid stacks a blurred, semi-transparent
 * backdrop under a rounded card holding a title, a message and two buttons. The context's parent
 * stack is pushed when an element's children begin and popped when they end, so pushes and pops
 * must stay balanced and nested. Both buttons close the dialog named
 * PopupPerguntarSeVoltarSemSalvar through its close command, and each one also calls its own
 * Tapped handler on the context's root object.
 */
using System;
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao
{
    public partial class ApresentacaoConfiguracaoControladorFluxo : global::Solribex.Apresentacao.Avalonia.Preview.UserControl<global::Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.ModeloApresentacaoConfiguracaoControladorFluxo, global::Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador.IdentidadeTipoControladorPulverizacao, global::Solribex.Void>
    {
        partial class ConstrutoresPopup
        {
            /// <summary>
            /// Builds a new tree on each call and returns its root grid as an object; servicos is
            /// passed only to CreateContext.
            /// </summary>
            public static object CriarConteudoPopupPerguntarSeVoltarSemSalvar(IServiceProvider servicos)
            {
                var contexto = CreateContext(servicos);
                var grade = new Grid();
                // The grid is set as the intermediate root before any children exist, so later
                // steps that use the context see the tree under construction.
                contexto.IntermediateRoot = grade;
                // Each BeginInit is paired with an EndInit that runs only after that element's
                // children are finished, so the innermost elements end first and the grid ends
                // last.
                grade.BeginInit();
                contexto.PushParent(grade);
                grade.HorizontalAlignment = HorizontalAlignment.Center;
                grade.VerticalAlignment = VerticalAlignment.Center;
                var fundo = new Border();
                fundo.BeginInit();
                // The backdrop is added before the card. Both sit in the grid's single cell, and
                // the card draws above it.
                grade.Children.Add(fundo);
                contexto.PushParent(fundo);
                fundo.Background = new ImmutableSolidColorBrush(0xFF132E41);
                // The effect is parsed from text with the invariant culture, so the blur radius of
                // 30 is read the same way whatever the device's locale is.
                fundo.Effect = (IEffect?)new EffectConverter().ConvertFrom(contexto, CultureInfo.InvariantCulture, @"blur(30)");
                // The backdrop's fixed 1280 by 800 size is larger than the card's 860 by 293, so
                // it spreads behind and around the card.
                fundo.Height = 800;
                // Opacity runs from 0 to 1: 0.8 dims the screen behind the pop-up without hiding it.
                fundo.Opacity = 0.8;
                fundo.Width = 1280;
                contexto.PopParent();
                fundo.EndInit();
                var cartao = new Border();
                cartao.BeginInit();
                grade.Children.Add(cartao);
                contexto.PushParent(cartao);
                cartao.Background = new ImmutableSolidColorBrush(0xFF101010);
                cartao.CornerRadius = new CornerRadius(12, 12, 12, 12);
                cartao.Height = 293;
                cartao.Width = 860;
                // A ZIndex of 4 keeps the card above the backdrop, whose ZIndex stays at its
                // default.
                cartao.ZIndex = 4;
                var conteudo = new StackPanel();
                conteudo.BeginInit();
                cartao.Child = conteudo;
                contexto.PushParent(conteudo);
                // The text blocks have no children, so no parent is pushed for them.
                var titulo = new TextBlock();
                titulo.BeginInit();
                conteudo.Children.Add(titulo);
                titulo.FontSize = 38;
                titulo.FontWeight = FontWeight.SemiBold;
                titulo.Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF);
                titulo.HorizontalAlignment = HorizontalAlignment.Center;
                titulo.Margin = new Thickness(0, 24, 0, 24);
                // Both texts come from the StringsLiquido class, so changing the wording does
                // not touch this layout.
                titulo.Text = StringsLiquido.Atencao;
                titulo.EndInit();
                var mensagem = new TextBlock();
                mensagem.BeginInit();
                conteudo.Children.Add(mensagem);
                mensagem.FontSize = 30;
                mensagem.FontWeight = FontWeight.Normal;
                mensagem.Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF);
                mensagem.HorizontalAlignment = HorizontalAlignment.Center;
                mensagem.Text = StringsLiquido.ConfiguracaoOperacaoPopUpNaoSalvar;
                mensagem.EndInit();
                var botoes = new StackPanel();
                botoes.BeginInit();
                conteudo.Children.Add(botoes);
                contexto.PushParent(botoes);
                botoes.HorizontalAlignment = HorizontalAlignment.Center;
                botoes.Margin = new Thickness(32, 32, 32, 32);
                botoes.Orientation = Orientation.Horizontal;
                var botaoSair = new VButton();
                botaoSair.BeginInit();
                botoes.Children.Add(botaoSair);
                contexto.PushParent(botaoSair);
                // Finds the element named PopupPerguntarSeVoltarSemSalvar in the name scope and
                // binds to its CloseDialogCommand, so pressing the button closes that dialog.
                var fecharSair = new CompiledBindingExtension(new CompiledBindingPathBuilder().ElementName(contexto.AvaloniaNameScope, @"PopupPerguntarSeVoltarSemSalvar")
                            .Property(DialogHost.CloseDialogCommandProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                            .Build());
                // The target property is set only while ProvideValue runs and is then cleared, so
                // it cannot leak into any value resolved later on the same context.
                contexto.ProvideTargetProperty = Button.CommandProperty;
                var vinculoSair = fecharSair.ProvideValue(contexto);
                contexto.ProvideTargetProperty = null;
                botaoSair.Bind(Button.CommandProperty, vinculoSair);
                botaoSair.FontSize = 36;
                botaoSair.FontWeight = FontWeight.SemiBold;
                botaoSair.Height = 70;
                // The 32-unit right margin is the gap between the two buttons. Widths add up to 32
                // + 350 + 32 + 350 + 32 = 796, which fits inside the 860-wide card.
                botaoSair.Margin = new Thickness(0, 0, 32, 0);
                // The Tapped handler runs in addition to the close command. Because
                // handledEventsToo is false, it is skipped if the event has already been marked
                // handled.
                botaoSair.AddHandler(InputElement.TappedEvent, contexto.RootObject.PopUpSairSemSalvar, RoutingStrategies.Direct | RoutingStrategies.Bubble, false);
                botaoSair.VCornerRadius = new CornerRadius(8, 8, 8, 8);
                botaoSair.VNormalBackground = new ImmutableSolidColorBrush(0xFFEFEFEF);
                botaoSair.VNormalForeground = new ImmutableSolidColorBrush(0xFF000000);
                botaoSair.VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DB);
                botaoSair.VPressedForeground = new ImmutableSolidColorBrush(0xFF000000);
                botaoSair.VText = StringsLiquido.ConfigControlFluxoIncrementalPopupNao;
                botaoSair.VTextHorizontalAlignment = HorizontalAlignment.Center;
                botaoSair.VTextVerticalAlignment = VerticalAlignment.Center;
                botaoSair.Width = 350;
                contexto.PopParent();
                botaoSair.EndInit();
                var botaoSalvar = new VButton();
                botaoSalvar.BeginInit();
                botoes.Children.Add(botaoSalvar);
                contexto.PushParent(botaoSalvar);
                // The second button gets its own binding to the same close command instead of
                // reusing the first one.
                var fecharSalvar = new CompiledBindingExtension(new CompiledBindingPathBuilder().ElementName(contexto.AvaloniaNameScope, @"PopupPerguntarSeVoltarSemSalvar")
                            .Property(DialogHost.CloseDialogCommandProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                            .Build());
                contexto.ProvideTargetProperty = Button.CommandProperty;
                var vinculoSalvar = fecharSalvar.ProvideValue(contexto);
                contexto.ProvideTargetProperty = null;
                botaoSalvar.Bind(Button.CommandProperty, vinculoSalvar);
                botaoSalvar.FontSize = 36;
                botaoSalvar.FontWeight = FontWeight.SemiBold;
                botaoSalvar.Height = 70;
                // This handler is PopUpSalvarAntesDeVoltar, so the two buttons differ in their
                // handler, their text and their normal background. Their pressed colours are the
                // same.
                botaoSalvar.AddHandler(InputElement.TappedEvent, contexto.RootObject.PopUpSalvarAntesDeVoltar, RoutingStrategies.Direct | RoutingStrategies.Bubble, false);
                botaoSalvar.VCornerRadius = new CornerRadius(8, 8, 8, 8);
                botaoSalvar.VNormalBackground = new ImmutableSolidColorBrush(0xFF5DE4FF);
                botaoSalvar.VNormalForeground = new ImmutableSolidColorBrush(0xFF000000);
                botaoSalvar.VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DB);
                botaoSalvar.VPressedForeground = new ImmutableSolidColorBrush(0xFF000000);
                botaoSalvar.VText = StringsLiquido.Salvar;
                botaoSalvar.VTextHorizontalAlignment = HorizontalAlignment.Center;
                botaoSalvar.VTextVerticalAlignment = VerticalAlignment.Center;
                botaoSalvar.Width = 350;
                contexto.PopParent();
                botaoSalvar.EndInit();
                // The remaining pops unwind in reverse order of the pushes: buttons row, content
                // panel, card, then grid.
                contexto.PopParent();
                botoes.EndInit();
                contexto.PopParent();
                conteudo.EndInit();
                contexto.PopParent();
                cartao.EndInit();
                contexto.PopParent();
                grade.EndInit();
                // The caller receives the fully initialised grid with every parent already popped
                // from the context.
                return grade;
            }
        }
    }
}
