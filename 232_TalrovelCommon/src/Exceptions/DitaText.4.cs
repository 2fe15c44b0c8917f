/*
 * Builds the German user-facing messages for problems found while checking and sizing piping
 * networks: pressure stages, circulation circuits, pressure regulators, pipe sequences and
 * components. Each static method returns a new DitaText from three parts. The first is the message
 * text, with any arguments placed into it by string.Format. The second is a description, passed as
 * an argument through the class's DescriptionFormat template. The third is a key string identical
 * to the method's own name. The methods share no state, keep nothing between calls and can be
 * called in any order. Every argument is a string inserted as given, so units, number formatting
 * and punctuation are the caller's job unless the template appends them.
 */
namespace Talrovel.Common.Exceptions
{
    public partial class DitaText
    {
        /// <summary>
        /// The description's inner format has no placeholders, so it reads "Bitte ändern Sie das
        /// Produkt." for every input. The three arguments only reach the message. "°C" is appended
        /// after the values, so callers pass bare numbers, for example "60" and "85".
        /// </summary>
        public static DitaText BetriebstemperaturUeberschritten(string bauteil, string maximaleBetriebstemperaturInGradC, string mediumTemperaturInGradC)
        {
            return new DitaText(string.Format(@"Die Mediumstemperatur überschreitet die maximale Betriebstemperatur des Bauteils '{0}' (max. {1} °C / Medium {2} °C).", bauteil, maximaleBetriebstemperaturInGradC, mediumTemperaturInGradC),
            string.Format(DescriptionFormat, string.Format("Bitte ändern Sie das Produkt.", bauteil, maximaleBetriebstemperaturInGradC, mediumTemperaturInGradC)), "BetriebstemperaturUeberschritten");
        }

        /// <summary>
        /// The count arrives as a string and is inserted unchanged. Callers format it themselves,
        /// for example "3" gives "Es wurden 3 Bogenelemente gefunden". The description is fixed
        /// advice and does not use the count.
        /// </summary>
        public static DitaText Bogenelement(string anzahl)
        {
            return new DitaText(string.Format(@"Es wurden {0} Bogenelemente gefunden, deren Rohr nicht gebogen werden kann.", anzahl),
            string.Format(DescriptionFormat, string.Format(@"Bitte prüfen Sie die eingestellte Rohrreihe oder wählen Sie ein anderes biegbares Rohrmaterial.", anzahl)), "Bogenelement");
        }

        public static DitaText BypassleitungMitFalschemRuecklaufVerbunden()
        {
            // Parameterless messages like this pass the same literal as both message and
            // description, so the two texts can only differ through what DescriptionFormat adds
            // around the second one.
            return new DitaText(@"Bypassleitung ist nicht mit einer Rücklaufleitung desselben hydraulischen Kreises verbunden.",
             string.Format(DescriptionFormat, "Bypassleitung ist nicht mit einer Rücklaufleitung desselben hydraulischen Kreises verbunden."), "BypassleitungMitFalschemRuecklaufVerbunden");
        }

        /// <summary>
        /// "mm" follows both placeholders, so both values must be bare numbers. Passing "120" and
        /// "10" yields "mit 120 mm ... von 10 mm". The check itself, thickness greater than ten
        /// times the diameter, is made by the caller; this method only words the result.
        /// </summary>
        public static DitaText DaemmschichtdickeUebersteigt10FachenRohrdurchmesser(string Daemmschichtdicke, string Aussendurchmesser)
        {
            return new DitaText(string.Format(@"Dämmschichtdicke übersteigt mit {0} mm das 10-fache des Rohraußendurchmessers von {1} mm.", Daemmschichtdicke, Aussendurchmesser),
             string.Format(DescriptionFormat, string.Format(@"Dämmschichtdicke übersteigt mit {0} mm das 10-fache des Rohraußendurchmessers von {1} mm.", Daemmschichtdicke, Aussendurchmesser)), "DaemmschichtdickeUebersteigt10FachenRohrdurchmesser");
        }

        /// <summary>
        /// The connection name is placed before the word "Anschluss", so "Vorlauf" reads "keinen
        /// Vorlauf Anschluss". Unlike the next method, the component name is not quoted.
        /// </summary>
        public static DitaText DasBauteilHatDiesenAnschlussNicht(string Bauteil, string Anschlussname)
        {
            return new DitaText(string.Format(@"Das Bauteil {0} hat keinen {1} Anschluss.", Bauteil, Anschlussname),
             string.Format(DescriptionFormat, string.Format(@"Das Bauteil {0} hat keinen {1} Anschluss.", Bauteil, Anschlussname)), "DasBauteilHatDiesenAnschlussNicht");
        }

        /// <summary>
        /// Both counts are strings placed between fixed words. For example "Ventil", "2", "3" gives
        /// "Das Bauteil 'Ventil' mit 2 Anschlüssen kann nicht an 3 Knoten angeschlossen werden."
        /// </summary>
        public static DitaText DasBauteilKannNichtAnDenKnotenAngeschlossenWerden(string Bauteil, string Anzahl_Anschlüsse, string Anzahl_Knoten)
        {
            return new DitaText(string.Format(@"Das Bauteil '{0}' mit {1} Anschlüssen kann nicht an {2} Knoten angeschlossen werden.", Bauteil, Anzahl_Anschlüsse, Anzahl_Knoten),
             string.Format(DescriptionFormat, string.Format(@"Das Bauteil '{0}' mit {1} Anschlüssen kann nicht an {2} Knoten angeschlossen werden.", Bauteil, Anzahl_Anschlüsse, Anzahl_Knoten)), "DasBauteilKannNichtAnDenKnotenAngeschlossenWerden");
        }

        public static DitaText DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden(string Bauteil, string Knoten)
        {
            return new DitaText(string.Format(@"Das Bauteil {0} kann nicht mit mehreren Anschlüssen gleichzeitig an den Knoten {1} angeschlossen werden.", Bauteil, Knoten),
             string.Format(DescriptionFormat, string.Format(@"Das Bauteil {0} kann nicht mit mehreren Anschlüssen gleichzeitig an den Knoten {1} angeschlossen werden.", Bauteil, Knoten)), "DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden");
        }

        /// <summary>
        /// This text and the one from DruckgefaelleKannNichtBerechnetWerden describe the same
        /// zero-length flow path in different wording. They carry different keys, so the choice
        /// between them decides which key travels with the DitaText.
        /// </summary>
        public static DitaText DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter()
        {
            return new DitaText(@"Das Druckgefälle kann nicht berechnet werden: der Fließweg hat die Länge 0 Meter.",
             string.Format(DescriptionFormat, "Das Druckgefälle kann nicht berechnet werden: der Fließweg hat die Länge 0 Meter."), "DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter");
        }

        /// <summary>
        /// The outlet-pressure text tells the user to check the connected network, while the
        /// inlet-pressure text below points to the incoming flow path. The key stays tied to the
        /// method's name either way.
        /// </summary>
        public static DitaText DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            return new DitaText(@"Der Ausgangsdruck der Druckregulierungseinheit konnte nicht berechnet werden. Bitte überprüfen Sie das angeschlossene Netz oder löschen Sie das Bauteil.",
             string.Format(DescriptionFormat, "Der Ausgangsdruck der Druckregulierungseinheit konnte nicht berechnet werden. Bitte überprüfen Sie das angeschlossene Netz oder löschen Sie das Bauteil."), "DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden");
        }

        public static DitaText DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            return new DitaText(@"Der Eingangsdruck der Druckregulierungseinheit konnte nicht berechnet werden. Bitte überprüfen Sie den eingehenden Fließweg oder löschen Sie das Bauteil.",
             string.Format(DescriptionFormat, "Der Eingangsdruck der Druckregulierungseinheit konnte nicht berechnet werden. Bitte überprüfen Sie den eingehenden Fließweg oder löschen Sie das Bauteil."), "DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden");
        }

        public static DitaText DerFliesswegKannKeinerDruckstufeZugeordnetWerden()
        {
            return new DitaText(@"Der Fließweg kann keiner Druckstufe zugeordnet werden.",
             string.Format(DescriptionFormat, "Der Fließweg kann keiner Druckstufe zugeordnet werden."), "DerFliesswegKannKeinerDruckstufeZugeordnetWerden");
        }

        public static DitaText DerKnotenExistiertNichtImNetzwerk(string Knoten)
        {
            return new DitaText(string.Format(@"Der Knoten '{0}' existiert nicht im Netzwerk.", Knoten),
          string.Format(DescriptionFormat, string.Format(@"Der Knoten '{0}' existiert nicht im Netzwerk.", Knoten)), "DerKnotenExistiertNichtImNetzwerk");
        }

        /// <summary>
        /// "hPa" is appended to both values. The message also notes that pipe pressure losses come
        /// on top of the required value. For example "1000" and "1500" reads "von 1000 hPa ...
        /// mindestens 1500 hPa".
        /// </summary>
        public static DitaText DerMindestversorgungsDruckDesFliesswegsReichtNichtAus(string Mindestversorgungsdruck, string benoetigter_Versorgungsdruck)
        {
            return new DitaText(string.Format(@"Der Mindestversorgungsdruck des Fließwegs von {0} hPa reicht nicht aus. Benötigt werden mindestens {1} hPa (zzgl. Rohrleitungsdruckverlust).", Mindestversorgungsdruck, benoetigter_Versorgungsdruck),
          string.Format(DescriptionFormat, string.Format(@"Der Mindestversorgungsdruck des Fließwegs von {0} hPa reicht nicht aus. Benötigt werden mindestens {1} hPa (zzgl. Rohrleitungsdruckverlust).", Mindestversorgungsdruck, benoetigter_Versorgungsdruck)), "DerMindestversorgungsDruckDesFliesswegsReichtNichtAus");
        }

        /// <summary>
        /// The size is prefixed with "DN " in the text, so callers pass only the number, for
        /// example "25" for "DN 25". The message states that the calculation goes on with a zeta
        /// value of 0, so it reports a fallback, not an abort.
        /// </summary>
        public static DitaText DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben(string Nennweite)
        {
            return new DitaText(string.Format(@"Der Zetawert für den Winkel in DN {0} ist nicht angegeben im VDI-Datensatz. Es wird mit einem Zetawert von 0 weitergerechnet.", Nennweite),
          string.Format(DescriptionFormat, string.Format(@"Der Zetawert für den Winkel in DN {0} ist nicht angegeben im VDI-Datensatz. Es wird mit einem Zetawert von 0 weitergerechnet.", Nennweite)), "DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben");
        }

        public static DitaText DerZirkulationskreisKonnteNichtAbgeglichenWerden()
        {
            return new DitaText(@"Der Zirkulationskreis kann nicht abgeglichen werden.",
          string.Format(DescriptionFormat, "Der Zirkulationskreis kann nicht abgeglichen werden."), "DerZirkulationskreisKonnteNichtAbgeglichenWerden");
        }

        /// <summary>
        /// The cause is placed inside the closing parentheses after the user hint. For example
        /// "PE-X", "nicht gefunden" ends with "(Ursache: nicht gefunden)". A null cause leaves the
        /// parentheses empty, because string.Format renders a null argument as an empty string.
        /// </summary>
        public static DitaText DieDatenDerRohrfolgeWurdenNichtGefunden(string Rohrfolge, string Ursache)
        {
            return new DitaText(string.Format(@"Die Daten der Rohrfolge '{0}' der Teilstrecke wurden nicht gefunden. Bitte prüfen Sie die Optionen. (Ursache: {1})", Rohrfolge, Ursache),
             string.Format(DescriptionFormat, string.Format(@"Die Daten der Rohrfolge '{0}' der Teilstrecke wurden nicht gefunden. Bitte prüfen Sie die Optionen. (Ursache: {1})", Rohrfolge, Ursache)), "DieDatenDerRohrfolgeWurdenNichtGefunden");
        }

        public static DitaText DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre(string Rohrfolge)
        {
            return new DitaText(string.Format(@"Die Rohrfolge '{0}' der Teilstrecke enthält keine Rohre.", Rohrfolge),
              string.Format(DescriptionFormat, string.Format(@"Die Rohrfolge '{0}' der Teilstrecke enthält keine Rohre.", Rohrfolge)), "DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre");
        }

        /// <summary>
        /// The text tells the user that the related calculation rule must not be switched off. The
        /// message names that rule as the condition behind the invalid 0 hPa value.
        /// </summary>
        public static DitaText DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa()
        {
            return new DitaText(@"Die verfügbare Druckdifferenz des Fließwegs hat den ungültigen Wert 0 hPa. Bitte beachten, dass die zugehörige Berechnungs-Regel nicht deaktiviert werden darf.",
             string.Format(DescriptionFormat, "Die verfügbare Druckdifferenz des Fließwegs hat den ungültigen Wert 0 hPa. Bitte beachten, dass die zugehörige Berechnungs-Regel nicht deaktiviert werden darf."), "DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa");
        }

        /// <summary>
        /// No unit is appended to any of the three pressures, so callers include it, for example
        /// "1.5 bar". The description ignores the values: it is a fixed HTML list of three checks,
        /// and its line breaks and indentation come from the verbatim literal.
        /// </summary>
        public static DitaText DifferenzMagVordruckZuEndDruckZuKlein(string vorDruck, string differenzAnsprechEndDruck, string endDruck)
        {
            return new DitaText(string.Format(@"Der für das Membranausdehnungsgefäß berechnete Vordruck ({0}) muss mindestens {1} kleiner sein als der Enddruck ({2}).", vorDruck, differenzAnsprechEndDruck, endDruck),
            string.Format(DescriptionFormat, string.Format(@"Bitte überprüfen Sie
     <ul>
  <li>das Produkt des zugehörigen Sicherheitsventils und dessen Ansprechdruck</li>
  <li>den konstruktiven Aufbau des Netzes zur Reduzierung des statischen Drucks</li>
  <li>den Verdampfungsdruck des Membranausdehnungsgefäßes, der sich durch den im Wärmeerzeuger eingestellten Wert für den Sicherheitstemperaturbegrenzer (STB) ergibt</li>
</ul>", vorDruck, differenzAnsprechEndDruck, endDruck)), "DifferenzMagVordruckZuEndDruckZuKlein");
        }

        public static DitaText DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich()
        {
            return new DitaText(@"Eine Dimensionierung des Druckminderers ist mit der ausgewählten Produktfolge nicht möglich.",
             string.Format(DescriptionFormat, "Eine Dimensionierung des Druckminderers ist mit der ausgewählten Produktfolge nicht möglich."), "DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich");
        }

        /// <summary>
        /// The counter is followed directly by ". Teilstrecke", and the details and final text are
        /// joined with no added spacing. For example "3", " (T12)", "FW1", " Ursache: X" gives "die
        /// 3. Teilstrecke (T12) von Fließweg FW1 zu dimensionieren. Ursache: X". Empty strings drop
        /// those parts.
        /// </summary>
        public static DitaText DimensionierungsAbbruch(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            // The description ignores all four arguments. It is a fixed HTML checklist that ends
            // by referring the user to support, and it starts with a line break and indentation
            // taken from the verbatim literal.
            return new DitaText(string.Format(@"Berechnungsabbruch beim Versuch die {0}. Teilstrecke{1} von Fließweg {2} zu dimensionieren.{3}", teilstreckenCounter, teilstreckenDetails, fliessweg, details),
           string.Format(DescriptionFormat, string.Format(@"
      Bitte prüfen Sie:
      <ul>
  <li>die Teilstrecken auf festgelegte Nennweiten</li>
  <li>den Mindestversorgungsdruck pmin(V)</li>
  <li>die Länge des Fließwegs (ggf. Teilstreckenlängen der Realität anpassen)</li>
  <li>die Rohrnetzgeometrie (mittige Einspeisung in die Rohrnetzstruktur bevorzugen)</li>
  <li>die Mindestfließdruckanforderung an hydraulisch ungünstigen Entnahmearmaturen</li>
  <li>die Einstellungen der maximalen Druckverluste für Apparate in den Auslegungsoptionen</li>
  <li>ob eine Druckerhöhungsanlage (DEA) erforderlich ist</li>
</ul>
      Falls Sie das Problem nicht selbst lösen können, kontaktieren Sie bitte den Support.
    ", teilstreckenCounter, teilstreckenDetails, fliessweg, details)), "DimensionierungsAbbruch");
        }

        /// <summary>
        /// The message is built the same way as in DimensionierungsAbbruch. The description
        /// differs: here it repeats the message instead of giving the checklist, and the key is
        /// different.
        /// </summary>
        public static DitaText DimensionierungsAbbruchMitException(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            return new DitaText(string.Format(@"Berechnungsabbruch beim Versuch die {0}. Teilstrecke{1} von Fließweg {2} zu dimensionieren.{3}", teilstreckenCounter, teilstreckenDetails, fliessweg, details),
           string.Format(DescriptionFormat, string.Format(@"Berechnungsabbruch beim Versuch die {0}. Teilstrecke{1} von Fließweg {2} zu dimensionieren.{3}", teilstreckenCounter, teilstreckenDetails, fliessweg, details)), "DimensionierungsAbbruchMitException");
        }

        /// <summary>
        /// The component name appears only in the message. The description is the same fixed advice
        /// as in the parameterless DoppelWandscheibenFalschAngeschlossen below, which tells the
        /// user to use a T-piece instead.
        /// </summary>
        public static DitaText DoppelWandscheibeFalschAngeschlossen(string Bauteil)
        {
            return new DitaText(string.Format(@"Die hinterlegten Anschlussinformationen des Bauteils '{0}' sind nicht für eine Anbindung per Doppelwandscheibe / Thermotrenner vorgesehen.", Bauteil),
            string.Format(DescriptionFormat, string.Format(@"Bitte entfernen Sie die Doppelwandscheiben / Thermotrenner und führen die die Anbindung per T-Stück durch.", Bauteil)), "DoppelWandscheibeFalschAngeschlossen");
        }

        public static DitaText DoppelWandscheibenFalschAngeschlossen()
        {
            return new DitaText(@"Die hinterlegten Anschlussinformationen der Bauteile sind nicht für eine Anbindung per Doppelwandscheibe / Thermotrenner vorgesehen.",
           string.Format(DescriptionFormat, "Bitte entfernen Sie die Doppelwandscheiben / Thermotrenner und führen die die Anbindung per T-Stück durch."), "DoppelWandscheibenFalschAngeschlossen");
        }

        /// <summary>
        /// The second value is shown as the outlet pressure even though its parameter names the
        /// minimum supply pressure. Neither value has a unit appended, and the description is
        /// fixed.
        /// </summary>
        public static DitaText DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck)
        {
            return new DitaText(string.Format(@"Der Druckerhöhungsanlagen-Eingangsdruck ({0}) ist größer als der Ausgangsdruck ({1}).", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck),
            string.Format(DescriptionFormat, string.Format(@"Bitte prüfen Sie die technischen Daten bzw. die Notwendigkeit der Druckerhöhungsanlage.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck)), "DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck");
        }

        public static DitaText DruckgefaelleKannNichtBerechnetWerden()
        {
            return new DitaText(@"Das Druckgefälle kann nicht berechnet werden, weil der Fließweg eine Länge von 0 Metern hat.",
             string.Format(DescriptionFormat, "Das Druckgefälle kann nicht berechnet werden, weil der Fließweg eine Länge von 0 Metern hat."), "DruckgefaelleKannNichtBerechnetWerden");
        }

        /// <summary>
        /// The maximum outlet pressure appears only in the message. The description reuses the
        /// first two values and keeps a line break with leading spaces from the verbatim literal.
        /// </summary>
        public static DitaText DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck, string maximalerAusgangsdruck)
        {
            return new DitaText(string.Format(@"Druckerhöhungsanlage erforderlich: der Druckminderer-Eingangsdruck ({0}) ist kleiner als der Ausgangsdruck ({1}). Maximal möglicher Ausgangsdruck: {2}.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck),
            string.Format(DescriptionFormat, string.Format(@"Anstelle eines Druckminderers ist ggf. eine Druckerhöhungsanlage erforderlich, da der Eingangsdruck ({0}) kleiner ist als der Ausgangsdruck ({1}).
    Bitte prüfen Sie die technischen Daten bzw. die Notwendigkeit des Druckminderers.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck)), "DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck");
        }

        public static DitaText DruckmindererKonnteNichtDimensioniertWerden()
        {
            return new DitaText(@"Druckminderer konnte nicht dimensioniert werden.",
             string.Format(DescriptionFormat, "Druckminderer konnte nicht dimensioniert werden."), "DruckmindererKonnteNichtDimensioniertWerden");
        }

        /// <summary>
        /// Both values get "hPa" appended, the limit first and the measured loss second. For
        /// example "50", "72" reads "(50 hPa) ist in der Teilstrecke überschritten (72 hPa)". The
        /// description is fixed, with surrounding line breaks.
        /// </summary>
        public static DitaText DruckverlustDurchTeilstreckenbauteile(string MaxZulDruckverlust, string Druckverlust)
        {
            return new DitaText(string.Format(@"Der Kontrollwert für Druckverluste aus Einzelwiderständen mit Zetawert ({0} hPa) ist in der Teilstrecke überschritten ({1} hPa).", MaxZulDruckverlust, Druckverlust),
            string.Format(DescriptionFormat, string.Format(@"
    Bitte überprüfen Sie die Dimension der Einzelwiderstände und die festgesetzten Daten.
  ", MaxZulDruckverlust, Druckverlust)), "DruckverlustDurchTeilstreckenbauteile");
        }

        public static DitaText DruckverlustFuerBauteilKannNichtBerechnetWerden(string Bauteil)
        {
            return new DitaText(string.Format(@"Für das Bauteil '{0}' kann der Druckverlust nicht berechnet werden.", Bauteil),
             string.Format(DescriptionFormat, string.Format(@"Für das Bauteil '{0}' kann der Druckverlust nicht berechnet werden.", Bauteil)), "DruckverlustFuerBauteilKannNichtBerechnetWerden");
        }

        /// <summary>
        /// Neither loss value has a unit appended. The description is the fixed request to choose
        /// another product.
        /// </summary>
        public static DitaText DruckZuGrossFuerRueckflussVerhinderer(string druckverlustRueckFlussVerhinderer, string maximalerDruckverlust)
        {
            return new DitaText(string.Format(@"Der Druckverlust {0} für den gewählten Rückflussverhinderer überschreitet den maximalen Druckverlust von {1}.", druckverlustRueckFlussVerhinderer, maximalerDruckverlust),
            string.Format(DescriptionFormat, string.Format(@"Bitte wählen Sie ein anderes Produkt.", druckverlustRueckFlussVerhinderer, maximalerDruckverlust)), "DruckZuGrossFuerRueckflussVerhinderer");
        }

        /// <summary>
        /// This reports how many sections were created by splitting at changes between vertical and
        /// horizontal runs. The message and description are the same text.
        /// </summary>
        public static DitaText DurchSplitErzeugteTeilstrecken(string splitTeilstreckenAnzahl)
        {
            return new DitaText(string.Format(@"Es wurden {0} Teilstrecken durch Splitten nach Wechsel von vertikal/horizontal erzeugt.", splitTeilstreckenAnzahl),
             string.Format(DescriptionFormat, string.Format(@"Es wurden {0} Teilstrecken durch Splitten nach Wechsel von vertikal/horizontal erzeugt.", splitTeilstreckenAnzahl)), "DurchSplitErzeugteTeilstrecken");
        }

        /// <summary>
        /// The message and description differ. The short message states the rule, and the
        /// description names volume-flow and differential-pressure controllers upstream of a
        /// flow-controlled thermostatic valve as the case.
        /// </summary>
        public static DitaText DynamischeVentileDuerfenNichtInReiheGeschaltetWerden()
        {
            return new DitaText(@"Dynamische Ventile dürfen nicht in Reihe geschaltet werden.",
            string.Format(DescriptionFormat, "Es darf kein Volumenstrom- oder Differenzdruckregler vor einem volumenstromgeregeltem Thermostatventil verbaut sein. Die Ventile beeinflussen sich gegenseitig."), "DynamischeVentileDuerfenNichtInReiheGeschaltetWerden");
        }

        /// <summary>
        /// The connection value and minimum size are placed without units into the message only.
        /// The description is fixed advice to check the value or select pipe series that contain a
        /// large enough size.
        /// </summary>
        public static DitaText EALmitFestemDuNichtKorrektDimensioniert(string duWert, string mindestNennweite)
        {
            return new DitaText(string.Format(@"Es ist kein Rohr verfügbar, dessen Nennweite größer gleich der für den Anschluss-Wert {0} erforderlichen Nennweite {1} ist.", duWert, mindestNennweite),
            string.Format(DescriptionFormat, string.Format(@"Bitte überprüfen Sie den angegebenen Anschlusswert oder wählen Sie in den Optionen Rohrreihen aus, welche die erforderliche Nennweite (oder größer) enthalten.", duWert, mindestNennweite)), "EALmitFestemDuNichtKorrektDimensioniert");
        }

        public static DitaText EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden()
        {
            return new DitaText(@"Eine Druckregulierungseinheit darf nur von einer Druckstufe versorgt werden.",
             string.Format(DescriptionFormat, "Eine Druckregulierungseinheit darf nur von einer Druckstufe versorgt werden."), "EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden");
        }

        public static DitaText EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten()
        {
            return new DitaText(@"Eine PWH-Teilstrecke darf keine Zirkulationspumpe enthalten.",
             string.Format(DescriptionFormat, "Eine PWH-Teilstrecke darf keine Zirkulationspumpe enthalten."), "EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten");
        }

        public static DitaText EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten()
        {
            return new DitaText(@"Eine Zirkulationsleitung darf keine druckregulierenden Bauteile enthalten.",
             string.Format(DescriptionFormat, "Eine Zirkulationsleitung darf keine druckregulierenden Bauteile enthalten."), "EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten");
        }

        public static DitaText EinkammernVerteilerHatKeinEindeutigesMedium()
        {
            return new DitaText(@"Ein Einkammerverteiler darf nicht gleichzeitig durch zwei unterschiedliche Medien angeschlossen werden.",
             string.Format(DescriptionFormat, "Ein Einkammerverteiler darf nicht gleichzeitig durch zwei unterschiedliche Medien angeschlossen werden."), "EinkammernVerteilerHatKeinEindeutigesMedium");
        }

        public static DitaText EinspritzventilAusserhalbVonBypass()
        {
            return new DitaText(@"Ein Einspritzventil darf nur in Kombination mit einer Bypassschaltung verwendet werden.",
          string.Format(DescriptionFormat, "Bitte prüfen Sie den Einsatzzweck bzw. die Einbausituation."), "EinspritzventilAusserhalbVonBypass");
        }

        public static DitaText EinspritzventilFehltInBypass()
        {
            return new DitaText(@"Es wurde eine Bypassschaltung erkannt. Bitte ergänzen Sie ein Einspritzventil.",
             string.Format(DescriptionFormat, "Es wurde eine Bypassschaltung erkannt. Bitte ergänzen Sie ein Einspritzventil."), "EinspritzventilFehltInBypass");
        }

        /// <summary>
        /// The nominal size appears only in the message. The description is fixed advice to select
        /// pipe series that contain the connected drainage objects' size or larger.
        /// </summary>
        public static DitaText EinzelanschlussLeitungNichtKorrektDimensioniert(string anschlussNennweite)
        {
            return new DitaText(string.Format(@"Es ist kein Rohr verfügbar, dessen Nennweite größer gleich der Anschluss-Nennweite {0} ist.", anschlussNennweite), string.Format(DescriptionFormat, string.Format(@"Bitte wählen Sie in den Optionen Rohrreihen aus, welche die Anschlussnennweite (oder größer) der angeschlossenen Entwässerungsobjekte enthalten.", anschlussNennweite)), "EinzelanschlussLeitungNichtKorrektDimensioniert");
        }

        /// <summary>
        /// The number found is shown in parentheses, for example "2" gives "(gefunden: 2)". The
        /// variant below adds that the apartment transfer station already contains a pump, and both
        /// share the same fixed description.
        /// </summary>
        public static DitaText EinZirkulationskreisDarfNurEinePumpeEnthalten(string Anzahl_Pumpen)
        {
            return new DitaText(string.Format(@"Ein Zirkulationskreis darf nur eine Pumpe enthalten (gefunden: {0}).", Anzahl_Pumpen),
           string.Format(DescriptionFormat, string.Format(@"Bitte löschen Sie die zusätzlich eingefügten Pumpen.", Anzahl_Pumpen)), "EinZirkulationskreisDarfNurEinePumpeEnthalten");
        }

        public static DitaText EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe(string Anzahl_Pumpen)
        {
            return new DitaText(string.Format(@"Ein Zirkulationskreis darf nur eine Pumpe enthalten (gefunden: {0}). Bitte beachten Sie, dass die Wohnungsübergabestation bereits eine Pumpe enthält.", Anzahl_Pumpen),
            string.Format(DescriptionFormat, string.Format(@"Bitte löschen Sie die zusätzlich eingefügten Pumpen.", Anzahl_Pumpen)), "EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe");
        }

        /// <summary>
        /// The four arguments fill in order the reached comfort class, the target class, the flow
        /// needed for it and the current flow. The description ignores them and lists two ways to
        /// raise the flow as HTML.
        /// </summary>
        public static DitaText EntnahmeKleinerAlsMöglicheKomfortklassen(string aktuellekomfortklasse, string ausstosszeitkomfortklasse, string ausstosszeitkomfortklassenvolumenstrom, string aktuellervolumenstrom)
        {
            return new DitaText(string.Format(@"Der Entnahmevolumenstrom ermöglicht maximal die Komfortklasse {0}. Die Komfortklasse {1} ist bei einem Entnahmevolumenstrom von {2} möglich (Aktuell: {3}).", aktuellekomfortklasse, ausstosszeitkomfortklasse, ausstosszeitkomfortklassenvolumenstrom, aktuellervolumenstrom),
            string.Format(DescriptionFormat, string.Format(@"
      Bitte erhöhen Sie den Entnahmedurchfluss durch:
      <ul>
  <li>Erhöhung des Berechnungsdurchflusses</li>
  <li>Erhöhung des verfügbaren Entnahmedrucks</li>
</ul>", aktuellekomfortklasse, ausstosszeitkomfortklasse, ausstosszeitkomfortklassenvolumenstrom, aktuellervolumenstrom)), "EntnahmeKleinerAlsMöglicheKomfortklassen");
        }

        /// <summary>
        /// The details are joined right after the final period with no space. Callers include a
        /// leading space or pass an empty string to get only the base sentence that the stored
        /// result format changed and a recalculation follows.
        /// </summary>
        public static DitaText ErgebnisKonnteNichtGeladenWerden(string optionaleDetails)
        {
            return new DitaText(string.Format(@"Es wird neu gerechnet, weil sich das Format des gespeicherten Ergebnisses geändert hat.{0}", optionaleDetails),
            string.Format(DescriptionFormat, string.Format(@"Es wird neu gerechnet, weil sich das Format des gespeicherten Ergebnisses geändert hat.{0}", optionaleDetails)), "ErgebnisKonnteNichtGeladenWerden");
        }

        /// <summary>
        /// The passed error text follows "nicht dimensionierbar: " unchanged. A nested DitaText's
        /// message can be wrapped this way, and the same text serves as the description.
        /// </summary>
        public static DitaText ErsterFliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            return new DitaText(string.Format(@"Erster Fließweg nicht dimensionierbar: {0}", Fehlermeldung),
          string.Format(DescriptionFormat, string.Format(@"Erster Fließweg nicht dimensionierbar: {0}", Fehlermeldung)), "ErsterFliesswegNichtDimensionierbar");
        }

        public static DitaText EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst()
        {
            return new DitaText(@"Es kann kein hydraulischer Kreis gebildet werden, da der Rücklauf nicht an einer Vorlaufteilstrecke desselben Wärme- bzw. Kälteerzeugers beginnt.",
             string.Format(DescriptionFormat, "Es kann kein hydraulischer Kreis gebildet werden, da der Rücklauf nicht an einer Vorlaufteilstrecke desselben Wärme- bzw. Kälteerzeugers beginnt."), "EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst");
        }

        public static DitaText EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            return new DitaText(@"Es gibt keinen Kaltwasser-Fließweg desselben Kaltwasserkühlers, der mit dieser Kaltwasser-Zirkulations-Teilstrecke verbunden ist.",
             string.Format(DescriptionFormat, "Es gibt keinen Kaltwasser-Fließweg desselben Kaltwasserkühlers, der mit dieser Kaltwasser-Zirkulations-Teilstrecke verbunden ist."), "EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst");
        }

        /// <summary>
        /// The method name refers to a missing hot-water flow path, but the text it produces states
        /// that the circulation flow path must begin with a layer connector.
        /// </summary>
        public static DitaText EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            return new DitaText(@"Der Zirkulationsfließweg muss mit einem Layerverbinder beginnen.",
             string.Format(DescriptionFormat, "Der Zirkulationsfließweg muss mit einem Layerverbinder beginnen."), "EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst");
        }

        /// <summary>
        /// The three names fill the message only. The description is a fixed HTML list asking the
        /// user to check the pipe sequence and the component's product sequence.
        /// </summary>
        public static DitaText EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden(string Bauteil, string Anschluss, string RohrOderBauteilAnschlussName)
        {
            return new DitaText(string.Format(@"Für das Bauteil {0} mit dem Anschluss {1} kann keine Verbindung auf {2} ermittelt werden.", Bauteil, Anschluss, RohrOderBauteilAnschlussName),
           string.Format(DescriptionFormat, string.Format(@"Bitte prüfen Sie:
   <ul>
  <li>die Rohrfolge</li>
  <li>die Produktfolge des Bauteils</li>
</ul>", Bauteil, Anschluss, RohrOderBauteilAnschlussName)), "EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden");
        }

        /// <summary>
        /// This and the next method produce the same sentence for cold and hot water. They differ
        /// only in naming the water chiller or the drinking-water heater, and each carries its own
        /// key.
        /// </summary>
        public static DitaText EsKannKeinKaltwasserZirkulationsKreisGebildetWerden()
        {
            return new DitaText(@"Es kann kein Zirkulationskreis gebildet werden, da die Zirkulation nicht an einer Kaltwasserteilstrecke desselben Kaltwasserkühlers beginnt.",
                    string.Format(DescriptionFormat, "Es kann kein Zirkulationskreis gebildet werden, da die Zirkulation nicht an einer Kaltwasserteilstrecke desselben Kaltwasserkühlers beginnt."), "EsKannKeinKaltwasserZirkulationsKreisGebildetWerden");
        }

        public static DitaText EsKannKeinWarmwasserZirkulationsKreisGebildetWerden()
        {
            return new DitaText(@"Es kann kein Zirkulationskreis gebildet werden, da die Zirkulation nicht an einer Warmwasserteilstrecke desselben Trinkwassererwärmers beginnt.",
                    string.Format(DescriptionFormat, "Es kann kein Zirkulationskreis gebildet werden, da die Zirkulation nicht an einer Warmwasserteilstrecke desselben Trinkwassererwärmers beginnt."), "EsKannKeinWarmwasserZirkulationsKreisGebildetWerden");
        }
    }
}
