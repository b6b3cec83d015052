/*
 * Exposes two switches of the advanced operator configuration. They read false while Edicao is
 * null, and each setter passes Editar a copy of the record with one field changed.
 */
using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Configuração avançada de fluxo do operador: retorno calibrado e inversão da válvula geral, por produto.</summary>
public sealed class ModeloApresentacaoConfiguracaoDeFluxoDoOperadorAvancado : ModeloApresentacaoConfiguracaoDeFluxoDoOperadorBase
{
    public ModeloApresentacaoConfiguracaoDeFluxoDoOperadorAvancado(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao)
        : base(servico, navegacao)
    {
    }

    public bool ConfigOperadorRetornoCalibrado
    {
        get => Edicao?.RetornoCalibrado ?? false;
        set => Editar(e => e with { RetornoCalibrado = value });
    }

    public bool InverterValvulaGeral
    {
        get => Edicao?.InverterValvulaGeral ?? false;
        set => Editar(e => e with { InverterValvulaGeral = value });
    }
}
