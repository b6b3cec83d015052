using Avalonia;
using Avalonia.Controls;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;

/// <summary>
/// Dose panel of one product. Like InfoDoseLiquido3P it has no layout of its own: the InfoDoseLiquido1P
/// style template (ConstrutoresXaml) draws it and binds every page to ModeloControlador.
/// </summary>
public class InfoDoseLiquido1P : UserControl
{
    /// <summary>
    /// May be null; bindings through it then show no values.
    /// </summary>
    public static readonly StyledProperty<DoseLiquido?> ModeloControladorProperty =
        AvaloniaProperty.Register<InfoDoseLiquido1P, DoseLiquido?>(nameof(ModeloControlador));

    public DoseLiquido? ModeloControlador
    {
        get => GetValue(ModeloControladorProperty);
        set => SetValue(ModeloControladorProperty, value);
    }
}
