using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;

/// <summary>Cartão de um tanque na tela de abastecimento.</summary>
public sealed class ItemAbastecimentoTanque : ObservableObject
{
    private bool _isActive;
    private float? _quantidade;
    private float _volume;
    private float _alarme;

    public ItemAbastecimentoTanque(ProdutoItem produto, float capacidadeLitros, float volumeLitros, float alarmeLitros)
    {
        Produto = produto;
        CapacidadeLitros = capacidadeLitros;
        _alarme = alarmeLitros;
        VolumeLitros = volumeLitros;
    }

    public ProdutoItem Produto { get; }
    public float CapacidadeLitros { get; }

    /// <summary>Tanque escolhido para reabastecer.</summary>
    public bool IsActive { get => _isActive; set => SetProperty(ref _isActive, value); }

    /// <summary>Litros a pôr no tanque.</summary>
    public float? QuantidadeAReabastecerLitros { get => _quantidade; set => SetProperty(ref _quantidade, value); }

    /// <summary>Litros no tanque.</summary>
    public float VolumeLitros
    {
        get => _volume;
        set
        {
            if (!SetProperty(ref _volume, value)) return;
            OnPropertyChanged(nameof(BigStringIconValue));
            OnPropertyChanged(nameof(PercentualNumerico));
            OnPropertyChanged(nameof(IsAlerted));
        }
    }

    /// <summary>Litros que ainda cabem no tanque (o máximo a reabastecer).</summary>
    public float BigStringIconValue => MathF.Round(MathF.Max(CapacidadeLitros - VolumeLitros, 0), 1);
    /// <summary>Nível do tanque, 0 a 100 %.</summary>
    public double PercentualNumerico => CapacidadeLitros > 0 ? VolumeLitros / CapacidadeLitros * 100.0 : 0;
    /// <summary>Volume no alarme do tanque ou abaixo.</summary>
    public bool IsAlerted => VolumeLitros <= _alarme;

    /// <summary>A mesma regra com que a tela pinta a quantidade de vermelho.</summary>
    public bool QuantidadeInvalida => QuantidadeAReabastecerLitros is { } q
        && (q > BigStringIconValue || (CapacidadeLitros == BigStringIconValue && q == BigStringIconValue));
}
