using Solribex.Apresentacao.Avalonia.Configuration;
using Solribex.Apresentacao.Avalonia.Preview;
using Solribex.Embarcado.Componentes.Mensagens.ServicoAplicacao;
using Solribex.Framework.Infraestrutura.Dependency;
using Solribex.Framework.Infraestrutura.UI;
using Solribex.Framework.Log.Notifications;
using Solribex.Maquina.Apresentacao.Avalonia.Cadastro;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.Cadastro;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.Dashboard;
using Solribex.Maquina.Apresentacao.ModeloApresentacao.Monitoramento.CoresElementosIHMNaCena;
using Solribex.Maquina.Cadastro.ModeloAplicacao;
using Solribex.Maquina.Cadastro.ModeloAplicacao.ConfiguracaoAmbiente;
using Solribex.Maquina.Cadastro.ModeloAplicacao.Configuracoes.ConteinerManualOperacao;
using Solribex.Maquina.Cadastro.ModeloAplicacao.ModuloEncoder;
using Solribex.Maquina.Cadastro.ModeloAplicacao.ModuloPulverizacao;
using Solribex.Maquina.Cadastro.ModeloAplicacao.Operadores;
using Solribex.Maquina.Cadastro.ModeloAplicacao.ServicoControlador;
using Solribex.Maquina.Cadastro.ModeloAplicacao.Veiculos;
using Solribex.Maquina.Cadastro.ModeloAplicacao.Veiculos.RotasAgricolas;
using Solribex.Maquina.Cadastro.ServicoAplicacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.ConfiguracaoAmbiente.IntegracaoWebservice;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioAmbiente.ModuloAmbiente.ConfiguracaoUsuarioAplicacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.TiposControlador;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioOperador;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioOperador.CategoriaParametro;
using Solribex.Maquina.Cadastro.ServicoAplicacao.DominioOperador.OperadorPermissao;
using Solribex.Maquina.Componentes.Mensagens.ModeloAplicacao;
using Solribex.Maquina.Componentes.Mensagens.ModeloAplicacao.ControleMaquina;
using Solribex.Maquina.Componentes.Mensagens.ModeloAplicacao.Threads.Comandos;
using Solribex.Maquina.Componentes.Mensagens.ModeloAplicacao.Threads.Comandos.MensagensApontador;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao;
using Solribex.Maquina.Controladores.ControladorPulverizacao.ServicoAplicacao;
using Solribex.Maquina.Embarcado.Componentes.Mensagens.ServicoAplicacao;
using Solribex.Mathematics.Model;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao
{
    public partial class ApresentacaoConfiguracaoControladorFluxo : UserControl<ModeloApresentacaoConfiguracaoControladorFluxo, IdentidadeTipoControladorPulverizacao>
    {
    }
}
