using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Simulação com o controlador posicional.</summary>
public sealed class ModeloApresentacaoSimulacaoPosicional(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao)
    : ModeloApresentacaoSimulacao(servico, navegacao, TipoControlador.Posicional);
