using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Apresentacao.Avalonia.Standards;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.Geral;
using Solribex.Apresentacao.ModeloApresentacao.Primitivos;
using Solribex.Apresentacao.Avalonia.Apresentacao;
using Solribex.Infraestrutura.Dependency;
using Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;
using Solribex.Framework.Infraestrutura.DependencyInversion;
using Solribex.Infraestrutura.Dependency;
using Solribex.Framework.Apresentacao.ModeloApresentacao;
using Solribex.Mathematics.Model.Dimensions;
using Solribex.Mathematics.Model.Dimensions.Mass;
using Solribex.Maquina.Cadastro.ServicoAplicacao;
using System;
using Avalonia.Threading;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoTesteCalibracaoIncremental : UserControl<ModeloApresentacaoTesteCalibracaoIncremental, ModeloControladorPulverizacao, Void>
{
    /// <summary>
    /// Code-behind for the incremental calibration test. The markup only wraps
    /// ApresentacaoTesteCalibracao and hands it this view's own model through
    /// ModeloApresentacao="{Binding}", so any layout change belongs in that shared control, not
    /// here.
    /// </summary>
    public ApresentacaoTesteCalibracaoIncremental() => InitializeComponent();
}
