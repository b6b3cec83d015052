// Substitui: a interface do dispositivo controlador de fluxo do pulverizador (hardware da máquina),
// reduzida ao que o serviço do módulo de apresentação usa.
namespace Solribex.Maquina.Dispositivos.ControladorPulverizacao;

/// <summary>
/// Controlador de fluxo do pulverizador. As leituras valem no instante da chamada; as configurações
/// lidas são cópias, e só passam ao controlador quando gravadas.
/// </summary>
public interface IControladorPulverizacaoDispositivo
{
    /// <summary>Tipo de controlador em uso na máquina.</summary>
    TipoControlador TipoControladorAtivo { get; set; }
    ParametrosControladorFluxo LerParametros(TipoControlador tipo);
    void GravarParametros(TipoControlador tipo, ParametrosControladorFluxo parametros);

    int QuantidadeProdutos { get; }
    ProdutoPulverizacao LerProduto(int produto);
    /// <summary>Grava a configuração do produto; o nível do tanque não muda (use <see cref="Abastecer"/>).</summary>
    void GravarProduto(int produto, ProdutoPulverizacao configuracao);
    /// <summary>Soma litros ao tanque do produto, até a capacidade; devolve o que entrou.</summary>
    float Abastecer(int produto, float litros);

    /// <summary>Largura de trabalho da barra, m.</summary>
    float LarguraTrabalho { get; }
    int QuantidadeBicos { get; }

    /// <summary>Velocidade simulada, km/h; null quando não há simulação (velocidade 0).</summary>
    float? VelocidadeSimulada { get; set; }
    /// <summary>Velocidade da máquina, km/h.</summary>
    float Velocidade { get; }
    /// <summary>Comando da válvula geral: ligada aplica os produtos ativos enquanto a máquina anda.</summary>
    bool ValvulaGeralLigada { get; set; }
    /// <summary>Válvula ligada, máquina andando e algum produto ativo com líquido.</summary>
    bool Aplicando { get; }
    LeituraProduto Ler(int produto);

    /// <summary>Coleta do teste de calibração: abre a válvula do produto com a máquina parada, na velocidade teórica, e conta pulsos e litros desde o início.</summary>
    void IniciarColeta(int produto);
    void PararColeta();
    bool Coletando { get; }
    long PulsosColetados { get; }
    /// <summary>Litros que passaram de fato na coleta (o que um recipiente mediria).</summary>
    float LitrosColetados { get; }

    TemposPeriodo LerTempos(PeriodoTempo periodo);
}
