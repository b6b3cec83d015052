using Avalonia;
using Avalonia.Controls;
using Avalonia.Headless;
using Avalonia.Input;
using Avalonia.Threading;
using Avalonia.VisualTree;
using Exemplo;
using Solribex.Apresentacao.Avalonia.Buttons;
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

    /// <summary>O botão visível com esse texto; com um diálogo aberto, o do diálogo (que vem depois na árvore).</summary>
    public VButton Botao(string texto) =>
        Janela.GetVisualDescendants().OfType<VButton>().Last(b => b.VText == texto && b.IsEffectivelyVisible);

    /// <summary>Os controles visíveis desse tipo, na ordem da tela.</summary>
    public List<T> Achar<T>() where T : Control =>
        Janela.GetVisualDescendants().OfType<T>().Where(c => c.IsEffectivelyVisible).ToList();

    /// <summary>O controle com esse nome na tela aberta (os campos nomeados das telas são internos).</summary>
    public T Nomeado<T>(string nome) where T : Control =>
        Janela.GetVisualDescendants().OfType<T>().Single(c => c.Name == nome);

    /// <summary>
    /// Toca o controle como o usuário: pressiona e solta sobre ele (o que estiver por cima recebe). O ponto alterna
    /// entre dois lugares do controle: dois toques seguidos no mesmo ponto seriam um duplo toque, sem Tapped.
    /// </summary>
    public void Tocar(Control controle)
    {
        outroPonto = !outroPonto;
        var ponto = controle.TranslatePoint(new Point(controle.Bounds.Width * (outroPonto ? 0.4 : 0.6), controle.Bounds.Height / 2), Janela)!.Value;
        Janela.MouseDown(ponto, MouseButton.Left);
        Janela.MouseUp(ponto, MouseButton.Left);
        Dispatcher.UIThread.RunJobs();
    }

    private bool outroPonto;
}
