/*
 * Tests the presentation models of the flow-controller, operator, calibration-test, tank and
 * refill screens against a ServicoControladorPulverizacao built over
 * ControladorPulverizacaoSimulado, whose clock each test moves by hand. The nested Controlador
 * also serves as the models' navigation and counts Voltar calls. Every Show* dialog is replaced by
 * a Comando that only counts executions, so a test can assert how often a dialog would have
 * opened. The two Campos helpers flatten a model and a stored parameter set into the same
 * semicolon-joined string, so they can be compared in one assertion.
 */
using System.Windows.Input;
using Avalonia.Headless.XUnit;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;
using Xunit;

namespace ControladorPulverizacao.Testes;

/// <summary>As regras dos modelos de apresentação: restaurar, obter, salvar, recusar e perguntar ao voltar.</summary>
public class RegrasModelosTeste
{
    /// <summary>O serviço sobre o controlador simulado num relógio parado, e a navegação que conta os Voltar.</summary>
    private sealed class Controlador : INavegacaoPulverizacao
    {
        /// <summary>
        /// The simulated controller reads its time through this field. Tests add to it between
        /// starting and stopping a collection to simulate elapsed time.
        /// </summary>
        public DateTime Agora = new(2026, 12, 14, 8, 0, 0);

        public Controlador() => Servico = new(new ControladorPulverizacaoSimulado(() => Agora), new DoseLiquido(), new ModeloControladorPulverizacao());

        public ServicoControladorPulverizacao Servico { get; }
        public int Voltas { get; private set; }
        public void Voltar() => Voltas++;

        /// <summary>
        /// Reads, changes and writes back product 0 through the service, so only its flowmeter
        /// constant changes and the other product fields keep their values.
        /// </summary>
        public void TrocarFluxometro(int pulsosPorLitro)
        {
            var produto = Servico.LerProduto(0);
            produto.ConstanteFluxometro = pulsosPorLitro;
            Servico.GravarProduto(0, produto);
        }
    }

    /// <summary>
    /// The segments come in this order: each flow type's pulses and gains, then the index of the
    /// selected entry in AuxTipoFluxo (-1 if none) with the limits, then the incremental flags or
    /// an empty segment. The overload for stored parameters must keep the same order for the
    /// strings to match.
    /// </summary>
    private static string Campos(ModeloApresentacaoConfiguracaoControladorFluxo m) => string.Join(";",
        m.AuxTipoFluxo.Select(t => $"{t.PulsosPorLitro},{t.GanhoProporcionalPC},{t.GanhoIntegralPC},{t.GanhoDerivativoPC}")
            .Append($"{m.AuxTipoFluxo.ToList().IndexOf(m.IdentidadeTipoFluxoPulverizacao!)},{m.ZonaMortaPC},{m.PotenciaMaximaPC},{m.IncrementoMinimoPC},{m.IncrementoMinimoInicialPC},{m.IncrementoMaximoPC}")
            .Append(m is ModeloApresentacaoConfiguracaoControladorFluxoIncremental i ? $"{i.ConfiguracaoControladorFluxoIncremental.EnableLpf1},{i.ConfiguracaoControladorFluxoIncremental.EnableLpf2},{i.ConfiguracaoControladorFluxoIncremental.AddaEnable}" : ""));

    private static string Campos(ParametrosControladorFluxo p, TipoControlador tipo) => string.Join(";",
        p.TiposFluxo.Select(t => $"{t.PulsosPorLitro},{t.GanhoProporcional},{t.GanhoIntegral},{t.GanhoDerivativo}")
            .Append($"{p.IndiceTipoFluxo},{p.ZonaMorta},{p.PotenciaMaxima},{p.IncrementoMinimo},{p.IncrementoMinimoInicial},{p.IncrementoMaximo}")
            .Append(tipo == TipoControlador.Incremental ? $"{p.FiltroPid},{p.FiltroComandoValvula},{p.FluxoIncrementalAutomatico}" : ""));

    /// <summary>
    /// Uses the incremental subclass for Incremental so that Campos includes its three flags.
    /// </summary>
    private static ModeloApresentacaoConfiguracaoControladorFluxo Fluxo(Controlador c, TipoControlador tipo) => tipo == TipoControlador.Incremental
        ? new ModeloApresentacaoConfiguracaoControladorFluxoIncremental(c.Servico, c)
        : new ModeloApresentacaoConfiguracaoControladorFluxo(c.Servico, c);

    [Theory]
    [InlineData(TipoControlador.Posicional)]
    [InlineData(TipoControlador.Incremental)]
    public void Restaurar_poe_nos_campos_os_valores_de_fabrica_pendentes_ate_calibrar(TipoControlador tipo)
    {
        var c = new Controlador();
        var alterados = c.Servico.LerParametros(tipo);
        (alterados.IndiceTipoFluxo, alterados.ZonaMorta, alterados.PotenciaMaxima, alterados.IncrementoMaximo) = (1, 7, 60, 40);
        (alterados.TiposFluxo[0].PulsosPorLitro, alterados.TiposFluxo[1].GanhoIntegral) = (700, 0.9f);
        if (tipo == TipoControlador.Incremental)
            (alterados.FiltroPid, alterados.FluxoIncrementalAutomatico) = (false, true);
        // The stored parameters are changed first, which gives restore something to differ from
        // and leaves it enabled.
        c.Servico.GravarParametros(tipo, alterados);
        var modelo = Fluxo(c, tipo);
        Assert.True(modelo.RestaurarHabilitado);

        // Restore writes factory defaults into the fields only. The last assertion shows that the
        // service still holds the altered values. Restore then becomes disabled and calibration
        // pending.
        modelo.ComandoRestaurar.Execute(null);

        Assert.Equal(Campos(ParametrosControladorFluxo.Padrao(tipo), tipo), Campos(modelo));
        Assert.False(modelo.RestaurarHabilitado);
        Assert.True(modelo.HabilitarCalibracao);
        Assert.Equal(Campos(alterados, tipo), Campos(c.Servico.LerParametros(tipo), tipo));
    }

    // Depois de aberta a tela, o controlador muda e uma coleta mede 660 pulsos por litro.
    [Theory]
    [InlineData(0, 660, true)]
    [InlineData(1, 640, false)]
    public void Obter_copia_o_controlador_e_num_fluxo_medido_traz_os_pulsos_reais(int tipoFluxo, int pulsosPorLitro, bool real)
    {
        var c = new Controlador();
        var obtido = new Comando();
        var modelo = new ModeloApresentacaoConfiguracaoControladorFluxo(c.Servico, c) { ShowPopUpObter = obtido };
        var gravados = c.Servico.LerParametros(TipoControlador.Posicional);
        (gravados.IndiceTipoFluxo, gravados.ZonaMorta, gravados.TiposFluxo[tipoFluxo].PulsosPorLitro) = (tipoFluxo, 4, 640);
        c.Servico.GravarParametros(TipoControlador.Posicional, gravados);
        c.TrocarFluxometro(660);
        c.Servico.IniciarColeta(0);
        c.Agora += TimeSpan.FromSeconds(30);
        c.Servico.PararColeta();

        // Obter re-reads the stored zone (4) and the selected type. With the flowmeter at 660 and
        // a 30 s collection, flow type 0 shows the measured 660 and enables real calibration,
        // while type 1 keeps the stored 640.
        modelo.OperacaoAbrirPopUpObterCommand.Execute(null);

        Assert.Equal(4f, modelo.ZonaMortaPC);
        Assert.Same(modelo.AuxTipoFluxo[tipoFluxo], modelo.IdentidadeTipoFluxoPulverizacao);
        Assert.Equal(pulsosPorLitro, modelo.IdentidadeTipoFluxoPulverizacao!.PulsosPorLitro);
        Assert.Equal(real, modelo.CalibracaoRealHabilitada);
        Assert.Equal(1, obtido.Vezes);
    }

    // HabilitarCalibracao é o que faz o Voltar da tela perguntar.
    [Theory]
    [InlineData(7f, true, true)]
    [InlineData(2f, false, false)]
    [InlineData(null, true, false)]
    public void Controlador_de_fluxo_alterado_fica_pendente_e_calibrar_so_grava_campo_preenchido(float? zonaMorta, bool pendente, bool grava)
    {
        var c = new Controlador();
        var calibrado = new Comando();
        var modelo = new ModeloApresentacaoConfiguracaoControladorFluxo(c.Servico, c) { ShowPopupCalibrar = calibrado };
        Assert.False(modelo.HabilitarCalibracao);

        // The stored zone is 2. A zone of 7 is pending and can be calibrated, which writes 7 and
        // clears pending. A zone of 2 is not pending. A null zone is pending but cannot be
        // calibrated, so the command writes nothing, leaves 2 stored and stays pending.
        modelo.ZonaMortaPC = zonaMorta;
        Assert.Equal(pendente, modelo.HabilitarCalibracao);
        Assert.Equal(grava, modelo.CalibrarHabilitado);
        if (!pendente)
            return;
        modelo.ComandoCalibrarFluxo.Execute(null);

        Assert.Equal(grava ? 7f : 2f, c.Servico.LerParametros(TipoControlador.Posicional).ZonaMorta);
        Assert.Equal(!grava, modelo.HabilitarCalibracao);
        Assert.Equal(grava ? 1 : 0, calibrado.Vezes);
    }

    // IsSalvarEnabled é o que faz o Voltar da tela perguntar.
    [Theory]
    [InlineData(700, true)]
    [InlineData(600, false)]
    [InlineData(null, false)]
    public void Operador_salvar_so_com_alteracao_preenchida(int? constante, bool salva)
    {
        var c = new Controlador();
        var salvo = new Comando();
        var modelo = new ModeloApresentacaoConfiguracaoDeFluxoDoOperador(c.Servico, c) { ShowPopupSalvoComSucesso = salvo };

        // The stored constant is 600. A constant of 700 enables saving and is written, while 600
        // and null keep saving disabled, and the command then writes nothing and shows no dialog.
        // Afterwards IsSalvarEnabled is false in every row.
        modelo.ConstanteDoFluxometro = constante;
        Assert.Equal(salva, modelo.IsSalvarEnabled);
        modelo.ComandoSalvar.Execute(null);

        Assert.Equal(salva ? 700 : 600, c.Servico.LerProduto(0).ConstanteFluxometro);
        Assert.False(modelo.IsSalvarEnabled);
        Assert.Equal(salva ? 1 : 0, salvo.Vezes);
    }

    [Fact]
    public void Operador_guarda_a_edicao_de_cada_produto_e_um_vazio_impede_salvar()
    {
        var c = new Controlador();
        var modelo = new ModeloApresentacaoConfiguracaoDeFluxoDoOperador(c.Servico, c);
        // The null constant entered on product 0 is kept while product 1 is selected and edited,
        // and it still blocks saving. Switching back shows that null again instead of reloading
        // the stored value.
        modelo.ConstanteDoFluxometro = null;
        modelo.ProdutoSelecionado = modelo.Produtos[1];
        modelo.VazaoMinima = 3;
        Assert.False(modelo.IsSalvarEnabled);

        modelo.ProdutoSelecionado = modelo.Produtos[0];
        Assert.Null(modelo.ConstanteDoFluxometro);
    }

    /// <summary>
    /// Collects for 30 simulated seconds between the start and stop commands, advancing the same
    /// Controlador's clock.
    /// </summary>
    private static ModeloApresentacaoTesteCalibracaoPosicional Coletado(Controlador c, ModeloApresentacaoTesteCalibracaoPosicional modelo)
    {
        modelo.ComandoIniciarColeta.Execute(null);
        c.Agora += TimeSpan.FromSeconds(30);
        modelo.ComandoPararTeste.Execute(null);
        return modelo;
    }

    // A coleta mede 660 pulsos por litro; o controlador usa 600. Volume = litros coletados × fator.
    [AvaloniaTheory]
    [InlineData(null, false, 1, 0, 600)]
    [InlineData(-1d, false, 1, 0, 600)]
    [InlineData(1d, false, 0, 1, 600)]
    [InlineData(1d, true, 0, 0, 660)]
    [InlineData(1.1d, false, 0, 0, 600)]
    public void Teste_de_calibracao_recusa_volume_nulo_ou_negativo_e_pergunta_antes_de_mudar_a_constante(
        double? fator, bool aceitouDiferenca, int nuloNegativo, int valorDiferente, int gravada)
    {
        var c = new Controlador();
        c.TrocarFluxometro(660);
        var (nulo, diferente) = (new Comando(), new Comando());
        var modelo = Coletado(c, new(c.Servico, c) { ShowPopupNuloNegativo = nulo, ShowPopupValorDiferente = diferente });

        // With the flowmeter at 660 and the controller at 600, a null or negative volume opens
        // only the null/negative dialog. A factor of 1 gives 660, which differs from 600, so the
        // difference dialog opens unless the difference was accepted, in which case 660 is
        // written. A factor of 1.1 gives 660/1.1 = 600, so nothing changes and no dialog opens.
        modelo.VolumeColetado = (float?)(c.Servico.LitrosColetados * fator);
        modelo.SalvarComDiferenca = aceitouDiferenca;
        modelo.ComandoSalvar.Execute(null);

        Assert.Equal((nuloNegativo, valorDiferente), (nulo.Vezes, diferente.Vezes));
        Assert.Equal(gravada, c.Servico.LerPulsosPorLitro(TipoControlador.Posicional));
    }

    [AvaloniaTheory]
    [InlineData(false, false, 0)]
    [InlineData(true, false, 1)]
    [InlineData(true, true, 0)]
    public void Voltar_do_teste_com_resultado_nao_salvo_pergunta_uma_vez(bool coletar, bool salvar, int perguntas)
    {
        var c = new Controlador();
        var naoSalvou = new Comando();
        var modelo = new ModeloApresentacaoTesteCalibracaoPosicional(c.Servico, c) { ShowPopupNaoSalvou = naoSalvou };
        if (coletar)
            Coletado(c, modelo).VolumeColetado = c.Servico.LitrosColetados;
        if (salvar)
            modelo.ComandoSalvar.Execute(null);

        // Voltar asks only when a collected result was not saved. With no collection, or after
        // saving, it navigates at once: one return and no question.
        modelo.ComandoVoltar.Execute(null);
        Assert.Equal((perguntas, 1 - perguntas), (naoSalvou.Vezes, c.Voltas));

        // O "Não" do diálogo chama o mesmo comando: já perguntado, sai.
        if (perguntas == 1)
        {
            modelo.ComandoVoltar.Execute(null);
            Assert.Equal((1, 1), (naoSalvou.Vezes, c.Voltas));
        }
    }

    // Herbicida: 2000 L de capacidade, alarme em 200 L.
    [Theory]
    [InlineData("Herbicida", 2000f, 1999f, true)]
    [InlineData("Herbicida", 2000f, 2000f, false)]
    [InlineData("Herbicida", 1500f, 1600f, false)]
    [InlineData("Herbicida", null, 100f, false)]
    [InlineData("Herbicida", 2000f, null, false)]
    [InlineData("Herbicida", 2000f, -1f, false)]
    [InlineData(" ", 2000f, 100f, false)]
    [InlineData("Herbicida", 2000f, 200f, false)]
    public void Tanque_recusa_alarme_maior_ou_igual_a_capacidade(string nome, float? capacidade, float? alarme, bool salva)
    {
        var c = new Controlador();
        var salvo = new Comando();
        var modelo = new ModeloApresentacaoConfiguracaoDoTanque(c.Servico, c) { ShowPopupSalvar = salvo };
        var tanque = modelo.AlarmesCapacidadeAtivos[0];

        (tanque.NomeProduto, tanque.CapacidadeTanque, tanque.ValorAlarme) = (nome, capacidade, alarme);
        Assert.Equal(salva, modelo.EnableSalvar);
        modelo.Salvar.Execute(null);

        Assert.Equal(salva ? alarme : 200f, c.Servico.LerProduto(0).AlarmeTanque);
        Assert.Equal(salva ? 1 : 0, salvo.Vezes);
    }

    // Herbicida: 1200 L num tanque de 2000 L, 800 L livres.
    [Theory]
    [InlineData(true, 800f, true)]
    [InlineData(true, 800.5f, false)]
    [InlineData(true, 0f, false)]
    [InlineData(true, null, false)]
    [InlineData(false, 100f, false)]
    public void Abastecer_recusa_quantidade_acima_do_espaco_livre(bool escolhido, float? quantidade, bool abastece)
    {
        var c = new Controlador();
        var abastecido = new Comando();
        var modelo = new ModeloApresentacaoAbastecerTanque(c.Servico, c) { ShowPopupAbastecer = abastecido };
        var tanque = modelo.AutocompleteItensCadastrados[0];

        (tanque.IsActive, tanque.QuantidadeAReabastecerLitros) = (escolhido, quantidade);
        Assert.Equal(abastece, modelo.VerificarErroPreenchimento);
        modelo.AbastecerCommand.Execute(null);

        Assert.Equal(abastece ? 2000f : 1200f, c.Servico.LerProduto(0).NivelTanque);
        Assert.Equal(abastece ? 1 : 0, abastecido.Vezes);
    }
}

/// <summary>Comando que conta as vezes que foi executado (o lugar dos Show* que a tela entregaria).</summary>
public sealed class Comando : ICommand
{
    public int Vezes { get; private set; }
    /// <summary>
    /// Subscriptions are discarded, so CanExecute changes never notify anyone; CanExecute always
    /// allows execution, which only increments Vezes.
    /// </summary>
    public event EventHandler? CanExecuteChanged { add { } remove { } }
    public bool CanExecute(object? parametro) => true;
    public void Execute(object? parametro) => Vezes++;
}
