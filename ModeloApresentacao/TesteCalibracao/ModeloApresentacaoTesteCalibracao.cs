using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>
/// O resultado do teste como a tela o mostra. Linha 1: com os pulsos por litro em uso no controlador; linha 2: com
/// os que o teste calcula (o que salvar gravaria). Em cada linha, ValvulaLigar são os pulsos contados com a válvula
/// aberta, ValvulaDesligar os contados depois do comando de fechar (a válvula ainda escoando) e Drone a coleta
/// inteira; o volume real de cada parte é o coletado, na proporção dos pulsos. SomaDrones é a contagem total.
/// </summary>
public abstract class ModeloApresentacaoTesteCalibracao : ModeloApresentacaoTesteCalibracaoBase
{
    private long _somaDrones;

    protected ModeloApresentacaoTesteCalibracao(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao,
        TipoControlador tipo) : base(servico, navegacao, tipo)
    {
    }

    public long SomaDrones { get => _somaDrones; private set => SetProperty(ref _somaDrones, value); }
    public ValoresTesteCalibracao ValvulaLigar { get; } = new();
    public ValoresTesteCalibracao ValvulaDesligar { get; } = new();
    public ValoresTesteCalibracao Drone1 { get; } = new();
    public ValoresTesteCalibracao ValvulaLigar2 { get; } = new();
    public ValoresTesteCalibracao ValvulaDesligar2 { get; } = new();
    public ValoresTesteCalibracao Drone2 { get; } = new();

    protected override void AtualizarResultado()
    {
        SomaDrones = Pulsos;
        var litros = Math.Max(VolumeColetado ?? 0, 0);
        var valvulaDesligada = Pulsos - PulsosValvulaLigada;
        Definir(ValvulaLigar, ValvulaDesligar, Drone1, ConstanteAtual);
        Definir(ValvulaLigar2, ValvulaDesligar2, Drone2, Math.Max(ConstanteNova ?? 0, 0));

        void Definir(ValoresTesteCalibracao ligar, ValoresTesteCalibracao desligar, ValoresTesteCalibracao coleta, int constante)
        {
            ligar.Definir(PulsosValvulaLigada, Pulsos > 0 ? litros * PulsosValvulaLigada / Pulsos : 0, constante);
            desligar.Definir(valvulaDesligada, Pulsos > 0 ? litros * valvulaDesligada / Pulsos : 0, constante);
            coleta.Definir(Pulsos, litros, constante);
        }
    }
}
