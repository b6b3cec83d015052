/*
 * Builds the container from ten presentation views, each registered with CreateTransient, passes
 * the list through WithAbstractions and hands the result to the ImmutableContainerBuilder base
 * constructor.
 */
using System.Collections.Generic;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Inicializacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.DependencyInversion;
public class LiquidoControladorApresentacaoContainerRegistration : ImmutableContainerBuilder
{
    public LiquidoControladorApresentacaoContainerRegistration() : base(
        GetRegistrations().WithAbstractions())
    {
    }
    /// <summary>
    /// This is a lazy iterator: each registration is created only when the sequence is enumerated,
    /// in the yield order shown.
    /// </summary>
    private static IEnumerable<ContainerRegistration> GetRegistrations()
    {
        // controlador
        yield return CreateTransient<ApresentacaoConfiguracaoControladorFluxo>();
        yield return CreateTransient<ApresentacaoConfiguracaoControladorFluxoIncremental>();

        yield return CreateTransient<ApresentacaoConfiguracaoDeFluxoDoOperador>();
        yield return CreateTransient<ApresentacaoConfiguracaoDeFluxoDoOperadorAvancado>();

        // tanque
        yield return CreateTransient<ApresentacaoConfiguracaoDoTanque>();

        // testes
        yield return CreateTransient<ApresentacaoTesteCalibracaoIncremental>();
        // The incremental and positional variants are separate types, so each one needs its own
        // entry.
        yield return CreateTransient<ApresentacaoTesteCalibracaoPosicional>();

        // simulação
        yield return CreateTransient<ApresentacaoSimulacaoIncremental>();
        yield return CreateTransient<ApresentacaoSimulacaoPosicional>();

        // A new view joins the container by adding another yield return of the same form to this
        // sequence.
        yield return CreateTransient<ApresentacaoAbastecerTanque>();
    }
}
