/*
 * Holds observable values for the spray panel for up to three products: names, doses, flow rates
 * and tank volumes. Each setter goes through SetProperty, so bound views refresh when
 * ServicoControladorPulverizacao.Atualizar writes new readings. Doses and Vazoes are fixed
 * instances that are updated in place. Produtos and Volumes can also be replaced whole, which
 * notifies bindings on the container property itself.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Doses, vazões e volumes dos três produtos para o painel, atualizados pelo serviço.</summary>
public sealed class DoseLiquido : ObservableObject
{
    /// <summary>
    /// Created up front, so bindings never meet null before the first update.
    /// </summary>
    private ProdutosLiquido _produtos = new();
    private VolumesLiquido _volumes = new();
    /// <summary>
    /// Replacing the object raises a change for Produtos. The service writes into the existing
    /// instance instead.
    /// </summary>
    public ProdutosLiquido Produtos { get => _produtos; set => SetProperty(ref _produtos, value); }
    /// <summary>
    /// Get-only, so bindings always observe this same instance.
    /// </summary>
    public DosesLiquido Doses { get; } = new();
    public VazoesLiquido Vazoes { get; } = new();
    public VolumesLiquido Volumes { get => _volumes; set => SetProperty(ref _volumes, value); }
}

/// <summary>
/// Three fixed product slots. A slot the controller does not have keeps an empty name, because the
/// service writes "" for it.
/// </summary>
public sealed class ProdutosLiquido : ObservableObject
{
    /// <summary>
    /// Start empty rather than null, so views can show them before any update.
    /// </summary>
    private string _nomeProduto1 = "", _nomeProduto2 = "", _nomeProduto3 = "";
    public string NomeProduto1 { get => _nomeProduto1; set => SetProperty(ref _nomeProduto1, value); }
    public string NomeProduto2 { get => _nomeProduto2; set => SetProperty(ref _nomeProduto2, value); }
    public string NomeProduto3 { get => _nomeProduto3; set => SetProperty(ref _nomeProduto3, value); }
}

/// <summary>Doses em L/ha; CorProdutoN é o desvio da dose atual sobre a alvo, em %.</summary>
public sealed class DosesLiquido : ObservableObject
{
    /// <summary>
    /// All values start at 0, and the service writes 0 for slots beyond the controller's product
    /// count.
    /// </summary>
    private float _cor1, _cor2, _cor3, _atual1, _atual2, _atual3, _alvo1, _alvo2, _alvo3;
    /// <summary>
    /// Filled from the controller's dose deviation reading for product 1; products 2 and 3 follow
    /// the same pattern.
    /// </summary>
    public float CorProduto1 { get => _cor1; set => SetProperty(ref _cor1, value); }
    public float CorProduto2 { get => _cor2; set => SetProperty(ref _cor2, value); }
    public float CorProduto3 { get => _cor3; set => SetProperty(ref _cor3, value); }
    public float DoseAtualProduto1 { get => _atual1; set => SetProperty(ref _atual1, value); }
    public float DoseAtualProduto2 { get => _atual2; set => SetProperty(ref _atual2, value); }
    public float DoseAtualProduto3 { get => _atual3; set => SetProperty(ref _atual3, value); }
    /// <summary>
    /// Target doses come from the product configuration, while the current doses come from live
    /// readings.
    /// </summary>
    public float DoseAlvoProduto1 { get => _alvo1; set => SetProperty(ref _alvo1, value); }
    public float DoseAlvoProduto2 { get => _alvo2; set => SetProperty(ref _alvo2, value); }
    public float DoseAlvoProduto3 { get => _alvo3; set => SetProperty(ref _alvo3, value); }
}

/// <summary>Vazões reais em L/min.</summary>
public sealed class VazoesLiquido : ObservableObject
{
    /// <summary>
    /// Filled from each product's real flow reading.
    /// </summary>
    private float _vazao1, _vazao2, _vazao3;
    public float VazaoProduto1 { get => _vazao1; set => SetProperty(ref _vazao1, value); }
    public float VazaoProduto2 { get => _vazao2; set => SetProperty(ref _vazao2, value); }
    public float VazaoProduto3 { get => _vazao3; set => SetProperty(ref _vazao3, value); }
}

/// <summary>Volumes nos tanques, em litros.</summary>
public sealed class VolumesLiquido : ObservableObject
{
    /// <summary>
    /// Filled from each product's tank volume reading, which Abastecer and GravarProduto also
    /// refresh.
    /// </summary>
    private float _volume1, _volume2, _volume3;
    public float VolumeProduto1 { get => _volume1; set => SetProperty(ref _volume1, value); }
    public float VolumeProduto2 { get => _volume2; set => SetProperty(ref _volume2, value); }
    public float VolumeProduto3 { get => _volume3; set => SetProperty(ref _volume3, value); }
}
