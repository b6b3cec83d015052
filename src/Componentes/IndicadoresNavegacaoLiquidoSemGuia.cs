/*
 * Builds a fixed four-column indicator strip where each column shows a name above a value and its
 * unit, all as bold white text on a dark bar. The twelve string styled properties hold the texts,
 * grouped in fours by their number suffix. CriarConteudoModelo builds the control tree through
 * CriarColuna and CriarTexto. Each TextBlock is tied to its property with a TemplateBinding, so
 * the texts fill in only when the tree is the template content of an instance of this class.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Interactivity;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Base;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Base;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes
{
    public partial class IndicadoresNavegacaoLiquidoSemGuia : ComponenteAvalonia
    {
        #region Propriedades dependentes do Avalonia

        /// <summary>
        /// Each group n of name, value and unit feeds column n of the strip. No default value is
        /// registered, so an unset property is null and its TextBlock shows no text.
        /// </summary>
        public static readonly StyledProperty<string> Nome1Property =
               AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoSemGuia, string>(nameof(Nome1));

        public static readonly StyledProperty<string> Valor1Property =
               AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoSemGuia, string>(nameof(Valor1));

        public static readonly StyledProperty<string> Unit1Property =
               AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoSemGuia, string>(nameof(Unit1));

        public static readonly StyledProperty<string> Nome2Property =
               AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoSemGuia, string>(nameof(Nome2));

        public static readonly StyledProperty<string> Valor2Property =
               AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoSemGuia, string>(nameof(Valor2));

        public static readonly StyledProperty<string> Unit2Property =
               AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoSemGuia, string>(nameof(Unit2));

        public static readonly StyledProperty<string> Nome3Property =
               AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoSemGuia, string>(nameof(Nome3));

        public static readonly StyledProperty<string> Valor3Property =
               AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoSemGuia, string>(nameof(Valor3));

        public static readonly StyledProperty<string> Unit3Property =
               AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoSemGuia, string>(nameof(Unit3));

        public static readonly StyledProperty<string> Nome4Property =
               AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoSemGuia, string>(nameof(Nome4));

        public static readonly StyledProperty<string> Valor4Property =
               AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoSemGuia, string>(nameof(Valor4));

        public static readonly StyledProperty<string> Unit4Property =
               AvaloniaProperty.Register<IndicadoresNavegacaoLiquidoSemGuia, string>(nameof(Unit4));

        #endregion

        #region Propriedades

        /// <summary>
        /// These wrappers read and write the same property store that the template bindings read,
        /// so values set from code, styles or bindings all reach the strip.
        /// </summary>
        public string Nome1
        {
            get => GetValue(Nome1Property);
            set => SetValue(Nome1Property, value);
        }

        public string Valor1
        {
            get => GetValue(Valor1Property);
            set => SetValue(Valor1Property, value);
        }

        public string Unit1
        {
            get => GetValue(Unit1Property);
            set => SetValue(Unit1Property, value);
        }

        public string Nome2
        {
            get => GetValue(Nome2Property);
            set => SetValue(Nome2Property, value);
        }

        public string Valor2
        {
            get => GetValue(Valor2Property);
            set => SetValue(Valor2Property, value);
        }

        public string Unit2
        {
            get => GetValue(Unit2Property);
            set => SetValue(Unit2Property, value);
        }

        public string Nome3
        {
            get => GetValue(Nome3Property);
            set => SetValue(Nome3Property, value);
        }

        public string Valor3
        {
            get => GetValue(Valor3Property);
            set => SetValue(Valor3Property, value);
        }

        public string Unit3
        {
            get => GetValue(Unit3Property);
            set => SetValue(Unit3Property, value);
        }

        public string Nome4
        {
            get => GetValue(Nome4Property);
            set => SetValue(Nome4Property, value);
        }

        public string Valor4
        {
            get => GetValue(Valor4Property);
            set => SetValue(Valor4Property, value);
        }

        public string Unit4
        {
            get => GetValue(Unit4Property);
            set => SetValue(Unit4Property, value);
        }

        #endregion

        #region Conteudo do modelo

        /// <summary>
        /// ARGB literals: an opaque near-black background and opaque white text. They are static
        /// immutable brushes, so every tree that CriarConteudoModelo builds shares the same two
        /// instances.
        /// </summary>
        private static readonly IBrush FundoIndicadores = new ImmutableSolidColorBrush(0xFF101010u);

        private static readonly IBrush TextoIndicadores = new ImmutableSolidColorBrush(0xFFFFFFFFu);

        /// <summary>
        /// Each call returns a new, unattached tree, because a control can belong to only one
        /// parent.
        /// </summary>
        internal static Control CriarConteudoModelo()
        {
            // The strip has a fixed size of 1280 by 90 rather than following its container.
            // UniformGrid splits that width into four equal cells, one per group.
            var grade = new UniformGrid
            {
                Background = FundoIndicadores,
                Columns = 4,
                Height = 90,
                Width = 1280,
                ColumnSpacing = 2,
                HorizontalAlignment = HorizontalAlignment.Center
            };

            // The first column differs from the others: it has a wider value-to-unit gap (5
            // instead of 4), it is centered in its cell, and its name has a small left margin.
            var primeiraColuna = CriarColuna(Nome1Property, Valor1Property, Unit1Property, 5);
            primeiraColuna.HorizontalAlignment = HorizontalAlignment.Center;
            // Children[0] is the name TextBlock only because CriarColuna adds the name before the
            // value row. If that order changes, this margin moves to a different element.
            primeiraColuna.Children[0].Margin = new Thickness(2, 0, 0, 0);

            grade.Children.Add(primeiraColuna);
            grade.Children.Add(CriarColuna(Nome2Property, Valor2Property, Unit2Property, 4));
            grade.Children.Add(CriarColuna(Nome3Property, Valor3Property, Unit3Property, 4));
            grade.Children.Add(CriarColuna(Nome4Property, Valor4Property, Unit4Property, 4));

            return grade;
        }

        /// <summary>
        /// Builds a vertical stack with the name text on top and a horizontal row below it holding
        /// the value and the unit. espacamento only sets the gap between the value and the unit.
        /// </summary>
        private static StackPanel CriarColuna(AvaloniaProperty nome, AvaloniaProperty valor, AvaloniaProperty unidade, double espacamento)
        {
            var coluna = new StackPanel
            {
                VerticalAlignment = VerticalAlignment.Center
            };

            // The name uses size 26 and keeps the default vertical alignment, because it is
            // stacked vertically and there is nothing beside it to line up with.
            coluna.Children.Add(CriarTexto(nome, 26, false));

            var linhaValor = new StackPanel
            {
                HorizontalAlignment = HorizontalAlignment.Center,
                Orientation = Orientation.Horizontal,
                Spacing = espacamento
            };

            // The value is size 32 and the unit is size 26. Both are vertically centered, so the
            // smaller unit lines up with the middle of the value in the horizontal row.
            linhaValor.Children.Add(CriarTexto(valor, 32, true));
            linhaValor.Children.Add(CriarTexto(unidade, 26, true));

            coluna.Children.Add(linhaValor);

            return coluna;
        }

        /// <summary>
        /// Every text is bold, white and horizontally centered. The flag only adds vertical
        /// centering, which is needed for texts placed side by side in a horizontal row.
        /// </summary>
        private static TextBlock CriarTexto(AvaloniaProperty origem, double tamanhoFonte, bool centralizarVertical)
        {
            var texto = new TextBlock
            {
                FontSize = tamanhoFonte,
                FontWeight = FontWeight.Bold,
                Foreground = TextoIndicadores,
                HorizontalAlignment = HorizontalAlignment.Center
            };

            if (centralizarVertical)
                texto.VerticalAlignment = VerticalAlignment.Center;

            // TemplateBinding reads from the templated parent. Outside a template applied to this
            // component, the text stays unset.
            texto.Bind(TextBlock.TextProperty, new TemplateBinding(origem));

            return texto;
        }

        #endregion
    }
}
