/*
 * Keeps two records for each active product read from the controller, both keyed by the
 * controller's product index: the values last written and the values being edited. Derived screens
 * read the selected product's record through Edicao and change it through Editar. Editar swaps in
 * a new immutable record and recomputes whether saving is allowed. Changing the selected product
 * only raises a change for every property, so edits to other products are kept. Salvar writes back
 * just the products whose edit differs from the written record, then marks them as written.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>
/// Base das telas de fluxo do operador: cada produto ativo tem uma cópia em edição; trocar de produto
/// mantém as edições dos outros, e Salvar grava no controlador os produtos alterados.
/// </summary>
public abstract class ModeloApresentacaoConfiguracaoDeFluxoDoOperadorBase : ModeloApresentacaoBase<IdentidadeTipoControladorPulverizacao>
{
    /// <summary>
    /// Value equality of the record is how changes are detected: editing a field back to its
    /// original value makes the edit equal to the written record again.
    /// </summary>
    protected sealed record EdicaoProduto(int? ConstanteDoFluxometro, float? TempoAcionamentoValvula, float? VelocidadeTeorica,
        float? VazaoMinima, bool RetornoCalibrado, bool InverterValvulaGeral)
    {
        /// <summary>
        /// Only the four nullable fields are checked; the two booleans always have a value.
        /// </summary>
        public bool Preenchida => ConstanteDoFluxometro is not null && TempoAcionamentoValvula is not null && VelocidadeTeorica is not null
            && VazaoMinima is not null;
    }

    /// <summary>
    /// At construction both dictionaries point each index to the same record, so no product starts
    /// out as edited.
    /// </summary>
    private readonly Dictionary<int, EdicaoProduto> _gravadas = [], _edicoes = [];
    private ProdutoItem? _produtoSelecionado;
    private bool _isSalvarEnabled;

    protected ModeloApresentacaoConfiguracaoDeFluxoDoOperadorBase(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao)
        : base(navegacao)
    {
        Servico = servico;
        var produtos = new List<ProdutoItem>();
        for (var i = 0; i < servico.QuantidadeProdutos; i++)
        {
            var p = servico.LerProduto(i);
            if (!p.Ativo) continue;
            // Inactive products are skipped, so indexes can have gaps; ProdutoItem keeps the
            // controller index, not the list position.
            produtos.Add(new(i, p.Nome));
            _gravadas[i] = _edicoes[i] = new(p.ConstanteFluxometro, p.TempoAcionamentoValvula, p.VelocidadeTeorica, p.VazaoMinima,
                p.RetornoCalibrado, p.InverterValvulaGeral);
        }
        Produtos = produtos;
        // With no active product the selection stays null, Edicao returns null and Editar does
        // nothing.
        _produtoSelecionado = produtos.FirstOrDefault();
        ComandoSalvar = new RelayCommand(Salvar);
    }

    protected ServicoControladorPulverizacao Servico { get; }

    public IReadOnlyList<ProdutoItem> Produtos { get; }

    /// <summary>Trocar o produto mostra os valores (editados ou do controlador) dele.</summary>
    public ProdutoItem? ProdutoSelecionado
    {
        get => _produtoSelecionado;
        set
        {
            // A null assignment is ignored, so the previous product stays selected.
            if (value is null || !SetProperty(ref _produtoSelecionado, value)) return;
            OnPropertyChanged(string.Empty);   // todos os campos do produto mudam
        }
    }

    /// <summary>Há alterações, com todos os campos preenchidos: salvar está habilitado (e sair pergunta antes).</summary>
    public bool IsSalvarEnabled { get => _isSalvarEnabled; private set => SetProperty(ref _isSalvarEnabled, value); }

    public ICommand ComandoSalvar { get; }
    public ICommand? ShowPopupSalvoComSucesso { get; set; }

    /// <summary>Edição do produto selecionado (null sem produto).</summary>
    protected EdicaoProduto? Edicao => _produtoSelecionado is { } p ? _edicoes[p.Indice] : null;

    /// <summary>Troca a edição do produto selecionado e reavalia o salvar.</summary>
    protected void Editar(Func<EdicaoProduto, EdicaoProduto> alteracao, [System.Runtime.CompilerServices.CallerMemberName] string? nome = null)
    {
        if (_produtoSelecionado is not { } produto) return;
        var nova = alteracao(_edicoes[produto.Indice]);
        if (nova == _edicoes[produto.Indice]) return;
        _edicoes[produto.Indice] = nova;
        OnPropertyChanged(nome);
        // Saving needs at least one changed product and every product's edit filled, not only the
        // selected one's.
        IsSalvarEnabled = _edicoes.Any(e => e.Value != _gravadas[e.Key]) && _edicoes.Values.All(e => e.Preenchida);
    }

    private void Salvar()
    {
        if (!IsSalvarEnabled) return;
        // ToList runs the filter before any _gravadas entry is replaced inside the loop.
        foreach (var (indice, edicao) in _edicoes.Where(e => e.Value != _gravadas[e.Key]).ToList())
        {
            // The current product is read first so fields outside the edit record keep their
            // controller values when written back.
            var p = Servico.LerProduto(indice);
            p.ConstanteFluxometro = edicao.ConstanteDoFluxometro!.Value;
            p.TempoAcionamentoValvula = edicao.TempoAcionamentoValvula!.Value;
            p.VelocidadeTeorica = edicao.VelocidadeTeorica!.Value;
            p.VazaoMinima = edicao.VazaoMinima!.Value;
            p.RetornoCalibrado = edicao.RetornoCalibrado;
            p.InverterValvulaGeral = edicao.InverterValvulaGeral;
            Servico.GravarProduto(indice, p);
            // The edit becomes the written record, so the product no longer counts as changed.
            _gravadas[indice] = edicao;
        }
        IsSalvarEnabled = false;
        ShowPopupSalvoComSucesso?.Execute(null);
    }
}
