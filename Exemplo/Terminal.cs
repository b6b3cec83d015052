/*
 * Hosts the spray-controller module. It builds the module's DI container from three registrations
 * (presentation, presentation model with the device, and this Terminal as navigation) and takes
 * the service from it. It shows a dashboard panel in Tela. Navigation is a stack: Mostrar pushes
 * whatever Tela shows before replacing it, and Voltar pops it back. Screens come from the
 * container by type. A menu button that serves several screens first shows a page built by
 * Escolher. The dashboard indicators are refreshed once a second from the service.
 */
using System.Globalization;
using Avalonia;
using Avalonia.Controls;
using Avalonia.Layout;
using Avalonia.Media;
using Avalonia.Threading;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Extensions.DependencyInjection;
using Solribex.Apresentacao.Avalonia.Buttons;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.DependencyInversion;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Inicializacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Exemplo;

/// <summary>
/// O terminal hospedeiro: monta o contêiner do módulo com o controlador, mostra o painel e navega entre as telas.
/// </summary>
public sealed class Terminal : INavegacaoPulverizacao
{
    /// <summary>
    /// Holds the earlier Tela contents, most recent on top. The panel is its bottom entry because
    /// the constructor shows it without pushing. Voltar therefore never goes past the panel.
    /// </summary>
    private readonly Stack<object?> historico = new();
    private readonly IndicadoresNavegacaoLiquidoComGuia indicadores = new();

    public Terminal(IControladorPulverizacaoDispositivo dispositivo)
    {
        // RegistroTerminal puts this instance into the container as INavegacaoPulverizacao, so
        // view models resolved here navigate back through this terminal.
        Container = new LiquidoControladorApresentacaoContainerRegistration().Build(
            new ModeloApresentacaoControladorPulverizacaoContainerRegistration(dispositivo),
            new RegistroTerminal(this));
        Servico = Container.GetRequiredService<ServicoControladorPulverizacao>();
        Painel = CriarPainel();
        // Setting Content directly rather than through Mostrar keeps the panel out of the history,
        // so the first Voltar on an empty stack does nothing.
        Tela.Content = Painel;
    }

    public IServiceProvider Container { get; }

    public ServicoControladorPulverizacao Servico { get; }

    public Control Painel { get; }

    public ContentControl Tela { get; } = new() { Width = 1280, Height = 800, Background = Brushes.Black };

    /// <summary>Abre a tela do módulo com esse nome de classe.</summary>
    public void Abrir(string nome) =>
        Abrir(typeof(LiquidoControladorApresentacaoContainerRegistration).Assembly.GetTypes().Single(t => t.Name == nome));

    /// <summary>
    /// The resolved service is cast to Control, so a type that does not resolve to a control throws
    /// InvalidCastException here.
    /// </summary>
    public void Abrir(Type tela) => Mostrar((Control)Container.GetRequiredService(tela));

    public void Voltar()
    {
        // When the stack is empty the call is ignored, so extra Voltar calls leave the current
        // content in place.
        if (historico.Count > 0)
            Tela.Content = historico.Pop();
    }

    private void Mostrar(Control tela)
    {
        historico.Push(Tela.Content);
        Tela.Content = tela;
    }

    private Control CriarPainel()
    {
        // Buttons with one screen open it directly. The others go through Escolher, which pushes a
        // selection page first.
        var menu = new MenuNavegacaoPulverizacao
        {
            HorizontalAlignment = HorizontalAlignment.Right,
            VerticalAlignment = VerticalAlignment.Bottom,
            Margin = new Thickness(0, 0, 24, 24),
            ComandoDose = new RelayCommand(() => Escolher(
                (StringsLiquido.ConfigOperadorTitulo, typeof(ApresentacaoConfiguracaoDeFluxoDoOperador)),
                (StringsLiquido.ControladorDeFluxoAvancado, typeof(ApresentacaoConfiguracaoDeFluxoDoOperadorAvancado)),
                (StringsLiquido.ConfigControlFluxoPosicionalTitulo, typeof(ApresentacaoConfiguracaoControladorFluxo)),
                (StringsLiquido.ConfigControlFluxoIncrementalTitulo, typeof(ApresentacaoConfiguracaoControladorFluxoIncremental)))),
            ComandoAlarme = new RelayCommand(() => Abrir(typeof(ApresentacaoConfiguracaoDoTanque))),
            ComandoTanque = new RelayCommand(() => Abrir(typeof(ApresentacaoAbastecerTanque))),
            ComandoCalibracao = new RelayCommand(() => Escolher(
                ("Teste de calibração: posicional", typeof(ApresentacaoTesteCalibracaoPosicional)),
                ("Teste de calibração: incremental", typeof(ApresentacaoTesteCalibracaoIncremental)))),
            ComandoSimulacao = new RelayCommand(() => Escolher(
                (StringsLiquido.SimulacaoVelocidade + ": posicional", typeof(ApresentacaoSimulacaoPosicional)),
                (StringsLiquido.SimulacaoVelocidade + ": incremental", typeof(ApresentacaoSimulacaoIncremental)))),
        };

        indicadores.Margin = new Thickness(24);
        indicadores.VerticalAlignment = VerticalAlignment.Top;
        // Filling the indicators once before the timer starts avoids empty values during the first
        // second.
        AtualizarIndicadores();
        // Returning true from the callback keeps the DispatcherTimer repeating every second.
        DispatcherTimer.Run(() => { AtualizarIndicadores(); return true; }, TimeSpan.FromSeconds(1));

        var paineis = new StackPanel
        {
            Orientation = Orientation.Horizontal,
            Spacing = 24,
            Margin = new Thickness(24, 160, 24, 24),
            VerticalAlignment = VerticalAlignment.Top,
            Children =
            {
                new InfoDoseLiquido3P { ModeloControlador = Servico.DoseLiquido },
                new InfoTempoLiquido { ModeloControlador = Servico.ModeloControlador },
            },
        };
        // Panel overlays its children in the same space, and later children draw on top, so the
        // menu sits above the indicators and info panels.
        return new Panel { Children = { indicadores, paineis, menu } };
    }

    private void AtualizarIndicadores()
    {
        // Only the reading for product 0 feeds the dose, flow and tank indicators.
        var leitura = Servico.Ler(0);
        // The invariant culture always formats with a point. For example, a speed of 7.26 becomes
        // "7.3" with F1, and a flow of 12.341 becomes "12.34" with F2.
        var cultura = CultureInfo.InvariantCulture;
        indicadores.Nome1 = "Velocidade";
        indicadores.Valor1 = Servico.Velocidade.ToString("F1", cultura);
        indicadores.Unit1 = "km/h";
        indicadores.Nome2 = "Dose";
        indicadores.Valor2 = leitura.DoseReal.ToString("F0", cultura);
        indicadores.Unit2 = "L/ha";
        indicadores.Nome3 = "Vazão";
        indicadores.Valor3 = leitura.VazaoReal.ToString("F2", cultura);
        indicadores.Unit3 = "L/min";
        indicadores.Nome4 = "Tanque";
        indicadores.Valor4 = leitura.VolumeTanque.ToString("F0", cultura);
        indicadores.Unit4 = "L";
        indicadores.Nome5 = "Largura";
        indicadores.Valor5 = Servico.LarguraTrabalho.ToString("F1", cultura);
        indicadores.Unit5 = "m";
    }

    /// <summary>Página simples do terminal com uma opção por tela, quando um botão do menu serve várias.</summary>
    private void Escolher(params (string Texto, Type Tela)[] opcoes)
    {
        // Choosing an option calls Abrir, which pushes this page onto the history. Voltar from the
        // chosen screen therefore returns here, and the final Voltar button returns to whatever
        // was shown before.
        var lista = new StackPanel { Spacing = 24, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
        foreach (var (texto, tela) in opcoes)
            lista.Children.Add(Botao(texto, () => Abrir(tela)));
        lista.Children.Add(Botao(StringsLiquido.Voltar, Voltar));
        Mostrar(lista);
    }

    private static VButton Botao(string texto, Action acao) => new()
    {
        Width = 840,
        Height = 80,
        VText = texto,
        VFontSize = 30,
        VCornerRadius = new CornerRadius(100),
        VNormalBackground = new SolidColorBrush(0xFF5DE4FF),
        VNormalForeground = Brushes.Black,
        VPressedBackground = new SolidColorBrush(0xFF43B6DB),
        VPressedForeground = Brushes.Black,
        VTextHorizontalAlignment = HorizontalAlignment.Center,
        VTextVerticalAlignment = VerticalAlignment.Center,
        Command = new RelayCommand(acao),
    };

    /// <summary>
    /// Exposes the terminal as a singleton INavegacaoPulverizacao in the container, so constructors
    /// such as ModeloApresentacaoAbastecerTanque's receive it.
    /// </summary>
    private sealed class RegistroTerminal(Terminal terminal) : ImmutableContainerBuilder(
        [new ContainerRegistration(ServiceDescriptor.Singleton<INavegacaoPulverizacao>(terminal))]);
}
