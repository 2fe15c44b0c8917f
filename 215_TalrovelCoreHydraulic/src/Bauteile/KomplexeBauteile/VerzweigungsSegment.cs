using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using System;

namespace Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile
{

	/// <summary>
	/// ACHTUNG: Die Objektstruktur dieser Klasse darf nicht verändert werden, da die abgeleiteten Klassen im Rohrnetzplan gespeichert werden.
	/// Bei Bedarf muss eine neue Objektstruktur (und somit eine neue Klasse) erzeugt werden.
	/// </summary>
	[Serializable]
	public class VerzweigungsSegment : BauteilMitZweiAnschlüssen, IMediumBauteil, IVerzweigungsSegment
	{
		#region Felder



		/// <summary>
		/// Gibt das übergeordnete T-Stück für dieses converter.
		/// </summary>
		/// <value>Das übergeordnete T-Stück.</value>
		public new IVerzweigungsBauteil ParentBauteil => (IVerzweigungsBauteil)base.ParentBauteil;

		/// <summary>
		/// Requires a parent branch fitting; without one the cast parent is null and this throws.
		/// </summary>
		public bool IstAbzweig => ParentBauteil.IstAbzweig(this);

		public Winkel? TryGetAbzweigWinkel()
		{
			return ParentBauteil.TryGetAbzweigWinkel(this);
		}
		#endregion

		#region VariantenUndKonstruktoren

		public VerzweigungsSegment(AnschlussCollection anschlüsse)
		{
			Anschlüsse = anschlüsse;
		}

		#endregion

		#region PublicMethoden

		/// <summary>
		/// Gibt den Anschluss zurück, der nicht für die Verbindung zwischen Einbauteilen verwendet wird.
		/// </summary>
		/// <returns>Der externe Anschluss</returns>
		public Anschluss ExternerAnschluss
		{
			// Null if neither connection is external, e.g. before the segment is attached to a
			// parent.
			get => Anschluss1.IstExternerAnschluss
				? Anschluss1
				: Anschluss2.IstExternerAnschluss
					? Anschluss2
					: null;
		}


		/// <summary>
		/// Gibt den Anschluss zurück, der für die Verbindung zwischen Einbauteilen verwendet wird.
		/// </summary>
		/// <returns>Der interne Anschluss</returns>
		public Anschluss InternerAnschluss
		{
			get => Anschluss1.IstExternerAnschluss
				? Anschluss2
				: Anschluss2.IstExternerAnschluss
					? Anschluss1
					: null;
		}

		/// <summary>
		/// Throws if there is no external connection; geometry is cleared together with the
		/// adapters, since it came from the product.
		/// </summary>
		public void ClearAdapters()
		{
			ExternerAnschluss.ClearAdapters();
			ExternerAnschluss.GeometrieDaten = null;
		}

		public ZetaWert GetZetaWert(EinzelwiderstandsKurzzeichen anschlussSituation)
		{
			ZetaWert? zetaWert = ParentBauteil.TryGetZetaWertFürVerzweigungsBauteile(anschlussSituation);
			// A missing zeta value counts as no loss instead of failing.
			return zetaWert ?? ZetaWert.Zero;
		}

		public DruckVerlust BerechneDruckverlust(IFluid fluid, Volumenstrom auslegungsVolumenstrom, Temperatur temperatur,
			Durchmesser innenDurchMesser, EinzelwiderstandsKurzzeichen anschlussSituation)
		{
			ZetaWert zetaWert = GetZetaWert(anschlussSituation);
			// Zero zeta returns early, so density and velocity are only computed when there is a
			// loss.
			if (zetaWert == ZetaWert.Zero) return DruckVerlust.Zero;
			var dichte = fluid.GetDichte(temperatur);
			var geschwindigkeit = auslegungsVolumenstrom.GetStrömungsGeschwindigkeit(innenDurchMesser.Querschnitt);
			return HydraulicCalculator.BerechneDruckverlust(zetaWert, geschwindigkeit, dichte);
		}

		public string GetBeschreibung(EinzelwiderstandsKurzzeichen? anschlussSituation)
		{
			var beschreibung = ParentBauteil.GetBeschreibung();

			if (anschlussSituation.HasValue)
				beschreibung += $" ({anschlussSituation.Value})";

			return beschreibung;
		}


		public Medium Medium
		{
			get => this._medium;
			// Both connections are kept on the same medium as the segment itself.
			set => Anschlüsse[1].Medium = Anschlüsse[0].Medium = _medium = value;
		}
		private Medium _medium;

		public IGeometrieAnschlussDaten DirektZuVerbindenerAnschluss { get; set; }
		#endregion
	}
}
