/*
 * Describes a room's drinking-water requirement: a comfort class, scald-protection flags, maximum
 * delay times, meter flags and two temperature flags. Most flags default to true, and both delay
 * times default to Sofort. ErzeugeKopie copies every setting to a new instance with a new name and
 * Guid.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Utilities;

namespace Talrovel.Raumbuch.Modell.Anforderungen
{
	/// <summary>
	/// Numeric values 0 to 3, displayed as "ohne" and as Roman numerals.
	/// </summary>
	public enum KomfortklasseVdi6003
	{
		[Description("ohne")]
		Ohne = 0,
		[Description("I")]
		Eins = 1,
		[Description("II")]
		Zwei = 2,
		[Description("III")]
		Drei = 3,
	}

	public class TrinkwasserAnforderung : Raumanforderung
	{
		/// <summary>
		/// With no initialiser, this starts at 0, which is Ohne.
		/// </summary>
		public KomfortklasseVdi6003 KomfortklassePwh { get; set; }

		public bool VerbrühschutzWaschtisch { get; set; } = true;

		public bool VerbrühschutzDusche { get; set; } = true;

		/// <summary>
		/// This needs the explicit default because Ausstoßzeit has no member with value 0, so an
		/// uninitialised value would not be a named member.
		/// </summary>
		public Ausstoßzeit MaxAusstoßzeitPwh { get; set; } = Ausstoßzeit.Sofort;

		public Ausstoßzeit MaxAusstoßzeitPwc { get; set; } = Ausstoßzeit.Sofort;

		public bool WasserzählerPwh { get; set; }

		public bool WasserzählerPwc { get; set; }
		
		public bool TemperaturMinPwh55Grad { get; set; } = true;

		public bool TemperaturMaxPwc25Grad { get; set; } = true;

		public TrinkwasserAnforderung(string name) : base(name)
		{
		}

		public TrinkwasserAnforderung(Guid id, string name) : base(id, name)
		{
		}

		public override Raumanforderung ErzeugeKopie(string nameFürKopie)
		{
			// Copies all nine settings and the notes. Only the name and the Guid differ from the
			// original.
			var kopie = new TrinkwasserAnforderung(nameFürKopie)
			{
				VerbrühschutzWaschtisch = VerbrühschutzWaschtisch,
				VerbrühschutzDusche = VerbrühschutzDusche,
				MaxAusstoßzeitPwh = MaxAusstoßzeitPwh,
				MaxAusstoßzeitPwc = MaxAusstoßzeitPwc,
				TemperaturMinPwh55Grad = TemperaturMinPwh55Grad,
				TemperaturMaxPwc25Grad = TemperaturMaxPwc25Grad,
				KomfortklassePwh = KomfortklassePwh,
				WasserzählerPwh = WasserzählerPwh,
				WasserzählerPwc = WasserzählerPwc,
				Notizen = Notizen
			};

			return kopie;
		}

		public static TrinkwasserAnforderung Empty = new TrinkwasserAnforderung("(n.v.)");
	}

	/// <summary>
	/// The values for Max10Sekunden and Max30Sekunden equal their seconds, and Sofort is 1.
	/// </summary>
	public enum Ausstoßzeit
	{
		[Description("Sofort")]
		Sofort = 1,
		[Description("10 Sekunden")]
		Max10Sekunden = 10,
		[Description("30 Sekunden")]
		Max30Sekunden = 30
	}
}
