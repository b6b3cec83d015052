// Substitui: Solribex.Infraestrutura.Dependency.ImmutableContainerBuilder (framework externo de injeção de dependência);
// o contêiner é o ServiceProvider do Microsoft.Extensions.DependencyInjection.
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency;

/// <summary>Conjunto fixo de registros; Build junta este e outros num contêiner imutável.</summary>
public abstract class ImmutableContainerBuilder
{
    protected ImmutableContainerBuilder(IEnumerable<ContainerRegistration> registros)
    {
        Registros = registros.ToList().AsReadOnly();
    }

    public IReadOnlyList<ContainerRegistration> Registros { get; }

    /// <summary>O contêiner construído pelo último Build (o do terminal hospedeiro).</summary>
    public static IServiceProvider? Current { get; private set; }

    /// <summary>Registro transiente: cada resolução cria uma instância nova (construtor sem parâmetros ou com injeção).</summary>
    protected static ContainerRegistration CreateTransient<T>() where T : class =>
        new(new ServiceDescriptor(typeof(T), typeof(T), ServiceLifetime.Transient));

    /// <summary>Constrói um contêiner com os registros deste construtor e dos outros, e o guarda em Current.</summary>
    public IServiceProvider Build(params ImmutableContainerBuilder[] outros)
    {
        IServiceCollection servicos = new ServiceCollection();
        foreach (var construtor in outros.Prepend(this))
            foreach (var registro in construtor.Registros)
                servicos.Add(registro.Descritor);

        var provedor = servicos.BuildServiceProvider();
        Current = provedor;
        return provedor;
    }
}
