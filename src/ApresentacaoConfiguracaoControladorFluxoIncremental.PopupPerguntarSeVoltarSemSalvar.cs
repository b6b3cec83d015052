/*
 * Builds, in code, the content of a confirmation popup that asks whether to go back without
 * saving: a dimmed, blurred backdrop with a dark card on top holding a title, a message and two
 * buttons. Each button gets two behaviours. Its Command is bound to the close-dialog command of
 * the DialogHost found by name, and a Tapped handler runs the matching action, leaving without
 * saving or saving before going back. The text and colours come from members of this partial class
 * and from StringsLiquido.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoConfiguracaoControladorFluxoIncremental : UserControl<ModeloApresentacaoConfiguracaoControladorFluxoIncremental, IdentidadeTipoControladorPulverizacao, Void>
{
    /// <summary>
    /// The binding looks up the DialogHost by this exact string, so it must match that element's
    /// Name in this control's name scope.
    /// </summary>
    private const string NomePopupPerguntarSeVoltarSemSalvar = "PopupPerguntarSeVoltarSemSalvar";

    /// <summary>
    /// The root grid centres its children in one cell, so the backdrop and the card overlap instead
    /// of stacking.
    /// </summary>
    private Control CriarConteudoPopupPerguntarSeVoltarSemSalvar()
    {
        var grade = new Grid
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center
        };

        // The 1280x800 backdrop covers the area behind the card; opacity 0.8 and a blur of radius
        // 30 dim what lies underneath.
        var fundo = new Border
        {
            Background = new ImmutableSolidColorBrush(0xFF132E41),
            Effect = new BlurEffect { Radius = 30 },
            Height = 800,
            Opacity = 0.8,
            Width = 1280
        };
        grade.Children.Add(fundo);

        // ZIndex 4 keeps the card drawn above the backdrop, which was added earlier in the same
        // grid cell.
        var quadro = new Border
        {
            Background = new ImmutableSolidColorBrush(0xFF101010),
            CornerRadius = new CornerRadius(12),
            Height = 293,
            Width = 860,
            ZIndex = 4
        };
        grade.Children.Add(quadro);

        var conteudo = new StackPanel();
        quadro.Child = conteudo;

        conteudo.Children.Add(new TextBlock
        {
            FontSize = 38,
            FontWeight = FontWeight.SemiBold,
            Foreground = CorBranca,
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(0, 24, 0, 24),
            Text = StringsLiquido.Atencao
        });

        conteudo.Children.Add(new TextBlock
        {
            FontSize = 36,
            FontWeight = FontWeight.Normal,
            Foreground = CorBranca,
            HorizontalAlignment = HorizontalAlignment.Center,
            Text = StringsLiquido.ConfiguracaoOperacaoPopUpNaoSalvar
        });

        var botoes = new StackPanel
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin = new Thickness(32),
            Orientation = Orientation.Horizontal
        };
        conteudo.Children.Add(botoes);

        var botaoNao = new VButton
        {
            FontSize = 36,
            FontWeight = FontWeight.SemiBold,
            Height = 70,
            Margin = new Thickness(0, 0, 32, 0),
            VCornerRadius = new CornerRadius(8),
            VNormalBackground = new ImmutableSolidColorBrush(0xFFEFEFEF),
            VNormalForeground = CorPreta,
            VPressedBackground = CorCianoEscuro,
            VPressedForeground = CorPreta,
            VText = StringsLiquido.ConfigControlFluxoIncrementalPopupNao,
            VTextHorizontalAlignment = HorizontalAlignment.Center,
            VTextVerticalAlignment = VerticalAlignment.Center,
            Width = 350
        };
        botoes.Children.Add(botaoNao);
        // The command closes the popup, and the Tapped handler added next carries out the chosen
        // action, so one tap does both.
        botaoNao.Bind(Button.CommandProperty, CriarBindingFecharPopup());
        // Direct plus Bubble lets the handler fire for taps on the button itself and on its inner
        // parts, and passing false skips taps already marked handled.
        botaoNao.AddHandler(InputElement.TappedEvent, PopUpSairSemSalvar, RoutingStrategies.Direct | RoutingStrategies.Bubble, false);

        var botaoSalvar = new VButton
        {
            FontSize = 36,
            FontWeight = FontWeight.SemiBold,
            Height = 70,
            VCornerRadius = new CornerRadius(8),
            VNormalBackground = CorCiano,
            VNormalForeground = CorPreta,
            VPressedBackground = CorCianoEscuro,
            VPressedForeground = CorPreta,
            VText = StringsLiquido.Salvar,
            VTextHorizontalAlignment = HorizontalAlignment.Center,
            VTextVerticalAlignment = VerticalAlignment.Center,
            Width = 350
        };
        botoes.Children.Add(botaoSalvar);
        // Each button gets its own binding instance from a fresh call, because a binding object is
        // attached to one target property.
        botaoSalvar.Bind(Button.CommandProperty, CriarBindingFecharPopup());
        botaoSalvar.AddHandler(InputElement.TappedEvent, PopUpSalvarAntesDeVoltar, RoutingStrategies.Direct | RoutingStrategies.Bubble, false);

        return grade;
    }

    /// <summary>
    /// The path resolves the named element and then reads its DialogHost.CloseDialogCommand
    /// attached property, so the button's Command becomes that close command.
    /// </summary>
    private BindingBase CriarBindingFecharPopup()
    {
        // The element name is resolved in this control's name scope because this content is built
        // in code and is not part of a XAML scope of its own.
        return new CompiledBinding(new CompiledBindingPathBuilder()
            .ElementName(NameScope.GetNameScope(this)!, NomePopupPerguntarSeVoltarSemSalvar)
            .Property(DialogHost.CloseDialogCommandProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
            .Build());
    }
}
