/*
 * Message codes; only Unknown, with the value -1, is declared.
 */
namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;

[System.Serializable]
public enum MessageCode
{
	Unknown = -1,
}
