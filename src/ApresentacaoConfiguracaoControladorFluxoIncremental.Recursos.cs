using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Documents;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao {
    public partial class ApresentacaoConfiguracaoControladorFluxoIncremental : global::Solribex.Apresentacao.Avalonia.Preview.UserControl<global::Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.ModeloApresentacaoConfiguracaoControladorFluxoIncremental, global::Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador.IdentidadeTipoControladorPulverizacao, Void> {

        /// <summary>
        /// Coordinates run from 0 to 32, matching the 32x32 size CriarBotao gives the icon. The
        /// path is parsed once per screen into the IconEltronica resource.
        /// </summary>
        private static StreamGeometry CriarIconeProcessador() {
            return StreamGeometry.Parse("\n        M20 10C21.0625 10 22 10.9375 22 12V20C22 21.125 21.0625 22 20 22H12C10.875 22 10 21.125 10 20V12C10 10.9375 10.875 10 12 10H20ZM19 19V13H13V19H19ZM30.5 17.5H28V20.5H30.5C31.3125 20.5 32 21.1875 32 22C32 22.875 31.3125 23.5 30.5 23.5H28V24C28 26.25 26.1875 28 24 28H23.5V30.5C23.5 31.375 22.8125 32 22 32C21.125 32 20.5 31.375 20.5 30.5V28H17.5V30.5C17.5 31.375 16.8125 32 16 32C15.125 32 14.5 31.375 14.5 30.5V28H11.5V30.5C11.5 31.375 10.8125 32 10 32C9.125 32 8.5 31.375 8.5 30.5V28H8C5.75 28 4 26.25 4 24V23.5H1.5C0.625 23.5 0 22.875 0 22C0 21.1875 0.625 20.5 1.5 20.5H4V17.5H1.5C0.625 17.5 0 16.875 0 16C0 15.1875 0.625 14.5 1.5 14.5H4V11.5H1.5C0.625 11.5 0 10.875 0 10C0 9.1875 0.625 8.5 1.5 8.5H4V8C4 5.8125 5.75 4 8 4H8.5V1.5C8.5 0.6875 9.125 0 10 0C10.8125 0 11.5 0.6875 11.5 1.5V4H14.5V1.5C14.5 0.6875 15.125 0 16 0C16.8125 0 17.5 0.6875 17.5 1.5V4H20.5V1.5C20.5 0.6875 21.125 0 22 0C22.8125 0 23.5 0.6875 23.5 1.5V4H24C26.1875 4 28 5.8125 28 8V8.5H30.5C31.3125 8.5 32 9.1875 32 10C32 10.875 31.3125 11.5 30.5 11.5H28V14.5H30.5C31.3125 14.5 32 15.1875 32 16C32 16.875 31.3125 17.5 30.5 17.5ZM25 24V8C25 7.5 24.5 7 24 7H8C7.4375 7 7 7.5 7 8V24C7 24.5625 7.4375 25 8 25H24C24.5 25 25 24.5625 25 24Z              ");
        }

        private IDataTemplate CriarTemplatePopUpSucesso() {
            // Builds a new control tree each time the dialog applies the template.
            return new FuncDataTemplate<object>((_, _) => CriarPopUpSucesso());
        }

        private Control CriarPopUpSucesso() {
            // Fixed at 1280x800, the size of the screen grid, so the blurred backdrop covers the
            // whole screen under the dialog.
            var layout = new Grid {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                ColumnDefinitions = new ColumnDefinitions {
                    new ColumnDefinition(new GridLength(1280, GridUnitType.Pixel))
                },
                RowDefinitions = new RowDefinitions {
                    new RowDefinition(new GridLength(800, GridUnitType.Pixel))
                }
            };

            var fundo = new Border {
                Width = 1280,
                Height = 800,
                Background = new ImmutableSolidColorBrush(4279447105U),
                Effect = new BlurEffect { Radius = 30 },
                Opacity = 0.8
            };
            layout.Children.Add(fundo);

            // Shares the backdrop's cell. The fixed 860x285 size keeps it centered, and ZIndex 1
            // keeps it above the blur.
            var container = new Border {
                Width = 860,
                Height = 285,
                Background = new ImmutableSolidColorBrush(4279242768U),
                CornerRadius = new CornerRadius(12, 12, 12, 12),
                ZIndex = 1
            };
            layout.Children.Add(container);

            var conteudo = new StackPanel();
            container.Child = conteudo;

            var mensagemSucesso = new TextBlock {
                Margin = new Thickness(0, 24, 0, 24),
                HorizontalAlignment = HorizontalAlignment.Center,
                FontSize = 48,
                FontWeight = FontWeight.Bold,
                Foreground = CorBranca
            };
            conteudo.Children.Add(mensagemSucesso);
            // Kept as three runs (message, space, "!") so the exclamation mark stays outside the
            // localized string.
            mensagemSucesso.Inlines!.Add(new Run { Text = StringsLiquido.ConfigControlFluxoIncrementalPopupSucesso });
            mensagemSucesso.Inlines.Add(" ");
            mensagemSucesso.Inlines.Add(new Run { Text = "!" });

            var mensagemSalvas = new TextBlock {
                Margin = new Thickness(0, 0, 0, 36.5),
                HorizontalAlignment = HorizontalAlignment.Center,
                FontSize = 34,
                FontWeight = FontWeight.Normal,
                Foreground = CorBranca,
                Text = StringsLiquido.ConfigControlFluxoIncrementalPopupSalvas,
                TextAlignment = TextAlignment.Center
            };
            conteudo.Children.Add(mensagemSalvas);

            var botaoFechar = new VButton {
                Width = 350,
                Height = 70
            };
            conteudo.Children.Add(botaoFechar);
            // This runs only when the dialog builds its content, after InitializeComponent has set
            // the screen's name scope. The lookup relies on that order.
            var escopo = NameScope.GetNameScope(this);
            // Binds to the CloseDialogCommand of the host registered as PopUpCalibracao, so the
            // button closes the dialog that shows it. Renaming that registration breaks the close.
            botaoFechar.Bind(Button.CommandProperty, new CompiledBindingExtension(new CompiledBindingPathBuilder()
                .ElementName(escopo!, "PopUpCalibracao")
                .Property(DialogHost.CloseDialogCommandProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                .Build()));
            botaoFechar.FontSize = 32;
            botaoFechar.FontWeight = FontWeight.SemiBold;
            botaoFechar.VCornerRadius = new CornerRadius(8, 8, 8, 8);
            botaoFechar.VNormalBackground = CorCiano;
            botaoFechar.VNormalForeground = CorPreta;
            botaoFechar.VPressedBackground = CorCianoEscuro;
            botaoFechar.VPressedForeground = CorPreta;
            botaoFechar.VText = StringsLiquido.ConfigControlFluxoIncrementalPopupFechar;
            botaoFechar.VTextHorizontalAlignment = HorizontalAlignment.Center;
            botaoFechar.VTextVerticalAlignment = VerticalAlignment.Center;

            return layout;
        }

        private static IDataTemplate CriarTemplateTitulo() {
            // Built once with Build(null) in InitializeComponent. The name TituloControlador is
            // not registered in the screen's name scope, so a lookup by name there finds nothing.
            return new FuncDataTemplate<object>((_, _) => new TextBlock {
                Name = "TituloControlador",
                Text = StringsLiquido.ConfigControlFluxoIncrementalTitulo,
                Foreground = new ImmutableSolidColorBrush(4285491616U),
                FontSize = 32,
                FontWeight = FontWeight.Regular
            });
        }
    }
}
