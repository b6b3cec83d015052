using System.Globalization;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>
/// Configuração do controlador de fluxo posicional. Os campos começam com os valores do controlador;
/// editados, ficam pendentes (<see cref="HabilitarCalibracao"/>) até Calibrar gravá-los no controlador.
/// </summary>
public class ModeloApresentacaoConfiguracaoControladorFluxo : ModeloApresentacaoBase<IdentidadeTipoControladorPulverizacao>
{
    private readonly ServicoControladorPulverizacao _servico;
    private ParametrosControladorFluxo _gravados;   // o que o controlador tem
    private IdentidadeTipoFluxoPulverizacao? _tipoFluxo;
    private float? _zonaMorta, _potenciaMaxima, _incrementoMinimo, _incrementoMinimoInicial, _incrementoMaximo;
    private bool _bloquearEdicao, _calibracaoRealHabilitada, _restaurarHabilitado, _calibrarHabilitado, _habilitarCalibracao;
    private int? _pulsosPorLitroReal;
    private bool _carregando;

    public ModeloApresentacaoConfiguracaoControladorFluxo(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao)
        : this(servico, navegacao, TipoControlador.Posicional)
    {
    }

    protected ModeloApresentacaoConfiguracaoControladorFluxo(ServicoControladorPulverizacao servico, INavegacaoPulverizacao navegacao,
        TipoControlador tipo) : base(navegacao)
    {
        _servico = servico;
        Tipo = tipo;
        _gravados = servico.LerParametros(tipo);
        AuxTipoFluxo = _gravados.TiposFluxo.Select(t => new IdentidadeTipoFluxoPulverizacao(t.Nome, t.Medido)).ToList();
        foreach (var item in AuxTipoFluxo)
            item.PropertyChanged += (_, _) => Reavaliar();
        ComandoRestaurar = new RelayCommand(RestaurarLiquido);
        ComandoCalibrarFluxo = new RelayCommand(CalibrarFluxo);
        OperacaoAbrirPopUpObterCommand = new RelayCommand(() =>
        {
            CalcularConstantesCalibracaoAntesDeObter();
            ObterLiquidoReal();
            ShowPopUpObter?.Execute(null);
        });
        OperacaoAbrirPopUpCalibracaoCommand = new RelayCommand(() =>
        {
            ExecutarRegistroDoPulso();
            ShowPopupCalibrar?.Execute(null);
        });
        _bloquearEdicao = !servico.Aplicando;   // true = edição permitida; não se configura aplicando
        Carregar(_gravados);
    }

    protected TipoControlador Tipo { get; }

    // Comandos de abertura dos diálogos, entregues pela tela ao carregar.
    public ICommand? ShowPopupRestaurar { get; set; }
    public ICommand? ShowPopupCalibrar { get; set; }
    public ICommand? ShowPopUpObter { get; set; }

    public ICommand ComandoRestaurar { get; }
    /// <summary>Grava no controlador a configuração editada (Calibrar).</summary>
    public ICommand ComandoCalibrarFluxo { get; }
    /// <summary>Obter real: calcula e lê os valores reais do controlador para os campos, depois mostra o resultado.</summary>
    public ICommand OperacaoAbrirPopUpObterCommand { get; }
    /// <summary>Calibrar real: grava no controlador os pulsos por litro obtidos, depois mostra o resultado.</summary>
    public ICommand OperacaoAbrirPopUpCalibracaoCommand { get; }

    /// <summary>Levantado pela tela só enquanto ComandoRestaurar executa a pedido do usuário.</summary>
    public bool RealizarRestauracao { get; set; }

    public IReadOnlyList<IdentidadeTipoFluxoPulverizacao> AuxTipoFluxo { get; }

    public IdentidadeTipoFluxoPulverizacao? IdentidadeTipoFluxoPulverizacao
    {
        get => _tipoFluxo;
        set { if (value is not null && SetProperty(ref _tipoFluxo, value)) Reavaliar(); }
    }

    public float? ZonaMortaPC { get => _zonaMorta; set => Alterar(ref _zonaMorta, value); }
    public float? PotenciaMaximaPC { get => _potenciaMaxima; set => Alterar(ref _potenciaMaxima, value); }
    public float? IncrementoMinimoPC { get => _incrementoMinimo; set => Alterar(ref _incrementoMinimo, value); }
    public float? IncrementoMinimoInicialPC { get => _incrementoMinimoInicial; set => Alterar(ref _incrementoMinimoInicial, value); }
    public float? IncrementoMaximoPC { get => _incrementoMaximo; set => Alterar(ref _incrementoMaximo, value); }

    /// <summary>Verdadeiro quando a edição está permitida (o controlador não está aplicando).</summary>
    public bool BloquearEdicao { get => _bloquearEdicao; set { if (SetProperty(ref _bloquearEdicao, value)) Reavaliar(); } }
    /// <summary>Há pulsos por litro reais obtidos e ainda não gravados.</summary>
    public bool CalibracaoRealHabilitada { get => _calibracaoRealHabilitada; private set => SetProperty(ref _calibracaoRealHabilitada, value); }
    /// <summary>Os campos diferem dos valores de fábrica.</summary>
    public bool RestaurarHabilitado { get => _restaurarHabilitado; private set => SetProperty(ref _restaurarHabilitado, value); }
    /// <summary>Há alterações, com todos os campos preenchidos, para gravar.</summary>
    public bool CalibrarHabilitado { get => _calibrarHabilitado; private set => SetProperty(ref _calibrarHabilitado, value); }
    /// <summary>Os campos diferem do que o controlador tem (alterações não salvas).</summary>
    public bool HabilitarCalibracao { get => _habilitarCalibracao; private set => SetProperty(ref _habilitarCalibracao, value); }

    /// <summary>Põe de volta nos campos os valores de fábrica; ficam pendentes até Calibrar.</summary>
    public void RestaurarLiquido()
    {
        _pulsosPorLitroReal = null;
        CalibracaoRealHabilitada = false;
        Carregar(_servico.ParametrosPadrao(Tipo));
    }

    /// <summary>Pulsos por litro reais = pulsos ÷ litros da última coleta do teste de calibração.</summary>
    public void CalcularConstantesCalibracaoAntesDeObter()
    {
        var litros = _servico.LitrosColetados;
        if (_servico.PulsosColetados > 0 && litros > 0)
            _pulsosPorLitroReal = (int)Math.Round(_servico.PulsosColetados / litros);
    }

    /// <summary>Lê para os campos os valores do controlador; num fluxo medido, os pulsos por litro passam a ser os reais calculados.</summary>
    public void ObterLiquidoReal()
    {
        _gravados = _servico.LerParametros(Tipo);
        Carregar(_gravados);
        if (_pulsosPorLitroReal is int real && IdentidadeTipoFluxoPulverizacao is { VisivelEHabilitado: true } tipoFluxo)
        {
            tipoFluxo.PulsosPorLitro = real;
            CalibracaoRealHabilitada = true;
        }
    }

    /// <summary>Registra no controlador os pulsos por litro do tipo de fluxo selecionado.</summary>
    public void ExecutarRegistroDoPulso()
    {
        if (IdentidadeTipoFluxoPulverizacao is not { PulsosPorLitro: > 0 and var pulsos } tipoFluxo) return;
        var indice = AuxTipoFluxo.ToList().IndexOf(tipoFluxo);
        var parametros = _servico.LerParametros(Tipo);
        parametros.TiposFluxo[indice].PulsosPorLitro = pulsos;
        _servico.GravarParametros(Tipo, parametros);
        _gravados.TiposFluxo[indice].PulsosPorLitro = pulsos;
        CalibracaoRealHabilitada = false;
        Reavaliar();
    }

    public void PopUpDialogHostCalibracao_Closed(object? parametro) => Reavaliar();
    public void PopUpDialogHostRestaurar_Closed(object? parametro) => Reavaliar();
    public void PopUpDialogHostObter_Closed(object? parametro) => Reavaliar();

    private void CalibrarFluxo()
    {
        if (!BloquearEdicao || Montar() is not { } parametros) return;
        _servico.GravarParametros(Tipo, parametros);
        _gravados = _servico.LerParametros(Tipo);
        CalibracaoRealHabilitada = false;
        Reavaliar();
        ShowPopupCalibrar?.Execute(null);
    }

    /// <summary>Valores extras do tipo de controlador (filtros do incremental).</summary>
    protected virtual void CarregarExtras(ParametrosControladorFluxo parametros) { }
    protected virtual void AplicarExtras(ParametrosControladorFluxo parametros) { }

    private void Carregar(ParametrosControladorFluxo p)
    {
        _carregando = true;
        for (var i = 0; i < AuxTipoFluxo.Count && i < p.TiposFluxo.Count; i++)
        {
            var (item, tipo) = (AuxTipoFluxo[i], p.TiposFluxo[i]);
            item.PulsosPorLitro = tipo.PulsosPorLitro;
            item.GanhoProporcionalPC = tipo.GanhoProporcional;
            item.GanhoIntegralPC = tipo.GanhoIntegral;
            item.GanhoDerivativoPC = tipo.GanhoDerivativo;
        }
        IdentidadeTipoFluxoPulverizacao = AuxTipoFluxo[Math.Clamp(p.IndiceTipoFluxo, 0, AuxTipoFluxo.Count - 1)];
        ZonaMortaPC = p.ZonaMorta;
        PotenciaMaximaPC = p.PotenciaMaxima;
        IncrementoMinimoPC = p.IncrementoMinimo;
        IncrementoMinimoInicialPC = p.IncrementoMinimoInicial;
        IncrementoMaximoPC = p.IncrementoMaximo;
        CarregarExtras(p);
        _carregando = false;
        Reavaliar();
    }

    /// <summary>Os parâmetros dos campos, ou null se algum está vazio.</summary>
    private ParametrosControladorFluxo? Montar()
    {
        var tiposPreenchidos = AuxTipoFluxo.All(t => t.PulsosPorLitro is not null && t.GanhoProporcionalPC is not null
            && t.GanhoIntegralPC is not null && t.GanhoDerivativoPC is not null);
        if (!tiposPreenchidos || IdentidadeTipoFluxoPulverizacao is null
            || new[] { ZonaMortaPC, PotenciaMaximaPC, IncrementoMinimoPC, IncrementoMinimoInicialPC, IncrementoMaximoPC }.Contains(null))
            return null;

        var p = _gravados.Copiar();
        for (var i = 0; i < AuxTipoFluxo.Count; i++)
        {
            var (item, tipo) = (AuxTipoFluxo[i], p.TiposFluxo[i]);
            tipo.PulsosPorLitro = item.PulsosPorLitro!.Value;
            tipo.GanhoProporcional = item.GanhoProporcionalPC!.Value;
            tipo.GanhoIntegral = item.GanhoIntegralPC!.Value;
            tipo.GanhoDerivativo = item.GanhoDerivativoPC!.Value;
        }
        p.IndiceTipoFluxo = AuxTipoFluxo.ToList().IndexOf(IdentidadeTipoFluxoPulverizacao);
        p.ZonaMorta = ZonaMortaPC!.Value;
        p.PotenciaMaxima = PotenciaMaximaPC!.Value;
        p.IncrementoMinimo = IncrementoMinimoPC!.Value;
        p.IncrementoMinimoInicial = IncrementoMinimoInicialPC!.Value;
        p.IncrementoMaximo = IncrementoMaximoPC!.Value;
        AplicarExtras(p);
        return p;
    }

    protected void Reavaliar()
    {
        if (_carregando) return;
        var editados = Montar();
        HabilitarCalibracao = editados is null || Chave(editados) != Chave(_gravados);
        CalibrarHabilitado = HabilitarCalibracao && editados is not null && BloquearEdicao;
        RestaurarHabilitado = BloquearEdicao && (editados is null || Chave(editados) != Chave(_servico.ParametrosPadrao(Tipo)));
    }

    private void Alterar(ref float? campo, float? valor, [System.Runtime.CompilerServices.CallerMemberName] string? nome = null)
    {
        if (SetProperty(ref campo, valor, nome)) Reavaliar();
    }

    private static string Chave(ParametrosControladorFluxo p) => string.Join(";",
        p.TiposFluxo.Select(t => FormattableString.Invariant($"{t.PulsosPorLitro},{t.GanhoProporcional},{t.GanhoIntegral},{t.GanhoDerivativo}"))
            .Append(FormattableString.Invariant($"{p.IndiceTipoFluxo},{p.ZonaMorta},{p.PotenciaMaxima},{p.IncrementoMinimo},{p.IncrementoMinimoInicial},{p.IncrementoMaximo},{p.FiltroPid},{p.FiltroComandoValvula},{p.FluxoIncrementalAutomatico}")));
}
