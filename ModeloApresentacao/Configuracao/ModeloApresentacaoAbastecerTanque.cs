/*
 * Lists one ItemAbastecimentoTanque per active product read from the service. It recomputes
 * VerificarErroPreenchimento whenever any item property changes. Abastecer adds each chosen
 * positive quantity through the service, reloads the tank level from it and clears the quantity.
 * It then runs the confirmation command that the view supplies.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Reabastecimento dos tanques: escolhe os tanques, informa os litros e soma-os no controlador.</summary>
public sealed class ModeloApresentacaoAbastecerTanque : ModeloApresentacaoBase<ModeloControladorPulverizacao>
{
    private readonly ServicoControladorPulverizacao _servico;
    private bool _verificarErroPreenchimento;

    public ModeloApresentacaoAbastecerTanque(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao) : base(navegacao)
    {
        _servico = servico;
        for (var i = 0; i < servico.QuantidadeProdutos; i++)
        {
            var p = servico.LerProduto(i);
            // Inactive products are skipped, so Produto.Indice keeps the controller index rather
            // than the list position. For example, if only products 0 and 2 are active, the items
            // carry indices 0 and 2.
            if (!p.Ativo) continue;
            var item = new ItemAbastecimentoTanque(new(i, p.Nome), p.CapacidadeTanque, p.NivelTanque, p.AlarmeTanque);
            // Every property change triggers a reevaluation, including the volume and quantity
            // updates that Abastecer makes itself.
            item.PropertyChanged += (_, _) => Reavaliar();
            AutocompleteItensCadastrados.Add(item);
        }
        AbastecerCommand = new RelayCommand(Abastecer);
        DesativarFunctionHostCommand = new RelayCommand(Voltar);
    }

    public ObservableCollection<ItemAbastecimentoTanque> AutocompleteItensCadastrados { get; } = [];

    /// <summary>Algum tanque escolhido com quantidade positiva, e nenhuma quantidade dos escolhidos inválida.</summary>
    public bool VerificarErroPreenchimento { get => _verificarErroPreenchimento; private set => SetProperty(ref _verificarErroPreenchimento, value); }

    public ICommand AbastecerCommand { get; }
    /// <summary>Volta sem abastecer.</summary>
    public ICommand DesativarFunctionHostCommand { get; }
    public ICommand? ShowPopupAbastecer { get; set; }

    private void Abastecer()
    {
        if (!VerificarErroPreenchimento) return;
        // A lifted comparison on a null quantity yields false, so chosen tanks with no quantity
        // are left out.
        foreach (var item in AutocompleteItensCadastrados.Where(i => i.IsActive && i.QuantidadeAReabastecerLitros > 0))
        {
            _servico.Abastecer(item.Produto.Indice, item.QuantidadeAReabastecerLitros!.Value);
            // The level is read back from the controller instead of being computed locally.
            item.VolumeLitros = _servico.LerProduto(item.Produto.Indice).NivelTanque;
            item.QuantidadeAReabastecerLitros = null;
        }
        ShowPopupAbastecer?.Execute(null);
    }

    private void Reavaliar()
    {
        var escolhidos = AutocompleteItensCadastrados.Where(i => i.IsActive).ToList();
        // Example: capacity 1000 L and volume 980 L give 20 L of free space. A chosen quantity of
        // 50 L is then invalid and the result is false, even if another chosen tank is valid.
        VerificarErroPreenchimento = escolhidos.Any(i => i.QuantidadeAReabastecerLitros > 0) && !escolhidos.Any(i => i.QuantidadeInvalida);
    }
}
