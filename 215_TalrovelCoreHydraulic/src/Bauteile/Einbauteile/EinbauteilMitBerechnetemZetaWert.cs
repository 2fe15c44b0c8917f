using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
	/// <summary>
	/// ACHTUNG: Die Objektstruktur dieser Klasse darf nicht verändert werden, da die abgeleiteten Klassen im Rohrnetzplan gespeichert werden.
	/// Bei Bedarf muss eine neue Objektstruktur (und somit eine neue Klasse) erzeugt werden.
	/// </summary>
	[Serializable]
	public abstract class EinbauteilMitBerechnetemZetaWert<TMerkmale> : EinbauteilMitZetaWertUndProdukt<TMerkmale>, IBauteilMitNennweitenAbhängigerDruckverlustBerechnung, IEinbauteilMitBerechnetemZetaWert
		where TMerkmale : BauteilMerkmale, new()
	{
		#region Konstruktoren

		protected EinbauteilMitBerechnetemZetaWert(AnschlussCollection anschlüsse) : base(anschlüsse)
		{
		}

		protected EinbauteilMitBerechnetemZetaWert() : base()
		{
		}
		#endregion

		#region Member
		protected ZetaWert ZetaWert { get; set; } = ZetaWert.Zero;
		#endregion



		#region Public Methods

		/// <summary>
		/// Liefert den Druckverlust.
		/// Die Netzwerkanalyse benutzt die Methoden BerechneDruckverlust und GetZetaWert um den Gesamtdruckverlust im RohrnetzBauteil zu berechnen.
		/// Diese Schnittstelle wird beibehalten zur Abwärtskompaktiblität.
		/// </summary>
		public override DruckVerlust BerechneDruckverlust(IFluid fluid, Volumenstrom auslegungsVolumenstrom, Temperatur temperatur, Durchmesser innenDurchMesser, Fließrichtung teilstreckenFließrichtung)
		{
			// Flow direction, temperature and diameter are ignored; without a product the loss is
			// zero.
			return this.DruckverlustBerechnung?.BerechneDruckverlust(auslegungsVolumenstrom, null) ?? DruckVerlust.Zero;
		}

		public virtual void SetzeZetaWert(Volumenstrom auslegungsVolumenstrom, Temperatur temperatur, Durchmesser innenDurchMesser)
		{
			// Must be called after a product is set and before GetZetaWert, otherwise the stored
			// value stays zero or outdated.
			var druckVerlust = DruckverlustBerechnung?.BerechneDruckverlust(auslegungsVolumenstrom, null) ?? DruckVerlust.Zero;
			if (druckVerlust == DruckVerlust.Zero)
			{
				ZetaWert = ZetaWert.Zero;
			}
			else
			{
				// The zeta value is derived via the kv value, from the loss at the design flow and
				// the pipe's inner diameter.
				var kvWert = HydraulicCalculator.BerechneKvWert(druckVerlust, auslegungsVolumenstrom);
				ZetaWert = HydraulicCalculator.BerechneZetaWert(kvWert, innenDurchMesser);
			}
		}



		/// <summary>
		/// Gibt den Zetawert für dieses converter zurück.
		/// </summary>
		/// <param name="teilstreckenFließrichtung">Fließrichtung</param>
		/// <returns>Der Zetawert.</returns>
		public override ZetaWert GetZetaWert(Fließrichtung teilstreckenFließrichtung)
		{
			return ZetaWert;
		}

		#endregion

		#region IBauteilHochDruck Members

		public virtual IArmaturMitNennweitenAbhängigenDruckverlust DruckverlustBerechnung => Produkt;

		public new IArmaturMitNennweitenAbhängigenDruckverlust Produkt => (IArmaturMitNennweitenAbhängigenDruckverlust)base.Produkt;

		public override void SetProdukt(IProdukt produkt)
		{
			base.SetProdukt(produkt);
			// Without a two-connection product the geometry is set to null on both connections.
			this.Anschluss1.GeometrieDaten = (Produkt as IBauteilMitZweiAnschlüssen)?.Anschluss1;
			this.Anschluss2.GeometrieDaten = (Produkt as IBauteilMitZweiAnschlüssen)?.Anschluss2;
		}
		#endregion
	}
}
