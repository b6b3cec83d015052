/*
 * Loads the Avalonia XAML markup for a partial user control whose generic base class is tied to a
 * view model and a controller type identity.
 */
using Avalonia.Markup.Xaml;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao
{
    public partial class ApresentacaoConfiguracaoDeFluxoDoOperador :
        Solribex.Apresentacao.Avalonia.Preview.UserControl<ModeloApresentacaoConfiguracaoDeFluxoDoOperador, IdentidadeTipoControladorPulverizacao, Void>
    {
        /// <summary>
        /// Fills this instance with the elements declared in its matching XAML, and because it is
        /// private, only code inside this partial class can call it.
        /// </summary>
        private void CarregarXaml() => AvaloniaXamlLoader.Load(this);
    }
}
