/*
 * Builds the localized diagnostic messages used for pipe-network and mixer checks. Each public
 * factory method returns a new DitaText with three arguments: a plain one-line Norwegian message,
 * an HTML help page made by _Format, and a literal key string equal to the method's own name.
 * Callers pass values that are already formatted as strings, and the methods insert them unchanged
 * into both texts. The key is a literal rather than nameof, so renaming a method leaves its key
 * unchanged. No state is shared, and the methods can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte;

public static partial class DitaTextFactory
{
    /// <summary>
    /// Wraps text in a fixed HTML page: a UTF-8 meta tag, a link to commonltr.css, an inline Segoe
    /// UI 10pt body style, and a single paragraph inside a taskbody div. The CSS braces are doubled
    /// so that string.Format emits them as literal braces and treats only {0} as a placeholder. The
    /// text is inserted as-is, without HTML encoding, so the list markup that some callers pass
    /// becomes real markup inside the paragraph. Braces inside text are safe because the text is an
    /// argument, not part of the format string.
    /// </summary>
    private static string _Format(string text)
    {
        return string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", text);
    }

    /// <summary>
    /// Both texts are identical; the reason is appended after "Årsak:" and ends with a period. For
    /// example, a reason of "ingen data" gives "... Årsak: ingen data.".
    /// </summary>
    public static DitaText MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden(string ursache)
    {
        return new DitaText(
            $"Den nødvendige nedstrøms volumstrømmen for en turbulent ringstrøm kunne ikke bestemmes. Årsak: {ursache}.", _Format($"Den nødvendige nedstrøms volumstrømmen for en turbulent ringstrøm kunne ikke bestemmes. Årsak: {ursache}."), "MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden");
    }

    /// <summary>
    /// The code appends " %" after each argument, so callers pass bare numbers. For example, ("50",
    /// "42") gives "Fyllingsnivået på min. 50 % er ikke nådd (42 %).". The HTML help text has no
    /// placeholders despite its $ prefix, so it is the same advice for every call.
    /// </summary>
    public static DitaText MinimalerFüllungsgradUnterschritten(string füllingsgradmin, string effektiverFüllungsGrad)
    {
        return new DitaText(
            $"Fyllingsnivået på min. {füllingsgradmin} % er ikke nådd ({effektiverFüllungsGrad} %).", _Format($"Hvis fyllingsgraden er for lav, reduseres eller uteblir svampeffekten. Kontroller gradienten og dimensjonene på seksjonen."), "MinimalerFüllungsgradUnterschritten");
    }

    /// <summary>
    /// No unit is appended to any of the three values, so callers must include units in the
    /// strings. For example, ("5 kPa", "15 kPa", "20 kPa") renders the target range as "[5 kPa - 15
    /// kPa] (20 kPa)". The help page lists two items to check.
    /// </summary>
    public static DitaText MischerDruckverlustNichtOptimal(string optimalerDruckVerlustMin, string optimalerDruckVerlustMax, string druckverlust)
    {
        return new DitaText(
            $"Trykktapet over blandebatteriet ligger utenfor designmålverdien på [{optimalerDruckVerlustMin} - {optimalerDruckVerlustMax}] ({druckverlust}).", _Format($"Vennligst sjekk "
               + "   <ul>\r\n"
               + "  <li>volumstrømmene og fordelingen av nettverket</li>\r\n"
               + "  <li>den innstilte produktsekvensen eller det innstilte produktet</li>\r\n"
               + "</ul>"
               + ""), "MischerDruckverlustNichtOptimal");
    }

    /// <summary>
    /// The help page lists a fixed set of four supported circuit types. If support for another type
    /// is added, this list is not updated automatically and must be edited here.
    /// </summary>
    public static DitaText MischerSchaltungNichtErkannt()
    {
        return new DitaText(
            "Blandekretsen ble ikke gjenkjent.", _Format($"Støttede kretser er: "
               + "   <ul>\r\n"
               + "  <li>Avbøyningskrets</li>\r\n"
               + "  <li>Blandingskrets</li>\r\n"
               + "  <li>Bypass-krets</li>\r\n"
               + "  <li>Injeksjonskrets</li>\r\n"
               + "</ul>"
               + ""), "MischerSchaltungNichtErkannt");
    }

    /// <summary>
    /// The help text opens with a sentence and then continues straight into a three-item list of
    /// remedies, with no line break before the list.
    /// </summary>
    public static DitaText MischerSchaltungsVerkettungUnzulaessig()
    {
        return new DitaText(
            "Utillatelig sammenkobling av kretser gjenkjennes.", _Format($"Ved sammenkobling av kretser må mengdene mellom kretsene enten være variable eller konstante.  <ul>\r\n"
               + "  <li>Modifiser kretsen i henhold til dette.</li>\r\n"
               + "  <li>Kontroller antall pumper; om nødvendig inkluderes en pumpe i den valgte startkomponenten.</li>\r\n"
               + "  <li>Separer kretsene ved hjelp av en hydraulisk separator.</li>\r\n"
               + "</ul>"
               + ""), "MischerSchaltungsVerkettungUnzulaessig");
    }

    /// <summary>
    /// Both texts name the mixer temperature first and the inlet temperature second. Callers must
    /// keep that argument order, or the sentence will report the values the wrong way round.
    /// </summary>
    public static DitaText MischerVorlaufTemperaturZuGross(string mischerTemperatur, string vorlaufTemperatur)
    {
        return new DitaText(
            $"Den spesifiserte fremløpstemperaturen {mischerTemperatur} til blanderen er større enn temperaturen {vorlaufTemperatur} ved blanderens inngang.", _Format($"Den spesifiserte fremløpstemperaturen {mischerTemperatur} til blanderen er større enn temperaturen {vorlaufTemperatur} ved blanderens inngang."), "MischerVorlaufTemperaturZuGross");
    }

    /// <summary>
    /// The pipe name is wrapped in escaped double quotes. The help page ends with a sentence placed
    /// after the closing list tag, giving the alternative of switching to regulation-based or
    /// manual insulation.
    /// </summary>
    public static DitaText MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(string Rohr)
    {
        return new DitaText(
            $"Isolasjonsproduktet som er valgt fra katalogen, kan ikke gi tilstrekkelig isolasjon for røret \"{Rohr}\".", _Format($"Vennligst sjekk"
               + "   <ul>\r\n"
               + "  <li>den prosentvise isolasjonstykkelsen</li>\r\n"
               + "  <li>det valgte isolasjonsproduktet</li>\r\n"
               + "</ul>"
               + "      Eller bytt til isolasjon i henhold til forskriftene eller manuelt."), "MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen");
    }

    /// <summary>
    /// Only the plain message carries the bracketed tag at the end; the HTML version leaves it out.
    /// The next method follows the same pattern.
    /// </summary>
    public static DitaText MitEtaThermVerbesserteEinregulierungsErgebnisse()
    {
        return new DitaText(
            $"Med en EtaTherm-ventil oppnås bedre innreguleringsresultater i denne installasjonsposisjonen. [TELVIRO]", _Format($"Med en EtaTherm-ventil oppnås bedre innreguleringsresultater i denne installasjonsposisjonen."), "MitEtaThermVerbesserteEinregulierungsErgebnisse");
    }

    /// <summary>
    /// This method mirrors the EtaTherm message, differing only in the valve name.
    /// </summary>
    public static DitaText MitMultiThermVerbesserteEinregulierungsErgebnisse()
    {
        return new DitaText(
            $"Med en Multitherm-ventil oppnås bedre innreguleringsresultater i denne installasjonsposisjonen. [TELVIRO]", _Format($"Med en Multitherm-ventil oppnås bedre innreguleringsresultater i denne installasjonsposisjonen."), "MitMultiThermVerbesserteEinregulierungsErgebnisse");
    }

    /// <summary>
    /// The count is inserted mid-sentence, after "ble", and the same text is used for both outputs.
    /// </summary>
    public static DitaText MoeglicheProblemBeiErfassungDerZeichnung(string Anzahl)
    {
        return new DitaText(
            $"Potensielle problemer ble {Anzahl} oppdaget da tegningen ble laget.", _Format($"Potensielle problemer ble {Anzahl} oppdaget da tegningen ble laget."), "MoeglicheProblemBeiErfassungDerZeichnung");
    }

    /// <summary>
    /// "DN " is placed before each diameter, so callers pass only the number. For example, ("50",
    /// "40") gives "DN 50 er større enn DN 40". The help text presents this as a warning when an
    /// existing-state calculation is available.
    /// </summary>
    public static DitaText NennweitenVergroesserungAbgehend(string nennweiteZuGroß, string nennweiteAbgehend)
    {
        return new DitaText(
            $"Utvidelse av nominell diameter: DN {nennweiteZuGroß} er større enn DN {nennweiteAbgehend} på en utgående seksjon.", _Format($"Denne feilen bør betraktes som en advarsel hvis det finnes en as-built-beregning."), "NennweitenVergroesserungAbgehend");
    }

    /// <summary>
    /// This is the incoming-section counterpart of the method above, with the same argument order:
    /// the oversized diameter first, then the section's diameter.
    /// </summary>
    public static DitaText NennweitenVergroesserungEingehend(string nennweiteZuGroß, string nennweiteEingehend)
    {
        return new DitaText(
            $"Utvidelse av nominell diameter: DN {nennweiteZuGroß} er større enn DN {nennweiteEingehend} for en innkommende seksjon.", _Format($"Denne feilen bør betraktes som en advarsel hvis en lagerberegning er tilgjengelig."), "NennweitenVergroesserungEingehend");
    }

    /// <summary>
    /// The help text is shared word for word with NennweitenVerkleinerungEingehend; only the
    /// section wording in the plain message differs.
    /// </summary>
    public static DitaText NennweitenVerkleinerungAbgehend(string nennweiteZuKlein, string nennweiteAbgehend)
    {
        return new DitaText(
            $"Reduksjon av nominell diameter: DN {nennweiteZuKlein} er mindre enn DN {nennweiteAbgehend} på en utgående seksjon.", _Format($"Velg rørserier i alternativene som inneholder de nødvendige nominelle diametrene eller større, og sjekk nettverket for spesifiserte nominelle diametre."), "NennweitenVerkleinerungAbgehend");
    }

    public static DitaText NennweitenVerkleinerungEingehend(string nennweiteZuKlein, string nennweiteEingehend)
    {
        return new DitaText(
            $"Reduksjon av nominell diameter: DN {nennweiteZuKlein} er mindre enn DN {nennweiteEingehend} på en inngående seksjon.", _Format($"Velg rørserier i alternativene som inneholder de nødvendige nominelle diametrene eller større, og sjekk nettverket for spesifiserte nominelle diametre."), "NennweitenVerkleinerungEingehend");
    }

    /// <summary>
    /// This method takes no parameters, so the message cannot say which ventilation section is
    /// unconnected.
    /// </summary>
    public static DitaText NichtAngeschlosseneLtTeilstrecke()
    {
        return new DitaText(
            "Ventilasjonsseksjonen har ingen utgående rør.", _Format($"Kontroller tilkoblingen av ventilasjonsseksjonen."), "NichtAngeschlosseneLtTeilstrecke");
    }

    /// <summary>
    /// The missing pressure is a lower bound. The text states that the pressure losses of the
    /// following sections still come on top of it.
    /// </summary>
    public static DitaText NichtGenuegendDruckInTeilstrecke(string fehlender_Druck)
    {
        return new DitaText(
            $"Utilstrekkelig trykk i delseksjon: minst {fehlender_Druck} pluss trykktap i påfølgende delseksjoner mangler.", _Format($"Utilstrekkelig trykk i delseksjon: minst {fehlender_Druck} pluss trykktap i påfølgende delseksjoner mangler."), "NichtGenuegendDruckInTeilstrecke");
    }

    /// <summary>
    /// The medium is placed before "tilkobling", and the connection name is wrapped in single
    /// quotes. There is no closing period.
    /// </summary>
    public static DitaText NichtVerbundenerAnschluss(string medium, string anschluss)
    {
        return new DitaText(
            $"Utilkoblet {medium} tilkobling av '{anschluss}'", _Format($"Utilkoblet {medium} tilkobling av '{anschluss}'"), "NichtVerbundenerAnschluss");
    }

    public static DitaText NutzungseinheitenSymbolNichtMehrUnterstuezt()
    {
        return new DitaText(
            "Symbolet for bruksenhet støttes ikke lenger. Utnyttelsesenheten kan nå velges direkte i forbrukeregenskapene.", _Format($"Symbolet for bruksenhet støttes ikke lenger. Utnyttelsesenheten kan nå velges direkte i forbrukeregenskapene."), "NutzungseinheitenSymbolNichtMehrUnterstuezt");
    }

    /// <summary>
    /// This method and OpenPipe2 hard-code the counts 1 and 2 to get the singular and plural
    /// wording. OpenPipes takes any count as a string.
    /// </summary>
    public static DitaText OpenPipe1()
    {
        return new DitaText(
            "Rør med 1 åpen rørende", _Format($"Rør med 1 åpen rørende"), "OpenPipe1");
    }

    public static DitaText OpenPipe2()
    {
        return new DitaText(
            "Rør med 2 åpne rørender", _Format($"Rør med 2 åpne rørender"), "OpenPipe2");
    }

    public static DitaText OpenPipes(string anzahl)
    {
        return new DitaText(
            $"Det finnes totalt {anzahl} åpne rørender", _Format($"Det finnes totalt {anzahl} åpne rørender"), "OpenPipes");
    }

    /// <summary>
    /// The requirement value appears inside the first quoted option name, and the available
    /// pressure per metre is compared with the minimum. All three values are inserted as given, so
    /// their units come from the caller.
    /// </summary>
    public static DitaText OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(string vorgabe, string verfuegbarer_Druck_pro_Meter, string minimaler_Druck_pro_Meter)
    {
        return new DitaText(
            $"Deaktiver alternativene \"Etasje- og individuelle tilførselsledninger for {vorgabe} dimensjonert\" og \"Hovedfordelingsledninger har en tendens til å være mindre\", da det tilgjengelige trykket i den mest ugunstige strømningsbanen med {verfuegbarer_Druck_pro_Meter} er mindre enn {minimaler_Druck_pro_Meter}.", _Format($"Deaktiver alternativene \"Etasje- og individuelle tilførselsledninger for {vorgabe} dimensjonert\" og \"Hovedfordelingsledninger har en tendens til å være mindre\", da det tilgjengelige trykket i den mest ugunstige strømningsbanen med {verfuegbarer_Druck_pro_Meter} er mindre enn {minimaler_Druck_pro_Meter}."), "OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein");
    }

    /// <summary>
    /// The first argument may be either a symbol ID or a section type. The second is shown as the
    /// ID in parentheses, and the help text gives general advice only.
    /// </summary>
    public static DitaText OptionenProduktNichtVerfuegbar(string symbolIdOderTeilstreckenTyp, string produktfolge)
    {
        return new DitaText(
            $"Produktsekvensen som er angitt i alternativene for '{symbolIdOderTeilstreckenTyp}' er ikke tilgjengelig i den gjeldende materialkonfigurasjonen (ID='{produktfolge}').", _Format($"Vennligst juster designalternativene eller endre materialkonfigurasjonen."), "OptionenProduktNichtVerfuegbar");
    }

    /// <summary>
    /// This message is fixed, with no parameters, and names no segment.
    /// </summary>
    public static DitaText PipeSegmentLaenge0()
    {
        return new DitaText(
            "Rørsegment med lengde 0 funnet.", _Format($"Rørsegment med lengde 0 funnet."), "PipeSegmentLaenge0");
    }

    /// <summary>
    /// The connection name is wrapped in single quotes. The text presents the problem as a
    /// data-entry error.
    /// </summary>
    public static DitaText PositionVonAnschlussNichtGesetzt(string Anschluss)
    {
        return new DitaText(
            $"Feil ved datainnføring: Posisjonen til tilkoblingen '{Anschluss}' er ikke angitt.", _Format($"Feil ved datainnføring: Posisjonen til tilkoblingen '{Anschluss}' er ikke angitt."), "PositionVonAnschlussNichtGesetzt");
    }

    public static DitaText ProblemeBeimKopierenVonTeilstrecken()
    {
        return new DitaText(
            "Det oppstod problemer ved kopiering av delseksjoner.", _Format($"Det oppstod problemer ved kopiering av delseksjoner."), "ProblemeBeimKopierenVonTeilstrecken");
    }

    /// <summary>
    /// This method and the two that follow all take a component name. This one reports that no
    /// product sequence could be determined, while the next two report a sequence with zero
    /// products or with more than one.
    /// </summary>
    public static DitaText ProduktFolgeFuerBauteilKannNichtErmitteltWerden(string Bauteilname)
    {
        return new DitaText(
            $"Produktsekvensen for komponenten \"{Bauteilname}\" kan ikke bestemmes.", _Format($"Produktsekvensen for komponenten \"{Bauteilname}\" kan ikke bestemmes."), "ProduktFolgeFuerBauteilKannNichtErmitteltWerden");
    }

    /// <summary>
    /// The empty-sequence case; the name is in single quotes, while the method above uses double
    /// quotes.
    /// </summary>
    public static DitaText ProduktFolgeVonBauteilEnthältKeineProdukte(string Bauteilname)
    {
        return new DitaText(
            $"Produktsekvensen til komponenten '{Bauteilname}' inneholder ingen produkter.", _Format($"Produktsekvensen til komponenten '{Bauteilname}' inneholder ingen produkter."), "ProduktFolgeVonBauteilEnthältKeineProdukte");
    }

    /// <summary>
    /// The plain message and the HTML text are identical; only the "mer enn 1 produkt" wording sets
    /// this apart from the empty case.
    /// </summary>
    public static DitaText ProduktFolgeVonBauteilEnthältMehrAls1Produkt(string Bauteilname)
    {
        return new DitaText(
            $"Produktsekvensen til komponenten '{Bauteilname}' inneholder mer enn 1 produkt.", _Format($"Produktsekvensen til komponenten '{Bauteilname}' inneholder mer enn 1 produkt."), "ProduktFolgeVonBauteilEnthältMehrAls1Produkt");
    }
}
