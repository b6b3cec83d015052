using Avalonia.Controls;
using Solribex.Apresentacao.Avalonia.PopUp.DialogHostComp;

namespace Solribex.Maquina.Controladores.ControladorPulverizacao.Apresentacao;

public partial class ApresentacaoConfiguracaoDeFluxoDoOperador
{
    private DialogHost PopupSalvoComSucesso = null!;
    private DialogHost PopupPerguntarSeVoltarSemSalvar = null!;

    /// <summary>Os dois DialogHosts são criados e nomeados em InitializeComponent; aqui só são guardados.</summary>
    private void EncontrarPopups()
    {
        var escopo = this.FindNameScope()!;
        // These keys must match the names registered in InitializeComponent's name scope, or the
        // field is left null despite the ! operator.
        PopupSalvoComSucesso = escopo.Find<DialogHost>("PopupSalvoComSucesso")!;
        PopupPerguntarSeVoltarSemSalvar = escopo.Find<DialogHost>("PopupPerguntarSeVoltarSemSalvar")!;
    }
}
