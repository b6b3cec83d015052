using Avalonia.Headless.XUnit;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using Xunit;

namespace ControladorPulverizacao.Testes;

public class PainelTeste
{
    [AvaloniaFact]
    public void Painel_mostra_a_dose_e_a_vazao_calculadas_pelo_controlador_com_velocidade_simulada()
    {
        var t = new TerminalTeste();
        var simulacao = t.Abrir<ApresentacaoSimulacaoPosicional>();
        simulacao.ModeloApresentacao.VelocidadeSimulada = 18;
        simulacao.ModeloApresentacao.ComandoSimular.Execute(null);
        t.Terminal.Servico.ValvulaLigada = true;

        t.Avancar(TimeSpan.FromSeconds(30));

        var dose = t.Terminal.Servico.DoseLiquido;
        Assert.True(dose.Vazoes.VazaoProduto1 > 0);
        Assert.Equal(dose.Doses.DoseAlvoProduto1, dose.Doses.DoseAtualProduto1, 0);
    }
}
