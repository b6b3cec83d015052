using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Base dos modelos de apresentação do módulo; <typeparamref name="T"/> é a identidade da tela.</summary>
public abstract class ModeloApresentacaoBase<T> : ObservableObject
{
    protected ModeloApresentacaoBase(INavegacaoPulverizacao navegacao)
    {
        Navegacao = navegacao;
        ComandoVoltar = new RelayCommand(Voltar);
    }

    protected INavegacaoPulverizacao Navegacao { get; }

    /// <summary>Volta sem salvar.</summary>
    public ICommand ComandoVoltar { get; }

    /// <summary>Volta sem salvar.</summary>
    public void Voltar() => Navegacao.Voltar();
}
