using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoTesteCalibracao : UserControl
{
  public ApresentacaoTesteCalibracao()
  {
    // InitializeComponent must run first, since it assigns NaoSalvouPopUp and the other named XAML
    // elements.
    InitializeComponent();
    Configurar();
  }

  private void PopUpOpcaoNao(object? sender, global::Avalonia.Input.TappedEventArgs e)
  {
    // The parameter is the string "Close"; the button's bound Command closes the same dialog too.
    NaoSalvouPopUp.CloseDialogCommand.Execute(nameof(global::Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp.DialogHost.Close));
  }

  private void TappedSalvar(object? sender, global::Avalonia.Input.TappedEventArgs e)
  {
  }
}
