/*
 * Holds one nullable price per key, all taken at a single evaluation time. The first constructor
 * derives them by reading each key's price history at evaluatedAt; the second, used by both JSON
 * serializers, stores the values as given.
 */
using Talrovel.Material.Articles.Extensions;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Serialization;

namespace Talrovel.Material.Articles.Contract
{
	public class PricesPerAssortment
	{
		/// <summary>
		/// A null values argument throws when its Histories is read.
		/// </summary>
		public PricesPerAssortment(DateTime evaluatedAt, PriceHistories values)
		{
			EvaluatedAt = evaluatedAt;
			Values      = values.Histories.ToDictionary(x => x.Key, x => x.Value.ToReadOnlyDictionary().TryGetPrice(evaluatedAt));
		}

		[Newtonsoft.Json.JsonConstructor]
		[System.Text.Json.Serialization.JsonConstructor] public PricesPerAssortment(DateTime evaluatedAt, IReadOnlyDictionary<string, decimal?> values)
		{
			EvaluatedAt = evaluatedAt;
			Values      = values;
		}

		public DateTime                             EvaluatedAt { get; }
		public IReadOnlyDictionary<string, decimal?> Values      { get; }
	}
}
