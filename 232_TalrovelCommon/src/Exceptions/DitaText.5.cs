/*
 * Builds the user-facing messages that the design calculations report, covering drain stacks,
 * pumps, flow paths, pipe widths, insulation and product lookups, as DitaText values with one
 * static factory per situation. Each factory creates a new DitaText from three strings: a short
 * message, a description, and a key. The description is produced by string.Format with the class's
 * DescriptionFormat as the format and the detail text as its single argument. The key is identical
 * to the factory's own name. Every parameter is a string, so callers format numbers before
 * calling, and some texts append units themselves. The factories share no state and can be called
 * in any order.
 */
namespace Talrovel.Common.Exceptions
{
    public partial class DitaText
    {
        /// <summary>
        /// tsDn is inserted directly after "DN ", so pass only the number: "100" reads "DN 100". A
        /// null tsDn interpolates as empty text and leaves a double space before "verfügbar". The
        /// description gives the remedy instead of repeating the message.
        /// </summary>
        public static DitaText EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden(string tsDn)
        {
            return new DitaText($"Es ist keine Brandschutzmanschette für die TS-Nennweite DN {tsDn} verfügbar.",
                string.Format(DitaText.DescriptionFormat, $"Bitte passen Sie die Nennweite der Brandschutzmanschette der TS-Nennweite an."), "EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden");
        }

        /// <summary>
        /// VolumenstromMitEinheit must already carry its unit. Druckdifferenz gets " hPa" appended
        /// here, so pass a bare number: "250" reads "250 hPa". The same sentence fills both the
        /// message and the description.
        /// </summary>
        public static DitaText EsKonnteKeinePassendePumpeErmitteltWerden(string VolumenstromMitEinheit, string Druckdifferenz)
        {
            return new DitaText($"Es konnte keine passende Pumpe ermittelt werden, die bei dem Volumenstrom {VolumenstromMitEinheit} eine Druckdifferenz von {Druckdifferenz} hPa erzeugt.",
                string.Format(DitaText.DescriptionFormat, $"Es konnte keine passende Pumpe ermittelt werden, die bei dem Volumenstrom {VolumenstromMitEinheit} eine Druckdifferenz von {Druckdifferenz} hPa erzeugt."), "EsKonnteKeinePassendePumpeErmitteltWerden");
        }

        /// <summary>
        /// This factory takes no arguments, so every call returns a new instance with the same
        /// fixed texts. The bracketed standard reference appears only in the short message. The
        /// description instead explains that a bypass is always required above 22 m and that
        /// connection-free zones alone do not suffice.
        /// </summary>
        public static DitaText FallleitungenUmgehungsleitungErforderlich()
        {
            return new DitaText("Fallleitungen über 22m benötigen eine Umgehungsleitung. [DIN 1986-100 | Abs. Abs. 6.2.2.4]",
                string.Format(DitaText.DescriptionFormat, "Bei einer Fallleitungslänge über 22m ist immer eine Umgehungsleitung vorzusehen. Es reicht nicht aus, den zu erwartenden Druckschwankungen nur mit 'anschlussfreien Leitungsbereichen' zu begegnen."), "FallleitungenUmgehungsleitungErforderlich");
        }

        /// <summary>
        /// This factory covers the rule for stacks over 22 m that requires a 1.5 m connection-free
        /// length after the transition to the collecting pipe. It is paired with the factory below,
        /// which covers the final stack segment of the same band. Both cite the same clause, but
        /// only in the message.
        /// </summary>
        public static DitaText FallleitungenGroesser22MeterEinleitungAnschlussfrei()
        {
            return new DitaText("Fallleitungen über 22m benötigen eine 'ansschlussfreie Zone': nach dem Übergang auf die Sammelleitung darf mindestens 1,5m lang keine Einleitung stattfinden. [DIN 1986-100 | Abs. 6.2.2.3]",
                string.Format(DitaText.DescriptionFormat, $"Fallleitungen über 22m benötigen eine 'ansschlussfreie Zone': nach dem Übergang auf die Sammelleitung darf mindestens 1,5m lang keine Einleitung stattfinden."), "FallleitungenGroesser22MeterEinleitungAnschlussfrei");
        }

        /// <summary>
        /// This is the end-segment counterpart for stacks over 22 m and requires a last segment of
        /// at least 2 m. The wording matches the previous factory up to the colon, so only the key
        /// and the rule after the colon tell the two apart.
        /// </summary>
        public static DitaText FallleitungenGroesser22MeterEndeAnschlussfrei()
        {
            return new DitaText($"Fallleitungen über 22m benötigen eine 'ansschlussfreie Zone': in der Fallleitung muss das letzte Segment mindestens 2m lang sein. [DIN 1986-100 | Abs. 6.2.2.3]",
                string.Format(DitaText.DescriptionFormat, $"Fallleitungen über 22m benötigen eine 'ansschlussfreie Zone': in der Fallleitung muss das letzte Segment mindestens 2m lang sein."), "FallleitungenGroesser22MeterEndeAnschlussfrei");
        }

        /// <summary>
        /// This is the same connection-free rule for the band of stacks over 10 m up to 22 m. Here
        /// the length after the transition to the collecting pipe is 1 m instead of the 1.5 m used
        /// above 22 m.
        /// </summary>
        public static DitaText FallleitungenKleiner22MeterEinleitungAnschlussfrei()
        {
            return new DitaText("Fallleitungen über 10 m bis 22 m benötigen eine 'anschlussfreie Zone': nach dem Übergang auf die Sammelleitung darf mindestens 1 m lang keine Einleitung stattfinden. [DIN 1986-100 | Abs. 6.2.2.3]",
                string.Format(DitaText.DescriptionFormat, $"Fallleitungen über 10 m bis 22 m benötigen eine 'anschlussfreie Zone': nach dem Übergang auf die Sammelleitung darf mindestens 1 m lang keine Einleitung stattfinden."), "FallleitungenKleiner22MeterEinleitungAnschlussfrei");
        }

        /// <summary>
        /// This is the end-segment variant for the 10 to 22 m band. Its 2 m minimum equals the one
        /// for stacks over 22 m, so only the height band named in the text differs between the two.
        /// </summary>
        public static DitaText FallleitungenKleiner22MeterEndeAnschlussfrei()
        {
            return new DitaText("Fallleitungen über 10 m bis 22 m benötigen eine 'anschlussfreie Zone': in der Fallleitung muss das letzte Segment mindestens 2 m lang sein. [DIN 1986-100 | Abs. 6.2.2.3]",
                string.Format(DitaText.DescriptionFormat, $"Fallleitungen über 10 m bis 22 m benötigen eine 'anschlussfreie Zone': in der Fallleitung muss das letzte Segment mindestens 2 m lang sein."), "FallleitungenKleiner22MeterEndeAnschlussfrei");
        }

        /// <summary>
        /// The message states the 45° connection rule for stacks over 10 m and cites the clause.
        /// The description gives the reason instead, which is avoiding noise and air lock.
        /// </summary>
        public static DitaText FallleitungenAnbindungFehlerhaft()
        {
            return new DitaText("Fallleitungen über 10m sind in 45° an Sammel- bzw. Grundleitungen anzubinden. [DIN 1986-100 | Abs. 6.2.2]",
                string.Format(DitaText.DescriptionFormat, $"Zur Vermeidung von Geräuschentwicklung und Luftabschluss sind Fallleitungen über 10m in 45° an Sammel- bzw. Grundleitungen anzubinden."), "FallleitungenAnbindungFehlerhaft");
        }

        /// <summary>
        /// This is a confirmation rather than a warning: it reports that connection-free zones were
        /// planned and checked. Its key ends in "_Success", which sets it apart from the other keys
        /// in this file.
        /// </summary>
        public static DitaText FallleitungenAnschlussfrei_Success()
        {
            return new DitaText("Fallleitungen wurden mit 'anschlussfreien Zonen' eingeplant. [DIN 1986-100 | Abs. Abs. 6.2.2]",
                string.Format(DitaText.DescriptionFormat, $"Die Anschlussfreien Zonen wurden entsprechend der Norm überprüft."), "FallleitungenAnschlussfrei_Success");
        }

        /// <summary>
        /// The 50 mm inner-diameter minimum is part of the fixed wording, not a parameter. The
        /// description asks the user to check the pipe product sequence and any fixed widths in the
        /// schema. It shares this advice with the next two factories.
        /// </summary>
        public static DitaText FallleitungRwMindestGroesse()
        {
            return new DitaText("Es steht kein Rohr zur Verfügung, das einen Innendurchmesser von mindestens 50 mm hat. [DIN EN 12056-3 | Tabelle 8]",
                string.Format(DitaText.DescriptionFormat, $"Bitte überprüfen Sie die Rohr-Produktfolge und das Schema auf festgesetzte Nennweiten."), "FallleitungRwMindestGroesse");
        }

        /// <summary>
        /// selectedRohrDn is the chosen pipe's width and is shown against the fixed DN 80
        /// threshold. For example, "70" yields "Nennweite DN 70 … kleiner als DN 80". The condition
        /// of more than four kitchen drains is also fixed wording, so the caller must have decided
        /// that count beforehand.
        /// </summary>
        public static DitaText FallleitungMehrAls4Küchenabläufe(string selectedRohrDn)
        {
            return new DitaText($"Es existieren mehr als 4 Küchenabläufe und die Nennweite DN {selectedRohrDn} des ausgewählten Rohres ist kleiner als DN 80. [DIN 1986-100 | Abs. 14.1.4]",
                string.Format(DitaText.DescriptionFormat, $"Bitte überprüfen Sie die Rohr-Produktfolge und das Schema auf festgesetzte Nennweiten."), "FallleitungMehrAls4Küchenabläufe");
        }

        /// <summary>
        /// The DN 70 minimum is fixed in the text. The description is the same product-sequence
        /// advice used by the two factories above.
        /// </summary>
        public static DitaText FallleitungDnKleiner70()
        {
            return new DitaText("Es steht kein Rohr zur Verfügung, das mindestens DN 70 hat. [DIN 1986-100 | Abs. 14.1.4]",
                string.Format(DitaText.DescriptionFormat, $"Bitte überprüfen Sie die Rohr-Produktfolge und das Schema auf festgesetzte Nennweiten."), "FallleitungDnKleiner70");
        }

        /// <summary>
        /// This is a drawing rule: the first section of a stack must connect to a main vent. The
        /// description only asks the user to change the drawing accordingly.
        /// </summary>
        public static DitaText FallleitungMussMitHauptLueftungAnfangen()
        {
            return new DitaText("Die erste Teilstrecke einer Fallleitung muss an eine Hauptlüftung angeschlossen sein.",
                string.Format(DitaText.DescriptionFormat, $"Bitte ändern Sie die Zeichnung entsprechend ab."), "FallleitungMussMitHauptLueftungAnfangen");
        }

        /// <summary>
        /// A stack chain must end with a stack, not with a stack offset. The description is the
        /// same drawing-change request as in the previous factory.
        /// </summary>
        public static DitaText FallleitungEndetMitFallleitungsverzug()
        {
            return new DitaText("Eine Fallleitungskette kann nur mit einer Fallleitung und nicht mit einem Fallleitungsverzug enden.",
                string.Format(DitaText.DescriptionFormat, $"Bitte ändern Sie die Zeichnung entsprechend ab."), "FallleitungEndetMitFallleitungsverzug");
        }

        /// <summary>
        /// The $ prefix has no placeholders, so both texts are fixed. The message and the
        /// description are identical and report that the insulation product sequence mixes shells
        /// and wrap insulation.
        /// </summary>
        public static DitaText EsSindNurWickeldaemmungenOderDaemmschalenErlaubt()
        {
            return new DitaText($"Die Produktfolge für die Dämmung enthält Dämmschalen und Wickeldämmung. Alle Produkte müssen vom selben Typ sein.",
                string.Format(DitaText.DescriptionFormat, $"Die Produktfolge für die Dämmung enthält Dämmschalen und Wickeldämmung. Alle Produkte müssen vom selben Typ sein."), "EsSindNurWickeldaemmungenOderDaemmschalenErlaubt");
        }

        /// <summary>
        /// Both values appear in both texts: the name in quotes and the handle in parentheses. For
        /// example, ("Pumpe", "1A3") reads "'Pumpe' (1A3)". The text asks the user to check the
        /// component database for a missing measuring and metering device.
        /// </summary>
        public static DitaText FehlendeMesseinrichtung(string Bauteil, string Bauteil_Handle)
        {
            return new DitaText($"Bitte die Bauteildatenbank prüfen: dem Bauteil '{Bauteil}' ({Bauteil_Handle}) sollte eine Mess -und Zähleinrichtung zugeordnet sein.",
                string.Format(DitaText.DescriptionFormat, $"Bitte die Bauteildatenbank prüfen: dem Bauteil '{Bauteil}' ({Bauteil_Handle}) sollte eine Mess -und Zähleinrichtung zugeordnet sein."), "FehlendeMesseinrichtung");
        }

        /// <summary>
        /// This fixed text reports a missing temperature sensor in the flow path. The message and
        /// the description are identical.
        /// </summary>
        public static DitaText FehlenderTemperaturSensorImSpuelFliessweg()
        {
            return new DitaText($"Im Fließweg fehlt ein Temperaturfühler.",
                string.Format(DitaText.DescriptionFormat, $"Im Fließweg fehlt ein Temperaturfühler."), "FehlenderTemperaturSensorImSpuelFliessweg");
        }

        /// <summary>
        /// bauteilAnzahl is a count already rendered as text, so "3" reads "Bei 3 Bauteil(en)". The
        /// description explains that the content volume is needed to size the membrane expansion
        /// vessel.
        /// </summary>
        public static DitaText FehlendeVolumenAngabe(string bauteilAnzahl)
        {
            return new DitaText($"Bei {bauteilAnzahl} Bauteil(en) fehlt die Angabe des Inhalts.",
                string.Format(DitaText.DescriptionFormat, $"Die Angabe des Inhalts wird für die korrekte Auslegung des Membranausdehnungsgefäßes benötigt."), "FehlendeVolumenAngabe");
        }

        /// <summary>
        /// This fixed text reports that no return admixture line is connected. The message and the
        /// description are identical.
        /// </summary>
        public static DitaText FehlendeRuecklaufbeimischung()
        {
            return new DitaText($"Es ist keine Rücklaufbeimischungsleitung angeschlossen.",
                string.Format(DitaText.DescriptionFormat, $"Es ist keine Rücklaufbeimischungsleitung angeschlossen."), "FehlendeRuecklaufbeimischung");
        }

        /// <summary>
        /// The message names the missing partner symbol. The description gives the remedy, which is
        /// inserting a section-separating shut-off fitting next to the balancing valve.
        /// </summary>
        public static DitaText FehlendesPartnersymbolRegulierventil()
        {
            return new DitaText($"Für das Strangregulierventil fehlt das Partnersymbol.",
                string.Format(DitaText.DescriptionFormat, $"Bitte fügen Sie eine teilstreckentrennende Absperrarmatur neben dem Strangregulierventil ein."), "FehlendesPartnersymbolRegulierventil");
        }

        /// <summary>
        /// The message only reports the missing valve. The description states the rule behind it:
        /// every circulation circuit needs at least one thermal or static regulating valve.
        /// </summary>
        public static DitaText FehlendesRegulierventil()
        {
            return new DitaText($"Es fehlt ein Regulierventil.",
                string.Format(DitaText.DescriptionFormat, $"Jeder Zirkulationskreis benötigt mindestens ein thermisches bzw. statisches Regulierventil."), "FehlendesRegulierventil");
        }

        /// <summary>
        /// This reports a correction rather than a failure. The fixed device count of the
        /// fresh-water station was changed from the first argument to the second, so ("12", "8")
        /// reads "von 12 auf 8".
        /// </summary>
        public static DitaText FestgelegteAnzahlGeraeteZirkulationKorrigiert(string festgelegteanzahl, string maximaleanzahl)
        {
            return new DitaText($"Die festgelegte Geräteanzahl der Frischwasserstation wurde von {festgelegteanzahl} auf {maximaleanzahl} korrigiert.",
                 string.Format(DitaText.DescriptionFormat, $"Die festgelegte Geräteanzahl der Frischwasserstation wurde von {festgelegteanzahl} auf {maximaleanzahl} korrigiert."), "FestgelegteAnzahlGeraeteZirkulationKorrigiert");
        }

        /// <summary>
        /// Block, Layer and Handle are each shown in quotes. Unlike most messages here, this text
        /// has no closing period.
        /// </summary>
        public static DitaText FehlendesBauteilFuerBlock(string Block, string Layer, string Handle)
        {
            return new DitaText($"Für den '{Block}' Block (Layer: '{Layer}' / Handle: '{Handle}') ist kein Bauteil hinterlegt",
                string.Format(DitaText.DescriptionFormat, $"Für den '{Block}' Block (Layer: '{Layer}' / Handle: '{Handle}') ist kein Bauteil hinterlegt"), "FehlendesBauteilFuerBlock");
        }

        /// <summary>
        /// DatanormLink is shown as the product identifier. Fehlerbeschreibung follows "Details:"
        /// and is then followed by a period added here.
        /// </summary>
        public static DitaText FehlerBeimLadenDerProduktDatenVonBauteil(string Bauteil, string DatanormLink, string Fehlerbeschreibung)
        {
            return new DitaText($"Fehler beim Initialisieren der Produktdaten von Bauteil '{Bauteil}'. Produktkennung: '{DatanormLink}'. Details: {Fehlerbeschreibung}.",
                string.Format(DitaText.DescriptionFormat, $"Fehler beim Initialisieren der Produktdaten von Bauteil '{Bauteil}'. Produktkennung: '{DatanormLink}'. Details: {Fehlerbeschreibung}."), "FehlerBeimLadenDerProduktDatenVonBauteil");
        }

        /// <summary>
        /// Fehlermeldung is appended verbatim after the colon, in both the message and the
        /// description.
        /// </summary>
        public static DitaText FehlerBeimLadenDerBauteilBeschriftungsmerkmale(string Fehlermeldung)
        {
            return new DitaText($"Fehler beim Laden der Bauteil- und Teilstrecken-Beschriftungsmerkmale: {Fehlermeldung}",
                string.Format(DitaText.DescriptionFormat, $"Fehler beim Laden der Bauteil- und Teilstrecken-Beschriftungsmerkmale: {Fehlermeldung}"), "FehlerBeimLadenDerBauteilBeschriftungsmerkmale");
        }

        /// <summary>
        /// This fixed message reports a wrongly connected section. The description only asks the
        /// user to check the drawing.
        /// </summary>
        public static DitaText FehlerhaftAngeschlosseneTeilstrecke()
        {
            return new DitaText("Fehlerhaft angeschlossene Teilstrecke.",
                string.Format(DitaText.DescriptionFormat, $"Bitte überprüfen Sie die Zeichnung."), "FehlerhaftAngeschlosseneTeilstrecke");
        }

        /// <summary>
        /// None of the four values gets a unit appended, so callers must include units in the flow,
        /// the loss and the limit. The text describes the case where the only available product
        /// exceeds the allowed pressure loss.
        /// </summary>
        public static DitaText FestgelegterApparatHatZuHohenDruckverlust(string apparat, string auslegungsvolumenstrom, string druckverlust, string maximalZulässigerDruckverlust)
        {
            return new DitaText($"Das einzig verfügbare Produkt von '{apparat}' hat bei einem Volumenstrom von {auslegungsvolumenstrom} einen Druckverlust von {druckverlust}, der den maximal zulässigen Druckverlust {maximalZulässigerDruckverlust} übersteigt.",
                string.Format(DitaText.DescriptionFormat, $"Das einzig verfügbare Produkt von '{apparat}' hat bei einem Volumenstrom von {auslegungsvolumenstrom} einen Druckverlust von {druckverlust}, der den maximal zulässigen Druckverlust {maximalZulässigerDruckverlust} übersteigt."), "FestgelegterApparatHatZuHohenDruckverlust");
        }

        /// <summary>
        /// winkel is inserted right after "Umlenkung" and Nennweite after "DN ". This text reports
        /// only the failed search; the next factory is the variant that also states how the
        /// calculation continues.
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefunden(string winkel, string Nennweite)
        {
            return new DitaText($"Es wurde keine passende Umlenkung {winkel} in DN {Nennweite} in der Rohrfolge gefunden.",
                string.Format(DitaText.DescriptionFormat, $"Es wurde keine passende Umlenkung {winkel} in DN {Nennweite} in der Rohrfolge gefunden."), "EsWurdeKeinPassenderWinkelGefunden");
        }

        /// <summary>
        /// This is the same failed search as above. In addition, the text tells the user that the
        /// calculation continues with a zeta value of 0, so it fits where the caller carries on
        /// with that value.
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0(string winkel, string Nennweite)
        {
            return new DitaText($"Es wurde keine passende Umlenkung {winkel} in DN {Nennweite} in der Rohrfolge gefunden. Es wird mit einem Zetawert von 0 weitergerechnet.",
                string.Format(DitaText.DescriptionFormat, $"Es wurde keine passende Umlenkung {winkel} in DN {Nennweite} in der Rohrfolge gefunden. Es wird mit einem Zetawert von 0 weitergerechnet."), "EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0");
        }

        /// <summary>
        /// This covers a flow path with no consumer at all. The opposite case, more than one
        /// consumer, is reported by FliesswegEnthaeltZuVieleVerbraucher.
        /// </summary>
        public static DitaText FliesswegEnthaeltKeinenVerbraucher()
        {
            return new DitaText("Der Fließweg enthält keinen Verbraucher.",
                string.Format(DitaText.DescriptionFormat, $"Der Fließweg enthält keinen Verbraucher."), "FliesswegEnthaeltKeinenVerbraucher");
        }

        /// <summary>
        /// This fixed text states that a heating flow path with a valve radiator must not also
        /// contain a thermostatic valve.
        /// </summary>
        public static DitaText FliesswegVentilHkMitThermostatventil()
        {
            return new DitaText("Der Heizungsfließweg mit Ventilheizkörper darf kein zusätzliches Thermostatventil enthalten.",
                string.Format(DitaText.DescriptionFormat, $"Der Heizungsfließweg mit Ventilheizkörper darf kein zusätzliches Thermostatventil enthalten."), "FliesswegVentilHkMitThermostatventil");
        }

        /// <summary>
        /// The message states that the flow path is not correctly integrated into the cold-water
        /// circuit. The description repeats it.
        /// </summary>
        public static DitaText FliesswegFalschInPwccEingebunden()
        {
            return new DitaText("Der Fließweg ist nicht korrekt in den Kaltwasser-Kreislauf eingebunden.",
                string.Format(DitaText.DescriptionFormat, $"Der Fließweg ist nicht korrekt in den Kaltwasser-Kreislauf eingebunden."), "FliesswegFalschInPwccEingebunden");
        }

        /// <summary>
        /// Fehlermeldung is appended after "Fließweg nicht dimensionierbar: ", so the caller
        /// supplies the concrete reason.
        /// </summary>
        public static DitaText FliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            return new DitaText($"Fließweg nicht dimensionierbar: {Fehlermeldung}",
                string.Format(DitaText.DescriptionFormat, $"Fließweg nicht dimensionierbar: {Fehlermeldung}"), "FliesswegNichtDimensionierbar");
        }

        /// <summary>
        /// This text has no closing period. The description repeats the message.
        /// </summary>
        public static DitaText FliesswegOhneStartbauteil()
        {
            return new DitaText("Fließweg ohne Startbauteil",
                string.Format(DitaText.DescriptionFormat, $"Fließweg ohne Startbauteil"), "FliesswegOhneStartbauteil");
        }

        /// <summary>
        /// Anzahl is the number of consumers found, and the text states that only one is allowed.
        /// For example, "2" reads "enthält 2 Verbraucher".
        /// </summary>
        public static DitaText FliesswegEnthaeltZuVieleVerbraucher(string Anzahl)
        {
            return new DitaText($"Der Fließweg enthält {Anzahl} Verbraucher. Erlaubt ist nur einer.",
                string.Format(DitaText.DescriptionFormat, $"Der Fließweg enthält {Anzahl} Verbraucher. Erlaubt ist nur einer."), "FliesswegEnthaeltZuVieleVerbraucher");
        }

        /// <summary>
        /// Nennweite is the width actually used for the fallback. The texts are identical to those
        /// of the smaller-width factory below, so only the key says whether the fallback went to a
        /// larger or a smaller width.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText($"'{Bauteil}' nicht in Teilstreckennennweite verfügbar. Es wird in DN {Nennweite} ausgelegt.",
                string.Format(DitaText.DescriptionFormat, $"'{Bauteil}' nicht in Teilstreckennennweite verfügbar. Es wird in DN {Nennweite} ausgelegt."), "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet");
        }

        /// <summary>
        /// This is the smaller-width counterpart of the factory above. It produces the same texts
        /// and differs only in its key.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText($"'{Bauteil}' nicht in Teilstreckennennweite verfügbar. Es wird in DN {Nennweite} ausgelegt.",
                string.Format(DitaText.DescriptionFormat, $"'{Bauteil}' nicht in Teilstreckennennweite verfügbar. Es wird in DN {Nennweite} ausgelegt."), "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet");
        }

        /// <summary>
        /// No unit is appended, so the flow and the limit must carry their own units. The limit is
        /// phrased as a strict "kleiner als".
        /// </summary>
        public static DitaText EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst(string Apparat, string Auslegungsvolumenstrom, string maximal_zulaessige_Druckdifferenz)
        {
            return new DitaText($"Es konnte kein '{Apparat}' gefunden werden, dessen Druckverlust bei einem Spitzenvolumenstrom von {Auslegungsvolumenstrom} kleiner als {maximal_zulaessige_Druckdifferenz} ist.",
                string.Format(DitaText.DescriptionFormat, $"Es konnte kein '{Apparat}' gefunden werden, dessen Druckverlust bei einem Spitzenvolumenstrom von {Auslegungsvolumenstrom} kleiner als {maximal_zulaessige_Druckdifferenz} ist."), "EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst");
        }

        /// <summary>
        /// The units l/s, m/s and hPa are appended here, so pass bare numbers. For example, ("1,2",
        /// "2", "100") reads "1,2 l/s … maximal 2 m/s … kleiner als 100 hPa". The text names all
        /// three conditions as one combined requirement.
        /// </summary>
        public static DitaText EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst(string Auslegungsvolumenstrom_in_LtrProSec, string maximale_Stroemungsgeschwindigkeit_in_MeterProSec, string maximal_zulaessige_Druckdifferenz_in_hPa)
        {
            return new DitaText($"Es konnte kein Rohrtrenner gefunden werden, der bei einem Auslegungsvolumenstrom von {Auslegungsvolumenstrom_in_LtrProSec} l/s die Strömungsgeschwindigkeit von maximal {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} m/s einhält, dessen Druckverlust kleiner als {maximal_zulaessige_Druckdifferenz_in_hPa} hPa ist und dessen maximaler Durchfluss nicht überschritten ist.",
                string.Format(DitaText.DescriptionFormat, $"Es konnte kein Rohrtrenner gefunden werden, der bei einem Auslegungsvolumenstrom von {Auslegungsvolumenstrom_in_LtrProSec} l/s die Strömungsgeschwindigkeit von maximal {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} m/s einhält, dessen Druckverlust kleiner als {maximal_zulaessige_Druckdifferenz_in_hPa} hPa ist und dessen maximaler Durchfluss nicht überschritten ist."), "EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst");
        }

        /// <summary>
        /// The word "produktneutral" is what separates this from the product-specific fallback. The
        /// texts are again identical to those of the smaller-width factory below, so only the key
        /// carries the direction.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText($"'{Bauteil}' nicht in Teilstreckennennweite verfügbar. Es wird produktneutral in DN {Nennweite} ausgelegt.",
                string.Format(DitaText.DescriptionFormat, $"'{Bauteil}' nicht in Teilstreckennennweite verfügbar. Es wird produktneutral in DN {Nennweite} ausgelegt."), "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet");
        }

        /// <summary>
        /// This is the smaller-width counterpart of the product-neutral fallback. It has the same
        /// texts and a different key.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText($"'{Bauteil}' nicht in Teilstreckennennweite verfügbar. Es wird produktneutral in DN {Nennweite} ausgelegt.",
                string.Format(DitaText.DescriptionFormat, $"'{Bauteil}' nicht in Teilstreckennennweite verfügbar. Es wird produktneutral in DN {Nennweite} ausgelegt."), "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet");
        }

        /// <summary>
        /// geschwindigkeitAktuell and geschwindigkeitMin each get " m/s" appended, and
        /// teilstreckenTyp is quoted. The description points to the velocity options and the pipe
        /// series rather than repeating the numbers.
        /// </summary>
        public static DitaText FliessgeschwindigkeitMinUnterschritten(string geschwindigkeitAktuell, string teilstreckenTyp, string geschwindigkeitMin)
        {
            return new DitaText($"Die Fließgeschwindigkeit {geschwindigkeitAktuell} m/s in der Teilstrecke vom Typ '{teilstreckenTyp}' ist zu gering. Sie muss mindestens {geschwindigkeitMin} m/s betragen.",
                string.Format(DitaText.DescriptionFormat, $"Bitte überprüfen Sie die in den Optionen eingestellten Fließgeschwindigkeiten und wählen Sie ggf. passende Rohrreihen aus."), "FliessgeschwindigkeitMinUnterschritten");
        }

        /// <summary>
        /// The message appends m/s to both velocities and l/s to the flow. The description is an
        /// HTML bullet list built by concatenating literals with CRLF breaks. It is passed as the
        /// single format argument, so it is inserted as-is and not parsed for placeholders.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross(string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            return new DitaText($"Max. Fließgeschwindigkeit von {maximale_Fliessgeschwindigkeit} m/s wird bei verfügbarer Nennweite DN {Nennweite} überschritten ({Fliessgeschwindigkeit_von_groesstem_Rohr} m/s bei {Volumenstrom} l/s).",
    string.Format(DitaText.DescriptionFormat, $"Bitte prüfen Sie:\r\n" +
    $"    <ul>\r\n" +
    "  <li>die verwendeten Rohrmaterialien</li>\r\n" +
    "  <li>die Festsetzung von Nennweiten in vorangegangenen Teilstrecken</li>\r\n" +
    "  <li>die Volumenströme</li>\r\n" +
    "  <li>die Leitungsführung</li>\r\n" +
    "</ul>"), "FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross");
        }

        /// <summary>
        /// This matches the factory above, with auswahlGrund inserted after "Max.
        /// Fließgeschwindigkeit" to name why this limit applies. Its description list is identical,
        /// and its key ends in "Tw".
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            return new DitaText($"Max. Fließgeschwindigkeit {auswahlGrund} von {maximale_Fliessgeschwindigkeit} m/s wird bei verfügbarer Nennweite DN {Nennweite} überschritten ({Fliessgeschwindigkeit_von_groesstem_Rohr} m/s bei {Volumenstrom} l/s).",
    string.Format(DitaText.DescriptionFormat, $"Bitte prüfen Sie:\r\n" +
    $"    <ul>\r\n" +
    "  <li>die verwendeten Rohrmaterialien</li>\r\n" +
    "  <li>die Festsetzung von Nennweiten in vorangegangenen Teilstrecken</li>\r\n" +
    "  <li>die Volumenströme</li>\r\n" +
    "  <li>die Leitungsführung</li>\r\n" +
    "</ul>"), "FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw");
        }

        /// <summary>
        /// The text explains that the configured maximum velocity was lowered because the zeta
        /// value reached the threshold. For example, ("5", "2", "10", "1,5") reads "von 2 m/s wegen
        /// eines Zetawerts &gt;= 10 auf 1,5 m/s reduziert". The message and the description are
        /// identical.
        /// </summary>
        public static DitaText FliessgeschwZuGrossWegenZetawertZuGross(string teilstreckenNummer, string maxFließgeschwindigkeitGemäßRohrFilter, string maxZetaWertFürGroßeFließgeschwindigkeiten, string maxGeschwindigkeitBeiGroßemZetaWert)
        {
            return new DitaText($"Die maximale Fließgeschwindigkeit wird für Teilstrecke {teilstreckenNummer} nicht eingehalten. Dabei wurde die vorgegebene, maximale Fließgeschwindigkeit  von {maxFließgeschwindigkeitGemäßRohrFilter} m/s wegen eines Zetawerts >= {maxZetaWertFürGroßeFließgeschwindigkeiten} auf {maxGeschwindigkeitBeiGroßemZetaWert} m/s reduziert.",
                string.Format(DitaText.DescriptionFormat, $"Die maximale Fließgeschwindigkeit wird für Teilstrecke {teilstreckenNummer} nicht eingehalten. Dabei wurde die vorgegebene, maximale Fließgeschwindigkeit  von {maxFließgeschwindigkeitGemäßRohrFilter} m/s wegen eines Zetawerts >= {maxZetaWertFürGroßeFließgeschwindigkeiten} auf {maxGeschwindigkeitBeiGroßemZetaWert} m/s reduziert."), "FliessgeschwZuGrossWegenZetawertZuGross");
        }

        /// <summary>
        /// This fixed text suggests adjusting the pipe series for the section type 'Inliner
        /// Hüllrohr'. The message and the description are identical.
        /// </summary>
        public static DitaText EsKonnteKeinInlinerFormstueckErmitteltWerden()
        {
            return new DitaText($"Es konnte kein Inliner-Formstück ermittelt werden. Evtl. müssen Sie die Rohrreihe für den Teilstreckentyp 'Inliner Hüllrohr' anpassen.",
                            string.Format(DitaText.DescriptionFormat, $"Es konnte kein Inliner-Formstück ermittelt werden. Evtl. müssen Sie die Rohrreihe für den Teilstreckentyp 'Inliner Hüllrohr' anpassen."), "EsKonnteKeinInlinerFormstueckErmitteltWerden");
        }

        /// <summary>
        /// The wording "oder größer" states that the search covered the given width and all larger
        /// widths without finding a product.
        /// </summary>
        public static DitaText EsKonnteKeinPassendesProduktErmitteltWerden(string Bauteil, string Nennweite)
        {
            return new DitaText($"Es konnte kein passendes Produkt für '{Bauteil}' in Nennweite DN {Nennweite} oder größer ermittelt werden.",
                string.Format(DitaText.DescriptionFormat, $"Es konnte kein passendes Produkt für '{Bauteil}' in Nennweite DN {Nennweite} oder größer ermittelt werden."), "EsKonnteKeinPassendesProduktErmitteltWerden");
        }

        /// <summary>
        /// This fixed text allows one drinking-water heater per PWH flow path. The next factory is
        /// the cold-water counterpart.
        /// </summary>
        public static DitaText EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt()
        {
            return new DitaText($"Es wird derzeit nur ein Trinkwassererwärmer pro PWH-Fließweg unterstützt.",
                            string.Format(DitaText.DescriptionFormat, $"Es wird derzeit nur ein Trinkwassererwärmer pro PWH-Fließweg unterstützt."), "EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt");
        }

        /// <summary>
        /// This fixed text allows one cold-water cooler per PWC flow path. It mirrors the heater
        /// limit above.
        /// </summary>
        public static DitaText EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt()
        {
            return new DitaText($"Es wird derzeit nur ein Kaltwasserkühler pro PWC-Fließweg unterstützt.",
                            string.Format(DitaText.DescriptionFormat, $"Es wird derzeit nur ein Kaltwasserkühler pro PWC-Fließweg unterstützt."), "EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt");
        }

        /// <summary>
        /// Soll and Ist are the required and actual support counts, which the caller has already
        /// worked out. For example, ("3", "2") reads "(Soll: 3, Ist: 2)". The bracketed tag appears
        /// only in the message.
        /// </summary>
        public static DitaText FallrohrstützenInFallleitungen(string Soll, string Ist)
        {
            return new DitaText($"In Falllleitungen muss alle 12 m eine Fallrohrstütze vorgesehen werden, aber mindestens eine pro Fallleitung. (Soll: {Soll}, Ist: {Ist}) [ACO]",
                string.Format(DitaText.DescriptionFormat, $"In Falllleitungen muss alle 12 m eine Fallrohrstütze vorgesehen werden, aber mindestens eine pro Fallleitung. (Soll: {Soll}, Ist: {Ist})"), "FallrohrstützenInFallleitungen");
        }

        /// <summary>
        /// DatanormLink is the article ID that was searched. The text contrasts the product type
        /// found with the type expected, both quoted.
        /// </summary>
        public static DitaText FalscherProduktTypFuerHerstellerIdArtikelnummer(string DatanormLink, string GefundenerTyp, string ErwarteterTyp)
        {
            return new DitaText($"Zur gesuchten Artikel-ID '{DatanormLink}' gibt es nur ein Produkt vom Typ '{GefundenerTyp}'. Erwartet wird aber ein Produkt vom Typ '{ErwarteterTyp}'.",
                string.Format(DitaText.DescriptionFormat, $"Zur gesuchten Artikel-ID '{DatanormLink}' gibt es nur ein Produkt vom Typ '{GefundenerTyp}'. Erwartet wird aber ein Produkt vom Typ '{ErwarteterTyp}'."), "FalscherProduktTypFuerHerstellerIdArtikelnummer");
        }
    }
}
