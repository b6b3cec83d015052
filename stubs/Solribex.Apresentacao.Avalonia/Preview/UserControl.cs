// Substitui Preview.UserControl da biblioteca externa de controles (Solribex.Apresentacao.Avalonia).
using Solribex.Infraestrutura.Dependency;

namespace Solribex.Apresentacao.Avalonia.Preview;

/// <summary>
/// Tela ligada a um modelo de apresentação: o modelo vem do contêiner do hospedeiro já no construtor
/// (antes do corpo do construtor derivado) e vira o DataContext.
/// </summary>
public class UserControl<TModel, TX, TY> : global::Avalonia.Controls.UserControl
{
    public UserControl()
    {
        var conteiner = ImmutableContainerBuilder.Current
            ?? throw new InvalidOperationException("O contêiner do hospedeiro ainda não foi construído.");
        ModeloApresentacao = (TModel)(conteiner.GetService(typeof(TModel))
            ?? throw new InvalidOperationException($"{typeof(TModel).Name} não está registrado no contêiner."));
        DataContext = ModeloApresentacao;
    }

    public TModel ModeloApresentacao { get; }
}

public class UserControl<TModel, TX> : UserControl<TModel, TX, Void>
{
}
