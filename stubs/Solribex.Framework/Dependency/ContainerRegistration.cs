// Substitui: Solribex.Infraestrutura.Dependency.ContainerRegistration (framework externo de injeção de dependência).
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency;

/// <summary>Um registro do contêiner: envolve um ServiceDescriptor do Microsoft.Extensions.DependencyInjection.</summary>
public sealed class ContainerRegistration
{
    public ContainerRegistration(ServiceDescriptor descritor)
    {
        Descritor = descritor;
    }

    public ServiceDescriptor Descritor { get; }
}
