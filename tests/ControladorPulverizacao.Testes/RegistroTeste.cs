/*
 * Opens, in turn, every screen type that LiquidoControladorApresentacaoContainerRegistration
 * lists. For each one it checks the screen's type and its DataContext model, then presses Voltar
 * and expects the terminal's panel back as the content.
 */
using Avalonia.Controls;
using Avalonia.Headless.XUnit;
using Avalonia.Threading;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.DependencyInversion;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Xunit;

namespace ControladorPulverizacao.Testes;

public class RegistroTeste
{
    [AvaloniaFact]
    public void Cada_tela_registrada_abre_com_seu_modelo_e_Voltar_retorna_ao_painel()
    {
        var t = new TerminalTeste();
        // Only registrations that have an ImplementationType are kept. NotEmpty stops the loop
        // from passing with nothing in it.
        var telas = new LiquidoControladorApresentacaoContainerRegistration().Registros
            .Select(r => r.Descritor.ImplementationType).OfType<Type>().ToList();
        Assert.NotEmpty(telas);

        foreach (var tipo in telas)
        {
            t.Terminal.Abrir(tipo);
            // RunJobs drains the UI queue so the opened screen is already in Tela.Content when it
            // is read.
            Dispatcher.UIThread.RunJobs();
            var tela = (Control)t.Terminal.Tela.Content!;
            Assert.IsType(tipo, tela);
            // The expected model type is the first generic argument of the screen's base class, so
            // each registered screen must derive from a generic base.
            Assert.IsType(tipo.BaseType!.GetGenericArguments()[0], tela.DataContext);

            // O teste de calibração abre perguntando se inicia; o usuário cancela antes de voltar.
            if (t.Achar<DialogHost>().Any(d => d.IsOpen))
                t.Tocar(t.Botao(StringsLiquido.Cancelar));
            t.Tocar(t.Botao(StringsLiquido.Voltar));

            Assert.Same(t.Terminal.Painel, t.Terminal.Tela.Content);
        }
    }
}
