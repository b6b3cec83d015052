/*
 * Sets up the host application: a dark Fluent theme followed by the module's own styles. On a
 * desktop lifetime it builds a Terminal over a simulated controller, switches the master valve on
 * and starts the service's updates. It then opens a screen named by the first command-line
 * argument, if one is given, and shows the terminal content in a fixed 1280x800 window.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Controls.ApplicationLifetimes;
using Avalonia.Themes.Fluent;
using Solribex.Apresentacao.Avalonia;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace Exemplo;

/// <summary>
/// A parte do terminal hospedeiro: tema, estilos do módulo, contêiner, controlador simulado e janela 1280x800.
/// </summary>
public class App : Application
{
    public override void Initialize()
    {
        RequestedThemeVariant = Avalonia.Styling.ThemeVariant.Dark;
        Styles.Add(new FluentTheme());
        Styles.Add(new TemaSolribex());
        Styles.Add(new LayoutStylesPulverizacao());
    }

    public override void OnFrameworkInitializationCompleted()
    {
        if (ApplicationLifetime is IClassicDesktopStyleApplicationLifetime desktop)
        {
            var terminal = new Terminal(new ControladorPulverizacaoSimulado());
            terminal.Servico.ValvulaLigada = true;   // a chave geral da cabine
            terminal.Servico.IniciarAtualizacao();
            // The list pattern matches only when there is at least one argument and takes the
            // first one. Abrir(string) uses Single, so it throws when no class in the module has
            // that name or when more than one does.
            if (desktop.Args is [var tela, ..])
                terminal.Abrir(tela);
            desktop.MainWindow = new Window
            {
                Title = "Controlador de pulverização",
                Width = 1280,
                Height = 800,
                CanResize = false,
                Content = terminal.Tela,
            };
        }
        base.OnFrameworkInitializationCompleted();
    }
}
