using Avalonia.Controls;
using Avalonia.Threading;
using Exemplo;
using Solribex.Maquina.Dispositivos.ControladorPulverizacao;

namespace ControladorPulverizacao.Testes;

/// <summary>O terminal do exemplo, com o controlador simulado num relógio que o teste avança.</summary>
public sealed class TerminalTeste
{
    public DateTime Agora = new(2026, 12, 14, 8, 0, 0);

    public TerminalTeste()
    {
        Dispositivo = new ControladorPulverizacaoSimulado(() => Agora);
        Terminal = new Terminal(Dispositivo);
        Janela = new Window { Width = 1280, Height = 800, Content = Terminal.Tela };
        Janela.Show();
    }

    public ControladorPulverizacaoSimulado Dispositivo { get; }
    public Terminal Terminal { get; }
    public Window Janela { get; }

    /// <summary>Abre a tela (como o menu do terminal) e deixa a interface assentar.</summary>
    public T Abrir<T>() where T : Control
    {
        Terminal.Abrir(typeof(T));
        Dispatcher.UIThread.RunJobs();
        return (T)Terminal.Tela.Content!;
    }

    public void Avancar(TimeSpan tempo)
    {
        Agora += tempo;
        Terminal.Servico.Atualizar();
        Dispatcher.UIThread.RunJobs();
    }
}
