using Avalonia;

namespace Exemplo;

public static class Program
{
    /// <summary>
    /// Inicia o terminal de exemplo. Um argumento opcional com o nome de uma tela (por exemplo
    /// ApresentacaoConfiguracaoDoTanque) abre essa tela diretamente.
    /// </summary>
    [STAThread]
    public static void Main(string[] args) =>
        BuildAvaloniaApp().StartWithClassicDesktopLifetime(args);

    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<App>().UsePlatformDetect().WithInterFont();
}
