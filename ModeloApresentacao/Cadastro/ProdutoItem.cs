namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

/// <summary>Um produto do controlador numa lista de escolha: índice no controlador e nome.</summary>
public sealed record ProdutoItem(int Indice, string Nome)
{
    public override string ToString() => Nome;
}
