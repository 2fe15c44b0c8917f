/*
 * Provides static factory methods that each build a new DitaText from three pieces: a short
 * message, a description, and the method's own name obtained through nameof. The description is
 * made by passing a second text to String.Format as the argument for the shared DescriptionFormat
 * member. Caller values arrive as plain strings and are spliced in by interpolation. The units are
 * fixed in the surrounding wording, so callers must format numbers beforehand. No method keeps
 * state or depends on call order, and every call returns a freshly constructed object.
 */
using System;

namespace Talrovel.Common.Exceptions
{
    // --------------------------------------------------------------------------------------------------
    /// <summary>
    /// Definiert einen Text mit dazugehörigem Format, welcher in DITA aufgelöst werden kann.
    /// </summary>
    // --------------------------------------------------------------------------------------------------
    public partial class DitaText
    {
        #region Konstruktion

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Besonderheit beim Zeichnen
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet(string Bauteil)
        {
            // The message and the description hold the same interpolated sentence. The description
            // copy is an argument to String.Format rather than the format itself, so any braces
            // inside Bauteil are not read as placeholders. For Bauteil "Ventil A" the message
            // reads "Für das Bauteil 'Ventil A' wurde das ausgewählte Produkt nicht gefunden. ..."
            // A null Bauteil interpolates as empty text, leaving '' in the sentence.
            return new DitaText(
                $"Für das Bauteil '{Bauteil}' wurde das ausgewählte Produkt nicht gefunden. Es wurde mit dem entsprechenden neutralen Produkt weitergerechnet.",
                String.Format(DescriptionFormat, $"Für das Bauteil '{Bauteil}' wurde das ausgewählte Produkt nicht gefunden. Es wurde mit dem entsprechenden neutralen Produkt weitergerechnet."),
                nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Besonderheit beim Zeichnen
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText FuerDasBauteilIstKeinZetawertHinterlegt(string Bauteil, string Nennweite)
        {
            // Bauteil goes between quotes and Nennweite directly after "DN ", so "25" yields "...
            // in DN 25 ist kein Zetawert hinterlegt." The sentence announces that the calculation
            // continues with a zeta value of 0. Nothing here applies that value; the method only
            // formats text, so the wording has to match what the raising computation actually
            // does.
            return new DitaText(
                $"Für das Bauteil '{Bauteil}' in DN {Nennweite} ist kein Zetawert hinterlegt. Es wird mit einem Zetawert von 0 weitergerechnet.",
                String.Format(DescriptionFormat, $"Für das Bauteil '{Bauteil}' in DN {Nennweite} ist kein Zetawert hinterlegt. Es wird mit einem Zetawert von 0 weitergerechnet."),
                nameof(FuerDasBauteilIstKeinZetawertHinterlegt));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0386 - Keine Daemmung fuer Rohraussendurchmesser
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(string Aussendurchmesser)
        {
            // The unit "mm" is part of the literal, so Aussendurchmesser must be the bare number
            // already in millimetres. For example, "28" gives "Für den Rohraußendurchmesser von 28
            // mm gibt es keine Dämmung." A value such as "28 mm" would print the unit twice.
            return new DitaText(
                $"Für den Rohraußendurchmesser von {Aussendurchmesser} mm gibt es keine Dämmung.",
                String.Format(DescriptionFormat, $"Für den Rohraußendurchmesser von {Aussendurchmesser} mm gibt es keine Dämmung."),
                nameof(FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Besonderheit beim Zeichnen
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden()
        {
            // Takes no arguments, so every call yields identical message and description texts.
            // The third argument comes from nameof and is the method name as a compile-time
            // string, so renaming the method changes the identifier stored in the result.
            return new DitaText(
                "Für mindestens eine Armatur konnte kein Produkt ermittelt werden.",
                String.Format(DescriptionFormat, "Für mindestens eine Armatur konnte kein Produkt ermittelt werden."),
                nameof(FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Fußbodenheizung ohne Heizkreislänge
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText FussbodenheizungOhneLaenge(string bauteil)
        {
            // Message and description differ here. The message names the underfloor heating
            // element through bauteil, while the description is a fixed request to enter a circuit
            // length that does not mention bauteil. The $ on the description has no placeholders,
            // so it evaluates to the plain literal.
            return new DitaText(
                $"In der Fußbodenheizung '{bauteil}' ist keine Heizkreislänge eingetragen.",
                String.Format(DescriptionFormat, $"Bitte geben Sie eine Heizkreislänge für die Fußbodenheizung ein."),
                nameof(FussbodenheizungOhneLaenge));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Fußbodenheizung ohne R-Wert
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText FussbodenheizungOhneRWert(string bauteil)
        {
            // Follows the same split as the circuit-length case: bauteil appears only in the
            // message, and the description is a constant prompt. For example, "FBH 1" gives "In
            // der Fußbodenheizung 'FBH 1' ist kein R-Wert eingetragen."
            return new DitaText(
                $"In der Fußbodenheizung '{bauteil}' ist kein R-Wert eingetragen.",
                String.Format(DescriptionFormat, $"Bitte geben Sie einen R-Wert für die Fußbodenheizung ein."),
                nameof(FussbodenheizungOhneRWert));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0494 - Eine Pumpe je hydraulischem Kreis
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText GenauEinePumpeProHydraulischemKreis()
        {
            // Parameterless. The message states the rule that each hydraulic network needs a pump,
            // and the description gives the remedy of inserting a pump or checking the pipe
            // routing. No network or component name is carried, so the text cannot point to a
            // specific circuit.
            return new DitaText(
                "In jedem hydraulischen Netz muss eine Pumpe vorhanden sein.",
                String.Format(DescriptionFormat, "Bitte fügen Sie eine Pumpe ein, oder kontrollieren Sie die Leitungsführung."),
                nameof(GenauEinePumpeProHydraulischemKreis));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// KO0402 - Fliessgeschwindigkeit max
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText GrundleitungFliessgeschwindigkeitMaxÜberschritten(string geschwindigkeitAktuell, string geschwindigkeitMax)
        {
            // geschwindigkeitAktuell and geschwindigkeitMax are preformatted strings in m/s. With
            // "2.8" and "2.5" the message reads "Die Fließgeschwindigkeit 2.8 m/s in der
            // Teilstrecke ist zu hoch. Sie darf höchstens 2.5 m/s betragen." followed by a
            // bracketed norm reference. The comparison happens in the caller; this method formats
            // whatever two values it gets.
            return new DitaText(
                $"Die Fließgeschwindigkeit {geschwindigkeitAktuell} m/s in der Teilstrecke ist zu hoch. Sie darf höchstens {geschwindigkeitMax} m/s betragen. [DIN 1986-100 | Abs. 14.1.5.3]",
                String.Format(DescriptionFormat, $"Wählen Sie in den Optionen passende Rohrreihen aus."),
                nameof(GrundleitungFliessgeschwindigkeitMaxÜberschritten));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// 1252	Restdruck wurde überschritten
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HeizungRestdruckUeberschritten(string restdruck, string vorhandenerRestdruck)
        {
            // The description is a verbatim string, so its line breaks, leading spaces and
            // HTML-like list markup are kept literally. All of it is inserted into
            // DescriptionFormat as a single argument, so none of its characters are parsed as
            // placeholders. Both pressures are in hPa; for example, restdruck "100" and
            // vorhandenerRestdruck "135" give "... Restdruck von 100 hPa wird überschritten (135
            // hPa)."
            return new DitaText(
                $"Der in den Optionen eingestellte Restdruck von {restdruck} hPa wird überschritten ({vorhandenerRestdruck} hPa).",
                String.Format(DescriptionFormat, $@"Bitte überprüfen Sie den Einsatz weiterer Reguliertechnik.
    <ul>
  <li>Bauen Sie Restdrücke über Rücklaufverschraubung ab.</li>
  <li>Verwenden Sie eine mehrstufige Einregulierung mit vorgeschaltetem Regelorgan.</li>
</ul>"),
                nameof(HeizungRestdruckUeberschritten));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// 1253	Restdruck wurde eingehalten
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HeizungRestdruckUeberschritten_Success(string maxRestDruck)
        {
            // Unlike its neighbours, this reports a completed balancing and states the largest
            // deviation. For example, maxRestDruck "42" yields "Der hydraulische Abgleich wurde
            // durchgeführt. Die maximale Abweichung beträgt 42 hPa." The _Success suffix keeps its
            // nameof identifier distinct from HeizungRestdruckUeberschritten.
            return new DitaText(
                $"Der hydraulische Abgleich wurde durchgeführt. Die maximale Abweichung beträgt {maxRestDruck} hPa.",
                String.Format(DescriptionFormat, $"Der hydraulische Abgleich wurde durchgeführt. Die maximale Abweichung beträgt {maxRestDruck} hPa."),
                nameof(HeizungRestdruckUeberschritten_Success));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0484 - Heizung: Fließweg enthaelt keinen Waermeerzeuger
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HeizungsFliesswegEnthaeltKeinenWaermeerzeuger()
        {
            // Parameterless, with identical message and description sentences. After construction,
            // the two differ only by whatever DescriptionFormat wraps around the second copy.
            return new DitaText(
                "Der Heizungsfließweg enthält keinen Wärmeerzeuger.",
                String.Format(DescriptionFormat, "Der Heizungsfließweg enthält keinen Wärmeerzeuger."),
                nameof(HeizungsFliesswegEnthaeltKeinenWaermeerzeuger));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0486 - Heizung: Fließweg enthaelt mehr als eine Ruecklaufverschraubung
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung()
        {
            // Reports a heating flow path holding more than one return-line fitting. No count is
            // passed, so the text says only "mehr als eine". The heat-generator variant below, by
            // contrast, takes Anzahl and prints the actual number.
            return new DitaText(
                "Der Heizungsfließweg enthält mehr als eine Rücklaufverschraubung.",
                String.Format(DescriptionFormat, "Der Heizungsfließweg enthält mehr als eine Rücklaufverschraubung."),
                nameof(HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0487 - Heizung: Fließweg enthaelt mehr als ein teilstreckentrennendes Ventil
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil()
        {
            // Fixed text for a flow path containing more than one section-separating shut-off
            // valve. No valve name or count is carried, so the user gets no pointer to the
            // specific component from this text alone.
            return new DitaText(
                "Der Heizungsfließweg enthält mehr als ein teilstreckentrennendes Absperrventil.",
                String.Format(DescriptionFormat, "Der Heizungsfließweg enthält mehr als ein teilstreckentrennendes Absperrventil."),
                nameof(HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        ///  Kodierung 0488 - Heizung: Fließweg enthält mehr als ein Thermostatventil
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil()
        {
            // Same shape as the other flow-path checks: a constant sentence about more than one
            // thermostatic valve, duplicated into the description. The identifier passed third is
            // the method name, independent of the wording.
            return new DitaText(
                "Der Heizungsfließweg enthält mehr als ein Thermostatventil.",
                String.Format(DescriptionFormat, "Der Heizungsfließweg enthält mehr als ein Thermostatventil."),
                nameof(HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0483 - Heizung: Fließweg enthaelt zu viele Waermeerzeuger
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(string Anzahl)
        {
            // Anzahl is a string and is shown exactly as given, so "3" gives "Der Heizungsfließweg
            // enthält 3 Wärmeerzeuger. Erlaubt ist nur einer." Nothing here verifies that the
            // number exceeds one; the caller decides when to raise this.
            return new DitaText(
                $"Der Heizungsfließweg enthält {Anzahl} Wärmeerzeuger. Erlaubt ist nur einer.",
                String.Format(DescriptionFormat, $"Der Heizungsfließweg enthält {Anzahl} Wärmeerzeuger. Erlaubt ist nur einer."),
                nameof(HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// KO0403 - Schutzgebiet Wasser
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(string EntnahmeVolumenstrom, string Löschwasserbedarf)
        {
            // Both flow values are in l/s. For example, "2.0" and "3.3" yield "Der
            // Entnahmevolumenstrom der Trinkwasserinstallation von 2.0 l/s ist in einer
            // Teilstrecke kleiner als der Löschwasserbedarf von 3.3 l/s." The description is a
            // constant remedy: change the pipe layout or supply the wall hydrants through separate
            // pressure boosting.
            return new DitaText(
                $"Der Entnahmevolumenstrom der Trinkwasserinstallation von {EntnahmeVolumenstrom} l/s ist in einer Teilstrecke kleiner als der Löschwasserbedarf von {Löschwasserbedarf} l/s. [DIN 1988-600 | Abs. 4.2]",
                String.Format(DescriptionFormat, $"Die Leitungsanlage muss konstruktiv verändert werden oder die Wandhydranten müssen über eine separate Druckerhöhungsanlage gemäß DIN 14462 versorgt werden."),
                nameof(HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// 0593	Hydrant - maximaler Fließdruck überschritten
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HydrantFliessdruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            // Takes three strings in the order maximaler_Druck, Bauteil, Druckueberschuss. Because
            // all are strings, swapped arguments at a call site still compile. For example,
            // "5000", "Hydrant 1", "250" give "Der maximal zulässige Fließdruck von 5000 hPa vom
            // Hydrant 1 wird um 250 hPa überschritten." The verbatim description lists six items
            // to check.
            return new DitaText(
                $"Der maximal zulässige Fließdruck von {maximaler_Druck} hPa vom {Bauteil} wird um {Druckueberschuss} hPa überschritten. [DIN 14462 | Abs. 4.1.4]",
                String.Format(DescriptionFormat, $@"Bitte überprüfen Sie:
    <ul>
  <li>den Mindestversorgungsdruck der Druckstufe</li>
  <li>den maximalen Fließdruck des Hydranten in den Auslegungsoptionen</li>
  <li>die geodätische Höhe des Hydranten</li>
  <li>die Leitungsführung bzw. den Netzaufbau</li>
  <li>den Mindestversorgungsdruck des Hydranten</li>
  <li>die Notwendigkeit eines Druckminderers</li>
</ul>"),
                nameof(HydrantFliessdruckUeberschritten));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// 0593	Hydrant - maximaler Ruhedruck überschritten
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HydrantRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            // Mirrors the flowing-pressure text. The two differ only in Ruhedruck versus
            // Fließdruck, both in the message and in the second list item. An edit to the shared
            // checklist items therefore has to be made in both methods to keep them consistent.
            return new DitaText(
                $"Der maximal zulässige Ruhedruck von {maximaler_Druck} hPa vom {Bauteil} wird um {Druckueberschuss} hPa überschritten. [DIN 14462 | Abs. 4.1.4]",
                String.Format(DescriptionFormat, $@"Bitte überprüfen Sie:
    <ul>
  <li>den Mindestversorgungsdruck der Druckstufe</li>
  <li>den maximalen Ruhedruck des Hydranten in den Auslegungsoptionen</li>
  <li>die geodätische Höhe des Hydranten</li>
  <li>die Leitungsführung bzw. den Netzaufbau</li>
  <li>den Mindestversorgungsdruck des Hydranten</li>
  <li>die Notwendigkeit eines Druckminderers</li>
</ul>"),
                nameof(HydrantRuhedruckUeberschritten));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// KO0406 - Wandhydrant Typ S VorInst max
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HydrantTypSEinzelZuleitungsVolumen(string VorhandenesVolumen)
        {
            // The 1,5 l limit is written into the literal, not passed in; only the measured
            // VorhandenesVolumen varies. For example, "2,1" gives "... von 1,5 l wurde
            // überschritten. (2,1 l)." If the limit used by the check changes, this literal must
            // change with it.
            return new DitaText(
                $"Das maximal zulässige Volumen der Einzelanschlussleitung zu 'Wandhydrant Typ S' von 1,5 l wurde überschritten. ({VorhandenesVolumen} l). [DIN 1988-600 | Abs. 4.1.5]",
                String.Format(DescriptionFormat, $"Bitte schleifen Sie die Verbrauchsstelle ein oder platzieren Sie eine automatische Spülgruppe in der Zuleitung."),
                nameof(HydrantTypSEinzelZuleitungsVolumen));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0087 - Heizung: Hydraulische Weiche nicht korrekt geschaltet
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HydraulischeWeicheSchaltungNichtErkannt()
        {
            // The description is a verbatim literal that starts with a line break and ends with
            // spaces and a line break. That whitespace is part of what String.Format inserts, so
            // any layout around the placeholder in DescriptionFormat receives it unchanged.
            return new DitaText(
                "Die hydraulische Weiche wurde nicht korrekt angeschlossen.",
                String.Format(DescriptionFormat,
@"
    Bitte schließen Sie die hydraulische Weiche korrekt an.    
  "),
                nameof(HydraulischeWeicheSchaltungNichtErkannt));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// 1167	Membranausdehungsgefäß fehlt
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HzMagFehlt()
        {
            // Parameterless notice that the distribution system needs a membrane expansion vessel.
            // Message and description are the same sentence, and no system or component is named.
            return new DitaText(
                "Im hydraulischen Verteilsystem wird ein Membranausdehnungsgefäß benötigt.",
                String.Format(DescriptionFormat, "Im hydraulischen Verteilsystem wird ein Membranausdehnungsgefäß benötigt."),
                nameof(HzMagFehlt));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// 1169	Sicherheitsventil fehlt
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HzSicherheitsVentilFehlt()
        {
            // The 6 bar response pressure is fixed in both texts rather than taken from a
            // parameter. The sentence therefore reads the same regardless of what value the vessel
            // sizing actually assumes.
            return new DitaText(
                "Im hydraulischen Verteilsystem wird ein Sicherheitsventil benötigt. Für die Auslegung eines Membranausdehnungsgefäßes wird ggf. ein Sicherheitsventil mit einem Ansprechdruck von 6 bar angenommen.",
                String.Format(DescriptionFormat, "Im hydraulischen Verteilsystem wird ein Sicherheitsventil benötigt. Für die Auslegung eines Membranausdehnungsgefäßes wird ggf. ein Sicherheitsventil mit einem Ansprechdruck von 6 bar angenommen."),
                nameof(HzSicherheitsVentilFehlt));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0093 - Fehler bei der Erfassung der hydraulischen Abschnitte
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_HydraulischeAbschnitteErfassungsFehler()
        {
            // Generic message about failing to capture the hydraulic sections, with no detail
            // parameter. The text alone cannot tell which section or step failed.
            return new DitaText(
                "Fehler bei der Erfassung der hydraulischen Abschnitte.",
                String.Format(DescriptionFormat, "Fehler bei der Erfassung der hydraulischen Abschnitte."),
                nameof(HZ_HydraulischeAbschnitteErfassungsFehler));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0088 - Mindestens 1 Zirkulationskreis
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_Mindestens1ZirkulationsKreis()
        {
            // Fixed statement that each thermal generator needs at least one circulation circuit.
            // The same sentence serves as both message and description.
            return new DitaText(
                "Aus technischen Gründen wird mindestens ein Zirkulationskreis pro thermischen Erzeuger benötigt.",
                String.Format(DescriptionFormat, "Aus technischen Gründen wird mindestens ein Zirkulationskreis pro thermischen Erzeuger benötigt."),
                nameof(HZ_Mindestens1ZirkulationsKreis));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0070 - Mindestleistung nicht erreicht
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_Mindest_Leistung_Hinweis(string leistung, string minleistung)
        {
            // leistung and minleistung are in watts and sit directly against "W" with no space.
            // For example, "350" and "500" give "Der benötigte Leistung von 350W ist kleiner als
            // 500W." The description is a generic request to check the inputs.
            return new DitaText(
                $"Der benötigte Leistung von {leistung}W ist kleiner als {minleistung}W.",
                String.Format(DescriptionFormat, $"Bitte überprüfen Sie die vorgenommenen Eingaben."),
                nameof(HZ_Mindest_Leistung_Hinweis));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0069 - Mindestmassenstrom nicht erreicht
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_Mindest_Massenstrom_Hinweis(string massenstrom, string leistung, string minmassenstrm)
        {
            // Takes three values: massenstrom and minmassenstrm in kg/h, and leistung in W, each
            // written directly against its unit. For example, "12", "400", "15" give "Der
            // benötigte Massenstrom von 12kg/h für den Verbraucher mit 400W ist kleiner als
            // 15kg/h".
            return new DitaText(
                $"Der benötigte Massenstrom von {massenstrom}kg/h für den Verbraucher mit {leistung}W ist kleiner als {minmassenstrm}kg/h..",
                String.Format(DescriptionFormat, $"Bitte überprüfen Sie die vorgenommenen Eingaben."),
                nameof(HZ_Mindest_Massenstrom_Hinweis));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0091 - Mischerschaltungen nicht alle gleich
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_MischerSchaltungenNichtErkannt()
        {
            // Plural variant: one or more mixer circuits were not recognised. Its name differs
            // from the singular method below only in the letter case of one character, so nameof
            // yields two distinct identifiers that callers must not confuse.
            return new DitaText(
                "Ein oder mehrere Mischerschaltungen wurden nicht erkannt.",
                String.Format(DescriptionFormat, "Ein oder mehrere Mischerschaltungen wurden nicht erkannt."),
                nameof(HZ_MischerSchaltungenNichtErkannt));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// 1195	- Mischer Schaltung nicht erkannt!
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_MischerschaltungNichtErkannt()
        {
            // Singular counterpart. The message says one mixer circuit could not be recognised,
            // and the description advises checking that consumers are not fed through different
            // hydraulic circuits.
            return new DitaText(
                "Die Mischerschaltung konnte nicht erkannt werden",
                String.Format(DescriptionFormat, "Bitte überprüfen Sie, dass Verbraucher nicht über unterschiedliche hydraulische Schaltungen versorgt werden."),
                nameof(HZ_MischerschaltungNichtErkannt));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0374 - Waerme- und Kaelteerzeuger an Erzeugergrenze
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_QAbgabeWaermeErzeugerAnteilBedarf(string anteilInProzent)
        {
            // anteilInProzent is placed directly before "%", so "85" yields "Der Wärmeerzeuger
            // deckt 85% des maximalen Bedarfs ab." A value that already carries a percent sign
            // would show two.
            return new DitaText(
                $"Der Wärmeerzeuger deckt {anteilInProzent}% des maximalen Bedarfs ab.",
                String.Format(DescriptionFormat, $"Der Wärmeerzeuger deckt {anteilInProzent}% des maximalen Bedarfs ab."),
                nameof(HZ_QAbgabeWaermeErzeugerAnteilBedarf));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// 1346 - Die Abgabeleistung des Wärmeerzeugers wurde nicht angegeben.
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_QAbgabeWaermeErzeugerNichtAngegeben()
        {
            // The message only states that no output is entered. The description adds the
            // consequence: pipe sizing then relies solely on the summed consumer loads.
            return new DitaText(
                "Es wurde noch keine Abgabeleistung am Wärmeerzeuger eingetragen.",
                String.Format(DescriptionFormat, $"Die Abgabeleistung des Wärmeerzeugers wurde nicht angegeben. Die Dimensionierung des Rohrnetzes erfolgt ausschließlich über die summierte Leistung der Verbraucher."),
                nameof(HZ_QAbgabeWaermeErzeugerNichtAngegeben));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0086 - Heizung: Wärmeerzeuger leistung reicht nicht aus
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_QAbgabeWaermeErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            // Both values are in kW. For example, "8" and "12" give "Die Leistung des
            // Wärmeerzeugers (8 kW) reicht nicht aus, um den größten Verbraucher (12 kW) zu
            // versorgen." The comparison with the largest consumer is made by the caller.
            return new DitaText(
                $"Die Leistung des Wärmeerzeugers ({erzeugerLeistungInkW} kW) reicht nicht aus, um den größten Verbraucher ({verbraucherLeistungInkW} kW) zu versorgen.",
                String.Format(DescriptionFormat, $"Die Leistung des Wärmeerzeugers ({erzeugerLeistungInkW} kW) reicht nicht aus, um den größten Verbraucher ({verbraucherLeistungInkW} kW) zu versorgen."),
                nameof(HZ_QAbgabeWaermeErzeugerZuKlein));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0096 - Keine Einstellung an RegulierVentil gefunden
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_RegulierVentilNichtEinstellbar(string bauteilName)
        {
            // bauteilName appears in quotes in the message. The description is a constant stating
            // that this component cannot be regulated, so the name is not repeated there.
            return new DitaText(
                $"Das Regulierventil '{bauteilName}' kann nicht eingestellt werden, bitte überprüfen Sie das Bauteil.",
                String.Format(DescriptionFormat, $"Einregulierung dieses Bauteils nicht möglich."),
                nameof(HZ_RegulierVentilNichtEinstellbar));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0102 - Richtige Bandbreite von ThermostatVentil
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_RegulierVentilXpBandError(string bauteilName, string regelDifferenz)
        {
            // Both bauteilName and regelDifferenz are quoted. For example, "TV 1" and "2 K" give
            // "Das Thermostatventil 'TV 1' unterstützt das XP-Band von '2 K' nicht." The same
            // sentence is reused as the description.
            return new DitaText(
                $"Das Thermostatventil '{bauteilName}' unterstützt das XP-Band von '{regelDifferenz}' nicht. Bitte wählen Sie ein anderes Thermostatventil oder XP-Band.",
                String.Format(DescriptionFormat, $"Das Thermostatventil '{bauteilName}' unterstützt das XP-Band von '{regelDifferenz}' nicht. Bitte wählen Sie ein anderes Thermostatventil oder XP-Band."),
                nameof(HZ_RegulierVentilXpBandError));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// 1057	Rohrstueck zwischen Stopfen und Verteiler
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_RohrstueckZwischenStopfenUndVerteiler()
        {
            // Fixed requirement that a short pipe piece must sit between an end component and a
            // distributor. The message gives a technical reason, and the same text is the
            // description.
            return new DitaText(
                "Aus software-technischen Gründen muss zwischen dem Endbauteil und einem Verteiler ein (kurzes) Rohrstück eingeplant werden.",
                String.Format(DescriptionFormat, "Aus software-technischen Gründen muss zwischen dem Endbauteil und einem Verteiler ein (kurzes) Rohrstück eingeplant werden."),
                nameof(HZ_RohrstueckZwischenStopfenUndVerteiler));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0044 - Teilstrecke kann nicht ausgelegt werden, da kein Massenstrom ermittelt werden konnte
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_TeilstreckenMassenstromNichtGesetzt()
        {
            // Reports a section that cannot be sized because no mass flow was determined, with a
            // generic "check the network" description. It is distinct from
            // HZ_TeilstreckeOhneMassenstrom below, which puts the hint into the message itself.
            return new DitaText(
                "Teilstrecke kann nicht ausgelegt werden, da kein Massenstrom ermittelt werden konnte.",
                String.Format(DescriptionFormat, "Bitte überprüfen Sie das gezeichnete Netz."),
                nameof(HZ_TeilstreckenMassenstromNichtGesetzt));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0052 - Teilstrecke ohne Massenstrom
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_TeilstreckeOhneMassenstrom()
        {
            // Combines the finding and the hint in one sentence and uses it for both texts. No
            // section identifier is carried, so the user must locate the section elsewhere.
            return new DitaText(
                "Teilstrecke ohne Massenstrom: bitte überprüfen Sie das gezeichnete Netz.",
                String.Format(DescriptionFormat, "Teilstrecke ohne Massenstrom: bitte überprüfen Sie das gezeichnete Netz."),
                nameof(HZ_TeilstreckeOhneMassenstrom));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// KO1167 - Ventilhersteller und Reglerhersteller passen nicht zusammen.
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_ThermostatkopfPasstNichtZumVentil(string ventilhersteller, string reglerhersteller)
        {
            // Takes the valve maker and the regulator maker as quoted strings. The wording asks
            // for the combination to be checked rather than rejecting it, and the description adds
            // that extra accessories may be needed.
            return new DitaText(
                $"Die Herstellerkombination aus Ventil '{ventilhersteller}' und Regler '{reglerhersteller}' ist zu prüfen.",
                String.Format(DescriptionFormat, $"Bitte überprüfen sie, ob diese Kombination zulässig ist und ggfs. weiteres Zubehör benötigt wird."),
                nameof(HZ_ThermostatkopfPasstNichtZumVentil));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0048 - Fehlerhafte Leitungsführung mit unzulässiger Kombination von hydraulischen Abschnitten
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_UngueltigeLeitungsfuehrung()
        {
            // Fixed message about an invalid combination of hydraulic sections in the routing. The
            // description is a short constant asking to check the network.
            return new DitaText(
                "Fehlerhafte Leitungsführung mit unzulässiger Kombination von hydraulischen Abschnitten.",
                String.Format(DescriptionFormat, "Bitte überprüfen Sie das Netz."),
                nameof(HZ_UngueltigeLeitungsfuehrung));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0090 - Ungueltiger KV-Wert
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_UngueltigerKvWert(string kvWert)
        {
            // kvWert is inserted after the colon exactly as given. For example, "0" gives "Das
            // Bauteil hat einen ungültigen KV-Wert: 0." No validation happens here, and the
            // component itself is not named.
            return new DitaText(
                $"Das Bauteil hat einen ungültigen KV-Wert: {kvWert}.",
                String.Format(DescriptionFormat, $"Bitte überprüfen Sie den eingestellten KV-Wert des Bauteils."),
                nameof(HZ_UngueltigerKvWert));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0128 - Verbraucher haengt an zwei verschiedenen hydraulischen Abschnitten (Ungueltiges Netz)
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten()
        {
            // States the rule that a consumer's supply and return must both connect to the
            // regulating equipment of one hydraulic section. The description rephrases it as a
            // check for the user.
            return new DitaText(
                "Verbraucher muss im Vor- und Rücklauf mit der Reguliertechnik des selben hydraulischen Abschnitts verbunden sein.",
                String.Format(DescriptionFormat, "Überprüfen Sie, ob Vor- und Rücklauf der Verbraucher zur selben Reguliertechnik geführt sind."),
                nameof(HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0095 - Verbraucher nicht vollständig angeschlossen (nur einseitiger Anschluss)
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_VerbraucherNichtVollständigAngeschlossen(string bauteilName)
        {
            // bauteilName holds the consumer type, shown in quotes. The description gives the rule
            // that a consumer must be connected either not at all or completely.
            return new DitaText(
                $"Der Verbraucher vom Typ '{bauteilName}' ist nicht vollständig angeschlossen.",
                String.Format(DescriptionFormat, $"Ein Verbraucher muss entweder gar nicht oder vollständig angeschlossen werden."),
                nameof(HZ_VerbraucherNichtVollständigAngeschlossen));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// HZ0067	Verbraucher ohne Leistung
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_VerbraucherOhneLeistung(string bauteil)
        {
            // bauteil appears quoted in the message. For example, "HK 3" gives "Im Verbraucher 'HK
            // 3' ist keine Leistung eingetragen." The description asks the user to adjust the
            // consumer's output.
            return new DitaText(
                $"Im Verbraucher '{bauteil}' ist keine Leistung eingetragen.",
                String.Format(DescriptionFormat, $"Bitte passen Sie die Leistung am Verbraucher an.", bauteil),
                nameof(HZ_VerbraucherOhneLeistung));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0118 - Temperaturen am Waermetauscher falsch (sekundaer groesser primaer)
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText HZ_WT_PrimaerGroesserSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            // Temperatures are shown directly against "°C". For example, primary "70" and
            // secondary "75" give "Die primäre Vorlauftemperatur 70°C muss größer als die
            // sekundäre Vorlauftemperatur 75°C sein." The description asks to check the heat
            // exchanger's inlet and outlet.
            return new DitaText(
                $"Die primäre Vorlauftemperatur {primäreVorlaufTemperatur}°C muss größer als die sekundäre Vorlauftemperatur {sekundäreVorlaufTemperatur}°C sein.",
                String.Format(DescriptionFormat, $"Bitte überprüfen Sie die Temperaturen an Ein- und Ausgang des Wärmetauschers."),
                nameof(HZ_WT_PrimaerGroesserSekundaerTemperatur));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0037 - Im Zirkulationskreis wurde keine Pumpe gefunden
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText InDemZirkulationskreisWurdeKeinePumpeGefunden()
        {
            // Reports a circulation circuit without a pump. The description gives the matching
            // remedy, and no circuit is identified.
            return new DitaText(
                "Es befindet sich keine Pumpe im Zirkulationskreis.",
                String.Format(DescriptionFormat, "Bitte fügen Sie eine Pumpe in den Zirkulationskreis ein."),
                nameof(InDemZirkulationskreisWurdeKeinePumpeGefunden));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0072 - Ungueltiges Bauteil in Inliner Teilstrecke
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText InlinerBauteilUngueltig(string bauteil)
        {
            // bauteil is placed in quotes right after the colon with no space. For example,
            // "Bogen" gives "Ungültiges Bauteil:'Bogen' in Inliner-Teilstrecke."
            return new DitaText(
                $"Ungültiges Bauteil:'{bauteil}' in Inliner-Teilstrecke.",
                String.Format(DescriptionFormat, $"Ungültiges Bauteil:'{bauteil}' in Inliner-Teilstrecke."),
                nameof(InlinerBauteilUngueltig));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0004 - Inliner: Es existiert ein Kopfbauteil ohne Fußbauteil
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText InlinerFussbauteilFehlt()
        {
            // Counterpart to InlinerKopfbauteilFehlt: this one reports a head component lacking
            // its foot component. The two must not be swapped, since each message names the part
            // that exists.
            return new DitaText(
                "Es existiert ein Inliner-Kopfbauteil ohne zugehöriges Fußbauteil.",
                String.Format(DescriptionFormat, "Es existiert ein Inliner-Kopfbauteil ohne zugehöriges Fußbauteil."),
                nameof(InlinerFussbauteilFehlt));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0099 - Die Innenrohr TS des Inliners darf nicht gedaemmt sein
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText InlinerInnenRohrGedaemmt()
        {
            // Forbids insulation on the inliner's inner pipe. It is paired with
            // InlinerInnenRohrVorGedaemmt below, which covers pipe material that comes
            // pre-insulated.
            return new DitaText(
                "Inlinerinnenrohr darf nicht gedämmt sein.",
                String.Format(DescriptionFormat, "Inlinerinnenrohr darf nicht gedämmt sein."),
                nameof(InlinerInnenRohrGedaemmt));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0098 - Die Innenrohr TS des Inliners darf nicht vorgedaemmt sein
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText InlinerInnenRohrVorGedaemmt()
        {
            // Covers the pre-insulated material case, as opposed to separately added insulation.
            // Message and description are identical.
            return new DitaText(
                "Inlinerinnenrohr darf kein vorgedämmtes Rohrmaterial zugeordnet sein.",
                String.Format(DescriptionFormat, "Inlinerinnenrohr darf kein vorgedämmtes Rohrmaterial zugeordnet sein."),
                nameof(InlinerInnenRohrVorGedaemmt));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0003 - Inliner: Es existiert ein Fußbauteil ohne Kopfbauteil
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText InlinerKopfbauteilFehlt()
        {
            // Reports a foot component with no head component, the reverse of
            // InlinerFussbauteilFehlt.
            return new DitaText(
                "Es existiert ein Inliner-Fußbauteil ohne zugehöriges Kopfbauteil.",
                String.Format(DescriptionFormat, "Es existiert ein Inliner-Fußbauteil ohne zugehöriges Kopfbauteil."),
                nameof(InlinerKopfbauteilFehlt));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0006 - Inliner: Laenge ungueltig (Innenrohr entspricht nicht der Summe von Aussenrohr Kopf und Aussenrohr Fuss)
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText InlinerLaengeUngueltig(string innenrohrlaenge, string aussenrohrlaenge)
        {
            // Both lengths are in metres and shown directly against "m". For example, "12.5" and
            // "12.0" give "Länge der Inliner-Teilstrecke (12.5m) entspricht nicht der Summe der
            // Hüllrohre (12.0m)." The caller computes the sum of the casing pipes.
            return new DitaText(
                $"Länge der Inliner-Teilstrecke ({innenrohrlaenge}m) entspricht nicht der Summe der Hüllrohre ({aussenrohrlaenge}m).",
                String.Format(DescriptionFormat, $"Länge der Inliner-Teilstrecke ({innenrohrlaenge}m) entspricht nicht der Summe der Hüllrohre ({aussenrohrlaenge}m)."),
                nameof(InlinerLaengeUngueltig));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0005 - Inliner: Es existieren 2 aufeinanderfolgenden Inliner-Teilstrecken, die unterschiedliche Rohre haben
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText InlinerRohreMuessenGleichSein(string rohr1, string rohr2)
        {
            // The two pipe names are quoted and joined with " != ". For example, "PE 32" and "PE
            // 40" give "... 'PE 32' != 'PE 40'." Argument order only affects display.
            return new DitaText(
                $"Unterschiedliche Rohre bei zwei aufeinanderfolgenden Inliner-Teilstrecken: '{rohr1}' != '{rohr2}'.",
                String.Format(DescriptionFormat, $"Unterschiedliche Rohre bei zwei aufeinanderfolgenden Inliner-Teilstrecken: '{rohr1}' != '{rohr2}'."),
                nameof(InlinerRohreMuessenGleichSein));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Interne Programm-Fehler
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText Internal_BauteilFuerSymbolKannNichtErstelltWerden(string Symbol, string Ursache)
        {
            // Internal error text. Symbol is shown unquoted, and any text the caller passes as
            // Ursache appears inside "(Ursache: ...)", so an empty Ursache leaves "(Ursache: )".
            return new DitaText(
                $"Interner Fehler: Das Bauteil {Symbol} kann nicht erstellt werden. (Ursache: {Ursache})",
                String.Format(DescriptionFormat, $"Interner Fehler: Das Bauteil {Symbol} kann nicht erstellt werden. (Ursache: {Ursache})"),
                nameof(Internal_BauteilFuerSymbolKannNichtErstelltWerden));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Interne Programm-Fehler
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit()
        {
            // Parameterless internal error. Unlike most messages, the sentence has no closing
            // period, and the same text is used as the description.
            return new DitaText(
                "Interner Fehler: berechnete Mindestnennweite nicht gesetzt im Verbraucher der DruckRegulierungseinheit",
                String.Format(DescriptionFormat, "Interner Fehler: berechnete Mindestnennweite nicht gesetzt im Verbraucher der DruckRegulierungseinheit"),
                nameof(Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Interne Programm-Fehler
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk(string Knoten, string Netzwerk)
        {
            // Knoten and Netzwerk are inserted as given. For example, "17" and "N1" give "Ein
            // anderer Knoten mit der ID 17 befindet sich bereits im Netzwerk N1."
            return new DitaText(
                $"Ein anderer Knoten mit der ID {Knoten} befindet sich bereits im Netzwerk {Netzwerk}.",
                String.Format(DescriptionFormat, $"Ein anderer Knoten mit der ID {Knoten} befindet sich bereits im Netzwerk {Netzwerk}."),
                nameof(Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Die für den Raum eingestellte Konfiguration für das raumbasierte Zeichnen kann nicht geladen werden.
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText InvalidRoomConfiguration()
        {
            // The $ on the message has no placeholders, so it is a plain literal. The description
            // tells the user which tool view to activate to inspect the room's configuration.
            return new DitaText(
                $"Die für den Raum eingestellte Konfiguration für das raumbasierte Zeichnen kann nicht geladen werden.",
                String.Format(DescriptionFormat, "Bitte aktivieren Sie den Toolview 'Raumbasiertes Zeichnen' und überprüfen die für den Raum eingestellte Konfiguration."),
                nameof(InvalidRoomConfiguration));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0047 - Jeden Fliessweg mit Endbauteil enden lassen
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText JederFliesswegMussGenauEinEndbauteilEnthalten()
        {
            // Requires every flow path to end at a consumer. The nameof identifier refers to an
            // end component, while the text says Verbraucher.
            return new DitaText(
                "Jeder Fließweg muss an einem Verbraucher enden.",
                String.Format(DescriptionFormat, "Jeder Fließweg muss an einem Verbraucher enden."),
                nameof(JederFliesswegMussGenauEinEndbauteilEnthalten));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0045 - An jedem Fliessweg muessen ein Startbauteil liegen
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            // Fixed rule that each flow path holds exactly one start component. No path is
            // identified.
            return new DitaText(
                "Jeder Fließweg muss genau ein Startbauteil enthalten.",
                String.Format(DescriptionFormat, "Jeder Fließweg muss genau ein Startbauteil enthalten."),
                nameof(JederFliesswegMussGenauEinStartbauteilEnthalten));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0517 - Kaelte: Fließweg enthaelt keinen Kaelteerzeuger
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText KaelteFliesswegEnthaeltKeinenKaelteerzeuger()
        {
            // Cooling counterpart of HeizungsFliesswegEnthaeltKeinenWaermeerzeuger, with the same
            // structure and identical message and description.
            return new DitaText(
                "Der Fließweg enthält keinen Kälteerzeuger.",
                String.Format(DescriptionFormat, "Der Fließweg enthält keinen Kälteerzeuger."),
                nameof(KaelteFliesswegEnthaeltKeinenKaelteerzeuger));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0516 - Kaelte: Fließweg enthaelt zu viele Kaelteerzeuger
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText KaelteFliesswegEnthaeltZuVieleKaelteerzeuger(string Anzahl)
        {
            // Anzahl is printed as given. For example, "2" yields "Der Fließweg enthält 2
            // Kälteerzeuger. Erlaubt ist nur einer." The caller determines that the count is too
            // high.
            return new DitaText(
                $"Der Fließweg enthält {Anzahl} Kälteerzeuger. Erlaubt ist nur einer.",
                String.Format(DescriptionFormat, $"Der Fließweg enthält {Anzahl} Kälteerzeuger. Erlaubt ist nur einer."),
                nameof(KaelteFliesswegEnthaeltZuVieleKaelteerzeuger));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// 0596	Kaelte: Vorlauftemperatur des Mischers zu klein
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText KaelteMischerVorlaufTemperaturZuKlein(string mischerTemperatur, string vorlaufTemperatur)
        {
            // Both temperatures are inserted without a unit, so callers must include one in the
            // strings if it should appear. For example, "10 °C" and "12 °C" give "Die festgelegte
            // Vorlauftemperatur 10 °C des Mischers ist kleiner als die Temperatur 12 °C am Eingang
            // des Mischers."
            return new DitaText(
                $"Die festgelegte Vorlauftemperatur {mischerTemperatur} des Mischers ist kleiner als die Temperatur {vorlaufTemperatur} am Eingang des Mischers.",
                String.Format(DescriptionFormat, $"Die festgelegte Vorlauftemperatur {mischerTemperatur} des Mischers ist kleiner als die Temperatur {vorlaufTemperatur} am Eingang des Mischers."),
                nameof(KaelteMischerVorlaufTemperaturZuKlein));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// Kodierung 0627 - Waerme- und Kaelteerzeuger an Erzeugergrenze
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText KaelteQAbgabeKaelteErzeugerAnteilBedarf(string anteilInProzent)
        {
            // Cooling version of the coverage notice. anteilInProzent sits directly before "%", so
            // "90" gives "Der Kälteerzeuger deckt 90% des maximalen Bedarfs ab."
            return new DitaText(
                $"Der Kälteerzeuger deckt {anteilInProzent}% des maximalen Bedarfs ab.",
                String.Format(DescriptionFormat, $"Der Kälteerzeuger deckt {anteilInProzent}% des maximalen Bedarfs ab."),
                nameof(KaelteQAbgabeKaelteErzeugerAnteilBedarf));
        }

        //---------------------------------------------------------------------------------------------------
        /// <summary>
        /// 1347 - Die Abgabeleistung des Kälteerzeugers wurde nicht angegeben.
        /// </summary>
        //---------------------------------------------------------------------------------------------------
        public static DitaText KaelteQAbgabeKaelteErzeugerNichtAngegeben()
        {
            // Cooling counterpart of HZ_QAbgabeWaermeErzeugerNichtAngegeben. The description
            // explains that pipe sizing then relies solely on the summed consumer loads.
            return new DitaText(
                "Es wurde noch keine Abgabeleistung am Kälteerzeuger eingetragen.",
                String.Format(DescriptionFormat, $"Die Abgabeleistung des Kälteerzeugers wurde nicht angegeben. Die Dimensionierung des Rohrnetzes erfolgt ausschließlich über die summierte Leistung der Verbraucher."),
                nameof(KaelteQAbgabeKaelteErzeugerNichtAngegeben));
        }

        #endregion // Konstruktion
    }
}
