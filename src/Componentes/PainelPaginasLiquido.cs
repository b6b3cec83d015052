using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Input;
using Avalonia.Interactivity;
using Solribex.Apresentacao.Avalonia.Expanders;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;

/// <summary>
/// Painel de dose cujo template declara um InfoStatusPanel PART_Panel e um Carousel PART_Paginas. Como em
/// InfoTempoLiquido, um toque no corpo fecha o painel e o pedido de próxima página avança o carrossel, voltando
/// à primeira depois da última; o título fica o que o template define.
/// </summary>
public abstract class PainelPaginasLiquido : UserControl
{
    private InfoStatusPanel? panel;
    private Carousel? paginas;

    /// <inheritdoc/>
    protected override void OnApplyTemplate(TemplateAppliedEventArgs e)
    {
        base.OnApplyTemplate(e);
        if (panel is not null)
        {
            panel.ProximaPaginaEvent -= Panel_ProximaPaginaEvent;
        }

        panel = e.NameScope.Find<InfoStatusPanel>("PART_Panel");
        paginas = e.NameScope.Find<Carousel>("PART_Paginas");
        if (panel is not null)
        {
            panel.ProximaPaginaEvent += Panel_ProximaPaginaEvent;
        }
    }

    /// <inheritdoc/>
    protected override void OnPointerPressed(PointerPressedEventArgs e)
    {
        if (panel is not null)
        {
            panel.IsExpanded = false;
        }
    }

    private void Panel_ProximaPaginaEvent(object? sender, RoutedEventArgs e)
    {
        if (paginas is not null && paginas.Items.Count > 0)
        {
            paginas.SelectedIndex = (paginas.SelectedIndex + 1) % paginas.Items.Count;
        }
    }
}
