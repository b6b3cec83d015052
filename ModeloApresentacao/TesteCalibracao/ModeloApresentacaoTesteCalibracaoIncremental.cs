using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Teste de calibração do controlador incremental.</summary>
public sealed class ModeloApresentacaoTesteCalibracaoIncremental(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao)
    : ModeloApresentacaoTesteCalibracao(servico, navegacao, TipoControlador.Incremental);
