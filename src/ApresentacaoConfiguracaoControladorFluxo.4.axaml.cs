using System;
using Solribex.Apresentacao.Avalonia;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoConfiguracaoControladorFluxo
    : UserControl<ModeloApresentacaoConfiguracaoControladorFluxo, IdentidadeTipoControladorPulverizacao, Void> {
}
