/*
 * Exposes a library's components as an enumerable of IComponent.
 */
using Talrovel.Core.BauteilLibrary.Contracts;
using System.Collections.Generic;

namespace Talrovel.Studio.Hydraulic.Cad.SymbolLibrary
{
	public interface IBauteilLibrary
	{
		IEnumerable<IComponent> Bauteile { get; }
	}
}
