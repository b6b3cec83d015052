/*
 * Code-behind for a user control built on UserControl with
 * ModeloApresentacaoTesteCalibracaoPosicional, ModeloControladorPulverizacao and Void as type
 * arguments; its constructor only loads the control's markup.
 */
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using Solribex.Mathematics.Model.Dimensions.Mass;
using System;
using Avalonia.Threading;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoTesteCalibracaoPosicional : UserControl<ModeloApresentacaoTesteCalibracaoPosicional, ModeloControladorPulverizacao, Void>
{
    /// <summary>
    /// InitializeComponent creates the markup-declared children, so it must run before any binding
    /// or lookup touches them.
    /// </summary>
    public ApresentacaoTesteCalibracaoPosicional() => InitializeComponent();
}
