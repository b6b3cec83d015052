using System.Windows.Input;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>
/// Teste de calibração do fluxômetro: com a máquina parada, abre a válvula do primeiro produto ativo e conta os
/// pulsos; o usuário informa o volume coletado e salvar grava no controlador a nova constante de pulsos por litro
/// (pulsos ÷ litros) do tipo de controlador do teste.
/// </summary>
public abstract class ModeloApresentacaoTesteCalibracaoBase : ModeloApresentacaoBase<ModeloControladorPulverizacao>
{
    private DispatcherTimer? _temporizador;
    private ICommand? _showPopupIniciarColeta;
    private float? _volumeColetado;
    private bool _salvarComDiferenca, _salvo, _perguntouAoVoltar;

    protected ModeloApresentacaoTesteCalibracaoBase(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao,
        TipoControlador tipo) : base(navegacao)
    {
        Servico = servico;
        Tipo = tipo;
        ConstanteAtual = servico.LerPulsosPorLitro(tipo);
        ComandoSalvar = new RelayCommand(Salvar);
        ComandoLimpar = new RelayCommand(Limpar);
        ComandoVoltar = new RelayCommand(VoltarPerguntando);
        ComandoIniciarColeta = new RelayCommand(IniciarColeta);
        ComandoPararTeste = new RelayCommand(PararTeste);
    }

    protected ServicoControladorPulverizacao Servico { get; }
    protected TipoControlador Tipo { get; }

    /// <summary>Abre o diálogo de início; é aberto logo que a tela o entrega com o teste pronto, e de novo após limpar.</summary>
    public ICommand? ShowPopupIniciarColeta
    {
        get => _showPopupIniciarColeta;
        set
        {
            _showPopupIniciarColeta = value;
            if (value is not null && !Servico.Coletando && Pulsos == 0) value.Execute(null);
        }
    }
    public ICommand? ShowPopupNaoSalvou { get; set; }
    public ICommand? ShowPopupValorDiferente { get; set; }
    public ICommand? ShowPopupNuloNegativo { get; set; }

    /// <summary>O usuário aceitou gravar uma constante diferente da atual; vale para um salvamento.</summary>
    public bool SalvarComDiferenca { get => _salvarComDiferenca; set => SetProperty(ref _salvarComDiferenca, value); }

    /// <summary>Litros que o usuário mediu no recipiente da coleta.</summary>
    public float? VolumeColetado
    {
        get => _volumeColetado;
        set
        {
            if (!SetProperty(ref _volumeColetado, value)) return;
            _salvo = false;
            AtualizarResultado();
        }
    }

    public ICommand ComandoSalvar { get; }
    public ICommand ComandoLimpar { get; }
    /// <summary>Com um resultado não salvo, pergunta uma vez (<see cref="ShowPopupNaoSalvou"/>); senão, ou já perguntado, para o teste e volta.</summary>
    public new ICommand ComandoVoltar { get; }
    public ICommand ComandoIniciarColeta { get; }
    public ICommand ComandoPararTeste { get; }

    /// <summary>Pulsos contados na coleta, incluindo os que passam enquanto a válvula fecha.</summary>
    protected long Pulsos { get; private set; }
    /// <summary>Pulsos contados até o comando de fechar a válvula.</summary>
    protected long PulsosValvulaLigada { get; private set; }
    /// <summary>Pulsos por litro em uso no controlador.</summary>
    protected int ConstanteAtual { get; private set; }

    /// <summary>Pulsos por litro que o teste calcula (pulsos ÷ volume coletado); null sem volume.</summary>
    protected int? ConstanteNova => VolumeColetado is { } litros && litros != 0
        ? (int)Math.Clamp(Math.Round(Pulsos / litros), int.MinValue, int.MaxValue)
        : null;

    /// <summary>Mostra o resultado atual (contagem, volume e constantes).</summary>
    protected abstract void AtualizarResultado();

    private void IniciarColeta()
    {
        if (Servico.Coletando) return;
        Zerar();
        var produto = Enumerable.Range(0, Servico.QuantidadeProdutos).FirstOrDefault(i => Servico.LerProduto(i).Ativo);
        Servico.IniciarColeta(produto);
        _temporizador ??= CriarTemporizador();
        _temporizador.Start();
        AtualizarResultado();
    }

    private DispatcherTimer CriarTemporizador()
    {
        var temporizador = new DispatcherTimer { Interval = TimeSpan.FromSeconds(1) };
        temporizador.Tick += (_, _) => LerContagem(true);
        return temporizador;
    }

    /// <summary>Lê a contagem; depois de fechada a válvula, a leitura periódica para quando a contagem não muda mais.</summary>
    private void LerContagem(bool periodica = false)
    {
        var pulsos = Servico.PulsosColetados;
        if (Servico.Coletando) PulsosValvulaLigada = pulsos;
        else if (periodica && pulsos == Pulsos) _temporizador?.Stop();
        Pulsos = pulsos;
        AtualizarResultado();
    }

    /// <summary>Fecha a válvula; a contagem continua até a válvula terminar de fechar.</summary>
    private void PararTeste()
    {
        if (!Servico.Coletando) return;
        LerContagem();
        Servico.PararColeta();
    }

    private void Salvar()
    {
        if (Servico.Coletando) PararTeste();
        else if (_temporizador?.IsEnabled == true) LerContagem();
        if (ConstanteNova is not { } constante || constante <= 0)
        {
            _perguntouAoVoltar = false;
            ShowPopupNuloNegativo?.Execute(null);
            return;
        }
        if (constante != ConstanteAtual && !SalvarComDiferenca)
        {
            ShowPopupValorDiferente?.Execute(null);
            return;
        }
        Servico.GravarPulsosPorLitro(Tipo, constante);
        ConstanteAtual = constante;
        SalvarComDiferenca = false;
        _salvo = true;
        AtualizarResultado();
        // Salvar pelo diálogo de sair sem salvar conclui a saída.
        if (_perguntouAoVoltar) Sair();
    }

    private void Limpar()
    {
        if (Servico.Coletando) Servico.PararColeta();
        _temporizador?.Stop();
        Zerar();
        AtualizarResultado();
        ShowPopupIniciarColeta?.Execute(null);
    }

    private void Zerar()
    {
        Pulsos = PulsosValvulaLigada = 0;
        _volumeColetado = null;
        OnPropertyChanged(nameof(VolumeColetado));
        SalvarComDiferenca = _salvo = _perguntouAoVoltar = false;
        ConstanteAtual = Servico.LerPulsosPorLitro(Tipo);
    }

    // O "Não" do diálogo de sair sem salvar chama este mesmo comando: já perguntado, sai.
    private void VoltarPerguntando()
    {
        if (Pulsos > 0 && !_salvo && !_perguntouAoVoltar && ShowPopupNaoSalvou is { } perguntar)
        {
            _perguntouAoVoltar = true;
            perguntar.Execute(null);
            return;
        }
        Sair();
    }

    private void Sair()
    {
        _perguntouAoVoltar = false;
        _temporizador?.Stop();
        if (Servico.Coletando) Servico.PararColeta();
        Voltar();
    }
}
