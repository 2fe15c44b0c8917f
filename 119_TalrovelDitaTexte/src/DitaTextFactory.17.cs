/*
 * Builds the DitaText messages for plausibility findings in pipe network models, such as drainage,
 * venting, heating circuits, pipe data and drawing symbols. Each static factory creates one
 * DitaText from three strings: a short message, the result of string.Format applied to the shared
 * DitaTexteBasicMask with a detail text (and sometimes further values), and a literal key spelled
 * like the method name. The methods read nothing but their parameters and the mask, and keep no
 * state, so they can be called in any order. A null parameter becomes empty text in the
 * interpolations.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte {
    public static partial class DitaTextFactory {
        /// <summary>
        /// The same sentence goes into both the short text and the mask. Where the two differ
        /// further down, the first argument states the finding and the mask argument carries advice
        /// for the user.
        /// </summary>
        public static DitaText UebergangEinspritzleitungFehltInEinspritzschaltung() {
            return new DitaText("Es wurde eine Einspritzschaltung erkannt. Bitte ersetzen Sie das Einspritzventil durch ein Übergangeinspritzleitungs-Bauteil.", string.Format(DitaTexteBasicMask, "Es wurde eine Einspritzschaltung erkannt. Bitte ersetzen Sie das Einspritzventil durch ein Übergangeinspritzleitungs-Bauteil."), "UebergangEinspritzleitungFehltInEinspritzschaltung");
        }
        /// <summary>
        /// The key is a string literal rather than nameof, so renaming this method leaves the key
        /// unchanged. Any code matching on the key keeps working, but the name and the key then
        /// drift apart.
        /// </summary>
        public static DitaText UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe() {
            return new DitaText("Ungültige Druckstufe: der Fließweg erstreckt sich über mehr als eine Druckstufe.", string.Format(DitaTexteBasicMask, "Ungültige Druckstufe: der Fließweg erstreckt sich über mehr als eine Druckstufe."), "UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe");
        }
        public static DitaText UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein() {
            return new DitaText("Ungültige Druckstufe: eine Druckregulierungseinheit darf nicht Teil einer zirkulierenden Leitung sein.", string.Format(DitaTexteBasicMask, "Ungültige Druckstufe: eine Druckregulierungseinheit darf nicht Teil einer zirkulierenden Leitung sein."), "UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein");
        }
        /// <summary>
        /// Both temperatures arrive already formatted. For example, mischerTemperatur "60 °C" and
        /// vorlaufTemperatur "55 °C" give "…Vorlauftemperatur (60 °C) wird bei einer
        /// Umlenkschaltung ignoriert. Es wird mit der eingehenden Temperatur von 55 °C weiter
        /// gerechnet." in both texts.
        /// </summary>
        public static DitaText UmlenkschaltungVorlauftemperaturWirdIgnoriert(string mischerTemperatur, string vorlaufTemperatur) {
            return new DitaText($"Die im Mischer eingetragene Vorlauftemperatur ({mischerTemperatur}) wird bei einer Umlenkschaltung ignoriert. Es wird mit der eingehenden Temperatur von {vorlaufTemperatur} weiter gerechnet.", string.Format(DitaTexteBasicMask, $"Die im Mischer eingetragene Vorlauftemperatur ({mischerTemperatur}) wird bei einer Umlenkschaltung ignoriert. Es wird mit der eingehenden Temperatur von {vorlaufTemperatur} weiter gerechnet."), "UmlenkschaltungVorlauftemperaturWirdIgnoriert");
        }
        /// <summary>
        /// The values reach string.Format as an argument, not as the format string. Braces inside
        /// propertyName or beschriftungsViewModel are therefore not parsed, and only the mask
        /// itself must be a valid format. A null propertyName yields "Beschriftungsmerkmal '' von
        /// …".
        /// </summary>
        public static DitaText UnbekanntesBeschriftungsProperty(string propertyName, string beschriftungsViewModel) {
            return new DitaText($"Beschriftungsmerkmal '{propertyName}' von '{beschriftungsViewModel}' ist nicht mehr verfügbar. Bitte aktualisieren Sie die Beschriftungsvorlage.", string.Format(DitaTexteBasicMask, $"Beschriftungsmerkmal '{propertyName}' von '{beschriftungsViewModel}' ist nicht mehr verfügbar. Bitte aktualisieren Sie die Beschriftungsvorlage."), "UnbekanntesBeschriftungsProperty");
        }
        /// <summary>
        /// The symbol is inserted exactly as given, with no lookup or normalisation.
        /// </summary>
        public static DitaText UnbekanntesZeichnungsBauteil(string Symbol) {
            return new DitaText($"Unbekanntes Zeichnungsbauteil: {Symbol}", string.Format(DitaTexteBasicMask, $"Unbekanntes Zeichnungsbauteil: {Symbol}"), "UnbekanntesZeichnungsBauteil");
        }
        /// <summary>
        /// The two texts differ here. The short text names the finding with its DIN 1986-100
        /// clause, while the mask only gets the request to add a vent line.
        /// </summary>
        public static DitaText UnbeluefteteFallleitung() {
            return new DitaText("Fallleitung hat keine Belüftung [DIN 1986-100 | Abs. 6.5.1]", string.Format(DitaTexteBasicMask, "Bitte ergänzen Sie eine Lüftungsleitung für die Fallleitung."), "UnbeluefteteFallleitung");
        }
        public static DitaText UngueltigeBauteilverbindung() {
            return new DitaText("Ungültige Bauteil-Verbindung.", string.Format(DitaTexteBasicMask, "Ungültige Bauteil-Verbindung."), "UngueltigeBauteilverbindung");
        }
        /// <summary>
        /// The short text names the faulty chaining, and the mask gets a prompt to check the flow
        /// path, the venting type and the chaining.
        /// </summary>
        public static DitaText UngueltigeLueftungsTeilstrecke() {
            return new DitaText($"Unzulässige Verkettung von Lüftungsteilstrecken im Lüftungsfließweg", string.Format(DitaTexteBasicMask, "Bitte überprüfen Sie den Fließweg und die Lüftungsart bzw. die Verkettung."), "UngueltigeLueftungsTeilstrecke");
        }
        /// <summary>
        /// The mask detail repeats the finding without the standard reference and adds a request to
        /// check the pipe routing.
        /// </summary>
        public static DitaText UngueltigerLueftungsZusammenschluss() {
            return new DitaText("Zusammenschluss von Lüftungsleitung der Medien FT und SW [DIN 1986-100 | Abs. 6.5.4]", string.Format(DitaTexteBasicMask, "Zusammenschluss von Lüftungsleitung der Medien FT und SW. Bitte überprüfen Sie die Leitungsführung."), "UngueltigerLueftungsZusammenschluss");
        }
        public static DitaText UngueltigeRohrsegmentDaten() {
            return new DitaText("Das Objekt enthält ungültige Daten für ein Rohrsegment.", string.Format(DitaTexteBasicMask, "Das Objekt enthält ungültige Daten für ein Rohrsegment."), "UngueltigeRohrsegmentDaten");
        }

        /// <summary>
        /// Only generic advice reaches the mask. The short text is the only place that says the
        /// circulation loop was not recognised.
        /// </summary>
        public static DitaText UngueltigerZirkulationskreis() {
            return new DitaText("Zirkulationskreis konnte nicht erkannt werden.", string.Format(DitaTexteBasicMask, "Bitte überprüfen Sie das Netz."), "UngueltigerZirkulationskreis");
        }
        public static DitaText UngueltigeTeilstreckeHinterRing() {
            return new DitaText("Das Subnetz hinter einem Ring muss in sich geschlossen sein.", string.Format(DitaTexteBasicMask, "Das Subnetz hinter einem Ring muss in sich geschlossen sein."), "UngueltigeTeilstreckeHinterRing");
        }

        /// <summary>
        /// The handle appears in the short text and is also passed to string.Format as argument
        /// index 1. It shows up in the mask result only if the mask refers to {1}, because
        /// string.Format ignores surplus arguments without error.
        /// </summary>
        public static DitaText UngueltigeXDaten(string handle) {
            return new DitaText($"Das Objekt mit dem Handle: '{handle}' enthält ungültige erweiterte Objektdaten (XDaten).", string.Format(DitaTexteBasicMask, $"Das angezeigte Objekt ist zu löschen und neu zu zeichnen.", $"{handle}"), "UngueltigeXDaten");
        }
        /// <summary>
        /// The part, consumer temperature and generator temperature follow the advice as format
        /// indices 1 to 3, with the same rule as above: unused ones are dropped silently. The key
        /// literal keeps the umlaut of the method name.
        /// </summary>
        public static DitaText UngültigeVorlauftemperatur(string bauteil, string VerbraucherVorlaufTemperatur, string ThermischerErzeugerVorlaufTemperatur)
        {
            return new DitaText($"Die Vorlauftemperatur am Wärmeverbraucher ({bauteil}, {VerbraucherVorlaufTemperatur}) entspricht nicht der Vorlauftemperatur des Wärmeerzeugers ({ThermischerErzeugerVorlaufTemperatur}).", string.Format(DitaTexteBasicMask, $"Bitte passen Sie die Vorlauftemperatur am Wärmeverbraucher an.", $"{bauteil}", $"{VerbraucherVorlaufTemperatur}", $"{ThermischerErzeugerVorlaufTemperatur}"), "UngültigeVorlauftemperatur");
        }
        /// <summary>
        /// The short text states the rule that no shut-off may sit in the feed line. The mask adds
        /// that this applies in particular to vessels assigned to a thermal generator.
        /// </summary>
        public static DitaText UnnötigesRohrnetzMag() {
            return new DitaText("In der Zuleitung zum Membranausdehnungsgefäß darf keine Absperrung enthalten sein.", string.Format(DitaTexteBasicMask, "Dies gilt insbesondere für MAGs, die einem thermischen Erzeuger zugeordnet sind."), "UnnötigesRohrnetzMag");
        }
        /// <summary>
        /// Four preformatted values are interpolated in pairs. For example, "FW1", "2,0 bar",
        /// "FW2", "1,5 bar" give "Fließweg FW1: 2,0 bar. Fließweg FW2: 1,5 bar." at the end of both
        /// texts.
        /// </summary>
        public static DitaText UnterschiedlicherFliessdruckFuerDenselbenVerbraucher(string erster_Fliessweg, string Fliessdruck_erster_Fliessweg, string Entnahmefliessweg, string Fliessdruck) {
            return new DitaText($"Unterschiedlicher Fließdruck für denselben Verbraucher. Fließweg {erster_Fliessweg}: {Fliessdruck_erster_Fliessweg}. Fließweg {Entnahmefliessweg}: {Fliessdruck}.", string.Format(DitaTexteBasicMask, $"Unterschiedlicher Fließdruck für denselben Verbraucher. Fließweg {erster_Fliessweg}: {Fliessdruck_erster_Fliessweg}. Fließweg {Entnahmefliessweg}: {Fliessdruck}."), "UnterschiedlicherFliessdruckFuerDenselbenVerbraucher");
        }
        public static DitaText UnzulaessigeEditierteUmlenkungImInliner() {
            return new DitaText("Unzulässige editierte Umlenkung innerhalb einer Inliner-Teilstrecke.", string.Format(DitaTexteBasicMask, "Unzulässige editierte Umlenkung innerhalb einer Inliner-Teilstrecke."), "UnzulaessigeEditierteUmlenkungImInliner");
        }
        public static DitaText UnzulaessigeGezeichneteUmlenkungImInliner() {
            return new DitaText("Unzulässige gezeichnete Umlenkung innerhalb einer Inliner-Teilstrecke.", string.Format(DitaTexteBasicMask, "Unzulässige gezeichnete Umlenkung innerhalb einer Inliner-Teilstrecke."), "UnzulaessigeGezeichneteUmlenkungImInliner");
        }
        /// <summary>
        /// The type list is a single preformatted string, so the caller decides separators and
        /// order. It is shown in the short text and passed to the mask as index 1 after the advice.
        /// </summary>
        public static DitaText UnzulaessigeKombinationLtTypen(string teilstreckenTypListe) {
            return new DitaText($"Unzulässige Kombination abgehender Lüftungsleitungen: {teilstreckenTypListe}", string.Format(DitaTexteBasicMask, $"Bitte stellen Sie sicher, dass es sich um eine erlaubte Kombination von abgehenden Lüftungsleitungen handelt.", $"{teilstreckenTypListe}"), "UnzulaessigeKombinationLtTypen");
        }
        public static DitaText UnzulaessigeKombinationLtWw(string teilstreckenTypListe) {
            return new DitaText($"Unzulässige Kombination von Lüftungs- und Schmutzwasserleitungstypen: {teilstreckenTypListe}", string.Format(DitaTexteBasicMask, $"Bitte stellen Sie sicher, dass es sich um eine erlaubte Kombination von Lüftungs- und Schmutzwasser-Teilstreckentypen handelt.", $"{teilstreckenTypListe}"), "UnzulaessigeKombinationLtWw");
        }
        public static DitaText UnzulaessigeKombinationVonAwTeilstrecken(string teilstreckenTypListe) {
            return new DitaText($"Unzulässige Kombination von Abwasserleitungstypen: {teilstreckenTypListe}", string.Format(DitaTexteBasicMask, $"Bitte stellen Sie sicher, dass es sich um eine erlaubte Kombination von Lüftungs- und Schmutzwasser-Teilstreckentypen handelt.", $"{teilstreckenTypListe}"), "UnzulaessigeKombinationVonAwTeilstrecken");
        }
        /// <summary>
        /// Six values describe one medium change inside a part. For example, Medium1 "TW", Medium2
        /// "HZ", FliesswegMedium "TW", sub-parts "A" and "B" and part "X" give "…von TW nach HZ
        /// innerhalb des TW-Fließwegs von Sub-Bauteil A nach B von Bauteil X."
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(string Medium1, string Medium2, string FliesswegMedium, string Einbauteil1, string Einbauteil2, string Bauteil) {
            return new DitaText($"Unzulässiger Wechsel des Mediums von {Medium1} nach {Medium2} innerhalb des {FliesswegMedium}-Fließwegs von Sub-Bauteil {Einbauteil1} nach {Einbauteil2} von Bauteil {Bauteil}.", string.Format(DitaTexteBasicMask, $"Unzulässiger Wechsel des Mediums von {Medium1} nach {Medium2} innerhalb des {FliesswegMedium}-Fließwegs von Sub-Bauteil {Einbauteil1} nach {Einbauteil2} von Bauteil {Bauteil}."), "UnzulaessigerWechselDesMediumsInnerhalbVonBauteil");
        }
        /// <summary>
        /// This text is like the part variant, but it names the two parts on the flow path between
        /// which the medium changes, instead of two sub-parts of one part.
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(string Medium1, string Medium2, string FliesswegMedium, string Bauteil1, string Bauteil2) {
            return new DitaText($"Unzulässiger Wechsel des Mediums von {Medium1} nach {Medium2} innerhalb des {FliesswegMedium}-Fließwegs zwischen den Bauteilen {Bauteil1} und {Bauteil2}.", string.Format(DitaTexteBasicMask, $"Unzulässiger Wechsel des Mediums von {Medium1} nach {Medium2} innerhalb des {FliesswegMedium}-Fließwegs zwischen den Bauteilen {Bauteil1} und {Bauteil2}."), "UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg");
        }
        public static DitaText UnzulaessigeTeilstreckenTypFestlegung(string teilstreckenTypAusZeichnung, string festgelegteTeilstreckenTyp) {
            return new DitaText($"Es ist nicht zulässig den Teilstreckentyp von '{teilstreckenTypAusZeichnung}' auf '{festgelegteTeilstreckenTyp}' zu ändern.", string.Format(DitaTexteBasicMask, $"Es ist nicht zulässig den Teilstreckentyp von '{teilstreckenTypAusZeichnung}' auf '{festgelegteTeilstreckenTyp}' zu ändern."), "UnzulaessigeTeilstreckenTypFestlegung");
        }
        /// <summary>
        /// The text lists both required conditions, whichever one failed. For example, "18 l", "25
        /// l", "6 bar", "3 bar" give "Nennvolumen 18 l &gt;= 25 l und max. Druck 6 bar &gt;= 3
        /// bar", which shows the volume condition unmet.
        /// </summary>
        public static DitaText UnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck) {
            return new DitaText($"Membranausdehnungsgefäß-Produkt erfüllt nicht alle Anforderungen: Nennvolumen {produktNennvolumen} >= {mindestNennVolumen} und max. Druck {produktMaxDruck} >= {sicherheitsVentilMaxDruck} von Sicherheitsventil.", string.Format(DitaTexteBasicMask, $"Membranausdehnungsgefäß-Produkt erfüllt nicht alle Anforderungen: Nennvolumen {produktNennvolumen} >= {mindestNennVolumen} und max. Druck {produktMaxDruck} >= {sicherheitsVentilMaxDruck} von Sicherheitsventil."), "UnzureichendesMagProdukt");
        }
        /// <summary>
        /// The advice is an HTML list with CRLF line breaks. Because it is a format argument, its
        /// angle brackets and line breaks reach the mask result unchanged. Both temperatures follow
        /// as indices 1 and 2.
        /// </summary>
        public static DitaText VerbraucherVorlaufTemperaturWeichtAb(string festgelegteVorlaufTemperatur, string systemVorlaufTemperatur) {
            return new DitaText($"Die festgelegte Vorlauftemperatur {festgelegteVorlaufTemperatur} des Verbrauchers weicht von der Temperatur {systemVorlaufTemperatur} am Eingang des Verbrauchers ab.", string.Format(DitaTexteBasicMask, $"Bitte prüfen Sie:\r\n    <ul>\r\n  <li>die Temperaturen am Wärme- bzw. Kälteerzeuger, Mischer und Verbraucher</li>\r\n  <li>die Schaltungsart</li>\r\n</ul>", $"{festgelegteVorlaufTemperatur}", $"{systemVorlaufTemperatur}"), "VerbraucherVorlaufTemperaturWeichtAb");
        }
        /// <summary>
        /// The parameters are only interpolated and are not converted, so each string must carry
        /// its own unit. For example, "0,002 m", "5 mm" and "100 m" give "Verdächtige Rohrlänge:
        /// 0,002 m. OK sind Längen von 5 mm bis 100 m."
        /// </summary>
        public static DitaText VerdaechtigeRohrlaenge(string tatsaechliche_Rohrlaenge_in_Metern, string minimale_Rohrlaenge_in_Millimetern, string maximale_Rohrlaenge_in_Metern) {
                    return new DitaText($"Verdächtige Rohrlänge: {tatsaechliche_Rohrlaenge_in_Metern}. OK sind Längen von {minimale_Rohrlaenge_in_Millimetern} bis {maximale_Rohrlaenge_in_Metern}.", string.Format(DitaTexteBasicMask, $"Verdächtige Rohrlänge: {tatsaechliche_Rohrlaenge_in_Metern}. OK sind Längen von {minimale_Rohrlaenge_in_Millimetern} bis {maximale_Rohrlaenge_in_Metern}."), "VerdaechtigeRohrlaenge");
        }
    }
}
