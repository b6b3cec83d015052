/*
 * Builds the control template of InfoTempoLiquido in code: an expandable InfoStatusPanel whose
 * single item is a Carousel that slides horizontally between one page per entry in Periodos. Each
 * page stacks three cards (application, pause and travel time). Each card's text is bound one-way
 * through the templated parent's ModeloControlador and passed through
 * SecondToHourToStringConverter. Icons are looked up by resource key from the templated parent
 * while the template is being built, so those resources must be reachable from it.
 */
using System;
using Avalonia;
using Avalonia.Animation;
using Avalonia.Controls;
using Avalonia.Controls.Shapes;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Expanders;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Converters;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes
{
    public static class InfoTempoLiquidoTemplate
    {
        /// <summary>
        /// Colours are packed ARGB. The brushes are immutable, so one instance is shared by every
        /// panel the template creates.
        /// </summary>
        private static readonly IBrush Branco = new ImmutableSolidColorBrush(0xFFFFFFFFu);
        private static readonly IBrush FundoDestaque = new ImmutableSolidColorBrush(0xFF007798u);
        private static readonly IBrush FundoCartao = new ImmutableSolidColorBrush(0xFF040404u);

        /// <summary>
        /// The order here is the carousel's page order. Each string becomes the first segment of a
        /// binding path, so it must match a property on the ModeloControlador object.
        /// </summary>
        private static readonly string[] Periodos = { "TempoAtual", "TempoDia", "TempoTalhao", "TempoTotal" };

        /// <summary>
        /// Created once. The FuncControlTemplate calls Criar every time the template is applied, so
        /// each control gets its own visual tree.
        /// </summary>
        public static FuncControlTemplate<InfoTempoLiquido> Template { get; } =
            new FuncControlTemplate<InfoTempoLiquido>(Criar);

        public static InfoStatusPanel Criar(InfoTempoLiquido templatedParent, INameScope nameScope)
        {
            var panel = new InfoStatusPanel
            {
                Name = "PART_Panel",
                HorizontalAlignment = HorizontalAlignment.Left,
                VerticalAlignment = VerticalAlignment.Top,
                TipoPainel = TipoPainel.Expansivel,
                VBackground = new ImmutableSolidColorBrush(0xA6040404u),
                VBorderBrush = new ImmutableSolidColorBrush(0xFF5DE4FFu),
                VBorderThickness = new Thickness(2),
                VCornerRadius = new CornerRadius(16),
                VExpandedIconForeground = Branco,
                VExpandedIconHeight = 32,
                VExpandedIconVerticalAlignment = VerticalAlignment.Top,
                VExpandedIconWidth = 32,
                VExpandedPadding = new Thickness(16, 16, 16, 0),
                VExpandedWidth = 336,
                VHeaderExpandedBottomCornerRadius = new CornerRadius(0, 0, 16, 16),
                VHeaderExpandedTopCornerRadius = new CornerRadius(16, 16, 0, 0),
                VHeight = 120,
                VIconForeground = Branco,
                VIconHeight = 48,
                VIconHorizontalAlignment = HorizontalAlignment.Center,
                VIconVerticalAlignment = VerticalAlignment.Center,
                VIconWidth = 48,
                VTitleFontSize = 34,
                VTitleFontWeight = FontWeight.Bold,
                VTitleForeground = Branco,
                VTitleText = StringsLiquido.Atual,
                VTitleVerticalAlignment = VerticalAlignment.Center,
                VWidth = 120
            };
            // Registering under the same name as Name lets code working with the template's name
            // scope find the panel.
            nameScope.Register("PART_Panel", panel);

            // The same resource object serves as both the collapsed and the expanded icon.
            // SetValue is used because FindResource returns an untyped object.
            var relogio = templatedParent.FindResource("Relogio");
            panel.SetValue(InfoStatusPanel.VExpandedIconProperty, relogio);
            panel.SetValue(InfoStatusPanel.VIconProperty, relogio);

            var paginas = new Carousel
            {
                Name = "PART_Paginas",
                PageTransition = new CompositePageTransition
                {
                    PageTransitions =
                    {
                        new PageSlide
                        {
                            Orientation = PageSlide.SlideAxis.Horizontal,
                            Duration = TimeSpan.FromMilliseconds(500)
                        }
                    }
                }
            };
            // The carousel is the panel's only child, so the expanded content is the paged time
            // cards.
            panel.Items.Add(paginas);
            nameScope.Register("PART_Paginas", paginas);

            foreach (var periodo in Periodos)
            {
                // Four periods give four pages, each built independently with its own bindings.
                paginas.Items.Add(CriarPagina(templatedParent, periodo));
            }

            return panel;
        }

        private static StackPanel CriarPagina(InfoTempoLiquido templatedParent, string periodo)
        {
            var pagina = new StackPanel { Spacing = 16 };
            // Only the application-time card gets the highlight background. The pause and travel
            // cards use the dark card colour.
            pagina.Children.Add(CriarCartao(FundoDestaque, CriarPath(templatedParent, "Play"), periodo + ".TempoAplicacao"));
            pagina.Children.Add(CriarCartao(FundoCartao, CriarPath(templatedParent, "Pause"), periodo + ".TempoPausa"));
            pagina.Children.Add(CriarCartao(FundoCartao, CriarPathIcon(templatedParent, "VaiVolta"), periodo + ".TempoDeslocamento"));
            return pagina;
        }

        private static Border CriarCartao(IBrush fundo, Control icone, string caminho)
        {
            var texto = new TextBlock
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center,
                FontSize = 32,
                FontWeight = FontWeight.Bold,
                Foreground = Branco
            };
            // For example, periodo "TempoTalhao" with caminho "TempoTalhao.TempoPausa" binds to
            // ModeloControlador.TempoTalhao.TempoPausa on the templated parent. OneWay means the
            // text only displays the value and never writes back.
            texto.Bind(TextBlock.TextProperty, new Binding("ModeloControlador." + caminho)
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.TemplatedParent),
                Converter = ConvertersLiquido.SecondToHourToStringConverter,
                Mode = BindingMode.OneWay
            });

            var conteudo = new StackPanel
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                Orientation = Orientation.Horizontal,
                Spacing = 12
            };
            conteudo.Children.Add(icone);
            conteudo.Children.Add(texto);

            // Width 304 equals the panel's expanded width 336 minus its left and right padding of
            // 16 each, so cards fill the content area.
            return new Border
            {
                Width = 304,
                Height = 90,
                HorizontalAlignment = HorizontalAlignment.Stretch,
                Background = fundo,
                CornerRadius = new CornerRadius(8),
                Child = conteudo
            };
        }

        /// <summary>
        /// "as Geometry" gives null when the resource is missing or of another type, and the path
        /// then draws nothing.
        /// </summary>
        private static Path CriarPath(InfoTempoLiquido templatedParent, string recurso)
        {
            return new Path
            {
                Width = 40,
                Height = 40,
                Margin = new Thickness(0, 2, 0, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Data = templatedParent.FindResource(recurso) as Geometry,
                Fill = Branco
            };
        }

        /// <summary>
        /// Unlike CriarPath, this returns a PathIcon, which is coloured through Foreground rather
        /// than Fill. It also has an extra 10 right margin to space it from the text.
        /// </summary>
        private static PathIcon CriarPathIcon(InfoTempoLiquido templatedParent, string recurso)
        {
            return new PathIcon
            {
                Width = 40,
                Height = 40,
                Margin = new Thickness(0, 2, 10, 0),
                VerticalAlignment = VerticalAlignment.Center,
                Data = templatedParent.FindResource(recurso) as Geometry,
                Foreground = Branco
            };
        }
    }
}
