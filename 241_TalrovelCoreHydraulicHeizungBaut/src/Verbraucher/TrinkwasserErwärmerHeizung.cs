/*
 * Models the heating side of a drinking water heater: the parameterless constructor wires no
 * supply part and a return part made of one TrinkwasserErwärmerHeizungsSegment, whose pressure
 * loss comes from a calculation injected later through SetDruckverlustBerechnung. SetProdukt takes
 * the connection geometries from the product, and the segment shares the consumer's content among
 * the parent's parts that carry content. Design values such as PwhTemperatur and
 * IsVorrangschaltung live in TrinkwasserErwärmerHeizungMerkmale and are forwarded through this
 * class.
 */
using System.Linq;

using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserErwärmer;

using Microsoft.Practices.Unity;

using Hydraulik = Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher
{
	[System.Serializable]
	[Talrovel.Core.BauteilLibrary.Attributes.BauteilRegistration]
	[ComponentKind(componentTrade.HgkHeizung, componentKind.ComponentHeatingTrinkwassererwärmer)]
	public class TrinkwasserErwärmerHeizung : ThermischerVerbraucher,
											ITrinkwasserWärmeVerbraucher,
											IBauteilMitFixemProdukt
	{
		public override Hydraulik.Medium VorlaufMedium
		{
			get { return Hydraulik.Medium.HeizwasserVorlauf; }
		}

		public override Hydraulik.Medium RücklaufMedium
		{
			get { return Hydraulik.Medium.HeizwasserRücklauf; }
		}

		[InjectionConstructor]
		public TrinkwasserErwärmerHeizung() : this(string.Empty)
		{
		}

		/// <summary>
		/// Both segment connections use HeizwasserRücklauf; the inflow is named RücklaufInt and the
		/// outflow Vorlauf.
		/// </summary>
		public TrinkwasserErwärmerHeizung(string anschlussNamenPrefix)
			: this(anschlussNamenPrefix, null, new TrinkwasserErwärmerHeizungsSegment(new AnschlussCollection(new Anschluss[]
			{
				ThermischerAnschluss.CreateAnschluss(Medium.HeizwasserRücklauf, Anschlusstyp.Zufluss, "RücklaufInt"),
				ThermischerAnschluss.CreateAnschluss(Medium.HeizwasserRücklauf, Anschlusstyp.Abfluss, "Vorlauf")
			})))
		{
		}

		/// <summary>
		/// Initialised once to true; derived types change it only by overriding the getter.
		/// </summary>
		public virtual bool IsZentral { get; } = true;

		public TrinkwasserErwärmerHeizung(string anschlussNamenPrefix,
			BauteilMitZweiAnschlüssen vorlauf,
			BauteilMitZweiAnschlüssen rücklauf)
			: base(new TrinkwasserErwärmerHeizungMerkmale(), anschlussNamenPrefix, vorlauf, rücklauf)
		{
		}

		public override void SetProdukt(IProdukt produkt)
		{
			base.SetProdukt(produkt);
			// Any product that is not an IPwErwärmer, including null, sets both connection
			// geometries to null.
			var produktmerkmale = produkt as IPwErwärmer;
			VorlaufAnschluss.GeometrieDaten = produktmerkmale?.VorlaufAnschluss;
			RücklaufAnschluss.GeometrieDaten = produktmerkmale?.RücklaufAnschluss;
		}

		public new TrinkwasserErwärmerHeizungMerkmale Merkmale
		{
			get { return (TrinkwasserErwärmerHeizungMerkmale)base.Merkmale; }
			set { base.Merkmale = value; }
		}

		public override string[] TypNamen
		{
			get
			{
				return new string[] { Resources.BauteilTyp_Trinkwassererwärmer_Hzg };
			}
		}

		public Temperatur? PwhTemperatur
		{
			get { return Merkmale.PwhTemperatur; }
			set { Merkmale.PwhTemperatur = value; }
		}

		public virtual bool IsVorrangschaltung
		{
			get { return Merkmale.IsVorrangschaltung; }
		}

		[System.Serializable]
		public class TrinkwasserErwärmerHeizungsSegment : BauteilMitZweiAnschlüssen,
														IHeizungsVerbraucherWiderstand,
														IIstBauteilMitAuslegungsAbhängigerBeschreibung,
														IEinbauteilMitInhalt
		{
			public TrinkwasserErwärmerHeizungsSegment(AnschlussCollection anschlüsse)
			{
				Anschlüsse = anschlüsse;
			}

			/// <summary>
			/// NonSerialized: after deserialisation the field is null, so pressure loss reads as
			/// zero until SetDruckverlustBerechnung is called again.
			/// </summary>
			[System.NonSerialized]
			private INennweitenUnabhängigerDruckverlust _druckVerlustBerechnung;

			public DruckVerlust BerechneDruckverlust(IFluid fluid, Volumenstrom auslegungsVolumenstrom, Temperatur temperatur, Durchmesser innenDurchMesser, Fließrichtung teilstreckenFließrichtung)
			{
				// Only the design volume flow reaches the injected calculation; with no
				// calculation set the result is DruckVerlust.Zero.
				return _druckVerlustBerechnung?.BerechneDruckverlust(auslegungsVolumenstrom) ?? DruckVerlust.Zero;
			}

			public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
			{
				// Combines the main component's display name with the first connection's medium,
				// whatever the flow direction.
				return $"{HauptBauteil.DisplayName} ({Anschluss1.Medium})";
			}

			public void SetDruckverlustBerechnung(INennweitenUnabhängigerDruckverlust druckverlustBerechnung)
			{
				_druckVerlustBerechnung = druckverlustBerechnung;
			}

			private ThermischerVerbraucher ParentAlsThermischerVerbraucher
			{
				get { return ParentBauteil as ThermischerVerbraucher; }
			}

			public virtual Volumen Inhalt
			{
				get
				{
					// Splits the parent's content evenly across its parts that implement
					// IEinbauteilMitInhalt, e.g. 10 l over two such parts gives 5 l each; without
					// a thermal consumer parent it returns zero.
					if (ParentAlsThermischerVerbraucher != null)
						return ParentAlsThermischerVerbraucher.BauteilInhalt /
							ParentAlsThermischerVerbraucher.Einbauteile.OfType<IEinbauteilMitInhalt>().Count();
					return Volumen.Zero;
				}
			}
		}
	}
}
