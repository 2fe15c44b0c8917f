/*
 * Produces Talrovel.Messages.Contracts.DitaText values by handing a text key, and sometimes a set
 * of named values, to DitaTextLookup.GetDitaText and returning its result unchanged. Each method
 * uses its own name, spelled identically, as the key literal, so a method and its key must be
 * renamed together. Methods without parameters pass null as the second argument. The others build
 * a new Dictionary<string, object> on each call, whose keys repeat the parameter names verbatim
 * and whose values are the arguments. There are no fields and no shared state, so the methods need
 * no call order and do not affect each other.
 */
namespace Talrovel.Messages.Services
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Parameterless message: the key is the only input, and null is sent in place of an empty
        /// dictionary, so the lookup receives no named values at all.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt()
        {
            // The literal must stay character-for-character equal to the intended key. GetDitaText
            // sees only this string, so a typo here silently selects a different key instead of
            // causing a compile error.
            return DitaTextLookup.GetDitaText("EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt", null);
        }

        /// <summary>
        /// As with the method above, the result depends only on the key literal, since no arguments
        /// are forwarded.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt()
        {
            return DitaTextLookup.GetDitaText("EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt", null);
        }

        /// <summary>
        /// Both values arrive as already formatted strings. Turning an angle or nominal size into
        /// text, including its culture and unit, is left to the caller.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsWurdeKeinPassenderWinkelGefunden(string winkel, string Nennweite)
        {
            // Example: calling with ("45", "DN 50") builds the two entries winkel="45" and
            // Nennweite="DN 50". The default string comparer is ordinal and case-sensitive, so
            // lowercase winkel and capitalised Nennweite are kept exactly as written and not
            // normalised.
            return DitaTextLookup.GetDitaText("EsWurdeKeinPassenderWinkelGefunden", new System.Collections.Generic.Dictionary<string, object> { { "winkel", winkel }, { "Nennweite", Nennweite } });
        }

        /// <summary>
        /// Shares its parameter list and dictionary layout with the previous method. Only the key
        /// literal differs, so callers choose between the two messages solely by which method they
        /// call.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0(string winkel, string Nennweite)
        {
            // A fresh dictionary is allocated on every call, so no argument collection is reused
            // from one call to the next.
            return DitaTextLookup.GetDitaText("EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0", new System.Collections.Generic.Dictionary<string, object> { { "winkel", winkel }, { "Nennweite", Nennweite } });
        }

        /// <summary>
        /// The digits in the name are also part of the key literal. Renaming the method alone would
        /// leave the lookup on the old key, because the quoted string is separate from the
        /// identifier.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FallleitungDnKleiner70()
        {
            return DitaTextLookup.GetDitaText("FallleitungDnKleiner70", null);
        }

        public static Talrovel.Messages.Contracts.DitaText FallleitungenAnbindungFehlerhaft()
        {
            return DitaTextLookup.GetDitaText("FallleitungenAnbindungFehlerhaft", null);
        }

        /// <summary>
        /// The _Success suffix, underscore included, is part of the key string. This method treats
        /// it like any other character.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FallleitungenAnschlussfrei_Success()
        {
            return DitaTextLookup.GetDitaText("FallleitungenAnschlussfrei_Success", null);
        }

        public static Talrovel.Messages.Contracts.DitaText FallleitungEndetMitFallleitungsverzug()
        {
            return DitaTextLookup.GetDitaText("FallleitungEndetMitFallleitungsverzug", null);
        }

        /// <summary>
        /// These four parameterless methods differ only in their key literals, which combine
        /// Groesser or Kleiner with Einleitung or Ende. Since no values are passed, each
        /// combination is expressed by a distinct key and not by an argument.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FallleitungenGroesser22MeterEinleitungAnschlussfrei()
        {
            return DitaTextLookup.GetDitaText("FallleitungenGroesser22MeterEinleitungAnschlussfrei", null);
        }

        public static Talrovel.Messages.Contracts.DitaText FallleitungenGroesser22MeterEndeAnschlussfrei()
        {
            return DitaTextLookup.GetDitaText("FallleitungenGroesser22MeterEndeAnschlussfrei", null);
        }

        public static Talrovel.Messages.Contracts.DitaText FallleitungenKleiner22MeterEinleitungAnschlussfrei()
        {
            return DitaTextLookup.GetDitaText("FallleitungenKleiner22MeterEinleitungAnschlussfrei", null);
        }

        public static Talrovel.Messages.Contracts.DitaText FallleitungenKleiner22MeterEndeAnschlussfrei()
        {
            return DitaTextLookup.GetDitaText("FallleitungenKleiner22MeterEndeAnschlussfrei", null);
        }

        public static Talrovel.Messages.Contracts.DitaText FallleitungenUmgehungsleitungErforderlich()
        {
            return DitaTextLookup.GetDitaText("FallleitungenUmgehungsleitungErforderlich", null);
        }

        /// <summary>
        /// The only value is named selectedRohrDn. A null argument is accepted when the dictionary
        /// is built, because Dictionary permits null values under non-null keys.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FallleitungMehrAls4Küchenabläufe(string selectedRohrDn)
        {
            // The key literal contains ä and ü, while many neighbouring keys spell these as ae and
            // ue. The two spellings are distinct strings, so each must be kept exactly as written.
            return DitaTextLookup.GetDitaText("FallleitungMehrAls4Küchenabläufe", new System.Collections.Generic.Dictionary<string, object> { { "selectedRohrDn", selectedRohrDn } });
        }

        public static Talrovel.Messages.Contracts.DitaText FallleitungMussMitHauptLueftungAnfangen()
        {
            return DitaTextLookup.GetDitaText("FallleitungMussMitHauptLueftungAnfangen", null);
        }

        /// <summary>
        /// The minimum size is a string parameter, so any number-to-text formatting happens before
        /// this call.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FallleitungRwMindestGroesse(string mindestRohrGröße)
        {
            // The entry key mindestRohrGröße contains ö and ß, while the message key spells
            // Groesse with oe. Each string is used exactly as written.
            return DitaTextLookup.GetDitaText("FallleitungRwMindestGroesse", new System.Collections.Generic.Dictionary<string, object> { { "mindestRohrGröße", mindestRohrGröße } });
        }

        /// <summary>
        /// Three values are forwarded: a distance, followed by Soll and Ist strings, each stored
        /// under its own parameter name.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FallrohrstützenInFallleitungen(string abstandFallrohrStütze, string Soll, string Ist)
        {
            // Example: ("2 m", "3", "5") yields abstandFallrohrStütze="2 m", Soll="3" and Ist="5".
            // Collection initializers call Add, so listing the same key twice would throw
            // ArgumentException when the method runs, not at compile time.
            return DitaTextLookup.GetDitaText("FallrohrstützenInFallleitungen", new System.Collections.Generic.Dictionary<string, object> { { "abstandFallrohrStütze", abstandFallrohrStütze }, { "Soll", Soll }, { "Ist", Ist } });
        }

        /// <summary>
        /// GefundenerTyp and ErwarteterTyp are not compared here. Both strings are forwarded
        /// unchanged, together with DatanormLink, as three separate entries.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FalscherProduktTypFuerHerstellerIdArtikelnummer(string DatanormLink, string GefundenerTyp, string ErwarteterTyp)
        {
            return DitaTextLookup.GetDitaText("FalscherProduktTypFuerHerstellerIdArtikelnummer", new System.Collections.Generic.Dictionary<string, object> { { "DatanormLink", DatanormLink }, { "GefundenerTyp", GefundenerTyp }, { "ErwarteterTyp", ErwarteterTyp } });
        }

        /// <summary>
        /// Bauteil_Handle is a different key from Bauteil; the underscore and suffix are part of
        /// the key string.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FehlendeMesseinrichtung(string Bauteil, string Bauteil_Handle)
        {
            return DitaTextLookup.GetDitaText("FehlendeMesseinrichtung", new System.Collections.Generic.Dictionary<string, object> { { "Bauteil", Bauteil }, { "Bauteil_Handle", Bauteil_Handle } });
        }

        public static Talrovel.Messages.Contracts.DitaText FehlenderTemperaturSensorImSpuelFliessweg()
        {
            return DitaTextLookup.GetDitaText("FehlenderTemperaturSensorImSpuelFliessweg", null);
        }

        public static Talrovel.Messages.Contracts.DitaText FehlendeRuecklaufbeimischung()
        {
            return DitaTextLookup.GetDitaText("FehlendeRuecklaufbeimischung", null);
        }

        /// <summary>
        /// Dictionary&lt;TKey,TValue&gt; does not guarantee enumeration order. The names, not the
        /// written order, therefore identify Block, Layer and Handle to the lookup.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FehlendesBauteilFuerBlock(string Block, string Layer, string Handle)
        {
            return DitaTextLookup.GetDitaText("FehlendesBauteilFuerBlock", new System.Collections.Generic.Dictionary<string, object> { { "Block", Block }, { "Layer", Layer }, { "Handle", Handle } });
        }

        public static Talrovel.Messages.Contracts.DitaText FehlendesPartnersymbolRegulierventil()
        {
            return DitaTextLookup.GetDitaText("FehlendesPartnersymbolRegulierventil", null);
        }

        public static Talrovel.Messages.Contracts.DitaText FehlendesRegulierventil()
        {
            return DitaTextLookup.GetDitaText("FehlendesRegulierventil", null);
        }

        /// <summary>
        /// The count is typed as string, so the caller decides how it is written. An empty string
        /// is forwarded as is.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FehlendeVolumenAngabe(string bauteilAnzahl)
        {
            return DitaTextLookup.GetDitaText("FehlendeVolumenAngabe", new System.Collections.Generic.Dictionary<string, object> { { "bauteilAnzahl", bauteilAnzahl } });
        }

        /// <summary>
        /// Wraps caller-supplied error text under the Fehlermeldung key.
        /// FliesswegNichtDimensionierbar uses the same key name, but each call builds its own
        /// dictionary.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FehlerBeimLadenDerBauteilBeschriftungsmerkmale(string Fehlermeldung)
        {
            return DitaTextLookup.GetDitaText("FehlerBeimLadenDerBauteilBeschriftungsmerkmale", new System.Collections.Generic.Dictionary<string, object> { { "Fehlermeldung", Fehlermeldung } });
        }

        /// <summary>
        /// Three strings, including DatanormLink as in
        /// FalscherProduktTypFuerHerstellerIdArtikelnummer, go into one dictionary. None of them is
        /// checked before the lookup.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FehlerBeimLadenDerProduktDatenVonBauteil(string Bauteil, string DatanormLink, string Fehlerbeschreibung)
        {
            return DitaTextLookup.GetDitaText("FehlerBeimLadenDerProduktDatenVonBauteil", new System.Collections.Generic.Dictionary<string, object> { { "Bauteil", Bauteil }, { "DatanormLink", DatanormLink }, { "Fehlerbeschreibung", Fehlerbeschreibung } });
        }

        public static Talrovel.Messages.Contracts.DitaText FehlerhaftAngeschlosseneTeilstrecke()
        {
            return DitaTextLookup.GetDitaText("FehlerhaftAngeschlosseneTeilstrecke", null);
        }

        /// <summary>
        /// The keys festgelegteanzahl and maximaleanzahl are entirely lowercase. Under the
        /// case-sensitive default comparer they are distinct from any camel-cased spelling of the
        /// same words.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FestgelegteAnzahlGeraeteZirkulationKorrigiert(string festgelegteanzahl, string maximaleanzahl)
        {
            return DitaTextLookup.GetDitaText("FestgelegteAnzahlGeraeteZirkulationKorrigiert", new System.Collections.Generic.Dictionary<string, object> { { "festgelegteanzahl", festgelegteanzahl }, { "maximaleanzahl", maximaleanzahl } });
        }

        /// <summary>
        /// Four values are packed under their parameter names. Nothing here checks how druckverlust
        /// relates to maximalZulässigerDruckverlust.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FestgelegterApparatHatZuHohenDruckverlust(string apparat, string auslegungsvolumenstrom, string druckverlust, string maximalZulässigerDruckverlust)
        {
            return DitaTextLookup.GetDitaText("FestgelegterApparatHatZuHohenDruckverlust", new System.Collections.Generic.Dictionary<string, object> { { "apparat", apparat }, { "auslegungsvolumenstrom", auslegungsvolumenstrom }, { "druckverlust", druckverlust }, { "maximalZulässigerDruckverlust", maximalZulässigerDruckverlust } });
        }

        /// <summary>
        /// Example: ("2.0", "DN 100", "2.4", "5.1") creates four entries, keyed
        /// maximale_Fliessgeschwindigkeit, Nennweite, Fliessgeschwindigkeit_von_groesstem_Rohr and
        /// Volumenstrom, holding those strings.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross(string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            return DitaTextLookup.GetDitaText("FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross", new System.Collections.Generic.Dictionary<string, object> { { "maximale_Fliessgeschwindigkeit", maximale_Fliessgeschwindigkeit }, { "Nennweite", Nennweite }, { "Fliessgeschwindigkeit_von_groesstem_Rohr", Fliessgeschwindigkeit_von_groesstem_Rohr }, { "Volumenstrom", Volumenstrom } });
        }

        /// <summary>
        /// Takes the same four values as the method above, plus auswahlGrund listed first, under a
        /// key ending in Tw. The two methods are separate, so editing one leaves the other
        /// untouched.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            return DitaTextLookup.GetDitaText("FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw", new System.Collections.Generic.Dictionary<string, object> { { "auswahlGrund", auswahlGrund }, { "maximale_Fliessgeschwindigkeit", maximale_Fliessgeschwindigkeit }, { "Nennweite", Nennweite }, { "Fliessgeschwindigkeit_von_groesstem_Rohr", Fliessgeschwindigkeit_von_groesstem_Rohr }, { "Volumenstrom", Volumenstrom } });
        }

        public static Talrovel.Messages.Contracts.DitaText FliessgeschwindigkeitMinUnterschritten(string geschwindigkeitAktuell, string teilstreckenTyp, string geschwindigkeitMin)
        {
            return DitaTextLookup.GetDitaText("FliessgeschwindigkeitMinUnterschritten", new System.Collections.Generic.Dictionary<string, object> { { "geschwindigkeitAktuell", geschwindigkeitAktuell }, { "teilstreckenTyp", teilstreckenTyp }, { "geschwindigkeitMin", geschwindigkeitMin } });
        }

        /// <summary>
        /// The entry keys mix ß and ü, while the message key and method name use ss and Zu. Each
        /// string is taken literally, so every spelling here stays independent of the others.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FliessgeschwZuGrossWegenZetawertZuGross(string teilstreckenNummer, string maxFließgeschwindigkeitGemäßRohrFilter, string maxZetaWertFürGroßeFließgeschwindigkeiten, string maxGeschwindigkeitBeiGroßemZetaWert)
        {
            return DitaTextLookup.GetDitaText("FliessgeschwZuGrossWegenZetawertZuGross", new System.Collections.Generic.Dictionary<string, object> { { "teilstreckenNummer", teilstreckenNummer }, { "maxFließgeschwindigkeitGemäßRohrFilter", maxFließgeschwindigkeitGemäßRohrFilter }, { "maxZetaWertFürGroßeFließgeschwindigkeiten", maxZetaWertFürGroßeFließgeschwindigkeiten }, { "maxGeschwindigkeitBeiGroßemZetaWert", maxGeschwindigkeitBeiGroßemZetaWert } });
        }

        public static Talrovel.Messages.Contracts.DitaText FliesswegEnthaeltKeinenVerbraucher()
        {
            return DitaTextLookup.GetDitaText("FliesswegEnthaeltKeinenVerbraucher", null);
        }

        /// <summary>
        /// Anzahl is passed as text. The same key name appears in
        /// HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger, and each method supplies its own value.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FliesswegEnthaeltZuVieleVerbraucher(string Anzahl)
        {
            return DitaTextLookup.GetDitaText("FliesswegEnthaeltZuVieleVerbraucher", new System.Collections.Generic.Dictionary<string, object> { { "Anzahl", Anzahl } });
        }

        public static Talrovel.Messages.Contracts.DitaText FliesswegFalschInPwccEingebunden()
        {
            return DitaTextLookup.GetDitaText("FliesswegFalschInPwccEingebunden", null);
        }

        /// <summary>
        /// Forwards Fehlermeldung unchanged, using the same key name as
        /// FehlerBeimLadenDerBauteilBeschriftungsmerkmale.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            return DitaTextLookup.GetDitaText("FliesswegNichtDimensionierbar", new System.Collections.Generic.Dictionary<string, object> { { "Fehlermeldung", Fehlermeldung } });
        }

        public static Talrovel.Messages.Contracts.DitaText FliesswegOhneStartbauteil()
        {
            return DitaTextLookup.GetDitaText("FliesswegOhneStartbauteil", null);
        }

        public static Talrovel.Messages.Contracts.DitaText FliesswegVentilHkMitThermostatventil()
        {
            return DitaTextLookup.GetDitaText("FliesswegVentilHkMitThermostatventil", null);
        }

        /// <summary>
        /// This method and the three after it take Bauteil and Nennweite and differ only by key
        /// literal. Larger or smaller size, and neutral or not, are encoded in the key and not in
        /// any argument.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return DitaTextLookup.GetDitaText("FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet", new System.Collections.Generic.Dictionary<string, object> { { "Bauteil", Bauteil }, { "Nennweite", Nennweite } });
        }

        public static Talrovel.Messages.Contracts.DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return DitaTextLookup.GetDitaText("FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet", new System.Collections.Generic.Dictionary<string, object> { { "Bauteil", Bauteil }, { "Nennweite", Nennweite } });
        }

        public static Talrovel.Messages.Contracts.DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return DitaTextLookup.GetDitaText("FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet", new System.Collections.Generic.Dictionary<string, object> { { "Bauteil", Bauteil }, { "Nennweite", Nennweite } });
        }

        public static Talrovel.Messages.Contracts.DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return DitaTextLookup.GetDitaText("FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet", new System.Collections.Generic.Dictionary<string, object> { { "Bauteil", Bauteil }, { "Nennweite", Nennweite } });
        }

        /// <summary>
        /// The only variant of this group without a Nennweite entry; its dictionary holds just
        /// Bauteil.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet(string Bauteil)
        {
            return DitaTextLookup.GetDitaText("FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet", new System.Collections.Generic.Dictionary<string, object> { { "Bauteil", Bauteil } });
        }

        /// <summary>
        /// Uses the same two keys, Bauteil and Nennweite, as the product methods above, under a
        /// different message key.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FuerDasBauteilIstKeinZetawertHinterlegt(string Bauteil, string Nennweite)
        {
            return DitaTextLookup.GetDitaText("FuerDasBauteilIstKeinZetawertHinterlegt", new System.Collections.Generic.Dictionary<string, object> { { "Bauteil", Bauteil }, { "Nennweite", Nennweite } });
        }

        /// <summary>
        /// The outer diameter arrives as one string, stored under Aussendurchmesser.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(string Aussendurchmesser)
        {
            return DitaTextLookup.GetDitaText("FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung", new System.Collections.Generic.Dictionary<string, object> { { "Aussendurchmesser", Aussendurchmesser } });
        }

        public static Talrovel.Messages.Contracts.DitaText FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden()
        {
            return DitaTextLookup.GetDitaText("FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden", null);
        }

        /// <summary>
        /// This pair passes the lowercase key bauteil. Under the case-sensitive default comparer it
        /// is distinct from the capitalised Bauteil used by other methods.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FussbodenheizungOhneLaenge(string bauteil)
        {
            return DitaTextLookup.GetDitaText("FussbodenheizungOhneLaenge", new System.Collections.Generic.Dictionary<string, object> { { "bauteil", bauteil } });
        }

        public static Talrovel.Messages.Contracts.DitaText FussbodenheizungOhneRWert(string bauteil)
        {
            return DitaTextLookup.GetDitaText("FussbodenheizungOhneRWert", new System.Collections.Generic.Dictionary<string, object> { { "bauteil", bauteil } });
        }

        public static Talrovel.Messages.Contracts.DitaText GenauEinePumpeProHydraulischemKreis()
        {
            return DitaTextLookup.GetDitaText("GenauEinePumpeProHydraulischemKreis", null);
        }

        /// <summary>
        /// The key literal contains Ü. Example: ("3.1", "2.5") yields geschwindigkeitAktuell="3.1"
        /// and geschwindigkeitMax="2.5"; the two values are not compared here.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText GrundleitungFliessgeschwindigkeitMaxÜberschritten(string geschwindigkeitAktuell, string geschwindigkeitMax)
        {
            return DitaTextLookup.GetDitaText("GrundleitungFliessgeschwindigkeitMaxÜberschritten", new System.Collections.Generic.Dictionary<string, object> { { "geschwindigkeitAktuell", geschwindigkeitAktuell }, { "geschwindigkeitMax", geschwindigkeitMax } });
        }

        /// <summary>
        /// Takes restdruck and vorhandenerRestdruck. The _Success variant below takes only
        /// maxRestDruck, so the two keys need differently shaped arguments.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HeizungRestdruckUeberschritten(string restdruck, string vorhandenerRestdruck)
        {
            return DitaTextLookup.GetDitaText("HeizungRestdruckUeberschritten", new System.Collections.Generic.Dictionary<string, object> { { "restdruck", restdruck }, { "vorhandenerRestdruck", vorhandenerRestdruck } });
        }

        public static Talrovel.Messages.Contracts.DitaText HeizungRestdruckUeberschritten_Success(string maxRestDruck)
        {
            return DitaTextLookup.GetDitaText("HeizungRestdruckUeberschritten_Success", new System.Collections.Generic.Dictionary<string, object> { { "maxRestDruck", maxRestDruck } });
        }

        public static Talrovel.Messages.Contracts.DitaText HeizungsFliesswegEnthaeltKeinenWaermeerzeuger()
        {
            return DitaTextLookup.GetDitaText("HeizungsFliesswegEnthaeltKeinenWaermeerzeuger", null);
        }

        public static Talrovel.Messages.Contracts.DitaText HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung()
        {
            return DitaTextLookup.GetDitaText("HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung", null);
        }

        public static Talrovel.Messages.Contracts.DitaText HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil()
        {
            return DitaTextLookup.GetDitaText("HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil", null);
        }

        public static Talrovel.Messages.Contracts.DitaText HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil()
        {
            return DitaTextLookup.GetDitaText("HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil", null);
        }

        public static Talrovel.Messages.Contracts.DitaText HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(string Anzahl)
        {
            return DitaTextLookup.GetDitaText("HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger", new System.Collections.Generic.Dictionary<string, object> { { "Anzahl", Anzahl } });
        }

        /// <summary>
        /// Löschwasserbedarf, used as an entry key, contains ö, whereas the message key spells the
        /// same word with oe.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(string EntnahmeVolumenstrom, string Löschwasserbedarf)
        {
            return DitaTextLookup.GetDitaText("HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf", new System.Collections.Generic.Dictionary<string, object> { { "EntnahmeVolumenstrom", EntnahmeVolumenstrom }, { "Löschwasserbedarf", Löschwasserbedarf } });
        }

        /// <summary>
        /// This method and the Ruhedruck method below build identical three-entry dictionaries.
        /// Only the key literal tells them apart.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HydrantFliessdruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            return DitaTextLookup.GetDitaText("HydrantFliessdruckUeberschritten", new System.Collections.Generic.Dictionary<string, object> { { "maximaler_Druck", maximaler_Druck }, { "Bauteil", Bauteil }, { "Druckueberschuss", Druckueberschuss } });
        }

        public static Talrovel.Messages.Contracts.DitaText HydrantRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            return DitaTextLookup.GetDitaText("HydrantRuhedruckUeberschritten", new System.Collections.Generic.Dictionary<string, object> { { "maximaler_Druck", maximaler_Druck }, { "Bauteil", Bauteil }, { "Druckueberschuss", Druckueberschuss } });
        }

        public static Talrovel.Messages.Contracts.DitaText HydrantTypSEinzelZuleitungsVolumen(string VorhandenesVolumen)
        {
            return DitaTextLookup.GetDitaText("HydrantTypSEinzelZuleitungsVolumen", new System.Collections.Generic.Dictionary<string, object> { { "VorhandenesVolumen", VorhandenesVolumen } });
        }

        public static Talrovel.Messages.Contracts.DitaText HydraulischeWeicheSchaltungNichtErkannt()
        {
            return DitaTextLookup.GetDitaText("HydraulischeWeicheSchaltungNichtErkannt", null);
        }

        /// <summary>
        /// Parameterless counterpart of HzMagsFehlen: this method passes null, while the other
        /// passes a dictionary holding AnzahlMags.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HzMagFehlt()
        {
            return DitaTextLookup.GetDitaText("HzMagFehlt", null);
        }

        public static Talrovel.Messages.Contracts.DitaText HzMagsFehlen(string AnzahlMags)
        {
            return DitaTextLookup.GetDitaText("HzMagsFehlen", new System.Collections.Generic.Dictionary<string, object> { { "AnzahlMags", AnzahlMags } });
        }

        public static Talrovel.Messages.Contracts.DitaText HzSicherheitsVentilFehlt()
        {
            return DitaTextLookup.GetDitaText("HzSicherheitsVentilFehlt", null);
        }

        /// <summary>
        /// The HZ_ prefix with its underscore is part of the literal. Keys in this group mix the
        /// HZ_ and Hz spellings, and each is used as written.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_HydraulischeAbschnitteErfassungsFehler()
        {
            return DitaTextLookup.GetDitaText("HZ_HydraulischeAbschnitteErfassungsFehler", null);
        }

        /// <summary>
        /// volumenMin is the sole entry; a null argument is stored as the value without error.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_KeinPufferspeicherVerfügbar(string volumenMin)
        {
            return DitaTextLookup.GetDitaText("HZ_KeinPufferspeicherVerfügbar", new System.Collections.Generic.Dictionary<string, object> { { "volumenMin", volumenMin } });
        }

        /// <summary>
        /// Both temperature keys contain ä. Example: ("55", "70") yields
        /// primäreVorlaufTemperatur="55" and sekundäreVorlaufTemperatur="70", and nothing here
        /// checks which value is lower.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_KT_PrimaerKleinerSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            return DitaTextLookup.GetDitaText("HZ_KT_PrimaerKleinerSekundaerTemperatur", new System.Collections.Generic.Dictionary<string, object> { { "primäreVorlaufTemperatur", primäreVorlaufTemperatur }, { "sekundäreVorlaufTemperatur", sekundäreVorlaufTemperatur } });
        }

        public static Talrovel.Messages.Contracts.DitaText HZ_LizenzFür_MultiKessel_fehlt()
        {
            return DitaTextLookup.GetDitaText("HZ_LizenzFür_MultiKessel_fehlt", null);
        }

        public static Talrovel.Messages.Contracts.DitaText HZ_Mindestens1ZirkulationsKreis()
        {
            return DitaTextLookup.GetDitaText("HZ_Mindestens1ZirkulationsKreis", null);
        }

        /// <summary>
        /// Two entries, leistung and minleistung, both keyed in lowercase.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_Mindest_Leistung_Hinweis(string leistung, string minleistung)
        {
            return DitaTextLookup.GetDitaText("HZ_Mindest_Leistung_Hinweis", new System.Collections.Generic.Dictionary<string, object> { { "leistung", leistung }, { "minleistung", minleistung } });
        }

        /// <summary>
        /// The third key is minmassenstrm, copied from the parameter name as it stands. The quoted
        /// key and the parameter identifier are separate, so renaming the parameter leaves the key
        /// unchanged.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_Mindest_Massenstrom_Hinweis(string massenstrom, string leistung, string minmassenstrm)
        {
            return DitaTextLookup.GetDitaText("HZ_Mindest_Massenstrom_Hinweis", new System.Collections.Generic.Dictionary<string, object> { { "massenstrom", massenstrom }, { "leistung", leistung }, { "minmassenstrm", minmassenstrm } });
        }

        /// <summary>
        /// Along with the method below, this method differs in plural versus singular form and in
        /// the case of one letter, so the two literals are distinct keys.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_MischerSchaltungenNichtErkannt()
        {
            return DitaTextLookup.GetDitaText("HZ_MischerSchaltungenNichtErkannt", null);
        }

        public static Talrovel.Messages.Contracts.DitaText HZ_MischerschaltungNichtErkannt()
        {
            return DitaTextLookup.GetDitaText("HZ_MischerschaltungNichtErkannt", null);
        }

        /// <summary>
        /// Like the other parameterless methods, this one passes null as its set of values.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_NachladeLeistungPufferspeicherFehlt()
        {
            return DitaTextLookup.GetDitaText("HZ_NachladeLeistungPufferspeicherFehlt", null);
        }
    }
}
