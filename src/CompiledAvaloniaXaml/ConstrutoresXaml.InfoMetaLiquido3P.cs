using System;
using Avalonia;
using Avalonia.Animation;
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Data.Core;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Avalonia.Styling;
using Solribex.Apresentacao.Avalonia.Expanders;
using Solribex.Apresentacao.Avalonia.ProgressBars;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace CompiledAvaloniaXaml
{
    public partial class ConstrutoresXaml
    {
        private partial class ConstrutorInfoMetaLiquido3P
        {
            /// <summary>
            /// Builds the template for InfoMetaLiquido3P: an expandable InfoStatusPanel holding a
            /// two-page carousel, with doses per product and tank levels for three products. Values
            /// are set at Template priority, so a local value on these parts takes precedence over
            /// them.
            /// </summary>
            public static object CriarModelo(IServiceProvider serviceProvider)
            {
                XamlIlContext.Context<Styles> context = CreateContext(serviceProvider);

                var painel = new InfoStatusPanel();
                // IntermediateRoot and PushParent make lookups during construction resolve against
                // this panel. They must stay paired with the PopParent and EndInit at the end.
                context.IntermediateRoot = painel;
                // Initialization is deferred until EndInit, after every property and child has
                // been set.
                painel.BeginInit();
                context.PushParent(painel);
                // The PART_ names are registered in the template's name scope, which is where the
                // templated control can find them by name.
                painel.Name = "PART_Panel";
                context.AvaloniaNameScope.Register("PART_Panel", painel);
                Definir(painel, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left);
                painel.TipoPainel = TipoPainel.Expansivel;
                Definir(painel, InfoStatusPanel.VBackgroundProperty, Pincel(2785281028u));
                Definir(painel, InfoStatusPanel.VBorderBrushProperty, Pincel(4284343551u));
                Definir(painel, InfoStatusPanel.VBorderThicknessProperty, new Thickness(2));
                Definir(painel, InfoStatusPanel.VCornerRadiusProperty, new CornerRadius(16));
                // IconeBalde is a static resource, resolved once while the tree is built. Later
                // changes to that resource are not followed.
                XamlDynamicSetters.DefinirVExpandedIcon(painel, BindingPriority.Template, Recurso("IconeBalde", InfoStatusPanel.VExpandedIconProperty));
                Definir(painel, InfoStatusPanel.VExpandedIconForegroundProperty, Pincel(uint.MaxValue));
                Definir(painel, InfoStatusPanel.VExpandedIconHeightProperty, 32d);
                Definir(painel, InfoStatusPanel.VExpandedIconVerticalAlignmentProperty, VerticalAlignment.Top);
                Definir(painel, InfoStatusPanel.VExpandedIconWidthProperty, 32d);
                Definir(painel, InfoStatusPanel.VExpandedPaddingProperty, new Thickness(16, 16, 16, 0));
                Definir(painel, InfoStatusPanel.VExpandedWidthProperty, 420d);
                Definir(painel, InfoStatusPanel.VHeaderExpandedBottomCornerRadiusProperty, new CornerRadius(0, 0, 16, 16));
                Definir(painel, InfoStatusPanel.VHeaderExpandedTopCornerRadiusProperty, new CornerRadius(16, 16, 0, 0));
                Definir(painel, InfoStatusPanel.VHeightProperty, 120d);
                XamlDynamicSetters.DefinirVIcon(painel, BindingPriority.Template, Recurso("IconeBalde", InfoStatusPanel.VIconProperty));
                Definir(painel, InfoStatusPanel.VIconForegroundProperty, Pincel(uint.MaxValue));
                Definir(painel, InfoStatusPanel.VIconHeightProperty, 48d);
                Definir(painel, InfoStatusPanel.VIconHorizontalAlignmentProperty, HorizontalAlignment.Center);
                Definir(painel, InfoStatusPanel.VIconVerticalAlignmentProperty, VerticalAlignment.Center);
                Definir(painel, InfoStatusPanel.VIconWidthProperty, 48d);
                Definir(painel, InfoStatusPanel.VTitleFontSizeProperty, 40d);
                Definir(painel, InfoStatusPanel.VTitleFontWeightProperty, FontWeight.Bold);
                Definir(painel, InfoStatusPanel.VTitleForegroundProperty, Pincel(uint.MaxValue));
                Definir(painel, InfoStatusPanel.VTitleTextProperty, StringsLiquido.Doses);
                Definir(painel, InfoStatusPanel.VTitleVerticalAlignmentProperty, VerticalAlignment.Center);
                Definir(painel, InfoStatusPanel.VWidthProperty, 120d);

                // The carousel holds two pages, doses first and tanks second. Each page change
                // slides horizontally over 500 ms.
                var carrossel = new Carousel();
                painel.Items.Add(carrossel);
                carrossel.Name = "PART_Paginas";
                context.AvaloniaNameScope.Register("PART_Paginas", carrossel);
                // A composite transition runs all of its transitions together. This one holds only
                // the slide.
                var transicao = new CompositePageTransition();
                transicao.PageTransitions.Add(new PageSlide
                {
                    Orientation = PageSlide.SlideAxis.Horizontal,
                    Duration = TimeSpan.FromMilliseconds(500)
                });
                Definir(carrossel, Carousel.PageTransitionProperty, transicao);

                var doses = new Grid();
                carrossel.Items.Add(doses);
                Definir(doses, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                // The columns are the theoretical box, a 12 px gap and the real box. Titles span
                // all three columns.
                doses.ColumnDefinitions = new ColumnDefinitions("Auto,12,Auto");
                // The rows repeat per product: title, 6 px gap, labels, boxes, and then a 16 px
                // gap. Product 1 uses rows 0 to 3, product 2 rows 5 to 8, and product 3 rows 10 to
                // 13. The last block has no trailing gap.
                doses.RowDefinitions = new RowDefinitions("Auto,6,Auto,Auto,16,Auto,6,Auto,Auto,16,Auto,6,Auto,Auto");
                doses.Children.Add(Titulo(0, StringsLiquido.Produto1));
                doses.Children.Add(Rotulo(2, 0, StringsLiquido.DoseTeoricaLHa));
                doses.Children.Add(CaixaTeorica(3, XamlIlHelpers.DoseAlvoProduto1()));
                doses.Children.Add(Rotulo(2, 2, StringsLiquido.RealLHa));
                doses.Children.Add(CaixaReal(3, XamlIlHelpers.CorProduto1(), XamlIlHelpers.DoseAtualProduto1()));
                doses.Children.Add(Titulo(5, StringsLiquido.Produto2));
                doses.Children.Add(Rotulo(7, 0, StringsLiquido.DoseTeoricaLHa));
                doses.Children.Add(CaixaTeorica(8, XamlIlHelpers.DoseAlvoProduto2()));
                doses.Children.Add(Rotulo(7, 2, StringsLiquido.RealLHa));
                doses.Children.Add(CaixaReal(8, XamlIlHelpers.CorProduto2(), XamlIlHelpers.DoseAtualProduto2()));
                doses.Children.Add(Titulo(10, StringsLiquido.Produto3));
                doses.Children.Add(Rotulo(12, 0, StringsLiquido.DoseTeoricaLHa));
                doses.Children.Add(CaixaTeorica(13, XamlIlHelpers.DoseAlvoProduto3()));
                doses.Children.Add(Rotulo(12, 2, StringsLiquido.RealLHa));
                doses.Children.Add(CaixaReal(13, XamlIlHelpers.CorProduto3(), XamlIlHelpers.DoseAtualProduto3()));

                var tanques = new Grid();
                carrossel.Items.Add(tanques);
                Definir(tanques, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                tanques.ColumnDefinitions = new ColumnDefinitions("Auto");
                // Labels sit on rows 0, 4 and 8 and bars on rows 2, 6 and 10. The gap before the
                // third tank label is 16 px, while the other gaps are 6 px.
                tanques.RowDefinitions = new RowDefinitions("Auto,6,Auto,6,Auto,6,Auto,16,Auto,6,Auto");
                tanques.Children.Add(RotuloTanque(0, StringsLiquido.TanqueProduto1));
                tanques.Children.Add(BarraTanque(2, XamlIlHelpers.VolumeProduto1()));
                tanques.Children.Add(RotuloTanque(4, StringsLiquido.TanqueProduto2));
                tanques.Children.Add(BarraTanque(6, XamlIlHelpers.VolumeProduto2()));
                tanques.Children.Add(RotuloTanque(8, StringsLiquido.TanqueProduto3));
                tanques.Children.Add(BarraTanque(10, XamlIlHelpers.VolumeProduto3()));

                // This closes the PushParent and BeginInit made at the start, in reverse order.
                context.PopParent();
                painel.EndInit();
                return painel;

                // Every fixed value in this tree goes through here, at Template priority.
                void Definir<T>(AvaloniaObject alvo, StyledProperty<T> propriedade, T valor) =>
                    alvo.SetValue(propriedade, valor, BindingPriority.Template);

                // The target property is set only for the lookup and then cleared, so a later
                // lookup cannot see a stale target.
                object Recurso(string chave, object alvo)
                {
                    context.ProvideTargetProperty = alvo;
                    object valor = new StaticResourceExtension(chave).ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    return valor;
                }

                // Uses the same set-and-clear of the target property as Recurso, then applies the
                // resulting binding to alvo.
                void Vincular(AvaloniaObject alvo, AvaloniaProperty propriedade, CompiledBindingExtension binding)
                {
                    context.ProvideTargetProperty = propriedade;
                    var valor = binding.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    alvo.Bind(propriedade, valor);
                }

                // The path is the templated parent's ModeloControlador (an Avalonia property),
                // then grupo and valor, both read through property-change notifications. For
                // example: ModeloControlador, then Doses, then DoseAlvoProduto1.
                CompiledBindingExtension Caminho(IPropertyInfo grupo, IPropertyInfo valor) =>
                    new CompiledBindingExtension(new CompiledBindingPathBuilder()
                        .TemplatedParent()
                        .Property(InfoMetaLiquido3P.ModeloControladorProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Property(grupo, PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Property(valor, PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build());

                TextBlock Titulo(int linha, string texto)
                {
                    var titulo = new TextBlock();
                    Definir(titulo, Grid.RowProperty, linha);
                    // Spans the label column, the gap and the box column, so the title centres
                    // over both boxes.
                    Definir(titulo, Grid.ColumnSpanProperty, 3);
                    Definir(titulo, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                    Definir(titulo, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
                    Definir(titulo, TextBlock.FontSizeProperty, 28d);
                    Definir(titulo, TextBlock.FontWeightProperty, FontWeight.SemiBold);
                    Definir(titulo, TextBlock.ForegroundProperty, Pincel(uint.MaxValue));
                    Definir(titulo, TextBlock.TextProperty, texto);
                    return titulo;
                }

                TextBlock Rotulo(int linha, int coluna, string texto)
                {
                    var rotulo = new TextBlock();
                    Definir(rotulo, Grid.RowProperty, linha);
                    Definir(rotulo, Grid.ColumnProperty, coluna);
                    Definir(rotulo, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                    Definir(rotulo, TextBlock.FontSizeProperty, 24d);
                    Definir(rotulo, TextBlock.FontWeightProperty, FontWeight.Medium);
                    Definir(rotulo, TextBlock.ForegroundProperty, Pincel(uint.MaxValue));
                    Definir(rotulo, TextBlock.TextProperty, texto);
                    return rotulo;
                }

                TextBlock Valor(uint cor, IPropertyInfo valor)
                {
                    var texto = new TextBlock();
                    Definir(texto, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                    Definir(texto, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
                    Definir(texto, TextBlock.FontSizeProperty, 28d);
                    Definir(texto, TextBlock.FontWeightProperty, FontWeight.SemiBold);
                    Definir(texto, TextBlock.ForegroundProperty, Pincel(cor));
                    var binding = Caminho(XamlIlHelpers.Doses(), valor);
                    // F0 shows whole numbers only, so 12.6 appears as 13.
                    binding.StringFormat = "{0:F0}";
                    Vincular(texto, TextBlock.TextProperty, binding);
                    return texto;
                }

                Border CaixaTeorica(int linha, IPropertyInfo valor)
                {
                    var borda = new Border();
                    Definir(borda, Grid.RowProperty, linha);
                    Definir(borda, Grid.ColumnProperty, 0);
                    Definir(borda, Layoutable.WidthProperty, 170d);
                    Definir(borda, Layoutable.HeightProperty, 40d);
                    Definir(borda, Border.BackgroundProperty, Pincel(446561791u));
                    Definir(borda, Border.BorderBrushProperty, Pincel(4284343551u));
                    Definir(borda, Border.BorderThicknessProperty, new Thickness(4));
                    Definir(borda, Border.CornerRadiusProperty, new CornerRadius(8));
                    borda.Child = Valor(uint.MaxValue, valor);
                    return borda;
                }

                Border CaixaReal(int linha, IPropertyInfo cor, IPropertyInfo valor)
                {
                    var borda = new Border();
                    Definir(borda, Grid.RowProperty, linha);
                    Definir(borda, Grid.ColumnProperty, 2);
                    Definir(borda, Layoutable.WidthProperty, 170d);
                    Definir(borda, Layoutable.HeightProperty, 40d);
                    // The real box's background tracks a value in Doses through the
                    // ConvertFloatToColor resource. Its text colour, by contrast, stays fixed.
                    var fundo = Caminho(XamlIlHelpers.Doses(), cor);
                    fundo.Converter = (IValueConverter)Recurso("ConvertFloatToColor", XamlIlHelpers.Converter());
                    Vincular(borda, Border.BackgroundProperty, fundo);
                    Definir(borda, Border.CornerRadiusProperty, new CornerRadius(8));
                    borda.Child = Valor(4278190080u, valor);
                    return borda;
                }

                TextBlock RotuloTanque(int linha, string texto)
                {
                    var rotulo = new TextBlock();
                    Definir(rotulo, Grid.RowProperty, linha);
                    Definir(rotulo, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                    Definir(rotulo, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
                    Definir(rotulo, TextBlock.FontSizeProperty, 28d);
                    Definir(rotulo, TextBlock.FontWeightProperty, FontWeight.SemiBold);
                    Definir(rotulo, TextBlock.ForegroundProperty, Pincel(uint.MaxValue));
                    Definir(rotulo, TextBlock.TextProperty, texto);
                    return rotulo;
                }

                VProgressBar BarraTanque(int linha, IPropertyInfo nivel)
                {
                    var barra = new VProgressBar();
                    Definir(barra, Grid.RowProperty, linha);
                    Definir(barra, Layoutable.WidthProperty, 330d);
                    Definir(barra, Layoutable.HeightProperty, 40d);
                    Definir(barra, TemplatedControl.BackgroundProperty, Pincel(4284917472u));
                    Definir(barra, TemplatedControl.BorderBrushProperty, Pincel(4284917472u));
                    Definir(barra, TemplatedControl.BorderThicknessProperty, new Thickness(2));
                    Definir(barra, TemplatedControl.CornerRadiusProperty, new CornerRadius(8));
                    Definir(barra, TemplatedControl.FontSizeProperty, 28d);
                    Definir(barra, TemplatedControl.FontWeightProperty, FontWeight.SemiBold);
                    Definir(barra, TemplatedControl.ForegroundProperty, Pincel(4284917472u));
                    // With a range of 0 to 100, a bound volume of 45 fills 45 percent of the bar.
                    // RangeBase keeps Value within these limits.
                    Definir(barra, RangeBase.MaximumProperty, 100d);
                    Definir(barra, RangeBase.MinimumProperty, 0d);
                    Definir(barra, VProgressBar.ShowProgressTextProperty, true);
                    Definir(barra, VProgressBar.VTextForegroundProperty, Pincel(4278190080u));
                    var binding = Caminho(XamlIlHelpers.Volumes(), nivel);
                    binding.StringFormat = "{0:F0}";
                    Vincular(barra, RangeBase.ValueProperty, binding);
                    return barra;
                }
            }

            /// <summary>
            /// Builds an immutable solid brush from a packed ARGB value.
            /// </summary>
            private static IBrush Pincel(uint cor) => new ImmutableSolidColorBrush(cor);
        }
    }
}
