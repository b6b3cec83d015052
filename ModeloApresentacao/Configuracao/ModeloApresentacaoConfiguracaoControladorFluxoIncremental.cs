/*
 * Extends the positional flow configuration with three switches held in
 * ConfiguracaoControladorFluxoIncremental and uses the Incremental controller type. CarregarExtras
 * copies the controller's filter flags into the switches whenever the base loads values.
 * AplicarExtras writes the switches back into the parameters that the base builds to compare or
 * save. Because the comparison key includes these flags, toggling a switch alone marks the
 * configuration as changed.
 */
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Configuração do controlador de fluxo incremental: a do posicional mais os filtros.</summary>
public sealed class ModeloApresentacaoConfiguracaoControladorFluxoIncremental : ModeloApresentacaoConfiguracaoControladorFluxo
{
    public ModeloApresentacaoConfiguracaoControladorFluxoIncremental(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao)
        : base(servico, navegacao, TipoControlador.Incremental)
    {
        // Subscribed after the base constructor, which has already loaded and reevaluated. From
        // then on any switch change reevaluates the enable flags.
        ConfiguracaoControladorFluxoIncremental.PropertyChanged += (_, _) => Reavaliar();
    }

    /// <summary>
    /// The property initializer runs before the base constructor, so the object already exists when
    /// the base constructor's load calls CarregarExtras.
    /// </summary>
    public ConfiguracaoControladorFluxoIncremental ConfiguracaoControladorFluxoIncremental { get; } = new();

    protected override void CarregarExtras(ParametrosControladorFluxo parametros)
    {
        ConfiguracaoControladorFluxoIncremental.EnableLpf1 = parametros.FiltroPid;
        ConfiguracaoControladorFluxoIncremental.EnableLpf2 = parametros.FiltroComandoValvula;
        ConfiguracaoControladorFluxoIncremental.AddaEnable = parametros.FluxoIncrementalAutomatico;
    }

    protected override void AplicarExtras(ParametrosControladorFluxo parametros)
    {
        parametros.FiltroPid = ConfiguracaoControladorFluxoIncremental.EnableLpf1;
        parametros.FiltroComandoValvula = ConfiguracaoControladorFluxoIncremental.EnableLpf2;
        parametros.FluxoIncrementalAutomatico = ConfiguracaoControladorFluxoIncremental.AddaEnable;
    }
}
