using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;
using System.ComponentModel;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
	/// <summary>
	/// Zur gezielten Druckregulierung in hydraulischen Systemen. Die Funktion basiert auf der Variation Öffnung- und Schließungsgrades des darin befindlichen Ventils.<br />
	/// Dadurch wird der Druckverlust des Systems kontrolliert und das Anlagendruckniveau stabil gehalten. Solch ein Lösungsansatz vermindert das Risiko für Wasserschläge und
	/// andere Probleme zusätzlich.
	/// </summary>
	/// <remarks>
	/// https://de.wikipedia.org/wiki/Druckregler<br />
	/// </remarks>
	[Serializable]
	public sealed class Druckminderer : Allgemein.Component
	{
		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="Druckminderer" />-Komponente.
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
		/// <param name="nennweite">Nennweite in mm.</param>
		/// <param name="geodätischehöhe">Die geodätische Höhe.</param>
		/// <param name="berechnetermindestversorgungsdruck">Der berechnete Mindestversorgungsdruck.</param>
		/// <param name="berechneterfließdruck">Der berechnete Fließdruck.</param>
		/// <param name="kvdruckverlust">Kv-Druckverlust (hPa).</param>
		/// <param name="kvwert">Kv-Wert.</param>
		/// <param name="mindestversorgungsdrucknachregelnderdruckerhöhungermitteln">TRUE, wenn der Mindestversorgungsdruck über den Vordruck errechnet werden soll</param>
		/// <param name="ausgangsdruck">Fester Ausgangsdruck (hPa).</param>
		/// <param name="ortsKennzeichnungsSystem">Art des verwendeten Ortskennzeichnungssystems.</param>
		public Druckminderer(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, double geodätischehöhe, double berechnetermindestversorgungsdruck, double berechneterfließdruck,
			double kvdruckverlust, double kvwert, bool mindestversorgungsdrucknachregelnderdruckerhöhungermitteln, double ausgangsdruck, string ortsKennzeichnungsSystem)
			: base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
		{
			GeodätischeHöhe = geodätischehöhe;
			BerechneterMindestVersorgungsdruck = berechnetermindestversorgungsdruck;
			BerechneterFließdruck = berechneterfließdruck;
			KvDruckVerlust = kvdruckverlust;
			KvWert = kvwert;
			MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = mindestversorgungsdrucknachregelnderdruckerhöhungermitteln;
			AusgangsDruck = ausgangsdruck;
		}

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="Druckminderer" />-Klasse.
		/// </summary>
		/// <param name="componentdata">Die Basis-Eigenschaften der Komponente.</param>
		/// <param name="geodätischehöhe">Die geodätische Höhe.</param>
		/// <param name="berechnetermindestversorgungsdruck">Der berechnete Mindestversorgungsdruck.</param>
		/// <param name="berechneterfließdruck">Der berechnete Fließdruck.</param>
		/// <param name="kvdruckverlust">Kv-Druckverlust (hPa)</param>
		/// <param name="kvwert">Kv-Wert.</param>
		/// <param name="mindestversorgungsdrucknachregelnderdruckerhöhungermitteln">TRUE, wenn der Mindestversorgungsdruck über den Vordruck errechnet werden soll.</param>
		/// <param name="ausgangsdruck">Fester Ausgangsdruck (hPa).</param>
		public Druckminderer(ComponentData.ComponentData componentdata, double geodätischehöhe, double berechnetermindestversorgungsdruck, double berechneterfließdruck,
			double kvdruckverlust, double kvwert, bool mindestversorgungsdrucknachregelnderdruckerhöhungermitteln, double ausgangsdruck) : base(componentdata)
		{
			GeodätischeHöhe = geodätischehöhe;
			BerechneterMindestVersorgungsdruck = berechnetermindestversorgungsdruck;
			BerechneterFließdruck = berechneterfließdruck;
			KvDruckVerlust = kvdruckverlust;
			KvWert = kvwert;
			MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = mindestversorgungsdrucknachregelnderdruckerhöhungermitteln;
			AusgangsDruck = ausgangsdruck;
		}

		/// <summary>
		/// Ruft den festen Ausgangsdruck(hPa) ab.
		/// </summary>
		[ValueDescription("Fester Ausgangsdruck", Unit = "hPa", ValueFormat = "F0")]
		public double AusgangsDruck { get; }

		/// <summary>
		/// Ruft den berechneten Fließdruck(hPa) ab.
		/// </summary>
		[ValueDescription("Eingangsdruck", Unit = "hPa", ValueFormat = "F0")]
		public double BerechneterFließdruck { get; }

		/// <summary>
		/// Ruft den berechneten Mindestversorgungsdruck(hPa) ab.
		/// </summary>
		[ValueDescription("Ausgangsdruck", Unit = "hPa", ValueFormat = "F0")]
		public double BerechneterMindestVersorgungsdruck { get; }

		/// <summary>
		/// Ruft die geodätische Höhe in Meter ab.
		/// </summary>
		[ValueDescription("Feste geod. Höhe", Unit = "m", ValueFormat = "F2")]
		public double GeodätischeHöhe { get; }

		/// <summary>
		/// Ruft den Kv-Druckverlust(hPa) des Druckminderers ab.
		/// </summary>
		[ValueDescription("Kv-Druckverlust", Unit = "hPa", ValueFormat = "F0")]
		public double KvDruckVerlust { get; }

		/// <summary>
		/// Ruft den Kv-Wert des Druckminderers im(m³/h) ab.
		/// </summary>
		[ValueDescription("Kv-Wert", Unit = "m³/h", ValueFormat = "F2")]
		public double KvWert { get; }

		/// <summary>
		/// TRUE, wenn der Mindestversorgungsdruck über den Vordruck errechnet werden soll.
		/// </summary>
		[ValueDescription("Ausgangsdruck berechnen")]
		public bool MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln { get; }
	}
}
