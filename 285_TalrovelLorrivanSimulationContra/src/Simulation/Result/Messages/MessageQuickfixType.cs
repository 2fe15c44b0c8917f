/*
 * Selects which id list of a Message a quickfix should show, or None.
 */
using System;

namespace Talrovel.Lorrivan.Simulation.Contract.Simulation.Result.Messages;

[Serializable]
public enum MessageQuickfixType
{
	None = 0,

	/// <see cref="Message.SectionIds"/>
	ShowSectionIds,

	/// <see cref="Message.ComponentIds"/>
	ShowComponentIds,
}
