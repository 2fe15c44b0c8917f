/*
 * Decides whether a Produktfolge applies to any given Derivat by matching Ids case-insensitively
 * against its semicolon-separated Derivate.
 */
using System;
using System.Linq;
using Talrovel.Common.Installation;
using Talrovel.Common.Services;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;

namespace Talrovel.Core.Products.Extensions
{
	public static class ProduktfolgeExtensions
	{
		public static bool ContainsAnyDerivat(this Produktfolge produktfolge, Derivat[] derivate)
		{
			// A null Derivate string counts as unrestricted and matches, even for an empty array.
			if(produktfolge.Derivate == null)
				return true;

			var splittetDerivate = produktfolge.Derivate.ToUpper().Split(';').ToArray();

			return derivate.Any(d => splittetDerivate.Contains(d.Id.ToUpper()));
		}
	}
}
