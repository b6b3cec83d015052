/*
 * Provides the fixed Portuguese texts for the spray controller screens as static read-only
 * properties, grouped by screen. Each property is initialized once with its type and returns the
 * same string on every read. There are no setters, so views can read the texts but cannot change
 * them. Some messages are split into numbered parts (Pt1, Pt2 and so on) that a screen shows in
 * sequence.
 */
namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

/// <summary>Textos das telas do controlador de pulverização. Os conversores comparam alguns deles por valor: cada um é único.</summary>
public static class StringsLiquido
{
    // Abastecimento e tanque
    public static string AbastecerOTanqueDoProduto { get; } = "Abastecer o tanque do produto";
    /// <summary>
    /// Pt1 is the headline and Pt2 the detail line of one message. Keep the pair consistent when
    /// editing either one.
    /// </summary>
    public static string AbastecimentoCompletarPt1 { get; } = "Abastecimento concluído!";
    public static string AbastecimentoCompletarPt2 { get; } = "Os tanques selecionados foram reabastecidos.";
    /// <summary>
    /// The unit "(L)" is a separate text, so it can be shown apart from the label.
    /// </summary>
    public static string CapacidadeTotalLtPt1 { get; } = "Capacidade total";
    public static string CapacidadeTotalLtPt2 { get; } = "(L)";
    /// <summary>
    /// Labels that end in a unit in parentheses give the unit of the value next to them.
    /// </summary>
    public static string QuantidadeDeProdutoL { get; } = "Quantidade de produto (L)";
    /// <summary>
    /// Two near-identical placeholder texts exist as separate properties. Changing one leaves the
    /// other as it is.
    /// </summary>
    public static string InsiraOValor { get; } = "Insira o valor";
    public static string InsiraValor { get; } = "Insira um valor";
    public static string Reabastecer { get; } = "Reabastecer";
    public static string AlarmesTanque { get; } = "Alarme do tanque";
    public static string CapacidadeDoTanqueLitros { get; } = "Capacidade do tanque (L)";
    public static string NomeProduto { get; } = "Nome do produto";
    public static string Tanque { get; } = "Tanque";
    public static string TanqueL { get; } = "Tanque (L)";
    /// <summary>
    /// Tank titles are fixed for three products, the same three slots DoseLiquido exposes.
    /// </summary>
    public static string TanqueProduto1 { get; } = "Tanque produto 1";
    public static string TanqueProduto2 { get; } = "Tanque produto 2";
    public static string TanqueProduto3 { get; } = "Tanque produto 3";
    /// <summary>
    /// Confirmation text shown after tank configuration.
    /// </summary>
    public static string VoceAcabouDeConfigurarOTanqueDePulverizacao { get; } = "Você acabou de configurar o tanque de pulverização.";

    // Botões e avisos comuns
    public static string Atencao { get; } = "Atenção";
    /// <summary>
    /// Generic button captions shared across screens.
    /// </summary>
    public static string Cancelar { get; } = "Cancelar";
    public static string Fechar { get; } = "Fechar";
    public static string Iniciar { get; } = "Iniciar";
    public static string Limpar { get; } = "Limpar";
    public static string Salvar { get; } = "Salvar";
    public static string Sucesso { get; } = "Sucesso!";
    public static string Voltar { get; } = "Voltar";
    public static string PopUpTituloAviso { get; } = "Aviso";
    /// <summary>
    /// Question asked before leaving a screen with unsaved changes.
    /// </summary>
    public static string ConfiguracaoOperacaoPopUpNaoSalvar { get; } = "Deseja salvar antes de sair?";

    // Prioridades dos alarmes
    public static string AlarmDefinitionsAltaPrioridade { get; } = "Prioridade alta";
    public static string AlarmDefinitionsMediaPrioridade { get; } = "Prioridade média";
    public static string AlarmDefinitionsBaixaPrioridade { get; } = "Prioridade baixa";
    public static string AlarmDefinitionsInformativoPrioridade { get; } = "Informativo";
    /// <summary>
    /// Same text as AlarmDefinitionsAltaPrioridade, but a separate property.
    /// </summary>
    public static string AltaPrioridade { get; } = "Prioridade alta";

    // Painel (tempos, doses, sensores)
    public static string Atual { get; } = "Atual";
    public static string DoDia { get; } = "Do dia";
    public static string Doses { get; } = "Doses";
    /// <summary>
    /// Doses are in L/ha, the unit DosesLiquido uses.
    /// </summary>
    public static string DoseTeoricaLHa { get; } = "Dose teórica (L/ha)";
    public static string RealLHa { get; } = "Real (L/ha)";
    /// <summary>
    /// Product captions numbered 1 to 3, matching the three panel slots.
    /// </summary>
    public static string Produto1 { get; } = "Produto 1";
    public static string Produto2 { get; } = "Produto 2";
    public static string Produto3 { get; } = "Produto 3";
    public static string DoseReal { get; } = "Dose real";
    public static string Vazao { get; } = "Vazão";
    public static string VelocidadeNormal { get; } = "Velocidade";
    /// <summary>
    /// Caption for the dose deviation shown in the CorProduto values.
    /// </summary>
    public static string ErroDaDose { get; } = "Erro da dose";
    public static string LegendaDesvioPadrao { get; } = "Desvio padrão";

    // Controlador de fluxo
    public static string ConfigControlFluxoPosicionalTitulo { get; } = "Configuração do controlador de fluxo posicional";
    public static string ConfigControlFluxoIncrementalTitulo { get; } = "Configuração do controlador de fluxo incremental";
    public static string PulsosPorLitro { get; } = "Pulsos por litro";
    public static string ConfigControlFluxoIncrementalConstSensor2 { get; } = "Constante do sensor";
    public static string ConfigControlFluxoIncrementalZonaMorta { get; } = "Zona morta";
    public static string ConfigControlFluxoIncrementalDeadZoneErrorTh { get; } = "Limite de erro da zona morta";
    public static string ConfigControlFluxoIncrementalPotencia { get; } = "Potência";
    /// <summary>
    /// These settings are percentages.
    /// </summary>
    public static string ConfigControlFluxoIncrementalMaximo { get; } = "Máximo (%)";
    public static string ConfigControlFluxoIncrementalMinimo { get; } = "Mínimo (%)";
    public static string ConfigControlFluxoIncrementalMinimoInicial { get; } = "Mínimo inicial (%)";
    public static string ConfigControlFluxoIncrementalIncrementoMaximo { get; } = "Incremento máximo (%)";
    /// <summary>
    /// Texts with this prefix belong to the incremental flow controller screen, including its
    /// buttons and popups.
    /// </summary>
    public static string ConfigControlFluxoIncrementalBtnVoltar { get; } = "Voltar";
    public static string ConfigControlFluxoIncrementalBtnObterReal { get; } = "Obter real";
    public static string ConfigControlFluxoIncrementalBtnCalibrarReal { get; } = "Calibrar real";
    public static string ConfigControlFluxoIncrementalBtnRestaurar { get; } = "Restaurar";
    public static string ConfigControlFluxoIncrementalBtnCalibrar { get; } = "Calibrar";
    public static string ConfigControlFluxoIncrementalPopupAtencao { get; } = "Atenção";
    /// <summary>
    /// Answered with the Sim and Não captions that follow.
    /// </summary>
    public static string ConfigControlFluxoIncrementalPopupRestaurar { get; } = "Deseja restaurar os valores padrão?";
    public static string ConfigControlFluxoIncrementalPopupSim { get; } = "Sim";
    public static string ConfigControlFluxoIncrementalPopupNao { get; } = "Não";
    public static string ConfigControlFluxoIncrementalPopupFechar { get; } = "Fechar";
    public static string ConfigControlFluxoIncrementalPopupSucesso { get; } = "Sucesso";
    /// <summary>
    /// Shown after the flow controller settings are written.
    /// </summary>
    public static string ConfigControlFluxoIncrementalPopupSalvas { get; } = "As configurações foram salvas.";

    // Configuração de fluxo do operador
    public static string ConfigOperadorTitulo { get; } = "Configuração de fluxo do operador";
    public static string ControladorDeFluxoAvancado { get; } = "Controlador de fluxo avançado";
    public static string ConfigOperadorRetornoCalibrado { get; } = "Retorno calibrado";
    public static string InverterValvulaGeral { get; } = "Inverter válvula geral";
    /// <summary>
    /// One sentence split over three lines. The parts must stay in this order to read correctly.
    /// </summary>
    public static string ConfigControleSalvaSucesso1 { get; } = "As configurações do";
    public static string ConfigControleSalvaSucesso2 { get; } = "controlador de fluxo";
    public static string ConfigControleSalvaSucesso3 { get; } = "foram salvas com sucesso.";
    public static string Produto { get; } = "Produto";
    public static string InformacoesDoSistema { get; } = "Informações do sistema";
    public static string TipoAplicacao { get; } = "Tipo de aplicação";
    public static string TipoControle { get; } = "Tipo de controle";
    public static string ProdutoUnico { get; } = "Produto único";
    /// <summary>
    /// A composite format string. For example, string.Format(QuantidadeDeProdutos, 3) gives "3
    /// produtos". ProdutoUnico is a separate text and is not produced by this format.
    /// </summary>
    public static string QuantidadeDeProdutos { get; } = "{0} produtos";
    /// <summary>
    /// Display names for the two flow controller kinds.
    /// </summary>
    public static string Incremental { get; } = "Incremental";
    public static string Posicional { get; } = "Posicional";
    public static string QuantidadeBicos { get; } = "Quantidade de bicos";
    public static string LarguraTrabalho { get; } = "Largura de trabalho";
    public static string ParametrosSistema { get; } = "Parâmetros do sistema";
    /// <summary>
    /// Caption for the flowmeter constant.
    /// </summary>
    public static string ConstanteDoFluxometro { get; } = "Constante do fluxômetro";
    /// <summary>
    /// The valve actuation time is in seconds.
    /// </summary>
    public static string TempoAcionamentoValvula { get; } = "Acionamento da válvula (s)";
    public static string VelocidadeTeorica { get; } = "Velocidade teórica (km/h)";
    /// <summary>
    /// The minimum flow is in L/min, the same unit as VazoesLiquido.
    /// </summary>
    public static string VazaoMinLMin { get; } = "Vazão mín (L/min)";

    // Teste de calibração
    public static string OTesteDeCalibracaoEstaCarregando { get; } = "O teste de calibração está carregando.";
    /// <summary>
    /// Together these form "Toque em Iniciar" followed by "para começar a coleta."
    /// </summary>
    public static string IniciarAColetaPt1 { get; } = "Toque em Iniciar";
    public static string IniciarAColetaPt2 { get; } = "para começar a coleta.";
    public static string MensagemLimpar { get; } = "Deseja limpar os resultados do teste?";
    /// <summary>
    /// One question split over five lines, Pt1 to Pt5. Reordering them breaks the sentence.
    /// </summary>
    public static string NaoSalvouCalibracaoPt1 { get; } = "Você não salvou";
    public static string NaoSalvouCalibracaoPt2 { get; } = "a calibração.";
    public static string NaoSalvouCalibracaoPt3 { get; } = "Deseja salvar";
    public static string NaoSalvouCalibracaoPt4 { get; } = "antes de";
    public static string NaoSalvouCalibracaoPt5 { get; } = "sair?";
    /// <summary>
    /// A four-part question used when the calculated value differs from the programmed one.
    /// </summary>
    public static string ValorDiferenteCalibracaoPt1 { get; } = "O valor calculado";
    public static string ValorDiferenteCalibracaoPt2 { get; } = "é diferente do programado.";
    public static string ValorDiferenteCalibracaoPt3 { get; } = "Deseja salvar";
    public static string ValorDiferenteCalibracaoPt4 { get; } = "mesmo assim?";
    /// <summary>
    /// Paired with Pt2, which tells the user to correct the values before saving.
    /// </summary>
    public static string PopUpValorNegativoOuNulo { get; } = "Há valores negativos ou nulos.";
    public static string PopUpValorNegativoOuNuloPt2 { get; } = "Corrija-os antes de salvar.";
    /// <summary>
    /// The collected volume is in liters, the quantity the calibration test enters.
    /// </summary>
    public static string VolumeColetado { get; } = "Volume coletado (L)";
    public static string Parar { get; } = "Parar";

    // Controlador de fluxo incremental
    public static string FiltroPid { get; } = "Filtro PID";
    public static string FiltroComandoValvula { get; } = "Filtro do comando da válvula";
    public static string FluxoIncrementalAutomatico { get; } = "Fluxo incremental automático";

    // Simulação
    public static string SimulacaoVelocidade { get; } = "Simulação de velocidade";
    /// <summary>
    /// km/h, the unit of the simulated speed sent to the controller.
    /// </summary>
    public static string VelocidadeSimulada { get; } = "Velocidade simulada (km/h)";
    public static string Simular { get; } = "Simular";
}
