/*
 * Drives each configuration screen as a user would through the TerminalTeste harness: a test opens
 * a screen, sets field text, taps buttons, then reads back what the simulated controller stored
 * and checks which named dialog is open. Each test builds its own TerminalTeste, so controller
 * state starts fresh and tests do not affect one another. Tocar runs pending UI jobs after each
 * tap, so a save has already reached the controller when the asserts run. Two tests cover the
 * prompt on leaving with unsaved edits: answering Não must return to the panel and leave the
 * stored value unchanged.
 */
using Avalonia.Controls;
using Avalonia.Controls.Primitives;
using Avalonia.Headless.XUnit;
using Solribex.Apresentacao.Avalonia.CheckBoxes;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes;
using Solribex.Apresentacao.Avalonia.Inputs.TextBoxTypes.NumericNullTextBoxes;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;
using Xunit;

namespace ControladorPulverizacao.Testes;

/// <summary>As telas de configuração, usadas como o usuário: digitar nos campos, tocar nos botões, ver o diálogo.</summary>
public class TelasConfiguracaoTeste
{
    [AvaloniaFact]
    public void Controlador_posicional_calibrar_grava_o_campo_editado_e_mostra_o_sucesso()
    {
        var t = new TerminalTeste();
        t.Abrir<ApresentacaoConfiguracaoControladorFluxo>();

        // The field is found by its watermark because it has no name; Single throws if no visible
        // field, or more than one, matches. Setting Text directly stands in for typing.
        t.Achar<TextBoxProperties>().Single(c => c.VTextWatermark == StringsLiquido.ConfigControlFluxoIncrementalDeadZoneErrorTh).Text = "3.5";
        // Botao takes the last visible button with this text, so a dialog's button wins over the
        // screen's own.
        t.Tocar(t.Botao(StringsLiquido.ConfigControlFluxoIncrementalBtnCalibrar));

        // 3.5 is exact in binary floating point, so comparing floats for equality is reliable
        // here.
        Assert.Equal(3.5f, t.Dispositivo.LerParametros(TipoControlador.Posicional).ZonaMorta);
        Assert.True(t.Nomeado<DialogHost>("PopUpCalibracao").IsOpen);
    }

    [AvaloniaFact]
    public void Controlador_posicional_voltar_sem_calibrar_pergunta_e_Nao_sai_sem_gravar()
    {
        var t = new TerminalTeste();
        t.Abrir<ApresentacaoConfiguracaoControladorFluxo>();
        // The stored value is read before the edit so the final assert can prove nothing was
        // written.
        var zonaMorta = t.Dispositivo.LerParametros(TipoControlador.Posicional).ZonaMorta;

        t.Achar<TextBoxProperties>().Single(c => c.VTextWatermark == StringsLiquido.ConfigControlFluxoIncrementalDeadZoneErrorTh).Text = "3.5";
        t.Tocar(t.Botao(StringsLiquido.ConfigControlFluxoIncrementalBtnVoltar));
        // With an unsaved edit, Voltar opens this prompt instead of leaving the screen.
        Assert.True(t.Nomeado<DialogHost>("PopupPerguntarSeVoltarSemSalvar").IsOpen);

        // The prompt lies later in the visual tree, so Botao returns its Não button.
        t.Tocar(t.Botao(StringsLiquido.ConfigControlFluxoIncrementalPopupNao));

        // Assert.Same compares references: the terminal's content must be the panel object itself,
        // meaning the screen was left.
        Assert.Same(t.Terminal.Painel, t.Terminal.Tela.Content);
        Assert.Equal(zonaMorta, t.Dispositivo.LerParametros(TipoControlador.Posicional).ZonaMorta);
    }

    [AvaloniaFact]
    public void Controlador_incremental_tocar_no_filtro_inverte_e_calibrar_o_envia()
    {
        var t = new TerminalTeste();
        t.Abrir<ApresentacaoConfiguracaoControladorFluxoIncremental>();
        // The checkbox is identified by a TextBlock sibling in its parent; the cast throws if that
        // parent is not a Panel.
        var automatico = t.Achar<VCheckBoxWithText>().Single(c =>
            ((Panel)c.Parent!).Children.OfType<TextBlock>().Any(r => r.Text == StringsLiquido.FluxoIncrementalAutomatico));

        t.Tocar(automatico);
        t.Tocar(t.Botao(StringsLiquido.ConfigControlFluxoIncrementalBtnCalibrar));

        // One tap must leave the box checked, so this relies on the filter starting unchecked on a
        // fresh controller.
        Assert.True(automatico.VIsChecked);
        Assert.True(t.Dispositivo.LerParametros(TipoControlador.Incremental).FluxoIncrementalAutomatico);
    }

    [AvaloniaFact]
    public void Fluxo_do_operador_salvar_grava_a_constante_do_fluxometro_e_mostra_o_sucesso()
    {
        var t = new TerminalTeste();
        t.Abrir<ApresentacaoConfiguracaoDeFluxoDoOperador>();

        // Single assumes this screen shows exactly one integer field.
        t.Achar<IntegerNumericNullTextBox>().Single().Text = "650";
        t.Tocar(t.Botao(StringsLiquido.Salvar));

        Assert.Equal(650, t.Dispositivo.LerProduto(0).ConstanteFluxometro);
        Assert.True(t.Nomeado<DialogHost>("PopupSalvoComSucesso").IsOpen);
    }

    [AvaloniaFact]
    public void Fluxo_avancado_marcar_inverter_valvula_e_salvar_chega_ao_controlador()
    {
        var t = new TerminalTeste();
        t.Abrir<ApresentacaoConfiguracaoDeFluxoDoOperadorAvancado>();
        // Comparing with the negated earlier value keeps the test valid whichever default the
        // controller starts with.
        var antes = t.Dispositivo.LerProduto(0).InverterValvulaGeral;

        t.Tocar(t.Nomeado<VCheckBoxWithText>("CheckBoxInverterValvulaGeral"));
        t.Tocar(t.Botao(StringsLiquido.Salvar));

        Assert.Equal(!antes, t.Dispositivo.LerProduto(0).InverterValvulaGeral);
        Assert.True(t.Nomeado<DialogHost>("PopupSalvoComSucesso").IsOpen);
    }

    [AvaloniaFact]
    public void Tanque_salvar_grava_capacidade_e_alarme_e_mostra_o_sucesso()
    {
        var t = new TerminalTeste();
        t.Abrir<ApresentacaoConfiguracaoDoTanque>();
        var campos = t.Achar<FloatNumericNullTextBox>();   // capacidade e alarme de cada produto

        // Achar keeps screen order, so index 0 is the first product's capacity and index 1 its
        // alarm.
        campos[0].Text = "2500";
        campos[1].Text = "300";
        t.Tocar(t.Botao(StringsLiquido.Salvar));

        var produto = t.Dispositivo.LerProduto(0);
        // Comparing a tuple checks both stored values in one assert.
        Assert.Equal((2500f, 300f), (produto.CapacidadeTanque, produto.AlarmeTanque));
        Assert.True(t.Nomeado<DialogHost>("SalvarPopUp").IsOpen);
    }

    [AvaloniaFact]
    public void Abastecer_escolher_o_tanque_e_reabastecer_sobe_o_nivel_no_controlador()
    {
        var t = new TerminalTeste();
        t.Abrir<ApresentacaoAbastecerTanque>();
        var nivel = t.Dispositivo.LerProduto(0).NivelTanque;

        // The first toggle selects the tank of product 0; without it the refill has no target.
        t.Tocar(t.Achar<ToggleButton>()[0]);
        t.Achar<FloatNumericNullTextBox>()[0].Text = "150";
        t.Tocar(t.Botao(StringsLiquido.Reabastecer));

        // The typed amount is added to the previous level, e.g. 400 becomes 550.
        Assert.Equal(nivel + 150, t.Dispositivo.LerProduto(0).NivelTanque);
        Assert.True(t.Nomeado<DialogHost>("AbastecerPopUp").IsOpen);
    }

    [AvaloniaFact]
    public void Voltar_com_alteracao_nao_salva_pergunta_e_Nao_sai_sem_gravar()
    {
        var t = new TerminalTeste();
        t.Abrir<ApresentacaoConfiguracaoDeFluxoDoOperador>();
        var constante = t.Dispositivo.LerProduto(0).ConstanteFluxometro;

        // The edit only has to make the screen dirty; Voltar must then ask instead of saving.
        t.Achar<IntegerNumericNullTextBox>().Single().Text = "650";
        t.Tocar(t.Botao(StringsLiquido.Voltar));
        Assert.True(t.Nomeado<DialogHost>("PopupPerguntarSeVoltarSemSalvar").IsOpen);

        t.Tocar(t.Botao(StringsLiquido.ConfigControlFluxoIncrementalPopupNao));

        Assert.Same(t.Terminal.Painel, t.Terminal.Tela.Content);
        Assert.Equal(constante, t.Dispositivo.LerProduto(0).ConstanteFluxometro);
    }
}
