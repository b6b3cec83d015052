/*
 * Loads the control's XAML markup, then adds a code-built template to its resources under a fixed
 * key so that lookups by that key find it.
 */
using Avalonia;
using Avalonia.Controls;
using Avalonia.Input;
using Avalonia.Interactivity;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao
{

    public partial class ApresentacaoConfiguracaoControladorFluxo :
       Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacao.ModeloApresentacaoConfiguracaoControladorFluxo, Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador.IdentidadeTipoControladorPulverizacao, Void>
    {
        /// <summary>
        /// Meant to run once per instance, since a second call would add the same resource key
        /// again.
        /// </summary>
        private void CarregarXaml()
        {
            // Fills the control from its XAML, including its resource dictionary, before the
            // code-built entry is added.
            AvaloniaXamlLoader.Load(this);
            // The obtained-values card is built in code; ObterHelper finds it here, like the success card.
            Resources.Add("TemplateValoresObtidos", CriarTemplateValoresObtidos());
        }

    }
}
