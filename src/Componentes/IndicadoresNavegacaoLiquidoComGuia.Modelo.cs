namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;

public sealed partial class IndicadoresNavegacaoLiquidoComGuia
{
    /// <summary>Nothing to load: the five columns come from Modelo, this control's template.</summary>
    private void InitializeComponent() => Template = Modelo;
}
