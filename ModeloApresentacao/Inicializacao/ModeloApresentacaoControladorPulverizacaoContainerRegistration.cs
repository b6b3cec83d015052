using Microsoft.Extensions.DependencyInjection;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Inicializacao;

/// <summary>
/// Registra os modelos de apresentação (transientes: cada tela recebe o seu), o serviço e os modelos do
/// painel (únicos, compartilhados com o painel) e o controlador que o terminal entrega.
/// O terminal registra <see cref="INavegacaoPulverizacao"/>.
/// </summary>
public class ModeloApresentacaoControladorPulverizacaoContainerRegistration : ImmutableContainerBuilder
{
    public ModeloApresentacaoControladorPulverizacaoContainerRegistration(IControladorPulverizacaoDispositivo dispositivo)
        : base(GetRegistrations(dispositivo))
    {
    }

    private static IEnumerable<ContainerRegistration> GetRegistrations(IControladorPulverizacaoDispositivo dispositivo)
    {
        yield return new(ServiceDescriptor.Singleton(dispositivo));
        yield return new(ServiceDescriptor.Singleton<ServicoControladorPulverizacao, ServicoControladorPulverizacao>());
        yield return new(ServiceDescriptor.Singleton<DoseLiquido, DoseLiquido>());
        yield return new(ServiceDescriptor.Singleton<ModeloControladorPulverizacao, ModeloControladorPulverizacao>());

        // Todo modelo concreto derivado de ModeloApresentacaoBase<> deste assembly.
        foreach (var tipo in typeof(ModeloApresentacaoBase<>).Assembly.GetTypes().Where(EhModeloApresentacao))
            yield return new(ServiceDescriptor.Transient(tipo, tipo));
    }

    private static bool EhModeloApresentacao(Type tipo)
    {
        if (!tipo.IsClass || tipo.IsAbstract || tipo.ContainsGenericParameters) return false;
        for (var b = tipo.BaseType; b is not null; b = b.BaseType)
            if (b.IsGenericType && b.GetGenericTypeDefinition() == typeof(ModeloApresentacaoBase<>)) return true;
        return false;
    }
}
