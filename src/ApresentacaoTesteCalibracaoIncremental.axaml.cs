/*
 * Code-behind for a user control built on UserControl with
 * ModeloApresentacaoTesteCalibracaoIncremental, ModeloControladorPulverizacao and Void as type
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

public partial class ApresentacaoTesteCalibracaoIncremental : UserControl<ModeloApresentacaoTesteCalibracaoIncremental, ModeloControladorPulverizacao, Void>
{
    /// <summary>
    /// InitializeComponent builds the children declared in markup, so it has to run before anything
    /// binds to or reads them.
    /// </summary>
    public ApresentacaoTesteCalibracaoIncremental() => InitializeComponent();
}
