/*
 * Builds the content of a two-choice confirmation dialog: a blurred, semi-transparent backdrop
 * with a card holding a title, a message and two buttons. Each button raises its own Tapped
 * handler and is also bound to the close command of the DialogHost named
 * "PopupPerguntarSeVoltarSemSalvar", so choosing either option also closes the dialog. That
 * binding depends on the named DialogHost being findable from this control when the method runs;
 * otherwise the buttons only run their handlers.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
public partial class ApresentacaoConfiguracaoDeFluxoDoOperador
    : Solribex.Apresentacao.Avalonia.Preview.UserControl<
        Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.ModeloApresentacaoConfiguracaoDeFluxoDoOperador,
        IdentidadeTipoControladorPulverizacao,
        Void>
{
    /// <summary>
    /// Builds a fresh control tree on every call, with new buttons and new Tapped subscriptions, so
    /// repeated calls do not share any controls.
    /// </summary>
    private Control CriarConteudoPopupPerguntarSeVoltarSemSalvar()
    {
        // FindControl searches this control's name scope and yields null when no DialogHost has
        // that name, which is why the command binding further down is guarded.
        var popupPerguntarSeVoltarSemSalvar = this.FindControl<DialogHost>("PopupPerguntarSeVoltarSemSalvar");

        // The 32-unit right margin is the only gap between the two equal 350-wide buttons in their
        // horizontal row.
        var botaoNaoSalvar = new VButton
        {
            FontSize = 36,
            FontWeight = FontWeight.SemiBold,
            Height = 70,
            Margin = new Thickness(0, 0, 32, 0),
            VCornerRadius = new CornerRadius(8),
            VNormalBackground = new ImmutableSolidColorBrush(0xFFEFEFEF),
            VNormalForeground = new ImmutableSolidColorBrush(0xFF000000),
            VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DB),
            VPressedForeground = new ImmutableSolidColorBrush(0xFF000000),
            VText = StringsLiquido.ConfigControlFluxoIncrementalPopupNao,
            VTextHorizontalAlignment = HorizontalAlignment.Center,
            VTextVerticalAlignment = VerticalAlignment.Center,
            Width = 350
        };
        // This handler runs in addition to any bound command, so leaving without saving can be
        // handled here even when the dialog lookup failed.
        botaoNaoSalvar.Tapped += PopUpSairSemSalvar;

        var botaoSalvar = new VButton
        {
            FontSize = 36,
            FontWeight = FontWeight.SemiBold,
            Height = 70,
            VCornerRadius = new CornerRadius(8),
            VNormalBackground = new ImmutableSolidColorBrush(0xFF5DE4FF),
            VNormalForeground = new ImmutableSolidColorBrush(0xFF000000),
            VPressedBackground = new ImmutableSolidColorBrush(0xFF43B6DB),
            VPressedForeground = new ImmutableSolidColorBrush(0xFF000000),
            VText = StringsLiquido.Salvar,
            VTextHorizontalAlignment = HorizontalAlignment.Center,
            VTextVerticalAlignment = VerticalAlignment.Center,
            Width = 350
        };
        // Same pattern as the other button: the save path runs from Tapped, while closing is left
        // to the bound command.
        botaoSalvar.Tapped += PopUpSalvarAntesDeVoltar;

        // Without the DialogHost the buttons get no Command, and nothing in this method closes the
        // dialog.
        if (popupPerguntarSeVoltarSemSalvar != null)
        {
            // The `!` indexer creates a binding rather than copying a value, so the button keeps
            // tracking the DialogHost's close command if that property changes.
            botaoNaoSalvar[!Button.CommandProperty] = popupPerguntarSeVoltarSemSalvar[!DialogHost.CloseDialogCommandProperty];
            // Both buttons share the same close command, so the dialog closes the same way
            // whichever option is chosen.
            botaoSalvar[!Button.CommandProperty] = popupPerguntarSeVoltarSemSalvar[!DialogHost.CloseDialogCommandProperty];
        }

        // Both Borders sit in the single cell of this Grid and overlap; ZIndex 4 keeps the card
        // drawn above the backdrop.
        return new Grid
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment = VerticalAlignment.Center,
            Children =
            {
                new Border
                {
                    // The 1280x800 backdrop sits behind the card with opacity 0.8 and a blur of
                    // radius 30, so the screen stays faintly visible behind the dialog.
                    Background = new ImmutableSolidColorBrush(0xFF132E41),
                    Effect = new BlurEffect { Radius = 30 },
                    Height = 800,
                    Opacity = 0.8,
                    Width = 1280
                },
                new Border
                {
                    Background = new ImmutableSolidColorBrush(0xFF101010),
                    CornerRadius = new CornerRadius(12),
                    Height = 293,
                    Width = 860,
                    ZIndex = 4,
                    Child = new StackPanel
                    {
                        Children =
                        {
                            new TextBlock
                            {
                                // The 24-unit top and bottom margins on the title separate it from
                                // the card's edge and from the message in the vertical stack.
                                FontSize = 43,
                                FontWeight = FontWeight.SemiBold,
                                Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
                                HorizontalAlignment = HorizontalAlignment.Center,
                                Margin = new Thickness(0, 24, 0, 24),
                                Text = StringsLiquido.PopUpTituloAviso
                            },
                            new TextBlock
                            {
                                FontSize = 37,
                                FontWeight = FontWeight.Normal,
                                Foreground = new ImmutableSolidColorBrush(0xFFFFFFFF),
                                HorizontalAlignment = HorizontalAlignment.Center,
                                Text = StringsLiquido.ConfiguracaoOperacaoPopUpNaoSalvar
                            },
                            new StackPanel
                            {
                                HorizontalAlignment = HorizontalAlignment.Center,
                                Margin = new Thickness(32),
                                Orientation = Orientation.Horizontal,
                                Children =
                                {
                                    botaoNaoSalvar,
                                    botaoSalvar
                                }
                            }
                        }
                    }
                }
            }
        };
    }
}
