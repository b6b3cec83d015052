using Avalonia;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;

/// <summary>
/// Dose panel of two products. Like InfoDoseLiquido3P it has no layout of its own: the InfoDoseLiquido2P
/// style template (ConstrutoresXaml) draws it and binds every page to ModeloControlador.
/// </summary>
public class InfoDoseLiquido2P : PainelPaginasLiquido
{
    /// <summary>
    /// May be null; bindings through it then show no values.
    /// </summary>
    public static readonly StyledProperty<DoseLiquido?> ModeloControladorProperty =
        AvaloniaProperty.Register<InfoDoseLiquido2P, DoseLiquido?>(nameof(ModeloControlador));

    public DoseLiquido? ModeloControlador
    {
        get => GetValue(ModeloControladorProperty);
        set => SetValue(ModeloControladorProperty, value);
    }
}
