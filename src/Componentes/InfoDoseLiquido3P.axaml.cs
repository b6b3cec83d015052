/*
 * Avalonia control that extends the liquid page panel with one styled property holding an optional
 * liquid dose model, available for binding and styling.
 */
using Avalonia;
using Avalonia.Controls;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;

public class InfoDoseLiquido3P : PainelPaginasLiquido
{
    /// <summary>
    /// With no default value given, the property starts as null until it is set or bound.
    /// </summary>
    public static readonly StyledProperty<DoseLiquido?> ModeloControladorProperty =
        AvaloniaProperty.Register<InfoDoseLiquido3P, DoseLiquido?>(nameof(ModeloControlador));

    public DoseLiquido? ModeloControlador
    {
        get => GetValue(ModeloControladorProperty);
        set => SetValue(ModeloControladorProperty, value);
    }
}
