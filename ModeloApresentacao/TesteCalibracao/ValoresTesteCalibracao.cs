using CommunityToolkit.Mvvm.ComponentModel;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Uma leitura do teste de calibração, comparando pulsos e litros com uma constante de pulsos por litro.</summary>
public sealed class ValoresTesteCalibracao : ObservableObject
{
    private float _programado, _metrico, _calculado, _real, _erro;

    /// <summary>Pulsos esperados para o volume real com a constante.</summary>
    public float Programado { get => _programado; private set => SetProperty(ref _programado, value); }
    /// <summary>Pulsos contados pelo fluxômetro.</summary>
    public float Metrico { get => _metrico; private set => SetProperty(ref _metrico, value); }
    /// <summary>Litros que o controlador calcula (pulsos ÷ constante).</summary>
    public float Calculado { get => _calculado; private set => SetProperty(ref _calculado, value); }
    /// <summary>Litros medidos pelo usuário.</summary>
    public float Real { get => _real; private set => SetProperty(ref _real, value); }
    /// <summary>(métrico − programado) ÷ programado × 100, em %; o mesmo que (calculado − real) ÷ real.</summary>
    public float Erro { get => _erro; private set => SetProperty(ref _erro, value); }

    internal void Definir(long pulsos, float litros, int constante)
    {
        Programado = constante * litros;
        Metrico = pulsos;
        Calculado = constante > 0 ? (float)pulsos / constante : 0;
        Real = litros;
        Erro = Programado > 0 ? (pulsos - Programado) / Programado * 100 : 0;
    }
}
