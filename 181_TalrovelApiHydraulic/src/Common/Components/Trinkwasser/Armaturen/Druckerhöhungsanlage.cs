using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Identifiers;
using System;
using System.ComponentModel;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;

namespace Talrovel.Api.Hydraulic.Common.Components.Trinkwasser.Armaturen
{
	/// <summary>
	/// Druckerhöhungsanlage, 
	/// häufig auch als Hauswasserwerk (HWW) eine häufige Methode, um unterschiedliche Druckbereiche in einem Haus zu versorgen. Entgegen dem Namen kann diese 
	/// Anlage neben der Erhöhung des Drucks des Trinkwassers oder Nicht-Trinkwassers auch für andere Fluide verwendet werden.
	/// Häufig werden HWWs verwendet, um Leitungswasser auf ein Druckniveau anzupassen, welches im weiteren Verlauf für die Wasch und WC-Becken erforderlich ist.
	/// In der Regel befindet sich im HWW eine Steuerung, welche beim Erreichen eines vorab eingestellten Wertes eine Förderung des Wassers freigibt.
	/// </summary>
	/// <remarks>
	/// https://de.wikipedia.org/wiki/Hauswasserwerk<br />
	/// </remarks>
	[Serializable]
	public sealed class Druckerhöhungsanlage : Allgemein.Component
	{
		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="Druckerhöhungsanlage" />-Komponente.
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
		/// <param name="anzahlpumpen">Anzahl Pumpen.</param>
		/// <param name="anzahlreservepumpen">Anzahl Reservepumpen.</param>
		/// <param name="geodätischehöhe">Die geodätische Höhe.</param>
		/// <param name="berechnetermindestversorgungsdruck">Der berechnete Mindestversorgungsdruck.</param>
		/// <param name="berechneterfließdruck">Der berechnete Fließdruck.</param>
		/// <param name="förderdruck">Der Förderdruck.</param>
		/// <param name="förderstrominm3proh">Der Förderstrom in m³/h.</param>
		/// <param name="innendurchmesseranschlussleitunginmillimeter">Der Innendurchmesser der Anschlussleitung in Millimeter.</param>
		/// <param name="mindestanzahlpumpen">Die minimale Anzahl an Druckerhöhungspumpen.</param>
		/// <param name="mindestversorgungsdrucknachregelnderdruckerhöhungermitteln">TRUE, wenn der Mindestversorgungsdruck über den Vordruck errechnet werden soll.</param>
		/// <param name="ausgangsdruck">Fester Ausgangsdruck (hPa).</param>
		/// <param name="eingangsdruck">Eingangsdruck (hPa).</param>
		/// <param name="durchflussberechnung">Durchflussberechnung.</param>
		/// <param name="ortsKennzeichnungsSystem">Art des verwendeten Ortskennzeichnungssystems.</param>
		public Druckerhöhungsanlage(string ausgelegterartikel, ArticleNumber artikelnummer, CadHandle bauteilhandle, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1, string kurztext2, string bauteilid, string produktlink, int nennweite, int anzahlpumpen, int anzahlreservepumpen, double geodätischehöhe, double berechnetermindestversorgungsdruck, double berechneterfließdruck,
			double förderdruck, double förderstrominm3proh, double innendurchmesseranschlussleitunginmillimeter, int mindestanzahlpumpen, bool mindestversorgungsdrucknachregelnderdruckerhöhungermitteln, double ausgangsdruck, double eingangsdruck, string durchflussberechnung, string ortsKennzeichnungsSystem)
			: base(ausgelegterartikel, artikelnummer, bauteilhandle, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, bauteilid, produktlink, nennweite, ortsKennzeichnungsSystem)
		{
			AnzahlPumpen = anzahlpumpen;
			AnzahlReservepumpen = anzahlreservepumpen;
			GeodätischeHöhe = geodätischehöhe;
			BerechneterMindestVersorgungsdruck = berechnetermindestversorgungsdruck;
			BerechneterFließdruck = berechneterfließdruck;
			Förderdruck = förderdruck;
			FörderstromInM3ProH = förderstrominm3proh;
			InnendurchmesserAnschlussleitungInMilliMeter = innendurchmesseranschlussleitunginmillimeter;
			MindestAnzahlPumpen = mindestanzahlpumpen;
			MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = mindestversorgungsdrucknachregelnderdruckerhöhungermitteln;
			AusgangsDruck = ausgangsdruck;
			EingangsDruck = eingangsdruck;
			Durchflussberechnung = durchflussberechnung;
		}

		/// <summary>
		/// Initialisiert eine neue Instanz der <see cref="Druckerhöhungsanlage" />-Klasse.
		/// </summary>
		/// <param name="componentdata">Die Basis-Eigenschaften der Komponente.</param>
		/// <param name="anzahlpumpen">Anzahl Pumpen.</param>
		/// <param name="anzahlreservepumpen">Anzahl Reservepumpen.</param>
		/// <param name="geodätischehöhe">Die geodätische Höhe.</param>
		/// <param name="berechnetermindestversorgungsdruck">Der berechnete Mindestversorgungsdruck.</param>
		/// <param name="berechneterfließdruck">Der berechnete Fließdruck.</param>
		/// <param name="förderdruck">Der Förderdruck.</param>
		/// <param name="förderstrominm3proh">Der Förderstrom in m³/h.</param>
		/// <param name="innendurchmesseranschlussleitunginmillimeter">Der Innendurchmesser der Anschlussleitung in Millimeter.</param>
		/// <param name="mindestanzahlpumpen">Die minimale Anzahl an Druckerhöhungspumpen.</param>
		/// <param name="mindestversorgungsdrucknachregelnderdruckerhöhungermitteln">TRUE, wenn der Mindestversorgungsdruck über den Vordruck errechnet werden soll.</param>
		/// <param name="ausgangsdruck">Fester Ausgangsdruck (hPa).</param>
		/// <param name="eingangsdruck">Eingangsdruck (hPa).</param>
		/// <param name="durchflussberechnung">Durchflussberechnung.</param>
		public Druckerhöhungsanlage(ComponentData.ComponentData componentdata, int anzahlpumpen, int anzahlreservepumpen, double geodätischehöhe, double berechnetermindestversorgungsdruck, double berechneterfließdruck,
			double förderdruck, double förderstrominm3proh, double innendurchmesseranschlussleitunginmillimeter, int mindestanzahlpumpen, bool mindestversorgungsdrucknachregelnderdruckerhöhungermitteln, double ausgangsdruck, double eingangsdruck, string durchflussberechnung) : base(componentdata)
		{
			AnzahlPumpen = anzahlpumpen;
			AnzahlReservepumpen = anzahlreservepumpen;
			GeodätischeHöhe = geodätischehöhe;
			BerechneterMindestVersorgungsdruck = berechnetermindestversorgungsdruck;
			BerechneterFließdruck = berechneterfließdruck;
			Förderdruck = förderdruck;
			FörderstromInM3ProH = förderstrominm3proh;
			InnendurchmesserAnschlussleitungInMilliMeter = innendurchmesseranschlussleitunginmillimeter;
			MindestAnzahlPumpen = mindestanzahlpumpen;
			MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln = mindestversorgungsdrucknachregelnderdruckerhöhungermitteln;
			AusgangsDruck = ausgangsdruck;
			EingangsDruck = eingangsdruck;
			Durchflussberechnung = durchflussberechnung;
		}

		/// <summary>
		/// Ruft die Anzahl Pumpen ab.
		/// </summary>
		[ValueDescription("Anzahl Pumpen")]
		public int AnzahlPumpen { get; }

		/// <summary>
		/// Ruft die Anzahl Reservepumpen ab.
		/// </summary>
		[ValueDescription("Anzahl Reservepumpen")]
		public int AnzahlReservepumpen { get; }

		/// <summary>
		/// Ruft den festen Ausgangsdruck(hPa) ab.
		/// </summary>
		[ValueDescription("Fester Ausgangsdruck", Unit = "hPa", ValueFormat = "F0")]
		public double AusgangsDruck { get; }

		/// <summary>
		/// Ruft den berechneten Fließdruck des Gesamtsystems(hPa) ab.
		/// </summary>
		[ValueDescription("Eingangsdruck", Unit = "hPa", ValueFormat = "F0")]
		public double BerechneterFließdruck { get; }

		/// <summary>
		/// Ruft den berechneten Mindestversorgungsdruck(hPa) ab.
		/// </summary>
		[ValueDescription("Ausgangsdruck", Unit = "hPa", ValueFormat = "F0")]
		public double BerechneterMindestVersorgungsdruck { get; }

		/// <summary>
		/// Ruft die Durchflussberechnung ab.
		/// </summary>
		[ValueDescription("Durchflussberechnung")]
		public string Durchflussberechnung { get; }

		/// <summary>
		/// Ruft den Eingangsdruck(hPa) ab.
		/// </summary>
		[ValueDescription("Mindesteingangsdruck", Unit = "hPa", ValueFormat = "F0")]
		public double EingangsDruck { get; }

		/// <summary>
		/// Ruft den Pumpenförderdruck(hPa) ab.
		/// </summary>
		[ValueDescription("Förderdruck", Unit = "hPa", ValueFormat = "F0")]
		public double Förderdruck { get; }

		/// <summary>
		/// Ruft den Förderstrom(Qm3/h) ab.
		/// </summary>
		[ValueDescription("Förderstrom", Unit = "l/s", ValueFormat = "F2")]
		public double FörderstromInM3ProH { get; }

		/// <summary>
		/// Ruft die geodätische Höhe in Meter ab.
		/// </summary>
		[ValueDescription("Feste geod. Höhe", Unit = "m", ValueFormat = "F2")]
		public double GeodätischeHöhe { get; }

		/// <summary>
		/// Ruft den Innendurchmesserder Anschlussleitung(mm) ab.
		/// </summary>
		[ValueDescription("Innendurchmesser Eingang", Unit = "mm", ValueFormat = "F2", Fullformat = "di: {0}{unit}")]
		public double InnendurchmesserAnschlussleitungInMilliMeter { get; }

		/// <summary>
		/// Ruft die minimale Anzahl an Druckerhöhungspumpen ab.
		/// </summary>
		[ValueDescription("Mindestanzahl Pumpen")]
		public int MindestAnzahlPumpen { get; }

		/// <summary>
		/// TRUE, wenn der Mindestversorgungsdruck über den Vordruck errechnet werden soll.
		/// </summary>
		[ValueDescription("Ausgangsdruck berechnen")]
		public bool MindestVersorgungsdruckNachRegelnDerDruckerhöhungErmitteln { get; }
	}
}
