/*
 * Severity levels ordered Info 0, Success 1, Warning 2, Error 3.
 */
using System;
using System.ComponentModel;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;

[Serializable]
public enum MessageLevel
{
	Info = 0,

	[Description("Erfolg")] Success,

	Warning,

	Error
}
