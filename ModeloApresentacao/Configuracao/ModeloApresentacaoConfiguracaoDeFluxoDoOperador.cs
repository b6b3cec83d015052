/*
 * Shows system information read once from the service at construction, together with four editable
 * flow fields of the operator configuration. Each getter reads from Edicao and returns null when
 * Edicao is null. Each setter passes Editar a function that returns a copy of the edit record with
 * that one field replaced through a with expression.
 */
using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Configuração de fluxo do operador: informações do sistema e parâmetros de fluxo de cada produto.</summary>
public sealed class ModeloApresentacaoConfiguracaoDeFluxoDoOperador : ModeloApresentacaoConfiguracaoDeFluxoDoOperadorBase
{
    public ModeloApresentacaoConfiguracaoDeFluxoDoOperador(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao)
        : base(servico, navegacao)
    {
        // For example, one product shows ProdutoUnico, and three products format
        // QuantidadeDeProdutos with the count 3.
        TipoAplicacao = Produtos.Count == 1 ? StringsLiquido.ProdutoUnico : string.Format(StringsLiquido.QuantidadeDeProdutos, Produtos.Count);
        // Any controller type other than Incremental is shown as Posicional.
        TipoControle = servico.TipoControladorAtivo == TipoControlador.Incremental ? StringsLiquido.Incremental : StringsLiquido.Posicional;
        // These are snapshots taken when the view model is built and are not refreshed afterwards.
        QuantidadeBicos = servico.QuantidadeBicos;
        LarguraTrabalho = servico.LarguraTrabalho;
    }

    public string TipoAplicacao { get; }
    public string TipoControle { get; }
    public int QuantidadeBicos { get; }
    /// <summary>m.</summary>
    public float LarguraTrabalho { get; }

    /// <summary>Pulsos por litro do fluxômetro.</summary>
    public int? ConstanteDoFluxometro
    {
        get => Edicao?.ConstanteDoFluxometro;
        set => Editar(e => e with { ConstanteDoFluxometro = value });
    }

    /// <summary>s.</summary>
    public float? TempoAcionamentoValvula
    {
        get => Edicao?.TempoAcionamentoValvula;
        set => Editar(e => e with { TempoAcionamentoValvula = value });
    }

    /// <summary>km/h, usada com a máquina parada.</summary>
    public float? VelocidadeTeorica
    {
        get => Edicao?.VelocidadeTeorica;
        set => Editar(e => e with { VelocidadeTeorica = value });
    }

    /// <summary>L/min.</summary>
    public float? VazaoMinima
    {
        get => Edicao?.VazaoMinima;
        set => Editar(e => e with { VazaoMinima = value });
    }
}
