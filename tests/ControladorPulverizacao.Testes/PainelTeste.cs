/*
 * Drives the spraying terminal's panel through TerminalTeste in a headless Avalonia app, with a
 * fresh TerminalTeste in each test. The first test starts a simulated speed, opens the valve and
 * advances time, then checks the dose the service computed. The second taps the dose panel open,
 * steps its carousel pages through the header title, and closes the panel by tapping the page
 * area.
 */
using System.Globalization;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Expanders;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Xunit;

namespace ControladorPulverizacao.Testes;

public class PainelTeste
{
    [AvaloniaFact]
    public void Painel_mostra_a_dose_e_a_vazao_calculadas_pelo_controlador_com_velocidade_simulada()
    {
        var t = new TerminalTeste();
        var simulacao = t.Abrir<ApresentacaoSimulacaoPosicional>();
        // The speed is set before ComandoSimular executes, so the simulation starts with 18 as its
        // speed.
        simulacao.ModeloApresentacao.VelocidadeSimulada = 18;
        simulacao.ModeloApresentacao.ComandoSimular.Execute(null);
        t.Terminal.Servico.ValvulaLigada = true;

        // Thirty simulated seconds with the valve on let the controller act. The Assert.Equal
        // overload with precision 0 rounds both doses to whole numbers before comparing them.
        t.Avancar(TimeSpan.FromSeconds(30));

        var dose = t.Terminal.Servico.DoseLiquido;
        Assert.True(dose.Vazoes.VazaoProduto1 > 0);
        Assert.Equal(dose.Doses.DoseAlvoProduto1, dose.Doses.DoseAtualProduto1, 0);
    }

    [AvaloniaFact]
    public void Painel_de_dose_passa_as_paginas_pelo_cabecalho_e_fecha_com_um_toque_no_corpo()
    {
        var t = new TerminalTeste();
        // The odd flow value is set before the panel is found, so its two-decimal text (3.14 in
        // the current culture) can be searched for on a page later.
        t.Terminal.Servico.DoseLiquido.Vazoes.VazaoProduto1 = 3.14159f;
        var dose = t.Achar<InfoDoseLiquido3P>().Single();
        // The first tap on the dose control expands its InfoStatusPanel, which IsExpanded confirms
        // below.
        t.Tocar(dose);
        var painel = dose.GetVisualDescendants().OfType<InfoStatusPanel>().Single();
        var paginas = dose.GetVisualDescendants().OfType<Carousel>().Single();
        var titulo = painel.GetVisualDescendants().OfType<Border>().Single(b => b.Name == "PART_Cabecalho")
            .GetVisualDescendants().OfType<TextBlock>().Single();
        Assert.True(painel.IsExpanded);

        // Each tap on the header title advances the carousel. After the first tap the selected
        // page shows the flow formatted as F2. Three taps in all bring SelectedIndex back to 0,
        // where the title reads the Doses caption.
        t.Tocar(titulo);
        var textos = ((Control)paginas.SelectedItem!).GetVisualDescendants().OfType<TextBlock>().Select(b => b.Text);
        Assert.Contains(3.14159f.ToString("F2", CultureInfo.CurrentCulture), textos);
        t.Tocar(titulo);
        t.Tocar(titulo);
        Assert.Equal(0, paginas.SelectedIndex);
        Assert.Equal(StringsLiquido.Doses, titulo.Text);

        // A tap on the pages, not on the header, collapses the panel.
        t.Tocar(paginas);
        Assert.False(painel.IsExpanded);
    }
}
