using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Utils;

/// <summary>Cartão de um tanque na configuração do tanque: nome, capacidade e volume de alarme (L).</summary>
public sealed class DadosAlarmeCapacidade : ObservableObject
{
    private string _nomeProduto = "";
    private float? _capacidadeTanque, _valorAlarme;

    public DadosAlarmeCapacidade(int produto) => Produto = produto;

    /// <summary>Índice do produto no controlador.</summary>
    public int Produto { get; }
    public string NomeProduto { get => _nomeProduto; set => SetProperty(ref _nomeProduto, value); }
    public float? CapacidadeTanque { get => _capacidadeTanque; set => SetProperty(ref _capacidadeTanque, value); }
    public float? ValorAlarme { get => _valorAlarme; set => SetProperty(ref _valorAlarme, value); }

    /// <summary>Nome preenchido, capacidade positiva e alarme abaixo dela (o que a tela pinta de vermelho é alarme ≥ capacidade).</summary>
    public bool Valido => !string.IsNullOrWhiteSpace(NomeProduto) && CapacidadeTanque > 0 && ValorAlarme is >= 0 && ValorAlarme < CapacidadeTanque;
}
