// Substitui: os tipos de configuração e leitura do controlador de fluxo do pulverizador (dispositivo externo),
// na forma em que o módulo de apresentação os usa.
namespace Solribex.Maquina.Dispositivos.ControladorPulverizacao;

/// <summary>Tipo de controle da válvula: posicional (abre até uma posição) ou incremental (soma incrementos).</summary>
public enum TipoControlador { Posicional, Incremental }

/// <summary>Períodos em que o controlador acumula os tempos de aplicação, pausa e deslocamento.</summary>
public enum PeriodoTempo { Atual, Dia, Talhao, Total }

/// <summary>Um tipo de fluxo do controlador: constante de pulsos por litro e ganhos do PID.</summary>
public sealed class TipoFluxo
{
    public string Nome { get; set; } = "";
    /// <summary>Verdadeiro quando o fluxo é medido por fluxômetro (permite obter e calibrar o valor real).</summary>
    public bool Medido { get; set; }
    public int PulsosPorLitro { get; set; }
    public float GanhoProporcional { get; set; }
    public float GanhoIntegral { get; set; }
    public float GanhoDerivativo { get; set; }

    public TipoFluxo Copiar() => (TipoFluxo)MemberwiseClone();
}

/// <summary>Parâmetros do controlador de fluxo de um tipo de controlador.</summary>
public sealed class ParametrosControladorFluxo
{
    public List<TipoFluxo> TiposFluxo { get; set; } = [];
    public int IndiceTipoFluxo { get; set; }
    /// <summary>Zona morta do erro, em %.</summary>
    public float ZonaMorta { get; set; }
    public float PotenciaMaxima { get; set; }
    public float IncrementoMinimo { get; set; }
    public float IncrementoMinimoInicial { get; set; }
    public float IncrementoMaximo { get; set; }
    /// <summary>Filtro passa-baixa do PID (EnableLpf1).</summary>
    public bool FiltroPid { get; set; }
    /// <summary>Filtro do comando da válvula (EnableLpf2).</summary>
    public bool FiltroComandoValvula { get; set; }
    /// <summary>Fluxo incremental automático (AddaEnable).</summary>
    public bool FluxoIncrementalAutomatico { get; set; }

    public TipoFluxo TipoFluxoSelecionado => TiposFluxo[Math.Clamp(IndiceTipoFluxo, 0, TiposFluxo.Count - 1)];

    public ParametrosControladorFluxo Copiar()
    {
        var copia = (ParametrosControladorFluxo)MemberwiseClone();
        copia.TiposFluxo = TiposFluxo.Select(t => t.Copiar()).ToList();
        return copia;
    }

    /// <summary>Valores de fábrica do controlador de cada tipo.</summary>
    public static ParametrosControladorFluxo Padrao(TipoControlador tipo) => tipo == TipoControlador.Posicional
        ? new()
        {
            TiposFluxo =
            [
                new() { Nome = "Fluxômetro", Medido = true, PulsosPorLitro = 600, GanhoProporcional = 2.5f, GanhoIntegral = 0.8f, GanhoDerivativo = 0.1f },
                new() { Nome = "Pressão", Medido = false, PulsosPorLitro = 600, GanhoProporcional = 1.5f, GanhoIntegral = 0.5f, GanhoDerivativo = 0 },
            ],
            ZonaMorta = 2, PotenciaMaxima = 100, IncrementoMinimo = 5, IncrementoMinimoInicial = 10, IncrementoMaximo = 50,
        }
        : new()
        {
            TiposFluxo =
            [
                new() { Nome = "Fluxômetro", Medido = true, PulsosPorLitro = 600, GanhoProporcional = 1.2f, GanhoIntegral = 0.4f, GanhoDerivativo = 0 },
                new() { Nome = "Pressão", Medido = false, PulsosPorLitro = 600, GanhoProporcional = 1, GanhoIntegral = 0.3f, GanhoDerivativo = 0 },
            ],
            ZonaMorta = 3, PotenciaMaxima = 80, IncrementoMinimo = 2, IncrementoMinimoInicial = 5, IncrementoMaximo = 20,
            FiltroPid = true, FiltroComandoValvula = true, FluxoIncrementalAutomatico = false,
        };
}

/// <summary>Configuração de um produto (uma linha de aplicação com seu tanque e fluxômetro).</summary>
public sealed class ProdutoPulverizacao
{
    public string Nome { get; set; } = "";
    public bool Ativo { get; set; }
    /// <summary>Dose alvo, L/ha.</summary>
    public float DoseAlvo { get; set; }
    public float CapacidadeTanque { get; set; }
    /// <summary>Volume no tanque (L) quando a configuração é lida; ao gravar, é ignorado (use Abastecer).</summary>
    public float NivelTanque { get; set; }
    /// <summary>Volume (L) abaixo do qual o tanque fica em alarme.</summary>
    public float AlarmeTanque { get; set; }
    /// <summary>Pulsos por litro que o fluxômetro deste produto gera de fato.</summary>
    public int ConstanteFluxometro { get; set; }
    /// <summary>Tempo de resposta da válvula, em segundos.</summary>
    public float TempoAcionamentoValvula { get; set; }
    /// <summary>Velocidade (km/h) usada com a máquina parada, na coleta do teste de calibração.</summary>
    public float VelocidadeTeorica { get; set; }
    /// <summary>Vazão mínima mantida ao aplicar, L/min.</summary>
    public float VazaoMinima { get; set; }
    public bool RetornoCalibrado { get; set; }
    public bool InverterValvulaGeral { get; set; }

    public ProdutoPulverizacao Copiar() => (ProdutoPulverizacao)MemberwiseClone();
}

/// <summary>Tempos acumulados de um período, em segundos.</summary>
public readonly record struct TemposPeriodo(float Aplicacao, float Pausa, float Deslocamento);

/// <summary>Leitura instantânea de um produto.</summary>
/// <param name="VazaoReal">L/min que passa de fato.</param>
/// <param name="DoseReal">L/ha aplicada de fato (0 parado).</param>
/// <param name="DesvioDose">(real − alvo) ÷ alvo × 100, em %.</param>
/// <param name="VolumeTanque">L no tanque.</param>
public readonly record struct LeituraProduto(float VazaoReal, float DoseReal, float DesvioDose, float VolumeTanque);
