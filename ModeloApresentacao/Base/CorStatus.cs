namespace Solribex.Maquina.Controladores.ControladorPulverizacao.ModeloApresentacao.Base;

/// <summary>Cor do estado mostrado no painel.</summary>
public enum CorStatus { Verde, Amarelo, Vermelho }
