/*
 * Event data that holds a read-only map from string keys to HighlightType values, set once in the
 * constructor and not changed after.
 */
using System.Collections.Generic;

namespace Talrovel.Core.Dpni.Contracts
{
	public class ComponentsHighlightEventArgs
	{
		public IReadOnlyDictionary<string, HighlightType> HighlightedComponents { get; }

		public ComponentsHighlightEventArgs(IReadOnlyDictionary<string, HighlightType> highlightedComponents)
		{
			HighlightedComponents = highlightedComponents;
		}
	}
}
