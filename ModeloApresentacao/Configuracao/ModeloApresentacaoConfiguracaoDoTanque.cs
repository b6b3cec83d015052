/*
 * Shows the tank settings of the active products as editable cards and writes them back to the
 * controller on save. The constructor reads each product through the service and skips inactive
 * ones. For each active product it stores a snapshot of name, capacity and alarm in _gravados and
 * subscribes to the card's PropertyChanged, so any edit runs Reavaliar. Reavaliar turns saving on
 * only when every card is valid and at least one differs from its snapshot. SalvarTanques writes
 * every card, refreshes the snapshots and turns saving off again.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Utils;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Configuração dos tanques dos produtos ativos: nome, capacidade e volume de alarme.</summary>
public sealed class ModeloApresentacaoConfiguracaoDoTanque : ModeloApresentacaoBase<IdentidadeTipoControladorPulverizacao>
{
    private readonly ServicoControladorPulverizacao _servico;
    /// <summary>
    /// Last saved values by product index. Entries exist for exactly the products that got a card,
    /// so the lookup in Reavaliar always finds one.
    /// </summary>
    private readonly Dictionary<int, (string Nome, float? Capacidade, float? Alarme)> _gravados = [];
    private bool _enableSalvar;

    public ModeloApresentacaoConfiguracaoDoTanque(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao) : base(navegacao)
    {
        _servico = servico;
        for (var i = 0; i < servico.QuantidadeProdutos; i++)
        {
            var p = servico.LerProduto(i);
            if (!p.Ativo) continue;
            // The card keeps the controller index i rather than its list position, so saving
            // writes the right slot even when products are skipped. For example, with product 1
            // inactive the cards hold 0 and 2.
            var dados = new DadosAlarmeCapacidade(i) { NomeProduto = p.Nome, CapacidadeTanque = p.CapacidadeTanque, ValorAlarme = p.AlarmeTanque };
            _gravados[i] = Valores(dados);
            // Any change on any card re-evaluates all cards, not just the one that changed.
            dados.PropertyChanged += (_, _) => Reavaliar();
            AlarmesCapacidadeAtivos.Add(dados);
        }
        Salvar = new RelayCommand(SalvarTanques);
    }

    public ObservableCollection<DadosAlarmeCapacidade> AlarmesCapacidadeAtivos { get; } = [];

    /// <summary>Há alterações e todos os cartões são válidos.</summary>
    public bool EnableSalvar { get => _enableSalvar; private set => SetProperty(ref _enableSalvar, value); }

    public ICommand Salvar { get; }
    public ICommand? ShowPopupSalvar { get; set; }

    private void SalvarTanques()
    {
        // The command has no CanExecute, so this check is what keeps an invalid or unchanged form
        // from being written.
        if (!EnableSalvar) return;
        foreach (var dados in AlarmesCapacidadeAtivos)
        {
            // Starts from the product as the controller holds it, so only name, capacity and alarm
            // are overwritten.
            var p = _servico.LerProduto(dados.Produto);
            p.Nome = dados.NomeProduto.Trim();
            // Reached only after Reavaliar found every card Valido.
            p.CapacidadeTanque = dados.CapacidadeTanque!.Value;
            p.AlarmeTanque = dados.ValorAlarme!.Value;
            // The service also refreshes the panel models after each write.
            _servico.GravarProduto(dados.Produto, p);
            _gravados[dados.Produto] = Valores(dados);
        }
        // Every card now matches its new snapshot, so this is the value Reavaliar would compute.
        EnableSalvar = false;
        ShowPopupSalvar?.Execute(null);
    }

    /// <summary>
    /// Tuples compare by component. If a valid card's capacity goes from 500 to 600, this is true;
    /// setting it back to 500 makes it false again.
    /// </summary>
    private void Reavaliar() => EnableSalvar = AlarmesCapacidadeAtivos.All(d => d.Valido)
        && AlarmesCapacidadeAtivos.Any(d => Valores(d) != _gravados[d.Produto]);

    /// <summary>
    /// The nullable floats compare equal when both are null.
    /// </summary>
    private static (string, float?, float?) Valores(DadosAlarmeCapacidade d) => (d.NomeProduto, d.CapacidadeTanque, d.ValorAlarme);
}
