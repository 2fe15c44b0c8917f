/*
 * Replaces the target's entries with those of the source, clearing the target first, so afterwards
 * both hold the same path-to-loss pairs.
 */
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung.NennweitenErmittlung.Algorithmus;

public static class DictionaryExtensions
{
	public static void CopyTo(this IDictionary<IFluidFließweg, DruckVerlust> source, IDictionary<IFluidFließweg, DruckVerlust> target)
	{
		target.Clear();
		foreach (KeyValuePair<IFluidFließweg, DruckVerlust> item in source)
		{
			target.Add(item.Key, item.Value);
		}
	}
}
