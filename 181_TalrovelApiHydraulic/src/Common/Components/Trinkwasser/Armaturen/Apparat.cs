using System;
using System.ComponentModel;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
	/// <summary>
	/// Mögliche Quelle für eine Unterbrechung nach DIN1988-500 (ehemals Armatur nach DIN 1988-3).
	/// </summary>
	/// <remarks>
	/// Einfach eine Armatur anzulegen, bedeutet leider noch nicht wirklich viel, so, wie angedacht.
	/// Wichtig ist, ob die Armatur stark genug ist, um in Ihrem Leitungsstrang eine Unterbrechung oder
	/// Druckunterbrechung zu verursachen.
	/// </remarks>
	[Serializable]
	public class Apparat : Allgemein.Component
	{
		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="Apparat" />-Komponente.
		/// </summary>
		/// <param name="ausgelegterartikel">Der ausgelegte Artikel.</param>
		/// <param name="artikelnummer">Die dem Artikel zugrunde liegende Artikelnummer.</param>
		/// <param name="bauteilhandle">Das technische Handle des Bauteils in PelneFen.</param>
		/// <param name="bauteilklasse">Die Bauteilklasse gemäß DB901 und VDI3805.</param>
		/// <param name="bauteilsymbol">Sinnbild nach ISO 1219-1.</param>
		/// <param name="hersteller">Der Hersteller des Artikels. Er besteht aus der Herstellernummer und der für den Artikelkatalog eindeutigen Nummer des Herstellers.</param>
		/// <param name="kurztext1">Optionale Kurzbeschreibung des Artikels.</param>
		/// <param name="kurztext2">Optionale Kurzbeschreibung des Artikels.</param>
		/// <param name="bauteilid">ID im Format {Raum ID-Etage ID-Raum-Nr-Ordnungszahl}.</param>
		/// <param name="produktlink">Link zum Hersteller, idealerweise auf die Bestellseite oder einen Link zu einem Produkt.</param>
		/// <param name="nennweite">Nennweite in mm</param>
		/// <param name="maximalerdruckverlust">Maximaler Druckverlust in Pascal pro Meter (hPa).</param>
		/// <param name="druckverlust">Druckverlust in Pascal pro Meter (hPa).</param>
		/// <param name="ortsKennzeichnungsSystem">Art des verwendeten Ortskennzeichnungssystems.</param>
		public Apparat(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, double maximalerdruckverlust, double druckverlust, string ortsKennzeichnungsSystem)
			: base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
		{
			MaximalerDruckverlust = maximalerdruckverlust;
			Druckverlust = druckverlust;
		}

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="Apparat" />-Klasse.
		/// </summary>
		/// <param name="componentdata">Die Basis-Eigenschaften der Komponente.</param>
		/// <param name="maximalerdruckverlust">Maximaler Druckverlust in Pascal pro Meter (hPa).</param>
		/// <param name="druckverlust">Druckverlust in Pascal pro Meter (hPa).</param>
		public Apparat(ComponentData.ComponentData componentdata, double maximalerdruckverlust, double druckverlust) : base(componentdata)
		{
			MaximalerDruckverlust = maximalerdruckverlust;
			Druckverlust = druckverlust;
		}

		/// <summary>
		/// Ruft den Druckverlust im Apparat ab. (hPa)
		/// </summary>
		[ValueDescription("Druckverlust", Unit = "hPa", ValueFormat = "F0")]
		public double Druckverlust { get; }

		/// <summary>
		/// Maximaler Druckverlust in Pascal pro Meter (hPa).
		/// </summary>
		[ValueDescription("Maximaler Druckverlust", Unit = "hPa", ValueFormat = "F0")]
		public double MaximalerDruckverlust { get; }
	}
}
