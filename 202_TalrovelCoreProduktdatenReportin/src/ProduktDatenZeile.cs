/*
 * Holds one report row for an article: manufacturer, GewerkName, HerkunftsTyp, ProduktArt, symbol
 * or pipe system, product series, short texts, sales status and successor data. It also derives
 * display texts from these raw values. Equals compares six fields: HerstellerId, ArtikelId,
 * GewerkName, ProduktArt, SymbolOrRohrsystemId and ProduktfolgenName. The hash uses only
 * HerstellerId and ArtikelId, so equal rows always hash alike and the row works as a HashSet key.
 */
using System;
using Talrovel.Common.Utilities;

namespace Talrovel.Core.Produktdaten.Reporting
{
	public class ProduktDatenZeile
	{
		public string HerstellerId { get; set; }
		public string HerstellerName { get; set; }
		public string GewerkName { get; set; }
		public HerkunftsTyp HerkunftsTyp { get; set; }
		public ProduktArt ProduktArt { get; set; }
		public string SymbolOrRohrsystemId { get; set; }
		public string SymbolOrRohrsystemName { get; set; }
		public string? BauteilKategorie { get; set; }
		public string ProduktfolgenName { get; set; }
        public string ArtikelId { get; set; }
        public string Kurztext1 { get; set; }
        public string Kurztext2 { get; set; }
        /// <summary>
        /// True only for NoLongerAvailable; every other sales status counts as current.
        /// </summary>
        public bool IstHistorisch => SalesStatus == Talrovel.Material.Articles.Contract.SalesStatus.NoLongerAvailable;
        public Talrovel.Material.Articles.Contract.SalesStatus SalesStatus { get; set; }
		public DateTime? DiscontinuedStart { get; set; }
		public string? NachfolgerProduktLinks { get; set; }
		public string? Nachfolger1Kurztext { get; set; }

		public string HerkunftsTypBeschreibung
		{
			get
			{
				// Any value other than the three listed ones throws NotImplementedException, so a
				// new HerkunftsTyp needs its own case here before this property is read for it.
				switch (HerkunftsTyp )
				{
					case HerkunftsTyp.Hydraulisch:
						return "Nachstehende Artikel werden hydraulisch ermittelt und ausgelegt.";
					case HerkunftsTyp.Produktset:
						return "Die nachstehenden Artikel gruppieren einzelne, hydraulisch ausgelegte Artikel zu einem Bestellset.";
					case HerkunftsTyp.Zubehör:
						return "Die nachstehenden Artikel werden nach Vorgaben der Hersteller zu den hydraulisch ausgelegten Artikeln ermittelt.";
					default:
						throw new NotImplementedException($"Der Herkunftstyp '{HerkunftsTyp}' wird noch nicht unterstützt.");
				}
			}
		}

		public string ProduktArtDescription => ProduktArt.GetDescription();

		/// <summary>
		/// For symbols the category is put in front: BauteilKategorie "Ventile" and name "A" give
		/// "Ventile / A", and a null category gives " / A". Every other ProduktArt returns the name
		/// alone.
		/// </summary>
		public string KategorieUndName => ProduktArt == ProduktArt.Symbol ? BauteilKategorie + " / " + SymbolOrRohrsystemName : SymbolOrRohrsystemName;

		/// <summary>
		/// Null short texts concatenate as empty strings, so a missing Kurztext2 still leaves the
		/// trailing space.
		/// </summary>
		public string Bezeichnung => Kurztext1 + " " + Kurztext2;

		public override string ToString()
		{
			return $"{KategorieUndName}: {HerstellerId}-{ArtikelId}. Aus: '{HerkunftsTyp.GetDescription()}'. {Kurztext1} {Kurztext2}";
		}

		public override bool Equals(object? obj)
		{
			if (obj is not ProduktDatenZeile other)
				return false;

			if (HerstellerId != other.HerstellerId)
				return false;

            if (ArtikelId != other.ArtikelId)
				return false;
			
			if (GewerkName != other.GewerkName)
				return false;
			
			if (ProduktArt != other.ProduktArt)
				return false;
			
			if (SymbolOrRohrsystemId != other.SymbolOrRohrsystemId)
				return false;
			
			if (ProduktfolgenName != other.ProduktfolgenName)
				return false;
			
			return true;
		}

		public override int GetHashCode()
		{
			// Built from the same HerstellerId and ArtikelId that Equals also compares, so equal
			// rows always share a hash; rows that differ only in the other compared fields collide
			// but stay distinct.
			return $"{HerstellerId}-{ArtikelId}".GetHashCode();
		}
	}
}
