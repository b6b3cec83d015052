/*
 * Builds an item data template in code, leaving the creation of each item's controls to a separate
 * content factory method.
 */
using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Avalonia.Markup.Xaml.Templates;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Apresentacao.ModeloApresentacao;
using System;
using Avalonia.Media;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao
{
    public partial class ApresentacaoTesteCalibracao : UserControl
    {
        private static DataTemplate CriarModeloItem()
        {
            // Content holds a factory delegate rather than a built control, so Avalonia calls it
            // whenever the template is applied and each item gets its own controls.
            return new DataTemplate
            {
                Content = new Func<IServiceProvider, object>(CriarConteudoModeloItem)
            };
        }
    }
}
