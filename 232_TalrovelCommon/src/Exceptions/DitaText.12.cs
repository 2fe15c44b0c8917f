/*
 * Builds the German user-facing texts for errors, warnings and passed checks as static factory
 * methods, each returning a new DitaText. Every factory passes three named values to the DitaText
 * constructor: a message with the caller's strings placed into it, a description that
 * string.Format inserts into the shared DescriptionFormat template, and an exceptionIdentifier
 * taken from nameof of the factory itself. No state is kept between calls, so the factories can be
 * called in any order and any number of times. Every parameter is a string, so callers format
 * numbers before passing them and each text only adds its fixed unit.
 */
using System;

namespace Talrovel.Common.Exceptions
{
  public partial class DitaText
  {
    /// <summary>
    /// Takes both pressures as ready-formatted strings and appends " bar" after each. For example,
    /// ("2,5", "3,0") gives "Der maximale Fülldruck 2,5 bar des MAG muss größer als der minimale
    /// Fülldruck 3,0 bar sein." The comparison itself is left to the caller.
    /// </summary>
    public static DitaText HZ_MAG_paMaxkleinerpaMin(string maximalerFülldruckInBar, string minimalerFülldruckInBar)
    {
      return new DitaText(
        message: $"Der maximale Fülldruck {maximalerFülldruckInBar} bar des MAG muss größer als der minimale Fülldruck {minimalerFülldruckInBar} bar sein.",
        description: string.Format(DescriptionFormat, $@"Bitte überprüfen Sie Folgendes:<ul>
  <li>Auswahl eines MAG-Produkts mit größerem Nennvolumen</li>
  <li>Kontrolle, ob der Wasserinhalt des Systems korrekt editiert wurde</li>
</ul>"),
        exceptionIdentifier: nameof(HZ_MAG_paMaxkleinerpaMin));
    }

    /// <summary>
    /// Only the message uses the two pressures. The description is a fixed hint that does not
    /// repeat them.
    /// </summary>
    public static DitaText HZ_MAG_Reflex_Empfehlung(string maximalerFülldruckInBar, string vordruckInBar)
    {
      return new DitaText(
        message: $"Der maximale Fülldruck {maximalerFülldruckInBar} bar des MAG sollte 0,3 bar größer sein als der Vordruck von {vordruckInBar} bar, um eine sicherere Wasservorlage zu gewährleisten. [Reflex]",
        description: string.Format(DescriptionFormat, $"Bitte überprüfen Sie, ob es ein MAG-Produkt mit größerem Nennvolumen gibt."),
        exceptionIdentifier: nameof(HZ_MAG_Reflex_Empfehlung));
    }

    /// <summary>
    /// Both temperatures are inserted without a unit, so the caller's strings must carry one if it
    /// should appear. The description's verbatim text starts and ends with a line break plus
    /// indentation, and these characters stay part of it.
    /// </summary>
    public static DitaText PrimaerRLtemperaturKleinerErrechneterRLtemperatur(string festgelegteRücklaufTemperatur, string errechneteSekundärRücklaufTemperatur)
    {
      return new DitaText(
        message: $"Die eingestellte Primär-Rücklauftemperatur von {festgelegteRücklaufTemperatur} darf nicht kleiner sein als die errechnete Sekundär-Rücklauftemperatur von {errechneteSekundärRücklaufTemperatur}.",
        description: string.Format(DescriptionFormat, $@"
    Bitte passen Sie die Primär-Rücklauftemperatur entsprechend an.
  "),
        exceptionIdentifier: nameof(PrimaerRLtemperaturKleinerErrechneterRLtemperatur));
    }

    /// <summary>
    /// The message and the description are the same sentence, each interpolated on its own, so the
    /// limit appears in both. For "10" the text reads "…da es mehr als 10 Fehler gab."
    /// </summary>
    public static DitaText AbbruchBauteilMerkmaleLaden(string maximale_erlaubte_Fehleranzahl)
    {
      return new DitaText(
        message: $"Abbruch Bauteil-Merkmale laden, da es mehr als {maximale_erlaubte_Fehleranzahl} Fehler gab.",
        description: string.Format(DescriptionFormat, $"Abbruch Bauteil-Merkmale laden, da es mehr als {maximale_erlaubte_Fehleranzahl} Fehler gab."),
        exceptionIdentifier: nameof(AbbruchBauteilMerkmaleLaden));
    }

    /// <summary>
    /// Same pattern as the previous factory, for a different loading step. Here the count parameter
    /// is also the value shown after "mehr als".
    /// </summary>
    public static DitaText AbbruchDesLadensVonTeilstreckenmerkmalen(string FehlerAnzahl)
    {
      return new DitaText(
        message: $"Abbruch des Ladens von Teilstrecken-Merkmalen, da es mehr als {FehlerAnzahl} Fehler gab.",
        description: string.Format(DescriptionFormat, $"Abbruch des Ladens von Teilstrecken-Merkmalen, da es mehr als {FehlerAnzahl} Fehler gab."),
        exceptionIdentifier: nameof(AbbruchDesLadensVonTeilstreckenmerkmalen));
    }

    /// <summary>
    /// Takes no arguments, so every call yields the same texts. The message is a plain verbatim
    /// literal, and the description is the identical sentence.
    /// </summary>
    public static DitaText BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers()
    {
      return new DitaText(
        message: @"Bei mindestens einer Dämmschale für die Dämmreihe fehlt die Angabe des Innendurchmessers.",
        description: string.Format(DescriptionFormat, $"Bei mindestens einer Dämmschale für die Dämmreihe fehlt die Angabe des Innendurchmessers."),
        exceptionIdentifier: nameof(BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers));
    }

    /// <summary>
    /// The component text is wrapped in single quotes in both the message and the description. An
    /// empty string gives "Das Bauteil '' ist bereits…", and a null argument interpolates as empty
    /// in the same way.
    /// </summary>
    public static DitaText DasBauteilIstBereitsImNetzwerkEnthalten(string Bauteil)
    {
      return new DitaText(
        message: $"Das Bauteil '{Bauteil}' ist bereits im Netzwerk enthalten.",
        description: string.Format(DescriptionFormat, $"Das Bauteil '{Bauteil}' ist bereits im Netzwerk enthalten."),
        exceptionIdentifier: nameof(DasBauteilIstBereitsImNetzwerkEnthalten));
    }

    /// <summary>
    /// No space follows the colon, so the details are appended directly. For example, "
    /// Zeitüberschreitung" must bring its own leading space to read "…aufgetreten:
    /// Zeitüberschreitung".
    /// </summary>
    public static DitaText ErgebnisKonnteNichtGespeichertWerden(String details)
    {
      return new DitaText(
        message: $"Beim Speichern der Auslegungsergebnisse ist ein Fehler aufgetreten:{details}",
        description: string.Format(DescriptionFormat, $"Beim Speichern der Auslegungsergebnisse ist ein Fehler aufgetreten:{details}"),
        exceptionIdentifier: nameof(ErgebnisKonnteNichtGespeichertWerden));
    }

    /// <summary>
    /// Embeds a caller-supplied error text after the quoted component name, so the result nests one
    /// message inside another, for example "Fehler für Bauteil 'P1': Nennweite fehlt".
    /// </summary>
    public static DitaText FehlerFuerBauteil(string Bauteil, string Fehlermeldung)
    {
      return new DitaText(
        message: $"Fehler für Bauteil '{Bauteil}': {Fehlermeldung}",
        description: string.Format(DescriptionFormat, $"Fehler für Bauteil '{Bauteil}': {Fehlermeldung}"),
        exceptionIdentifier: nameof(FehlerFuerBauteil));
    }

    /// <summary>
    /// Reports two sub-sections of one component sharing an ID and names the affected medium of the
    /// installed parts as the likely cause. Both arguments are quoted in the text.
    /// </summary>
    public static DitaText Internal_BauteilHatZweiTeilstreckenMitIdentischerId(string Bauteil, string Id)
    {
      return new DitaText(
        message: $"Interner Fehler: Bauteil '{Bauteil}' hat 2 Teilstrecken mit identischer ID '{Id}'. Vermutlich muss das Medium der beteiligten Einbauteile angepasst werden.",
        description: string.Format(DescriptionFormat, $"Interner Fehler: Bauteil '{Bauteil}' hat 2 Teilstrecken mit identischer ID '{Id}'. Vermutlich muss das Medium der beteiligten Einbauteile angepasst werden."),
        exceptionIdentifier: nameof(Internal_BauteilHatZweiTeilstreckenMitIdentischerId));
    }

    /// <summary>
    /// The component and the sub-section are passed as display strings and quoted. This factory
    /// does not check the membership it describes.
    /// </summary>
    public static DitaText Internal_BauteilNichtInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
    {
      return new DitaText(
        message: $"Interner Fehler: Bauteil '{Bauteil}' ist nicht in der Teilstrecke '{Teilstrecke}' enthalten.",
        description: string.Format(DescriptionFormat, $"Interner Fehler: Bauteil '{Bauteil}' ist nicht in der Teilstrecke '{Teilstrecke}' enthalten."),
        exceptionIdentifier: nameof(Internal_BauteilNichtInTeilstreckeEnthalten));
    }

    /// <summary>
    /// Differs from the previous factory only in the word "korrekt" and in its own identifier, so
    /// callers can tell the two cases apart by exceptionIdentifier.
    /// </summary>
    public static DitaText Internal_BauteilNichtKorrektInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
    {
      return new DitaText(
        message: $"Interner Fehler: Bauteil '{Bauteil}' ist nicht korrekt in der Teilstrecke '{Teilstrecke}' enthalten.",
        description: string.Format(DescriptionFormat, $"Interner Fehler: Bauteil '{Bauteil}' ist nicht korrekt in der Teilstrecke '{Teilstrecke}' enthalten."),
        exceptionIdentifier: nameof(Internal_BauteilNichtKorrektInTeilstreckeEnthalten));
    }

    /// <summary>
    /// Takes the shared ID and both sub-section names. For ("7", "A", "B") the text reads
    /// "…doppelte Teilstrecken-ID '7': Teilstrecke 'A' hat die gleiche ID wie Teilstrecke 'B'."
    /// </summary>
    public static DitaText Internal_DoppelteTeilstreckenId(string Id, string Teilstrecke1, string Teilstrecke2)
    {
      return new DitaText(
        message: $"Interner Fehler: doppelte Teilstrecken-ID '{Id}': Teilstrecke '{Teilstrecke1}' hat die gleiche ID wie Teilstrecke '{Teilstrecke2}'.",
        description: string.Format(DescriptionFormat, $"Interner Fehler: doppelte Teilstrecken-ID '{Id}': Teilstrecke '{Teilstrecke1}' hat die gleiche ID wie Teilstrecke '{Teilstrecke2}'."),
        exceptionIdentifier: nameof(Internal_DoppelteTeilstreckenId));
    }

    /// <summary>
    /// The $ prefix has no placeholders, so the text is constant and every call yields identical
    /// content.
    /// </summary>
    public static DitaText Internal_MediumDerTeilstreckeNichtErkannt()
    {
      return new DitaText(
        message: $"Interner Fehler: Medium der Teilstrecke nicht erkannt.",
        description: string.Format(DescriptionFormat, $"Interner Fehler: Medium der Teilstrecke nicht erkannt."),
        exceptionIdentifier: nameof(Internal_MediumDerTeilstreckeNichtErkannt));
    }

    /// <summary>
    /// One of the few English texts here. The message and the description are the same fixed
    /// sentence.
    /// </summary>
    public static DitaText Internal_UnbalancedDisposeOfDatabaseContainer()
    {
      return new DitaText(
        message: $"Unbalanced Dispose of Database Container.",
        description: string.Format(DescriptionFormat, $"Unbalanced Dispose of Database Container."),
        exceptionIdentifier: nameof(Internal_UnbalancedDisposeOfDatabaseContainer));
    }

    /// <summary>
    /// The unrecognised value is quoted so that an empty value is still visible as ''.
    /// </summary>
    public static DitaText Internal_UnknownEnumValue(string Value)
    {
      return new DitaText(
        message: $"Unknown enum value in converter, value is '{Value}'.",
        description: string.Format(DescriptionFormat, $"Unknown enum value in converter, value is '{Value}'."),
        exceptionIdentifier: nameof(Internal_UnknownEnumValue));
    }

    /// <summary>
    /// The record and the property name are both quoted. The text says no value was given for that
    /// property of that record.
    /// </summary>
    public static DitaText MissingDataMessage(string datensatz, string propertyName)
    {
      return new DitaText(
        message: $"Für den Datensatz '{datensatz}' ist kein Wert für die Eigenschaft '{propertyName}' angegeben.",
        description: string.Format(DescriptionFormat, $"Für den Datensatz '{datensatz}' ist kein Wert für die Eigenschaft '{propertyName}' angegeben."),
        exceptionIdentifier: nameof(MissingDataMessage));
    }

    /// <summary>
    /// Takes no arguments, so the text never names which sub-section's copy changed the layout.
    /// </summary>
    public static DitaText TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde()
    {
      return new DitaText(
        message: $"Die Teilstreckenmerkmale der Teilstrecke können nicht übertragen werden, da der Kopiervorgang den Teilstreckenaufbau verändert hat.",
        description: string.Format(DescriptionFormat, $"Die Teilstreckenmerkmale der Teilstrecke können nicht übertragen werden, da der Kopiervorgang den Teilstreckenaufbau verändert hat."),
        exceptionIdentifier: nameof(TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde));
    }

    /// <summary>
    /// Constant text with the same sentence in the message and in the description.
    /// </summary>
    public static DitaText UnzulaessigerWechselDesMediums()
    {
      return new DitaText(
        message: @"Unzulässiger Wechsel des Mediums innerhalb der Teilstrecke.",
        description: string.Format(DescriptionFormat, $"Unzulässiger Wechsel des Mediums innerhalb der Teilstrecke."),
        exceptionIdentifier: nameof(UnzulaessigerWechselDesMediums));
    }

    /// <summary>
    /// Combines four caller strings into one line. For example, ("Ungültiges Feld", "12", "X;Y",
    /// "a.vdi") gives "Fehler: Ungültiges Feld in Zeile[12]: X;Y der Datei a.vdi." The line content
    /// is not quoted, so its own punctuation runs straight into the sentence.
    /// </summary>
    public static DitaText VdiImportFehler(string FehlerText, string ZeilenNummer, string ZeilenInhalt, string Dateiname)
    {
      return new DitaText(
        message: $"Fehler: {FehlerText} in Zeile[{ZeilenNummer}]: {ZeilenInhalt} der Datei {Dateiname}.",
        description: string.Format(DescriptionFormat, $"Fehler: {FehlerText} in Zeile[{ZeilenNummer}]: {ZeilenInhalt} der Datei {Dateiname}."),
        exceptionIdentifier: nameof(VdiImportFehler));
    }

    /// <summary>
    /// The file name is quoted and inserted as given. This factory does not check for the file's
    /// existence.
    /// </summary>
    public static DitaText ZuLadendeDateiExistiertNicht(string Dateiname)
    {
      return new DitaText(
        message: $"Die zu ladende Datei '{Dateiname}' exisitiert nicht.",
        description: string.Format(DescriptionFormat, $"Die zu ladende Datei '{Dateiname}' exisitiert nicht."),
        exceptionIdentifier: nameof(ZuLadendeDateiExistiertNicht));
    }

    /// <summary>
    /// Constant text, and the message is a plain verbatim literal.
    /// </summary>
    public static DitaText ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt()
    {
      return new DitaText(
        message: @"Zum Transformieren der Koordinaten wird ein CAD-Dokument benötigt.",
        description: string.Format(DescriptionFormat, $"Zum Transformieren der Koordinaten wird ein CAD-Dokument benötigt."),
        exceptionIdentifier: nameof(ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt));
    }

    /// <summary>
    /// The third argument appears only in the message, and the description is a fixed checklist.
    /// Units are appended, so ("15", "72", "20") gives "Die maximale Ausstoßzeit von 15s nach 72h
    /// Stagnation wurde überschritten (Ausstoßzeit: 20s)."
    /// </summary>
    public static DitaText AusstosszeitUeberschreitetGrenzwert(string maximale_Ausstosszeit, string maximale_Stagnationszeit, string Austosszeit)
    {
      return new DitaText(
        message: $"Die maximale Ausstoßzeit von {maximale_Ausstosszeit}s nach {maximale_Stagnationszeit}h Stagnation wurde überschritten (Ausstoßzeit: {Austosszeit}s). [DIN 1988-200 | Abs. 3.6]",
        description: string.Format(DescriptionFormat, $@"Bitte prüfen Sie:
    <ul>
  <li>die Umgebungstemperaturen</li>
  <li>das stagnierende Volumen der Teilstrecken in Dimension und Länge</li>
  <li>die Leitungsführung mit Zwangsdurchströmung (Zirkulation PWH bzw. Spültechnik PWC)</li>
  <li>die technischen Daten des Verbrauchers</li>
</ul>"),
        exceptionIdentifier: nameof(AusstosszeitUeberschreitetGrenzwert));
    }

    /// <summary>
    /// Paired with the failure text above but without the measured time. The nameof suffix gives it
    /// a separate identifier, and the description drops the bracketed tag that the message carries.
    /// </summary>
    public static DitaText AusstosszeitUeberschreitetGrenzwert_Success(string maximale_Ausstosszeit, string maximale_Stagnationszeit)
    {
      return new DitaText(
        message: $"Die maximale Ausstoßzeit von {maximale_Ausstosszeit}s nach {maximale_Stagnationszeit}h Stagnation wird für alle relevanten PWC- und PWH-Fließwege eingehalten. [DIN EN 806-2 | Abs. 3.6]",
        description: string.Format(DescriptionFormat, $"Die maximale Ausstoßzeit von {maximale_Ausstosszeit}s nach {maximale_Stagnationszeit}h Stagnation wird für alle relevanten PWC- und PWH-Fließwege eingehalten."),
        exceptionIdentifier: nameof(AusstosszeitUeberschreitetGrenzwert_Success));
    }

    /// <summary>
    /// Only the component name is inserted, quoted at the start of the sentence.
    /// </summary>
    public static DitaText AVentilInMehrAlsEinemSpuelFliessweg(string Bauteil)
    {
      return new DitaText(
        message: $"'{Bauteil}' ist in mehr als einem Spülfließweg enthalten.",
        description: string.Format(DescriptionFormat, $"'{Bauteil}' ist in mehr als einem Spülfließweg enthalten."),
        exceptionIdentifier: nameof(AVentilInMehrAlsEinemSpuelFliessweg));
    }

    /// <summary>
    /// The four connection factories share one pattern: the message names an unconnected port of
    /// the ring, and the description asks for that port of the flow divider or ring tee to be
    /// connected. Only the port word differs between them.
    /// </summary>
    public static DitaText BitteSchliessenSieDenAbgangDesStroemungsteilersAn()
    {
      return new DitaText(
        message: $"Der Abgang des Ringes ist nicht mit dem Rohrnetz verbunden.",
        description: string.Format(DescriptionFormat, $"Bitte verbinden Sie den Abgang des Strömungsteilers bzw. Ring-T-Stücks mit dem Rohrnetz."),
        exceptionIdentifier: nameof(BitteSchliessenSieDenAbgangDesStroemungsteilersAn));
    }

    /// <summary>
    /// Same pattern with the port word "Ausgang".
    /// </summary>
    public static DitaText BitteSchliessenSieDenAusgangDesStroemungsteilersAn()
    {
      return new DitaText(
        message: $"Der Ausgang des Ringes ist nicht mit dem Rohrnetz verbunden.",
        description: string.Format(DescriptionFormat, $"Bitte verbinden Sie den Ausgang des Strömungsteilers bzw. Ring-T-Stücks mit dem Rohrnetz."),
        exceptionIdentifier: nameof(BitteSchliessenSieDenAusgangDesStroemungsteilersAn));
    }

    /// <summary>
    /// Same pattern with the port word "Eingang".
    /// </summary>
    public static DitaText BitteSchliessenSieDenEingangDesStroemungsteilersAn()
    {
      return new DitaText(
        message: $"Der Eingang des Ringes ist nicht mit dem Rohrnetz verbunden.",
        description: string.Format(DescriptionFormat, $"Bitte verbinden Sie den Eingang des Strömungsteilers bzw. Ring-T-Stücks mit dem Rohrnetz."),
        exceptionIdentifier: nameof(BitteSchliessenSieDenEingangDesStroemungsteilersAn));
    }

    /// <summary>
    /// Same pattern with the port word "Zugang".
    /// </summary>
    public static DitaText BitteSchliessenSieDenZugangDesStroemungsteilersAn()
    {
      return new DitaText(
        message: $"Der Zugang des Ringes ist nicht mit dem Rohrnetz verbunden.",
        description: string.Format(DescriptionFormat, $"Bitte verbinden Sie den Zugang des Strömungsteilers bzw. Ring-T-Stücks mit dem Rohrnetz."),
        exceptionIdentifier: nameof(BitteSchliessenSieDenZugangDesStroemungsteilersAn));
    }

    /// <summary>
    /// Constant text without values, so it does not say which sub-section or which velocity is
    /// affected.
    /// </summary>
    public static DitaText DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden()
    {
      return new DitaText(
        message: $"Die Fließgeschwindigkeiten in der Ringleitung können nicht eingehalten werden.",
        description: string.Format(DescriptionFormat, $"Die Fließgeschwindigkeiten in der Ringleitung können nicht eingehalten werden."),
        exceptionIdentifier: nameof(DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden));
    }

    /// <summary>
    /// Constant text with the same sentence in the message and in the description.
    /// </summary>
    public static DitaText DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft()
    {
      return new DitaText(
        message: $"Die für die Ringleitungsauslegung berechneten Volumenströme sind fehlerhaft.",
        description: string.Format(DescriptionFormat, $"Die für die Ringleitungsauslegung berechneten Volumenströme sind fehlerhaft."),
        exceptionIdentifier: nameof(DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft));
    }

    /// <summary>
    /// The $@ prefix has no placeholders or line breaks here, so the message is a plain constant
    /// string.
    /// </summary>
    public static DitaText DruckRegulierungInRing()
    {
      return new DitaText(
        message: $@"In einer Ringleitung sind Druckminderer unzulässig.",
        description: string.Format(DescriptionFormat, $"In einer Ringleitung sind Druckminderer unzulässig."),
        exceptionIdentifier: nameof(DruckRegulierungInRing));
    }

    /// <summary>
    /// Constant text with the same sentence in the message and in the description.
    /// </summary>
    public static DitaText EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren()
    {
      return new DitaText(
        message: $"Ein vom Ring versorgter Verbraucher darf keiner Nutzungseinheit angehören.",
        description: string.Format(DescriptionFormat, $"Ein vom Ring versorgter Verbraucher darf keiner Nutzungseinheit angehören."),
        exceptionIdentifier: nameof(EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren));
    }

    /// <summary>
    /// The message states the problem and the description asks the user to remove the item. Unlike
    /// many factories here, the two texts differ.
    /// </summary>
    public static DitaText EsDuerfenKeineApparateInEinemRingVerwendetWerden()
    {
      return new DitaText(
        message: $"Der Apparat in der Ringleitung wird nicht unterstützt. [TELVIRO]",
        description: string.Format(DescriptionFormat, $"Bitte entfernen Sie den Apparat aus der Ringleitung."),
        exceptionIdentifier: nameof(EsDuerfenKeineApparateInEinemRingVerwendetWerden));
    }

    /// <summary>
    /// Takes no arguments, and the description is a fixed checking hint.
    /// </summary>
    public static DitaText EsWurdeKeinRingZwischenAbgangUndZugangErkannt()
    {
      return new DitaText(
        message: $"Es wurde keine Verbindung zwischen Abgang und Zugang des Ringes erkannt. [TELVIRO]",
        description: string.Format(DescriptionFormat, $"Bitte prüfen Sie die Ringleitung auf unverbundene Leitungen oder Fehlstellen."),
        exceptionIdentifier: nameof(EsWurdeKeinRingZwischenAbgangUndZugangErkannt));
    }

    /// <summary>
    /// The count appears only in the message, for example "Es wurden 3 Ringe zwischen Abgang und
    /// Zugang erkannt." The description is fixed and states that the ring must not connect to the
    /// supplying network.
    /// </summary>
    public static DitaText EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt(string anzahlRinge)
    {
      return new DitaText(
        message: $"Es wurden {anzahlRinge} Ringe zwischen Abgang und Zugang erkannt. [TELVIRO]",
        description: string.Format(DescriptionFormat, $"Bitte prüfen Sie die Leitungsführung des Ringes und kontrollieren Sie den Ring auf unzulässige Verbindungen. Der Ring darf keine Verbindung zum versorgenden Netz haben."),
        exceptionIdentifier: nameof(EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt));
    }

    /// <summary>
    /// The message reports where the filter was placed, and the description gives the recommended
    /// position and the reasons for it.
    /// </summary>
    public static DitaText FilterHinterDruckregulierungseinheitNichtEmpfohlen()
    {
      return new DitaText(
        message: $"Filter wurde nach dem Druckstufenwechsel eingeplant. [TELVIRO]",
        description: string.Format(DescriptionFormat, $"Der Filter sollte vor der DEA bzw. dem Druckminderer eingeplant werden um Verschleiß der Armaturen vorzubeugen und die Druckverluste zu reduzieren."),
        exceptionIdentifier: nameof(FilterHinterDruckregulierungseinheitNichtEmpfohlen));
    }

    /// <summary>
    /// Constant text with the same sentence in the message and in the description.
    /// </summary>
    public static DitaText ImRingDuerfenNurVavVerwendetWerden()
    {
      return new DitaText(
        message: $"Im Ring dürfen nur VAV verwendet werden. [TELVIRO]",
        description: string.Format(DescriptionFormat, $"Im Ring dürfen nur VAV verwendet werden."),
        exceptionIdentifier: nameof(ImRingDuerfenNurVavVerwendetWerden));
    }

    /// <summary>
    /// Constant internal text. It takes no arguments, so the affected circulation is not named.
    /// </summary>
    public static DitaText Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden()
    {
      return new DitaText(
        message: $"Interner Fehler: die Fließrichtung der Zirkulation darf bei der Berechnung der Volumenstromverteilung nicht verändert werden.",
        description: string.Format(DescriptionFormat, $"Interner Fehler: die Fließrichtung der Zirkulation darf bei der Berechnung der Volumenstromverteilung nicht verändert werden."),
        exceptionIdentifier: nameof(Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden));
    }

    /// <summary>
    /// The pressure loss is inserted without a unit, so the caller's string decides how it reads.
    /// </summary>
    public static DitaText Internal_EsKonnteKeineNullstelleGefundenWerden(string Druckverlust)
    {
      return new DitaText(
        message: $"Es konnte keine Nullstelle gefunden werden. Stattdessen wurde mit einem Druckverlust von {Druckverlust} gerechnet.",
        description: string.Format(DescriptionFormat, $"Es konnte keine Nullstelle gefunden werden. Stattdessen wurde mit einem Druckverlust von {Druckverlust} gerechnet."),
        exceptionIdentifier: nameof(Internal_EsKonnteKeineNullstelleGefundenWerden));
    }

    /// <summary>
    /// Starts with the caller's message and then appends " Durchgangsteilstrecke: …". The first
    /// argument should therefore end with its own punctuation, for example "Keine Konvergenz." and
    /// "T4" give "Keine Konvergenz. Durchgangsteilstrecke: T4."
    /// </summary>
    public static DitaText Internal_HardyCross(string Fehlermeldung, string Durchgangsteilstrecke)
    {
      return new DitaText(
        message: $"{Fehlermeldung} Durchgangsteilstrecke: {Durchgangsteilstrecke}.",
        description: string.Format(DescriptionFormat, $"{Fehlermeldung} Durchgangsteilstrecke: {Durchgangsteilstrecke}."),
        exceptionIdentifier: nameof(Internal_HardyCross));
    }

    /// <summary>
    /// Constant text, and the $@ prefix has no effect here.
    /// </summary>
    public static DitaText KeinRingAbgangGefunden()
    {
      return new DitaText(
        message: $@"Ungültiger Ring: kein Abgang vom Ring gefunden.",
        description: string.Format(DescriptionFormat, $"Ungültiger Ring: kein Abgang vom Ring gefunden."),
        exceptionIdentifier: nameof(KeinRingAbgangGefunden));
    }

    /// <summary>
    /// Inserts all five values into the message and appends the units m/s, l/s and the prefix DN.
    /// The description is a fixed checklist. For example, ("2", "PWC", "2,4", "20", "0,8") reads
    /// "…von 2 m/s wird in PWC-Ringleitungsteilstrecke überschritten (2,4 m/s bei DN 20 und 0,8
    /// l/s)."
    /// </summary>
    public static DitaText MaximaleFliessgeschwindigkeitUeberschritten(string maximale_Fliessgeschwindigkeit, string Medium, string Fliessgeschwindigkeit, string Nennweite, string Volumenstrom)
    {
      return new DitaText(
        message: $"Max. Fließgeschwindigkeit von {maximale_Fliessgeschwindigkeit} m/s wird in {Medium}-Ringleitungsteilstrecke überschritten ({Fliessgeschwindigkeit} m/s bei DN {Nennweite} und {Volumenstrom} l/s).",
        description: string.Format(DescriptionFormat, $@"Bitte prüfen Sie:
    <ul>
  <li>die verwendeten Rohrmaterialien</li>
  <li>die Festsetzung von Nennweiten</li>
  <li>die Volumenströme</li>
  <li>die Leitungsführung</li>
</ul>"),
        exceptionIdentifier: nameof(MaximaleFliessgeschwindigkeitUeberschritten));
    }

    /// <summary>
    /// The limit is inserted in front of "-Liter Regel" and the measured content in brackets. The
    /// description ends with an explicit carriage return, line feed and two spaces, and these stay
    /// part of the text.
    /// </summary>
    public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten(string maximaler_Wasserinhalt, string tatsaechlicher_WasserInhalt)
    {
      return new DitaText(
        message: $"Die {maximaler_Wasserinhalt}-Liter Regel wird in der PWC-Einzelanschlussleitung überschritten ({tatsaechlicher_WasserInhalt} Liter). [DIN 1988-200 | Abs. 8.1]",
        description: string.Format(DescriptionFormat, $"Bitte kontrollieren Sie die Leitungslänge und die Nennweite oder planen Sie eine Zwangsdurchströmung durch Zirklulation (PWH) oder Spültechnik (PWC) ein.\r\n  "),
        exceptionIdentifier: nameof(MaximalZulaessigerPwcWasserinhaltUeberschritten));
    }

    /// <summary>
    /// Success counterpart that takes only the limit. Its message carries a bracketed reference
    /// tag, while the description repeats the sentence without it.
    /// </summary>
    public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten_Success(string maximaler_Wasserinhalt)
    {
      return new DitaText(
        message: $"Die {maximaler_Wasserinhalt}-Liter Regel wird für alle PWC-Einzelanschlussleitungen eingehalten. [DIN 1988-200 | Abs. 8.1]",
        description: string.Format(DescriptionFormat, $"Die {maximaler_Wasserinhalt}-Liter Regel wird für alle PWC-Einzelanschlussleitungen eingehalten."),
        exceptionIdentifier: nameof(MaximalZulaessigerPwcWasserinhaltUeberschritten_Success));
    }

    /// <summary>
    /// Both pressure values get the unit hPa appended. For example, ("5000", "PWC", "WC 1", "300")
    /// says the limit of 5000 hPa is exceeded by 300 hPa at that connection. The description lists
    /// six points to check.
    /// </summary>
    public static DitaText MaximalZulaessigerRuhedruckUeberschritten(string maximaler_Druck, string Medium, string Bauteil, string Druckueberschuss)
    {
      return new DitaText(
        message: $"Der maximal zulässige Ruhedruck von {maximaler_Druck} hPa wird im {Medium}-Anschluss vom {Bauteil} um {Druckueberschuss} hPa überschritten. [DIN EN 806-2 | Abs. 16.1]",
        description: string.Format(DescriptionFormat, $@"Bitte überprüfen Sie:
    <ul>
  <li>den Mindestversorgungsdruck der Druckstufe</li>
  <li>den maximalen Ruhedruck der Verbraucher in den Auslegungsoptionen</li>
  <li>die geodätische Höhe des Verbrauchers</li>
  <li>die Leitungsführung bzw. den Netzaufbau</li>
  <li>den Mindestversorgungsdruck des Verbrauchers</li>
  <li>die Notwendigkeit eines Druckminderers</li>
</ul>"),
        exceptionIdentifier: nameof(MaximalZulaessigerRuhedruckUeberschritten));
    }

    /// <summary>
    /// Takes no arguments, so the limit value does not appear in the success text.
    /// </summary>
    public static DitaText MaximalZulaessigerRuhedruckUeberschritten_Success()
    {
      return new DitaText(
        message: $"Der maximale zulässige Ruhedruck wird an allen Entnahmearmaturen eingehalten. [DIN EN 806-2 | Abs. 16.1]",
        description: string.Format(DescriptionFormat, $"Der maximale zulässige Ruhedruck wird an allen Entnahmearmaturen eingehalten."),
        exceptionIdentifier: nameof(MaximalZulaessigerRuhedruckUeberschritten_Success));
    }

    /// <summary>
    /// Constant text. The message carries a bracketed tag that the description leaves out.
    /// </summary>
    public static DitaText MehrAlsEineDruckstufeInSpuelAnlage()
    {
      return new DitaText(
        message: $@"Alle Fließwege, die im selben B-Ventil münden, müssen zur gleichen Druckstufe gehören. [TELVIRO]",
        description: string.Format(DescriptionFormat, $"Alle Fließwege, die im selben B-Ventil münden, müssen zur gleichen Druckstufe gehören."),
        exceptionIdentifier: nameof(MehrAlsEineDruckstufeInSpuelAnlage));
    }

    /// <summary>
    /// The first argument is the larger size and the second belongs to the preceding sub-section.
    /// For ("25", "20") the text reads "…DN 25 ist größer als DN 20 der vorhergehenden
    /// Teilstrecke."
    /// </summary>
    public static DitaText NennweitenVergroesserungImRing(string Nennweite1, string Nennweite2)
    {
      return new DitaText(
        message: $"Nennweiten-Vergrößerung im Ring: DN {Nennweite1} ist größer als DN {Nennweite2} der vorhergehenden Teilstrecke.",
        description: string.Format(DescriptionFormat, $"Nennweiten-Vergrößerung im Ring: DN {Nennweite1} ist größer als DN {Nennweite2} der vorhergehenden Teilstrecke."),
        exceptionIdentifier: nameof(NennweitenVergroesserungImRing));
    }

    /// <summary>
    /// The threshold of 3 litres is fixed in the text, and only the measured volume is inserted.
    /// The description explains that every non-circulating sub-section of the flow path or ring
    /// counts towards the volume.
    /// </summary>
    public static DitaText PwhLeitungVerstoesstGegen3LiterRegel(string Volumen)
    {
      return new DitaText(
        message: $@"Die 3-Liter Regel wird im Fließweg überschritten. Nicht zirkulierendes Volumen: {Volumen} Liter [DIN 1988-200 | Abs. 9.1]",
        description: string.Format(DescriptionFormat, $@"Für die Ermittlung des Volumens werden alle nicht zirkulierenden Teilstrecken im Fließweg bzw. Ring berücksichtigt. Bitte prüfen Sie:
    <ul>
  <li>die Anbindung einer Zirkulation</li>
  <li>die Leitungsführung</li>
  <li>das Dimensionen der Teilstrecken</li>
</ul>"),
        exceptionIdentifier: nameof(PwhLeitungVerstoesstGegen3LiterRegel));
    }

    /// <summary>
    /// Constant success text. The description states the passing condition as a volume below 3
    /// litres instead of repeating the message.
    /// </summary>
    public static DitaText PwhLeitungVerstoesstGegen3LiterRegel_Success()
    {
      return new DitaText(
        message: $"Die 3-Liter Regel wird für alle PWH-Fließwege eingehalten. [DIN 1988-200 | Abs. 9.1]",
        description: string.Format(DescriptionFormat, $"Das nicht-zirkulierende Volumen der PWH-Fließwege ist kleiner als 3 Liter."),
        exceptionIdentifier: nameof(PwhLeitungVerstoesstGegen3LiterRegel_Success));
    }

    /// <summary>
    /// Constant text with the same sentence in the message and in the description.
    /// </summary>
    public static DitaText RingleitungOhneZugehoerigeDruckstufe()
    {
      return new DitaText(
        message: $@"Ringleitung ohne zugehörige Druckstufe.",
        description: string.Format(DescriptionFormat, $"Ringleitung ohne zugehörige Druckstufe."),
        exceptionIdentifier: nameof(RingleitungOhneZugehoerigeDruckstufe));
    }

    /// <summary>
    /// The message reports the missing shut-off and the description gives the placement advice. The
    /// two texts differ, as in the other tagged warnings.
    /// </summary>
    public static DitaText RingMussZweiVavsEnthalten()
    {
      return new DitaText(
        message: $"Ring ohne Revisionsabsperrung. [TELVIRO]",
        description: string.Format(DescriptionFormat, $"Telviro empfiehlt bei Ringleitungen ein VAV, für Revisionszwecke, in die Teilstrecken nach dem Strömungsteiler einzuplanen."),
        exceptionIdentifier: nameof(RingMussZweiVavsEnthalten));
    }

    /// <summary>
    /// The description adds an HTML list of the two calculations that are skipped.
    /// </summary>
    public static DitaText RingTstueckZapfprofilMessage()
    {
      return new DitaText(
        message: $@"Für Fließwege mit Ringleitungs-T-Stück werden Zapfprofil- und Ausstoßzeitenermittlung nicht unterstützt.",
        description: string.Format(DescriptionFormat, $@"Für Fließwege mit Ringleitungs-T-Stück werden Zapfprofil- und Ausstoßzeitenermittlung nicht unterstützt.
<ul>
  <li>Es erfolgt keine Berechnung der Ausstoßzeit nach Stagnation.</li>
  <li>Es erfolgt keine Berechnung der VDI6003 Komfortklasse.</li>
</ul>"),
        exceptionIdentifier: nameof(RingTstueckZapfprofilMessage));
    }

    /// <summary>
    /// Constant text that states the rule of exactly one valve per path. The message carries a
    /// bracketed tag that the description omits.
    /// </summary>
    public static DitaText SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
    {
      return new DitaText(
        message: $@"Jeder Spülfließweg mit Kaltwasser-Zirkulation muss genau ein Kaltwasser-Regulierventil enthalten. [TELVIRO]",
        description: string.Format(DescriptionFormat, $"Jeder Spülfließweg mit Kaltwasser-Zirkulation muss genau ein Kaltwasser-Regulierventil enthalten."),
        exceptionIdentifier: nameof(SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten));
    }

    /// <summary>
    /// Same rule pattern as the neighbouring factories, for the A valve.
    /// </summary>
    public static DitaText SpuelfliesswegMussGenauEinAVentilEnthalten()
    {
      return new DitaText(
        message: $"Jeder Spülfließweg muss genau ein A Spülventil enthalten. [TELVIRO]",
        description: string.Format(DescriptionFormat, $"Jeder Spülfließweg muss genau ein A Spülventil enthalten."),
        exceptionIdentifier: nameof(SpuelfliesswegMussGenauEinAVentilEnthalten));
    }

    /// <summary>
    /// Same rule pattern, for the B valve.
    /// </summary>
    public static DitaText SpuelfliesswegMussGenauEinBVentilEnthalten()
    {
      return new DitaText(
        message: $"Jeder Spülfließweg muss genau ein B Spülventil enthalten. [TELVIRO]",
        description: string.Format(DescriptionFormat, $"Jeder Spülfließweg muss genau ein B Spülventil enthalten."),
        exceptionIdentifier: nameof(SpuelfliesswegMussGenauEinBVentilEnthalten));
    }

    /// <summary>
    /// Constant text without a tag, with the same sentence in the message and in the description.
    /// </summary>
    public static DitaText SpuelfliesswegNichtMitPwcVerbunden()
    {
      return new DitaText(
        message: $"Der Spülfließweg-Anfang ist nicht mit einer PWC-Teilstrecke verbunden.",
        description: string.Format(DescriptionFormat, $"Der Spülfließweg-Anfang ist nicht mit einer PWC-Teilstrecke verbunden."),
        exceptionIdentifier: nameof(SpuelfliesswegNichtMitPwcVerbunden));
    }

    /// <summary>
    /// The message ends with a bracketed tag and no full stop, and the description repeats the
    /// sentence without the tag.
    /// </summary>
    public static DitaText SpuelleitungHinterRing()
    {
      return new DitaText(
        message: $@"Spülleitungen werden hinter einem Ring nicht unterstützt [TELVIRO]",
        description: string.Format(DescriptionFormat, $"Spülleitungen werden hinter einem Ring nicht unterstützt"),
        exceptionIdentifier: nameof(SpuelleitungHinterRing));
    }
  }
}
