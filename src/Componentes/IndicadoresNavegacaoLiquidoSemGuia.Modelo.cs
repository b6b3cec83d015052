using Avalonia.Controls.Templates;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao.Componentes
{
    public partial class IndicadoresNavegacaoLiquidoSemGuia
    {
        /// <summary>The four columns built by CriarConteudoModelo are this control's template.</summary>
        public IndicadoresNavegacaoLiquidoSemGuia()
        {
            Template = new FuncControlTemplate<IndicadoresNavegacaoLiquidoSemGuia>((_, _) => CriarConteudoModelo());
        }
    }
}
