// Substitui MarkupExtensions.VIcon da biblioteca externa de controles (Solribex.Apresentacao.Avalonia).
using Avalonia;
using Avalonia.Controls;
using Avalonia.Media;

namespace Solribex.Apresentacao.Avalonia.MarkupExtensions;

/// <summary>
/// Propriedades anexadas do ícone desenhado ao lado do conteúdo pelo tema MonitorTheme (Label).
/// </summary>
public class VIcon : AvaloniaObject
{
    public static readonly AttachedProperty<Geometry?> IconProperty =
        AvaloniaProperty.RegisterAttached<VIcon, Control, Geometry?>("Icon");
    public static readonly AttachedProperty<IBrush?> ForegroundProperty =
        AvaloniaProperty.RegisterAttached<VIcon, Control, IBrush?>("Foreground", Brushes.White);
    public static readonly AttachedProperty<double> HeightProperty =
        AvaloniaProperty.RegisterAttached<VIcon, Control, double>("Height", 32);
    public static readonly AttachedProperty<double> WidthProperty =
        AvaloniaProperty.RegisterAttached<VIcon, Control, double>("Width", 32);
    public static readonly AttachedProperty<Thickness> MarginProperty =
        AvaloniaProperty.RegisterAttached<VIcon, Control, Thickness>("Margin");

    /// <summary>Lado do conteúdo onde fica o ícone.</summary>
    public static readonly AttachedProperty<Dock> PositionProperty =
        AvaloniaProperty.RegisterAttached<VIcon, Control, Dock>("Position", Dock.Left);

    public static Geometry? GetIcon(Control controle) => controle.GetValue(IconProperty);
    public static void SetIcon(Control controle, Geometry? valor) => controle.SetValue(IconProperty, valor);
    public static IBrush? GetForeground(Control controle) => controle.GetValue(ForegroundProperty);
    public static void SetForeground(Control controle, IBrush? valor) => controle.SetValue(ForegroundProperty, valor);
    public static double GetHeight(Control controle) => controle.GetValue(HeightProperty);
    public static void SetHeight(Control controle, double valor) => controle.SetValue(HeightProperty, valor);
    public static double GetWidth(Control controle) => controle.GetValue(WidthProperty);
    public static void SetWidth(Control controle, double valor) => controle.SetValue(WidthProperty, valor);
    public static Thickness GetMargin(Control controle) => controle.GetValue(MarginProperty);
    public static void SetMargin(Control controle, Thickness valor) => controle.SetValue(MarginProperty, valor);
    public static Dock GetPosition(Control controle) => controle.GetValue(PositionProperty);
    public static void SetPosition(Control controle, Dock valor) => controle.SetValue(PositionProperty, valor);
}
