// Substitui: o dispositivo controlador de fluxo do pulverizador (hardware ligado ao terminal da máquina).
// Substituto simples, sem rede: guarda a configuração recebida e calcula cada leitura a partir dela e do
// tempo decorrido (vazão = dose alvo × velocidade × largura ÷ 600, pulsos = litros × pulsos por litro,
// tanque caindo com a vazão, tempos de aplicação, pausa e deslocamento acumulando).
namespace Solribex.Maquina.Dispositivos.ControladorPulverizacao;

public sealed class ControladorPulverizacaoSimulado : IControladorPulverizacaoDispositivo
{
    private sealed class EstadoProduto
    {
        public ProdutoPulverizacao Config = new();
        public double Nivel;       // L no tanque
        public double VazaoReal;   // L/min
        public double Litros;      // L que passaram pelo fluxômetro desde a ligação
    }

    private readonly Func<DateTime> _relogio;
    private readonly Dictionary<TipoControlador, ParametrosControladorFluxo> _parametros = new()
    {
        [TipoControlador.Posicional] = ParametrosControladorFluxo.Padrao(TipoControlador.Posicional),
        [TipoControlador.Incremental] = ParametrosControladorFluxo.Padrao(TipoControlador.Incremental),
    };
    private readonly EstadoProduto[] _produtos;
    private readonly Dictionary<PeriodoTempo, (double Aplicacao, double Pausa, double Deslocamento)> _tempos =
        Enum.GetValues<PeriodoTempo>().ToDictionary(p => p, _ => (0d, 0d, 0d));
    private DateTime _ultimo;
    private float? _velocidadeSimulada;
    private bool _valvula;
    private int _produtoColeta = -1;   // produto da última coleta
    private bool _coletando;
    private double _litrosInicioColeta;

    /// <param name="relogio">Fonte de tempo (os testes passam a sua); por omissão, DateTime.Now.</param>
    public ControladorPulverizacaoSimulado(Func<DateTime>? relogio = null)
    {
        _relogio = relogio ?? (() => DateTime.Now);
        _ultimo = _relogio();
        _produtos =
        [
            Novo("Herbicida", true, 150, 2000, 200),
            Novo("Fungicida", true, 100, 1000, 100),
            Novo("Inseticida", false, 50, 600, 60),
        ];

        static EstadoProduto Novo(string nome, bool ativo, float dose, float capacidade, float alarme) => new()
        {
            Config = new()
            {
                Nome = nome, Ativo = ativo, DoseAlvo = dose, CapacidadeTanque = capacidade, AlarmeTanque = alarme,
                ConstanteFluxometro = 600, TempoAcionamentoValvula = 1.5f, VelocidadeTeorica = 10, VazaoMinima = 2,
            },
            Nivel = capacidade * 0.6f,   // tanques começam com 60 %
        };
    }

    private TipoControlador _tipoAtivo = TipoControlador.Posicional;
    public TipoControlador TipoControladorAtivo { get => _tipoAtivo; set { Avancar(); _tipoAtivo = value; } }

    public ParametrosControladorFluxo LerParametros(TipoControlador tipo) => _parametros[tipo].Copiar();

    public void GravarParametros(TipoControlador tipo, ParametrosControladorFluxo parametros)
    {
        Avancar();
        _parametros[tipo] = parametros.Copiar();
    }

    public int QuantidadeProdutos => _produtos.Length;

    public ProdutoPulverizacao LerProduto(int produto)
    {
        Avancar();
        var copia = _produtos[produto].Config.Copiar();
        copia.NivelTanque = (float)_produtos[produto].Nivel;
        return copia;
    }

    public void GravarProduto(int produto, ProdutoPulverizacao configuracao)
    {
        Avancar();
        var estado = _produtos[produto];
        estado.Config = configuracao.Copiar();
        estado.Nivel = Math.Min(estado.Nivel, configuracao.CapacidadeTanque);
    }

    public float Abastecer(int produto, float litros)
    {
        Avancar();
        var estado = _produtos[produto];
        var entrou = Math.Clamp(litros, 0, estado.Config.CapacidadeTanque - estado.Nivel);
        estado.Nivel += entrou;
        return (float)entrou;
    }

    public float LarguraTrabalho { get; } = 24;
    public int QuantidadeBicos { get; } = 48;

    public float? VelocidadeSimulada { get => _velocidadeSimulada; set { Avancar(); _velocidadeSimulada = value; } }
    public float Velocidade => Math.Max(_velocidadeSimulada ?? 0, 0);
    public bool ValvulaGeralLigada { get => _valvula; set { Avancar(); _valvula = value; } }
    public bool Aplicando { get { Avancar(); return AplicandoAgora(); } }

    private bool AplicandoAgora() => Enumerable.Range(0, _produtos.Length).Any(i => !(_coletando && i == _produtoColeta) && VelocidadeEfetiva(i) > 0);

    public LeituraProduto Ler(int produto)
    {
        Avancar();
        var estado = _produtos[produto];
        var velocidade = VelocidadeEfetiva(produto);
        var doseReal = velocidade > 0 && LarguraTrabalho > 0 ? estado.VazaoReal * 600 / (velocidade * LarguraTrabalho) : 0;
        var desvio = velocidade > 0 && estado.Config.DoseAlvo > 0 ? (doseReal - estado.Config.DoseAlvo) / estado.Config.DoseAlvo * 100 : 0;
        return new((float)estado.VazaoReal, (float)doseReal, (float)desvio, (float)estado.Nivel);
    }

    public void IniciarColeta(int produto)
    {
        Avancar();
        _produtoColeta = produto;
        _coletando = true;
        _litrosInicioColeta = _produtos[produto].Litros;
    }

    public void PararColeta()
    {
        Avancar();
        _coletando = false;
    }

    public bool Coletando => _coletando;

    private double LitrosDaColeta
    {
        get
        {
            Avancar();
            return _produtoColeta < 0 ? 0 : _produtos[_produtoColeta].Litros - _litrosInicioColeta;
        }
    }

    public long PulsosColetados => _produtoColeta < 0 ? 0 : (long)(LitrosDaColeta * _produtos[_produtoColeta].Config.ConstanteFluxometro);
    public float LitrosColetados => (float)LitrosDaColeta;

    public TemposPeriodo LerTempos(PeriodoTempo periodo)
    {
        Avancar();
        var t = _tempos[periodo];
        return new((float)t.Aplicacao, (float)t.Pausa, (float)t.Deslocamento);
    }

    /// <summary>Velocidade com que o produto está sendo aplicado: a teórica na coleta; a da máquina com a válvula ligada; senão 0.</summary>
    private double VelocidadeEfetiva(int produto)
    {
        var estado = _produtos[produto];
        if (estado.Nivel <= 0) return 0;
        if (_coletando && produto == _produtoColeta) return estado.Config.VelocidadeTeorica;
        return _valvula && estado.Config.Ativo ? Velocidade : 0;
    }

    /// <summary>Vazão (L/min) pedida pela dose alvo, nunca abaixo da vazão mínima enquanto aplica.</summary>
    private double VazaoAlvo(int produto)
    {
        var velocidade = VelocidadeEfetiva(produto);
        if (velocidade <= 0) return 0;
        var config = _produtos[produto].Config;
        return Math.Max(config.DoseAlvo * velocidade * LarguraTrabalho / 600, config.VazaoMinima);
    }

    /// <summary>
    /// Leva o estado até o instante atual. O controlador regula a vazão que mede (pulsos ÷ pulsos por litro
    /// configurados), então a vazão real tende a alvo × configurado ÷ constante do fluxômetro, com a
    /// resposta da válvula (constante de tempo = tempo de acionamento).
    /// </summary>
    private void Avancar()
    {
        var agora = _relogio();
        var dt = (agora - _ultimo).TotalSeconds;
        var virouDia = agora.Date != _ultimo.Date;
        _ultimo = agora;
        if (virouDia) _tempos[PeriodoTempo.Dia] = (0, 0, 0);
        if (dt <= 0) return;

        var aplicando = AplicandoAgora();
        var velocidade = Velocidade;
        foreach (var periodo in _tempos.Keys.ToList())
        {
            var t = _tempos[periodo];
            if (aplicando) t.Aplicacao += dt;
            else if (velocidade > 0) t.Deslocamento += dt;
            else t.Pausa += dt;
            _tempos[periodo] = t;
        }

        var pulsosPorLitro = LerParametrosAtivos().TipoFluxoSelecionado.PulsosPorLitro;
        for (var i = 0; i < _produtos.Length; i++)
        {
            var estado = _produtos[i];
            var constante = estado.Config.ConstanteFluxometro;
            var alvo = VazaoAlvo(i) * (constante > 0 && pulsosPorLitro > 0 ? (double)pulsosPorLitro / constante : 1);
            var tau = estado.Config.TempoAcionamentoValvula;
            var inicial = estado.VazaoReal;
            double litros, final;
            if (tau > 0)
            {
                var fator = Math.Exp(-dt / tau);
                final = alvo + (inicial - alvo) * fator;
                litros = (alvo * dt + (inicial - alvo) * tau * (1 - fator)) / 60;
            }
            else
            {
                final = alvo;
                litros = alvo * dt / 60;
            }
            if (litros >= estado.Nivel)
            {
                litros = estado.Nivel;
                final = 0;
            }
            estado.Nivel -= litros;
            estado.Litros += litros;
            estado.VazaoReal = final;
        }
    }

    private ParametrosControladorFluxo LerParametrosAtivos() => _parametros[_tipoAtivo];
}
