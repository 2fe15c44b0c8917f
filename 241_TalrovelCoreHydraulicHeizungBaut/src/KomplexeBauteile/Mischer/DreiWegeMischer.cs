/*
 * Composite three-way mixer built from two through segments and one bypass segment, each holding
 * one outer and one inner connection. The three inner connections meet at a single internal node,
 * while the three outer ones form the mixer's connection collection, looked up later by name.
 * Setting a product copies its connection geometry onto the outer connections. A static
 * pressure-loss window of 15 to 40 hPa, with its midpoint, serves as the optimal range; the
 * segment chosen as relevant for pressure loss becomes the representative.
 */
using System.Windows.Media.Media3D;
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Common.Physics;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer
{
	[Serializable]
	public abstract class DreiWegeMischer : KomplexesBauteil, IBauteilMitProdukt, IMaterialListenBauteil, IRohrnetzBauteil, IBauteilMitDatanormLink
	{
		/// <summary>
		/// Aliases AusgelegterArtikel, so reading or writing either one changes both.
		/// </summary>
		public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }
		public DreiWegeMischerSegment Segment1 { get; private set; }
		public DreiWegeMischerSegment Segment2 { get; private set; }
		public DreiWegeMischerBypassSegment BypassSegment { get; private set; }

		public override string[] TypNamen => new []{Resources.BauteilTyp_3_Wege_Mischer};

		protected DreiWegeMischer(Medium mediumDurchgang, Medium mediumBypass)
		{
			Merkmale = new DreiWegeMischerMerkmale();
			// Merkmale is set before the sub-parts are built.
			ErzeugeEinbauteile(mediumDurchgang, mediumBypass);
		}

		protected void ErzeugeEinbauteile (Medium mediumDurchgang, Medium mediumBypass)
		{
			// The names "Anschluss1", "Anschluss2" and "BypassAnschluss" must stay as they are,
			// because the properties below find the connections by these strings.
			Segment1 = new DreiWegeMischerSegment(this, new ThermischerAnschluss { Anschlusstyp = Anschlusstyp.Durchgang, Medium = mediumDurchgang, Name = "Anschluss1"}, new ThermischerAnschluss { Anschlusstyp = Anschlusstyp.Durchgang, Medium = mediumDurchgang, Name = "VerzweigungInt1"}) { Name = "VerzweigungsSegment1" };
			Segment2 = new DreiWegeMischerSegment(this, new ThermischerAnschluss { Anschlusstyp = Anschlusstyp.Durchgang, Medium = mediumDurchgang, Name = "Anschluss2"}, new ThermischerAnschluss { Anschlusstyp = Anschlusstyp.Durchgang, Medium = mediumDurchgang, Name = "VerzweigungInt2"}) { Name = "VerzweigungsSegment2" };
			BypassSegment = new DreiWegeMischerBypassSegment(this, new ThermischerAnschluss { Anschlusstyp = Anschlusstyp.Durchgang, Medium = mediumBypass, Name = "BypassAnschluss"}, new ThermischerAnschluss { Anschlusstyp = Anschlusstyp.Durchgang, Medium = mediumBypass, Name = "VerzweigungInt3"}) { Name = "BypassSegment" };
			Einbauteile = new[] { Segment1, Segment2, BypassSegment };

			// Only the outer connections are listed; the inner ones are reachable only through the
			// segments and the node.
			Anschlüsse = new AnschlussCollection(Segment1.Anschluss1, Segment2.Anschluss1, BypassSegment.Anschluss1);
			// Joins the three inner connections at one node, which is where the through flow and
			// the bypass flow meet.
			InterneKnoten = new[] { NetworkNode.CreateInternalNode("vz", Segment1.Anschluss2, Segment2.Anschluss2, BypassSegment.Anschluss2) };
		}

		public override string TechnischeDaten => DisplayName;

		public DreiWegeMischerMerkmale Merkmale
		{
			get { return (DreiWegeMischerMerkmale) base.Merkmale; }
			set { base.Merkmale = value; }
		}

		public Anschluss Anschluss1 => Anschlüsse["Anschluss1"];

		public Anschluss Anschluss2 => Anschlüsse["Anschluss2"];

		public Anschluss BypassAnschluss => Anschlüsse["BypassAnschluss"];

		/// <summary>
		/// Cast of the stored product; null when none is set.
		/// </summary>
		public IRegelungsArmaturMitAntrieb Produkt => (IRegelungsArmaturMitAntrieb)base.Produkt;

		public override void SetProdukt(IProdukt produkt)
		{
			base.SetProdukt(produkt);
			// With no product, the null-conditional clears all three geometries instead of leaving
			// the old values.
			Anschluss1.GeometrieDaten = Produkt?.Anschluss1;
			Anschluss2.GeometrieDaten = Produkt?.Anschluss2;
			BypassAnschluss.GeometrieDaten = Produkt?.BypassAnschluss;
		}

		public static readonly DruckVerlust OptimalerDruckVerlustMin;

		public static readonly DruckVerlust OptimalerDruckVerlustMax;

		public static readonly DruckVerlust OptimalerDruckverlust;

		static DreiWegeMischer()
		{
			OptimalerDruckVerlustMin = DruckVerlust.FromHPa(15);
			OptimalerDruckVerlustMax = DruckVerlust.FromHPa(40);
			// Midpoint of the window: 15 + (40 − 15) / 2 = 27.5 hPa.
			OptimalerDruckverlust = OptimalerDruckVerlustMin + (OptimalerDruckVerlustMax - OptimalerDruckVerlustMin) / 2;
		}

		public SchaltungsArt? SchaltungsArt { get; set; }

		public DreiWegeMischerSegment FürDruckVerlustMaßgeblichesMischerSegment { get; set; }

		/// <summary>
		/// Falls back to the base choice until a segment is designated.
		/// </summary>
		public override Einbauteil Repräsentant => FürDruckVerlustMaßgeblichesMischerSegment ?? base.Repräsentant;

		public static bool IstDruckverlustImOptimalenBereich(DruckVerlust druckVerlust)
		{
			// Both bounds count as optimal: 15 and 40 hPa return true, 14.9 or 40.1 hPa false.
			return druckVerlust >= OptimalerDruckVerlustMin && druckVerlust <= OptimalerDruckVerlustMax;
		}

		public override Point3D? GetAnschlussPosition(Anschluss anschluss)
		{
			// Only the two through connections are passed; each segment asks this method for its
			// own positions.
			return this.TryGetAnschlussPosition(anschluss, Anschluss1, Anschluss2);
		}
	}
}
