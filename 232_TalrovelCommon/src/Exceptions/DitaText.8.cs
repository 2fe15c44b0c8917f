using System.Resources;

namespace Talrovel.Common.Exceptions
{
    /// <summary>
    /// Stellt Texte für die Verwendung im Hilfesystem bereit.
    /// </summary>
    public partial class DitaText
    {
        /// <summary>
        /// Der Druckverlust über dem Mischer liegt außerhalb des Auslegungssollwert von [{0} - {1}] ({2}).
        /// </summary>
        public static DitaText MischerDruckverlustNichtOptimal(string optimalerDruckVerlustMin, string optimalerDruckVerlustMax, string druckverlust)
        {
            // The inner string.Format has no placeholders in its help text, so its three arguments
            // are ignored and the help page shows the fixed checklist only. The values appear only
            // in the short text. A null argument turns into an empty string in both texts, with no
            // exception.
            return new DitaText(string.Format("Der Druckverlust über dem Mischer liegt außerhalb des Auslegungssollwert von [{0} - {1}] ({2}).", optimalerDruckVerlustMin, optimalerDruckVerlustMax, druckverlust),
                                string.Format(DescriptionFormat, string.Format(@"Bitte prüfen Sie:
   <ul>
  <li>die Volumenströme und die Aufteilung des Netzes</li>
  <li>die eingestellte Produktfolge bzw. das eingestellte Produkt</li>
</ul>", optimalerDruckVerlustMin, optimalerDruckVerlustMax, druckverlust)),
                                "MischerDruckverlustNichtOptimal");
        }

        /// <summary>
        /// Mischerschaltung wurde nicht erkannt.
        /// </summary>
        public static DitaText MischerSchaltungNichtErkannt()
        {
            // Every factory passes three parts: the short text, the help HTML wrapped in
            // DescriptionFormat, and a lookup key. In each method shown here, the key equals the
            // method name.
            return new DitaText("Mischerschaltung wurde nicht erkannt.", string.Format(DescriptionFormat, @"Unterstützte Schaltungen sind:
   <ul>
  <li>Umlenkschaltung</li>
  <li>Beimischschaltung</li>
  <li>Bypassschaltung</li>
  <li>Einspritzschaltung</li>
</ul>"),
                                "MischerSchaltungNichtErkannt");
        }

        /// <summary>
        /// Unzulässige Verkettung von Schaltungen erkannt.
        /// </summary>
        public static DitaText MischerSchaltungsVerkettungUnzulaessig()
        {
            // This help text is also parsed as a format string by the surrounding string.Format,
            // so any brace added here must be written as {{ or }}.
            return new DitaText("Unzulässige Verkettung von Schaltungen erkannt.", string.Format(DescriptionFormat, @"Beim Verketten der Schaltungen müssen die Mengen zwischen den Schaltungen entweder variabel oder konstant sein.
 <ul>
  <li>Ändern Sie die Schaltung entsprechend ab.</li>
  <li>Überprüfen Sie die Anzahl der Pumpen, ggfs. ist eine Pumpe im gewählten Startbauteil enthalten.</li>
  <li>Trennen Sie die Schaltungen durch eine Hydraulische Weiche.</li>
</ul>"),
                                "MischerSchaltungsVerkettungUnzulaessig");
        }

        /// <summary>
        /// Die festgelegte Vorlauftemperatur {0} des Mischers ist größer als die Temperatur {1} am Eingang des Mischers.
        /// </summary>
        public static DitaText MischerVorlaufTemperaturZuGross(string mischerTemperatur, string vorlaufTemperatur)
        {
            // The same sentence is used for the short text and the help body. Changing one without
            // the other makes the help page differ from the message.
            return new DitaText(string.Format("Die festgelegte Vorlauftemperatur {0} des Mischers ist größer als die Temperatur {1} am Eingang des Mischers.", mischerTemperatur, vorlaufTemperatur),
                                string.Format(DescriptionFormat, string.Format("Die festgelegte Vorlauftemperatur {0} des Mischers ist größer als die Temperatur {1} am Eingang des Mischers.", mischerTemperatur, vorlaufTemperatur)),
                                "MischerVorlaufTemperaturZuGross");
        }

        /// <summary>
        /// Mit dem eingestellten Dämmungsprodukt aus dem Katalog kann keine ausreichende Dämmung für das Rohr '{0}' erfolgen.
        /// </summary>
        public static DitaText MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(string Rohr)
        {
            // The pipe name is interpolated, so a name with braces is inserted as it is. The help
            // text passed to string.Format contains no {0}, so Rohr does not appear on the help
            // page.
            return new DitaText($"Mit dem eingestellten Dämmungsprodukt aus dem Katalog kann keine ausreichende Dämmung für das Rohr '{Rohr}' erfolgen.",
                                string.Format(DescriptionFormat, string.Format(@"Bitte überprüfen Sie:
  <ul>
  <li>die prozentuale Dämmschichtdicke</li>
  <li>das ausgewählte Dämmungsprodukt</li>
</ul>   
  Oder wechseln Sie auf die Dämmung nach Regelwerk bzw. manuell.", Rohr)),
                                "MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen");
        }

        /// <summary>
        /// Bei der Erfassung der Zeichnung wurden {0} mögliche Probleme erkannt.
        /// </summary>
        public static DitaText MoeglicheProblemBeiErfassungDerZeichnung(string Anzahl)
        {
            // Anzahl arrives as a string that has already been formatted. The sentence is plural
            // regardless of its value, so "1" still reads "Probleme".
            return new DitaText(string.Format("Bei der Erfassung der Zeichnung wurden {0} mögliche Probleme erkannt.", Anzahl),
                                string.Format(DescriptionFormat, string.Format("Bei der Erfassung der Zeichnung wurden {0} mögliche Probleme erkannt.", Anzahl)),
                                "MoeglicheProblemBeiErfassungDerZeichnung");
        }

        /// <summary>
        /// Nennweiten-Vergrößerung: DN {0} ist größer als DN {1} einer abgehenden Teilstrecke.
        /// </summary>
        public static DitaText NennweitenVergroesserungAbgehend(string nennweiteZuGroß, string nennweiteAbgehend)
        {
            // The help sentence has no placeholders, so both sizes are dropped there. It is the
            // same hint as the incoming variant, but the key is separate.
            return new DitaText(string.Format("Nennweiten-Vergrößerung: DN {0} ist größer als DN {1} einer abgehenden Teilstrecke.", nennweiteZuGroß, nennweiteAbgehend),
                                string.Format(DescriptionFormat, string.Format(@"Dieser Fehler ist als Warnung zu betrachten, wenn eine Bestandsrechnung vorliegt.", nennweiteZuGroß, nennweiteAbgehend)),
                                "NennweitenVergroesserungAbgehend");
        }

        /// <summary>
        /// Nennweiten-Vergrößerung: DN {0} ist größer als DN {1} einer eingehenden Teilstrecke.
        /// </summary>
        public static DitaText NennweitenVergroesserungEingehend(string nennweiteZuGroß, string nennweiteEingehend)
        {
            // Unlike the outgoing variant, this one uses an interpolated help string with no
            // holes. The result is the same fixed text.
            return new DitaText($"Nennweiten-Vergrößerung: DN {nennweiteZuGroß} ist größer als DN {nennweiteEingehend} einer eingehenden Teilstrecke.",
                                string.Format(DescriptionFormat, $"Dieser Fehler ist als Warnung zu betrachten, wenn eine Bestandsrechnung vorliegt."),
                                "NennweitenVergroesserungEingehend");
        }

        /// <summary>
        /// Nennweiten-Verkleinerung: DN {0} ist kleiner als DN {1} einer abgehenden Teilstrecke.
        /// </summary>
        public static DitaText NennweitenVerkleinerungAbgehend(string nennweiteZuKlein, string nennweiteAbgehend)
        {
            // Both reduction variants share the same help text. Only the direction word in the
            // short text and the key tell them apart.
            return new DitaText($"Nennweiten-Verkleinerung: DN {nennweiteZuKlein} ist kleiner als DN {nennweiteAbgehend} einer abgehenden Teilstrecke.",
                                string.Format(DescriptionFormat, $"Bitte wählen Sie in den Optionen Rohrreihen aus, welche die erforderlichen Nennweiten oder größer enthalten und überprüfen Sie das Netz auf festgelegte Nennweiten."),
                                "NennweitenVerkleinerungAbgehend");
        }

        /// <summary>
        /// Nennweiten-Verkleinerung: DN {0} ist kleiner als DN {1} einer eingehenden Teilstrecke.
        /// </summary>
        public static DitaText NennweitenVerkleinerungEingehend(string nennweiteZuKlein, string nennweiteEingehend)
        {
            return new DitaText($"Nennweiten-Verkleinerung: DN {nennweiteZuKlein} ist kleiner als DN {nennweiteEingehend} einer eingehenden Teilstrecke.",
                                string.Format(DescriptionFormat, $"Bitte wählen Sie in den Optionen Rohrreihen aus, welche die erforderlichen Nennweiten oder größer enthalten und überprüfen Sie das Netz auf festgelegte Nennweiten."),
                                "NennweitenVerkleinerungEingehend");
        }

        /// <summary>
        /// Lüftungsteilstrecke hat keine abgehenden Leitungen.
        /// </summary>
        public static DitaText NichtAngeschlosseneLtTeilstrecke()
        {
            // The $ prefix has no holes, so this is a plain literal. The help text is then
            // inserted into DescriptionFormat as an argument and is not parsed again.
            return new DitaText("Lüftungsteilstrecke hat keine abgehenden Leitungen.",
                                string.Format(DescriptionFormat, $"Bitte überprüfen Sie die Anbindung der Lüftungsteilstrecke."),
                                "NichtAngeschlosseneLtTeilstrecke");
        }

        /// <summary>
        /// Nicht genügend Druck in Teilstrecke: es fehlen mind. {0} hPa plus Druckverlust nachfolgender Teilstrecken.
        /// </summary>
        public static DitaText NichtGenuegendDruckInTeilstrecke(string fehlender_Druck)
        {
            // fehlender_Druck is shown with a fixed "hPa" unit, so callers must pass a value
            // already in hPa and without its own unit.
            return new DitaText($"Nicht genügend Druck in Teilstrecke: es fehlen mind. {fehlender_Druck} hPa plus Druckverlust nachfolgender Teilstrecken.",
                                string.Format(DescriptionFormat, $"Nicht genügend Druck in Teilstrecke: es fehlen mind. {fehlender_Druck} hPa plus Druckverlust nachfolgender Teilstrecken."),
                                "NichtGenuegendDruckInTeilstrecke");
        }

        /// <summary>
        /// Nicht verbundener {0} Anschluss von '{1}'
        /// </summary>
        public static DitaText NichtVerbundenerAnschluss(string medium, string anschluss)
        {
            // medium is placed directly before "Anschluss" with a single space. An empty medium
            // leaves a double space in the message.
            return new DitaText($"Nicht verbundener {medium} Anschluss von '{anschluss}'",
                                string.Format(DescriptionFormat, $"Nicht verbundener {medium} Anschluss von '{anschluss}'"),
                                "NichtVerbundenerAnschluss");
        }

        /// <summary>
        /// Das Symbol für die Nutzungseinheit wird nicht mehr unterstützt. Die Nutzungseinheit kann jetzt direkt in den Verbrauchereigenschaften ausgewählt werden.
        /// </summary>
        public static DitaText NutzungseinheitenSymbolNichtMehrUnterstuezt()
        {
            // Short text and help text are identical. The key keeps its own spelling and is not
            // derived from the text.
            return new DitaText("Das Symbol für die Nutzungseinheit wird nicht mehr unterstützt. Die Nutzungseinheit kann jetzt direkt in den Verbrauchereigenschaften ausgewählt werden.",
                                string.Format(DescriptionFormat, $"Das Symbol für die Nutzungseinheit wird nicht mehr unterstützt. Die Nutzungseinheit kann jetzt direkt in den Verbrauchereigenschaften ausgewählt werden."),
                                "NutzungseinheitenSymbolNichtMehrUnterstuezt");
        }

        /// <summary>
        /// Rohr mit 1 offenen Rohrende
        /// </summary>
        public static DitaText OpenPipe1()
        {
            // OpenPipe1, OpenPipe2 and OpenPipes are three separate keys. The singular and plural
            // forms are chosen by which method is called, not from a count.
            return new DitaText("Rohr mit 1 offenen Rohrende",
                                string.Format(DescriptionFormat, $"Rohr mit 1 offenen Rohrende"),
                                "OpenPipe1");
        }

        /// <summary>
        /// Rohr mit 2 offenen Rohrenden
        /// </summary>
        public static DitaText OpenPipe2()
        {
            return new DitaText("Rohr mit 2 offenen Rohrenden",
                                string.Format(DescriptionFormat, $"Rohr mit 2 offenen Rohrenden"),
                                "OpenPipe2");
        }

        /// <summary>
        /// Insgesamt gibt es {0} offene Rohrenden
        /// </summary>
        public static DitaText OpenPipes(string anzahl)
        {
            // anzahl is inserted as given, so the wording stays plural for any count. Use
            // OpenPipe1 or OpenPipe2 for the fixed single-pipe cases.
            return new DitaText($"Insgesamt gibt es {anzahl} offene Rohrenden",
                                string.Format(DescriptionFormat, $"Insgesamt gibt es {anzahl} offene Rohrenden"),
                                "OpenPipes");
        }

        /// <summary>
        /// Bitte deaktivieren Sie die Optionen 'Stockwerks- und Einzelzuleitungen für 2 m/s bemessen' und 'Hauptverteilungsleitungen tendenziell kleiner', da der verfügbare Druck pro Meter im ungünstigsten Fließweg mit {0} hPa/m kleiner ist als {1} hPa/m.
        /// </summary>
        public static DitaText OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein(string verfuegbarer_Druck_pro_Meter, string minimaler_Druck_pro_Meter)
        {
            // Both values are inserted with "hPa/m" appended, so callers pass bare per-metre
            // numbers. The same sentence serves as the help body.
            return new DitaText($"Bitte deaktivieren Sie die Optionen 'Stockwerks- und Einzelzuleitungen für 2 m/s bemessen' und 'Hauptverteilungsleitungen tendenziell kleiner', da der verfügbare Druck pro Meter im ungünstigsten Fließweg mit {verfuegbarer_Druck_pro_Meter} hPa/m kleiner ist als {minimaler_Druck_pro_Meter} hPa/m.",
                                string.Format(DescriptionFormat, $"Bitte deaktivieren Sie die Optionen 'Stockwerks- und Einzelzuleitungen für 2 m/s bemessen' und 'Hauptverteilungsleitungen tendenziell kleiner', da der verfügbare Druck pro Meter im ungünstigsten Fließweg mit {verfuegbarer_Druck_pro_Meter} hPa/m kleiner ist als {minimaler_Druck_pro_Meter} hPa/m."),
                                "OptionenDeaktiviertWeilVerfuegbarerDruckZuKlein");
        }

        /// <summary>
        /// Die in den Optionen für '{0}' eingestellte Produktfolge ist in der aktuellen Materialkonfiguration nicht verfügbar (ID='{1}').
        /// </summary>
        public static DitaText OptionenProduktNichtVerfuegbar(string symbolIdOderTeilstreckenTyp, string produktfolge)
        {
            // produktfolge is shown inside "ID='...'". The first argument is either a symbol ID or
            // a section type, and both are inserted the same way.
            return new DitaText($"Die in den Optionen für '{symbolIdOderTeilstreckenTyp}' eingestellte Produktfolge ist in der aktuellen Materialkonfiguration nicht verfügbar (ID='{produktfolge}').",
                                string.Format(DescriptionFormat, $"Bitte passen Sie die Auslegungsoptionen an oder ändern Sie die Materialkonfiguration."),
                                "OptionenProduktNichtVerfuegbar");
        }

        /// <summary>
        /// Leitungssegment mit Länge 0 gefunden.
        /// </summary>
        public static DitaText PipeSegmentLaenge0()
        {
            // Constant message with no arguments. The help body repeats the short text.
            return new DitaText("Leitungssegment mit Länge 0 gefunden.",
                                string.Format(DescriptionFormat, $"Leitungssegment mit Länge 0 gefunden."),
                                "PipeSegmentLaenge0");
        }

        /// <summary>
        /// Erfassungsfehler: Die Position von Anschluss '{0}' ist nicht gesetzt.
        /// </summary>
        public static DitaText PositionVonAnschlussNichtGesetzt(string Anschluss)
        {
            // Anschluss is quoted in the text. A null value yields an empty pair of quotes.
            return new DitaText($"Erfassungsfehler: Die Position von Anschluss '{Anschluss}' ist nicht gesetzt.",
                                string.Format(DescriptionFormat, $"Erfassungsfehler: Die Position von Anschluss '{Anschluss}' ist nicht gesetzt."),
                                "PositionVonAnschlussNichtGesetzt");
        }

        /// <summary>
        /// Es gab Probleme beim Kopieren von Teilstrecken.
        /// </summary>
        public static DitaText ProblemeBeimKopierenVonTeilstrecken()
        {
            return new DitaText("Es gab Probleme beim Kopieren von Teilstrecken.",
                                string.Format(DescriptionFormat, $"Es gab Probleme beim Kopieren von Teilstrecken."),
                                "ProblemeBeimKopierenVonTeilstrecken");
        }

        /// <summary>
        /// Die Produktfolge für das Bauteil '{0}' kann nicht ermittelt werden.
        /// </summary>
        public static DitaText ProduktFolgeFuerBauteilKannNichtErmitteltWerden(string Bauteilname)
        {
            // The three product-sequence messages for one component differ only in wording and
            // key. Each key selects its own help page.
            return new DitaText($"Die Produktfolge für das Bauteil '{Bauteilname}' kann nicht ermittelt werden.",
                                string.Format(DescriptionFormat, $"Die Produktfolge für das Bauteil '{Bauteilname}' kann nicht ermittelt werden."),
                                "ProduktFolgeFuerBauteilKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Die Produktfolge von Bauteil '{0}' enthält keine Produkte.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältKeineProdukte(string Bauteilname)
        {
            return new DitaText($"Die Produktfolge von Bauteil '{Bauteilname}' enthält keine Produkte.",
                                string.Format(DescriptionFormat, $"Die Produktfolge von Bauteil '{Bauteilname}' enthält keine Produkte."),
                                "ProduktFolgeVonBauteilEnthältKeineProdukte");
        }

        /// <summary>
        /// Die Produktfolge von Bauteil '{0}' enthält mehr als 1 Produkt.
        /// </summary>
        public static DitaText ProduktFolgeVonBauteilEnthältMehrAls1Produkt(string Bauteilname)
        {
            return new DitaText($"Die Produktfolge von Bauteil '{Bauteilname}' enthält mehr als 1 Produkt.",
                                string.Format(DescriptionFormat, $"Die Produktfolge von Bauteil '{Bauteilname}' enthält mehr als 1 Produkt."),
                                "ProduktFolgeVonBauteilEnthältMehrAls1Produkt");
        }

        /// <summary>
        /// Das Produkt für Bauteil '{0}' mit den angeschlossenen Rohre '{1}', '{2}', '{3}' kann nicht ermittelt werden: {4}
        /// </summary>
        public static DitaText ProduktFuerBauteilKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Grund)
        {
            // The T-piece variant takes exactly three pipe names. Crosses use
            // ProduktFuerKreuzstueckKannNichtErmitteltWerden with four. Grund is appended after
            // the colon without quotes.
            return new DitaText($"Das Produkt für Bauteil '{Bauteilname}' mit den angeschlossenen Rohre '{Rohr1}', '{Rohr2}', '{Rohr3}' kann nicht ermittelt werden: {Grund}",
                                string.Format(DescriptionFormat, $@"Bitte Prüfen Sie:
    <ul>
  <li>die Leitungsführung</li>
  <li>die Dimension der angebunden Teilstrecken</li>
  <li>die Rohrfolge der angebunden Teilstrecken</li>
</ul>"),
                                "ProduktFuerBauteilKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Das Produkt für Bauteil '{0}' mit den angeschlossenen Rohren '{1}', '{2}', '{3}', '{4}' kann nicht ermittelt werden: {5}
        /// </summary>
        public static DitaText ProduktFuerKreuzstueckKannNichtErmitteltWerden(string Bauteilname, string Rohr1, string Rohr2, string Rohr3, string Rohr4, string Grund)
        {
            // This is the four-pipe counterpart of the T-piece message. The help checklist is the
            // same apart from the capitalisation of "prüfen".
            return new DitaText($"Das Produkt für Bauteil '{Bauteilname}' mit den angeschlossenen Rohren '{Rohr1}', '{Rohr2}', '{Rohr3}', '{Rohr4}' kann nicht ermittelt werden: {Grund}",
                                string.Format(DescriptionFormat, $@"Bitte prüfen Sie:
    <ul>
  <li>die Leitungsführung</li>
  <li>die Dimension der angebunden Teilstrecken</li>
  <li>die Rohrfolge der angebunden Teilstrecken</li>
</ul>"),
                                "ProduktFuerKreuzstueckKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Die Rohrfolge 'Silent Pro SuperTube' unterstützt derzeit keine Kreuzstücke.
        /// </summary>
        public static DitaText ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden()
        {
            // The pipe series name is fixed in the text, so this message applies to that one
            // series only.
            return new DitaText("Die Rohrfolge 'Silent Pro SuperTube' unterstützt derzeit keine Kreuzstücke.",
                                string.Format(DescriptionFormat, $"Bitte ändern Sie die Leitungsführung entsprechend."),
                                "ProduktFuerSuperTubeKreuzstueckKannNichtErmitteltWerden");
        }

        /// <summary>
        /// Es wurde noch kein Produkt für das Bauteil '{0}' ausgewählt.
        /// </summary>
        public static DitaText ProduktNichtZugewiesen(string Bauteilname)
        {
            // The help text names two ways to resolve the message: selecting a product in the
            // design options, or fixing it in the drawing.
            return new DitaText($"Es wurde noch kein Produkt für das Bauteil '{Bauteilname}' ausgewählt.",
                                string.Format(DescriptionFormat, $"Bitte wählen Sie in den Auslegungsoptionen ein Produkt aus oder fixieren Sie das Produkt in der Zeichnung."),
                                "ProduktNichtZugewiesen");
        }

        /// <summary>
        /// Im Zirkulationskreis sind mehrere thermische Ventile in Reihe nicht zulässig.
        /// </summary>
        public static DitaText ProZirkulationskreisIstNurEinThermischesVentilZulaessig()
        {
            // The help text is a verbatim format string. Its line breaks and indentation are kept
            // in the HTML, and any brace would need doubling.
            return new DitaText("Im Zirkulationskreis sind mehrere thermische Ventile in Reihe nicht zulässig.",
                                string.Format(DescriptionFormat, @"Bitte prüfen Sie die Reguliertechnik im angezeigten Zirkulationskreis.
    <ul>
  <li>
      Reduzieren Sie die thermischen Ventile auf ein Ventil pro Zirkulationskreis.    
     </li>
  <li>Tauschen Sie bei gemeinsam genutzten Zirkulationskreisen die thermischen Ventile gegen
      statische Ventile aus. </li>
</ul>"),
                                "ProZirkulationskreisIstNurEinThermischesVentilZulaessig");
        }

        /// <summary>
        /// Mit der gewählten Pumpe kann der berechnete Betriebspunkt (Förderhöhe/Fördermenge) nicht abgedeckt werden.
        /// </summary>
        public static DitaText PumpenLeistungNichtAusreichend()
        {
            // Constant message. The operating point itself is not included, so callers cannot pass
            // head or flow values into it.
            return new DitaText("Mit der gewählten Pumpe kann der berechnete Betriebspunkt (Förderhöhe/Fördermenge) nicht abgedeckt werden.",
                                string.Format(DescriptionFormat, $"Bitte wählen Sie im Produktauswahldialog eine passende Pumpe aus."),
                                "PumpenLeistungNichtAusreichend");
        }

        /// <summary>
        /// Kaltwasserrücklauf ohne eingehende PWC/PWC-C Teilstrecke.
        /// </summary>
        public static DitaText PwccRuecklaufFehlendeEingehendeTeilstrecke()
        {
            // This is the zero-inbound case. More than one inbound section uses
            // PwccRuecklaufZuvieleEingehendeTeilstrecken, so exactly one inbound section is the
            // only state with no message.
            return new DitaText("Kaltwasserrücklauf ohne eingehende PWC/PWC-C Teilstrecke.",
                                string.Format(DescriptionFormat, $"Kaltwasserrücklauf ohne eingehende PWC/PWC-C Teilstrecke."),
                                "PwccRuecklaufFehlendeEingehendeTeilstrecke");
        }

        /// <summary>
        /// Der Kaltwasserrücklauf darf nur genau eine eingehende PWC/PWC-C Teilstrecke haben. Anzahl eingehend: {0}.
        /// </summary>
        public static DitaText PwccRuecklaufZuvieleEingehendeTeilstrecken(string anzahlEingehend)
        {
            // anzahlEingehend is shown as given after "Anzahl eingehend:". The sentence ends with
            // a period that follows the value.
            return new DitaText($"Der Kaltwasserrücklauf darf nur genau eine eingehende PWC/PWC-C Teilstrecke haben. Anzahl eingehend: {anzahlEingehend}.",
                                string.Format(DescriptionFormat, $"Der Kaltwasserrücklauf darf nur genau eine eingehende PWC/PWC-C Teilstrecke haben. Anzahl eingehend: {anzahlEingehend}."),
                                "PwccRuecklaufZuvieleEingehendeTeilstrecken");
        }

        /// <summary>
        /// Es wurde kein Rohr gefunden, das groß genug für den errechneten Abflussstrom {0} l/s ist.
        /// </summary>
        public static DitaText QmaxUeberschritten(string abflussQtot)
        {
            // abflussQtot is given a fixed "l/s" unit in the text, so it must already be a flow
            // rate in litres per second.
            return new DitaText($"Es wurde kein Rohr gefunden, das groß genug für den errechneten Abflussstrom {abflussQtot} l/s ist.",
                                string.Format(DescriptionFormat, $"Bitte überprüfen Sie die Einstellung der Rohrfolge. Überprüfen Sie auch die Rohrdimensionen der nachfolgenden Teilstrecken auf maximale Nennweiten, da diese ggf. die gewählte Rohrfolge einschränken."),
                                "QmaxUeberschritten");
        }

        /// <summary>
        /// Es dürfen sich keine Anschlüsse im Bereich der Deckenausfädelung befinden.
        /// </summary>
        public static DitaText RBZ_AnschluesseImBereichDeckenausfaedelung()
        {
            // All RBZ_ drawing checks share the same one-sentence help text. Only the short text
            // and the key differ.
            return new DitaText("Es dürfen sich keine Anschlüsse im Bereich der Deckenausfädelung befinden.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_AnschluesseImBereichDeckenausfaedelung");
        }

        /// <summary>
        /// Der Anschluss des Verbrauchers darf sich nicht auf der Anbindehöhe befinden.
        /// </summary>
        public static DitaText RBZ_AnschlussAufAnbindeHöhe()
        {
            return new DitaText("Der Anschluss des Verbrauchers darf sich nicht auf der Anbindehöhe befinden.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_AnschlussAufAnbindeHöhe");
        }

        /// <summary>
        /// Der Anschluss des Verbrauchers darf sich nicht auf der Rückführungshöhe befinden.
        /// </summary>
        public static DitaText RBZ_AnschlussAufRückführungsHöhe()
        {
            return new DitaText("Der Anschluss des Verbrauchers darf sich nicht auf der Rückführungshöhe befinden.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_AnschlussAufRückführungsHöhe");
        }

        /// <summary>
        /// Bauteil kann nicht mit einer Fase von {0}cm an eine vertikale Leitung angebunden werden.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussFase(string FaseLength)
        {
            // RBZ_BauteilAnschlussFase and RBZ_BauteilFase produce identical short text but
            // different keys, so they can lead to different help pages.
            return new DitaText($"Bauteil kann nicht mit einer Fase von {FaseLength}cm an eine vertikale Leitung angebunden werden.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_BauteilAnschlussFase");
        }

        /// <summary>
        /// Bauteil kann nicht an eine Anschlussleitung mit der Höhe von {0}cm  angebunden werden
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussleitungHoehe(string SammelAnschlussHeight)
        {
            // The value is followed by "cm", so callers pass centimetres. The double space before
            // "angebunden" is part of the literal.
            return new DitaText($"Bauteil kann nicht an eine Anschlussleitung mit der Höhe von {SammelAnschlussHeight}cm  angebunden werden",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_BauteilAnschlussleitungHoehe");
        }

        /// <summary>
        /// Die Anschlüsse von Verbrauchern dürfen nicht übereinander liegen.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussUebereinander()
        {
            return new DitaText("Die Anschlüsse von Verbrauchern dürfen nicht übereinander liegen.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_BauteilAnschlussUebereinander");
        }

        /// <summary>
        /// Die Anschlüsse der Verbraucher liegen zu dicht beieinander.
        /// </summary>
        public static DitaText RBZ_BauteilAnschlussZuDicht()
        {
            return new DitaText("Die Anschlüsse der Verbraucher liegen zu dicht beieinander.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_BauteilAnschlussZuDicht");
        }

        /// <summary>
        /// Bauteil kann nicht mit einer Fase von {0}cm an eine vertikale Leitung angebunden werden.
        /// </summary>
        public static DitaText RBZ_BauteilFase(string FaseLength)
        {
            return new DitaText($"Bauteil kann nicht mit einer Fase von {FaseLength}cm an eine vertikale Leitung angebunden werden.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_BauteilFase");
        }

        /// <summary>
        /// Bauteil kann nicht an eine Verteillleitung mit der Höhe von {0}cm  angebunden werden.
        /// </summary>
        public static DitaText RBZ_BauteilVerteillleitung(string Verzug)
        {
            // The parameter Verzug is displayed as a height in centimetres.
            return new DitaText($"Bauteil kann nicht an eine Verteillleitung mit der Höhe von {Verzug}cm  angebunden werden.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_BauteilVerteillleitung");
        }

        /// <summary>
        /// Belüftungsventil kann nicht zwischen die beiden letzten Verbraucher gesetzt werden.
        /// </summary>
        public static DitaText RBZ_BeluefungsventilZwischenVerbraucher()
        {
            return new DitaText("Belüftungsventil kann nicht zwischen die beiden letzten Verbraucher gesetzt werden.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_BeluefungsventilZwischenVerbraucher");
        }

        /// <summary>
        /// Die Obere Verteilung muss sich bei einer Deckenausfädelung mind. 1.75 m über dem Fussboden befinden.
        /// </summary>
        public static DitaText RBZ_DeckenausfaedelungHoeheZuGering()
        {
            // The 1.75 m limit appears only in the text. Changing the value checked elsewhere does
            // not update this message.
            return new DitaText("Die Obere Verteilung muss sich bei einer Deckenausfädelung mind. 1.75 m über dem Fussboden befinden.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_DeckenausfaedelungHoeheZuGering");
        }

        /// <summary>
        /// Direkte Nebenlüftung wegen zu geringem vertikalen Abstand nicht konstruierbar.
        /// </summary>
        public static DitaText RBZ_DirekteNebenlueftungAbstand()
        {
            return new DitaText("Direkte Nebenlüftung wegen zu geringem vertikalen Abstand nicht konstruierbar.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_DirekteNebenlueftungAbstand");
        }

        /// <summary>
        /// Direkte Nebenlüftung kann nicht außerhalb von Raumgrenzen konstruiert werden.
        /// </summary>
        public static DitaText RBZ_DirekteNebenlueftungRaumgrenze()
        {
            return new DitaText("Direkte Nebenlüftung kann nicht außerhalb von Raumgrenzen konstruiert werden.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_DirekteNebenlueftungRaumgrenze");
        }

        /// <summary>
        /// Fase für Belüftungsventil an Sammelanschlussleitung kann nicht erstellt werden.
        /// </summary>
        public static DitaText RBZ_FaseBelueftungsVentil()
        {
            return new DitaText("Fase für Belüftungsventil an Sammelanschlussleitung kann nicht erstellt werden.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_FaseBelueftungsVentil");
        }

        /// <summary>
        /// Die Kombination von Verbrauchern mit SW und- Fettanschlüssen ist nicht zulässig.
        /// </summary>
        public static DitaText RBZ_FettUndSwNichtZulaessig()
        {
            return new DitaText("Die Kombination von Verbrauchern mit SW und- Fettanschlüssen ist nicht zulässig.",
                                string.Format(DescriptionFormat, $"Bitte kombinieren Sie keine Verbraucher mit SW und- Fettanschlüssen in einem Raum."),
                                "RBZ_FettUndSwNichtZulaessig");
        }

        /// <summary>
        /// Eine horizontal eingehende Leitung befindet sich im Bereich eines Bauteilanschlusses.
        /// </summary>
        public static DitaText RBZ_HorizontaleLeitungZuNaheAnAnschluss()
        {
            return new DitaText("Eine horizontal eingehende Leitung befindet sich im Bereich eines Bauteilanschlusses.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_HorizontaleLeitungZuNaheAnAnschluss");
        }

        /// <summary>
        /// Die Konstruktion ist innerhalb der Raumgrenzen nicht möglich.
        /// </summary>
        public static DitaText RBZ_KonstruktionInnerhalbRaumgrenzeNichtMoeglich()
        {
            return new DitaText("Die Konstruktion ist innerhalb der Raumgrenzen nicht möglich.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_KonstruktionInnerhalbRaumgrenzeNichtMoeglich");
        }

        /// <summary>
        /// Die Raumhöhe ist zu gering.
        /// </summary>
        public static DitaText RBZ_RaumHoeheZuGering()
        {
            return new DitaText("Die Raumhöhe ist zu gering.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_RaumHoeheZuGering");
        }

        /// <summary>
        /// Sammelleitung kann nicht mit einer Fase von {0}cm an eine vertikale Leitung angebunden werden.
        /// </summary>
        public static DitaText RBZ_SammelleitungFase(string FaseLength)
        {
            // This is the collecting-pipe counterpart of RBZ_BauteilFase. FaseLength is shown in
            // centimetres.
            return new DitaText($"Sammelleitung kann nicht mit einer Fase von {FaseLength}cm an eine vertikale Leitung angebunden werden.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_SammelleitungFase");
        }

        /// <summary>
        /// Umlüftung wegen zu geringem Abstand nicht konstruierbar.
        /// </summary>
        public static DitaText RBZ_UmlueftungAbstand()
        {
            return new DitaText("Umlüftung wegen zu geringem Abstand nicht konstruierbar.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_UmlueftungAbstand");
        }

        /// <summary>
        /// Umlüftung wegen zu geringem horizontalen Abstand nicht konstruierbar.
        /// </summary>
        public static DitaText RBZ_UmlueftungAbstandHorizontal()
        {
            return new DitaText("Umlüftung wegen zu geringem horizontalen Abstand nicht konstruierbar.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_UmlueftungAbstandHorizontal");
        }

        /// <summary>
        /// Umlüftung kann nicht konstruiert werden, da die Raumhöhe kleiner als die Verzugshöhe ist.
        /// </summary>
        public static DitaText RBZ_UmlueftungRaumgrenze()
        {
            return new DitaText("Umlüftung kann nicht konstruiert werden, da die Raumhöhe kleiner als die Verzugshöhe ist.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_UmlueftungRaumgrenze");
        }

        /// <summary>
        /// Umlüftung kann nicht zwischen die beiden letzten Verbraucher gesetzt werden.
        /// </summary>
        public static DitaText RBZ_UmlueftungZwischenVerbraucher()
        {
            return new DitaText("Umlüftung kann nicht zwischen die beiden letzten Verbraucher gesetzt werden.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_UmlueftungZwischenVerbraucher");
        }

        /// <summary>
        /// Es dürfen sich keine Verbraucher im Ausfädelungsbereich befinden.
        /// </summary>
        public static DitaText RBZ_VerbraucherImAusfaedelungsbereich()
        {
            return new DitaText("Es dürfen sich keine Verbraucher im Ausfädelungsbereich befinden.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_VerbraucherImAusfaedelungsbereich");
        }

        /// <summary>
        /// Eine vertikal eingehende Leitung befindet sich im Bereich eines Bauteilanschlusses.
        /// </summary>
        public static DitaText RBZ_VertikaleLeitungZuNaheAnAnschluss()
        {
            return new DitaText("Eine vertikal eingehende Leitung befindet sich im Bereich eines Bauteilanschlusses.",
                                string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Zeichnung."),
                                "RBZ_VertikaleLeitungZuNaheAnAnschluss");
        }

        /// <summary>
        /// Der Autoritätsbereich des Ventils '{0}' von {1}-{2}% (Kv-Wert {3}-{4} m³/h) wird verlassen. Betriebspunkt: {5}% (Kv-Wert {6} m³/h).
        /// </summary>
        public static DitaText RegulierVentilAusserhalbVonAutoritaetsBereich(string ventilBezeichnung, string autoritaetMax, string autoritaetMin, string autoritaetMaxKv, string autoritaetMinKv, string ventilAutoritaet, string ventilAutoritaetKv)
        {
            // The seven values are inserted in parameter order: name, range bounds, Kv range
            // bounds, then the operating point in percent and as a Kv value. Swapping arguments at
            // the call site changes the meaning of the text without any error.
            return new DitaText($"Der Autoritätsbereich des Ventils '{ventilBezeichnung}' von {autoritaetMax}-{autoritaetMin}% (Kv-Wert {autoritaetMaxKv}-{autoritaetMinKv} m³/h) wird verlassen. Betriebspunkt: {ventilAutoritaet}% (Kv-Wert {ventilAutoritaetKv} m³/h).",
                                string.Format(DescriptionFormat, $@"Bitte überprüfen Sie den Einsatz weiterer Reguliertechnik.
     <ul>
  <li>Verwenden Sie eine mehrstufige Einregulierung mit vorgeschaltetem Regelorgan.</li>
  <li>Passen Sie die Rohrleitungsführung an.</li>
  <li>Wechseln Sie die Produktfolge.</li>
  <li>Ändern Sie den zulässigen Autoritätsbereich in den Auslegungsoptionen.</li>
</ul>"),
                                "RegulierVentilAusserhalbVonAutoritaetsBereich");
        }

        /// <summary>
        /// Der maximal zulässige Hinterdruck von {0} hPa wird am Regulierventil überschritten ({1} hPa).
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUeberschritten(string MaxDifferenzdruck, string Differenzdruck)
        {
            // The first argument fills the limit and the second the actual pressure. Both are
            // followed by "hPa".
            return new DitaText($"Der maximal zulässige Hinterdruck von {MaxDifferenzdruck} hPa wird am Regulierventil überschritten ({Differenzdruck} hPa).",
                                string.Format(DescriptionFormat, $"Der maximal zulässige Hinterdruck von {MaxDifferenzdruck} hPa wird am Regulierventil überschritten ({Differenzdruck} hPa)."),
                                "RegulierventilDifferenzDruckBereichUebergabeUeberschritten");
        }

        /// <summary>
        /// Der minimal zulässige Hinterdruck von {0} hPa wird am Regulierventil unterschritten ({1} hPa).
        /// </summary>
        public static DitaText RegulierventilDifferenzDruckBereichUebergabeUnterschritten(string MinDifferenzdruck, string Differenzdruck)
        {
            // This message has the same layout as the exceeded case above. Only the key, the
            // limit word and the final verb differ.
            return new DitaText($"Der minimal zulässige Hinterdruck von {MinDifferenzdruck} hPa wird am Regulierventil unterschritten ({Differenzdruck} hPa).",
                                string.Format(DescriptionFormat, $"Der minimal zulässige Hinterdruck von {MinDifferenzdruck} hPa wird am Regulierventil unterschritten ({Differenzdruck} hPa)."),
                                "RegulierventilDifferenzDruckBereichUebergabeUnterschritten");
        }

        /// <summary>
        /// Reinigungsrohre sind am Ende einer Fallleitung vorzusehen [DIN 1986-100 | Abs. 6.6]
        /// </summary>
        public static DitaText ReinigungsrohreAmEndeDerFallleitung()
        {
            // The standard reference is part of the short text only. The help body gives the rule
            // in prose.
            return new DitaText("Reinigungsrohre sind am Ende einer Fallleitung vorzusehen [DIN 1986-100 | Abs. 6.6]",
                                string.Format(DescriptionFormat, $"Reinigungsrohre in Fallleitungen oder Rohrendverschlüsse sind an zugänglichen Stellen am Übergang von einer lotrechten Leitung in eine Sammelleitung vorzusehen."),
                                "ReinigungsrohreAmEndeDerFallleitung");
        }

        /// <summary>
        /// Reinigungsverschlüsse in Grundleitungen und Sammelleitungen sind mindestens alle 20 m vorzusehen. [DIN 1986-100 | Abs. 6.6]
        /// </summary>
        public static DitaText ReinigungsverschlüsseAlle20Meter()
        {
            // The 20 m spacing appears in both the short and the help text, so both must change
            // together. The key contains a non-ASCII "ü" taken from the method name.
            return new DitaText("Reinigungsverschlüsse in Grundleitungen und Sammelleitungen sind mindestens alle 20 m vorzusehen. [DIN 1986-100 | Abs. 6.6]",
                       string.Format(DescriptionFormat, $"Um eine Reinigung der Rohrleitung zu ermöglichen, sind Reinigungsverschlüsse alle 20 m vorzusehen."),
                       "ReinigungsverschlüsseAlle20Meter");
        }
    }
}
