/*
 * Builds the content of the popup shown once values have been obtained. It is a fixed 1280x800
 * grid in which a dimmed, blurred backdrop sits under a dark card holding a title, a success
 * message and a close button. The template factory ignores its data item and builds a fresh
 * control tree on every call. The close button finds the dialog host named "PopUpObter" through
 * this control's name scope, so that host must be registered there before the template runs.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.Templates;
using Avalonia.Data;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Media.Immutable;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Avalonia.Markup.Xaml.MarkupExtensions.CompiledBindings;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoConfiguracaoControladorFluxoIncremental : global::Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoConfiguracaoControladorFluxoIncremental, IdentidadeTipoControladorPulverizacao, Void>
{
    /// <summary>
    /// Both lambda arguments are discarded, so the popup looks the same whatever data the dialog
    /// carries.
    /// </summary>
    private IDataTemplate CriarTemplateValoresObtidos()
        => new FuncDataTemplate<object>((_, _) => CriarConteudoValoresObtidos());

    private Control CriarConteudoValoresObtidos()
    {
        // The single fixed cell makes every child share one 1280x800 area, so the backdrop and the
        // card overlap instead of stacking.
        var grid = new Grid
        {
            HorizontalAlignment = HorizontalAlignment.Center,
            VerticalAlignment   = VerticalAlignment.Center,
            ColumnDefinitions   = new ColumnDefinitions("1280"),
            RowDefinitions      = new RowDefinitions("800"),
        };

        // Full-size backdrop drawn first so the card added later sits above it. Opacity 0.8 dims the
        // screen behind instead of hiding it.
        grid.Children.Add(new Border
        {
            Width      = 1280,
            Height     = 800,
            Background = new ImmutableSolidColorBrush(0xFF132E41),
            Effect     = new BlurEffect { Radius = 30 },
            Opacity    = 0.8,
        });

        // Title, message and button appear top to bottom in the order they are added.
        var painel = new StackPanel();

        painel.Children.Add(new TextBlock
        {
            FontSize            = 38,
            FontWeight          = FontWeight.SemiBold,
            Foreground          = CorBranca,
            HorizontalAlignment = HorizontalAlignment.Center,
            Margin              = new Thickness(0, 24, 0, 24),
            Text                = StringsLiquido.Atencao,
        });

        painel.Children.Add(new TextBlock
        {
            FontSize            = 36,
            FontWeight          = FontWeight.Normal,
            Foreground          = CorBranca,
            HorizontalAlignment = HorizontalAlignment.Center,
            Text                = "Valores obtidos com sucesso!",
        });

        // Pressed colors differ only in background, so the text stays black in both states.
        var botaoFechar = new VButton
        {
            Width                    = 350,
            Height                   = 70,
            FontSize                 = 36,
            FontWeight               = FontWeight.SemiBold,
            VCornerRadius            = new CornerRadius(8),
            Margin                   = new Thickness(0, 32, 0, 0),
            VNormalBackground        = CorCiano,
            VNormalForeground        = CorPreta,
            VPressedBackground       = CorCianoEscuro,
            VPressedForeground       = CorPreta,
            VText                    = StringsLiquido.ConfigControlFluxoIncrementalPopupFechar,
            VTextHorizontalAlignment = HorizontalAlignment.Center,
            VTextVerticalAlignment   = VerticalAlignment.Center,
        };
        // Pressing the button runs the CloseDialogCommand of the element named "PopUpObter",
        // closing that dialog; the null-forgiving operator assumes this control has a name scope.
        botaoFechar.Bind(Button.CommandProperty, new CompiledBinding(new CompiledBindingPathBuilder().ElementName(NameScope.GetNameScope(this)!, "PopUpObter").Property(DialogHost.CloseDialogCommandProperty, PropertyInfoAccessorFactory.CreateAvaloniaPropertyAccessor).Build()));
        painel.Children.Add(botaoFechar);

        // ZIndex 4 keeps the card above the backdrop, which has the default ZIndex of zero. Its
        // fixed 860x293 size leaves it centered inside the larger cell.
        grid.Children.Add(new Border
        {
            Background   = new ImmutableSolidColorBrush(0xFF101010),
            CornerRadius = new CornerRadius(12),
            Height       = 293,
            Width        = 860,
            ZIndex       = 4,
            Child        = painel,
        });

        return grid;
    }
}
