using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Simulação com o controlador incremental.</summary>
public sealed class ModeloApresentacaoSimulacaoIncremental(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao)
    : ModeloApresentacaoSimulacao(servico, navegacao, TipoControlador.Incremental);
