/*
 * Builds DitaText messages by name: every method here forwards a fixed key string, identical to
 * its own name, to DitaTextLookup.GetDitaText, together with its arguments. The arguments are
 * packed into a new Dictionary<string, object> keyed by the parameter names, or the method passes
 * null when it takes no arguments. No state is shared between calls: each call allocates its own
 * dictionary, and nothing here checks, parses or formats the argument strings before handing them
 * on. The returned DitaText is whatever GetDitaText returns for that key and argument set.
 */
namespace Talrovel.Messages.Services
{
using Talrovel.Messages.Contracts;
using System.Collections.Generic;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Packs five strings under keys spelled exactly as the parameters, including their mixed
        /// underscores and capitals. The key strings are literals, so renaming a parameter leaves
        /// its key unchanged, while editing a literal changes the key the lookup receives.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
        {
            // The first argument is the lookup key and matches the method name character for
            // character. The method name itself is not used at runtime, so renaming the method
            // keeps the same key, and changing the literal changes which text is fetched.
            return DitaTextLookup.GetDitaText("MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw",
                new Dictionary<string, object> { { "auswahlGrund", auswahlGrund }, { "maximale_Fliessgeschwindigkeit", maximale_Fliessgeschwindigkeit }, { "festgelegte_Nennweite", festgelegte_Nennweite }, { "Fliessgeschwindigkeit_von_GroesstemRohr", Fliessgeschwindigkeit_von_GroesstemRohr }, { "Volumenstrom", Volumenstrom } });
        }
        /// <summary>
        /// Example: MaximalerDifferenzdruckFuerRegulierventilUeberschritten("0.5") passes the key
        /// "MaximalerDifferenzdruckFuerRegulierventilUeberschritten" and a one-entry dictionary
        /// mapping "Differenzdruck" to "0.5". The string goes in as given, with no unit or number
        /// formatting added here.
        /// </summary>
        public static DitaText MaximalerDifferenzdruckFuerRegulierventilUeberschritten(string Differenzdruck)
        {
            return DitaTextLookup.GetDitaText("MaximalerDifferenzdruckFuerRegulierventilUeberschritten",
                new Dictionary<string, object> { { "Differenzdruck", Differenzdruck } });
        }
        /// <summary>
        /// Uses the same single key "Differenzdruck" as the method above. The two differ only in
        /// the lookup key, so a caller selects the text by choosing the method, not by the
        /// argument.
        /// </summary>
        public static DitaText MaximalerDruckverlustFuerThermostatVentilUeberschritten(string Differenzdruck)
        {
            return DitaTextLookup.GetDitaText("MaximalerDruckverlustFuerThermostatVentilUeberschritten",
                new Dictionary<string, object> { { "Differenzdruck", Differenzdruck } });
        }
        /// <summary>
        /// The three strings go in as given. The method neither parses nor compares
        /// "maximale_Anzahl" and "tatsaechliche_Anzahl", so any test on those counts is made by the
        /// caller before this call.
        /// </summary>
        public static DitaText MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten(string Bauteiltyp, string maximale_Anzahl, string tatsaechliche_Anzahl)
        {
            return DitaTextLookup.GetDitaText("MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten",
                new Dictionary<string, object> { { "Bauteiltyp", Bauteiltyp }, { "maximale_Anzahl", maximale_Anzahl }, { "tatsaechliche_Anzahl", tatsaechliche_Anzahl } });
        }
        /// <summary>
        /// Methods without parameters pass null as the argument dictionary rather than an empty
        /// one. Replacing null with an empty dictionary would hand GetDitaText a different value.
        /// </summary>
        public static DitaText MehrAls1Einspritzventil()
        {
            return DitaTextLookup.GetDitaText("MehrAls1Einspritzventil",
                null);
        }
        public static DitaText MehrAls1UebergangEinspritzleitungBauteil()
        {
            return DitaTextLookup.GetDitaText("MehrAls1UebergangEinspritzleitungBauteil",
                null);
        }
        /// <summary>
        /// Another null-argument call. The key is a literal containing a digit and must be kept
        /// exactly as written for the lookup to receive the same key.
        /// </summary>
        public static DitaText MehrAls2AbgehendeLtLeitungen()
        {
            return DitaTextLookup.GetDitaText("MehrAls2AbgehendeLtLeitungen",
                null);
        }
        /// <summary>
        /// Dictionary lookups do not depend on insertion order. Reordering the two entries inside
        /// the initializer therefore changes nothing about which key maps to which value.
        /// </summary>
        public static DitaText MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk(string MediumRuecklaufTeilstrecke, string MediumVorlaufTeilstrecke)
        {
            return DitaTextLookup.GetDitaText("MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk",
                new Dictionary<string, object> { { "MediumRuecklaufTeilstrecke", MediumRuecklaufTeilstrecke }, { "MediumVorlaufTeilstrecke", MediumVorlaufTeilstrecke } });
        }
        /// <summary>
        /// A null ProduktLink is stored as a null value, because Dictionary accepts null values for
        /// reference types. Only a null key would throw, and every key here is a non-null literal.
        /// </summary>
        public static DitaText MehrAlsEinProduktGefunden(string ProduktLink)
        {
            return DitaTextLookup.GetDitaText("MehrAlsEinProduktGefunden",
                new Dictionary<string, object> { { "ProduktLink", ProduktLink } });
        }
        public static DitaText MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden()
        {
            return DitaTextLookup.GetDitaText("MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden",
                null);
        }
        /// <summary>
        /// The single key is lowercase "ursache", while many keys in this class start with a
        /// capital. The default comparer is case-sensitive, so the case of the literal is part of
        /// the key.
        /// </summary>
        public static DitaText MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden(string ursache)
        {
            return DitaTextLookup.GetDitaText("MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden",
                new Dictionary<string, object> { { "ursache", ursache } });
        }
        /// <summary>
        /// Each key is the parameter name taken verbatim, umlauts included. Whatever reads these
        /// arguments sees exactly the spellings "füllingsgradmin" and "effektiverFüllungsGrad".
        /// </summary>
        public static DitaText MinimalerFüllungsgradUnterschritten(string füllingsgradmin, string effektiverFüllungsGrad)
        {
            return DitaTextLookup.GetDitaText("MinimalerFüllungsgradUnterschritten",
                new Dictionary<string, object> { { "füllingsgradmin", füllingsgradmin }, { "effektiverFüllungsGrad", effektiverFüllungsGrad } });
        }
        /// <summary>
        /// The minimum, maximum and actual values are passed as three separate strings. No order
        /// between min and max is checked, and the values are not combined into a range here.
        /// </summary>
        public static DitaText MischerDruckverlustNichtOptimal(string optimalerDruckVerlustMin, string optimalerDruckVerlustMax, string druckverlust)
        {
            return DitaTextLookup.GetDitaText("MischerDruckverlustNichtOptimal",
                new Dictionary<string, object> { { "optimalerDruckVerlustMin", optimalerDruckVerlustMin }, { "optimalerDruckVerlustMax", optimalerDruckVerlustMax }, { "druckverlust", druckverlust } });
        }
        public static DitaText MischerSchaltungNichtErkannt()
        {
            return DitaTextLookup.GetDitaText("MischerSchaltungNichtErkannt",
                null);
        }
        public static DitaText MischerSchaltungsVerkettungUnzulaessig()
        {
            return DitaTextLookup.GetDitaText("MischerSchaltungsVerkettungUnzulaessig",
                null);
        }
        /// <summary>
        /// Both temperatures are passed unconverted. The method does not compare them, so the
        /// caller decides when this message applies and formats the numbers.
        /// </summary>
        public static DitaText MischerVorlaufTemperaturZuGross(string mischerTemperatur, string vorlaufTemperatur)
        {
            return DitaTextLookup.GetDitaText("MischerVorlaufTemperaturZuGross",
                new Dictionary<string, object> { { "mischerTemperatur", mischerTemperatur }, { "vorlaufTemperatur", vorlaufTemperatur } });
        }
        public static DitaText MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(string Rohr)
        {
            return DitaTextLookup.GetDitaText("MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen",
                new Dictionary<string, object> { { "Rohr", Rohr } });
        }
        /// <summary>
        /// Parameterless texts such as this pair differ only by key. Adding a placeholder value
        /// later would mean replacing null with a dictionary that contains it.
        /// </summary>
        public static DitaText MitEtaThermVerbesserteEinregulierungsErgebnisse()
        {
            return DitaTextLookup.GetDitaText("MitEtaThermVerbesserteEinregulierungsErgebnisse",
                null);
        }
        public static DitaText MitMultiThermVerbesserteEinregulierungsErgebnisse()
        {
            return DitaTextLookup.GetDitaText("MitMultiThermVerbesserteEinregulierungsErgebnisse",
                null);
        }
        /// <summary>
        /// Anzahl is typed as string, so a count must be converted by the caller before the call,
        /// e.g. 3.ToString() gives "3". Any culture-specific formatting happens there, not here.
        /// </summary>
        public static DitaText MoeglicheProblemBeiErfassungDerZeichnung(string Anzahl)
        {
            return DitaTextLookup.GetDitaText("MoeglicheProblemBeiErfassungDerZeichnung",
                new Dictionary<string, object> { { "Anzahl", Anzahl } });
        }
        /// <summary>
        /// The four Nennweiten methods share one layout. The first key is "nennweiteZuGroß" or
        /// "nennweiteZuKlein", and the second is "nennweiteAbgehend" or "nennweiteEingehend". Each
        /// method pairs exactly one of each, under its own parameter names.
        /// </summary>
        public static DitaText NennweitenVergroesserungAbgehend(string nennweiteZuGroß, string nennweiteAbgehend)
        {
            return DitaTextLookup.GetDitaText("NennweitenVergroesserungAbgehend",
                new Dictionary<string, object> { { "nennweiteZuGroß", nennweiteZuGroß }, { "nennweiteAbgehend", nennweiteAbgehend } });
        }
        public static DitaText NennweitenVergroesserungEingehend(string nennweiteZuGroß, string nennweiteEingehend)
        {
            return DitaTextLookup.GetDitaText("NennweitenVergroesserungEingehend",
                new Dictionary<string, object> { { "nennweiteZuGroß", nennweiteZuGroß }, { "nennweiteEingehend", nennweiteEingehend } });
        }
        /// <summary>
        /// Same two-entry layout as the Vergroesserung pair, with "nennweiteZuKlein" replacing
        /// "nennweiteZuGroß" as the first key.
        /// </summary>
        public static DitaText NennweitenVerkleinerungAbgehend(string nennweiteZuKlein, string nennweiteAbgehend)
        {
            return DitaTextLookup.GetDitaText("NennweitenVerkleinerungAbgehend",
                new Dictionary<string, object> { { "nennweiteZuKlein", nennweiteZuKlein }, { "nennweiteAbgehend", nennweiteAbgehend } });
        }
        public static DitaText NennweitenVerkleinerungEingehend(string nennweiteZuKlein, string nennweiteEingehend)
        {
            return DitaTextLookup.GetDitaText("NennweitenVerkleinerungEingehend",
                new Dictionary<string, object> { { "nennweiteZuKlein", nennweiteZuKlein }, { "nennweiteEingehend", nennweiteEingehend } });
        }
        public static DitaText NichtAngeschlosseneLtTeilstrecke()
        {
            return DitaTextLookup.GetDitaText("NichtAngeschlosseneLtTeilstrecke",
                null);
        }
        /// <summary>
        /// The one key "fehlender_Druck" contains an underscore. The value is passed unchanged,
        /// with no sign, emptiness or unit check.
        /// </summary>
        public static DitaText NichtGenuegendDruckInTeilstrecke(string fehlender_Druck)
        {
            return DitaTextLookup.GetDitaText("NichtGenuegendDruckInTeilstrecke",
                new Dictionary<string, object> { { "fehlender_Druck", fehlender_Druck } });
        }
        /// <summary>
        /// The collection initializer calls Add for each entry, so two entries with the same key
        /// would throw ArgumentException at this call. That is why every key within one initializer
        /// must stay distinct.
        /// </summary>
        public static DitaText NichtVerbundenerAnschluss(string medium, string anschluss)
        {
            return DitaTextLookup.GetDitaText("NichtVerbundenerAnschluss",
                new Dictionary<string, object> { { "medium", medium }, { "anschluss", anschluss } });
        }
        public static DitaText NutzungseinheitenSymbolNichtMehrUnterstuezt()
        {
            return DitaTextLookup.GetDitaText("NutzungseinheitenSymbolNichtMehrUnterstuezt",
                null);
        }
        /// <summary>
        /// OpenPipe1 and OpenPipe2 take no arguments, while OpenPipes passes its count under
        /// "anzahl". Choosing among the three is left to the caller.
        /// </summary>
        public static DitaText OpenPipe1()
        {
            return DitaTextLookup.GetDitaText("OpenPipe1",
                null);
        }
        public static DitaText OpenPipe2()
        {
            return DitaTextLookup.GetDitaText("OpenPipe2",
                null);
        }
        /// <summary>
        /// Example: OpenPipes("4") yields the key "OpenPipes" and a dictionary with the single
        /// entry "anzahl" → "4".
        /// </summary>
        public static DitaText OpenPipes(string anzahl)
        {
            return DitaTextLookup.GetDitaText("OpenPipes",
                new Dictionary<string, object> { { "anzahl", anzahl } });
        }
        /// <summary>
        /// "vorgabe" and the two per-metre strings are passed without comparison. Establishing the
        /// relation between "verfuegbarer_Druck_pro_Meter" and "minimaler_Druck_pro_Meter" is the
        /// caller's job.
        /// </summary>
        public static DitaText OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(string vorgabe, string verfuegbarer_Druck_pro_Meter, string minimaler_Druck_pro_Meter)
        {
            return DitaTextLookup.GetDitaText("OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein",
                new Dictionary<string, object> { { "vorgabe", vorgabe }, { "verfuegbarer_Druck_pro_Meter", verfuegbarer_Druck_pro_Meter }, { "minimaler_Druck_pro_Meter", minimaler_Druck_pro_Meter } });
        }
        /// <summary>
        /// The first value is stored as an opaque string under "symbolIdOderTeilstreckenTyp".
        /// Nothing here distinguishes what kind of identifier it holds.
        /// </summary>
        public static DitaText OptionenProduktNichtVerfuegbar(string symbolIdOderTeilstreckenTyp, string produktfolge)
        {
            return DitaTextLookup.GetDitaText("OptionenProduktNichtVerfuegbar",
                new Dictionary<string, object> { { "symbolIdOderTeilstreckenTyp", symbolIdOderTeilstreckenTyp }, { "produktfolge", produktfolge } });
        }
        public static DitaText PipeSegmentLaenge0()
        {
            return DitaTextLookup.GetDitaText("PipeSegmentLaenge0",
                null);
        }
        /// <summary>
        /// "Anschluss" with a capital A is a different dictionary key from the lowercase
        /// "anschluss" used by NichtVerbundenerAnschluss. Each text receives its value under its
        /// own spelling.
        /// </summary>
        public static DitaText PositionVonAnschlussNichtGesetzt(string Anschluss)
        {
            return DitaTextLookup.GetDitaText("PositionVonAnschlussNichtGesetzt",
                new Dictionary<string, object> { { "Anschluss", Anschluss } });
        }
        public static DitaText ProblemeBeimKopierenVonTeilstrecken()
        {
            return DitaTextLookup.GetDitaText("ProblemeBeimKopierenVonTeilstrecken",
                null);
        }
        /// <summary>
        /// All three ProduktFolge methods pass one value under "Bauteilname" and differ only in the
        /// key string. The same component name can therefore be reported with any of the three
        /// texts.
        /// </summary>
        public static DitaText ProduktFolgeFuerBauteilKannNichtErmitteltWerden(string Bauteilname)
        {
            return DitaTextLookup.GetDitaText("ProduktFolgeFuerBauteilKannNichtErmitteltWerden",
                new Dictionary<string, object> { { "Bauteilname", Bauteilname } });
        }
        public static DitaText ProduktFolgeVonBauteilEnthältKeineProdukte(string Bauteilname)
        {
            return DitaTextLookup.GetDitaText("ProduktFolgeVonBauteilEnthältKeineProdukte",
                new Dictionary<string, object> { { "Bauteilname", Bauteilname } });
        }
        public static DitaText ProduktFolgeVonBauteilEnthältMehrAls1Produkt(string Bauteilname)
        {
            return DitaTextLookup.GetDitaText("ProduktFolgeVonBauteilEnthältMehrAls1Produkt",
                new Dictionary<string, object> { { "Bauteilname", Bauteilname } });
        }
        /// <summary>
        /// All five keys are always added. A caller with fewer pipe values still has to supply each
        /// Rohr argument, and a null or empty string is passed through as is.
        /// </summary>
        public static DitaText ProduktFuerBauteilKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Grund)
        {
            return DitaTextLookup.GetDitaText("ProduktFuerBauteilKannNichtErmitteltWerden",
                new Dictionary<string, object> { { "Bauteilname", Bauteilname }, { "Rohr1", Rohr1 }, { "Rohr2", Rohr2 }, { "Rohr3", Rohr3 }, { "Grund", Grund } });
        }
        /// <summary>
        /// Adds "Rohr4" to the layout of the previous method, giving six entries. The keys shared
        /// by both methods are spelled identically.
        /// </summary>
        public static DitaText ProduktFuerKreuzstueckKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Rohr4, string Grund)
        {
            return DitaTextLookup.GetDitaText("ProduktFuerKreuzstueckKannNichtErmitteltWerden",
                new Dictionary<string, object> { { "Bauteilname", Bauteilname }, { "Rohr1", Rohr1 }, { "Rohr2", Rohr2 }, { "Rohr3", Rohr3 }, { "Rohr4", Rohr4 }, { "Grund", Grund } });
        }
        /// <summary>
        /// Unlike the two preceding product methods, this one passes null. No component name or
        /// pipe strings reach this text.
        /// </summary>
        public static DitaText ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden()
        {
            return DitaTextLookup.GetDitaText("ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden",
                null);
        }
        public static DitaText ProduktNichtZugewiesen(string Bauteilname)
        {
            return DitaTextLookup.GetDitaText("ProduktNichtZugewiesen",
                new Dictionary<string, object> { { "Bauteilname", Bauteilname } });
        }
        public static DitaText ProZirkulationskreisIstNurEinThermischesVentilZulaessig()
        {
            return DitaTextLookup.GetDitaText("ProZirkulationskreisIstNurEinThermischesVentilZulaessig",
                null);
        }
        public static DitaText PumpenLeistungNichtAusreichend()
        {
            return DitaTextLookup.GetDitaText("PumpenLeistungNichtAusreichend",
                null);
        }
        /// <summary>
        /// The Pwcc pair splits two cases. The first passes no arguments, and the second passes its
        /// count as "anzahlEingehend".
        /// </summary>
        public static DitaText PwccRuecklaufFehlendeEingehendeTeilstrecke()
        {
            return DitaTextLookup.GetDitaText("PwccRuecklaufFehlendeEingehendeTeilstrecke",
                null);
        }
        public static DitaText PwccRuecklaufZuvieleEingehendeTeilstrecken(string anzahlEingehend)
        {
            return DitaTextLookup.GetDitaText("PwccRuecklaufZuvieleEingehendeTeilstrecken",
                new Dictionary<string, object> { { "anzahlEingehend", anzahlEingehend } });
        }
        /// <summary>
        /// The "RBZ_" prefix is part of each literal key from here on. Dropping it would change the
        /// key the lookup receives.
        /// </summary>
        public static DitaText RBZ_AnschluesseImBereichDeckenausfaedelung()
        {
            return DitaTextLookup.GetDitaText("RBZ_AnschluesseImBereichDeckenausfaedelung",
                null);
        }
        public static DitaText RBZ_AnschlussAufAnbindeHöhe()
        {
            return DitaTextLookup.GetDitaText("RBZ_AnschlussAufAnbindeHöhe",
                null);
        }
        public static DitaText RBZ_AnschlussAufRückführungsHöhe()
        {
            return DitaTextLookup.GetDitaText("RBZ_AnschlussAufRückführungsHöhe",
                null);
        }
        /// <summary>
        /// RBZ_BauteilAnschlussFase, RBZ_BauteilFase and RBZ_SammelleitungFase all use the key
        /// "FaseLength". Only the lookup key tells the three texts apart.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussFase(string FaseLength)
        {
            return DitaTextLookup.GetDitaText("RBZ_BauteilAnschlussFase",
                new Dictionary<string, object> { { "FaseLength", FaseLength } });
        }
        /// <summary>
        /// The value goes under "SammelAnschlussHeight", a key whose wording is not taken from the
        /// method name. The key and the method name must therefore be edited independently.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussleitungHoehe(string SammelAnschlussHeight)
        {
            return DitaTextLookup.GetDitaText("RBZ_BauteilAnschlussleitungHoehe",
                new Dictionary<string, object> { { "SammelAnschlussHeight", SammelAnschlussHeight } });
        }
        public static DitaText RBZ_BauteilAnschlussUebereinander()
        {
            return DitaTextLookup.GetDitaText("RBZ_BauteilAnschlussUebereinander",
                null);
        }
        public static DitaText RBZ_BauteilAnschlussZuDicht()
        {
            return DitaTextLookup.GetDitaText("RBZ_BauteilAnschlussZuDicht",
                null);
        }
        public static DitaText RBZ_BauteilFase(string FaseLength)
        {
            return DitaTextLookup.GetDitaText("RBZ_BauteilFase",
                new Dictionary<string, object> { { "FaseLength", FaseLength } });
        }
        public static DitaText RBZ_BauteilVerteillleitung(string Verzug)
        {
            return DitaTextLookup.GetDitaText("RBZ_BauteilVerteillleitung",
                new Dictionary<string, object> { { "Verzug", Verzug } });
        }
        /// <summary>
        /// Parameterless RBZ methods like this one and those that follow send only their key. No
        /// measured value reaches the text through these calls.
        /// </summary>
        public static DitaText RBZ_BeluefungsventilZwischenVerbraucher()
        {
            return DitaTextLookup.GetDitaText("RBZ_BeluefungsventilZwischenVerbraucher",
                null);
        }
        public static DitaText RBZ_DeckenausfaedelungHoeheZuGering()
        {
            return DitaTextLookup.GetDitaText("RBZ_DeckenausfaedelungHoeheZuGering",
                null);
        }
        public static DitaText RBZ_DirekteNebenlueftungAbstand()
        {
            return DitaTextLookup.GetDitaText("RBZ_DirekteNebenlueftungAbstand",
                null);
        }
        public static DitaText RBZ_DirekteNebenlueftungRaumgrenze()
        {
            return DitaTextLookup.GetDitaText("RBZ_DirekteNebenlueftungRaumgrenze",
                null);
        }
        public static DitaText RBZ_FaseBelueftungsVentil()
        {
            return DitaTextLookup.GetDitaText("RBZ_FaseBelueftungsVentil",
                null);
        }
        public static DitaText RBZ_FettUndSwNichtZulaessig()
        {
            return DitaTextLookup.GetDitaText("RBZ_FettUndSwNichtZulaessig",
                null);
        }
        public static DitaText RBZ_HorizontaleLeitungZuNaheAnAnschluss()
        {
            return DitaTextLookup.GetDitaText("RBZ_HorizontaleLeitungZuNaheAnAnschluss",
                null);
        }
        public static DitaText RBZ_KonstruktionInnerhalbRaumgrenzeNichtMoeglich()
        {
            return DitaTextLookup.GetDitaText("RBZ_KonstruktionInnerhalbRaumgrenzeNichtMoeglich",
                null);
        }
        public static DitaText RBZ_RaumHoeheZuGering()
        {
            return DitaTextLookup.GetDitaText("RBZ_RaumHoeheZuGering",
                null);
        }
        public static DitaText RBZ_SammelleitungFase(string FaseLength)
        {
            return DitaTextLookup.GetDitaText("RBZ_SammelleitungFase",
                new Dictionary<string, object> { { "FaseLength", FaseLength } });
        }
        public static DitaText RBZ_UmlueftungAbstand()
        {
            return DitaTextLookup.GetDitaText("RBZ_UmlueftungAbstand",
                null);
        }
        public static DitaText RBZ_UmlueftungAbstandHorizontal()
        {
            return DitaTextLookup.GetDitaText("RBZ_UmlueftungAbstandHorizontal",
                null);
        }
        public static DitaText RBZ_UmlueftungRaumgrenze()
        {
            return DitaTextLookup.GetDitaText("RBZ_UmlueftungRaumgrenze",
                null);
        }
        public static DitaText RBZ_UmlueftungZwischenVerbraucher()
        {
            return DitaTextLookup.GetDitaText("RBZ_UmlueftungZwischenVerbraucher",
                null);
        }
        public static DitaText RBZ_VerbraucherImAusfaedelungsbereich()
        {
            return DitaTextLookup.GetDitaText("RBZ_VerbraucherImAusfaedelungsbereich",
                null);
        }
        public static DitaText RBZ_VertikaleLeitungZuNaheAnAnschluss()
        {
            return DitaTextLookup.GetDitaText("RBZ_VertikaleLeitungZuNaheAnAnschluss",
                null);
        }
        /// <summary>
        /// Seven strings go into one dictionary: "ventilBezeichnung", "autoritaetMax" and
        /// "autoritaetMin", the two "...Kv" limits, and "ventilAutoritaet" with
        /// "ventilAutoritaetKv". The method does not check that min lies below max or that any
        /// value parses as a number.
        /// </summary>
        public static DitaText RegulierVentilAusserhalbVonAutoritaetsBereich(string ventilBezeichnung, string autoritaetMax, string autoritaetMin, string autoritaetMaxKv, string autoritaetMinKv, string ventilAutoritaet, string ventilAutoritaetKv)
        {
            return DitaTextLookup.GetDitaText("RegulierVentilAusserhalbVonAutoritaetsBereich",
                new Dictionary<string, object> { { "ventilBezeichnung", ventilBezeichnung }, { "autoritaetMax", autoritaetMax }, { "autoritaetMin", autoritaetMin }, { "autoritaetMaxKv", autoritaetMaxKv }, { "autoritaetMinKv", autoritaetMinKv }, { "ventilAutoritaet", ventilAutoritaet }, { "ventilAutoritaetKv", ventilAutoritaetKv } });
        }
        /// <summary>
        /// The Uebergabe pair mirrors each other. The Ueberschritten method passes
        /// "MaxDifferenzdruck" and the Unterschritten method passes "MinDifferenzdruck", each next
        /// to "Differenzdruck". Keep the limit key matched to its method when editing.
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUeberschritten(string MaxDifferenzdruck, string Differenzdruck)
        {
            return DitaTextLookup.GetDitaText("RegulierventilDifferenzDruckBereichUebergabeUeberschritten",
                new Dictionary<string, object> { { "MaxDifferenzdruck", MaxDifferenzdruck }, { "Differenzdruck", Differenzdruck } });
        }
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUnterschritten(string MinDifferenzdruck, string Differenzdruck)
        {
            return DitaTextLookup.GetDitaText("RegulierventilDifferenzDruckBereichUebergabeUnterschritten",
                new Dictionary<string, object> { { "MinDifferenzdruck", MinDifferenzdruck }, { "Differenzdruck", Differenzdruck } });
        }
        public static DitaText ReinigungsrohreAmEndeDerFallleitung()
        {
            return DitaTextLookup.GetDitaText("ReinigungsrohreAmEndeDerFallleitung",
                null);
        }
        /// <summary>
        /// Numbers inside these keys belong to the literal strings and are never passed as values.
        /// Changing one of them produces a different key, not a different argument.
        /// </summary>
        public static DitaText ReinigungsverschlüsseAlle20Meter()
        {
            return DitaTextLookup.GetDitaText("ReinigungsverschlüsseAlle20Meter",
                null);
        }
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter()
        {
            return DitaTextLookup.GetDitaText("ReinigungsverschlüsseOhneRichtungsänderungenAbDN200Alle60Meter",
                null);
        }
        public static DitaText ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter()
        {
            return DitaTextLookup.GetDitaText("ReinigungsverschlüsseOhneRichtungsänderungenBisDN150Alle40Meter",
                null);
        }
        public static DitaText RlvBefindetSichNichtInVerbraucherTeilstrecke()
        {
            return DitaTextLookup.GetDitaText("RlvBefindetSichNichtInVerbraucherTeilstrecke",
                null);
        }
        /// <summary>
        /// This method keeps nothing between calls. Each call builds its arguments afresh (here
        /// null) and goes to GetDitaText again.
        /// </summary>
        public static DitaText RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde()
        {
            return DitaTextLookup.GetDitaText("RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde",
                null);
        }
        public static DitaText RohrKreuzungsPunktWirdNichtUnterstuetzt()
        {
            return DitaTextLookup.GetDitaText("RohrKreuzungsPunktWirdNichtUnterstuetzt",
                null);
        }
        public static DitaText RohrlaengeKleiner0()
        {
            return DitaTextLookup.GetDitaText("RohrlaengeKleiner0",
                null);
        }
        /// <summary>
        /// The class has no fields, so the order in which these methods are called does not matter
        /// to this code.
        /// </summary>
        public static DitaText RohrnetzMagFehlt()
        {
            return DitaTextLookup.GetDitaText("RohrnetzMagFehlt",
                null);
        }
    }
}
