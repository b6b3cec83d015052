/*
 * Runs the positional calibration test screen on the harness's simulated clock: start, advance
 * time, stop, then check the collected pulse count on screen. One test saves a typed volume and
 * confirms through a dialog, checking the constant derived from the pulses. The other clears the
 * collection and expects the screen to return to its start prompt.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;
using Xunit;

namespace ControladorPulverizacao.Testes;

public class TelasTesteCalibracaoTeste
{
    [AvaloniaFact]
    public void Teste_de_calibracao_conta_os_pulsos_e_salvar_com_valor_diferente_grava_a_nova_constante()
    {
        var t = new TerminalTeste();
        t.Abrir<ApresentacaoTesteCalibracaoPosicional>();

        t.Tocar(t.Botao(StringsLiquido.Iniciar));
        // Moving the fake clock forward and updating the service gathers pulses without real
        // waiting.
        t.Avancar(TimeSpan.FromSeconds(60));
        t.Tocar(t.Botao(StringsLiquido.Parar));
        var pulsos = t.Dispositivo.PulsosColetados;
        Assert.True(pulsos > 0);
        // The count must appear as the text of some visible TextBlock.
        Assert.Contains(t.Achar<TextBlock>(), b => b.Text == pulsos.ToString());

        t.Achar<FloatNumericNullTextBox>().Single().Text = "2";
        t.Tocar(t.Botao(StringsLiquido.Salvar));
        Assert.True(t.Nomeado<DialogHost>("ValorDiferentePopUp").IsOpen);
        // This second Salvar is the dialog's button, which confirms the different value.
        t.Tocar(t.Botao(StringsLiquido.Salvar));

        // Pulses are divided by the typed 2 and rounded to even: 301 pulses give 150.5, stored as
        // 150.
        Assert.Equal((int)Math.Round(pulsos / 2.0), t.Dispositivo.LerParametros(TipoControlador.Posicional).TipoFluxoSelecionado.PulsosPorLitro);
    }

    [AvaloniaFact]
    public void Limpar_pergunta_e_zera_a_coleta_e_volta_ao_inicio_do_teste()
    {
        var t = new TerminalTeste();
        t.Abrir<ApresentacaoTesteCalibracaoPosicional>();
        t.Tocar(t.Botao(StringsLiquido.Iniciar));
        t.Avancar(TimeSpan.FromSeconds(60));
        t.Tocar(t.Botao(StringsLiquido.Parar));
        // Kept as text to compare against the TextBlocks after clearing.
        var pulsos = t.Dispositivo.PulsosColetados.ToString();

        t.Tocar(t.Botao(StringsLiquido.Limpar));
        Assert.True(t.Nomeado<DialogHost>("LimparPopUp").IsOpen);
        // The confirming Limpar belongs to the dialog, which comes later in the tree.
        t.Tocar(t.Botao(StringsLiquido.Limpar));

        Assert.False(t.Nomeado<DialogHost>("LimparPopUp").IsOpen);
        Assert.True(t.Nomeado<DialogHost>("IniciarTestePopup").IsOpen);
        Assert.DoesNotContain(t.Achar<TextBlock>(), b => b.Text == pulsos);
    }
}
