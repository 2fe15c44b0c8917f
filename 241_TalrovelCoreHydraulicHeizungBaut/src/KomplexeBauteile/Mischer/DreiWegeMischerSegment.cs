/*
 * One segment of a three-way mixer, holding an outer and an inner connection and a link to its
 * mixer. It reports pressure loss only when it is the mixer's representative, so the loss is
 * counted once per mixer. It labels itself as input or output by flow direction and asks the mixer
 * for connection positions.
 */
using System;
using System.Windows.Media.Media3D;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer
{
	[Serializable]
	public class DreiWegeMischerSegment : BauteilMitZweiAnschlüssen, INennweitenUnabhängigerDruckverlust, IBerechneDruckverlustAble, IIstBauteilMitAuslegungsAbhängigerBeschreibung
	{
		public DreiWegeMischer ParentBauteil { get; }
		public ThermischerAnschluss ExternerAnschluss { get; }

		public DreiWegeMischerSegment(DreiWegeMischer mischer, ThermischerAnschluss externerAnschluss, ThermischerAnschluss internerAnschluss)
		{
			// The outer connection comes first, so Anschluss1 of a segment is the mixer's outer
			// connection.
			Anschlüsse = new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>(externerAnschluss, internerAnschluss);
			ParentBauteil = mischer;
			ExternerAnschluss = externerAnschluss;
		}

		public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
		{
			// Uses the designated segment's representative, or the mixer's representative when
			// none is designated; every other segment returns zero.
			if ((ParentBauteil.FürDruckVerlustMaßgeblichesMischerSegment?.Repräsentant ?? ParentBauteil.Repräsentant) != this)
				return DruckVerlust.Zero;

			// Without a product there is nothing to compute, so zero is returned.
			return ParentBauteil.Produkt?.BerechneDruckverlust(auslegungsVolumenstrom) ?? DruckVerlust.Zero;
		}

		public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
		{
			// The segment is an "input" when the flow enters through its outer connection,
			// otherwise an "output".
			var anschlussTyp = GetEingangsAnschluss(teilstreckenFließrichtung) == ExternerAnschluss ?
				Resources.AnschlussTyp_Eingang : Resources.AnschlussTyp_Ausgang;

			return $"{ParentBauteil.DisplayName} ({Anschluss1.Medium}-{anschlussTyp})";
		}

		public override Point3D? GetAnschlussPosition(Anschluss anschluss)
		{
			// Positions come from the mixer, which knows the geometry of all its segments.
			return ParentBauteil.GetAnschlussPosition(anschluss);
		}
	}
}
