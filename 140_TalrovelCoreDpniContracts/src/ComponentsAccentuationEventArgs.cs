/*
 * Event data that holds a read-only map from string keys to integer values, set once in the
 * constructor and not changed after.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Dpni.Contracts
{
	public class ComponentsAccentuationEventArgs
	{
		public IReadOnlyDictionary<string, int> ComponentAccentuations { get; }

		public ComponentsAccentuationEventArgs(IReadOnlyDictionary<string, int> componentAccentuations)
		{
			ComponentAccentuations = componentAccentuations;
		}
	}
}
