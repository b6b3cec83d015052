// Substitui: a extensão WithAbstractions() de Solribex.Infraestrutura.Dependency (framework externo de injeção de dependência).
using Microsoft.Extensions.DependencyInjection;

namespace Solribex.Infraestrutura.Dependency;

public static class ContainerRegistrationExtensions
{
    /// <summary>
    /// Devolve os registros e, para cada um, o mesmo serviço sob cada abstração da implementação
    /// (classes base genéricas ou abstratas e interfaces fora de System.* e Avalonia.*).
    /// A abstração resolve o serviço original, com o mesmo tempo de vida.
    /// </summary>
    public static IEnumerable<ContainerRegistration> WithAbstractions(this IEnumerable<ContainerRegistration> registros)
    {
        foreach (var registro in registros)
        {
            yield return registro;

            var descritor = registro.Descritor;
            if (descritor.IsKeyedService)
                continue;

            var servico = descritor.ServiceType;
            var implementacao = descritor.ImplementationType ?? descritor.ImplementationInstance?.GetType() ?? servico;
            if (implementacao.ContainsGenericParameters)
                continue;

            foreach (var abstracao in Abstracoes(implementacao).Where(a => a != servico).Distinct())
                yield return new ContainerRegistration(
                    new ServiceDescriptor(abstracao, provedor => provedor.GetRequiredService(servico), descritor.Lifetime));
        }
    }

    private static IEnumerable<Type> Abstracoes(Type tipo)
    {
        for (var baseTipo = tipo.BaseType; baseTipo is not null; baseTipo = baseTipo.BaseType)
        {
            if ((baseTipo.IsGenericType || baseTipo.IsAbstract) && !Externo(baseTipo))
                yield return baseTipo;
        }

        foreach (var interfaceTipo in tipo.GetInterfaces())
        {
            if (!Externo(interfaceTipo))
                yield return interfaceTipo;
        }
    }

    private static bool Externo(Type tipo)
    {
        var ns = tipo.Namespace ?? string.Empty;
        return ns == "System" || ns.StartsWith("System.", StringComparison.Ordinal)
            || ns == "Avalonia" || ns.StartsWith("Avalonia.", StringComparison.Ordinal);
    }
}
