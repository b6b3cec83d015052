/*
 * Checks the panel's controls as they render in a real headless window. The tests cover which menu
 * buttons appear for the commands that are set, the menu's auto-close timer, the number formats of
 * the dose panels and the hour format of the time panel. Mostrar hosts each control in a 1280×800
 * window and runs the pending UI jobs, so templates and bindings are applied before the tests read
 * visual children. Textos then collects the TextBlock texts through the logical tree.
 */
using System.Diagnostics;
using System.Globalization;
using System.Threading.Tasks;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.LogicalTree;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Xunit;

namespace ControladorPulverizacao.Testes;

/// <summary>O que o terminal espera dos componentes do painel: o menu e os painéis de dose e de tempo.</summary>
public class RegrasComponentesTeste
{
    /// <summary>
    /// Without showing the window and draining the dispatcher, the control would not yet have its
    /// template parts, and the casts on its visual children below would fail.
    /// </summary>
    private static T Mostrar<T>(T controle) where T : Control
    {
        new Window { Width = 1280, Height = 800, Content = controle }.Show();
        Dispatcher.UIThread.RunJobs();
        return controle;
    }

    /// <summary>Os textos do modelo do controle, inclusive das páginas do carrossel que não estão à vista.</summary>
    private static List<string?> Textos(Control controle) => controle.GetVisualChildren().OfType<ILogical>()
        .SelectMany(r => r.GetSelfAndLogicalDescendants()).OfType<TextBlock>().Select(t => t.Text).ToList();

    [AvaloniaFact]
    public void Menu_esconde_o_botao_cujo_comando_e_nulo()
    {
        var menu = Mostrar(new MenuNavegacaoPulverizacao { ComandoDose = new Comando(), ComandoVoltar = new Comando() });
        // The menu's single visual child is a ButtonContentExpander. Its first item is a
        // StackPanel that holds the VButtons in a fixed order, which the index-based assertions
        // rely on.
        var botoes = ((StackPanel)((ButtonContentExpander)menu.GetVisualChildren().Single()).Items[0]!).Children.OfType<VButton>().ToList();

        // Dose, alarme, tanque, calibração, simulação, importar shp, GPS, voltar.
        Assert.Equal([true, false, false, false, false, false, false, true], botoes.Select(b => b.IsVisible));

        // Visibility follows the command properties while the menu is shown. Clearing ComandoDose
        // hides button 0 and setting ComandoTanque shows button 2, with no further layout pass.
        menu.ComandoDose = null;
        menu.ComandoTanque = new Comando();
        Assert.False(botoes[0].IsVisible);
        Assert.True(botoes[2].IsVisible);
    }

    [AvaloniaFact]
    public async Task Menu_aberto_fecha_sozinho_depois_de_CloseDelaySeconds()
    {
        var menu = Mostrar(new MenuNavegacaoPulverizacao { CloseDelaySeconds = 1, ComandoDose = new Comando() });
        var fechado = 0;
        menu.Unexpanded += (_, _) => fechado++;

        // The stopwatch measures real elapsed time, because the menu's timer runs on wall-clock
        // time.
        var relogio = Stopwatch.StartNew();
        menu.IsExpanded = true;
        Dispatcher.UIThread.RunJobs();
        Assert.True(menu.IsExpanded);
        // O temporizador do menu só anda com o laço do despachante livre: espera-se sem bloqueá-lo.
        while (menu.IsExpanded && relogio.Elapsed < TimeSpan.FromSeconds(5))
            await Task.Delay(20);

        Assert.False(menu.IsExpanded);
        // The 0.9 s lower bound leaves slack for timer resolution around the 1-second delay. The 5
        // s upper bound matches the loop's cap. Unexpanded must fire exactly once for a single
        // close.
        Assert.InRange(relogio.Elapsed, TimeSpan.FromSeconds(0.9), TimeSpan.FromSeconds(5));
        Assert.Equal(1, fechado);
    }

    /// <summary>
    /// Uses the current culture, as the panels do, so the expected text has the same decimal
    /// separator on any machine.
    /// </summary>
    private static string F(float valor, string formato) => valor.ToString(formato, CultureInfo.CurrentCulture);

    /// <summary>
    /// Each panel type exposes a static ModeloControladorProperty field, set by reflection so one
    /// theory covers all four. Doses must appear as F0 (148.6 → 149, 150.2 → 150), while flow and
    /// volume use F2 (3.14159 → 3.14, 1234.5678 → 1234.57). The two flags say whether a variant
    /// shows flow and volume at all.
    /// </summary>
    [AvaloniaTheory]
    [InlineData(typeof(InfoDoseLiquido3P), true, true)]
    [InlineData(typeof(InfoDoseLiquido2P), true, true)]
    [InlineData(typeof(InfoDoseLiquido1P), false, true)]
    [InlineData(typeof(InfoMetaLiquido3P), false, false)]
    public void Painel_de_dose_mostra_doses_sem_casas_e_vazao_e_volume_com_duas(Type tipo, bool mostraVazao, bool mostraVolume)
    {
        var dose = new DoseLiquido();
        dose.Produtos.NomeProduto1 = "Herbicida";
        (dose.Doses.DoseAtualProduto1, dose.Doses.DoseAlvoProduto1) = (148.6f, 150.2f);
        dose.Vazoes.VazaoProduto1 = 3.14159f;
        dose.Volumes.VolumeProduto1 = 1234.5678f;
        var painel = (Control)Activator.CreateInstance(tipo)!;
        painel.SetValue((AvaloniaProperty)tipo.GetField("ModeloControladorProperty")!.GetValue(null)!, dose);

        var textos = Textos(Mostrar(painel));

        Assert.Contains(F(148.6f, "F0"), textos);
        Assert.Contains(F(150.2f, "F0"), textos);
        Assert.Equal(mostraVazao, textos.Contains(F(3.14159f, "F2")));
        Assert.Equal(mostraVolume, textos.Contains(F(1234.5678f, "F2")));
    }

    [AvaloniaFact]
    public void Painel_de_tempo_mostra_os_segundos_de_cada_periodo_em_horas()
    {
        var modelo = new ModeloControladorPulverizacao();
        modelo.TempoAtual.TempoAplicacao = 3725;
        modelo.TempoTotal.TempoDeslocamento = 90000;
        // The panel yields 12 texts in hh:mm:ss, with hours allowed past 24. The current
        // application time of 3725 s shows as 01:02:05 in the first text, the total travel time of
        // 90000 s shows as 25:00:00 in the last, and an untouched period shows 00:00:00.
        var painel = Mostrar(new InfoTempoLiquido { ModeloControlador = modelo });

        var textos = Textos(painel);
        Assert.Equal(12, textos.Count);
        Assert.Equal("01:02:05", textos[0]);
        Assert.Equal("00:00:00", textos[1]);
        Assert.Equal("25:00:00", textos[11]);

        // Changing the model after the panel is shown updates the text without rebuilding the
        // panel.
        modelo.TempoAtual.TempoAplicacao = 60;
        Assert.Equal("00:01:00", Textos(painel)[0]);
    }
}

