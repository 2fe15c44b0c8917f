using System;

namespace Talrovel.Common.Exceptions
{
    public partial class DitaText
    {
        #region StaticTexts
        #region KaelteQAbgabeKaelteErzeugerZuKlein
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KaelteQAbgabeKaelteErzeugerZuKlein"".
        /// </summary>
        /// <param name="erzeugerLeistungInkW">The new value for the erzeugerLeistungInkW placeholder.</param>
        /// <param name="verbraucherLeistungInkW">The new value for the verbraucherLeistungInkW placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KaelteQAbgabeKaelteErzeugerZuKlein(String erzeugerLeistungInkW, String verbraucherLeistungInkW)
        {
            // Both texts are built from the same template, so the short message and the help-panel
            // body always match. Example: "12,5" and "15" give "Die Leistung des Kälteerzeugers
            // (12,5 kW) reicht nicht aus, um den größten Verbraucher (15 kW) zu versorgen." The
            // values are inserted as given, so the caller supplies any number formatting and the
            // "kW" unit is fixed in the text. The last argument is the key that identifies the
            // message, and it equals the method name.
            return new DitaText(String.Format(@"Die Leistung des Kälteerzeugers ({0} kW) reicht nicht aus, um den größten Verbraucher ({1} kW) zu versorgen.", erzeugerLeistungInkW, verbraucherLeistungInkW),
                 String.Format(DescriptionFormat, String.Format(@"Die Leistung des Kälteerzeugers ({0} kW) reicht nicht aus, um den größten Verbraucher ({1} kW) zu versorgen.", erzeugerLeistungInkW, verbraucherLeistungInkW)), "KaelteQAbgabeKaelteErzeugerZuKlein");
        }
        #endregion
        #region KaelteRuecklaufTemperaturKleinerVorlauftemperatur
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KaelteRuecklaufTemperaturKleinerVorlauftemperatur"".
        /// </summary>
        /// <param name="vorlauftemperatur">The new value for the vorlauftemperatur placeholder.</param>
        /// <param name="rücklauftemperatur">The new value for the rücklauftemperatur placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KaelteRuecklaufTemperaturKleinerVorlauftemperatur(String vorlauftemperatur, String rücklauftemperatur)
        {
            // The values appear only in the short message. The description template has no
            // placeholders, so String.Format leaves it unchanged whatever temperatures are passed.
            // Because this is a verbatim string, its line breaks and leading spaces become part of
            // the description text.
            return new DitaText(String.Format(@"Prüfen Sie die Temperatureingaben auf Plausibilität (Systemtemperatur {0}°C/{1}°C)", vorlauftemperatur, rücklauftemperatur),
                 String.Format(DescriptionFormat, 
                 String.Format(@"
 Vorlauftemperaturen müssen im Kältenetz stets kleiner als die Rücklauftemperatur sein.
  ", vorlauftemperatur, rücklauftemperatur)), "KaelteRuecklaufTemperaturKleinerVorlauftemperatur");
        }
        #endregion
        #region KaltwasserKuehlerInRingWirdNichtUnterstuetzt
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KaltwasserKuehlerInRingWirdNichtUnterstuetzt"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KaltwasserKuehlerInRingWirdNichtUnterstuetzt()
        {
            // A parameterless message: the short text and the description are fixed. Only the
            // short text says what is wrong, and the description says what to do about it.
            return new DitaText(@"Ein Kaltwasserkühler darf nicht in einem Ring eingebunden werden.",
                 String.Format(DescriptionFormat, "Bitte ändern Sie die Einbausituation entsprechend ab."), "KaltwasserKuehlerInRingWirdNichtUnterstuetzt");
        }
        #endregion
        #region KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke"".
        /// </summary>
        /// <param name="Eingehendes_Rohr">The new value for the Eingehendes_Rohr placeholder.</param>
        /// <param name="Abgehendes_Rohr">The new value for the Abgehendes_Rohr placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke(String Eingehendes_Rohr, String Abgehendes_Rohr)
        {
            // Placeholder order matters: {0} is the incoming pipe and {1} is the outgoing pipe.
            // Swapping the arguments reverses the direction the message reports. A null argument
            // is formatted as an empty string, which leaves the message as "von '' auf ''".
            return new DitaText(String.Format(@"Kein Adapter von '{0}' auf '{1}' für Verbindung mit nachfolgender Teilstrecke.", Eingehendes_Rohr, Abgehendes_Rohr),
                 String.Format(DescriptionFormat, String.Format(@"Kein Adapter von '{0}' auf '{1}' für Verbindung mit nachfolgender Teilstrecke.", Eingehendes_Rohr, Abgehendes_Rohr)), "KeinAdapterFuerVerbindungMitNachfolgenderTeilstrecke");
        }
        #endregion
        #region KeinBauteilFuerBlocknameGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinBauteilFuerBlocknameGefunden"".
        /// </summary>
        /// <param name="blockname">The new value for the blockname placeholder.</param>
        /// <param name="bauteilid">The new value for the bauteilid placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinBauteilFuerBlocknameGefunden(String blockname, String bauteilid)
        {
            // The second argument fills the bracketed "[ermittelter Blockname: {1}]" slot. Callers
            // must keep this argument order so each value lands in its labelled position.
            return new DitaText(String.Format(@"Kein Bauteil f�r Blockname: {0} gefunden [ermittelter Blockname: {1}]", blockname, bauteilid),
                 String.Format(DescriptionFormat, String.Format(@"Kein Bauteil f�r Blockname: {0} gefunden [ermittelter Blockname: {1}]", blockname, bauteilid)), "KeinBauteilFuerBlocknameGefunden");
        }
        #endregion
        #region KeinBauteilInSymbolbibliothek
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinBauteilInSymbolbibliothek"".
        /// </summary>
        /// <param name="bauteil">The new value for the bauteil placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinBauteilInSymbolbibliothek(String bauteil)
        {
            // The value is wrapped in single quotes, so an empty name still shows as '' and stays
            // visible in the message.
            return new DitaText(String.Format(@"Das Zeichnungsbauteil '{0}' ist nicht in der aktuellen Symbolbibliothek vorhanden", bauteil),
                 String.Format(DescriptionFormat, String.Format(@"Das Zeichnungsbauteil '{0}' ist nicht in der aktuellen Symbolbibliothek vorhanden", bauteil)), "KeinBauteilInSymbolbibliothek");
        }
        #endregion
        #region KeineAnschlussbelegungFuerBauteil
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeineAnschlussbelegungFuerBauteil"".
        /// </summary>
        /// <param name="Symbol">The new value for the Symbol placeholder.</param>
        /// <param name="Handle">The new value for the Handle placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeineAnschlussbelegungFuerBauteil(String Symbol, String Handle)
        {
            // The handle is shown as given, so callers pass it already converted to text.
            return new DitaText(String.Format(@"Für das Bauteil {0} mit dem Handle {1} ist keine Anschlussbelegung hinterlegt.", Symbol, Handle),
                 String.Format(DescriptionFormat, String.Format(@"Für das Bauteil {0} mit dem Handle {1} ist keine Anschlussbelegung hinterlegt.", Symbol, Handle)), "KeineAnschlussbelegungFuerBauteil");
        }
        #endregion
        #region KeineArmaturendatenFuerTgaNummerGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeineArmaturendatenFuerTgaNummerGefunden"".
        /// </summary>
        /// <param name="TgaNummer">The new value for the TgaNummer placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeineArmaturendatenFuerTgaNummerGefunden(String TgaNummer)
        {
            // The TGA number appears in both the message and the description.
            return new DitaText(String.Format(@"Für die TGA-Nummer {0} wurden keine Armaturen Daten gefunden.", TgaNummer),
                 String.Format(DescriptionFormat, String.Format(@"Für die TGA-Nummer {0} wurden keine Armaturen Daten gefunden.", TgaNummer)), "KeineArmaturendatenFuerTgaNummerGefunden");
        }
        #endregion
        #region KeineFestgelegteTeilstreckenLaenge
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeineFestgelegteTeilstreckenLaenge"".
        /// </summary>
        /// <param name="uneditedTsAnzahl">The new value for the uneditedTsAnzahl placeholder.</param>
        /// <param name="allTsAnzahl">The new value for the allTsAnzahl placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeineFestgelegteTeilstreckenLaenge(String uneditedTsAnzahl, String allTsAnzahl)
        {
            // The counts are shown as "{0} von {1}". For example, "3" and "10" give "Im Rohrnetz
            // wurden 3 von 10 Verteilleitungen noch nicht editiert." The description is fixed text
            // and does not repeat the counts.
            return new DitaText(String.Format(@"Im Rohrnetz wurden {0} von {1} Verteilleitungen noch nicht editiert.", uneditedTsAnzahl, allTsAnzahl),
                 String.Format(DescriptionFormat, String.Format(@"Bitte editieren Sie die Teilstrecken der Fließwege.", uneditedTsAnzahl, allTsAnzahl)), "KeineFestgelegteTeilstreckenLaenge");
        }
        #endregion
        #region KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden"".
        /// </summary>
        /// <param name="Typ">The new value for the Typ placeholder.</param>
        /// <param name="HerstellerId">The new value for the HerstellerId placeholder.</param>
        /// <param name="Artikelnummer">The new value for the Artikelnummer placeholder.</param>
        /// <param name="Details">The new value for the Details placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden(String Typ, String HerstellerId, String Artikelnummer, String Details)
        {
            // Four placeholders are used, in the order type, manufacturer id, article number,
            // details. The details text is appended as given after "Details:".
            return new DitaText(String.Format(@"Es konnte kein eindeutiges Produkt vom Typ '{0}' mit der HerstellerId '{1}' und Artikelnummer '{2}' gefunden werden. Details: {3}", Typ, HerstellerId, Artikelnummer, Details),
                 String.Format(DescriptionFormat, String.Format(@"Es konnte kein eindeutiges Produkt vom Typ '{0}' mit der HerstellerId '{1}' und Artikelnummer '{2}' gefunden werden. Details: {3}", Typ, HerstellerId, Artikelnummer, Details)), "KeinEindeutigesProduktFuerHerstellerIdUndArtikelnummerGefunden");
        }
        #endregion
        #region KeineKennlinieFuerThermischesVentil
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeineKennlinieFuerThermischesVentil"".
        /// </summary>
        /// <param name="Bauteil">The new value for the Bauteil placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeineKennlinieFuerThermischesVentil(String Bauteil)
        {
            // Same text in both parts, with the component name inserted.
            return new DitaText(String.Format(@"Keine Kennlinie für {0} hinterlegt.", Bauteil),
                 String.Format(DescriptionFormat, String.Format(@"Keine Kennlinie für {0} hinterlegt.", Bauteil)), "KeineKennlinieFuerThermischesVentil");
        }
        #endregion
        #region KeinenVolumenstromReglerMitSollDruckVerlustGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinenVolumenstromReglerMitSollDruckVerlustGefunden"".
        /// </summary>
        /// <param name="Druckverlust">The new value for the Druckverlust placeholder.</param>
        /// <param name="Volumenstrom">The new value for the Volumenstrom placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinenVolumenstromReglerMitSollDruckVerlustGefunden(String Druckverlust, String Volumenstrom)
        {
            // Both values are inserted without a unit, so the caller must include units in the
            // strings it passes.
            return new DitaText(String.Format(@"Es wurde kein Volumenstromregler für einen Druckverlust von {0} bei {1} gefunden.", Druckverlust, Volumenstrom),
                 String.Format(DescriptionFormat, String.Format(@"Es wurde kein Volumenstromregler für einen Druckverlust von {0} bei {1} gefunden.", Druckverlust, Volumenstrom)), "KeinenVolumenstromReglerMitSollDruckVerlustGefunden");
        }
        #endregion
        #region KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden"".
        /// </summary>
        /// <param name="Bauteil">The new value for the Bauteil placeholder.</param>
        /// <param name="Volumenstrom">The new value for the Volumenstrom placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden(String Bauteil, String Volumenstrom)
        {
            // The component name is quoted and followed by a comma before the required volume
            // flow.
            return new DitaText(String.Format(@"Für das Bauteil: '{0}', konnte kein Produkt mit dem erforderlichen Volumenstrom von {1} gefunden werden.", Bauteil, Volumenstrom),
                 String.Format(DescriptionFormat, String.Format(@"Für das Bauteil: '{0}', konnte kein Produkt mit dem erforderlichen Volumenstrom von {1} gefunden werden.", Bauteil, Volumenstrom)), "KeinenVolumenstromReglerMitTeilstreckenvolumenstromGefunden");
        }
        #endregion
        #region KeinePassendeAdapterKombinationGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinePassendeAdapterKombinationGefunden"".
        /// </summary>
        /// <param name="Anschluss1">The new value for the Anschluss1 placeholder.</param>
        /// <param name="Anschluss2">The new value for the Anschluss2 placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinePassendeAdapterKombinationGefunden(String Anschluss1, String Anschluss2)
        {
            // {0} and {1} are the two connections that could not be joined by any adapter
            // combination.
            return new DitaText(String.Format(@"Keine passende Adapterkombination gefunden, um den Anschluss {0} mit Anschluss {1} zu verbinden.", Anschluss1, Anschluss2),
                 String.Format(DescriptionFormat, String.Format(@"Keine passende Adapterkombination gefunden, um den Anschluss {0} mit Anschluss {1} zu verbinden.", Anschluss1, Anschluss2)), "KeinePassendeAdapterKombinationGefunden");
        }
        #endregion
        #region KeinePassendeArmaturInNennweiteGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinePassendeArmaturInNennweiteGefunden"".
        /// </summary>
        /// <param name="Bauteiltyp">The new value for the Bauteiltyp placeholder.</param>
        /// <param name="Nennweite">The new value for the Nennweite placeholder.</param>
        /// <param name="Ursache">The new value for the Ursache placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinePassendeArmaturInNennweiteGefunden(String Bauteiltyp, String Nennweite, String Ursache)
        {
            // "DN" is fixed in the text, so the nominal size is passed as the bare number. For
            // example, "20" gives "DN 20". The cause is appended in parentheses.
            return new DitaText(String.Format(@"Keine geeignete '{0}' Armatur in DN {1} gefunden. (Ursache: {2})", Bauteiltyp, Nennweite, Ursache),
                 String.Format(DescriptionFormat, String.Format(@"Keine geeignete '{0}' Armatur in DN {1} gefunden. (Ursache: {2})", Bauteiltyp, Nennweite, Ursache)), "KeinePassendeArmaturInNennweiteGefunden");
        }
        #endregion
        #region KeinePassendeKupplungGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinePassendeKupplungGefunden"".
        /// </summary>
        /// <param name="Rohranschluss">The new value for the Rohranschluss placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinePassendeKupplungGefunden(String Rohranschluss)
        {
            // Only one connection value is needed, because both pipes share the same connection
            // type.
            return new DitaText(String.Format(@"Keine passende Kupplung gefunden, um zwei Rohre mit dem Anschluss {0} zu verbinden.", Rohranschluss),
                 String.Format(DescriptionFormat, String.Format(@"Keine passende Kupplung gefunden, um zwei Rohre mit dem Anschluss {0} zu verbinden.", Rohranschluss)), "KeinePassendeKupplungGefunden");
        }
        #endregion
        #region KeinePassendenMuffenGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinePassendenMuffenGefunden"".
        /// </summary>
        /// <param name="Nennweite">The new value for the Nennweite placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinePassendenMuffenGefunden(String Nennweite)
        {
            // The message itself states that calculation continues with a zeta value of 0. Callers
            // raising this message are expected to keep that behaviour, so the text stays
            // accurate.
            return new DitaText(String.Format(@"Es wurden keine passenden Muffen/Nippel in DN {0} in den Produktdaten gefunden. Es wird mit einem Zetawert von 0 weitergerechnet.", Nennweite),
                 String.Format(DescriptionFormat, String.Format(@"Es wurden keine passenden Muffen/Nippel in DN {0} in den Produktdaten gefunden. Es wird mit einem Zetawert von 0 weitergerechnet.", Nennweite)), "KeinePassendenMuffenGefunden");
        }
        #endregion
        #region KeineRohrfolgeHinterlegt
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeineRohrfolgeHinterlegt"".
        /// </summary>
        /// <param name="Ursache">The new value for the Ursache placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeineRohrfolgeHinterlegt(String Ursache)
        {
            // The cause is placed in parentheses at the end of the message.
            return new DitaText(String.Format(@"Es ist keine Rohrfolge für die Teilstrecke hinterlegt. Bitte prüfen Sie die Optionen. (Ursache: {0})", Ursache),
                 String.Format(DescriptionFormat, String.Format(@"Es ist keine Rohrfolge für die Teilstrecke hinterlegt. Bitte prüfen Sie die Optionen. (Ursache: {0})", Ursache)), "KeineRohrfolgeHinterlegt");
        }
        #endregion
        #region KeineThermoboxGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeineThermoboxGefunden"".
        /// </summary>
        /// <param name="leistungInkW">The new value for the leistungInkW placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeineThermoboxGefunden(String leistungInkW)
        {
            // The power value appears only in the short message. The description is fixed and
            // points to the full KTS calculation.
            return new DitaText(String.Format(@"Mit der Schnellauslegung wurde keine KTS Frischwasserstation gefunden, die eine Leistung von {0} kW hat.", leistungInkW),
                 String.Format(DescriptionFormat, String.Format(@"Bitte führen Sie eine vollständige KTS Berechnung zur Auswahl einer geeigneten KTS Frischwasserstation durch.", leistungInkW)), "KeineThermoboxGefunden");
        }
        #endregion
        #region KeinGemeinsamesFallLeitungsRohr
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinGemeinsamesFallLeitungsRohr"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinGemeinsamesFallLeitungsRohr()
        {
            // The short text states the problem. The description is fixed and names what to check.
            return new DitaText(@"Es gibt kein Rohr, dass für alle Teilstrecken der Fallleitung zur Verfügung steht.",
                 String.Format(DescriptionFormat, "Bitte überprüfen Sie die Rohr-Produktfolge und das Schema auf festgesetzte Nennweiten."), "KeinGemeinsamesFallLeitungsRohr");
        }
        #endregion
        #region KeinKappenVentilVorMag
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinKappenVentilVorMag"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinKappenVentilVorMag()
        {
            // The standard reference in brackets appears only in the short text. The description
            // repeats the sentence without it.
            return new DitaText(@"In der Zuleitung zu einem Membranausdehnungsgefäß sollte ein Kappenventil enthalten sein. [DIN EN 12828]",
                 String.Format(DescriptionFormat, "In der Zuleitung zu einem Membranausdehnungsgefäß sollte ein Kappenventil enthalten sein."), "KeinKappenVentilVorMag");
        }
        #endregion
        #region KeinPassendesFormstueck
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinPassendesFormstueck"".
        /// </summary>
        /// <param name="Bauteilname">The new value for the Bauteilname placeholder.</param>
        /// <param name="Nennweite">The new value for the Nennweite placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinPassendesFormstueck(String Bauteilname, String Nennweite)
        {
            // Same wording as the BackFlipBottomTurn variant below. The two are told apart only by
            // their key.
            return new DitaText(String.Format(@"Für das Bauteil '{0}' wurde kein passendes Formstück in DN {1} in den Produktdaten gefunden.", Bauteilname, Nennweite),
                 String.Format(DescriptionFormat, String.Format(@"Für das Bauteil '{0}' wurde kein passendes Formstück in DN {1} in den Produktdaten gefunden.", Bauteilname, Nennweite)), "KeinPassendesFormstueck");
        }
        #endregion
        #region KeinPassendesFormstueckBackFlipBottomTurn
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinPassendesFormstueckBackFlipBottomTurn"".
        /// </summary>
        /// <param name="Bauteilname">The new value for the Bauteilname placeholder.</param>
        /// <param name="Nennweite">The new value for the Nennweite placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinPassendesFormstueckBackFlipBottomTurn(String Bauteilname, String Nennweite)
        {
            // The short text is identical to KeinPassendesFormstueck, but the description is fixed
            // and specific to the product system named in it. Since that verbatim string spans two
            // lines, its line break and indentation are part of the description.
            return new DitaText(String.Format(@"Für das Bauteil '{0}' wurde kein passendes Formstück in DN {1} in den Produktdaten gefunden.", Bauteilname, Nennweite),
                 String.Format(DescriptionFormat, String.Format(@"Die Dimensionierung ist außerhalb der Systemgrenzen von Geberit Silent-Pro SuperTube. 
  Nach dem Geberit-Regelwerk sind die Fallleitungen mit der Hauptlüftung komplett mit DN 90 oder DN 100 auszuführen.", Bauteilname, Nennweite)), "KeinPassendesFormstueckBackFlipBottomTurn");
        }
        #endregion
        #region KeinPassendesFormstueckGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinPassendesFormstueckGefunden"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinPassendesFormstueckGefunden()
        {
            // The short text and description are identical.
            return new DitaText(@"Kein passendes Formstück gefunden.",
                 String.Format(DescriptionFormat, "Kein passendes Formstück gefunden."), "KeinPassendesFormstueckGefunden");
        }
        #endregion
        #region KeinPassendesRohrFuerTeilstreckeVerfuegbar
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinPassendesRohrFuerTeilstreckeVerfuegbar"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinPassendesRohrFuerTeilstreckeVerfuegbar()
        {
            // The short text and description are identical.
            return new DitaText(@"Kein passendes Rohr für Teilstrecke verfügbar.",
                 String.Format(DescriptionFormat, "Kein passendes Rohr für Teilstrecke verfügbar."), "KeinPassendesRohrFuerTeilstreckeVerfuegbar");
        }
        #endregion
        #region KeinPassendesRohrVerfuegbar
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinPassendesRohrVerfuegbar"".
        /// </summary>
        /// <param name="Nennweite">The new value for the Nennweite placeholder.</param>
        /// <param name="Druckverlust">The new value for the Druckverlust placeholder.</param>
        /// <param name="angestrebter_DruckVerlust">The new value for the angestrebter_DruckVerlust placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinPassendesRohrVerfuegbar(String Nennweite, String Druckverlust, String angestrebter_DruckVerlust)
        {
            // The two pressure values are both shown in hPa: the loss of the pipe in DN {0}, and
            // the target loss. For example, "25", "3,1", "2,0" give "…DN 25: 3,1 hPa. Angestrebter
            // Druckverlust: 2,0 hPa."
            return new DitaText(String.Format(@"Kein passendes Rohr für Teilstrecke verfügbar. Druckverlust von Rohr in DN {0}: {1} hPa. Angestrebter Druckverlust: {2} hPa.", Nennweite, Druckverlust, angestrebter_DruckVerlust),
                 String.Format(DescriptionFormat, String.Format(@"Kein passendes Rohr für Teilstrecke verfügbar. Druckverlust von Rohr in DN {0}: {1} hPa. Angestrebter Druckverlust: {2} hPa.", Nennweite, Druckverlust, angestrebter_DruckVerlust)), "KeinPassendesRohrVerfuegbar");
        }
        #endregion
        #region KeinPassendesSicherheitsventilGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinPassendesSicherheitsventilGefunden"".
        /// </summary>
        /// <param name="AnsprechDruck">The new value for the AnsprechDruck placeholder.</param>
        /// <param name="WaermeErzeugerLeistung">The new value for the WaermeErzeugerLeistung placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinPassendesSicherheitsventilGefunden(String AnsprechDruck, String WaermeErzeugerLeistung)
        {
            // The response pressure is shown in bar, and the generator output is shown with the
            // unit "KW" exactly as written in the text.
            return new DitaText(String.Format(@"Es wurde kein Sicherheitsventil gefunden, das bei einem Ansprechdruck von {0} bar die Wärmeerzeugerleistung von {1} KW absichern kann.", AnsprechDruck, WaermeErzeugerLeistung),
                 String.Format(DescriptionFormat, String.Format(@"Es wurde kein Sicherheitsventil gefunden, das bei einem Ansprechdruck von {0} bar die Wärmeerzeugerleistung von {1} KW absichern kann.", AnsprechDruck, WaermeErzeugerLeistung)), "KeinPassendesSicherheitsventilGefunden");
        }
        #endregion
        #region KeinProduktFuerHerstellerIdUndArtikelnummerGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinProduktFuerHerstellerIdUndArtikelnummerGefunden"".
        /// </summary>
        /// <param name="HerstellerId">The new value for the HerstellerId placeholder.</param>
        /// <param name="Artikelnummer">The new value for the Artikelnummer placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinProduktFuerHerstellerIdUndArtikelnummerGefunden(String HerstellerId, String Artikelnummer)
        {
            // The manufacturer id and article number are quoted, so empty values still show up as
            // ''.
            return new DitaText(String.Format(@"Es konnte kein Produkt mit der HerstellerId '{0}' und Artikelnummer '{1}' gefunden werden.", HerstellerId, Artikelnummer),
                 String.Format(DescriptionFormat, String.Format(@"Es konnte kein Produkt mit der HerstellerId '{0}' und Artikelnummer '{1}' gefunden werden.", HerstellerId, Artikelnummer)), "KeinProduktFuerHerstellerIdUndArtikelnummerGefunden");
        }
        #endregion
        #region KeinProduktGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinProduktGefunden"".
        /// </summary>
        /// <param name="ProduktLink">The new value for the ProduktLink placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinProduktGefunden(String ProduktLink)
        {
            // The value is inserted as given after "für".
            return new DitaText(String.Format(@"Kein Produkt für {0} gefunden.", ProduktLink),
                 String.Format(DescriptionFormat, String.Format(@"Kein Produkt für {0} gefunden.", ProduktLink)), "KeinProduktGefunden");
        }
        #endregion
        #region KeinRohrVerfuegbarInAnschlussnennweite
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinRohrVerfuegbarInAnschlussnennweite"".
        /// </summary>
        /// <param name="Bauteilnennweite">The new value for the Bauteilnennweite placeholder.</param>
        /// <param name="Rohrnennweite">The new value for the Rohrnennweite placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinRohrVerfuegbarInAnschlussnennweite(String Bauteilnennweite, String Rohrnennweite)
        {
            // The first value is the connection size of the outlet, and the second is the size
            // calculation continues with. Both are prefixed with "DN".
            return new DitaText(String.Format(@"Kein Rohr verfügbar in Anschlussnennweite DN {0} der Entnahmestelle. Weiter mit Rohr in DN {1}.", Bauteilnennweite, Rohrnennweite),
                 String.Format(DescriptionFormat, String.Format(@"Kein Rohr verfügbar in Anschlussnennweite DN {0} der Entnahmestelle. Weiter mit Rohr in DN {1}.", Bauteilnennweite, Rohrnennweite)), "KeinRohrVerfuegbarInAnschlussnennweite");
        }
        #endregion
        #region KeinRohrVerfuegbarInManuellFestgelegterNennweite
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinRohrVerfuegbarInManuellFestgelegterNennweite"".
        /// </summary>
        /// <param name="festgelegte_Nennweite">The new value for the festgelegte_Nennweite placeholder.</param>
        /// <param name="Rohrnennweite">The new value for the Rohrnennweite placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinRohrVerfuegbarInManuellFestgelegterNennweite(String festgelegte_Nennweite, String Rohrnennweite)
        {
            // Like the connection-size message, but this one covers a manually fixed nominal size
            // that is unavailable. The second value is the size actually used.
            return new DitaText(String.Format(@"Kein Rohr verfügbar in manuell festgelegter Nennweite DN {0}. Weiter mit Rohr in DN {1}.", festgelegte_Nennweite, Rohrnennweite),
                 String.Format(DescriptionFormat, String.Format(@"Kein Rohr verfügbar in manuell festgelegter Nennweite DN {0}. Weiter mit Rohr in DN {1}.", festgelegte_Nennweite, Rohrnennweite)), "KeinRohrVerfuegbarInManuellFestgelegterNennweite");
        }
        #endregion
        #region KeinRueckflussVerhinderer
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinRueckflussVerhinderer"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinRueckflussVerhinderer()
        {
            // The description gives the reason the check-valve is needed, which is to prevent
            // mis-circulation.
            return new DitaText(@"Es ist kein Rückflussverhinderer in der Rücklaufleitung vorhanden.",
                 String.Format(DescriptionFormat, "Um Fehlzirkulation zu vermeiden ist es zwingend erforderlich einen Rückflussverhinderer in die Rücklaufleitung vorzusehen."), "KeinRueckflussVerhinderer");
        }
        #endregion
        #region KeinRuecklaufAnBypass
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinRuecklaufAnBypass"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinRuecklaufAnBypass()
        {
            // The short text and description are identical.
            return new DitaText(@"Der Mischer-Bypass ist mit keiner Rücklauf-Teilstrecke verbunden.",
                 String.Format(DescriptionFormat, "Der Mischer-Bypass ist mit keiner Rücklauf-Teilstrecke verbunden."), "KeinRuecklaufAnBypass");
        }
        #endregion
        #region KeinSicherheitsventilFuerAnsprechdruckGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinSicherheitsventilFuerAnsprechdruckGefunden"".
        /// </summary>
        /// <param name="AnsprechDruck">The new value for the AnsprechDruck placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinSicherheitsventilFuerAnsprechdruckGefunden(String AnsprechDruck)
        {
            // Only the response pressure in bar is shown. The generator-output variant above also
            // includes the output.
            return new DitaText(String.Format(@"Kein Sicherheitsventil mit einem Ansprechdruck von {0} bar verfügbar.", AnsprechDruck),
                 String.Format(DescriptionFormat, String.Format(@"Kein Sicherheitsventil mit einem Ansprechdruck von {0} bar verfügbar.", AnsprechDruck)), "KeinSicherheitsventilFuerAnsprechdruckGefunden");
        }
        #endregion
        #region KeinStartbauteilVorhanden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinStartbauteilVorhanden"".
        /// </summary>
        /// <param name="Medium">The new value for the Medium placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinStartbauteilVorhanden(String Medium)
        {
            // The medium name is inserted as given.
            return new DitaText(String.Format(@"Es befindet sich kein Startbauteil für das Medium {0} in der Zeichnung.", Medium),
                 String.Format(DescriptionFormat, String.Format(@"Es befindet sich kein Startbauteil für das Medium {0} in der Zeichnung.", Medium)), "KeinStartbauteilVorhanden");
        }
        #endregion
        #region KeinStatischesRegulierventilVorhanden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinStatischesRegulierventilVorhanden"".
        /// </summary>
        /// <param name="Produkttyp">The new value for the Produkttyp placeholder.</param>
        /// <param name="kvWert">The new value for the kvWert placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinStatischesRegulierventilVorhanden(String Produkttyp, String kvWert)
        {
            // The Kv value is inserted without a unit.
            return new DitaText(String.Format(@"Kein statisches Regulierventil vom Typ {0} vorhanden, das den Kv-Wert {1} abdeckt.", Produkttyp, kvWert),
                 String.Format(DescriptionFormat, String.Format(@"Kein statisches Regulierventil vom Typ {0} vorhanden, das den Kv-Wert {1} abdeckt.", Produkttyp, kvWert)), "KeinStatischesRegulierventilVorhanden");
        }
        #endregion
        #region KeinThermischesRegulierVentilVorhanden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KeinThermischesRegulierVentilVorhanden"".
        /// </summary>
        /// <param name="Produkttyp">The new value for the Produkttyp placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KeinThermischesRegulierVentilVorhanden(String Produkttyp)
        {
            // The same text is used in both parts, with the product type inserted.
            return new DitaText(String.Format(@"Kein thermisches Ventil vom Typ {0} gefunden.", Produkttyp),
                 String.Format(DescriptionFormat, String.Format(@"Kein thermisches Ventil vom Typ {0} gefunden.", Produkttyp)), "KeinThermischesRegulierVentilVorhanden");
        }
        #endregion
        #region KennlinieKonnteNichtErzeugtWerden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KennlinieKonnteNichtErzeugtWerden"".
        /// </summary>
        /// <param name="Bauteil">The new value for the Bauteil placeholder.</param>
        /// <param name="Message">The new value for the Message placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KennlinieKonnteNichtErzeugtWerden(String Bauteil, String Message)
        {
            // The error text is appended after "Fehler:" as given.
            return new DitaText(String.Format(@"Die Kennlinie für {0} konnte nicht erzeugt werden. Fehler: {1}", Bauteil, Message),
                 String.Format(DescriptionFormat, String.Format(@"Die Kennlinie für {0} konnte nicht erzeugt werden. Fehler: {1}", Bauteil, Message)), "KennlinieKonnteNichtErzeugtWerden");
        }
        #endregion
        #region KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt"".
        /// </summary>
        /// <param name="Kurzzeichen">The new value for the Kurzzeichen placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt(String Kurzzeichen)
        {
            // The unsupported short code is inserted unquoted.
            return new DitaText(String.Format(@"Das Kurzzeichen {0} für einen Einzelwiderstand wird nicht unterstützt.", Kurzzeichen),
                 String.Format(DescriptionFormat, String.Format(@"Das Kurzzeichen {0} für einen Einzelwiderstand wird nicht unterstützt.", Kurzzeichen)), "KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt");
        }
        #endregion
        #region LeitungenKollidieren
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "LeitungenKollidieren"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText LeitungenKollidieren()
        {
            // The short text states the collision, and the description says how to resolve it.
            return new DitaText(@"Kollision zwischen Steig- bzw. Fallleitungen.",
                 String.Format(DescriptionFormat, "Entfernen Sie die Kollision durch Anpassen der Leitungsführung oder Dimensionierung."), "LeitungenKollidieren");
        }
        #endregion
        #region LeitungenKollidieren_Success
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "LeitungenKollidieren_Success"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText LeitungenKollidieren_Success()
        {
            // The "_Success" key is the positive counterpart of LeitungenKollidieren, built
            // through the same constructor.
            return new DitaText(@"Steig-/Fallleitungen wurden kollisionsfrei eingeplant.",
                 String.Format(DescriptionFormat, "Steig-/Fallleitungen wurden kollisionsfrei eingeplant."), "LeitungenKollidieren_Success");
        }
        #endregion
        #region LetzterSchachtMaximal15MeterVonKanalanschluss
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "LetzterSchachtMaximal15MeterVonKanalanschluss"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText LetzterSchachtMaximal15MeterVonKanalanschluss()
        {
            // The 15 m limit and the standard reference are fixed in the short text. The
            // description is fixed and is about cleaning access.
            return new DitaText(@"Schächte sind nicht weiter als 15 m vom  öffentlichen Abwasserkanal entfernt anzuordnen. [DIN 1986-100 | Abs. 6.6]",
                 String.Format(DescriptionFormat, "Um eine Reinigung der Rohrleitung zu ermöglichen, sind Reinigungsverschlüsse vorzusehen."), "LetzterSchachtMaximal15MeterVonKanalanschluss");
        }
        #endregion
        #region LueftungBenoetigt45GradEinleitung
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "LueftungBenoetigt45GradEinleitung"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText LueftungBenoetigt45GradEinleitung()
        {
            // The 45° figure is fixed in the text, not passed in.
            return new DitaText(@"Der seitliche Anschluss der Lüftung an eine Fallleitung sollte in 45° erfolgen.",
                 String.Format(DescriptionFormat, "Bitte passen Sie die Zeichnung entsprechend an."), "LueftungBenoetigt45GradEinleitung");
        }
        #endregion
        #region LueftungDarfNichtInSwAnfangen
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "LueftungDarfNichtInSwAnfangen"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText LueftungDarfNichtInSwAnfangen()
        {
            // The short text includes the exception for bypass venting.
            return new DitaText(@"Lüftungsleitungen können nicht in Schmutzwasser beginnen, außer im Falle einer Umgehungslüftung bzw. Umlüftung",
                 String.Format(DescriptionFormat, "Bitte ändern Sie die Zeichnung entsprechend ab."), "LueftungDarfNichtInSwAnfangen");
        }
        #endregion
        #region MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten"".
        /// </summary>
        /// <param name="maximale_Fliessgeschwindigkeit">The new value for the maximale_Fliessgeschwindigkeit placeholder.</param>
        /// <param name="festgelegte_Nennweite">The new value for the festgelegte_Nennweite placeholder.</param>
        /// <param name="Fliessgeschwindigkeit_von_GroesstemRohr">The new value for the Fliessgeschwindigkeit_von_GroesstemRohr placeholder.</param>
        /// <param name="Volumenstrom">The new value for the Volumenstrom placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten(String maximale_Fliessgeschwindigkeit, String festgelegte_Nennweite, String Fliessgeschwindigkeit_von_GroesstemRohr, String Volumenstrom)
        {
            // The four values fill, in order: maximum speed in m/s, fixed nominal size, actual
            // speed in m/s, and volume flow in l/s. For example, "2,0", "25", "2,4", "1,1" give
            // "Max. Fließgeschwindigkeit von 2,0 m/s wird bei festgelegter Nennweite DN 25
            // überschritten (2,4 m/s bei 1,1 l/s)." The description is a fixed HTML list, so it
            // does not change with the values.
            return new DitaText(String.Format(@"Max. Fließgeschwindigkeit von {0} m/s wird bei festgelegter Nennweite DN {1} überschritten ({2} m/s bei {3} l/s).", maximale_Fliessgeschwindigkeit, festgelegte_Nennweite, Fliessgeschwindigkeit_von_GroesstemRohr, Volumenstrom),
                 String.Format(DescriptionFormat, String.Format(@"Bitte prüfen Sie:
   <ul>
  <li>die verwendeten Rohrmaterialien</li>
  <li>die Festsetzung von Nennweiten</li>
  <li>die Volumenströme</li>
  <li>die Leitungsführung</li>
</ul>", maximale_Fliessgeschwindigkeit, festgelegte_Nennweite, Fliessgeschwindigkeit_von_GroesstemRohr, Volumenstrom)), "MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten");
        }
        #endregion
        #region MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw"".
        /// </summary>
        /// <param name="auswahlGrund">The new value for the auswahlGrund placeholder.</param>
        /// <param name="maximale_Fliessgeschwindigkeit">The new value for the maximale_Fliessgeschwindigkeit placeholder.</param>
        /// <param name="festgelegte_Nennweite">The new value for the festgelegte_Nennweite placeholder.</param>
        /// <param name="Fliessgeschwindigkeit_von_GroesstemRohr">The new value for the Fliessgeschwindigkeit_von_GroesstemRohr placeholder.</param>
        /// <param name="Volumenstrom">The new value for the Volumenstrom placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw(String auswahlGrund, String maximale_Fliessgeschwindigkeit, String festgelegte_Nennweite, String Fliessgeschwindigkeit_von_GroesstemRohr, String Volumenstrom)
        {
            // Drinking-water variant with an extra leading value: the selection reason goes
            // directly after "Fließgeschwindigkeit", which shifts every other placeholder up by
            // one compared with the method above. Keep the argument order in line with that shift.
            return new DitaText(String.Format(@"Max. Fließgeschwindigkeit {0} von {1} m/s wird bei festgelegter Nennweite DN {2} überschritten ({3} m/s bei {4} l/s).", auswahlGrund, maximale_Fliessgeschwindigkeit, festgelegte_Nennweite, Fliessgeschwindigkeit_von_GroesstemRohr, Volumenstrom),
                 String.Format(DescriptionFormat, String.Format(@"Bitte prüfen Sie:
   <ul>
  <li>die verwendeten Rohrmaterialien</li>
  <li>die Festsetzung von Nennweiten</li>
  <li>die Volumenströme</li>
  <li>die Leitungsführung</li>
</ul>", auswahlGrund, maximale_Fliessgeschwindigkeit, festgelegte_Nennweite, Fliessgeschwindigkeit_von_GroesstemRohr, Volumenstrom)), "MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw");
        }
        #endregion
        #region MaximalerDifferenzdruckFuerRegulierventilUeberschritten
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "MaximalerDifferenzdruckFuerRegulierventilUeberschritten"".
        /// </summary>
        /// <param name="Differenzdruck">The new value for the Differenzdruck placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText MaximalerDifferenzdruckFuerRegulierventilUeberschritten(String Differenzdruck)
        {
            // No space is placed between the value and "hPa", so "150" prints as "150hPa". The
            // description is fixed text.
            return new DitaText(String.Format(@"Für das Regulierventil wurde der maximal zulässige Differenzdruck von {0}hPa überschritten.", Differenzdruck),
                 String.Format(DescriptionFormat, String.Format(@"Bitte überprüfen Sie den Aufbau des Rohrnetzes bezüglich der Teilstreckenlängen und Druckverluste bzw. die Positionierung der Regulierventile.
  ", Differenzdruck)), "MaximalerDifferenzdruckFuerRegulierventilUeberschritten");
        }
        #endregion
        #region MaximalerDruckverlustFuerThermostatVentilUeberschritten
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "MaximalerDruckverlustFuerThermostatVentilUeberschritten"".
        /// </summary>
        /// <param name="Differenzdruck">The new value for the Differenzdruck placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText MaximalerDruckverlustFuerThermostatVentilUeberschritten(String Differenzdruck)
        {
            // The description is fixed HTML with a list of three checks. Only the short text
            // carries the pressure value.
            return new DitaText(String.Format(@"Der maximal zulässige Druckverlust von {0} hPa wird am Thermostatventil überschritten.", Differenzdruck),
                 String.Format(DescriptionFormat, String.Format(@"Durch den hohen Druckverlust wird die Geräuschgrenze überschritten.
    <ul>
  <li>Bitte überpüfen Sie den Aufbau des Rohrnetzes</li>
  <li>Überprüfen Sie die Produkteinstellung des Ventils</li>
  <li>Führen Sie eine weitere Regelebene ein</li>
</ul>", Differenzdruck)), "MaximalerDruckverlustFuerThermostatVentilUeberschritten");
        }
        #endregion
        #region MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten"".
        /// </summary>
        /// <param name="Bauteiltyp">The new value for the Bauteiltyp placeholder.</param>
        /// <param name="maximale_Anzahl">The new value for the maximale_Anzahl placeholder.</param>
        /// <param name="tatsaechliche_Anzahl">The new value for the tatsaechliche_Anzahl placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten(String Bauteiltyp, String maximale_Anzahl, String tatsaechliche_Anzahl)
        {
            // Shows the allowed and the actual count. For example, "Rückflussverhinderer", "1",
            // "2" give "(erlaubt: 1, vorhanden: 2)".
            return new DitaText(String.Format(@"Maximal zulässige Anzahl von {0} im Fließweg überschritten (erlaubt: {1}, vorhanden: {2})", Bauteiltyp, maximale_Anzahl, tatsaechliche_Anzahl),
                 String.Format(DescriptionFormat, String.Format(@"Maximal zulässige Anzahl von {0} im Fließweg überschritten (erlaubt: {1}, vorhanden: {2})", Bauteiltyp, maximale_Anzahl, tatsaechliche_Anzahl)), "MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten");
        }
        #endregion
        #region MehrAls1Einspritzventil
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "MehrAls1Einspritzventil"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText MehrAls1Einspritzventil()
        {
            // A fixed rule: exactly one injection valve is allowed per bypass circuit.
            return new DitaText(@"Die Bypassschaltung darf nur genau 1 Einspritzventil enthalten.",
                 String.Format(DescriptionFormat, "Die Bypassschaltung darf nur genau 1 Einspritzventil enthalten."), "MehrAls1Einspritzventil");
        }
        #endregion
        #region MehrAls1UebergangEinspritzleitungBauteil
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "MehrAls1UebergangEinspritzleitungBauteil"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText MehrAls1UebergangEinspritzleitungBauteil()
        {
            // A fixed rule: exactly one transition component is allowed per injection circuit.
            return new DitaText(@"Die Einspritzschaltung darf nur genau 1 Übergangeinspritzleitungs-Bauteil enthalten.",
                 String.Format(DescriptionFormat, "Die Einspritzschaltung darf nur genau 1 Übergangeinspritzleitungs-Bauteil enthalten."), "MehrAls1UebergangEinspritzleitungBauteil");
        }
        #endregion
        #region MehrAls2AbgehendeLtLeitungen
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "MehrAls2AbgehendeLtLeitungen"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText MehrAls2AbgehendeLtLeitungen()
        {
            // The limit of 2 is fixed in both texts.
            return new DitaText(@"Es dürfen nicht mehr als 2 Lüftungsleitungen abgehen",
                 String.Format(DescriptionFormat, "Bitte stellen Sie sicher, dass maximal 2 Lüftungsleitungen abgehen."), "MehrAls2AbgehendeLtLeitungen");
        }
        #endregion
        #region MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk"".
        /// </summary>
        /// <param name="MediumRuecklaufTeilstrecke">The new value for the MediumRuecklaufTeilstrecke placeholder.</param>
        /// <param name="MediumVorlaufTeilstrecke">The new value for the MediumVorlaufTeilstrecke placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk(String MediumRuecklaufTeilstrecke, String MediumVorlaufTeilstrecke)
        {
            // {0} is the return-side medium and {1} is the supply-side medium. Swapping them
            // changes which side the rule is stated for.
            return new DitaText(String.Format(@"Eine {0}-Teilstrecke darf mit nur genau einer {1}-Teilstrecke verbunden werden.", MediumRuecklaufTeilstrecke, MediumVorlaufTeilstrecke),
                 String.Format(DescriptionFormat, String.Format(@"Eine {0}-Teilstrecke darf mit nur genau einer {1}-Teilstrecke verbunden werden.", MediumRuecklaufTeilstrecke, MediumVorlaufTeilstrecke)), "MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk");
        }
        #endregion
        #region MehrAlsEinProduktGefunden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "MehrAlsEinProduktGefunden"".
        /// </summary>
        /// <param name="ProduktLink">The new value for the ProduktLink placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText MehrAlsEinProduktGefunden(String ProduktLink)
        {
            // The counterpart to KeinProduktGefunden, used when more than one product matches
            // instead of none.
            return new DitaText(String.Format(@"Mehr als ein Produkt für {0} gefunden.", ProduktLink),
                 String.Format(DescriptionFormat, String.Format(@"Mehr als ein Produkt für {0} gefunden.", ProduktLink)), "MehrAlsEinProduktGefunden");
        }
        #endregion
        #region MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden"".
        /// </summary>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden()
        {
            // The short text and description are identical.
            return new DitaText(@"Mindestens ein Anschluss des Bauteils kann keinem Layer eindeutig zugeordnet werden. Schließen Sie nur Bauteile desselben Layers an.",
                 String.Format(DescriptionFormat, "Mindestens ein Anschluss des Bauteils kann keinem Layer eindeutig zugeordnet werden. Schließen Sie nur Bauteile desselben Layers an."), "MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden");
        }
        #endregion
        #region MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden"".
        /// </summary>
        /// <param name="ursache">The new value for the ursache placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden(String ursache)
        {
            // The cause is followed by a fixed period. A cause ending in its own period will
            // therefore show two.
            return new DitaText(String.Format(@"Der erforderliche nachgeschaltete Volumenstrom für eine turbulente Ringdurchströmung konnte nicht ermittelt werden. Ursache: {0}.", ursache),
                 String.Format(DescriptionFormat, String.Format(@"Der erforderliche nachgeschaltete Volumenstrom für eine turbulente Ringdurchströmung konnte nicht ermittelt werden. Ursache: {0}.", ursache)), "MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden");
        }
        #endregion
        #region MinimalerFüllungsgradUnterschritten
        /// <summary>
        /// Creates a <see cref="DitaText"/> for the preference "MinimalerFüllungsgradUnterschritten"".
        /// </summary>
        /// <param name="füllingsgradmin">The new value for the füllingsgradmin placeholder.</param>
        /// <param name="effektiverFüllungsGrad">The new value for the effektiverFüllungsGrad placeholder.</param>
        /// <returns>Returns a DitaText.</returns>
        public static DitaText MinimalerFüllungsgradUnterschritten(String füllingsgradmin, String effektiverFüllungsGrad)
        {
            // Percent signs are fixed in the text, so both values are passed without "%". For
            // example, "50" and "30" give "Der Füllungsgrad von min. 50% wird nicht erreicht
            // (30%)." The description is fixed text.
            return new DitaText(String.Format(@"Der Füllungsgrad von min. {0}% wird nicht erreicht ({1}%).", füllingsgradmin, effektiverFüllungsGrad),
                 String.Format(DescriptionFormat, String.Format(@"Bei zu geringem Füllungsgrad ist die Schwämmwirkung reduziert bzw. nicht mehr gegeben. Bitte überprüfen Sie das Gefälle, Dimension der Teilstrecke.", füllingsgradmin, effektiverFüllungsGrad)), "MinimalerFüllungsgradUnterschritten");
        }
        #endregion
        #endregion
    }
}
