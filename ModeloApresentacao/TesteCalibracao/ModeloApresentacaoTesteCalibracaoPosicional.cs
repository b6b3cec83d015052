using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Teste de calibração do controlador posicional.</summary>
public sealed class ModeloApresentacaoTesteCalibracaoPosicional(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao)
    : ModeloApresentacaoTesteCalibracao(servico, navegacao, TipoControlador.Posicional);
