/*
 * Builds the user control from its markup, then applies its configuration.
 */
using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoTesteCalibracao : UserControl
{
  public ApresentacaoTesteCalibracao()
  {
    InitializeComponent();
    // Runs after InitializeComponent, so controls from markup already exist.
    Configurar();
  }

}
