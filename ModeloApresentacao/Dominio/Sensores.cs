namespace Solribex.Maquina.Cadastro.ServicoAplicacao.DominioControlador.ModuloPulverizacao.Sensores;

/// <summary>Estado de um sensor do pulverizador, como o controlador o informa (um byte).</summary>
public enum SensorStatus : byte { Normal, ErroAcima, ErroAbaixo }

/// <summary>Um sensor do pulverizador e seu estado.</summary>
public sealed record SensoresPulverizacao(string Nome, SensorStatus Status);
