namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>As telas do controlador de pulverização (só o tipo é usado, por ApresentacaoTesteCalibracao.View).</summary>
public enum ApresentacoesControladorPulverizacao
{
}
