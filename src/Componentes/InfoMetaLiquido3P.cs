using Avalonia;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;

/// <summary>
/// Target and real doses and tank levels of three products. Like InfoDoseLiquido3P it has no layout
/// of its own: the InfoMetaLiquido3P style template (ConstrutoresXaml) draws it and binds every page
/// to ModeloControlador.
/// </summary>
public class InfoMetaLiquido3P : PainelPaginasLiquido
{
    /// <summary>
    /// May be null; bindings through it then show no values.
    /// </summary>
    public static readonly StyledProperty<DoseLiquido?> ModeloControladorProperty =
        AvaloniaProperty.Register<InfoMetaLiquido3P, DoseLiquido?>(nameof(ModeloControlador));

    public DoseLiquido? ModeloControlador
    {
        get => GetValue(ModeloControladorProperty);
        set => SetValue(ModeloControladorProperty, value);
    }
}
