using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>
/// Simulação de deslocamento: envia ao controlador uma velocidade simulada, com que ele regula a vazão como se a
/// máquina andasse, tendo em uso o tipo de controlador desta tela. A simulação continua ao sair da tela, até parar.
/// </summary>
public abstract class ModeloApresentacaoSimulacao : ModeloApresentacaoBase<ModeloControladorPulverizacao>
{
    private readonly ServicoControladorPulverizacao _servico;
    private readonly TipoControlador _tipo;
    private float? _velocidadeSimulada;
    private bool _simulando;

    protected ModeloApresentacaoSimulacao(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao,
        TipoControlador tipo) : base(navegacao)
    {
        _servico = servico;
        _tipo = tipo;
        _velocidadeSimulada = servico.VelocidadeSimulada;
        _simulando = servico.VelocidadeSimulada is not null;
        ComandoSimular = new RelayCommand(Simular);
        ComandoParar = new RelayCommand(Parar);
    }

    /// <summary>Velocidade a simular, km/h.</summary>
    public float? VelocidadeSimulada { get => _velocidadeSimulada; set => SetProperty(ref _velocidadeSimulada, value); }
    public bool Simulando { get => _simulando; private set => SetProperty(ref _simulando, value); }
    public ICommand ComandoSimular { get; }
    public ICommand ComandoParar { get; }

    private void Simular()
    {
        if (VelocidadeSimulada is not > 0) return;
        _servico.TipoControladorAtivo = _tipo;
        _servico.VelocidadeSimulada = VelocidadeSimulada;
        Simulando = true;
    }

    private void Parar()
    {
        _servico.VelocidadeSimulada = null;
        Simulando = false;
    }
}
