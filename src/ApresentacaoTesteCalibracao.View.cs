/*
 * Adds to a partial Avalonia user control a nullable View property that always yields null.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoTesteCalibracao : UserControl
{
    /// <summary>
    /// Callers reading View always get null and must handle that case.
    /// </summary>
    public ApresentacoesControladorPulverizacao? View => null; // NÃO PRECISA DISSO
}
