/*
 * Builds, in code, the visual tree of a panel that shows two products, Produto1 and Produto2, on
 * three sliding pages fed by the Doses, Vazoes and Volumes groups of a controller model.
 * CriarPainel creates one context from the service provider and shares it with a set of local
 * helpers. Set and SetResource write values at style priority, and FindResource resolves static
 * resources. Modelo and BindTo create compiled bindings that walk from the templated parent
 * through its controller model to a single value. The root InfoStatusPanel is pushed as parent
 * first and popped last, and every BindTo call pushes and pops its own target in between, so the
 * parent stack stays balanced. Two controls are registered by name so they can be looked up after
 * creation.
 */
#pragma warning disable CS1591

using System;
using Avalonia;
using Avalonia.Animation;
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
        private partial class ConstrutorInfoDoseLiquido2P
        {
            /// <summary>
            /// Returns the finished root panel as object. Everything is built in one pass and
            /// nothing is cached, so each call yields a new tree with its own brushes and bindings.
            /// </summary>
            public static object CriarPainel(IServiceProvider serviceProvider)
            {
                // ctx carries the parent stack, the name scope, the intermediate root and the
                // target property that markup extensions read while they provide values. Every
                // helper below changes it, so their calls must not interleave.
                var ctx = CreateContext(serviceProvider);

                // Values go in at BindingPriority.Style, which Avalonia ranks below local values.
                // A value set directly on the same property later therefore still wins over these
                // defaults.
                void Set<T>(AvaloniaObject target, StyledProperty<T> property, T value)
                    => target.SetValue(property, value, BindingPriority.Style);

                // Turns a 32-bit ARGB value into a new immutable solid brush. Each call allocates
                // its own brush, even for a repeated value such as 0xFFFFFFFF.
                IBrush Brush(uint color) => new ImmutableSolidColorBrush(color);

                // Resolves a StaticResource by key as if it were written on targetProperty. The
                // target property is set only while ProvideValue runs and is cleared afterwards,
                // so a later lookup or binding never sees a stale target. The converter lookups
                // pass null, which resolves with no target property.
                object FindResource(string key, AvaloniaProperty targetProperty)
                {
                    ctx.ProvideTargetProperty = targetProperty;
                    var value = new StaticResourceExtension(key).ProvideValue(ctx);
                    ctx.ProvideTargetProperty = null;
                    return value;
                }

                // Applies a resource to a property. If the resolved value is a binding it is
                // attached with Bind; otherwise it is stored at Style priority, the same as Set.
                // Both icon properties of the panel go through here with the key "IconeBalde".
                void SetResource(AvaloniaObject target, AvaloniaProperty property, string key)
                {
                    var value = FindResource(key, property);
                    if (value is BindingBase binding)
                        target.Bind(property, binding);
                    else
                        target.SetValue(property, value, BindingPriority.Style);
                }

                // Builds a compiled binding path with three steps after the templated parent: the
                // ModeloControlador Avalonia property, then grupo, then valor, with the last two
                // read through INotifyPropertyChanged accessors. For example, Modelo(Doses(),
                // DoseAtualProduto1()) reads
                // TemplatedParent.ModeloControlador.Doses.DoseAtualProduto1. Because the path
                // starts at the templated parent, a value appears only once the target's templated
                // parent carries InfoDoseLiquido2P.ModeloControladorProperty.
                CompiledBindingExtension Modelo(IPropertyInfo grupo, IPropertyInfo valor)
                    => new CompiledBindingExtension(new CompiledBindingPathBuilder()
                        .TemplatedParent()
                        .Property(InfoDoseLiquido2P.ModeloControladorProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor)
                        .Property(grupo, PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Property(valor, PropertyInfoAccessorFactory.CreateInpcPropertyAccessor)
                        .Build());

                // Turns a compiled binding extension into a live binding on target.property. While
                // ProvideValue runs, the target is pushed as the current parent and named as the
                // target property, so the extension resolves against the right control. Both are
                // undone before Bind, which leaves the parent stack as it was on entry. Without
                // the PopParent, every later control would resolve under the previous target.
                void BindTo(AvaloniaObject target, AvaloniaProperty property, CompiledBindingExtension binding)
                {
                    ctx.PushParent(target);
                    ctx.ProvideTargetProperty = property;
                    var provided = binding.ProvideValue(ctx);
                    ctx.ProvideTargetProperty = null;
                    ctx.PopParent();
                    target.Bind(property, provided);
                }

                // This is the root control; everything built below ends up inside its Items,
                // either directly or nested.
                var panel = new InfoStatusPanel();
                // Making the panel the intermediate root and pushing it as parent lets resource
                // lookups walk from it until the matching PopParent at the end.
                ctx.IntermediateRoot = panel;
                ctx.PushParent(panel);
                // The name and the name-scope entry are set together, so a lookup of "PART_Panel"
                // in this scope returns this instance. The carousel gets the same pairing as
                // "PART_Paginas".
                panel.Name = "PART_Panel";
                ctx.AvaloniaNameScope.Register("PART_Panel", panel);
                Set(panel, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left);
                // TipoPainel is assigned directly rather than through Set, so it does not take the
                // Style priority the surrounding calls use.
                panel.TipoPainel = TipoPainel.Esquerda;
                // The background and border use fixed ARGB brushes. The border value 0xFF5DE4FF is
                // reused for the target dose text and for the page 2 value fields.
                Set(panel, InfoStatusPanel.VBackgroundProperty, Brush(0xA6040404));
                Set(panel, InfoStatusPanel.VBorderBrushProperty, Brush(0xFF5DE4FF));
                Set(panel, InfoStatusPanel.VBorderThicknessProperty, new Thickness(2));
                Set(panel, InfoStatusPanel.VCornerRadiusProperty, new CornerRadius(16));
                SetResource(panel, InfoStatusPanel.VExpandedIconProperty, "IconeBalde");
                Set(panel, InfoStatusPanel.VExpandedIconForegroundProperty, Brush(0xFFFFFFFF));
                Set(panel, InfoStatusPanel.VExpandedIconHeightProperty, 32d);
                Set(panel, InfoStatusPanel.VExpandedIconVerticalAlignmentProperty, VerticalAlignment.Top);
                Set(panel, InfoStatusPanel.VExpandedIconWidthProperty, 32d);
                Set(panel, InfoStatusPanel.VExpandedPaddingProperty, new Thickness(16, 16, 16, 0));
                // The Expanded properties are set next to their plain counterparts: a width of 420
                // against VWidth 120, and an icon of 32 against VIcon 48.
                Set(panel, InfoStatusPanel.VExpandedWidthProperty, 420d);
                Set(panel, InfoStatusPanel.VHeaderExpandedBottomCornerRadiusProperty, new CornerRadius(0, 0, 16, 16));
                Set(panel, InfoStatusPanel.VHeaderExpandedTopCornerRadiusProperty, new CornerRadius(16, 16, 0, 0));
                Set(panel, InfoStatusPanel.VHeightProperty, 120d);
                SetResource(panel, InfoStatusPanel.VIconProperty, "IconeBalde");
                Set(panel, InfoStatusPanel.VIconForegroundProperty, Brush(0xFFFFFFFF));
                Set(panel, InfoStatusPanel.VIconHeightProperty, 48d);
                Set(panel, InfoStatusPanel.VIconHorizontalAlignmentProperty, HorizontalAlignment.Center);
                Set(panel, InfoStatusPanel.VIconVerticalAlignmentProperty, VerticalAlignment.Center);
                Set(panel, InfoStatusPanel.VIconWidthProperty, 48d);
                Set(panel, InfoStatusPanel.VTitleFontSizeProperty, 40d);
                Set(panel, InfoStatusPanel.VTitleFontWeightProperty, FontWeight.Bold);
                Set(panel, InfoStatusPanel.VTitleForegroundProperty, Brush(0xFFFFFFFF));
                // The title is read once from the static StringsLiquido.Doses while the panel is
                // built and stored like the other style values; it is not bound.
                Set(panel, InfoStatusPanel.VTitleTextProperty, StringsLiquido.Doses);
                Set(panel, InfoStatusPanel.VTitleVerticalAlignmentProperty, VerticalAlignment.Center);
                Set(panel, InfoStatusPanel.VWidthProperty, 120d);

                // The carousel holds three pages in the order they are added: first Doses, then
                // Vazoes, then Volumes.
                var pages = new Carousel();
                panel.Items.Add(pages);
                pages.Name = "PART_Paginas";
                ctx.AvaloniaNameScope.Register("PART_Paginas", pages);
                // Changing pages slides them horizontally over 500 ms. The composite transition
                // holds only this one slide, so no other effect runs with it.
                var transition = new CompositePageTransition();
                transition.PageTransitions.Add(new PageSlide
                {
                    Orientation = PageSlide.SlideAxis.Horizontal,
                    Duration = TimeSpan.FromMilliseconds(500)
                });
                Set(pages, Carousel.PageTransitionProperty, transition);

                // Page 1: doses of both liquids
                var dosesPage = new StackPanel();
                // Page 1 stacks the two product grids with 20 units between them and 10-unit
                // margins on both sides.
                pages.Items.Add(dosesPage);
                Set(dosesPage, StackPanel.SpacingProperty, 20d);
                Set(dosesPage, Layoutable.MarginProperty, new Thickness(10, 0, 10, 0));

                // Column 0 takes the remaining width and column 1 only what the target dose box needs.
                // Row 0 holds the title and row 1 holds the coloured dose field beside its target dose.
                var firstGrid = new Grid
                {
                    ColumnDefinitions = new ColumnDefinitions("*,Auto"),
                    RowDefinitions = new RowDefinitions("Auto,*")
                };
                dosesPage.Children.Add(firstGrid);
                Set(firstGrid, Grid.ColumnSpacingProperty, 10d);

                var firstTitle = new TextBlock();
                firstGrid.Children.Add(firstTitle);
                Set(firstTitle, Grid.ColumnProperty, 0);
                Set(firstTitle, Grid.RowProperty, 0);
                Set(firstTitle, TextBlock.FontSizeProperty, 28d);
                Set(firstTitle, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left);
                Set(firstTitle, Layoutable.MarginProperty, new Thickness(0, 0, 0, 5));
                Set(firstTitle, TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                // Long names are cut with an ellipsis at 220 units so the title does not push into
                // the target dose column.
                Set(firstTitle, Layoutable.MaxWidthProperty, 220d);
                Set(firstTitle, TextBlock.FontWeightProperty, FontWeight.Bold);
                Set(firstTitle, TextBlock.ForegroundProperty, Brush(0xFFFFFFFF));
                // The title is bound to Produtos.NomeProduto1 on the controller model; product 2's
                // title uses NomeProduto2 from the same group.
                BindTo(firstTitle, TextBlock.TextProperty, Modelo(XamlIlHelpers.Produtos(), XamlIlHelpers.NomeProduto1()));

                var firstColor = new Border();
                firstGrid.Children.Add(firstColor);
                Set(firstColor, Grid.ColumnProperty, 0);
                Set(firstColor, Grid.RowProperty, 1);
                Set(firstColor, Layoutable.HeightProperty, 70d);
                // The field colour comes from Doses.CorProduto1 through the ConvertFloatToColor
                // resource. The converter is set on the extension before BindTo so that it is in
                // place when ProvideValue builds the binding.
                var firstBackground = Modelo(XamlIlHelpers.Doses(), XamlIlHelpers.CorProduto1());
                // The resource is cast straight to IValueConverter, so if the key resolves to any
                // other type, building the panel stops with an InvalidCastException.
                firstBackground.Converter = (IValueConverter)FindResource("ConvertFloatToColor", null);
                BindTo(firstColor, Border.BackgroundProperty, firstBackground);
                Set(firstColor, Border.CornerRadiusProperty, new CornerRadius(8));

                var firstDose = new TextBlock();
                firstColor.Child = firstDose;
                Set(firstDose, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                Set(firstDose, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
                Set(firstDose, TextBlock.FontSizeProperty, 56d);
                Set(firstDose, TextBlock.FontWeightProperty, FontWeight.ExtraBold);
                // The dose digits are drawn in black on top of the bound colour and centred in the
                // 70-unit field.
                Set(firstDose, TextBlock.ForegroundProperty, Brush(0xFF000000));
                var firstDoseText = Modelo(XamlIlHelpers.Doses(), XamlIlHelpers.DoseAtualProduto1());
                // F0 rounds to a whole number with no decimals, so a current dose of 12.6 shows as
                // "13". The target dose uses the same format.
                firstDoseText.StringFormat = "{0:F0}";
                BindTo(firstDose, TextBlock.TextProperty, firstDoseText);

                // The Viewbox is fixed at 80x35 and scales the 28-size target dose down to fit, so a
                // long value shrinks instead of widening the column.
                var firstTargetBox = new Viewbox();
                firstGrid.Children.Add(firstTargetBox);
                Set(firstTargetBox, Grid.ColumnProperty, 1);
                Set(firstTargetBox, Grid.RowProperty, 1);
                Set(firstTargetBox, Layoutable.WidthProperty, 80d);
                Set(firstTargetBox, Layoutable.MarginProperty, new Thickness(5, 0, 0, 0));
                Set(firstTargetBox, Layoutable.HeightProperty, 35d);
                Set(firstTargetBox, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                // Bottom alignment lines the target dose up with the lower edge of the 70-unit dose
                // field.
                Set(firstTargetBox, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Bottom);

                // The Viewbox's default uniform stretch also scales up, so a short value such as
                // "5" is enlarged until it fills the 35-unit height.
                var firstTarget = new TextBlock();
                firstTargetBox.Child = firstTarget;
                Set(firstTarget, TextBlock.TextAlignmentProperty, TextAlignment.Center);
                Set(firstTarget, TextBlock.FontSizeProperty, 28d);
                Set(firstTarget, TextBlock.FontWeightProperty, FontWeight.SemiBold);
                Set(firstTarget, TextBlock.ForegroundProperty, Brush(0xFF5DE4FF));
                // Bound to Doses.DoseAlvoProduto1, which is the target shown beside the current
                // dose bound just above.
                var firstTargetText = Modelo(XamlIlHelpers.Doses(), XamlIlHelpers.DoseAlvoProduto1());
                firstTargetText.StringFormat = "{0:F0}";
                BindTo(firstTarget, TextBlock.TextProperty, firstTargetText);

                // Product 2 repeats product 1's grid exactly, with each binding switched to the
                // Produto2 member of the same group. A layout change to one block has to be copied
                // to the other to keep them aligned.
                var secondGrid = new Grid
                {
                    ColumnDefinitions = new ColumnDefinitions("*,Auto"),
                    RowDefinitions = new RowDefinitions("Auto,*")
                };
                dosesPage.Children.Add(secondGrid);
                Set(secondGrid, Grid.ColumnSpacingProperty, 10d);

                var secondTitle = new TextBlock();
                secondGrid.Children.Add(secondTitle);
                Set(secondTitle, Grid.ColumnProperty, 0);
                Set(secondTitle, Grid.RowProperty, 0);
                Set(secondTitle, TextBlock.FontSizeProperty, 28d);
                Set(secondTitle, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left);
                Set(secondTitle, Layoutable.MarginProperty, new Thickness(0, 0, 0, 5));
                Set(secondTitle, TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                Set(secondTitle, Layoutable.MaxWidthProperty, 220d);
                Set(secondTitle, TextBlock.FontWeightProperty, FontWeight.Bold);
                Set(secondTitle, TextBlock.ForegroundProperty, Brush(0xFFFFFFFF));
                BindTo(secondTitle, TextBlock.TextProperty, Modelo(XamlIlHelpers.Produtos(), XamlIlHelpers.NomeProduto2()));

                var secondColor = new Border();
                secondGrid.Children.Add(secondColor);
                Set(secondColor, Grid.ColumnProperty, 0);
                Set(secondColor, Grid.RowProperty, 1);
                Set(secondColor, Layoutable.HeightProperty, 70d);
                var secondBackground = Modelo(XamlIlHelpers.Doses(), XamlIlHelpers.CorProduto2());
                secondBackground.Converter = (IValueConverter)FindResource("ConvertFloatToColor", null);
                BindTo(secondColor, Border.BackgroundProperty, secondBackground);
                Set(secondColor, Border.CornerRadiusProperty, new CornerRadius(8));

                var secondDose = new TextBlock();
                secondColor.Child = secondDose;
                Set(secondDose, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                Set(secondDose, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
                Set(secondDose, TextBlock.FontSizeProperty, 56d);
                Set(secondDose, TextBlock.FontWeightProperty, FontWeight.ExtraBold);
                Set(secondDose, TextBlock.ForegroundProperty, Brush(0xFF000000));
                var secondDoseText = Modelo(XamlIlHelpers.Doses(), XamlIlHelpers.DoseAtualProduto2());
                secondDoseText.StringFormat = "{0:F0}";
                BindTo(secondDose, TextBlock.TextProperty, secondDoseText);

                var secondTargetBox = new Viewbox();
                secondGrid.Children.Add(secondTargetBox);
                Set(secondTargetBox, Grid.ColumnProperty, 1);
                Set(secondTargetBox, Grid.RowProperty, 1);
                Set(secondTargetBox, Layoutable.WidthProperty, 80d);
                Set(secondTargetBox, Layoutable.MarginProperty, new Thickness(5, 0, 0, 0));
                Set(secondTargetBox, Layoutable.HeightProperty, 35d);
                Set(secondTargetBox, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Center);
                Set(secondTargetBox, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Bottom);

                var secondTarget = new TextBlock();
                secondTargetBox.Child = secondTarget;
                Set(secondTarget, TextBlock.TextAlignmentProperty, TextAlignment.Center);
                Set(secondTarget, TextBlock.FontSizeProperty, 28d);
                Set(secondTarget, TextBlock.FontWeightProperty, FontWeight.SemiBold);
                Set(secondTarget, TextBlock.ForegroundProperty, Brush(0xFF5DE4FF));
                var secondTargetText = Modelo(XamlIlHelpers.Doses(), XamlIlHelpers.DoseAlvoProduto2());
                secondTargetText.StringFormat = "{0:F0}";
                BindTo(secondTarget, TextBlock.TextProperty, secondTargetText);

                // Page 2
                var secondPage = new StackPanel();
                // Page 2 is a StackPanel with no Spacing, so the 20-unit gap before the second
                // product comes from the top margin of its title.
                pages.Items.Add(secondPage);
                Set(secondPage, Layoutable.MarginProperty, new Thickness(10, 0, 10, 0));

                var pageTwoFirstTitle = new TextBlock();
                secondPage.Children.Add(pageTwoFirstTitle);
                Set(pageTwoFirstTitle, Grid.RowProperty, 0);
                Set(pageTwoFirstTitle, Layoutable.MarginProperty, new Thickness(0, 0, 0, 5));
                Set(pageTwoFirstTitle, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left);
                Set(pageTwoFirstTitle, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
                Set(pageTwoFirstTitle, TextBlock.FontSizeProperty, 28d);
                Set(pageTwoFirstTitle, TextBlock.FontWeightProperty, FontWeight.Bold);
                Set(pageTwoFirstTitle, TextBlock.ForegroundProperty, Brush(0xFFFFFFFF));
                Set(pageTwoFirstTitle, TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                // Page 2 titles have no target dose column beside them, so they may run to 320 units
                // before trimming.
                Set(pageTwoFirstTitle, Layoutable.MaxWidthProperty, 320d);
                BindTo(pageTwoFirstTitle, TextBlock.TextProperty, Modelo(XamlIlHelpers.Produtos(), XamlIlHelpers.NomeProduto1()));

                var pageTwoFirstBorder = new Border();
                secondPage.Children.Add(pageTwoFirstBorder);
                Set(pageTwoFirstBorder, Layoutable.HeightProperty, 60d);
                // Clipping keeps the value TextBlock, which paints the coloured background itself,
                // inside the 60-unit border. The border has no background of its own.
                Set(pageTwoFirstBorder, Visual.ClipToBoundsProperty, true);
                Set(pageTwoFirstBorder, Border.CornerRadiusProperty, new CornerRadius(8));

                var pageTwoFirstValue = new TextBlock();
                pageTwoFirstBorder.Child = pageTwoFirstValue;
                // Horizontal stretch makes the text's background span the full width. Centre
                // alignment leaves it only as tall as the text line, unlike page 3, where the
                // value stretches vertically too.
                Set(pageTwoFirstValue, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
                Set(pageTwoFirstValue, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
                Set(pageTwoFirstValue, TextBlock.TextAlignmentProperty, TextAlignment.Center);
                Set(pageTwoFirstValue, TextBlock.BackgroundProperty, Brush(0xFF5DE4FF));
                Set(pageTwoFirstValue, TextBlock.FontSizeProperty, 48d);
                Set(pageTwoFirstValue, TextBlock.FontWeightProperty, FontWeight.ExtraBold);
                Set(pageTwoFirstValue, TextBlock.ForegroundProperty, Brush(0xFF000000));
                // Bound to Vazoes.VazaoProduto1. Vazoes is a separate group on the same
                // ModeloControlador that Doses and Volumes hang from.
                var pageTwoFirstText = Modelo(XamlIlHelpers.Vazoes(), XamlIlHelpers.VazaoProduto1());
                // F2 keeps two decimals, so 3.14159 shows as 3.14. The page 3 values use the same
                // format.
                pageTwoFirstText.StringFormat = "{0:F2}";
                BindTo(pageTwoFirstValue, TextBlock.TextProperty, pageTwoFirstText);

                var pageTwoSecondTitle = new TextBlock();
                secondPage.Children.Add(pageTwoSecondTitle);
                Set(pageTwoSecondTitle, Layoutable.MarginProperty, new Thickness(0, 20, 0, 5));
                Set(pageTwoSecondTitle, Grid.RowProperty, 0);
                Set(pageTwoSecondTitle, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left);
                Set(pageTwoSecondTitle, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
                Set(pageTwoSecondTitle, TextBlock.FontSizeProperty, 28d);
                Set(pageTwoSecondTitle, TextBlock.FontWeightProperty, FontWeight.Bold);
                Set(pageTwoSecondTitle, TextBlock.ForegroundProperty, Brush(0xFFFFFFFF));
                Set(pageTwoSecondTitle, TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                Set(pageTwoSecondTitle, Layoutable.MaxWidthProperty, 320d);
                BindTo(pageTwoSecondTitle, TextBlock.TextProperty, Modelo(XamlIlHelpers.Produtos(), XamlIlHelpers.NomeProduto2()));

                var pageTwoSecondBorder = new Border();
                secondPage.Children.Add(pageTwoSecondBorder);
                Set(pageTwoSecondBorder, Layoutable.HeightProperty, 60d);
                Set(pageTwoSecondBorder, Visual.ClipToBoundsProperty, true);
                Set(pageTwoSecondBorder, Border.CornerRadiusProperty, new CornerRadius(8));

                var pageTwoSecondValue = new TextBlock();
                pageTwoSecondBorder.Child = pageTwoSecondValue;
                Set(pageTwoSecondValue, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
                Set(pageTwoSecondValue, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
                Set(pageTwoSecondValue, TextBlock.TextAlignmentProperty, TextAlignment.Center);
                Set(pageTwoSecondValue, TextBlock.BackgroundProperty, Brush(0xFF5DE4FF));
                Set(pageTwoSecondValue, TextBlock.FontSizeProperty, 48d);
                Set(pageTwoSecondValue, TextBlock.FontWeightProperty, FontWeight.ExtraBold);
                Set(pageTwoSecondValue, TextBlock.ForegroundProperty, Brush(0xFF000000));
                var pageTwoSecondText = Modelo(XamlIlHelpers.Vazoes(), XamlIlHelpers.VazaoProduto2());
                pageTwoSecondText.StringFormat = "{0:F2}";
                BindTo(pageTwoSecondValue, TextBlock.TextProperty, pageTwoSecondText);

                // Page 3
                var thirdPage = new Grid
                {
                    RowDefinitions = new RowDefinitions("Auto,0,Auto,0,Auto,0,Auto,0,Auto,0,Auto")
                };
                // Page 3 is a Grid of eleven rows that alternate between Auto and zero height.
                // Titles and fields sit in rows 0, 2, 4 and 6, so the zero rows add no space and
                // the gaps come from margins alone.
                pages.Items.Add(thirdPage);
                Set(thirdPage, Layoutable.MarginProperty, new Thickness(10, 0, 10, 0));

                var pageThreeFirstTitle = new TextBlock();
                thirdPage.Children.Add(pageThreeFirstTitle);
                Set(pageThreeFirstTitle, Grid.RowProperty, 0);
                Set(pageThreeFirstTitle, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left);
                Set(pageThreeFirstTitle, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
                Set(pageThreeFirstTitle, Layoutable.MarginProperty, new Thickness(0, 0, 0, 5));
                Set(pageThreeFirstTitle, TextBlock.FontSizeProperty, 28d);
                Set(pageThreeFirstTitle, TextBlock.FontWeightProperty, FontWeight.Bold);
                Set(pageThreeFirstTitle, TextBlock.ForegroundProperty, Brush(0xFFFFFFFF));
                Set(pageThreeFirstTitle, TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                Set(pageThreeFirstTitle, Layoutable.MaxWidthProperty, 320d);
                BindTo(pageThreeFirstTitle, TextBlock.TextProperty, Modelo(XamlIlHelpers.Produtos(), XamlIlHelpers.NomeProduto1()));

                var pageThreeFirstBorder = new Border();
                thirdPage.Children.Add(pageThreeFirstBorder);
                // Row 2 places the first field directly under its title in row 0, skipping the
                // zero-height row 1.
                Set(pageThreeFirstBorder, Grid.RowProperty, 2);
                // At 71 units the field is taller than page 2's 60. With both alignments set to
                // stretch, the value's background fills it completely.
                Set(pageThreeFirstBorder, Layoutable.HeightProperty, 71d);
                Set(pageThreeFirstBorder, Visual.ClipToBoundsProperty, true);
                Set(pageThreeFirstBorder, Border.CornerRadiusProperty, new CornerRadius(8));

                var pageThreeFirstValue = new TextBlock();
                pageThreeFirstBorder.Child = pageThreeFirstValue;
                Set(pageThreeFirstValue, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
                Set(pageThreeFirstValue, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch);
                Set(pageThreeFirstValue, TextBlock.TextAlignmentProperty, TextAlignment.Center);
                // The page 3 fields use a second fixed colour, 0xFF66A6E0, in place of the page 2
                // colour; the text stays black.
                Set(pageThreeFirstValue, TextBlock.BackgroundProperty, Brush(0xFF66A6E0));
                Set(pageThreeFirstValue, TextBlock.FontSizeProperty, 56d);
                Set(pageThreeFirstValue, TextBlock.FontWeightProperty, FontWeight.Bold);
                Set(pageThreeFirstValue, TextBlock.ForegroundProperty, Brush(0xFF000000));
                // Bound to Volumes.VolumeProduto1 and shown with the same two-decimal format as
                // page 2.
                var pageThreeFirstText = Modelo(XamlIlHelpers.Volumes(), XamlIlHelpers.VolumeProduto1());
                pageThreeFirstText.StringFormat = "{0:F2}";
                BindTo(pageThreeFirstValue, TextBlock.TextProperty, pageThreeFirstText);

                var pageThreeSecondTitle = new TextBlock();
                thirdPage.Children.Add(pageThreeSecondTitle);
                // Rows 4 and 6 hold product 2. The 20-unit top margin on this title is the only
                // gap between the two products.
                Set(pageThreeSecondTitle, Grid.RowProperty, 4);
                Set(pageThreeSecondTitle, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Left);
                Set(pageThreeSecondTitle, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Center);
                Set(pageThreeSecondTitle, TextBlock.FontSizeProperty, 28d);
                Set(pageThreeSecondTitle, Layoutable.MarginProperty, new Thickness(0, 20, 0, 5));
                Set(pageThreeSecondTitle, TextBlock.FontWeightProperty, FontWeight.Bold);
                Set(pageThreeSecondTitle, TextBlock.ForegroundProperty, Brush(0xFFFFFFFF));
                Set(pageThreeSecondTitle, TextBlock.TextTrimmingProperty, TextTrimming.CharacterEllipsis);
                Set(pageThreeSecondTitle, Layoutable.MaxWidthProperty, 320d);
                BindTo(pageThreeSecondTitle, TextBlock.TextProperty, Modelo(XamlIlHelpers.Produtos(), XamlIlHelpers.NomeProduto2()));

                var pageThreeSecondBorder = new Border();
                thirdPage.Children.Add(pageThreeSecondBorder);
                Set(pageThreeSecondBorder, Grid.RowProperty, 6);
                Set(pageThreeSecondBorder, Layoutable.HeightProperty, 71d);
                Set(pageThreeSecondBorder, Visual.ClipToBoundsProperty, true);
                Set(pageThreeSecondBorder, Border.CornerRadiusProperty, new CornerRadius(8));

                var pageThreeSecondValue = new TextBlock();
                pageThreeSecondBorder.Child = pageThreeSecondValue;
                Set(pageThreeSecondValue, Layoutable.HorizontalAlignmentProperty, HorizontalAlignment.Stretch);
                Set(pageThreeSecondValue, Layoutable.VerticalAlignmentProperty, VerticalAlignment.Stretch);
                Set(pageThreeSecondValue, TextBlock.TextAlignmentProperty, TextAlignment.Center);
                Set(pageThreeSecondValue, TextBlock.BackgroundProperty, Brush(0xFF66A6E0));
                Set(pageThreeSecondValue, TextBlock.FontSizeProperty, 56d);
                Set(pageThreeSecondValue, TextBlock.FontWeightProperty, FontWeight.Bold);
                Set(pageThreeSecondValue, TextBlock.ForegroundProperty, Brush(0xFF000000));
                var pageThreeSecondText = Modelo(XamlIlHelpers.Volumes(), XamlIlHelpers.VolumeProduto2());
                pageThreeSecondText.StringFormat = "{0:F2}";
                BindTo(pageThreeSecondValue, TextBlock.TextProperty, pageThreeSecondText);

                // Pops the panel that was pushed when the root was created, which closes the last
                // open push on the context's parent stack.
                ctx.PopParent();
                // The caller receives the root as object. The carousel and its pages can be
                // reached through Items or by the registered names.
                return panel;
            }
        }
    }
}
