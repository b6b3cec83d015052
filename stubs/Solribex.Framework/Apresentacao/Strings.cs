// Substitui: Solribex.Maquina.Apresentacao.ModeloApresentacao.Strings (textos localizados da apresentação da máquina).
namespace Solribex.Maquina.Apresentacao.ModeloApresentacao;

public static class Strings
{
    public static string Dispositivo => "Dispositivo";
    public static string Trabalho => "Trabalho";
}
