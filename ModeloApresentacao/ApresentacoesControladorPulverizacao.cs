namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>As telas do controlador de pulverização.</summary>
public enum ApresentacoesControladorPulverizacao
{
    ConfiguracaoControladorFluxo,
    ConfiguracaoControladorFluxoIncremental,
    ConfiguracaoDeFluxoDoOperador,
    ConfiguracaoDeFluxoDoOperadorAvancado,
    ConfiguracaoDoTanque,
    AbastecerTanque,
    TesteCalibracaoIncremental,
    TesteCalibracaoPosicional,
    SimulacaoIncremental,
    SimulacaoPosicional,
}
