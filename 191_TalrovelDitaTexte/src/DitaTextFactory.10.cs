/*
 * Builds the Norwegian user-facing messages for cooling-network checks, pipe and fitting
 * selection, adapters, symbol lookup and gaps in product data, and returns each one as a DitaText.
 * Each method inserts its string arguments into fixed text and passes the result to
 * CreateHtmlString. Some methods pass a single message and others pass a message plus a second,
 * explanatory text. The last argument always repeats the method's own name, so each result carries
 * a key that matches the factory that made it. No method checks, formats or converts its inputs,
 * so units, decimal places and number formatting are the caller's job.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The first argument is the mixer's target flow temperature and the second is the
        /// temperature at its inlet. They appear in that order in the text, so swapping them at the
        /// call site gives a message whose numbers contradict its wording.
        /// </summary>
        public static DitaText KaelteMischerVorlaufTemperaturZuKlein(string mischerTemperatur, string vorlaufTemperatur)
        {
            DitaText ditaText = CreateHtmlString($"Den spesifiserte fremløpstemperaturen {mischerTemperatur} til blanderen er lavere enn temperaturen {vorlaufTemperatur} ved blanderens innløp.", "KaelteMischerVorlaufTemperaturZuKlein");
            return ditaText;
        }

        /// <summary>
        /// The text already adds " %" after the value, so the caller passes the bare number. For
        /// example, "85" gives "dekker 85 % av det maksimale behovet", while passing "85 %" would
        /// print the sign twice.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerAnteilBedarf(string anteilInProzent)
        {
            DitaText ditaText = CreateHtmlString($"Kjølegeneratoren dekker {anteilInProzent} % av det maksimale behovet.", "KaelteQAbgabeKaelteErzeugerAnteilBedarf");
            return ditaText;
        }

        /// <summary>
        /// Uses the two-text overload. The short first text states that the output is missing, and
        /// the second explains that the network is then sized only from the summed consumer loads.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerNichtAngegeben()
        {
            DitaText ditaText = CreateHtmlString("Det er ennå ikke lagt inn noen utgangskapasitet for kjølegeneratoren.", "Kjøleaggregatets effektkapasitet er ikke spesifisert. Rørnettet er dimensjonert utelukkende på grunnlag av den samlede effekten til forbrukerne.", "KaelteQAbgabeKaelteErzeugerNichtAngegeben");
            return ditaText;
        }

        /// <summary>
        /// The text adds no unit to either value, so any "kW" suffix must already be in the
        /// strings. The first value is the generator output and the second is the largest consumer.
        /// </summary>
        public static DitaText KaelteQAbgabeKaelteErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            DitaText ditaText = CreateHtmlString($"Effekten fra kjølegeneratoren ({erzeugerLeistungInkW}) er ikke tilstrekkelig til å forsyne den største forbrukeren ({verbraucherLeistungInkW}).", "KaelteQAbgabeKaelteErzeugerZuKlein");
            return ditaText;
        }

        /// <summary>
        /// Flow and return are joined with a slash in that order, so "12 °C" and "7 °C" give
        /// "systemtemperatur 12 °C/7 °C". The second text states the rule that flow must stay below
        /// return in the cooling network.
        /// </summary>
        public static DitaText KaelteRuecklaufTemperaturKleinerVorlauftemperatur(string vorlauftemperatur, string rücklauftemperatur)
        {
            DitaText ditaText = CreateHtmlString($"Kontroller at temperaturoppføringene er plausible (systemtemperatur {vorlauftemperatur}/{rücklauftemperatur})", $"  Fremløpstemperaturen i kjølenettet må alltid være lavere enn returtemperaturen.   ", "KaelteRuecklaufTemperaturKleinerVorlauftemperatur");
            return ditaText;
        }

        public static DitaText KaltwasserKuehlerInRingWirdNichtUnterstuetzt()
        {
            DitaText ditaText = CreateHtmlString($"En kaldtvannskjøler må ikke integreres i en ring.", "Vennligst modifiser installasjonssituasjonen i henhold til dette.", "KaltwasserKuehlerInRingWirdNichtUnterstuetzt");
            return ditaText;
        }

        /// <summary>
        /// Both pipe names are wrapped in escaped double quotes in the output, so callers should
        /// pass them without quotes.
        /// </summary>
        public static DitaText KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke(string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            DitaText ditaText = CreateHtmlString($"Ingen adapter fra \"{Eingehendes_Rohr}\" til \"{Abgehendes_Rohr}\" for tilkobling til etterfølgende seksjoner.", "KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke");
            return ditaText;
        }

        /// <summary>
        /// The second value appears in square brackets after the block name, labelled as the
        /// determined block name.
        /// </summary>
        public static DitaText KeinBauteilFuerBlocknameGefunden(string blockname, string bauteilid)
        {
            DitaText ditaText = CreateHtmlString($"Ingen komponent funnet for blokknavn: {blockname} [bestemt blokknavn: {bauteilid}]", "KeinBauteilFuerBlocknameGefunden");
            return ditaText;
        }

        public static DitaText KeinBauteilInSymbolbibliothek(string bauteil)
        {
            DitaText ditaText = CreateHtmlString($"Tegningskomponenten '{bauteil}' er ikke tilgjengelig i det gjeldende symbolbiblioteket", "KeinBauteilInSymbolbibliothek");
            return ditaText;
        }

        public static DitaText KeineAnschlussbelegungFuerBauteil(string Symbol, string Handle)
        {
            DitaText ditaText = CreateHtmlString($"Det er ikke lagret noen tilknytningsoppgave for komponenten {Symbol} med håndtaket {Handle}.", "KeineAnschlussbelegungFuerBauteil");
            return ditaText;
        }

        public static DitaText KeineArmaturendatenFuerTgaNummerGefunden(string TgaNummer)
        {
            DitaText ditaText = CreateHtmlString($"Det ble ikke funnet noen beslagsdata for TGA-nummeret {TgaNummer}.", "KeineArmaturendatenFuerTgaNummerGefunden");
            return ditaText;
        }

        /// <summary>
        /// Both counts arrive as strings, so "3" and "10" read "3 av 10". The method does not check
        /// that the first count is no larger than the second.
        /// </summary>
        public static DitaText KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            DitaText ditaText = CreateHtmlString($"I rørnettverket er {uneditedTsAnzahl} av {allTsAnzahl} distribusjonsrørene er ennå ikke redigert.", $"Rediger delene av strømningsveiene.", "KeineFestgelegteTeilstreckenLaenge");
            return ditaText;
        }

        /// <summary>
        /// Details is appended after "Detaljer:" exactly as given. In C#, a null argument in an
        /// interpolated string becomes empty text, so a null here leaves the label with nothing
        /// after it.
        /// </summary>
        public static DitaText KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden(string Typ, string HerstellerId, string Artikelnummer, string Details)
        {
            DitaText ditaText = CreateHtmlString($"Det ble ikke funnet noe unikt produkt av typen '{Typ}' med produsent-ID '{HerstellerId}' og artikkelnummer '{Artikelnummer}'. Detaljer: {Details}", "KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden");
            return ditaText;
        }

        public static DitaText KeineKennlinieFuerThermischesVentil(string Bauteil)
        {
            DitaText ditaText = CreateHtmlString($"Ingen karakteristisk kurve lagret for {Bauteil}.", "KeineKennlinieFuerThermischesVentil");
            return ditaText;
        }

        /// <summary>
        /// The text adds no units, so the caller must include the pressure-loss and flow units in
        /// the two strings.
        /// </summary>
        public static DitaText KeinenVolumenstromReglerMitSollDruckVerlustGefunden(string Druckverlust, string Volumenstrom)
        {
            DitaText ditaText = CreateHtmlString($"Det ble ikke funnet noen volumstrømregulator for et trykktap på {Druckverlust} ved {Volumenstrom}.", "KeinenVolumenstromReglerMitSollDruckVerlustGefunden");
            return ditaText;
        }

        public static DitaText KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(string Bauteil, string Volumenstrom)
        {
            DitaText ditaText = CreateHtmlString($"For komponenten: \"{Bauteil}\" ble det ikke funnet noe produkt med den nødvendige volumstrømmen på {Volumenstrom}.", "KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden");
            return ditaText;
        }

        public static DitaText KeinePassendeAdapterKombinationGefunden(string Anschluss1, string Anschluss2)
        {
            DitaText ditaText = CreateHtmlString($"Ingen passende adapterkombinasjon funnet for å koble tilkoblingen {Anschluss1} med tilkoblingen {Anschluss2}.", "KeinePassendeAdapterKombinationGefunden");
            return ditaText;
        }

        /// <summary>
        /// The nominal size follows a fixed "DN " prefix, so pass only the number: "50" gives "DN
        /// 50". The cause is added in parentheses at the end.
        /// </summary>
        public static DitaText KeinePassendeArmaturInNennweiteGefunden(string Bauteiltyp, string Nennweite, string Ursache)
        {
            DitaText ditaText = CreateHtmlString($"Ingen passende '{Bauteiltyp}' Fitting funnet i DN {Nennweite}. (Årsak: {Ursache})", "KeinePassendeArmaturInNennweiteGefunden");
            return ditaText;
        }

        public static DitaText KeinePassendeKupplungGefunden(string Rohranschluss)
        {
            DitaText ditaText = CreateHtmlString($"Ingen egnet kobling funnet for å koble sammen to rør med {Rohranschluss}-tilkoblingen.", "KeinePassendeKupplungGefunden");
            return ditaText;
        }

        public static DitaText KeinePassendenMuffenGefunden(string Nennweite)
        {
            // The message tells the user that the calculation continues with a zeta value of 0.
            // Building this text does not set that value, so the text is only accurate if the
            // calling code actually continues that way.
            DitaText ditaText = CreateHtmlString($"Det ble ikke funnet noen passende muffer/nipler i DN {Nennweite} i produktdataene. Beregningen fortsetter med en zetaverdi på 0.", "KeinePassendenMuffenGefunden");
            return ditaText;
        }

        public static DitaText KeineRohrfolgeHinterlegt(string Ursache)
        {
            DitaText ditaText = CreateHtmlString($"Ingen rørsekvens er lagret for seksjonen. Vennligst sjekk alternativene. (Årsak: {Ursache})", "KeineRohrfolgeHinterlegt");
            return ditaText;
        }
        /// <summary>
        /// The first text names the requested capacity, and the second advises running a full
        /// calculation instead of the quick design.
        /// </summary>
        public static DitaText KeineThermoboxGefunden(string leistungInkW)
        {
            DitaText ditaText = CreateHtmlString($"Det ble ikke funnet noen KTS-friskvannsstasjon med en kapasitet på {leistungInkW} med hurtigdesignet.",$"Vennligst utfør en fullstendig KTS-beregning for å velge en passende KTS-friskvannsstasjon.", "KeineThermoboxGefunden");
            return ditaText;
        }
        public static DitaText KeinGemeinsamesFallLeitungsRohr()
        {
            DitaText ditaText = CreateHtmlString("Det er ikke noe rør som er tilgjengelig for alle deler av nedløpsrøret.", "Se rørproduktsekvensen og diagrammet for spesifiserte nominelle diametre.", "KeinGemeinsamesFallLeitungsRohr");
            return ditaText;
        }
        /// <summary>
        /// Takes no arguments. The first text carries a bracketed standard reference that the
        /// second text leaves out.
        /// </summary>
        public static DitaText KeinKappenVentilVorMag()
        {
            DitaText ditaText = CreateHtmlString("Det bør være en kappeventil i tilførselsledningen til et membranekspansjonskar. [DIN EN 12828]", "Det bør være en kappeventil i tilførselsledningen til et membranekspansjonskar.", "KeinKappenVentilVorMag");
            return ditaText;
        }
        /// <summary>
        /// Produces the same first text as KeinPassendesFormstueckBackFlipBottomTurn. That variant
        /// adds a second text about system limits, so use it when those limits are the cause.
        /// </summary>
        public static DitaText KeinPassendesFormstueck(string Nennweite, string Bauteilname)
        {
            DitaText ditaText = CreateHtmlString($"Det ble ikke funnet noen passende armatur i DN {Nennweite} i produktdataene for komponenten '{Bauteilname}'.", "KeinPassendesFormstueck");
            return ditaText;
        }
        public static DitaText KeinPassendesFormstueckBackFlipBottomTurn(string Nennweite, string Bauteilname)
        {
            DitaText ditaText = CreateHtmlString($"Det ble ikke funnet noen passende armatur i DN {Nennweite} i produktdataene for komponenten '{Bauteilname}'.", $"Dimensjoneringen ligger utenfor systemgrensene for Geberit Silent-Pro SuperTube.    I henhold til Geberit-forskriftene må nedløpsrørene med hovedventilasjon utformes komplett med DN 90 eller DN 100.", "KeinPassendesFormstueckBackFlipBottomTurn");
            return ditaText;
        }
        /// <summary>
        /// A parameterless form of the "no fitting" message, for callers that have no size or
        /// component to report.
        /// </summary>
        public static DitaText KeinPassendesFormstueckGefunden()
        {
            DitaText ditaText = CreateHtmlString("Ingen passende armatur funnet.", "KeinPassendesFormstueckGefunden");
            return ditaText;
        }
        /// <summary>
        /// A parameterless form of the "no pipe" message. KeinPassendesRohrVerfuegbar below is the
        /// variant that also reports the pressure-loss figures.
        /// </summary>
        public static DitaText KeinPassendesRohrFuerTeilstreckeVerfuegbar()
        {
            DitaText ditaText = CreateHtmlString("Ingen passende rør tilgjengelig for partiell seksjon.", "KeinPassendesRohrFuerTeilstreckeVerfuegbar");
            return ditaText;
        }
        /// <summary>
        /// Shares its opening sentence with KeinPassendesRohrFuerTeilstreckeVerfuegbar. It then
        /// adds, in order, the nominal size after "DN ", the pipe's actual pressure loss and the
        /// target loss.
        /// </summary>
        public static DitaText KeinPassendesRohrVerfuegbar(string Nennweite, string Druckverlust, string angestrebter_DruckVerlust)
        {
            DitaText ditaText = CreateHtmlString($"Ingen passende rør tilgjengelig for partiell seksjon. Rørets trykktap i DN {Nennweite}: {Druckverlust}. Mål for trykktap: {angestrebter_DruckVerlust}.", "KeinPassendesRohrVerfuegbar");
            return ditaText;
        }
    }
}
