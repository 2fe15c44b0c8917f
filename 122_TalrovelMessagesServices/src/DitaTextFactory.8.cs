/*
 * Builds message objects by pairing a fixed text key with optional named values and handing both
 * to DitaTextLookup.GetDitaText, whose DitaText result is returned unchanged. Each static method
 * here passes a string literal identical to its own name as the key. It passes either null, when
 * it takes no arguments, or a freshly built Dictionary<string, object> whose keys spell its
 * parameter names exactly. No state is kept between calls and no call order is required, so every
 * method can be used on its own. Values are forwarded as the strings the caller supplies, with no
 * formatting, validation or unit conversion along the way.
 */
namespace Talrovel.Messages.Services;

using System.Collections.Generic;
using Talrovel.Messages.Contracts;

public static partial class DitaTextFactory
{
    /// <summary>
    /// The key is a plain string literal rather than nameof(...), so renaming this method leaves
    /// the looked-up text unchanged, while editing the literal changes which text is requested even
    /// if the method name stays the same.
    /// </summary>
    public static DitaText TW_UngueltigerBypassInZirkulationskreis()
    {
        return DitaTextLookup
            .GetDitaText("TW_UngueltigerBypassInZirkulationskreis", null);
    }

    /// <summary>
    /// Like the other methods without parameters, this passes null rather than an empty dictionary,
    /// so no map is allocated per call; whatever GetDitaText does for an absent argument map
    /// applies here.
    /// </summary>
    public static DitaText TW_UngueltigesBauteilInHydrFliessweg()
    {
        return DitaTextLookup
            .GetDitaText("TW_UngueltigesBauteilInHydrFliessweg", null);
    }

    /// <summary>
    /// The count arrives as a string, so the caller decides how it is written; passing "3" produces
    /// the single-entry map {"AnzahlTeilstreckenInError": "3"}.
    /// </summary>
    public static DitaText TW_WasserhärteValidierung(string AnzahlTeilstreckenInError)
    {
        // A new dictionary is created on every call, so each call hands GetDitaText its own map
        // object and no argument values carry over from an earlier call.
        return DitaTextLookup
            .GetDitaText("TW_WasserhärteValidierung", new Dictionary<string, object>{
                { @"AnzahlTeilstreckenInError", AnzahlTeilstreckenInError } });
    }

    public static DitaText TW_ZuvieleEingehendeTeilstrecken()
    {
        return DitaTextLookup
            .GetDitaText("TW_ZuvieleEingehendeTeilstrecken", null);
    }

    public static DitaText UebergangEinspritzleitungAusserhalbVonBypass()
    {
        return DitaTextLookup
            .GetDitaText("UebergangEinspritzleitungAusserhalbVonBypass", null);
    }

    public static DitaText UebergangEinspritzleitungFehltInEinspritzschaltung()
    {
        return DitaTextLookup
            .GetDitaText("UebergangEinspritzleitungFehltInEinspritzschaltung", null);
    }

    /// <summary>
    /// This method and the next share the text before the underscore, but they are two distinct
    /// keys; the underscore and everything after it are part of each literal and must stay
    /// identical to the stored text identifier.
    /// </summary>
    public static DitaText UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe()
    {
        return DitaTextLookup
            .GetDitaText("UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe", null);
    }

    public static DitaText UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein()
    {
        return DitaTextLookup
            .GetDitaText("UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein", null);
    }

    /// <summary>
    /// Both temperatures are already strings, so any unit or rounding, such as "60 °C" versus "60",
    /// has to be applied by the caller before this method runs.
    /// </summary>
    public static DitaText UmlenkschaltungVorlauftemperaturWirdIgnoriert(string mischerTemperatur, string vorlaufTemperatur)
    {
        return DitaTextLookup
            .GetDitaText("UmlenkschaltungVorlauftemperaturWirdIgnoriert", new Dictionary<string, object>{
                { @"mischerTemperatur", mischerTemperatur },
                { @"vorlaufTemperatur", vorlaufTemperatur } });
    }

    /// <summary>
    /// The keys start lowercase here while other methods use capitalised keys such as "Symbol" or
    /// "Bauteil"; the dictionary is created without a comparer, so it uses case-sensitive string
    /// equality and "bauteil" and "Bauteil" are different keys.
    /// </summary>
    public static DitaText UnbekanntesBeschriftungsProperty(string propertyName, string beschriftungsViewModel)
    {
        return DitaTextLookup
            .GetDitaText("UnbekanntesBeschriftungsProperty", new Dictionary<string, object>{
                { @"propertyName", propertyName },
                { @"beschriftungsViewModel", beschriftungsViewModel } });
    }

    /// <summary>
    /// A null argument is stored as a null value under the "Symbol" key, because Dictionary allows
    /// null values; the collection initializer itself does not throw for it.
    /// </summary>
    public static DitaText UnbekanntesZeichnungsBauteil(string Symbol)
    {
        return DitaTextLookup
            .GetDitaText("UnbekanntesZeichnungsBauteil", new Dictionary<string, object>{
                { @"Symbol", Symbol } });
    }

    public static DitaText UnbeluefteteFallleitung()
    {
        return DitaTextLookup
            .GetDitaText("UnbeluefteteFallleitung", null);
    }

    public static DitaText UngueltigeBauteilverbindung()
    {
        return DitaTextLookup
            .GetDitaText("UngueltigeBauteilverbindung", null);
    }

    public static DitaText UngueltigeLueftungsTeilstrecke()
    {
        return DitaTextLookup
            .GetDitaText("UngueltigeLueftungsTeilstrecke", null);
    }

    public static DitaText UngueltigerLueftungsZusammenschluss()
    {
        return DitaTextLookup
            .GetDitaText("UngueltigerLueftungsZusammenschluss", null);
    }

    public static DitaText UngueltigeRohrsegmentDaten()
    {
        return DitaTextLookup
            .GetDitaText("UngueltigeRohrsegmentDaten", null);
    }

    /// <summary>
    /// A plain key lookup with no arguments; any detail about which circuit is affected cannot be
    /// carried by this text, since nothing is passed besides the key.
    /// </summary>
    public static DitaText UngueltigerZirkulationskreis()
    {
        return DitaTextLookup
            .GetDitaText("UngueltigerZirkulationskreis", null);
    }

    public static DitaText UngueltigeTeilstreckeHinterRing()
    {
        return DitaTextLookup
            .GetDitaText("UngueltigeTeilstreckeHinterRing", null);
    }

    /// <summary>
    /// The handle is inserted exactly as given, with no parsing or checking here, so an empty
    /// string is forwarded as an empty value rather than being rejected.
    /// </summary>
    public static DitaText UngueltigeXDaten(string handle)
    {
        return DitaTextLookup
            .GetDitaText("UngueltigeXDaten", new Dictionary<string, object>{
                { @"handle", handle } });
    }

    /// <summary>
    /// Three values go into one map; for example ("Pumpe", "70", "60") yields bauteil="Pumpe",
    /// VerbraucherVorlaufTemperatur="70" and ThermischerErzeugerVorlaufTemperatur="60", with no
    /// comparison between the two temperatures made here.
    /// </summary>
    public static DitaText UngültigeVorlauftemperatur(string bauteil, string VerbraucherVorlaufTemperatur, string ThermischerErzeugerVorlaufTemperatur)
    {
        return DitaTextLookup
            .GetDitaText("UngültigeVorlauftemperatur", new Dictionary<string, object>{
                { @"bauteil", bauteil },
                { @"VerbraucherVorlaufTemperatur", VerbraucherVorlaufTemperatur },
                { @"ThermischerErzeugerVorlaufTemperatur", ThermischerErzeugerVorlaufTemperatur } });
    }

    public static DitaText UnnötigesRohrnetzMag()
    {
        return DitaTextLookup
            .GetDitaText("UnnötigesRohrnetzMag", null);
    }

    /// <summary>
    /// The underscores in the parameter names are repeated in the keys, so "erster_Fliessweg" and
    /// "Fliessdruck_erster_Fliessweg" must keep that exact spelling to stay distinct from the plain
    /// "Fliessdruck" entry.
    /// </summary>
    public static DitaText UnterschiedlicherFliessdruckFuerDenselbenVerbraucher(string erster_Fliessweg, string Fliessdruck_erster_Fliessweg, string Entnahmefliessweg, string Fliessdruck)
    {
        return DitaTextLookup
            .GetDitaText("UnterschiedlicherFliessdruckFuerDenselbenVerbraucher", new Dictionary<string, object>{
                { @"erster_Fliessweg", erster_Fliessweg },
                { @"Fliessdruck_erster_Fliessweg", Fliessdruck_erster_Fliessweg },
                { @"Entnahmefliessweg", Entnahmefliessweg },
                { @"Fliessdruck", Fliessdruck } });
    }

    public static DitaText UnzulaessigeEditierteUmlenkungImInliner()
    {
        return DitaTextLookup
            .GetDitaText("UnzulaessigeEditierteUmlenkungImInliner", null);
    }

    public static DitaText UnzulaessigeGezeichneteUmlenkungImInliner()
    {
        return DitaTextLookup
            .GetDitaText("UnzulaessigeGezeichneteUmlenkungImInliner", null);
    }

    /// <summary>
    /// This method and the next two use the same key name, teilstreckenTypListe, in separate maps;
    /// because each call builds its own dictionary, the shared name causes no collision.
    /// </summary>
    public static DitaText UnzulaessigeKombinationLtTypen(string teilstreckenTypListe)
    {
        return DitaTextLookup
            .GetDitaText("UnzulaessigeKombinationLtTypen", new Dictionary<string, object>{
                { @"teilstreckenTypListe", teilstreckenTypListe } });
    }

    /// <summary>
    /// The list parameter is a single string, so joining several type names, for example "LT, WW",
    /// is left to the caller.
    /// </summary>
    public static DitaText UnzulaessigeKombinationLtWw(string teilstreckenTypListe)
    {
        return DitaTextLookup
            .GetDitaText("UnzulaessigeKombinationLtWw", new Dictionary<string, object>{
                { @"teilstreckenTypListe", teilstreckenTypListe } });
    }

    public static DitaText UnzulaessigeKombinationVonAwTeilstrecken(string teilstreckenTypListe)
    {
        return DitaTextLookup
            .GetDitaText("UnzulaessigeKombinationVonAwTeilstrecken", new Dictionary<string, object>{
                { @"teilstreckenTypListe", teilstreckenTypListe } });
    }

    /// <summary>
    /// The collection initializer calls Add for each of the six entries, so a repeated key would
    /// throw ArgumentException when the method runs, not when it compiles; all six keys here are
    /// distinct.
    /// </summary>
    public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(string Medium1, string Medium2, string FliesswegMedium, string Einbauteil1, string Einbauteil2, string Bauteil)
    {
        return DitaTextLookup
            .GetDitaText("UnzulaessigerWechselDesMediumsInnerhalbVonBauteil", new Dictionary<string, object>{
                { @"Medium1", Medium1 },
                { @"Medium2", Medium2 },
                { @"FliesswegMedium", FliesswegMedium },
                { @"Einbauteil1", Einbauteil1 },
                { @"Einbauteil2", Einbauteil2 },
                { @"Bauteil", Bauteil } });
    }

    /// <summary>
    /// Unlike the component variant above, this map carries Bauteil1 and Bauteil2 instead of
    /// Einbauteil1, Einbauteil2 and Bauteil, giving five entries rather than six.
    /// </summary>
    public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(string Medium1, string Medium2, string FliesswegMedium, string Bauteil1, string Bauteil2)
    {
        return DitaTextLookup
            .GetDitaText("UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg", new Dictionary<string, object>{
                { @"Medium1", Medium1 },
                { @"Medium2", Medium2 },
                { @"FliesswegMedium", FliesswegMedium },
                { @"Bauteil1", Bauteil1 },
                { @"Bauteil2", Bauteil2 } });
    }

    public static DitaText UnzulaessigeTeilstreckenTypFestlegung(string teilstreckenTypAusZeichnung, string festgelegteTeilstreckenTyp)
    {
        return DitaTextLookup
            .GetDitaText("UnzulaessigeTeilstreckenTypFestlegung", new Dictionary<string, object>{
                { @"teilstreckenTypAusZeichnung", teilstreckenTypAusZeichnung },
                { @"festgelegteTeilstreckenTyp", festgelegteTeilstreckenTyp } });
    }

    /// <summary>
    /// All four figures are passed as text; a call such as ("25", "35", "3", "6") stores each one
    /// under its own key without comparing volumes or pressures.
    /// </summary>
    public static DitaText UnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck)
    {
        return DitaTextLookup
            .GetDitaText("UnzureichendesMagProdukt", new Dictionary<string, object>{
                { @"produktNennvolumen", produktNennvolumen },
                { @"mindestNennVolumen", mindestNennVolumen },
                { @"produktMaxDruck", produktMaxDruck },
                { @"sicherheitsVentilMaxDruck", sicherheitsVentilMaxDruck } });
    }

    public static DitaText VerbraucherVorlaufTemperaturWeichtAb(string festgelegteVorlaufTemperatur, string systemVorlaufTemperatur)
    {
        return DitaTextLookup
            .GetDitaText("VerbraucherVorlaufTemperaturWeichtAb", new Dictionary<string, object>{
                { @"festgelegteVorlaufTemperatur", festgelegteVorlaufTemperatur },
                { @"systemVorlaufTemperatur", systemVorlaufTemperatur } });
    }

    /// <summary>
    /// The parameter names mix metres and millimetres, and nothing is converted here, so a 5 m
    /// actual length arrives as "5" and a 5 mm minimum also arrives as "5"; the caller must write
    /// each value in the unit its key names.
    /// </summary>
    public static DitaText VerdaechtigeRohrlaenge(string tatsaechliche_Rohrlaenge_in_Metern, string minimale_Rohrlaenge_in_Millimetern, string maximale_Rohrlaenge_in_Metern)
    {
        return DitaTextLookup
            .GetDitaText("VerdaechtigeRohrlaenge", new Dictionary<string, object>{
                { @"tatsaechliche_Rohrlaenge_in_Metern", tatsaechliche_Rohrlaenge_in_Metern },
                { @"minimale_Rohrlaenge_in_Millimetern", minimale_Rohrlaenge_in_Millimetern },
                { @"maximale_Rohrlaenge_in_Metern", maximale_Rohrlaenge_in_Metern } });
    }

    /// <summary>
    /// With nine entries this is the largest map in the class. Several keys contain ä and ß, and
    /// string keys compare ordinally, so "fließwegLänge" and "fliesswegLaenge" would be treated as
    /// different keys.
    /// </summary>
    public static DitaText VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein(string minimalerDruckProMeter, string druckstufe, string druckProMeter, string eingangsDruck, string geodätischerDruckverlust, string apparateDruckverlust, string mindestFließdruck, string verfügbarerDruck, string fließwegLänge)
    {
        return DitaTextLookup
            .GetDitaText("VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein", new Dictionary<string, object>{
                { @"minimalerDruckProMeter", minimalerDruckProMeter },
                { @"druckstufe", druckstufe },
                { @"druckProMeter", druckProMeter },
                { @"eingangsDruck", eingangsDruck },
                { @"geodätischerDruckverlust", geodätischerDruckverlust },
                { @"apparateDruckverlust", apparateDruckverlust },
                { @"mindestFließdruck", mindestFließdruck },
                { @"verfügbarerDruck", verfügbarerDruck },
                { @"fließwegLänge", fließwegLänge } });
    }

    public static DitaText VolumenstromUnbekannt()
    {
        return DitaTextLookup
            .GetDitaText("VolumenstromUnbekannt", null);
    }

    /// <summary>
    /// A single component value under the lowercase key "bauteil", matching the casing used in
    /// UngültigeVorlauftemperatur.
    /// </summary>
    public static DitaText WohnungsUebergabeStationOhneKvWert(string bauteil)
    {
        return DitaTextLookup
            .GetDitaText("WohnungsUebergabeStationOhneKvWert", new Dictionary<string, object>{
                { @"bauteil", bauteil } });
    }

    /// <summary>
    /// The key "xrefFilePath" is all lowercase after the first word, whereas the method two below
    /// uses "xRefFilePath"; each map follows its own method's casing, and the two spellings are
    /// different dictionary keys.
    /// </summary>
    public static DitaText XREF_BlockNichtEinfuegbar(string xrefFilePath)
    {
        return DitaTextLookup
            .GetDitaText("XREF_BlockNichtEinfuegbar", new Dictionary<string, object>{
                { @"xrefFilePath", xrefFilePath } });
    }

    public static DitaText XREF_EtagenRahmenVorhanden()
    {
        return DitaTextLookup
            .GetDitaText("XREF_EtagenRahmenVorhanden", null);
    }

    /// <summary>
    /// Uses the capital-R spelling "xRefFilePath", the same as XREF_ExterneReferenzUngueltig but
    /// not XREF_BlockNichtEinfuegbar or XREF_ExterneReferenzNichtEinfuegbar.
    /// </summary>
    public static DitaText XREF_ExterneReferenzNichtAktualisierbar(string xRefFilePath)
    {
        return DitaTextLookup
            .GetDitaText("XREF_ExterneReferenzNichtAktualisierbar", new Dictionary<string, object>{
                { @"xRefFilePath", xRefFilePath } });
    }

    public static DitaText XREF_ExterneReferenzNichtEinfuegbar(string xrefFilePath)
    {
        return DitaTextLookup
            .GetDitaText("XREF_ExterneReferenzNichtEinfuegbar", new Dictionary<string, object>{
                { @"xrefFilePath", xrefFilePath } });
    }

    public static DitaText XREF_ExterneReferenzUngueltig(string xRefFilePath)
    {
        return DitaTextLookup
            .GetDitaText("XREF_ExterneReferenzUngueltig", new Dictionary<string, object>{
                { @"xRefFilePath", xRefFilePath } });
    }

    public static DitaText ZeichnungKonnteNichtErfasstWerden()
    {
        return DitaTextLookup
            .GetDitaText("ZeichnungKonnteNichtErfasstWerden", null);
    }

    /// <summary>
    /// Only the identifier is passed; with one argument the map holds exactly one entry, keyed
    /// "symbolId".
    /// </summary>
    public static DitaText ZeichnungskonvertierungSymbolAktualisiert(string symbolId)
    {
        return DitaTextLookup
            .GetDitaText("ZeichnungskonvertierungSymbolAktualisiert", new Dictionary<string, object>{
                { @"symbolId", symbolId } });
    }

    /// <summary>
    /// The old and new identifiers go under separate keys, so swapping the argument order at the
    /// call site would swap the values in the text without any error.
    /// </summary>
    public static DitaText ZeichnungskonvertierungSymbolAusgetauscht(string oldSymbolId, string newSymbolId)
    {
        return DitaTextLookup
            .GetDitaText("ZeichnungskonvertierungSymbolAusgetauscht", new Dictionary<string, object>{
                { @"oldSymbolId", oldSymbolId },
                { @"newSymbolId", newSymbolId } });
    }

    /// <summary>
    /// Two connection situations and one component make three entries; passing the same string for
    /// both situations is allowed and simply stores it twice under different keys.
    /// </summary>
    public static DitaText ZetawerteVonBauteilKoennenNichtErmitteltWerden(string Anschlusssituation1, string Anschlusssituation2, string Bauteil)
    {
        return DitaTextLookup
            .GetDitaText("ZetawerteVonBauteilKoennenNichtErmitteltWerden", new Dictionary<string, object>{
                { @"Anschlusssituation1", Anschlusssituation1 },
                { @"Anschlusssituation2", Anschlusssituation2 },
                { @"Bauteil", Bauteil } });
    }

    public static DitaText ZetawertFuerDasInlinerFormstueckNichtVerfuegbar()
    {
        return DitaTextLookup
            .GetDitaText("ZetawertFuerDasInlinerFormstueckNichtVerfuegbar", null);
    }

    public static DitaText ZetawertFuerMuffenIstNichtAngegeben(string Nennweite)
    {
        return DitaTextLookup
            .GetDitaText("ZetawertFuerMuffenIstNichtAngegeben", new Dictionary<string, object>{
                { @"Nennweite", Nennweite } });
    }

    /// <summary>
    /// Keys keep the underscores from the parameter names, so "Eingehendes_Rohr" and
    /// "Abgehendes_Rohr" must match the stored placeholders with the underscore included.
    /// </summary>
    public static DitaText ZetawertKannNichtErmitteltWerden(string Adapter, string Eingehendes_Rohr, string Abgehendes_Rohr)
    {
        return DitaTextLookup
            .GetDitaText("ZetawertKannNichtErmitteltWerden", new Dictionary<string, object>{
                { @"Adapter", Adapter },
                { @"Eingehendes_Rohr", Eingehendes_Rohr },
                { @"Abgehendes_Rohr", Abgehendes_Rohr } });
    }

    public static DitaText ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(string Adapter, string Verzweigungsbauteil)
    {
        return DitaTextLookup
            .GetDitaText("ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden", new Dictionary<string, object>{
                { @"Adapter", Adapter },
                { @"Verzweigungsbauteil", Verzweigungsbauteil } });
    }

    public static DitaText ZetawertVonBauteilKannNichtErmitteltWerden(string Anschlusssituation, string Bauteil)
    {
        return DitaTextLookup
            .GetDitaText("ZetawertVonBauteilKannNichtErmitteltWerden", new Dictionary<string, object>{
                { @"Anschlusssituation", Anschlusssituation },
                { @"Bauteil", Bauteil } });
    }

    public static DitaText ZirkulationsSystemUeberfluessig()
    {
        return DitaTextLookup
            .GetDitaText("ZirkulationsSystemUeberfluessig", null);
    }

    public static DitaText ZirkulationszweigOhneVolumenstromPwcc()
    {
        return DitaTextLookup
            .GetDitaText("ZirkulationszweigOhneVolumenstromPwcc", null);
    }

    public static DitaText ZirkulationszweigOhneVolumenstromPwhc()
    {
        return DitaTextLookup
            .GetDitaText("ZirkulationszweigOhneVolumenstromPwhc", null);
    }

    public static DitaText ZonenregulierVentilFolgtKeineRücklaufverschraubung()
    {
        return DitaTextLookup
            .GetDitaText("ZonenregulierVentilFolgtKeineRücklaufverschraubung", null);
    }

    public static DitaText ZonenregulierVentilFolgtThermostatventil()
    {
        return DitaTextLookup
            .GetDitaText("ZonenregulierVentilFolgtThermostatventil", null);
    }

    /// <summary>
    /// The pressure difference is forwarded as preformatted text; its sign, unit and precision come
    /// entirely from the caller.
    /// </summary>
    public static DitaText ZuGeringerDruckInTeilstrecke(string Druckdifferenz)
    {
        return DitaTextLookup
            .GetDitaText("ZuGeringerDruckInTeilstrecke", new Dictionary<string, object>{
                { @"Druckdifferenz", Druckdifferenz } });
    }

    /// <summary>
    /// Four entries; for example ("PWH", "80", "F1", "100") stores each value under its own key
    /// without checking that the average is below the minimum.
    /// </summary>
    public static DitaText ZuGeringerDruckInTwZirkulationsFliessweg(string medium, string mittleresDruckGefaelle, string Fliessweg, string mindestWertDruckGefaelle)
    {
        return DitaTextLookup
            .GetDitaText("ZuGeringerDruckInTwZirkulationsFliessweg", new Dictionary<string, object>{
                { @"medium", medium },
                { @"mittleresDruckGefaelle", mittleresDruckGefaelle },
                { @"Fliessweg", Fliessweg },
                { @"mindestWertDruckGefaelle", mindestWertDruckGefaelle } });
    }

    /// <summary>
    /// The missing pressure is passed in as its own value rather than derived here from the
    /// minimum, so the caller must keep the two figures consistent.
    /// </summary>
    public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg(string MinimalerFliessDruck, string Fliessweg, string FehlenderDruck)
    {
        return DitaTextLookup
            .GetDitaText("ZuGeringerFliesswegDruckEntnahmeFliessweg", new Dictionary<string, object>{
                { @"MinimalerFliessDruck", MinimalerFliessDruck },
                { @"Fliessweg", Fliessweg },
                { @"FehlenderDruck", FehlenderDruck } });
    }

    /// <summary>
    /// Both speeds are plain strings under keys containing ß, so the ordinal key match requires
    /// that exact character rather than "ss".
    /// </summary>
    public static DitaText ZuGrosseFliessGeschwInVerteiler(string fließGeschwindigkeitProdukt, string maxFließGeschwindigkeit)
    {
        return DitaTextLookup
            .GetDitaText("ZuGrosseFliessGeschwInVerteiler", new Dictionary<string, object>{
                { @"fließGeschwindigkeitProdukt", fließGeschwindigkeitProdukt },
                { @"maxFließGeschwindigkeit", maxFließGeschwindigkeit } });
    }

    public static DitaText ZuKleineNennweiteFuerHydrantenLeitung(string hydrantenTyp, string gewuenschteNennweite)
    {
        return DitaTextLookup
            .GetDitaText("ZuKleineNennweiteFuerHydrantenLeitung", new Dictionary<string, object>{
                { @"hydrantenTyp", hydrantenTyp },
                { @"gewuenschteNennweite", gewuenschteNennweite } });
    }

    /// <summary>
    /// The maximum and current lengths are stored as given; no check is made here that the current
    /// length actually exceeds the maximum.
    /// </summary>
    public static DitaText ZuleitungSicherheitsVentilZuLang(string maximaleLaenge, string aktuelleLaenge)
    {
        return DitaTextLookup
            .GetDitaText("ZuleitungSicherheitsVentilZuLang", new Dictionary<string, object>{
                { @"maximaleLaenge", maximaleLaenge },
                { @"aktuelleLaenge", aktuelleLaenge } });
    }

    public static DitaText ZuvieleBauteileAnTStueck()
    {
        return DitaTextLookup
            .GetDitaText("ZuvieleBauteileAnTStueck", null);
    }

    public static DitaText ZuvieleBypassLeitungen()
    {
        return DitaTextLookup
            .GetDitaText("ZuvieleBypassLeitungen", null);
    }

    public static DitaText ZuvieleHzMags()
    {
        return DitaTextLookup
            .GetDitaText("ZuvieleHzMags", null);
    }

    /// <summary>
    /// The needed count is a string, so ZuvieleHzMagsMehrkessel("2") stores "2" under
    /// "BenötigteAnzahlMags"; the parameterless ZuvieleHzMags above requests a separate key with no
    /// values.
    /// </summary>
    public static DitaText ZuvieleHzMagsMehrkessel(string BenötigteAnzahlMags)
    {
        return DitaTextLookup
            .GetDitaText("ZuvieleHzMagsMehrkessel", new Dictionary<string, object>{
                { @"BenötigteAnzahlMags", BenötigteAnzahlMags } });
    }

    public static DitaText ZuvieleHzSicherheitsVentile()
    {
        return DitaTextLookup
            .GetDitaText("ZuvieleHzSicherheitsVentile", null);
    }

    public static DitaText ZuVieleMischverbraucherHinterThermostation()
    {
        return DitaTextLookup
            .GetDitaText("ZuVieleMischverbraucherHinterThermostation", null);
    }

    public static DitaText ZuvieleRegulierventileInVersorgungsbereich()
    {
        return DitaTextLookup
            .GetDitaText("ZuvieleRegulierventileInVersorgungsbereich", null);
    }

    public static DitaText ZuvieleRuecklaeufeAnBypass()
    {
        return DitaTextLookup
            .GetDitaText("ZuvieleRuecklaeufeAnBypass", null);
    }

    public static DitaText ZuVieleUngueltigeRingleitungen()
    {
        return DitaTextLookup
            .GetDitaText("ZuVieleUngueltigeRingleitungen", null);
    }

    public static DitaText ZuvieleVorlaufTeilstreckenImBypass()
    {
        return DitaTextLookup
            .GetDitaText("ZuvieleVorlaufTeilstreckenImBypass", null);
    }

    /// <summary>
    /// The parameters come in the order minimum, maximum, current, and the map stores each under
    /// its own name, so only the key names tie a value to its place in the text.
    /// </summary>
    public static DitaText AW_DruckleitungFließgeschwindigkeitsbereichverlassen(string geschwMin, string geschwMax, string fließgeschwindigkeit)
    {
        return DitaTextLookup
            .GetDitaText("AW_DruckleitungFließgeschwindigkeitsbereichverlassen", new Dictionary<string, object>{
                { @"geschwMin", geschwMin },
                { @"geschwMax", geschwMax },
                { @"fließgeschwindigkeit", fließgeschwindigkeit } });
    }

    public static DitaText AW_DruckleitungInunbelüftetemAnschluss()
    {
        return DitaTextLookup
            .GetDitaText("AW_DruckleitungInunbelüftetemAnschluss", null);
    }

    public static DitaText AW_DruckleitungunterhalbRSEgrenze()
    {
        return DitaTextLookup
            .GetDitaText("AW_DruckleitungunterhalbRSEgrenze", null);
    }

    public static DitaText AW_EinzelanschlussleitungLaengeBelueftet(string laengemax, string gesamtlaenge)
    {
        return DitaTextLookup
            .GetDitaText("AW_EinzelanschlussleitungLaengeBelueftet", new Dictionary<string, object>{
                { @"laengemax", laengemax },
                { @"gesamtlaenge", gesamtlaenge } });
    }

    /// <summary>
    /// This variant adds laengemaxbelueftet to the two entries of the method above, giving three
    /// entries; the shared keys laengemax and gesamtlaenge are spelled the same in both maps.
    /// </summary>
    public static DitaText AW_EinzelanschlussleitungLaengeUnbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
    {
        return DitaTextLookup
            .GetDitaText("AW_EinzelanschlussleitungLaengeUnbelueftet", new Dictionary<string, object>{
                { @"laengemax", laengemax },
                { @"gesamtlaenge", gesamtlaenge },
                { @"laengemaxbelueftet", laengemaxbelueftet } });
    }

    public static DitaText AW_FallleitungAnschlussDirekteNebenlüftung()
    {
        return DitaTextLookup
            .GetDitaText("AW_FallleitungAnschlussDirekteNebenlüftung", null);
    }

    /// <summary>
    /// The digits in the key are part of the literal and are not filled in at run time; no argument
    /// map is passed, so any length figures appear only as the stored text gives them.
    /// </summary>
    public static DitaText AW_FallleitungsverzugAusleitungGrößer10m()
    {
        return DitaTextLookup
            .GetDitaText("AW_FallleitungsverzugAusleitungGrößer10m", null);
    }

    /// <summary>
    /// Same pattern as the method above: a fixed key containing digits, with null for the
    /// arguments.
    /// </summary>
    public static DitaText AW_FallleitungsverzugEinleitung10bis22m()
    {
        return DitaTextLookup
            .GetDitaText("AW_FallleitungsverzugEinleitung10bis22m", null);
    }
}
