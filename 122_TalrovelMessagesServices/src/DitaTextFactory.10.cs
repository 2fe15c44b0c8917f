/*
 * Exposes one static method per message, each returning the DitaText that
 * DitaTextLookup.GetDitaText yields for a key string identical to the method's own name. Methods
 * without parameters pass only the key. Methods with parameters also build a new Dictionary that
 * maps each parameter's name, spelled and cased exactly like the C# parameter, to the string
 * argument stored as an object. Callers supply already formatted strings, because nothing here
 * converts or validates them. Renaming a method or parameter does not change the key or
 * placeholder, which lives separately in the string literal.
 */
using Talrovel.Messages.Contracts;
using System.Collections.Generic;

namespace Talrovel.Messages.Services
{
	public static partial class DitaTextFactory
	{
		/// <summary>
		/// Key literals are copied by hand from the method name, so the compiler cannot catch a
		/// mismatch between the two; RingMussZweiVavsEnthalten passes exactly
		/// "RingMussZweiVavsEnthalten".
		/// </summary>
		public static DitaText RingMussZweiVavsEnthalten()
		{
			return DitaTextLookup.GetDitaText("RingMussZweiVavsEnthalten");
		}
		public static DitaText RingTstueckZapfprofilMessage()
		{
			return DitaTextLookup.GetDitaText("RingTstueckZapfprofilMessage");
		}
		public static DitaText SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
		{
			return DitaTextLookup.GetDitaText("SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten");
		}
		public static DitaText SpuelfliesswegMussGenauEinAVentilEnthalten()
		{
			return DitaTextLookup.GetDitaText("SpuelfliesswegMussGenauEinAVentilEnthalten");
		}
		public static DitaText SpuelfliesswegMussGenauEinBVentilEnthalten()
		{
			return DitaTextLookup.GetDitaText("SpuelfliesswegMussGenauEinBVentilEnthalten");
		}
		public static DitaText SpuelfliesswegNichtMitPwcVerbunden()
		{
			return DitaTextLookup.GetDitaText("SpuelfliesswegNichtMitPwcVerbunden");
		}
		public static DitaText SpuelleitungHinterRing()
		{
			return DitaTextLookup.GetDitaText("SpuelleitungHinterRing");
		}
		public static DitaText SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt()
		{
			return DitaTextLookup.GetDitaText("SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt");
		}
		public static DitaText Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden()
		{
			return DitaTextLookup.GetDitaText("Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden");
		}
		public static DitaText Spueltechnik_FehlendeAbsperrung()
		{
			return DitaTextLookup.GetDitaText("Spueltechnik_FehlendeAbsperrung");
		}
		public static DitaText Spueltechnik_FehlenderMaster()
		{
			return DitaTextLookup.GetDitaText("Spueltechnik_FehlenderMaster");
		}
		public static DitaText Spueltechnik_FehlenderSlave()
		{
			return DitaTextLookup.GetDitaText("Spueltechnik_FehlenderSlave");
		}
		public static DitaText Spueltechnik_KeinVentilMitLeckageset()
		{
			return DitaTextLookup.GetDitaText("Spueltechnik_KeinVentilMitLeckageset");
		}
		public static DitaText Spueltechnik_KeinVentilMitLogic()
		{
			return DitaTextLookup.GetDitaText("Spueltechnik_KeinVentilMitLogic");
		}
		public static DitaText Spueltechnik_KeinVentilMitTimerset()
		{
			return DitaTextLookup.GetDitaText("Spueltechnik_KeinVentilMitTimerset");
		}
		public static DitaText Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten()
		{
			return DitaTextLookup.GetDitaText("Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten");
		}
		/// <summary>
		/// A call with ("3", "25") sends the key plus {AnzahlTeilstrecken: "3",
		/// umgebungstemperaturMax: "25"}; the capital A in the first placeholder name is kept from
		/// the parameter, so the two names differ in casing.
		/// </summary>
		public static DitaText Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(string AnzahlTeilstrecken, string umgebungstemperaturMax)
		{
			return DitaTextLookup.GetDitaText("Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden", new Dictionary<string, object>() {
        {"AnzahlTeilstrecken", AnzahlTeilstrecken},
        {"umgebungstemperaturMax", umgebungstemperaturMax}
      });
		}
		public static DitaText Spueltechnik_VeralteteSymbole()
		{
			return DitaTextLookup.GetDitaText("Spueltechnik_VeralteteSymbole");
		}
		/// <summary>
		/// Leitungslaenge is the only placeholder; a null argument is stored as a null dictionary
		/// value, since Dictionary accepts null values, and is handed on as is.
		/// </summary>
		public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil(string Leitungslaenge)
		{
			return DitaTextLookup.GetDitaText("StichleitungZuEinemNurSporadischDurchflossenenBauteil", new Dictionary<string, object>() {
        {"Leitungslaenge", Leitungslaenge}
      });
		}
		/// <summary>
		/// The _Success variant is looked up under its own key with no dictionary, independent of
		/// the parameterised method above.
		/// </summary>
		public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success()
		{
			return DitaTextLookup.GetDitaText("StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success");
		}
		public static DitaText StroemungsteilerOhneSpuelung()
		{
			return DitaTextLookup.GetDitaText("StroemungsteilerOhneSpuelung");
		}
		public static DitaText StroemungsteilerOhneZirkulation()
		{
			return DitaTextLookup.GetDitaText("StroemungsteilerOhneZirkulation");
		}
		/// <summary>
		/// All four placeholders are added in one collection initializer; a duplicate key there
		/// would throw ArgumentException at runtime, so each name must stay distinct.
		/// </summary>
		public static DitaText ThermoBoxMaximaleEntnahmeUeberschritten(string maximaleEntnahme, string spitzenVolumenstrom, string zirkulationsVolumenstrom, string geforderteEntnahme)
		{
			return DitaTextLookup.GetDitaText("ThermoBoxMaximaleEntnahmeUeberschritten", new Dictionary<string, object>() {
        {"maximaleEntnahme", maximaleEntnahme},
        {"spitzenVolumenstrom", spitzenVolumenstrom},
        {"zirkulationsVolumenstrom", zirkulationsVolumenstrom},
        {"geforderteEntnahme", geforderteEntnahme}
      });
		}
		/// <summary>
		/// Both values are plain strings, so any numeric value must be formatted by the caller
		/// before it becomes the auslegungstemp entry.
		/// </summary>
		public static DitaText ThermoBoxOhneProdukt(string thermobox, string auslegungstemp)
		{
			return DitaTextLookup.GetDitaText("ThermoBoxOhneProdukt", new Dictionary<string, object>() {
        {"thermobox", thermobox},
        {"auslegungstemp", auslegungstemp}
      });
		}
		/// <summary>
		/// Placeholder names here use snake_case (aktuelle_laenge, maximale_laenge) because they
		/// mirror the parameter names; a call with ("12", "10") yields those two entries with those
		/// values.
		/// </summary>
		public static DitaText TStueckRingleitungsLaengeIstUeberschrittenPwc(string aktuelle_laenge, string maximale_laenge)
		{
			return DitaTextLookup.GetDitaText("TStueckRingleitungsLaengeIstUeberschrittenPwc", new Dictionary<string, object>() {
        {"aktuelle_laenge", aktuelle_laenge},
        {"maximale_laenge", maximale_laenge}
      });
		}
		/// <summary>
		/// Because all four arguments are strings, swapping two at the call site still compiles and
		/// simply stores each value under the wrong key.
		/// </summary>
		public static DitaText TW_DruckMindererAusserhalbRegelbereich(string berechneterDruckVerlustVonBauteil, string berechneter_Eingangsdruck, string berechneter_Ausgangssdruck, string maximalerAusgangsdruck)
		{
			return DitaTextLookup.GetDitaText("TW_DruckMindererAusserhalbRegelbereich", new Dictionary<string, object>() {
        {"berechneterDruckVerlustVonBauteil", berechneterDruckVerlustVonBauteil},
        {"berechneter_Eingangsdruck", berechneter_Eingangsdruck},
        {"berechneter_Ausgangssdruck", berechneter_Ausgangssdruck},
        {"maximalerAusgangsdruck", maximalerAusgangsdruck}
      });
		}
		public static DitaText TW_DruckMindererDifferenzZuKlein(string druckDifferenz, string minimalDruckDifferenz)
		{
			return DitaTextLookup.GetDitaText("TW_DruckMindererDifferenzZuKlein", new Dictionary<string, object>() {
        {"druckDifferenz", druckDifferenz},
        {"minimalDruckDifferenz", minimalDruckDifferenz}
      });
		}
		public static DitaText TW_DruckMindererGroesserAlsTeilstrecke()
		{
			return DitaTextLookup.GetDitaText("TW_DruckMindererGroesserAlsTeilstrecke");
		}
		public static DitaText TW_LORRIVAN_Hygienespuelung_Regelung()
		{
			return DitaTextLookup.GetDitaText("TW_LORRIVAN_Hygienespuelung_Regelung");
		}
		/// <summary>
		/// Five string entries, including medium and produktHerstellerName, are passed together;
		/// null or empty values get no special handling and go into the dictionary unchanged.
		/// </summary>
		public static DitaText TW_MindestRuhedruckUnterschritten(string minimumRuheDruck, string medium, string bauteil, string fehlenderDruck, string produktHerstellerName)
		{
			return DitaTextLookup.GetDitaText("TW_MindestRuhedruckUnterschritten", new Dictionary<string, object>() {
        {"minimumRuheDruck", minimumRuheDruck},
        {"medium", medium},
        {"bauteil", bauteil},
        {"fehlenderDruck", fehlenderDruck},
        {"produktHerstellerName", produktHerstellerName}
      });
		}
		public static DitaText TW_RegelungWirdNichtUnterstuetzt()
		{
			return DitaTextLookup.GetDitaText("TW_RegelungWirdNichtUnterstuetzt");
		}
		/// <summary>
		/// This key and its method name contain ü, unlike the ue spellings used elsewhere in this
		/// file, so callers and the key literal both depend on that exact character.
		/// </summary>
		public static DitaText TW_RückflussverhindererVorHygienespülung()
		{
			return DitaTextLookup.GetDitaText("TW_RückflussverhindererVorHygienespülung");
		}
		/// <summary>
		/// mischverbraucherTyp is the sole placeholder; the companion
		/// TW_VerbruehSchutzFehlt_Success below uses a different key and no dictionary.
		/// </summary>
		public static DitaText TW_VerbruehSchutzFehlt(string mischverbraucherTyp)
		{
			return DitaTextLookup.GetDitaText("TW_VerbruehSchutzFehlt", new Dictionary<string, object>() {
        {"mischverbraucherTyp", mischverbraucherTyp}
      });
		}
		public static DitaText TW_VerbruehSchutzFehlt_Success()
		{
			return DitaTextLookup.GetDitaText("TW_VerbruehSchutzFehlt_Success");
		}
		/// <summary>
		/// The method name and the key literal both contain ä.
		/// </summary>
		public static DitaText TW_WasserhärteValidierung_Success()
		{
			return DitaTextLookup.GetDitaText("TW_WasserhärteValidierung_Success");
		}
		public static DitaText UengueltigeRingleitungGefunden()
		{
			return DitaTextLookup.GetDitaText("UengueltigeRingleitungGefunden");
		}
		public static DitaText UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt()
		{
			return DitaTextLookup.GetDitaText("UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt");
		}
		public static DitaText UngueltigePwcZirkulationHinterRing()
		{
			return DitaTextLookup.GetDitaText("UngueltigePwcZirkulationHinterRing");
		}
		public static DitaText UngueltigePwhZirkulationHinterRing()
		{
			return DitaTextLookup.GetDitaText("UngueltigePwhZirkulationHinterRing");
		}
		public static DitaText UngueltigeRingleitungErkannt()
		{
			return DitaTextLookup.GetDitaText("UngueltigeRingleitungErkannt");
		}
		/// <summary>
		/// A call with five strings stores them, in argument order, under bauteilname,
		/// sollentnahme, sollausstosszeit, istentnahme and istausstosszeit.
		/// </summary>
		public static DitaText VerbraucherHatKomfortKlasseNull(string bauteilname, string sollentnahme, string sollausstosszeit, string istentnahme, string istausstosszeit)
		{
			return DitaTextLookup.GetDitaText("VerbraucherHatKomfortKlasseNull", new Dictionary<string, object>() {
        {"bauteilname", bauteilname},
        {"sollentnahme", sollentnahme},
        {"sollausstosszeit", sollausstosszeit},
        {"istentnahme", istentnahme},
        {"istausstosszeit", istausstosszeit}
      });
		}
		/// <summary>
		/// Fehlermeldung and Durchgangsteilstrecke start with capitals like their parameters;
		/// whatever text the caller passes as Fehlermeldung is stored verbatim.
		/// </summary>
		public static DitaText ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden(string Fehlermeldung, string Durchgangsteilstrecke)
		{
			return DitaTextLookup.GetDitaText("ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden", new Dictionary<string, object>() {
        {"Fehlermeldung", Fehlermeldung},
        {"Durchgangsteilstrecke", Durchgangsteilstrecke}
      });
		}
		public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg_Success()
		{
			return DitaTextLookup.GetDitaText("ZuGeringerFliesswegDruckEntnahmeFliessweg_Success");
		}
		/// <summary>
		/// maxdppwcpwh is passed under that exact lowercase name together with druckdifferenz; with
		/// ("500", "650") both strings are stored unchanged, and the method does not compare them.
		/// </summary>
		public static DitaText ZuGrosseMischverbraucherDruckdifferenz(string maxdppwcpwh, string druckdifferenz)
		{
			return DitaTextLookup.GetDitaText("ZuGrosseMischverbraucherDruckdifferenz", new Dictionary<string, object>() {
        {"maxdppwcpwh", maxdppwcpwh},
        {"druckdifferenz", druckdifferenz}
      });
		}
		public static DitaText ZuGrosseRingNennweite(string nennweite)
		{
			return DitaTextLookup.GetDitaText("ZuGrosseRingNennweite", new Dictionary<string, object>() {
        {"nennweite", nennweite}
      });
		}
		/// <summary>
		/// As with every method here, each call allocates a new dictionary and returns whatever
		/// GetDitaText gives, with no caching in this class.
		/// </summary>
		public static DitaText ZuGrosserRingVolumenstrom(string maxVolumenstrom)
		{
			return DitaTextLookup.GetDitaText("ZuGrosserRingVolumenstrom", new Dictionary<string, object>() {
        {"maxVolumenstrom", maxVolumenstrom}
      });
		}
	}
}
