/*
 * Static factory methods that each construct a fresh DitaText for one planning-check message,
 * mostly about flushing, ring mains, circulation, pressure reducers and scald protection. Every
 * call passes three strings to the constructor: a German title, a description made by inserting a
 * text into the shared DescriptionFormat template, and the method's own name via nameof.
 * Parameters are already-formatted strings spliced into the title and sometimes into the
 * description, and no value is parsed, checked or computed here. Because the nameof key follows
 * the method name, renaming a method changes the key its messages carry.
 */
namespace Talrovel.Common.Exceptions
{
    public partial class DitaText
    {
        /// <summary>
        /// Only placeholder zero of DescriptionFormat can be filled, since exactly one argument is
        /// passed; a higher index there would throw FormatException. Braces inside the argument
        /// text are not read as placeholders, because only the format string is parsed.
        /// </summary>
        public static DitaText SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt() => new DitaText("Spülrelevante Verbraucher sind nur außerhalb von Ringleitungen erlaubt. [TELVIRO]", string.Format(DescriptionFormat, "Bitte entfernen Sie die Eigenschaft \"Spülrelevant\" in den Bauteileigenschaften des Verbrauchers bzw. entfernen Sie die Spültechnik."), nameof(SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt));
        /// <summary>
        /// The description literal starts with a space, which string.Format carries into the result
        /// unchanged.
        /// </summary>
        public static DitaText Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden() => new DitaText("Die Messarmtur Control-Plus kann nicht mit einer HS2 verbunden werden. [TELVIRO]", string.Format(DescriptionFormat, " Bitte wählen Sie eine HS2 mit integrierter Volumenstrommessung."), nameof(Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden));
        /// <summary>
        /// The title reports the missing shut-off at an end flushing unit, while the description
        /// recommends adding a valve in the preceding section for maintenance.
        /// </summary>
        public static DitaText Spueltechnik_FehlendeAbsperrung() => new DitaText("Endständige Spüleinheit ohne Revisionsabsperrung. [TELVIRO]", string.Format(DescriptionFormat, "Telviro empfiehlt bei endständigen Spüleinheiten ein Schrägsitzventil, für Revisionszwecke, in der vorangegangen Teilstrecke einzuplanen."), nameof(Spueltechnik_FehlendeAbsperrung));
        /// <summary>
        /// Title and description hold the same sentence here and in the next four factories, which
        /// differ only in the name of the role or set that no valve was given.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderMaster() => new DitaText("Es wurde keinem Ventil ein Master zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'! [TELVIRO]", string.Format(DescriptionFormat, "Es wurde keinem Ventil ein Master zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'!"), nameof(Spueltechnik_FehlenderMaster));
        public static DitaText Spueltechnik_FehlenderSlave() => new DitaText("Es wurde keinem Ventil ein Slave zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'! [TELVIRO]", string.Format(DescriptionFormat, "Es wurde keinem Ventil ein Slave zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'!"), nameof(Spueltechnik_FehlenderSlave));
        /// <summary>
        /// The same pattern as the master and slave messages, with the leakage set as the missing
        /// assignment.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLeckageset() => new DitaText("Es wurde keinem Ventil ein Leckageset zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'! [TELVIRO]", string.Format(DescriptionFormat, "Es wurde keinem Ventil ein Leckageset zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'!"), nameof(Spueltechnik_KeinVentilMitLeckageset));
        public static DitaText Spueltechnik_KeinVentilMitLogic() => new DitaText("Es wurde keinem Ventil ein Logic zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'! [TELVIRO]", string.Format(DescriptionFormat, "Es wurde keinem Ventil ein Logic zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'!"), nameof(Spueltechnik_KeinVentilMitLogic));
        /// <summary>
        /// The last of the five assignment messages; like the others it takes no parameters and
        /// builds constant text on every call.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitTimerset() => new DitaText("Es wurde keinem Ventil ein Timerset zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'! [TELVIRO]", string.Format(DescriptionFormat, "Es wurde keinem Ventil ein Timerset zugewiesen, ändern Sie die Eigenschaft der Regelung hinzu einer Komponente auf 'Ja'!"), nameof(Spueltechnik_KeinVentilMitTimerset));
        /// <summary>
        /// Fixed text with no parameters; the description offers two remedies, changing the DMB or
        /// splitting the flushing load over several flow paths.
        /// </summary>
        public static DitaText Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten() => new DitaText("Die maximale Spülleistung der HS2 gemäß Herstellerempfehlung wurde überschritten.", string.Format(DescriptionFormat, "Bitte ändern Sie den DMB oder teilen Sie die Spülleistung auf mehrere Fließwege auf."), nameof(Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten));
        /// <summary>
        /// AnzahlTeilstrecken is inserted as given, so passing "3" yields "3 Teilstrecke(n) sind
        /// nicht gespült …"; a null argument becomes an empty string in the interpolation. The
        /// description's $ has no holes, so it is a plain literal.
        /// </summary>
        public static DitaText Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(string AnzahlTeilstrecken) => new DitaText($"{AnzahlTeilstrecken} Teilstrecke(n) sind nicht gespült und haben eine Umgebungstemperatur > 25°C. [DIN 1988-200 | Abs. 3.6]", string.Format(DescriptionFormat, $"Spülen Sie die Teilstrecken durch endständige Spüleinrichtungen oder überprüfen Sie die Umgebungstemperaturen."), nameof(Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden));
        /// <summary>
        /// The title ends with a trailing space, which stays part of the text.
        /// </summary>
        public static DitaText Spueltechnik_VeralteteSymbole() => new DitaText("Das Bauteil für den allgemeinen Anschluss der Regelung wird nicht mehr unterstützt. ", string.Format(DescriptionFormat, "Bitte tragen Sie die Regelung direkt bei den LORRIVAN-Komponenten ein."), nameof(Spueltechnik_VeralteteSymbole));
        /// <summary>
        /// Leitungslaenge is followed by a literal " cm", so callers pass the bare number: "35"
        /// gives "Stichleitung von 35 cm angebunden". The verbatim description keeps a line break
        /// and the indentation before its closing quote.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil(string Leitungslaenge) => new DitaText($"Sporadisch durchflossenes Bauteil wurde mit einer Stichleitung von {Leitungslaenge} cm angebunden. [DIN 1988-200 | Abs. 10.2.5]", string.Format(DescriptionFormat, $@"Bitte prüfen Sie die Länge und Nennweite der Stichleitung.
  "), nameof(StichleitungZuEinemNurSporadischDurchflossenenBauteil));
        /// <summary>
        /// Success counterpart of the previous factory; its verbatim description spans several
        /// lines with the breaks kept, and the doubled quotes become single quote characters around
        /// the option name.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success() => new DitaText("Alle Anbindeleitungen zu sporadisch durchflossenen Bauteilen sind nicht stagnationsgefährdet. [DIN 1988-200 | Abs. 10.2.5]", string.Format(DescriptionFormat, @"Ob eine Anbindeleitung zu einem sporadisch durchflossenen Bauteil 
stagnationsgefährdet ist, hängt vom Verhältnis der Länge der Anbindeleitung 
zum Rohr-Innendurchmesser ab.
Ist dieses Verhältnis größer als das in den Optionen gespeicherte
""Länge zu Durchmesser""-Verhältnis, dann wäre ein entsprechender Hinweis generiert worden."), nameof(StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success));
        /// <summary>
        /// The verbatim description keeps the embedded newline and the leading spaces of its second
        /// sentence; $ without holes leaves it a plain literal.
        /// </summary>
        public static DitaText StroemungsteilerOhneSpuelung() => new DitaText("Strömungsteiler befindet sich in einer nicht zirkulierenden oder nicht gespülten PWC-Teilstrecke. [TELVIRO]", string.Format(DescriptionFormat, $@"Um die Funktion des Stömungsteilers zu gewährleisten, ist eine Zwangsdurchströmung notwendig.
   Bitte ergänzen Sie den Fließweg durch spülrelevante Verbraucher oder Spültechnik.
  "), nameof(StroemungsteilerOhneSpuelung));
        /// <summary>
        /// Title and description repeat the same two sentences, but only the title adds the
        /// bracketed source tag.
        /// </summary>
        public static DitaText StroemungsteilerOhneZirkulation() => new DitaText("Strömungsteiler in nicht zirkulierender PWH-Teilstrecke. Teilstrecke muss an Zirkulation angebunden werden. [TELVIRO]", string.Format(DescriptionFormat, "Strömungsteiler in nicht zirkulierender PWH-Teilstrecke. Teilstrecke muss an Zirkulation angebunden werden."), nameof(StroemungsteilerOhneZirkulation));
        /// <summary>
        /// Each of the four values is followed by " l/min" in the title. The total is not derived
        /// here: with maximaleEntnahme "40", spitzenVolumenstrom "35" and zirkulationsVolumenstrom
        /// "8", the caller must itself pass "43" as geforderteEntnahme, and nothing checks that it
        /// matches.
        /// </summary>
        public static DitaText ThermoBoxMaximaleEntnahmeUeberschritten(string maximaleEntnahme, string spitzenVolumenstrom, string zirkulationsVolumenstrom, string geforderteEntnahme) => new DitaText($"Der maximale Entnahmevolumenstrom der KTS Frischwasserstation von ({maximaleEntnahme} l/min) wird durch den Spitzenvolumenstrom ({spitzenVolumenstrom} l/min) zuzüglich dem Zirkulationsvolumenstrom ({zirkulationsVolumenstrom} l/min) überschritten. Gesamt: ({geforderteEntnahme} l/min). [TELVIRO]", string.Format(DescriptionFormat, $@"
     Der Spitzenvolumenstrom der Rohrnetzberechnung nach DIN 1988-300 (Sekundenspitze) kann je nach Nutzung und Objekt sehr stark von der Minutenspitze abweichen, welche für die Dimensionierung der Trinkwassererwärmung nach DIN EN 12831-3 verwendet wird. Sollte der berechnete Spitzenvolumenstrom dennoch über einen längeren Zeitraum benötigt werden, sollte ein passendes Produkt ausgewählt werden.
  "), nameof(ThermoBoxMaximaleEntnahmeUeberschritten));
        /// <summary>
        /// The thermobox argument names the unit in the title; the description is a fixed
        /// multi-line request for detailed design data and for fixing the product afterwards, with
        /// its line breaks kept.
        /// </summary>
        public static DitaText ThermoBoxOhneProdukt(string thermobox) => new DitaText($"Die {thermobox} wurde über die Schnellauslegung bei einer Vorlauftemperatur von 75°C ausgelegt. [TELVIRO]", string.Format(DescriptionFormat, $@"
  Für eine detaillierte Berechnung der Frischwasserstation inkl. Pufferspeicher und anderen Systemtemperaturen 
  füllen Sie bitte den KTS-Erfassungsbogen aus und senden diesen an anfrage@planung.example.
  Nach der detaillierten Auslegung fixieren Sie bitte das Produkt.
  "), nameof(ThermoBoxOhneProdukt));
        /// <summary>
        /// Neither length gets a unit appended, so callers include it, for example "48 m" and "40
        /// m"; the description carries HTML list markup as literal text.
        /// </summary>
        public static DitaText TStueckRingleitungsLaengeIstUeberschrittenPwc(string aktuelle_laenge, string maximale_laenge) => new DitaText($"Eine hygienische Durchströmung der Ringleitung kann bei {aktuelle_laenge} Leitungslänge nicht sichergestellt werden (maximale Länge {maximale_laenge}). [TELVIRO]", string.Format(DescriptionFormat, $@"Bitte überprüfen Sie:
   <ul>
  <li>die Leitungsführung</li>
  <li>die wahren Leitungslängen</li>
</ul>"), nameof(TStueckRingleitungsLaengeIstUeberschrittenPwc));
        /// <summary>
        /// Four pre-formatted pressure strings fill the title in parameter order: loss, inlet,
        /// outlet, then maximum outlet. No units are added, so they appear with whatever formatting
        /// the caller applied.
        /// </summary>
        public static DitaText TW_DruckMindererAusserhalbRegelbereich(string berechneterDruckVerlustVonBauteil, string berechneter_Eingangsdruck, string berechneter_Ausgangssdruck, string maximalerAusgangsdruck) => new DitaText($"Druckverlust im Druckminderer ({berechneterDruckVerlustVonBauteil}) ist so groß, dass bei einem Eingangsdruck von {berechneter_Eingangsdruck} der Ausgangsdruck von {berechneter_Ausgangssdruck} unterschritten wird. Maximal möglicher Ausgangsdruck: {maximalerAusgangsdruck}.", string.Format(DescriptionFormat, $@"Bitte prüfen Sie die technischen Daten bzw. die Notwendigkeit des Druckminderers."), nameof(TW_DruckMindererAusserhalbRegelbereich));
        /// <summary>
        /// The description begins with a space kept from its literal, and both difference values go
        /// only into the title.
        /// </summary>
        public static DitaText TW_DruckMindererDifferenzZuKlein(string druckDifferenz, string minimalDruckDifferenz) => new DitaText($"Die Druckdifferenz von {druckDifferenz} über dem Druckminderer ist geringer als {minimalDruckDifferenz}.", string.Format(DescriptionFormat, $@" Auf eine druckreduzierende Einrichtung kann verzichtet werden."), nameof(TW_DruckMindererDifferenzZuKlein));
        /// <summary>
        /// No parameters and no comparison here; the caller decides when the reducer's nominal size
        /// exceeds the section's.
        /// </summary>
        public static DitaText TW_DruckMindererGroesserAlsTeilstrecke() => new DitaText("Die Nennweite des Druckminderers ist größer als die Teilstrecken-Nennweite.", string.Format(DescriptionFormat, "Für den optimalen Betrieb eines Druckminderers sollte dieser maximal in Teilstreckennennweite eingeplant werden."), nameof(TW_DruckMindererGroesserAlsTeilstrecke));
        /// <summary>
        /// Same text as TW_RegelungWirdNichtUnterstuetzt apart from the bracketed tag in the title,
        /// but the nameof keys differ, so the two messages carry different keys.
        /// </summary>
        public static DitaText TW_LORRIVAN_Hygienespuelung_Regelung() => new DitaText("Die gewählte Regelungsart wird nicht unterstützt. [TELVIRO]", string.Format(DescriptionFormat, "Überprüfen Sie bitte die vorgenommenen Einstellungen."), nameof(TW_LORRIVAN_Hygienespuelung_Regelung));
        /// <summary>
        /// Both pressures get " hPa" appended; medium is inserted before "-Anschluss", so "PWC"
        /// gives "im PWC-Anschluss", and produktHerstellerName fills the bracketed tag that other
        /// factories hard-code.
        /// </summary>
        public static DitaText TW_MindestRuhedruckUnterschritten(string minimumRuheDruck, string medium, string bauteil, string fehlenderDruck, string produktHerstellerName) => new DitaText($"Der mindestens erforderliche Ruhedruck von {minimumRuheDruck} hPa wird im {medium}-Anschluss von {bauteil} um {fehlenderDruck} hPa unterschritten. [{produktHerstellerName}]", string.Format(DescriptionFormat, $@"Bitte überprüfen Sie
    <ul>
  <li>den Mindestversorgungsdruck der Druckstufe</li>
  <li>die geodätische Höhe des Verbrauchers</li>
  <li>die Leitungsfühung bzw. den Netzaufbau</li>
</ul>"), nameof(TW_MindestRuhedruckUnterschritten));
        public static DitaText TW_RegelungWirdNichtUnterstuetzt() => new DitaText("Die gewählte Regelungsart wird nicht unterstützt.", string.Format(DescriptionFormat, "Überprüfen Sie bitte die vorgenommenen Einstellungen."), nameof(TW_RegelungWirdNichtUnterstuetzt));
        /// <summary>
        /// The identifier contains non-ASCII letters, so the nameof key does too; title and
        /// description are identical.
        /// </summary>
        public static DitaText TW_RückflussverhindererVorHygienespülung() => new DitaText("Ein Rückflussverhinderer vor einer Hygienespülung ist nicht zulässig.", string.Format(DescriptionFormat, "Ein Rückflussverhinderer vor einer Hygienespülung ist nicht zulässig."), nameof(TW_RückflussverhindererVorHygienespülung));
        /// <summary>
        /// mischverbraucherTyp appears in parentheses at the end of the sentence, just before the
        /// standard reference.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt(string mischverbraucherTyp) => new DitaText($"Der geforderte Verbrühungsschutz wird an den Entnahmestellen nicht eingehalten ({mischverbraucherTyp}). [DIN EN 806-2 | Abs. 9.3]", string.Format(DescriptionFormat, $@"Zur Sicherstellung des geforderten Verbrühungsschutzes muss ein thermostatischer Mischer eingesetzt werden."), nameof(TW_VerbruehSchutzFehlt));
        /// <summary>
        /// Success counterpart of the previous factory, with no parameter and the standard
        /// reference only in the title.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt_Success() => new DitaText("Der geforderte Verbrühungsschutz an den Entnahmestellen wird eingehalten. [DIN EN 806-2 | Abs. 9.3]", string.Format(DescriptionFormat, "Der geforderte Verbrühungsschutz an den Entnahmestellen wird eingehalten."), nameof(TW_VerbruehSchutzFehlt_Success));
        /// <summary>
        /// The nameof key contains a non-ASCII letter, as the method name does; the description
        /// repeats the title without the reference.
        /// </summary>
        public static DitaText TW_WasserhärteValidierung_Success() => new DitaText("Wasserbehandlungsmaßnahmen zur Vermeidung von Steinbildung wurden berücksichtigt. [DIN 1988-200 Abs. 12.3.2]", string.Format(DescriptionFormat, "Wasserbehandlungsmaßnahmen zur Vermeidung von Steinbildung wurden berücksichtigt."), nameof(TW_WasserhärteValidierung_Success));
        /// <summary>
        /// Title and description are the same short sentence, with no tag or reference.
        /// </summary>
        public static DitaText UengueltigeRingleitungGefunden() => new DitaText("Ungültige Ringleitung gefunden.", string.Format(DescriptionFormat, "Ungültige Ringleitung gefunden."), nameof(UengueltigeRingleitungGefunden));
        /// <summary>
        /// The description only asks for a check of the routing, and its $ has no holes, so it is a
        /// plain literal.
        /// </summary>
        public static DitaText UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt() => new DitaText("Ringkurzschluss: es wurde keine abgehende Verbrauchsleitung zwischen Abgang und Zugang eines Ringes gefunden.", string.Format(DescriptionFormat, $"Bitte prüfen Sie die Leitungsführung."), nameof(UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt));
        /// <summary>
        /// This factory and the next differ only in the medium and the required device: a
        /// cold-water cooler for PWC here, a water heater for PWH next.
        /// </summary>
        public static DitaText UngueltigePwcZirkulationHinterRing() => new DitaText("Zirkulationsleitungen ohne eigenen Kaltwasserkühler sind hinter einem Ring nicht zulässig.", string.Format(DescriptionFormat, "Zirkulationsleitungen ohne eigenen Kaltwasserkühler sind hinter einem Ring nicht zulässig."), nameof(UngueltigePwcZirkulationHinterRing));
        public static DitaText UngueltigePwhZirkulationHinterRing() => new DitaText("Zirkulationsleitungen ohne eigenen Trinkwassererwärmer sind hinter einem Ring nicht zulässig.", string.Format(DescriptionFormat, "Zirkulationsleitungen ohne eigenen Trinkwassererwärmer sind hinter einem Ring nicht zulässig."), nameof(UngueltigePwhZirkulationHinterRing));
        /// <summary>
        /// The verbatim description holds an introductory sentence followed by an HTML list of
        /// three checks, with all indentation and line breaks kept.
        /// </summary>
        public static DitaText UngueltigeRingleitungErkannt() => new DitaText("Ungültige Ringleitung bzw. Kurzschluss erkannt.", string.Format(DescriptionFormat, $@"
    Ringleitungen werden nur im Abgang von Strömungsteilern bzw. Ringleitungs-T-Stücken unterstützt.
    Bitte prüfen Sie:
    <ul>
  <li>die Leitungsführung auf Kurzschlüsse und fügen Sie ggfs. Überbögen ein</li>
  <li>ob sich in den Ringleitungen ohne Strömungsteiler ein Ringleitungs-T-Stück befindet</li>
  <li>bei Kurzschlüssen in der AB-Spültechnik, dass vor der Überlagerung der Spülfließwege ein A-Ventil eingebaut ist</li>
</ul>"), nameof(UngueltigeRingleitungErkannt));
        /// <summary>
        /// Five strings fill the title as bauteilname, then required draw-off and ejection time,
        /// then the current ones: "Dusche", "7 l/min", "10 s", "5 l/min", "15 s" give "für Dusche:
        /// (7 l/min | 10 s) - Aktuell: (5 l/min | 15 s)". No units are added.
        /// </summary>
        public static DitaText VerbraucherHatKomfortKlasseNull(string bauteilname, string sollentnahme, string sollausstosszeit, string istentnahme, string istausstosszeit) => new DitaText($"Erreichen einer Komfortklasse nach VDI6003 nicht möglich. Mindestanforderung für {bauteilname}: ({sollentnahme} | {sollausstosszeit}) - Aktuell: ({istentnahme} | {istausstosszeit}) [VDI 6003]", string.Format(DescriptionFormat, $@"
      Bitte erhöhen Sie den Entnahmedurchfluss durch:
      <ul>
  <li>Erhöhung des Berechnungsdurchflusses</li>
  <li>Erhöhung des verfügbaren Entnahmedrucks</li>
</ul>
      Bzw. reduzieren Sie das nicht zirkulierende Volumen durch:
      <ul>
  <li>Reduzierung der Nennweiten</li>
  <li>Kürzen der Teilstrecken bzw. nähere Anbindung an die Zirkulation</li>
</ul>"), nameof(VerbraucherHatKomfortKlasseNull));
        /// <summary>
        /// Both arguments go into title and description alike; " Durchgangsteilstrecke:" follows
        /// Fehlermeldung after a single space, so any closing punctuation must come with the
        /// message itself.
        /// </summary>
        public static DitaText ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden(string Fehlermeldung, string Durchgangsteilstrecke) => new DitaText($"Zirkulationsvolumenstrom-Verteilung kann nicht berechnet werden: {Fehlermeldung} Durchgangsteilstrecke: {Durchgangsteilstrecke}.", string.Format(DescriptionFormat, $"Zirkulationsvolumenstrom-Verteilung kann nicht berechnet werden: {Fehlermeldung} Durchgangsteilstrecke: {Durchgangsteilstrecke}."), nameof(ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden));
        /// <summary>
        /// Fixed success message for the minimum flow pressure check, with no inputs.
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg_Success() => new DitaText("Der geforderte Mindestfließdruck wird an allen Entnahmearmaturen eingehalten. [DIN 1988-300 | Abs. 5.2.1]", string.Format(DescriptionFormat, "Der geforderte Mindestfließdruck wird an allen Entnahmearmaturen eingehalten."), nameof(ZuGeringerFliesswegDruckEntnahmeFliessweg_Success));
        /// <summary>
        /// Both values get " hPa" appended; maxdppwcpwh is the limit, and druckdifferenz is the
        /// actual difference, shown in parentheses after it.
        /// </summary>
        public static DitaText ZuGrosseMischverbraucherDruckdifferenz(string maxdppwcpwh, string druckdifferenz) => new DitaText($"Die maximale Differenz der Fließdrücke PWC / PWH von {maxdppwcpwh} hPa wurde überschritten. ({druckdifferenz} hPa) [DIN EN 806-2 | Abs. 9.3]", string.Format(DescriptionFormat, $@"Um eine korrekte Funktionsfähigkeit der Mischarmatur sicherzustellen, wird empfohlen die maximale Differenz in den Fließdrücken der Entnahmefließwege einzuhalten."), nameof(ZuGrosseMischverbraucherDruckdifferenz));
        /// <summary>
        /// Only the title uses nennweite, so "DN25" gives "Nennweite der Ringleitung DN25."; the
        /// caller decides when the size is too large, and the description gives the recommended
        /// upper bound and three remedies.
        /// </summary>
        public static DitaText ZuGrosseRingNennweite(string nennweite) => new DitaText($"Nennweite der Ringleitung {nennweite}.", string.Format(DescriptionFormat, $@"Um die Effektivität des Stömungsteilers zu erhöhen, wird empfohlen Nennweiten von max. DN20 im Ring zu dimensionieren.
<ul>
  <li>Teilen Sie die Verbraucher auf mehrere kurze Ringe auf.</li>
  <li>Ändern Sie die Leitungsführung zur Verkürzung der Teilstrecken.</li>
  <li>Reduzieren Sie die Einzelwiderstände im Rohrsystem.</li>
</ul>"), nameof(ZuGrosseRingNennweite));
        /// <summary>
        /// maxVolumenstrom appears once in each text and gets no unit appended, so it must carry
        /// its own.
        /// </summary>
        public static DitaText ZuGrosserRingVolumenstrom(string maxVolumenstrom) => new DitaText($"Der Summendurchfluss der Ringleitung ist größer als {maxVolumenstrom}.", string.Format(DescriptionFormat, $"Eine hygienische Durchströmung der Ringleitung kann bei zu hohen Summendurchflüssen nicht sichergestellt werden (ΣVR_max {maxVolumenstrom})."), nameof(ZuGrosserRingVolumenstrom));
        /// <summary>
        /// Fixed text with no parameters; the long verbatim description is an HTML list whose items
        /// span several lines, and those breaks and indents are kept in the string.
        /// </summary>
        public static DitaText ZuvieleStroemungsteilerVorThermischemVentil() => new DitaText("Der Zirkulationskreis sollte mit einem statischen Zirkulationsregulierventil (MultiFix) einreguliert werden. [TELVIRO]", string.Format(DescriptionFormat, $@"Bitte tauschen Sie das thermostatische Zirkulationsregulierventil (MultiTherm) gegen ein statisches Regulierventil (MultiFix) aus.
<ul>
  <li>Erläuterung:</li>
  <li>Bei horizontalen Verteilungskonzepten können sich jeweils bis zu maximal 15 Strömungsteiler in jedem Zirkulationskreis befinden. 
  Für den hydraulischen Abgleich solcher Systeme müssen bei relativ großen 
  Zirkulationsvolumenströmen i.d.R. nur geringe Druckdifferenzen in den 
  Zirkulationsregulierventilen erzeugt werden. 
  Die Regulierventile müssen daher große Kv-Werte ermöglichen können.</li>
  <li>Thermostatische Zirkulationsregulierventile (MultiTherm) sind für diese Regulieraufgabe wenig geeignet!</li>
  <li>Entsprechende Kv-Werte können ggfs. nur zur Verfügung gestellt werden, wenn die Nennweite des MultiTherm-Ventils größer 
  ist als die zugehörige Leitungsnennweite. Aus diesem Grunde sollten an diesen Positionen immer statische 
  Regulierventile (MultiFix) verwendet werden. In diesen Fällen entspricht die Nennweite des statischen 
  Zirkulationsregulierventils der Nennweite der Rohrleitung.</li>
</ul>"), nameof(ZuvieleStroemungsteilerVorThermischemVentil));
    }
}
