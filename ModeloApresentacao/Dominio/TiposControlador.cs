using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;

/// <summary>Identidade das telas de configuração do controlador de pulverização (argumento de tipo das telas).</summary>
public sealed class IdentidadeTipoControladorPulverizacao
{
}

/// <summary>Um tipo de fluxo, editado na tela do controlador de fluxo.</summary>
public sealed class IdentidadeTipoFluxoPulverizacao : ObservableObject
{
    private int? _pulsosPorLitro;
    private float? _ganhoProporcionalPC, _ganhoIntegralPC, _ganhoDerivativoPC;

    public IdentidadeTipoFluxoPulverizacao(string nome, bool visivelEHabilitado)
    {
        Nome = nome;
        VisivelEHabilitado = visivelEHabilitado;
    }

    public string Nome { get; }
    /// <summary>Fluxo medido por fluxômetro: só então há valor real para obter e calibrar.</summary>
    public bool VisivelEHabilitado { get; }
    public int? PulsosPorLitro { get => _pulsosPorLitro; set => SetProperty(ref _pulsosPorLitro, value); }
    public float? GanhoProporcionalPC { get => _ganhoProporcionalPC; set => SetProperty(ref _ganhoProporcionalPC, value); }
    public float? GanhoIntegralPC { get => _ganhoIntegralPC; set => SetProperty(ref _ganhoIntegralPC, value); }
    public float? GanhoDerivativoPC { get => _ganhoDerivativoPC; set => SetProperty(ref _ganhoDerivativoPC, value); }

    public override string ToString() => Nome;
}

/// <summary>Filtros do controlador de fluxo incremental.</summary>
public sealed class ConfiguracaoControladorFluxoIncremental : ObservableObject
{
    private bool _enableLpf1, _enableLpf2, _addaEnable;
    /// <summary>Filtro passa-baixa do PID.</summary>
    public bool EnableLpf1 { get => _enableLpf1; set => SetProperty(ref _enableLpf1, value); }
    /// <summary>Filtro do comando da válvula.</summary>
    public bool EnableLpf2 { get => _enableLpf2; set => SetProperty(ref _enableLpf2, value); }
    /// <summary>Fluxo incremental automático.</summary>
    public bool AddaEnable { get => _addaEnable; set => SetProperty(ref _addaEnable, value); }
}
