using Avalonia;
using Avalonia.Headless;
using ControladorPulverizacao.Testes;

[assembly: AvaloniaTestApplication(typeof(AplicacaoTeste))]

namespace ControladorPulverizacao.Testes;

/// <summary>A aplicação do exemplo (tema, estilos do módulo), sem tela.</summary>
public static class AplicacaoTeste
{
    public static AppBuilder BuildAvaloniaApp() =>
        AppBuilder.Configure<Exemplo.App>().UseHeadless(new AvaloniaHeadlessPlatformOptions());
}
