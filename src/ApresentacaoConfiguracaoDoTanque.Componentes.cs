using Avalonia.Controls;
using Avalonia.Markup.Xaml;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoConfiguracaoDoTanque
{
    private DialogHost SalvarPopUp = null!;

    /// <summary>Carrega o .axaml e pega o DialogHost que ele nomeia.</summary>
    private void InitializeComponent()
    {
        AvaloniaXamlLoader.Load(this);
        SalvarPopUp = this.FindNameScope()!.Find<DialogHost>("SalvarPopUp")!;
    }
}
