namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Navegação entre as telas do módulo, feita pelo terminal que o hospeda.</summary>
public interface INavegacaoPulverizacao
{
    /// <summary>Volta à tela anterior.</summary>
    void Voltar();
}
