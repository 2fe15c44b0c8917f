/*
 * Builds message objects from a fixed set of message keys. Each factory method calls
 * DitaTextLookup.GetDitaText with a string literal spelled exactly like the method's own name. It
 * passes null when the message takes no values, or a new dictionary that maps each parameter name
 * to the caller's string. The methods share no state and can be called in any order. Every call
 * builds its own dictionary, so no two calls share one. All values arrive as strings, so any
 * number or unit formatting must happen in the caller before the call.
 */
using Talrovel.Messages.Contracts;
using System.Collections.Generic;

namespace Talrovel.Messages.Services
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The single value is stored under "Rohrreihe" with a capital R, copied from the parameter
        /// name. The default string comparer of Dictionary is ordinal and case-sensitive, so a read
        /// under "rohrreihe" would not find it.
        /// </summary>
        public static DitaText RohrreiheNichtGefunden(string? Rohrreihe)
        {
            // A null argument still produces an entry: object? allows null values, so the key
            // "Rohrreihe" is present with a null value rather than absent.
            return DitaTextLookup.GetDitaText("RohrreiheNichtGefunden", new Dictionary<string, object?> { { "Rohrreihe", Rohrreihe } });
        }

        /// <summary>
        /// With no values to fill in, null is passed in place of an empty dictionary; the lookup
        /// receives no parameter map at all for this key.
        /// </summary>
        public static DitaText RueckflussVerhindererImVorlauf()
        {
            return DitaTextLookup.GetDitaText("RueckflussVerhindererImVorlauf", null);
        }

        /// <summary>
        /// Both parameters are string?, so nothing checks their order at compile time. Calling it
        /// with ("70", "75") yields {"vorlauftemperatur": "70", "rücklauftemperatur": "75"}, and
        /// swapped arguments would silently swap the values.
        /// </summary>
        public static DitaText RuecklaufTemperaturGroesserVorlauftemperatur(string? vorlauftemperatur, string? rücklauftemperatur)
        {
            // The key "rücklauftemperatur" contains ü. Ordinal comparison treats a precomposed ü
            // and a decomposed u plus diaeresis as different keys, so any reader of the map must
            // use the same form.
            return DitaTextLookup.GetDitaText("RuecklaufTemperaturGroesserVorlauftemperatur", new Dictionary<string, object?> { { "vorlauftemperatur", vorlauftemperatur }, { "rücklauftemperatur", rücklauftemperatur } });
        }

        /// <summary>
        /// Parameterless: the message key alone selects the text.
        /// </summary>
        public static DitaText SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein()
        {
            return DitaTextLookup.GetDitaText("SammelanschlussLeitungMitMehrAlsZweiWcsZuKlein", null);
        }

        /// <summary>
        /// The literal keeps "DN50" in upper case, matching the method name exactly.
        /// </summary>
        public static DitaText SammelLeitungMindestensDN50()
        {
            return DitaTextLookup.GetDitaText("SammelLeitungMindestensDN50", null);
        }

        /// <summary>
        /// Like the other parameterless methods, this one allocates nothing but the call itself,
        /// since no dictionary is built.
        /// </summary>
        public static DitaText SchachtNachKanalanschlussErforderlich()
        {
            return DitaTextLookup.GetDitaText("SchachtNachKanalanschlussErforderlich", null);
        }

        /// <summary>
        /// One value, for example "2", stored under "druckstufenNummer" in camel case as the
        /// parameter is written.
        /// </summary>
        public static DitaText Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden(string? druckstufenNummer)
        {
            return DitaTextLookup.GetDitaText("Spueltechnik_SpuelrelevanteVerbraucherEingeplant_SimulationVerwenden", new Dictionary<string, object?> { { "druckstufenNummer", druckstufenNummer } });
        }

        /// <summary>
        /// Slaves come first and master second in both the parameter list and the dictionary. A
        /// call like ("12", "2") maps "AnzahlSlaves" to "12" and "AnzahlMaster" to "2".
        /// </summary>
        public static DitaText Spueltechnik_ZuVieleTeilnehmerFuerCANBus(string? AnzahlSlaves, string? AnzahlMaster)
        {
            return DitaTextLookup.GetDitaText("Spueltechnik_ZuVieleTeilnehmerFuerCANBus", new Dictionary<string, object?> { { "AnzahlSlaves", AnzahlSlaves }, { "AnzahlMaster", AnzahlMaster } });
        }

        /// <summary>
        /// The pair "autoritaetMin" and "autoritaetMax" is also used, with identical spelling, by
        /// ThermostatVentileInAutoritaetsBereich_Success. A caller can fill both messages from the
        /// same two strings.
        /// </summary>
        public static DitaText StrangregulierVentileInAutoritaetsBereich_Success(string? autoritaetMin, string? autoritaetMax)
        {
            return DitaTextLookup.GetDitaText("StrangregulierVentileInAutoritaetsBereich_Success", new Dictionary<string, object?> { { "autoritaetMin", autoritaetMin }, { "autoritaetMax", autoritaetMax } });
        }

        /// <summary>
        /// No values; the result depends only on the key
        /// "StrangSymboleGeschosshoeheUeberschritten".
        /// </summary>
        public static DitaText StrangSymboleGeschosshoeheUeberschritten()
        {
            return DitaTextLookup.GetDitaText("StrangSymboleGeschosshoeheUeberschritten", null);
        }

        /// <summary>
        /// Parameterless, with null passed as the parameter map.
        /// </summary>
        public static DitaText StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig()
        {
            return DitaTextLookup.GetDitaText("StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig", null);
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText SucheAdapterkombinationTimeout()
        {
            return DitaTextLookup.GetDitaText("SucheAdapterkombinationTimeout", null);
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText TeilstreckeBestehtNurAusGeneriertenBauteilen()
        {
            return DitaTextLookup.GetDitaText("TeilstreckeBestehtNurAusGeneriertenBauteilen", null);
        }

        /// <summary>
        /// The key "PropertyName" starts with a capital letter, unlike most camel-case keys here,
        /// because it copies the parameter name as written.
        /// </summary>
        public static DitaText TeilstreckenBeschriftungsAttributNichtBerechenbar(string? PropertyName)
        {
            return DitaTextLookup.GetDitaText("TeilstreckenBeschriftungsAttributNichtBerechenbar", new Dictionary<string, object?> { { "PropertyName", PropertyName } });
        }

        /// <summary>
        /// "produktfolge" is passed through as given; the factory does not split or join it.
        /// </summary>
        public static DitaText TeilstreckeProduktNichtVerfuegbar(string? produktfolge)
        {
            return DitaTextLookup.GetDitaText("TeilstreckeProduktNichtVerfuegbar", new Dictionary<string, object?> { { "produktfolge", produktfolge } });
        }

        /// <summary>
        /// One value under "Teilstrecke", capitalised like the parameter.
        /// </summary>
        public static DitaText TeilstreckeVonFliesswegLaesstSichNichtDimensionieren(string? Teilstrecke)
        {
            return DitaTextLookup.GetDitaText("TeilstreckeVonFliesswegLaesstSichNichtDimensionieren", new Dictionary<string, object?> { { "Teilstrecke", Teilstrecke } });
        }

        /// <summary>
        /// Two values, in the order name then vorname. ("Muster", "Anna") becomes {"name":
        /// "Muster", "vorname": "Anna"}.
        /// </summary>
        public static DitaText Test_Message(string? name, string? vorname)
        {
            return DitaTextLookup.GetDitaText("Test_Message", new Dictionary<string, object?> { { "name", name }, { "vorname", vorname } });
        }

        /// <summary>
        /// One value under "TgaNummer".
        /// </summary>
        public static DitaText TgaNummerNichtEindeutig(string? TgaNummer)
        {
            return DitaTextLookup.GetDitaText("TgaNummerNichtEindeutig", new Dictionary<string, object?> { { "TgaNummer", TgaNummer } });
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText ThermostationDruckverlustUeberschritten()
        {
            return DitaTextLookup.GetDitaText("ThermostationDruckverlustUeberschritten", null);
        }

        /// <summary>
        /// "pwhtemperatur" here is all lower case. TweVorlaufTemperaturKleinerAlsPwhEntnahme uses
        /// "PwhTemperatur", which is a different key under case-sensitive comparison.
        /// </summary>
        public static DitaText ThermostationEintrittsTemperaturGroesserAustritt(string? eintrittstemperatur, string? pwhtemperatur)
        {
            return DitaTextLookup.GetDitaText("ThermostationEintrittsTemperaturGroesserAustritt", new Dictionary<string, object?> { { "eintrittstemperatur", eintrittstemperatur }, { "pwhtemperatur", pwhtemperatur } });
        }

        /// <summary>
        /// One value under "leistung"; any unit must already be part of the string.
        /// </summary>
        public static DitaText ThermostationLeistungUeberschritten(string? leistung)
        {
            return DitaTextLookup.GetDitaText("ThermostationLeistungUeberschritten", new Dictionary<string, object?> { { "leistung", leistung } });
        }

        /// <summary>
        /// One value under "bauteil"; TweMitHeizungsAnbindungOhneLeistung uses the same key.
        /// </summary>
        public static DitaText ThermostationOhneSpitzendurchfluss(string? bauteil)
        {
            return DitaTextLookup.GetDitaText("ThermostationOhneSpitzendurchfluss", new Dictionary<string, object?> { { "bauteil", bauteil } });
        }

        /// <summary>
        /// Two flow values, with the peak first and the withdrawal limit second, both as
        /// preformatted strings.
        /// </summary>
        public static DitaText ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(string? spitzenvolumenstrom, string? entnahmevolumenstrom)
        {
            return DitaTextLookup.GetDitaText("ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom", new Dictionary<string, object?> { { "spitzenvolumenstrom", spitzenvolumenstrom }, { "entnahmevolumenstrom", entnahmevolumenstrom } });
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText ThermostationUnzulaessigesFluid()
        {
            return DitaTextLookup.GetDitaText("ThermostationUnzulaessigesFluid", null);
        }

        /// <summary>
        /// "vorlauftemperatur" is spelled as in RuecklaufTemperaturGroesserVorlauftemperatur, and
        /// "pwhtemperatur" as in ThermostationEintrittsTemperaturGroesserAustritt.
        /// </summary>
        public static DitaText ThermostationVorlaufKleinerPwhTemperatur(string? vorlauftemperatur, string? pwhtemperatur)
        {
            return DitaTextLookup.GetDitaText("ThermostationVorlaufKleinerPwhTemperatur", new Dictionary<string, object?> { { "vorlauftemperatur", vorlauftemperatur }, { "pwhtemperatur", pwhtemperatur } });
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText ThermostationZirkulationNichtAngeschlossen()
        {
            return DitaTextLookup.GetDitaText("ThermostationZirkulationNichtAngeschlossen", null);
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke()
        {
            return DitaTextLookup.GetDitaText("ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke", null);
        }

        /// <summary>
        /// Same two keys as StrangregulierVentileInAutoritaetsBereich_Success; only the message key
        /// differs.
        /// </summary>
        public static DitaText ThermostatVentileInAutoritaetsBereich_Success(string? autoritaetMin, string? autoritaetMax)
        {
            return DitaTextLookup.GetDitaText("ThermostatVentileInAutoritaetsBereich_Success", new Dictionary<string, object?> { { "autoritaetMin", autoritaetMin }, { "autoritaetMax", autoritaetMax } });
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText ThermotrennerBlockNichtVollstaendig()
        {
            return DitaTextLookup.GetDitaText("ThermotrennerBlockNichtVollstaendig", null);
        }

        /// <summary>
        /// The underscore in "verbraucher_Description" is kept in the dictionary key exactly as in
        /// the parameter name.
        /// </summary>
        public static DitaText ThermotrennerEinbauEmpfehlung(string? verbraucher_Description)
        {
            return DitaTextLookup.GetDitaText("ThermotrennerEinbauEmpfehlung", new Dictionary<string, object?> { { "verbraucher_Description", verbraucher_Description } });
        }

        /// <summary>
        /// One value under "Faktor" with a capital F. A string like "80" is passed on unchanged; no
        /// comparison with 100 happens here.
        /// </summary>
        public static DitaText TrinkwasserFaktorGleichzeitigkeitKleiner100(string? Faktor)
        {
            return DitaTextLookup.GetDitaText("TrinkwasserFaktorGleichzeitigkeitKleiner100", new Dictionary<string, object?> { { "Faktor", Faktor } });
        }

        public static DitaText TweMitHeizungsAnbindungOhneLeistung(string? bauteil)
        {
            return DitaTextLookup.GetDitaText("TweMitHeizungsAnbindungOhneLeistung", new Dictionary<string, object?> { { "bauteil", bauteil } });
        }

        /// <summary>
        /// Pascal-case keys: ("55", "60") yields {"VorlaufTemperatur": "55", "PwhTemperatur":
        /// "60"}. These do not match the lower-case "vorlauftemperatur" or "pwhtemperatur" keys
        /// used by the Thermostation methods.
        /// </summary>
        public static DitaText TweVorlaufTemperaturKleinerAlsPwhEntnahme(string? VorlaufTemperatur, string? PwhTemperatur)
        {
            return DitaTextLookup.GetDitaText("TweVorlaufTemperaturKleinerAlsPwhEntnahme", new Dictionary<string, object?> { { "VorlaufTemperatur", VorlaufTemperatur }, { "PwhTemperatur", PwhTemperatur } });
        }

        /// <summary>
        /// Uses "bauteilName", not the "bauteil" key of the Thermostation and Twe methods.
        /// </summary>
        public static DitaText TW_AbsperrungVorMag(string? bauteilName)
        {
            return DitaTextLookup.GetDitaText("TW_AbsperrungVorMag", new Dictionary<string, object?> { { "bauteilName", bauteilName } });
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText TW_AbsperrungVorNachTrennstation()
        {
            return DitaTextLookup.GetDitaText("TW_AbsperrungVorNachTrennstation", null);
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText TW_AlleRingeTurbulentDurchstroemt()
        {
            return DitaTextLookup.GetDitaText("TW_AlleRingeTurbulentDurchstroemt", null);
        }

        /// <summary>
        /// Three values, in the order output pressure, range minimum, range maximum. ("4.5", "1.5",
        /// "6") maps to "ausgangsdruck", "einstellbereichMin" and "einstellbereichMax"
        /// respectively.
        /// </summary>
        public static DitaText TW_DruckmindererHinterdruck(string? ausgangsdruck, string? einstellbereichMin, string? einstellbereichMax)
        {
            return DitaTextLookup.GetDitaText("TW_DruckmindererHinterdruck", new Dictionary<string, object?> { { "ausgangsdruck", ausgangsdruck }, { "einstellbereichMin", einstellbereichMin }, { "einstellbereichMax", einstellbereichMax } });
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText TW_EnthaerterOhneWasserhaerte()
        {
            return DitaTextLookup.GetDitaText("TW_EnthaerterOhneWasserhaerte", null);
        }

        /// <summary>
        /// One value under "teilstreckenNennweite".
        /// </summary>
        public static DitaText TW_EtagenverteilerFalschEingebaut(string? teilstreckenNennweite)
        {
            return DitaTextLookup.GetDitaText("TW_EtagenverteilerFalschEingebaut", new Dictionary<string, object?> { { "teilstreckenNennweite", teilstreckenNennweite } });
        }

        /// <summary>
        /// Both keys contain ö and carry "InLtrProMin" in their names. The delivery rate comes
        /// first and the flow limit second.
        /// </summary>
        public static DitaText TW_Fk5_2ZulaeufeAnschliessen(string? förderstromInLtrProMin, string? durchflussMengenBegrenzungInLtrProMin)
        {
            return DitaTextLookup.GetDitaText("TW_Fk5_2ZulaeufeAnschliessen", new Dictionary<string, object?> { { "förderstromInLtrProMin", förderstromInLtrProMin }, { "durchflussMengenBegrenzungInLtrProMin", durchflussMengenBegrenzungInLtrProMin } });
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText TW_InlinerTsInMehrAls1Kreis()
        {
            return DitaTextLookup.GetDitaText("TW_InlinerTsInMehrAls1Kreis", null);
        }

        /// <summary>
        /// One value under "leistungInkW"; the factory adds no unit of its own.
        /// </summary>
        public static DitaText TW_KaelteErzeugerZuKlein(string? leistungInkW)
        {
            return DitaTextLookup.GetDitaText("TW_KaelteErzeugerZuKlein", new Dictionary<string, object?> { { "leistungInkW", leistungInkW } });
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText TW_KeineVerbindungZuPwcKuehler()
        {
            return DitaTextLookup.GetDitaText("TW_KeineVerbindungZuPwcKuehler", null);
        }

        /// <summary>
        /// Keys "wasserhärteMax" and "wasserhärteDifferenz" contain ä and must be matched with the
        /// same character form.
        /// </summary>
        public static DitaText TW_MaximalZulässigeEnthärtung(string? wasserhärteMax, string? wasserhärteDifferenz)
        {
            return DitaTextLookup.GetDitaText("TW_MaximalZulässigeEnthärtung", new Dictionary<string, object?> { { "wasserhärteMax", wasserhärteMax }, { "wasserhärteDifferenz", wasserhärteDifferenz } });
        }

        /// <summary>
        /// Each Vorhanden and NichtVorhanden pair below takes one parameter stored under the same
        /// key, so a caller that picks one of the two can pass the same value either way.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweNichtVorhanden(string? trinkwassererwärmer)
        {
            return DitaTextLookup.GetDitaText("TW_PwcProbenahmestelleEintrittTweNichtVorhanden", new Dictionary<string, object?> { { "trinkwassererwärmer", trinkwassererwärmer } });
        }

        /// <summary>
        /// Same "trinkwassererwärmer" key as the NichtVorhanden variant just above.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweVorhanden(string? trinkwassererwärmer)
        {
            return DitaTextLookup.GetDitaText("TW_PwcProbenahmestelleEintrittTweVorhanden", new Dictionary<string, object?> { { "trinkwassererwärmer", trinkwassererwärmer } });
        }

        /// <summary>
        /// Paired with the Vorhanden variant below under the key "druckerhöhungsanlage". The key is
        /// also reused by the two Vor variants further down.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden(string? druckerhöhungsanlage)
        {
            return DitaTextLookup.GetDitaText("TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden", new Dictionary<string, object?> { { "druckerhöhungsanlage", druckerhöhungsanlage } });
        }

        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden(string? druckerhöhungsanlage)
        {
            return DitaTextLookup.GetDitaText("TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden", new Dictionary<string, object?> { { "druckerhöhungsanlage", druckerhöhungsanlage } });
        }

        /// <summary>
        /// Paired with the Vorhanden variant below under "wasserenthärtungsanlage"; the Vor
        /// variants use the same key too.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden(string? wasserenthärtungsanlage)
        {
            return DitaTextLookup.GetDitaText("TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden", new Dictionary<string, object?> { { "wasserenthärtungsanlage", wasserenthärtungsanlage } });
        }

        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden(string? wasserenthärtungsanlage)
        {
            return DitaTextLookup.GetDitaText("TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden", new Dictionary<string, object?> { { "wasserenthärtungsanlage", wasserenthärtungsanlage } });
        }

        /// <summary>
        /// The method name and message key are spelled with ä, but the dictionary key is
        /// "wasserzaehler" with ae, because the key follows the parameter name and not the method
        /// name.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden(string? wasserzaehler)
        {
            return DitaTextLookup.GetDitaText("TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden", new Dictionary<string, object?> { { "wasserzaehler", wasserzaehler } });
        }

        /// <summary>
        /// Same "wasserzaehler" key as the NichtVorhanden variant.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerVorhanden(string? wasserzaehler)
        {
            return DitaTextLookup.GetDitaText("TW_PwcProbenahmestelleNachWasserzählerVorhanden", new Dictionary<string, object?> { { "wasserzaehler", wasserzaehler } });
        }

        /// <summary>
        /// Vor variant of the Nach methods above; same key "druckerhöhungsanlage".
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden(string? druckerhöhungsanlage)
        {
            return DitaTextLookup.GetDitaText("TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden", new Dictionary<string, object?> { { "druckerhöhungsanlage", druckerhöhungsanlage } });
        }

        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden(string? druckerhöhungsanlage)
        {
            return DitaTextLookup.GetDitaText("TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden", new Dictionary<string, object?> { { "druckerhöhungsanlage", druckerhöhungsanlage } });
        }

        /// <summary>
        /// Vor variant; same key "wasserenthärtungsanlage" as the Nach pair.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden(string? wasserenthärtungsanlage)
        {
            return DitaTextLookup.GetDitaText("TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden", new Dictionary<string, object?> { { "wasserenthärtungsanlage", wasserenthärtungsanlage } });
        }

        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden(string? wasserenthärtungsanlage)
        {
            return DitaTextLookup.GetDitaText("TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden", new Dictionary<string, object?> { { "wasserenthärtungsanlage", wasserenthärtungsanlage } });
        }

        /// <summary>
        /// "teilstreckennummer" is the single key of four Pwhc methods here, both the Anbindung
        /// pair and the UngünstigsterZirkukreis pair.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden(string? teilstreckennummer)
        {
            return DitaTextLookup.GetDitaText("TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden", new Dictionary<string, object?> { { "teilstreckennummer", teilstreckennummer } });
        }

        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden(string? teilstreckennummer)
        {
            return DitaTextLookup.GetDitaText("TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden", new Dictionary<string, object?> { { "teilstreckennummer", teilstreckennummer } });
        }

        /// <summary>
        /// Same key as the Anbindung pair; only the message key differs.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden(string? teilstreckennummer)
        {
            return DitaTextLookup.GetDitaText("TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden", new Dictionary<string, object?> { { "teilstreckennummer", teilstreckennummer } });
        }

        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden(string? teilstreckennummer)
        {
            return DitaTextLookup.GetDitaText("TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden", new Dictionary<string, object?> { { "teilstreckennummer", teilstreckennummer } });
        }

        /// <summary>
        /// One value under "pumpe", shared with the Vorhanden variant below.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden(string? pumpe)
        {
            return DitaTextLookup.GetDitaText("TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden", new Dictionary<string, object?> { { "pumpe", pumpe } });
        }

        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden(string? pumpe)
        {
            return DitaTextLookup.GetDitaText("TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden", new Dictionary<string, object?> { { "pumpe", pumpe } });
        }

        /// <summary>
        /// Pwh variant using the "trinkwassererwärmer" key, like the Pwc Eintritt pair above.
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweNichtVorhanden(string? trinkwassererwärmer)
        {
            return DitaTextLookup.GetDitaText("TW_PwhProbenahmestelleAustrittTweNichtVorhanden", new Dictionary<string, object?> { { "trinkwassererwärmer", trinkwassererwärmer } });
        }

        public static DitaText TW_PwhProbenahmestelleAustrittTweVorhanden(string? trinkwassererwärmer)
        {
            return DitaTextLookup.GetDitaText("TW_PwhProbenahmestelleAustrittTweVorhanden", new Dictionary<string, object?> { { "trinkwassererwärmer", trinkwassererwärmer } });
        }

        /// <summary>
        /// Required flow first and reached share second. The share is passed as a string such as
        /// "0.8" or "80 %", whichever the caller formats.
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemt(string? erforderlicherVolumenstrom, string? erreichterAnteil)
        {
            return DitaTextLookup.GetDitaText("TW_RingNichtTurbulentDurchstroemt", new Dictionary<string, object?> { { "erforderlicherVolumenstrom", erforderlicherVolumenstrom }, { "erreichterAnteil", erreichterAnteil } });
        }

        /// <summary>
        /// Takes only "erforderlicherVolumenstrom", under the same key as
        /// TW_RingNichtTurbulentDurchstroemt but without "erreichterAnteil".
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(string? erforderlicherVolumenstrom)
        {
            return DitaTextLookup.GetDitaText("TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung", new Dictionary<string, object?> { { "erforderlicherVolumenstrom", erforderlicherVolumenstrom } });
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText TW_RohrTrennerAbsperrungFehlt()
        {
            return DitaTextLookup.GetDitaText("TW_RohrTrennerAbsperrungFehlt", null);
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText TW_SchmutzfaengerVorTrennstation()
        {
            return DitaTextLookup.GetDitaText("TW_SchmutzfaengerVorTrennstation", null);
        }

        /// <summary>
        /// Shares the key "zirkulationsAnlage" with the _thermisch variant below. The message key
        /// literal matches the method name, including its spelling.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_statisch(string? zirkulationsAnlage)
        {
            return DitaTextLookup.GetDitaText("TW_Simualtionspflicht_statisch", new Dictionary<string, object?> { { "zirkulationsAnlage", zirkulationsAnlage } });
        }

        /// <summary>
        /// Same parameter and key as the _statisch variant; only the suffix of the message key
        /// differs.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_thermisch(string? zirkulationsAnlage)
        {
            return DitaTextLookup.GetDitaText("TW_Simualtionspflicht_thermisch", new Dictionary<string, object?> { { "zirkulationsAnlage", zirkulationsAnlage } });
        }

        /// <summary>
        /// Three kv values, in the order target, minimum, maximum; ("2.1", "0.5", "1.8") maps to
        /// "kvSoll", "kvMin" and "kvMax".
        /// </summary>
        public static DitaText TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(string? kvSoll, string? kvMin, string? kvMax)
        {
            return DitaTextLookup.GetDitaText("TW_StatischesRegulierVentilKonnteNichtEingestelltWerden", new Dictionary<string, object?> { { "kvSoll", kvSoll }, { "kvMin", kvMin }, { "kvMax", kvMax } });
        }

        /// <summary>
        /// Keys "förderstrom" and "maxFörderstrom". The first is also the only key of
        /// TW_TrennstationZweiterZulaufWirdBenoetigt.
        /// </summary>
        public static DitaText TW_TrennstationFoerderstromZuGross(string? förderstrom, string? maxFörderstrom)
        {
            return DitaTextLookup.GetDitaText("TW_TrennstationFoerderstromZuGross", new Dictionary<string, object?> { { "förderstrom", förderstrom }, { "maxFörderstrom", maxFörderstrom } });
        }

        /// <summary>
        /// Parameterless.
        /// </summary>
        public static DitaText TW_TrennstationMagFehlt()
        {
            return DitaTextLookup.GetDitaText("TW_TrennstationMagFehlt", null);
        }

        /// <summary>
        /// One value under "förderstrom", spelled as in TW_TrennstationFoerderstromZuGross.
        /// </summary>
        public static DitaText TW_TrennstationZweiterZulaufWirdBenoetigt(string? förderstrom)
        {
            return DitaTextLookup.GetDitaText("TW_TrennstationZweiterZulaufWirdBenoetigt", new Dictionary<string, object?> { { "förderstrom", förderstrom } });
        }

        /// <summary>
        /// Current hardness first and target hardness second, both as strings under keys containing
        /// ä.
        /// </summary>
        public static DitaText TW_UeberfluessigerEnthaerter(string? aktuelleWasserhärte, string? zielWasserhärte)
        {
            return DitaTextLookup.GetDitaText("TW_UeberfluessigerEnthaerter", new Dictionary<string, object?> { { "aktuelleWasserhärte", aktuelleWasserhärte }, { "zielWasserhärte", zielWasserhärte } });
        }

        /// <summary>
        /// The id arrives as a string, so a numeric id must be converted by the caller before the
        /// call.
        /// </summary>
        public static DitaText TW_unbekannteNutzungsart(string? nutzungsartId)
        {
            return DitaTextLookup.GetDitaText("TW_unbekannteNutzungsart", new Dictionary<string, object?> { { "nutzungsartId", nutzungsartId } });
        }

        /// <summary>
        /// Same pattern as TW_unbekannteNutzungsart, with the key "nutzungseinheitId".
        /// </summary>
        public static DitaText TW_unbekannteNutzungseinheit(string? nutzungseinheitId)
        {
            return DitaTextLookup.GetDitaText("TW_unbekannteNutzungseinheit", new Dictionary<string, object?> { { "nutzungseinheitId", nutzungseinheitId } });
        }

        /// <summary>
        /// Two valve names, stored under "regulierventil1" and "regulierventil2" in the order they
        /// are passed.
        /// </summary>
        public static DitaText TW_UnerlaubteMischungVonAutoRegulierventilen(string? regulierventil1, string? regulierventil2)
        {
            return DitaTextLookup.GetDitaText("TW_UnerlaubteMischungVonAutoRegulierventilen", new Dictionary<string, object?> { { "regulierventil1", regulierventil1 }, { "regulierventil2", regulierventil2 } });
        }
    }
}
