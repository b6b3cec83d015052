/*
 * Checks that a speed entered on the positional simulation screen reaches the controller and shows
 * on the panel's indicators, then that Parar clears it. The panel refreshes on real time, so the
 * test polls asynchronously.
 */
using System.Threading.Tasks;
using Avalonia.Headless.XUnit;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Xunit;

namespace ControladorPulverizacao.Testes;

public class TelasSimulacaoTeste
{
    [AvaloniaFact]
    public async Task Simular_envia_a_velocidade_ao_controlador_o_painel_a_mostra_e_parar_encerra()
    {
        var t = new TerminalTeste();
        t.Abrir<ApresentacaoSimulacaoPosicional>();

        t.Achar<FloatNumericNullTextBox>().Single().Text = "18";
        t.Tocar(t.Botao(StringsLiquido.Simular));
        // Voltar leaves for the panel, where the indicators are visible to Achar.
        t.Tocar(t.Botao(StringsLiquido.Voltar));
        var indicadores = t.Achar<IndicadoresNavegacaoLiquidoComGuia>().Single();
        // O painel relê os indicadores a cada segundo (de relógio real).
        for (var i = 0; i < 30 && indicadores.Valor1 != "18.0"; i++)
            await Task.Delay(100);

        // The controller keeps the typed speed as a float.
        Assert.Equal(18f, t.Dispositivo.VelocidadeSimulada);
        Assert.Equal("18.0", indicadores.Valor1);

        // The simulation screen is reopened because Parar is only reachable there.
        t.Abrir<ApresentacaoSimulacaoPosicional>();
        t.Tocar(t.Botao(StringsLiquido.Parar));

        // Null means no simulated speed remains set.
        Assert.Null(t.Dispositivo.VelocidadeSimulada);
    }
}
