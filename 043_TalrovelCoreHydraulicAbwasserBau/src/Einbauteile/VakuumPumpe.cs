/*
 * Registered vacuum pump acting as a wastewater root, with one outlet-valve connection named VAC
 * that allows adapters. Its product supplies the connection's geometry. A minimum volume for the
 * collecting network is derived from the suction-side height difference along the least favourable
 * path.
 */
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using System;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Produktfolgen;
using Talrovel.Material.TechnicalData.Pumpen;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
	/// <summary>
	/// Vakuumpumpe
	/// </summary>
	[Serializable]
	[BauteilRegistration]
	[ComponentKind(componentTrade.Fluid, componentKind.VakuumPumpe)]
	public class VakuumPumpe : BauteilMitEinemAnschluss, IAbwasserRoot
	{
		public override string[] TypNamen => new[] {Resources.BauteilTyp_Vakuumpumpe};

		public VakuumPumpe()
		{
			Merkmale = new BauteilMerkmale();
			AbwasserAnschluss anschluss1 = new AbwasserAnschluss(Anschlusstyp.Auslassventil)
			{
				Name = "VAC", Medium = Medium.Abwasser
			};
			Anschlüsse = new AnschlussCollection(anschluss1);
			Anschlüsse.SetCanHaveAdapters(true);
		}

		public IVacuumPump Produkt => (IVacuumPump) base.Produkt;

		public override void SetProdukt(IProdukt produkt)
		{
			// A product that is not an IVacuumPump makes the cast throw before the base is
			// changed; null passes through and clears the connection geometry.
			var vakuumPumpe = (IVacuumPump) produkt;
			base.SetProdukt(vakuumPumpe);
			Anschluss1.GeometrieDaten = vakuumPumpe?.Anschluss;
		}


		public Länge? DeltaHSaugseiteUngünstigsterFließweg { get; set; }
		public int? AnzahlAngeschlosseneSammeltanks { get; set; }
		public Volumen? SammelleitungsNetzVolumen { get; set; }

		/// <summary>
		/// Thresholds for MindestSammelleitungsNetzVolumen, selected by whether the height
		/// difference is below 4 m.
		/// </summary>
		private static readonly Volumen MindestVolumenBeiHöhenVersprungKleiner4M = Volumen.FromLtr(160);
		private static readonly Volumen MindestVolumenBeiHöhenVersprungAb4M = Volumen.FromLtr(200);

		public Volumen? MindestSammelleitungsNetzVolumen
		{
			get
			{
				// Without a known height difference there is no minimum.
				if (DeltaHSaugseiteUngünstigsterFließweg == null)
					return null;
				// The 4 m boundary belongs to the larger value: exactly 4 m gives 200 L, 3.99 m
				// gives 160 L, and negative values also give 160 L.
				if (DeltaHSaugseiteUngünstigsterFließweg.Value >= Länge.FromMeter(4))
				{
					return MindestVolumenBeiHöhenVersprungAb4M;
				}

				return MindestVolumenBeiHöhenVersprungKleiner4M;
			}
		}
	}
}
