/*
 * Groups four fixed TemposLiquido instances, one per period, that the service fills in. Because
 * the instances never change, bindings stay attached to the same objects and only the nullable
 * times inside them change.
 */
using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

/// <summary>Tempos do controlador de pulverização por período, atualizados pelo serviço.</summary>
public sealed class ModeloControladorPulverizacao : ObservableObject
{
    public TemposLiquido TempoAtual { get; } = new();
    public TemposLiquido TempoDia { get; } = new();
    public TemposLiquido TempoTalhao { get; } = new();
    public TemposLiquido TempoTotal { get; } = new();
}

/// <summary>Tempos de um período, em segundos.</summary>
public sealed class TemposLiquido : ObservableObject
{
    /// <summary>
    /// Null means the time has no value yet. SetProperty raises PropertyChanged only when the new
    /// value differs from the stored one.
    /// </summary>
    private float? _tempoAplicacao, _tempoPausa, _tempoDeslocamento;
    public float? TempoAplicacao { get => _tempoAplicacao; set => SetProperty(ref _tempoAplicacao, value); }
    public float? TempoPausa { get => _tempoPausa; set => SetProperty(ref _tempoPausa, value); }
    public float? TempoDeslocamento { get => _tempoDeslocamento; set => SetProperty(ref _tempoDeslocamento, value); }
}
