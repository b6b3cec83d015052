/*
 * Builds and returns the control tree for a templated status panel that shows a name, a current
 * and a target dose, and a tank volume. CriarModelo creates a context from the service provider
 * and makes an InfoStatusPanel the root, registered under "PART_Panel". It sets the root's
 * appearance, then nests a vertical StackPanel of text blocks, borders and a viewbox inside it.
 * Three local helpers share the context: Recurso resolves static resources, Caminho builds a
 * binding path from the templated parent's ModeloControlador, and Vincular turns that path into a
 * live binding on a control. The root is pushed as parent before any child is built and popped
 * just before it is returned.
 */
using System;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Data;
using Avalonia.Data.Converters;
using Avalonia.Data.Core;
using Avalonia.Layout;
using Avalonia.Markup.Xaml.MarkupExtensions;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Expanders;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace CompiledAvaloniaXaml
{
    public partial class ConstrutoresXaml
    {
        private partial class ConstrutorInfoDoseLiquido1P
        {
            public static object CriarModelo(IServiceProvider param)
            {
                // Every helper below captures this one context, so its name scope, parent stack
                // and target property are shared by all lookups and bindings made during
                // construction.
                var context = CreateContext(param);

                // Sets the target property only for the duration of ProvideValue, so the lookup
                // knows which property it fills, and clears it afterwards so a later call never
                // sees a stale target; the converter lookup passes null because it fills no
                // property.
                object Recurso(string chave, object propriedade)
                {
                    context.ProvideTargetProperty = propriedade;
                    var valor = new StaticResourceExtension(chave).ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    return valor;
                }

                // The path has four steps: the templated parent, its ModeloControlador Avalonia
                // property, then two properties read through property-change notification
                // accessors, so changes on the model objects refresh the target. For example,
                // Caminho(Doses, DoseAtualProduto1) reads
                // TemplatedParent.ModeloControlador.Doses.DoseAtualProduto1.
                CompiledBindingExtension Caminho(IPropertyInfo primeiro, IPropertyInfo segundo) =>
                    new CompiledBindingExtension(new CompiledBindingPathBuilder()
                        .TemplatedParent()
                        .Property(InfoDoseLiquido1P.ModeloControladorProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Property(primeiro, PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Property(segundo, PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build());

                // Uses the same set-then-clear pattern as Recurso; callers set Converter or
                // StringFormat on the extension first and then pass it here, where ProvideValue
                // produces the binding that Bind attaches.
                void Vincular(AvaloniaObject alvo, AvaloniaProperty propriedade, CompiledBindingExtension vinculo)
                {
                    context.ProvideTargetProperty = propriedade;
                    var binding = vinculo.ProvideValue(context);
                    context.ProvideTargetProperty = null;
                    alvo.Bind(propriedade, binding);
                }

                // Making the panel both the intermediate root and the current parent lets markup
                // extensions evaluated while its children are built resolve against it; the
                // PopParent near the end keeps this stack balanced.
                var painel = new InfoStatusPanel();
                context.IntermediateRoot = painel;
                context.PushParent(painel);

                painel.Name = "PART_Panel";
                // The Name assigned above and the key registered in the name scope are the same
                // string, so lookups of "PART_Panel" in this template's scope find this panel.
                context.AvaloniaNameScope.Register("PART_Panel", painel);
                // Every value in this tree is set at Template priority, so a local value later set
                // on the same control takes precedence over it.
                painel.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left, BindingPriority.Template);
                painel.TipoPainel = TipoPainel.Padrao;
                painel.SetValue(InfoStatusPanel.VBackgroundProperty, new ImmutableSolidColorBrush(2785281028u), BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VBorderBrushProperty, new ImmutableSolidColorBrush(4284343551u), BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VBorderThicknessProperty, new Thickness(2.0, 2.0, 2.0, 2.0), BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VCornerRadiusProperty, new CornerRadius(16.0, 16.0, 16.0, 16.0), BindingPriority.Template);
                // The collapsed icon further down uses the same resource key, but each lookup
                // passes its own target property.
                painel.SetValue(InfoStatusPanel.VExpandedIconProperty, Recurso("IconeBalde", InfoStatusPanel.VExpandedIconProperty), BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VExpandedIconForegroundProperty, new ImmutableSolidColorBrush(uint.MaxValue), BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VExpandedIconHeightProperty, 32.0, BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VExpandedIconVerticalAlignmentProperty, VerticalAlignment.Top, BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VExpandedIconWidthProperty, 32.0, BindingPriority.Template);
                // The bottom padding is zero while the other three sides are 16.
                painel.SetValue(InfoStatusPanel.VExpandedPaddingProperty, new Thickness(16.0, 16.0, 16.0, 0.0), BindingPriority.Template);
                // The expanded width of 420 is much larger than the collapsed size, which the
                // VHeight and VWidth values set to 120 by 120.
                painel.SetValue(InfoStatusPanel.VExpandedWidthProperty, 420.0, BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VHeaderExpandedBottomCornerRadiusProperty, new CornerRadius(0.0, 0.0, 16.0, 16.0), BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VHeaderExpandedTopCornerRadiusProperty, new CornerRadius(16.0, 16.0, 0.0, 0.0), BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VHeightProperty, 120.0, BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VIconProperty, Recurso("IconeBalde", InfoStatusPanel.VIconProperty), BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VIconForegroundProperty, new ImmutableSolidColorBrush(uint.MaxValue), BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VIconHeightProperty, 48.0, BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VIconHorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VIconVerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VIconWidthProperty, 48.0, BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VTitleFontSizeProperty, 34.0, BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VTitleFontWeightProperty, FontWeight.Bold, BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VTitleForegroundProperty, new ImmutableSolidColorBrush(uint.MaxValue), BindingPriority.Template);
                // The title comes from a static member of StringsLiquido, so it is fixed text and
                // is not bound to the model.
                painel.SetValue(InfoStatusPanel.VTitleTextProperty, StringsLiquido.Doses, BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VTitleVerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                painel.SetValue(InfoStatusPanel.VWidthProperty, 120.0, BindingPriority.Template);

                // Added to Items as the panel's content; its default vertical orientation stacks
                // the name, the dose row, the tank label and the tank box in that order.
                var conteudo = new StackPanel();
                painel.Items.Add(conteudo);

                var nome = new TextBlock();
                conteudo.Children.Add(nome);
                nome.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left, BindingPriority.Template);
                nome.SetValue(TextBlock.FontSizeProperty, 26.0, BindingPriority.Template);
                nome.SetValue(Layoutable.MarginProperty, new Thickness(0.0, 0.0, 0.0, 5.0), BindingPriority.Template);
                nome.SetValue(TextBlock.FontWeightProperty, FontWeight.Bold, BindingPriority.Template);
                nome.SetValue(TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis, BindingPriority.Template);
                // Trimming only engages once the text grows past this MaxWidth of 400; without the
                // limit, a long name would widen the stack instead of ending in an ellipsis.
                nome.SetValue(Layoutable.MaxWidthProperty, 400.0, BindingPriority.Template);
                // The name is the only value in this tree that is bound without a converter or
                // string format.
                Vincular(nome, TextBlock.TextProperty, Caminho(XamlIlHelpers.Produtos(), XamlIlHelpers.NomeProduto1()));
                nome.SetValue(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(uint.MaxValue), BindingPriority.Template);

                // The horizontal row places the 224-wide dose box beside the 80-wide viewbox,
                // which has a 5 left margin, for 309 in all.
                var linhaDose = new StackPanel();
                conteudo.Children.Add(linhaDose);
                linhaDose.SetValue(StackPanel.OrientationProperty, Orientation.Horizontal, BindingPriority.Template);

                var caixaDose = new Border();
                linhaDose.Children.Add(caixaDose);
                caixaDose.SetValue(Layoutable.HeightProperty, 70.0, BindingPriority.Template);
                caixaDose.SetValue(Layoutable.WidthProperty, 224.0, BindingPriority.Template);
                // The background colour comes through the converter found under
                // "ConvertFloatToColor"; the cast throws InvalidCastException if that resource is
                // not an IValueConverter.
                var fundoDose = Caminho(XamlIlHelpers.Doses(), XamlIlHelpers.CorProduto1());
                fundoDose.Converter = (IValueConverter)Recurso("ConvertFloatToColor", null);
                Vincular(caixaDose, Border.BackgroundProperty, fundoDose);
                caixaDose.SetValue(Border.CornerRadiusProperty, new CornerRadius(8.0, 8.0, 8.0, 8.0), BindingPriority.Template);

                var valorDose = new TextBlock();
                caixaDose.Child = valorDose;
                valorDose.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
                valorDose.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center, BindingPriority.Template);
                valorDose.SetValue(TextBlock.FontSizeProperty, 48.0, BindingPriority.Template);
                valorDose.SetValue(TextBlock.FontWeightProperty, FontWeight.ExtraBold, BindingPriority.Template);
                valorDose.SetValue(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(4278190080u), BindingPriority.Template);
                var textoDose = Caminho(XamlIlHelpers.Doses(), XamlIlHelpers.DoseAtualProduto1());
                // F0 formats with no decimals and rounds, so a dose of 12.6 shows as "13".
                textoDose.StringFormat = "{0:F0}";
                Vincular(valorDose, TextBlock.TextProperty, textoDose);

                // The viewbox scales its 28-size text to fit the fixed 80 by 35 area, so longer
                // values shrink rather than overflow; bottom alignment puts it on the baseline
                // side of the taller dose box.
                var caixaSecundaria = new Viewbox();
                linhaDose.Children.Add(caixaSecundaria);
                caixaSecundaria.SetValue(Layoutable.WidthProperty, 80.0, BindingPriority.Template);
                caixaSecundaria.SetValue(Layoutable.MarginProperty, new Thickness(5.0, 0.0, 0.0, 0.0), BindingPriority.Template);
                caixaSecundaria.SetValue(Layoutable.HeightProperty, 35.0, BindingPriority.Template);
                caixaSecundaria.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center, BindingPriority.Template);
                caixaSecundaria.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Bottom, BindingPriority.Template);

                var valorSecundario = new TextBlock();
                caixaSecundaria.Child = valorSecundario;
                valorSecundario.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center, BindingPriority.Template);
                valorSecundario.SetValue(TextBlock.FontSizeProperty, 28.0, BindingPriority.Template);
                valorSecundario.SetValue(TextBlock.FontWeightProperty, FontWeight.SemiBold, BindingPriority.Template);
                valorSecundario.SetValue(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(4284343551u), BindingPriority.Template);
                // The target dose uses the same zero-decimal format as the current dose, so the
                // two values read alike.
                var textoSecundario = Caminho(XamlIlHelpers.Doses(), XamlIlHelpers.DoseAlvoProduto1());
                textoSecundario.StringFormat = "{0:F0}";
                Vincular(valorSecundario, TextBlock.TextProperty, textoSecundario);

                var rotuloTanque = new TextBlock();
                conteudo.Children.Add(rotuloTanque);
                rotuloTanque.SetValue(Layoutable.MarginProperty, new Thickness(0.0, 10.0, 0.0, 5.0), BindingPriority.Template);
                rotuloTanque.SetValue(TextBlock.FontSizeProperty, 26.0, BindingPriority.Template);
                rotuloTanque.SetValue(TextBlock.FontWeightProperty, FontWeight.Bold, BindingPriority.Template);
                rotuloTanque.SetValue(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(uint.MaxValue), BindingPriority.Template);
                // The tank label is fixed text from StringsLiquido, like the title, and is not
                // bound.
                rotuloTanque.SetValue(TextBlock.TextProperty, StringsLiquido.TanqueL, BindingPriority.Template);

                var caixaTanque = new Border();
                conteudo.Children.Add(caixaTanque);
                caixaTanque.SetValue(Layoutable.WidthProperty, 304.0, BindingPriority.Template);
                caixaTanque.SetValue(Layoutable.HeightProperty, 59.0, BindingPriority.Template);
                // Clipping keeps the stretched text block's background inside this 304 by 59 box
                // with its 8 corner radius.
                caixaTanque.SetValue(Visual.ClipToBoundsProperty, true, BindingPriority.Template);
                caixaTanque.SetValue(Border.CornerRadiusProperty, new CornerRadius(8.0, 8.0, 8.0, 8.0), BindingPriority.Template);

                var valorTanque = new TextBlock();
                caixaTanque.Child = valorTanque;
                // Stretching in both directions makes the text block fill the box, so its
                // background colours the whole area while TextAlignment centres the text
                // horizontally.
                valorTanque.SetValue(Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch, BindingPriority.Template);
                valorTanque.SetValue(Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch, BindingPriority.Template);
                valorTanque.SetValue(TextBlock.TextAlignmentProperty, TextAlignment.Center, BindingPriority.Template);
                valorTanque.SetValue(TextBlock.BackgroundProperty, new ImmutableSolidColorBrush(4284917472u), BindingPriority.Template);
                valorTanque.SetValue(TextBlock.FontSizeProperty, 56.0, BindingPriority.Template);
                valorTanque.SetValue(TextBlock.FontWeightProperty, FontWeight.Bold, BindingPriority.Template);
                valorTanque.SetValue(TextBlock.ForegroundProperty, new ImmutableSolidColorBrush(4278190080u), BindingPriority.Template);
                var textoTanque = Caminho(XamlIlHelpers.Volumes(), XamlIlHelpers.VolumeProduto1());
                // F2 keeps exactly two decimals, so a volume of 1234.5 shows as "1234.50".
                textoTanque.StringFormat = "{0:F2}";
                Vincular(valorTanque, TextBlock.TextProperty, textoTanque);

                // This pops the parent pushed when the root was created; the panel is returned as
                // object to the caller of CriarModelo.
                context.PopParent();
                return painel;
            }
        }
    }
}
