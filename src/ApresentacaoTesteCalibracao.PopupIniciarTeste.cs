using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Layout;
using Avalonia.Markup.Xaml;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao
{
    public partial class ApresentacaoTesteCalibracao : UserControl
    {
        private partial class ConstrutoresPopup
        {
            /// <summary>
            /// Builds the popup that asks whether to start the calibration collection. It returns a
            /// 1280 by 800 grid: a blurred, semi-opaque backdrop with the dialog box centred on top
            /// of it.
            /// </summary>
            public static object CriarConteudoPopupIniciarTeste(IServiceProvider servicos)
            {
                // The provider must supply an IRootObjectProvider whose root is an
                // ApresentacaoTesteCalibracao, or this line throws. raiz supplies the click
                // handlers wired below.
                var raiz = (ApresentacaoTesteCalibracao)((IRootObjectProvider)servicos.GetService(typeof(IRootObjectProvider))).RootObject;
                // This may be null. The Register calls below use ?., so without a scope the
                // buttons keep their Name but are not registered anywhere.
                var escopoNomes = (INameScope)servicos.GetService(typeof(INameScope));

                var grid = new Grid
                {
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center
                };
                grid.ColumnDefinitions = new ColumnDefinitions
                {
                    new ColumnDefinition(new GridLength(1280.0, GridUnitType.Pixel))
                };
                grid.RowDefinitions = new RowDefinitions
                {
                    new RowDefinition(new GridLength(800.0, GridUnitType.Pixel))
                };

                // The backdrop matches the 1280 by 800 cell. A blur radius of 30 and an opacity of
                // 0.8 dim whatever lies behind the popup.
                var fundo = new Border
                {
                    Background = new ImmutableSolidColorBrush(4279447105u),
                    Effect = new BlurEffect { Radius = 30 },
                    Height = 800,
                    Opacity = 0.8,
                    Width = 1280
                };
                grid.Children.Add(fundo);

                // The box shares the grid cell with the backdrop. ZIndex 4 keeps it drawn above
                // the backdrop regardless of child order.
                var caixa = new Border
                {
                    Background = new ImmutableSolidColorBrush(4279242768u),
                    CornerRadius = new CornerRadius(12, 12, 12, 12),
                    Height = 347,
                    Width = 860,
                    ZIndex = 4
                };
                grid.Children.Add(caixa);

                var painel = new StackPanel();
                caixa.Child = painel;

                var textoAtencao = new TextBlock
                {
                    FontSize = 48,
                    FontWeight = FontWeight.SemiBold,
                    Foreground = new ImmutableSolidColorBrush(4294967295u),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(0, 24, 0, 24),
                    Text = StringsLiquido.Atencao
                };
                painel.Children.Add(textoAtencao);

                var textoCarregando = new TextBlock
                {
                    FontSize = 32,
                    FontWeight = FontWeight.SemiBold,
                    Foreground = new ImmutableSolidColorBrush(4294967295u),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Text = StringsLiquido.OTesteDeCalibracaoEstaCarregando
                };
                painel.Children.Add(textoCarregando);

                var textoIniciar = new TextBlock
                {
                    FontSize = 48,
                    FontWeight = FontWeight.Normal,
                    Foreground = new ImmutableSolidColorBrush(4294967295u),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Margin = new Thickness(0, 0, 0, 36.5),
                    TextAlignment = TextAlignment.Center
                };
                painel.Children.Add(textoIniciar);

                // The line is made of two runs joined by a space. The first is semibold and
                // coloured at the block's size of 48. The second drops to 32 and inherits the
                // block's white foreground.
                var trecho1 = new Run
                {
                    FontWeight = FontWeight.SemiBold,
                    Foreground = new ImmutableSolidColorBrush(4284343551u),
                    Text = StringsLiquido.IniciarAColetaPt1
                };
                textoIniciar.Inlines.Add(trecho1);
                // A plain string inline supplies the space between the runs. Without it the two
                // texts would touch.
                textoIniciar.Inlines.Add(" ");
                var trecho2 = new Run
                {
                    Text = StringsLiquido.IniciarAColetaPt2,
                    FontSize = 32
                };
                textoIniciar.Inlines.Add(trecho2);

                var painelBotoes = new StackPanel
                {
                    HorizontalAlignment = HorizontalAlignment.Center,
                    Orientation = Orientation.Horizontal
                };
                painel.Children.Add(painelBotoes);

                var buttonCancelarColeta = new VButton();
                painelBotoes.Children.Add(buttonCancelarColeta);
                // Name and the registered key must stay identical, so that a lookup through the
                // scope and a check of Name both find this button.
                buttonCancelarColeta.Name = "buttonCancelarColeta";
                escopoNomes?.Register("buttonCancelarColeta", buttonCancelarColeta);
                // The handlers live on raiz, so this content only works when hosted by an
                // ApresentacaoTesteCalibracao.
                buttonCancelarColeta.Click += raiz.CancelarColeta_Click;
                buttonCancelarColeta.FontSize = 32;
                buttonCancelarColeta.FontWeight = FontWeight.SemiBold;
                buttonCancelarColeta.Height = 70;
                // The panel has no Spacing, so this 32 px right margin is the only gap between the
                // buttons. Together they measure 350 + 32 + 350 = 732 px, which fits inside the
                // 860 px box.
                buttonCancelarColeta.Margin = new Thickness(0, 0, 32, 0);
                buttonCancelarColeta.VCornerRadius = new CornerRadius(8, 8, 8, 8);
                buttonCancelarColeta.VNormalBackground = new ImmutableSolidColorBrush(4293914607u);
                buttonCancelarColeta.VNormalForeground = new ImmutableSolidColorBrush(4278190080u);
                buttonCancelarColeta.VPressedBackground = new ImmutableSolidColorBrush(4282627803u);
                buttonCancelarColeta.VPressedForeground = new ImmutableSolidColorBrush(4278190080u);
                buttonCancelarColeta.VText = StringsLiquido.Cancelar;
                buttonCancelarColeta.VTextHorizontalAlignment = HorizontalAlignment.Center;
                buttonCancelarColeta.VTextVerticalAlignment = VerticalAlignment.Center;
                buttonCancelarColeta.Width = 350;

                var buttonIniciarColeta = new VButton();
                painelBotoes.Children.Add(buttonIniciarColeta);
                buttonIniciarColeta.Name = "buttonIniciarColeta";
                escopoNomes?.Register("buttonIniciarColeta", buttonIniciarColeta);
                buttonIniciarColeta.Click += raiz.IniciarColeta_Click;
                buttonIniciarColeta.FontSize = 32;
                buttonIniciarColeta.FontWeight = FontWeight.SemiBold;
                buttonIniciarColeta.Height = 70;
                buttonIniciarColeta.VCornerRadius = new CornerRadius(8, 8, 8, 8);
                // The pressed colours match the cancel button. Only the normal background tells
                // the two apart.
                buttonIniciarColeta.VNormalBackground = new ImmutableSolidColorBrush(4284343551u);
                buttonIniciarColeta.VNormalForeground = new ImmutableSolidColorBrush(4278190080u);
                buttonIniciarColeta.VPressedBackground = new ImmutableSolidColorBrush(4282627803u);
                buttonIniciarColeta.VPressedForeground = new ImmutableSolidColorBrush(4278190080u);
                buttonIniciarColeta.VText = StringsLiquido.Iniciar;
                buttonIniciarColeta.VTextHorizontalAlignment = HorizontalAlignment.Center;
                buttonIniciarColeta.VTextVerticalAlignment = VerticalAlignment.Center;
                buttonIniciarColeta.Width = 350;

                return grid;
            }
        }
    }
}
