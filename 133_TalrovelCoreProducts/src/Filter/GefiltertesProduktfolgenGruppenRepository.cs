/*
 * Presents one Gewerk's Produktfolgen groups, with each group reduced to the Produktfolgen that
 * match the current Derivate. The filtered groups are cached in a dictionary keyed by group Id.
 * The cache is rebuilt whenever the Derivat callback returns a sequence different from the one it
 * was built for. Lookups, enumeration and GetProduktfolgenGruppe all go through that cache, and
 * saving is refused.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Installation;
using Talrovel.Common.Services;
using Talrovel.Core.Products.Extensions;
using Talrovel.Material.ProductSeries.Contracts;
using Talrovel.Material.ProductSeries.Model.Produktfolgen;
using Talrovel.Material.TechnicalData.Vdi3805Provider;

namespace Talrovel.Core.Products.Filter
{
	public class GefiltertesProduktfolgenGruppenRepository : IProduktfolgenGruppenRepository
	{
		private const bool EnableDebugOutput = false;
		private readonly IGewerksProduktfolgenGruppenRepository _produktfolgenGruppenRepositoryImplementation;
		private readonly Func<Derivat[]> _derivateCallback;
		private readonly string _gewerkId;
		/// <summary>
		/// Starts empty so the first comparison has an array to compare against, while the null
		/// dictionary still forces the first build.
		/// </summary>
		private Derivat[] _storedDerivate = new Derivat[0];
		private Dictionary<string, ProduktfolgenGruppe> _produktfolgenGruppenDictionary;

		public override string ToString()
		{
			return _gewerkId + "-ProduktfolgenGruppenRepository";
		}

		public GefiltertesProduktfolgenGruppenRepository(
			IGewerksProduktfolgenGruppenRepository produktfolgenGruppenRepositoryImplementation,
			Func<Derivat> derivatCallback, string gewerkId) : this(produktfolgenGruppenRepositoryImplementation,
			() => new[] {derivatCallback()}, gewerkId)
		{
		}

		public GefiltertesProduktfolgenGruppenRepository(
			IGewerksProduktfolgenGruppenRepository produktfolgenGruppenRepositoryImplementation,
			Func<Derivat[]> derivateCallback,
			string gewerkId)
		{
			_produktfolgenGruppenRepositoryImplementation = produktfolgenGruppenRepositoryImplementation;
			_derivateCallback = derivateCallback;
			_gewerkId = gewerkId;
		}

		private Dictionary<string, ProduktfolgenGruppe> ProduktfolgenGruppenDictionary
		{
			get
			{
				// The lock covers the check, the rebuild and the update of both fields, so
				// concurrent callers see a dictionary and stored Derivate that belong together.
				lock (this)
				{
					// A null result from the callback is treated as no Derivate, which leaves only
					// Produktfolgen whose Derivate string is null.
					var currentDerivate = _derivateCallback() ?? new Derivat[0];

					if(_produktfolgenGruppenDictionary == null || !_storedDerivate.SequenceEqual(currentDerivate))
					{
						_produktfolgenGruppenDictionary = CreateProduktfolgenGruppenDictionary(currentDerivate);
						_storedDerivate = currentDerivate;
					}

					return _produktfolgenGruppenDictionary;
				}
			}
		}

		private Dictionary<string, ProduktfolgenGruppe> CreateProduktfolgenGruppenDictionary(Derivat[] derivate)
		{
			// ToDictionary throws if the underlying repository yields two groups with the same Id.
			return _produktfolgenGruppenRepositoryImplementation.GetProduktfolgenGruppen(_gewerkId)
				.Select(pf => CreateFilteredProduktfolgenGruppe(pf, derivate))
				.ToDictionary(produktfolgenGruppe => produktfolgenGruppe.Id);
		}

		public IEnumerable<ProduktfolgenGruppe> ProduktfolgenGruppen => ProduktfolgenGruppenDictionary.Values;

		public ProduktfolgenGruppe GetProduktfolgenGruppe(string produktfolgenGruppeId)
		{
			var result = TryGetProduktfolgenGruppe(produktfolgenGruppeId);
			if(result == null)
			{
				throw new InvalidOperationException("Interner Fehler: Produktfolgengruppe mit der Id '" +
					produktfolgenGruppeId + "' nicht gefunden für Gewerk '" + _gewerkId + "'.");
			}

			return result;
		}

		public ProduktfolgenGruppe TryGetProduktfolgenGruppe(string produktfolgenGruppeId)
		{
			// Returns null when the Id is not present. A group whose Produktfolgen were all
			// filtered out is still present, with an empty list.
			ProduktfolgenGruppenDictionary.TryGetValue(produktfolgenGruppeId, out var result);
			return result;
		}

		public void SaveProduktfolgenGruppe(ProduktfolgenGruppe produktfolgenGruppe)
		{
			throw new NotImplementedException(
				"Zum Speichern einer Produktfolgengruppe bitte das nicht gefilterte ProduktfolgenGruppenRepository benutzen.");
		}

		private ProduktfolgenGruppe CreateFilteredProduktfolgenGruppe(ProduktfolgenGruppe produktfolgenGruppe,
			Derivat[] derivate)
		{
			// The new group gets only the source Id. Matching Produktfolge objects are added by
			// reference, and the source group's list is only read.
			var result = new ProduktfolgenGruppe {Id = produktfolgenGruppe.Id};
			foreach(var produktfolge in produktfolgenGruppe.Produktfolgen)
			{
				if(produktfolge.ContainsAnyDerivat(derivate))
				{
					result.Produktfolgen.Add(produktfolge);
				}
			}

			return result;
		}
	}
}
