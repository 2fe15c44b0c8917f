/*
 * Builds DitaText message objects through static factory methods, one per message, each handing
 * DitaTextLookup.GetDitaText a string key identical to the method's own name. Methods that take
 * arguments first copy them into a fresh Dictionary<string, object> whose keys spell the parameter
 * names, so the lookup receives named values rather than positional ones. Methods without
 * arguments pass null instead of a dictionary. No state is kept between calls, so the methods can
 * be called in any order.
 */
using Talrovel.Messages.Contracts;
using System.Collections.Generic;

namespace Talrovel.Messages.Services
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The lookup key and the parameter keys are plain string literals, so renaming this method
        /// or its parameter in C# does not change them. The literal text, not the C# name, is what
        /// reaches GetDitaText. The percentage arrives already formatted as a string, so the caller
        /// decides any rounding or percent sign.
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerAnteilBedarf(string anteilInProzent)
        {
            // A new dictionary is created on every call, so one returned message never shares its
            // parameter map with another. The value type is object, but every signature here
            // accepts only strings. Keys use the default string comparer, which is ordinal and
            // case-sensitive, so "anteilInProzent" and "AnteilInProzent" would count as two
            // different names.
            var parameters = new Dictionary<string, object>
            {
                { "anteilInProzent", anteilInProzent },
            };

            // KaelteQAbgabeKaelteErzeugerAnteilBedarf further down reuses the same
            // "anteilInProzent" key, so both messages take an identically named value under
            // different lookup keys.
            return DitaTextLookup.GetDitaText("HZ_QAbgabeWaermeErzeugerAnteilBedarf", parameters);
        }

        public static DitaText HZ_QAbgabeWaermeErzeugerNichtAngegeben()
        {
            // Passes null rather than an empty dictionary. How a null parameter map is treated is
            // decided inside GetDitaText, and every parameterless method in this class relies on
            // that same handling.
            return DitaTextLookup.GetDitaText("HZ_QAbgabeWaermeErzeugerNichtAngegeben", null);
        }

        /// <summary>
        /// Both arguments are strings, so swapping them at a call site compiles without warning.
        /// For example, ("12", "15") maps erzeugerLeistungInkW to "12" and verbraucherLeistungInkW
        /// to "15"; passing them in reverse order silently exchanges the two values.
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            // A null argument is stored as a null value. Dictionary accepts null values and throws
            // only on null keys, and every key here is a non-null literal.
            var parameters = new Dictionary<string, object>
            {
                { "erzeugerLeistungInkW", erzeugerLeistungInkW },
                { "verbraucherLeistungInkW", verbraucherLeistungInkW },
            };

            // KaelteQAbgabeKaelteErzeugerZuKlein uses the same two parameter names under a
            // separate lookup key.
            return DitaTextLookup.GetDitaText("HZ_QAbgabeWaermeErzeugerZuKlein", parameters);
        }

        public static DitaText HZ_RegulierVentilNichtEinstellbar(string bauteilName)
        {
            // "bauteilName" is also the key in HZ_RegulierVentilXpBandError and
            // HZ_VerbraucherNichtVollständigAngeschlossen. Other methods in this class use
            // "bauteil" or "Bauteil", and because the dictionary compares keys ordinally these are
            // three distinct keys.
            var parameters = new Dictionary<string, object>
            {
                { "bauteilName", bauteilName },
            };

            return DitaTextLookup.GetDitaText("HZ_RegulierVentilNichtEinstellbar", parameters);
        }

        /// <summary>
        /// regelDifferenz is passed as text, so the caller fixes its units and number format before
        /// calling.
        /// </summary>
        public static DitaText HZ_RegulierVentilXpBandError(string bauteilName, string regelDifferenz)
        {
            // The order in which the two entries are inserted does not affect which value a name
            // retrieves; values are found by key, not by position.
            var parameters = new Dictionary<string, object>
            {
                { "bauteilName", bauteilName },
                { "regelDifferenz", regelDifferenz },
            };

            return DitaTextLookup.GetDitaText("HZ_RegulierVentilXpBandError", parameters);
        }

        public static DitaText HZ_RohrstueckZwischenStopfenUndVerteiler()
        {
            // The key literal is not checked against any list here, so a misspelled literal still
            // compiles and is only passed on to GetDitaText as written.
            return DitaTextLookup.GetDitaText("HZ_RohrstueckZwischenStopfenUndVerteiler", null);
        }

        /// <summary>
        /// HZ_TeilstreckenMassenstromNichtGesetzt and HZ_TeilstreckeOhneMassenstrom are separate
        /// keys despite their similar names, so choosing one method over the other selects a
        /// different lookup entry.
        /// </summary>
        public static DitaText HZ_TeilstreckenMassenstromNichtGesetzt()
        {
            return DitaTextLookup.GetDitaText("HZ_TeilstreckenMassenstromNichtGesetzt", null);
        }

        public static DitaText HZ_TeilstreckeOhneMassenstrom()
        {
            return DitaTextLookup.GetDitaText("HZ_TeilstreckeOhneMassenstrom", null);
        }

        /// <summary>
        /// The two manufacturer strings come in the order ventilhersteller, then reglerhersteller.
        /// Since both are strings, the argument order at the call site is the only thing keeping
        /// them apart.
        /// </summary>
        public static DitaText HZ_ThermostatkopfPasstNichtZumVentil(string ventilhersteller, string reglerhersteller)
        {
            var parameters = new Dictionary<string, object>
            {
                { "ventilhersteller", ventilhersteller },
                { "reglerhersteller", reglerhersteller },
            };

            return DitaTextLookup.GetDitaText("HZ_ThermostatkopfPasstNichtZumVentil", parameters);
        }

        public static DitaText HZ_UngueltigeLeitungsfuehrung()
        {
            return DitaTextLookup.GetDitaText("HZ_UngueltigeLeitungsfuehrung", null);
        }

        public static DitaText HZ_UngueltigerKvWert(string kvWert)
        {
            // kvWert is a string, not a number, so it is inserted exactly as the caller formatted
            // it. KeinStatischesRegulierventilVorhanden uses the same "kvWert" key.
            var parameters = new Dictionary<string, object>
            {
                { "kvWert", kvWert },
            };

            return DitaTextLookup.GetDitaText("HZ_UngueltigerKvWert", parameters);
        }

        public static DitaText HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten()
        {
            return DitaTextLookup.GetDitaText("HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten", null);
        }

        /// <summary>
        /// The method name and its lookup key both contain the letter ä. The key literal must stay
        /// character-for-character identical for the same entry to be requested.
        /// </summary>
        public static DitaText HZ_VerbraucherNichtVollständigAngeschlossen(string bauteilName)
        {
            var parameters = new Dictionary<string, object>
            {
                { "bauteilName", bauteilName },
            };

            return DitaTextLookup.GetDitaText("HZ_VerbraucherNichtVollständigAngeschlossen", parameters);
        }

        /// <summary>
        /// Uses the lowercase key "bauteil", like InlinerBauteilUngueltig and
        /// KeinBauteilInSymbolbibliothek. KeineKennlinieFuerThermischesVentil and
        /// KennlinieKonnteNichtErzeugtWerden use "Bauteil" instead.
        /// </summary>
        public static DitaText HZ_VerbraucherOhneLeistung(string bauteil)
        {
            var parameters = new Dictionary<string, object>
            {
                { "bauteil", bauteil },
            };

            return DitaTextLookup.GetDitaText("HZ_VerbraucherOhneLeistung", parameters);
        }

        public static DitaText HZ_WT_PrimaerGroesserSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            // Both keys contain ä. The default string comparer compares UTF-16 code units
            // ordinally, so a key written in a different Unicode normalization form would not
            // equal this one even if it looked the same.
            var parameters = new Dictionary<string, object>
            {
                { "primäreVorlaufTemperatur", primäreVorlaufTemperatur },
                { "sekundäreVorlaufTemperatur", sekundäreVorlaufTemperatur },
            };

            return DitaTextLookup.GetDitaText("HZ_WT_PrimaerGroesserSekundaerTemperatur", parameters);
        }

        /// <summary>
        /// This key has no HZ_ or Kaelte prefix. The prefix is part of the key only where it is
        /// part of the method name.
        /// </summary>
        public static DitaText InDemZirkulationskreisWurdeKeinePumpeGefunden()
        {
            return DitaTextLookup.GetDitaText("InDemZirkulationskreisWurdeKeinePumpeGefunden", null);
        }

        public static DitaText InlinerBauteilUngueltig(string bauteil)
        {
            // Same lowercase "bauteil" key as HZ_VerbraucherOhneLeistung, so both messages expect
            // the value under one shared name.
            var parameters = new Dictionary<string, object>
            {
                { "bauteil", bauteil },
            };

            return DitaTextLookup.GetDitaText("InlinerBauteilUngueltig", parameters);
        }

        /// <summary>
        /// This method and the three that follow take no arguments and differ only in their key
        /// literals, each passing null as the parameter map.
        /// </summary>
        public static DitaText InlinerFussbauteilFehlt()
        {
            return DitaTextLookup.GetDitaText("InlinerFussbauteilFehlt", null);
        }

        public static DitaText InlinerInnenRohrGedaemmt()
        {
            return DitaTextLookup.GetDitaText("InlinerInnenRohrGedaemmt", null);
        }

        public static DitaText InlinerInnenRohrVorGedaemmt()
        {
            return DitaTextLookup.GetDitaText("InlinerInnenRohrVorGedaemmt", null);
        }

        public static DitaText InlinerKopfbauteilFehlt()
        {
            return DitaTextLookup.GetDitaText("InlinerKopfbauteilFehlt", null);
        }

        /// <summary>
        /// The lengths are taken as innenrohrlaenge first and aussenrohrlaenge second. They are
        /// forwarded unchanged, and nothing here compares them.
        /// </summary>
        public static DitaText InlinerLaengeUngueltig(string innenrohrlaenge, string aussenrohrlaenge)
        {
            var parameters = new Dictionary<string, object>
            {
                { "innenrohrlaenge", innenrohrlaenge },
                { "aussenrohrlaenge", aussenrohrlaenge },
            };

            return DitaTextLookup.GetDitaText("InlinerLaengeUngueltig", parameters);
        }

        /// <summary>
        /// rohr1 and rohr2 are only forwarded; this method does not compare them itself.
        /// </summary>
        public static DitaText InlinerRohreMuessenGleichSein(string rohr1, string rohr2)
        {
            var parameters = new Dictionary<string, object>
            {
                { "rohr1", rohr1 },
                { "rohr2", rohr2 },
            };

            return DitaTextLookup.GetDitaText("InlinerRohreMuessenGleichSein", parameters);
        }

        /// <summary>
        /// The keys "Symbol" and "Ursache" begin with uppercase letters, mirroring the C# parameter
        /// names. "Ursache" also appears in KeinePassendeArmaturInNennweiteGefunden and
        /// KeineRohrfolgeHinterlegt.
        /// </summary>
        public static DitaText Internal_BauteilFuerSymbolKannNichtErstelltWerden(string Symbol, string Ursache)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Symbol", Symbol },
                { "Ursache", Ursache },
            };

            return DitaTextLookup.GetDitaText("Internal_BauteilFuerSymbolKannNichtErstelltWerden", parameters);
        }

        /// <summary>
        /// Even this long key follows the rule that the literal equals the method name exactly.
        /// </summary>
        public static DitaText Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit()
        {
            return DitaTextLookup.GetDitaText("Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit", null);
        }

        /// <summary>
        /// Knoten and Netzwerk arrive as strings, so callers pass already-rendered text rather than
        /// the objects themselves.
        /// </summary>
        public static DitaText Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk(string Knoten, string Netzwerk)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Knoten", Knoten },
                { "Netzwerk", Netzwerk },
            };

            return DitaTextLookup.GetDitaText("Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk", parameters);
        }

        public static DitaText InvalidRoomConfiguration()
        {
            return DitaTextLookup.GetDitaText("InvalidRoomConfiguration", null);
        }

        /// <summary>
        /// This method and JederFliesswegMussGenauEinStartbauteilEnthalten below are two distinct
        /// parameterless keys.
        /// </summary>
        public static DitaText JederFliesswegMussGenauEinEndbauteilEnthalten()
        {
            return DitaTextLookup.GetDitaText("JederFliesswegMussGenauEinEndbauteilEnthalten", null);
        }

        public static DitaText JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            return DitaTextLookup.GetDitaText("JederFliesswegMussGenauEinStartbauteilEnthalten", null);
        }

        public static DitaText KaelteFliesswegEnthaeltKeinenKaelteerzeuger()
        {
            return DitaTextLookup.GetDitaText("KaelteFliesswegEnthaeltKeinenKaelteerzeuger", null);
        }

        /// <summary>
        /// The count arrives as text, for example "3" rather than 3, so its formatting is the
        /// caller's choice.
        /// </summary>
        public static DitaText KaelteFliesswegEnthaeltZuVieleKaelteerzeuger(string Anzahl)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Anzahl", Anzahl },
            };

            return DitaTextLookup.GetDitaText("KaelteFliesswegEnthaeltZuVieleKaelteerzeuger", parameters);
        }

        /// <summary>
        /// mischerTemperatur is inserted first and vorlaufTemperatur second. Both are strings, so
        /// reversed arguments would still compile.
        /// </summary>
        public static DitaText KaelteMischerVorlaufTemperaturZuKlein(string mischerTemperatur, string vorlaufTemperatur)
        {
            var parameters = new Dictionary<string, object>
            {
                { "mischerTemperatur", mischerTemperatur },
                { "vorlaufTemperatur", vorlaufTemperatur },
            };

            return DitaTextLookup.GetDitaText("KaelteMischerVorlaufTemperaturZuKlein", parameters);
        }

        public static DitaText KaelteQAbgabeKaelteErzeugerAnteilBedarf(string anteilInProzent)
        {
            var parameters = new Dictionary<string, object>
            {
                { "anteilInProzent", anteilInProzent },
            };

            return DitaTextLookup.GetDitaText("KaelteQAbgabeKaelteErzeugerAnteilBedarf", parameters);
        }

        public static DitaText KaelteQAbgabeKaelteErzeugerNichtAngegeben()
        {
            return DitaTextLookup.GetDitaText("KaelteQAbgabeKaelteErzeugerNichtAngegeben", null);
        }

        /// <summary>
        /// Uses the same two parameter names as HZ_QAbgabeWaermeErzeugerZuKlein but a different
        /// lookup key, so one call shape selects two different entries.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            var parameters = new Dictionary<string, object>
            {
                { "erzeugerLeistungInkW", erzeugerLeistungInkW },
                { "verbraucherLeistungInkW", verbraucherLeistungInkW },
            };

            return DitaTextLookup.GetDitaText("KaelteQAbgabeKaelteErzeugerZuKlein", parameters);
        }

        /// <summary>
        /// The parameters come vorlauftemperatur first, then rücklauftemperatur. The second key
        /// spells ü, while the lookup key spells "Ruecklauf" with ue, so the two spellings must
        /// each be kept as written.
        /// </summary>
        public static DitaText KaelteRuecklaufTemperaturKleinerVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            var parameters = new Dictionary<string, object>
            {
                { "vorlauftemperatur", vorlauftemperatur },
                { "rücklauftemperatur", rücklauftemperatur },
            };

            return DitaTextLookup.GetDitaText("KaelteRuecklaufTemperaturKleinerVorlauftemperatur", parameters);
        }

        public static DitaText KaltwasserKuehlerInRingWirdNichtUnterstuetzt()
        {
            return DitaTextLookup.GetDitaText("KaltwasserKuehlerInRingWirdNichtUnterstuetzt", null);
        }

        /// <summary>
        /// The keys keep the underscores from the parameter names, so "Eingehendes_Rohr" without
        /// its underscore would be a different key.
        /// </summary>
        public static DitaText KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke(string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Eingehendes_Rohr", Eingehendes_Rohr },
                { "Abgehendes_Rohr", Abgehendes_Rohr },
            };

            return DitaTextLookup.GetDitaText("KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke", parameters);
        }

        /// <summary>
        /// blockname and bauteilid are written entirely in lowercase, unlike the capitalized keys
        /// used by neighbouring methods.
        /// </summary>
        public static DitaText KeinBauteilFuerBlocknameGefunden(string blockname, string bauteilid)
        {
            var parameters = new Dictionary<string, object>
            {
                { "blockname", blockname },
                { "bauteilid", bauteilid },
            };

            return DitaTextLookup.GetDitaText("KeinBauteilFuerBlocknameGefunden", parameters);
        }

        public static DitaText KeinBauteilInSymbolbibliothek(string bauteil)
        {
            var parameters = new Dictionary<string, object>
            {
                { "bauteil", bauteil },
            };

            return DitaTextLookup.GetDitaText("KeinBauteilInSymbolbibliothek", parameters);
        }

        /// <summary>
        /// "Symbol" is the same key used by Internal_BauteilFuerSymbolKannNichtErstelltWerden;
        /// "Handle" appears only here in this class.
        /// </summary>
        public static DitaText KeineAnschlussbelegungFuerBauteil(string Symbol, string Handle)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Symbol", Symbol },
                { "Handle", Handle },
            };

            return DitaTextLookup.GetDitaText("KeineAnschlussbelegungFuerBauteil", parameters);
        }

        public static DitaText KeineArmaturendatenFuerTgaNummerGefunden(string TgaNummer)
        {
            var parameters = new Dictionary<string, object>
            {
                { "TgaNummer", TgaNummer },
            };

            return DitaTextLookup.GetDitaText("KeineArmaturendatenFuerTgaNummerGefunden", parameters);
        }

        /// <summary>
        /// Two counts are passed as strings; for example, "3" and "10" are forwarded unchanged, and
        /// the method does not compare them.
        /// </summary>
        public static DitaText KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            var parameters = new Dictionary<string, object>
            {
                { "uneditedTsAnzahl", uneditedTsAnzahl },
                { "allTsAnzahl", allTsAnzahl },
            };

            return DitaTextLookup.GetDitaText("KeineFestgelegteTeilstreckenLaenge", parameters);
        }

        /// <summary>
        /// Builds four entries, including HerstellerId and Artikelnummer, which
        /// KeinProduktFuerHerstellerIdUndArtikelnummerGefunden also uses, plus Typ and Details.
        /// </summary>
        public static DitaText KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden(string Typ, string HerstellerId, string Artikelnummer, string Details)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Typ", Typ },
                { "HerstellerId", HerstellerId },
                { "Artikelnummer", Artikelnummer },
                { "Details", Details },
            };

            return DitaTextLookup.GetDitaText("KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden", parameters);
        }

        public static DitaText KeineKennlinieFuerThermischesVentil(string Bauteil)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Bauteil", Bauteil },
            };

            return DitaTextLookup.GetDitaText("KeineKennlinieFuerThermischesVentil", parameters);
        }

        /// <summary>
        /// Pairs Volumenstrom with Druckverlust. The next method reuses the Volumenstrom key but
        /// pairs it with Bauteil under a different lookup key.
        /// </summary>
        public static DitaText KeinenVolumenstromReglerMitSollDruckVerlustGefunden(string Druckverlust, string Volumenstrom)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Druckverlust", Druckverlust },
                { "Volumenstrom", Volumenstrom },
            };

            return DitaTextLookup.GetDitaText("KeinenVolumenstromReglerMitSollDruckVerlustGefunden", parameters);
        }

        public static DitaText KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(string Bauteil, string Volumenstrom)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Bauteil", Bauteil },
                { "Volumenstrom", Volumenstrom },
            };

            return DitaTextLookup.GetDitaText("KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden", parameters);
        }

        /// <summary>
        /// Anschluss1 and Anschluss2 are kept in the order given, and the method attaches no
        /// further meaning to either position.
        /// </summary>
        public static DitaText KeinePassendeAdapterKombinationGefunden(string Anschluss1, string Anschluss2)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Anschluss1", Anschluss1 },
                { "Anschluss2", Anschluss2 },
            };

            return DitaTextLookup.GetDitaText("KeinePassendeAdapterKombinationGefunden", parameters);
        }

        /// <summary>
        /// Three entries are built. "Nennweite" is shared with KeinePassendenMuffenGefunden,
        /// KeinPassendesFormstueck and KeinPassendesRohrVerfuegbar.
        /// </summary>
        public static DitaText KeinePassendeArmaturInNennweiteGefunden(string Bauteiltyp, string Nennweite, string Ursache)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Bauteiltyp", Bauteiltyp },
                { "Nennweite", Nennweite },
                { "Ursache", Ursache },
            };

            return DitaTextLookup.GetDitaText("KeinePassendeArmaturInNennweiteGefunden", parameters);
        }

        public static DitaText KeinePassendeKupplungGefunden(string Rohranschluss)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Rohranschluss", Rohranschluss },
            };

            return DitaTextLookup.GetDitaText("KeinePassendeKupplungGefunden", parameters);
        }

        public static DitaText KeinePassendenMuffenGefunden(string Nennweite)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Nennweite", Nennweite },
            };

            return DitaTextLookup.GetDitaText("KeinePassendenMuffenGefunden", parameters);
        }

        public static DitaText KeineRohrfolgeHinterlegt(string Ursache)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Ursache", Ursache },
            };

            return DitaTextLookup.GetDitaText("KeineRohrfolgeHinterlegt", parameters);
        }

        /// <summary>
        /// The key "leistungInkW" starts lowercase. It differs from "erzeugerLeistungInkW" and
        /// "verbraucherLeistungInkW" used above, so those values cannot be reused under this name.
        /// </summary>
        public static DitaText KeineThermoboxGefunden(string leistungInkW)
        {
            var parameters = new Dictionary<string, object>
            {
                { "leistungInkW", leistungInkW },
            };

            return DitaTextLookup.GetDitaText("KeineThermoboxGefunden", parameters);
        }

        /// <summary>
        /// This method and the next pass no parameters; their key literals are the only difference
        /// between them.
        /// </summary>
        public static DitaText KeinGemeinsamesFallLeitungsRohr()
        {
            return DitaTextLookup.GetDitaText("KeinGemeinsamesFallLeitungsRohr", null);
        }

        public static DitaText KeinKappenVentilVorMag()
        {
            return DitaTextLookup.GetDitaText("KeinKappenVentilVorMag", null);
        }

        /// <summary>
        /// KeinPassendesFormstueckBackFlipBottomTurn below builds the identical Bauteilname and
        /// Nennweite map but requests a different lookup key.
        /// </summary>
        public static DitaText KeinPassendesFormstueck(string Bauteilname, string Nennweite)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Bauteilname", Bauteilname },
                { "Nennweite", Nennweite },
            };

            return DitaTextLookup.GetDitaText("KeinPassendesFormstueck", parameters);
        }

        public static DitaText KeinPassendesFormstueckBackFlipBottomTurn(string Bauteilname, string Nennweite)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Bauteilname", Bauteilname },
                { "Nennweite", Nennweite },
            };

            return DitaTextLookup.GetDitaText("KeinPassendesFormstueckBackFlipBottomTurn", parameters);
        }

        public static DitaText KeinPassendesFormstueckGefunden()
        {
            return DitaTextLookup.GetDitaText("KeinPassendesFormstueckGefunden", null);
        }

        public static DitaText KeinPassendesRohrFuerTeilstreckeVerfuegbar()
        {
            return DitaTextLookup.GetDitaText("KeinPassendesRohrFuerTeilstreckeVerfuegbar", null);
        }

        /// <summary>
        /// "Druckverlust" and "angestrebter_DruckVerlust" capitalize the V differently. Since the
        /// keys are compared ordinally, the difference must be kept exactly as written.
        /// </summary>
        public static DitaText KeinPassendesRohrVerfuegbar(string Nennweite, string Druckverlust, string angestrebter_DruckVerlust)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Nennweite", Nennweite },
                { "Druckverlust", Druckverlust },
                { "angestrebter_DruckVerlust", angestrebter_DruckVerlust },
            };

            return DitaTextLookup.GetDitaText("KeinPassendesRohrVerfuegbar", parameters);
        }

        /// <summary>
        /// "AnsprechDruck" is also the only key in KeinSicherheitsventilFuerAnsprechdruckGefunden,
        /// whose lookup key spells Ansprechdruck with a lowercase d.
        /// </summary>
        public static DitaText KeinPassendesSicherheitsventilGefunden(string AnsprechDruck, string WaermeErzeugerLeistung)
        {
            var parameters = new Dictionary<string, object>
            {
                { "AnsprechDruck", AnsprechDruck },
                { "WaermeErzeugerLeistung", WaermeErzeugerLeistung },
            };

            return DitaTextLookup.GetDitaText("KeinPassendesSicherheitsventilGefunden", parameters);
        }

        /// <summary>
        /// This is the two-entry form of the HerstellerId and Artikelnummer pair; the four-entry
        /// variant above adds Typ and Details.
        /// </summary>
        public static DitaText KeinProduktFuerHerstellerIdUndArtikelnummerGefunden(string HerstellerId, string Artikelnummer)
        {
            var parameters = new Dictionary<string, object>
            {
                { "HerstellerId", HerstellerId },
                { "Artikelnummer", Artikelnummer },
            };

            return DitaTextLookup.GetDitaText("KeinProduktFuerHerstellerIdUndArtikelnummerGefunden", parameters);
        }

        /// <summary>
        /// ProduktLink is forwarded as an ordinary string value; nothing here parses or checks it.
        /// </summary>
        public static DitaText KeinProduktGefunden(string ProduktLink)
        {
            var parameters = new Dictionary<string, object>
            {
                { "ProduktLink", ProduktLink },
            };

            return DitaTextLookup.GetDitaText("KeinProduktGefunden", parameters);
        }

        public static DitaText KeinRohrVerfuegbarInAnschlussnennweite(string Bauteilnennweite, string Rohrnennweite)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Bauteilnennweite", Bauteilnennweite },
                { "Rohrnennweite", Rohrnennweite },
            };

            return DitaTextLookup.GetDitaText("KeinRohrVerfuegbarInAnschlussnennweite", parameters);
        }

        /// <summary>
        /// Shares "Rohrnennweite" with the method above. "festgelegte_Nennweite" reappears in
        /// MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten.
        /// </summary>
        public static DitaText KeinRohrVerfuegbarInManuellFestgelegterNennweite(string festgelegte_Nennweite, string Rohrnennweite)
        {
            var parameters = new Dictionary<string, object>
            {
                { "festgelegte_Nennweite", festgelegte_Nennweite },
                { "Rohrnennweite", Rohrnennweite },
            };

            return DitaTextLookup.GetDitaText("KeinRohrVerfuegbarInManuellFestgelegterNennweite", parameters);
        }

        /// <summary>
        /// This method and KeinRuecklaufAnBypass are parameterless and pass null as the parameter
        /// map.
        /// </summary>
        public static DitaText KeinRueckflussVerhinderer()
        {
            return DitaTextLookup.GetDitaText("KeinRueckflussVerhinderer", null);
        }

        public static DitaText KeinRuecklaufAnBypass()
        {
            return DitaTextLookup.GetDitaText("KeinRuecklaufAnBypass", null);
        }

        public static DitaText KeinSicherheitsventilFuerAnsprechdruckGefunden(string AnsprechDruck)
        {
            var parameters = new Dictionary<string, object>
            {
                { "AnsprechDruck", AnsprechDruck },
            };

            return DitaTextLookup.GetDitaText("KeinSicherheitsventilFuerAnsprechdruckGefunden", parameters);
        }

        public static DitaText KeinStartbauteilVorhanden(string Medium)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Medium", Medium },
            };

            return DitaTextLookup.GetDitaText("KeinStartbauteilVorhanden", parameters);
        }

        /// <summary>
        /// "Produkttyp" is shared with KeinThermischesRegulierVentilVorhanden, which sends only
        /// that one entry.
        /// </summary>
        public static DitaText KeinStatischesRegulierventilVorhanden(string Produkttyp, string kvWert)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Produkttyp", Produkttyp },
                { "kvWert", kvWert },
            };

            return DitaTextLookup.GetDitaText("KeinStatischesRegulierventilVorhanden", parameters);
        }

        public static DitaText KeinThermischesRegulierVentilVorhanden(string Produkttyp)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Produkttyp", Produkttyp },
            };

            return DitaTextLookup.GetDitaText("KeinThermischesRegulierVentilVorhanden", parameters);
        }

        /// <summary>
        /// The free-text "Message" value is stored like any other string. A null message becomes a
        /// null dictionary value rather than an exception.
        /// </summary>
        public static DitaText KennlinieKonnteNichtErzeugtWerden(string Bauteil, string Message)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Bauteil", Bauteil },
                { "Message", Message },
            };

            return DitaTextLookup.GetDitaText("KennlinieKonnteNichtErzeugtWerden", parameters);
        }

        public static DitaText KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt(string Kurzzeichen)
        {
            var parameters = new Dictionary<string, object>
            {
                { "Kurzzeichen", Kurzzeichen },
            };

            return DitaTextLookup.GetDitaText("KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt", parameters);
        }

        /// <summary>
        /// LeitungenKollidieren and LeitungenKollidieren_Success are separate keys. The _Success
        /// suffix is part of the literal, so each method requests its own entry.
        /// </summary>
        public static DitaText LeitungenKollidieren()
        {
            return DitaTextLookup.GetDitaText("LeitungenKollidieren", null);
        }

        public static DitaText LeitungenKollidieren_Success()
        {
            return DitaTextLookup.GetDitaText("LeitungenKollidieren_Success", null);
        }

        /// <summary>
        /// The digits in this name belong to the key literal; they are not a parameter and cannot
        /// be changed by callers.
        /// </summary>
        public static DitaText LetzterSchachtMaximal15MeterVonKanalanschluss()
        {
            return DitaTextLookup.GetDitaText("LetzterSchachtMaximal15MeterVonKanalanschluss", null);
        }

        public static DitaText LueftungBenoetigt45GradEinleitung()
        {
            return DitaTextLookup.GetDitaText("LueftungBenoetigt45GradEinleitung", null);
        }

        public static DitaText LueftungDarfNichtInSwAnfangen()
        {
            return DitaTextLookup.GetDitaText("LueftungDarfNichtInSwAnfangen", null);
        }

        /// <summary>
        /// Takes four strings that are stored under four keys in parameter order. For example,
        /// ("1.5", "DN 25", "2.1", "3.0") maps maximale_Fliessgeschwindigkeit to "1.5" and
        /// Volumenstrom to "3.0", and any mix-up between them still compiles.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten(string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
        {
            var parameters = new Dictionary<string, object>
            {
                { "maximale_Fliessgeschwindigkeit", maximale_Fliessgeschwindigkeit },
                { "festgelegte_Nennweite", festgelegte_Nennweite },
                { "Fliessgeschwindigkeit_von_GroesstemRohr", Fliessgeschwindigkeit_von_GroesstemRohr },
                { "Volumenstrom", Volumenstrom },
            };

            // Like every method here, it returns whatever GetDitaText produces for this key and
            // map, without adding handling of its own.
            return DitaTextLookup.GetDitaText("MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten", parameters);
        }
    }
}
