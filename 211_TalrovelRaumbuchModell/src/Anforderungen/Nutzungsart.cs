/*
 * Defines the standard usage kinds and, from them, a catalogue of Nutzungsart values. The
 * catalogue is built once when the static field is initialised: one entry per enum member, plus a
 * "Sonstige" entry, sorted by display name. TryGetNutzungsart looks ids up in that catalogue.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Common;
using Talrovel.Raumbuch.Modell.DDD;

namespace Talrovel.Raumbuch.Modell.Anforderungen
{
	public enum StandardNutzungsart
	{
		[Description("Wohngebäude")]
		Wohngebäude,
		[Description("Hotel")]
		Hotel,
		[Description("Krankenhaus")]
		Krankenhaus,
		[Description("Pflegeheim")]
		Pflegeheim,
		[Description("Schule")]
		Schule,
		[Description("Betreutes Wohnen")]
		BetreutesWohnen,
		[Description("Seniorenheim")]
		Seniorenheim,
		[Description("Verwaltungsgebäude")]
		Verwaltungsgebäude,
	}

	public sealed class Nutzungsart : ValueObject<string>
	{
		public const string SonstigeId = @"Sonstige";
		public string NutzungsartId { get; }
		public string Name { get; }

		private Nutzungsart(string nutzungsartId, string name) : base(nutzungsartId)
		{
			NutzungsartId = nutzungsartId;
			Name = name;
		}

		public override string ToString()
		{
			return Name;
		}

		private static Nutzungsart[] CreateVerfübareNutzungsarten()
		{
			var liste = new List<Nutzungsart>();
			var standardNutzungsarten = Enum.GetValues(typeof(StandardNutzungsart)).Cast<StandardNutzungsart>();
			foreach (var standardNutzungsart in standardNutzungsarten)
			{
				// The id is the enum member name, for example "BetreutesWohnen", and the display
				// name comes from GetDescription, for example "Betreutes Wohnen".
				var bezeichnung = standardNutzungsart.GetDescription();
				liste.Add(new Nutzungsart(standardNutzungsart.ToString(), bezeichnung));
			}
			// "Sonstige" has no enum member, so it is added by hand and uses the same text as both
			// id and name.
			liste.Add(new Nutzungsart(SonstigeId, SonstigeId));

			// The catalogue is ordered by display name rather than by enum order, so "Betreutes
			// Wohnen" comes before "Hotel".
			return liste.OrderBy(na => na.Name).ToArray();
		}

		public static Nutzungsart TryGetNutzungsart(string nutzungsartId)
		{
			// Uses an exact, case-sensitive string comparison. It returns null when no entry has
			// that id.
			return VerfügbareNutzungsarten.FirstOrDefault(na => na.NutzungsartId == nutzungsartId);
		}

		public static IEnumerable<Nutzungsart> VerfügbareNutzungsarten = CreateVerfübareNutzungsarten();
	}
}
