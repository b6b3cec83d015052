using Avalonia.Threading;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;

/// <summary>
/// O que os modelos de apresentação pedem ao controlador de fluxo do pulverizador; também mantém
/// os modelos do painel (<see cref="DoseLiquido"/> e os tempos de <see cref="ModeloControladorPulverizacao"/>) em dia.
/// </summary>
public sealed class ServicoControladorPulverizacao
{
    private readonly IControladorPulverizacaoDispositivo _dispositivo;
    private DispatcherTimer? _temporizador;

    public ServicoControladorPulverizacao(IControladorPulverizacaoDispositivo dispositivo, DoseLiquido doseLiquido,
        ModeloControladorPulverizacao modeloControlador)
    {
        _dispositivo = dispositivo;
        DoseLiquido = doseLiquido;
        ModeloControlador = modeloControlador;
        Atualizar();
    }

    public DoseLiquido DoseLiquido { get; }
    public ModeloControladorPulverizacao ModeloControlador { get; }

    // Controlador de fluxo
    public TipoControlador TipoControladorAtivo { get => _dispositivo.TipoControladorAtivo; set => _dispositivo.TipoControladorAtivo = value; }
    /// <summary>Cópia dos parâmetros em uso no controlador.</summary>
    public ParametrosControladorFluxo LerParametros(TipoControlador tipo) => _dispositivo.LerParametros(tipo);
    /// <summary>Valores de fábrica (não grava nada).</summary>
    public ParametrosControladorFluxo ParametrosPadrao(TipoControlador tipo) => ParametrosControladorFluxo.Padrao(tipo);
    public void GravarParametros(TipoControlador tipo, ParametrosControladorFluxo parametros) => _dispositivo.GravarParametros(tipo, parametros);
    /// <summary>Pulsos por litro do tipo de fluxo selecionado no controlador.</summary>
    public int LerPulsosPorLitro(TipoControlador tipo) => _dispositivo.LerParametros(tipo).TipoFluxoSelecionado.PulsosPorLitro;
    /// <summary>Grava os pulsos por litro do tipo de fluxo selecionado, mantendo os demais parâmetros.</summary>
    public void GravarPulsosPorLitro(TipoControlador tipo, int pulsosPorLitro)
    {
        var parametros = _dispositivo.LerParametros(tipo);
        parametros.TipoFluxoSelecionado.PulsosPorLitro = pulsosPorLitro;
        _dispositivo.GravarParametros(tipo, parametros);
    }

    // Produtos, tanques e máquina
    public int QuantidadeProdutos => _dispositivo.QuantidadeProdutos;
    /// <summary>Cópia da configuração do produto (índice 0..QuantidadeProdutos-1), com o nível atual do tanque.</summary>
    public ProdutoPulverizacao LerProduto(int produto) => _dispositivo.LerProduto(produto);
    public void GravarProduto(int produto, ProdutoPulverizacao configuracao)
    {
        _dispositivo.GravarProduto(produto, configuracao);
        Atualizar();
    }
    /// <summary>Soma litros ao tanque, até a capacidade; devolve o que entrou.</summary>
    public float Abastecer(int produto, float litros)
    {
        var entrou = _dispositivo.Abastecer(produto, litros);
        Atualizar();
        return entrou;
    }
    public LeituraProduto Ler(int produto) => _dispositivo.Ler(produto);
    public float LarguraTrabalho => _dispositivo.LarguraTrabalho;
    public int QuantidadeBicos => _dispositivo.QuantidadeBicos;

    // Simulação e válvula
    /// <summary>Velocidade simulada em km/h; null para parar a simulação (velocidade 0).</summary>
    public float? VelocidadeSimulada { get => _dispositivo.VelocidadeSimulada; set => _dispositivo.VelocidadeSimulada = value; }
    public float Velocidade => _dispositivo.Velocidade;
    /// <summary>Válvula geral ligada/desligada.</summary>
    public bool ValvulaLigada { get => _dispositivo.ValvulaGeralLigada; set => _dispositivo.ValvulaGeralLigada = value; }
    public bool Aplicando => _dispositivo.Aplicando;

    // Coleta do teste de calibração
    public void IniciarColeta(int produto) => _dispositivo.IniciarColeta(produto);
    public void PararColeta() => _dispositivo.PararColeta();
    public bool Coletando => _dispositivo.Coletando;
    public long PulsosColetados => _dispositivo.PulsosColetados;
    public float LitrosColetados => _dispositivo.LitrosColetados;

    // Painel
    /// <summary>Começa a atualizar o painel a cada segundo (chamado pelo terminal, na thread da interface).</summary>
    public void IniciarAtualizacao()
    {
        if (_temporizador is not null) return;
        _temporizador = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        _temporizador.Tick += (_, _) => Atualizar();
        _temporizador.Start();
    }

    /// <summary>Copia as leituras do controlador para <see cref="DoseLiquido"/> e para os tempos.</summary>
    public void Atualizar()
    {
        var quantidade = Math.Min(_dispositivo.QuantidadeProdutos, 3);
        var nomes = new string[3];
        var cores = new float[3];
        var atuais = new float[3];
        var alvos = new float[3];
        var vazoes = new float[3];
        var volumes = new float[3];
        for (var i = 0; i < quantidade; i++)
        {
            var config = _dispositivo.LerProduto(i);
            var leitura = _dispositivo.Ler(i);
            nomes[i] = config.Nome;
            alvos[i] = config.DoseAlvo;
            cores[i] = leitura.DesvioDose;
            atuais[i] = leitura.DoseReal;
            vazoes[i] = leitura.VazaoReal;
            volumes[i] = leitura.VolumeTanque;
        }

        var p = DoseLiquido.Produtos;
        (p.NomeProduto1, p.NomeProduto2, p.NomeProduto3) = (nomes[0] ?? "", nomes[1] ?? "", nomes[2] ?? "");
        var d = DoseLiquido.Doses;
        (d.CorProduto1, d.CorProduto2, d.CorProduto3) = (cores[0], cores[1], cores[2]);
        (d.DoseAtualProduto1, d.DoseAtualProduto2, d.DoseAtualProduto3) = (atuais[0], atuais[1], atuais[2]);
        (d.DoseAlvoProduto1, d.DoseAlvoProduto2, d.DoseAlvoProduto3) = (alvos[0], alvos[1], alvos[2]);
        var v = DoseLiquido.Vazoes;
        (v.VazaoProduto1, v.VazaoProduto2, v.VazaoProduto3) = (vazoes[0], vazoes[1], vazoes[2]);
        var vol = DoseLiquido.Volumes;
        (vol.VolumeProduto1, vol.VolumeProduto2, vol.VolumeProduto3) = (volumes[0], volumes[1], volumes[2]);

        Copiar(PeriodoTempo.Atual, ModeloControlador.TempoAtual);
        Copiar(PeriodoTempo.Dia, ModeloControlador.TempoDia);
        Copiar(PeriodoTempo.Talhao, ModeloControlador.TempoTalhao);
        Copiar(PeriodoTempo.Total, ModeloControlador.TempoTotal);

        void Copiar(PeriodoTempo periodo, TemposLiquido destino)
        {
            var t = _dispositivo.LerTempos(periodo);
            destino.TempoAplicacao = t.Aplicacao;
            destino.TempoPausa = t.Pausa;
            destino.TempoDeslocamento = t.Deslocamento;
        }
    }
}
