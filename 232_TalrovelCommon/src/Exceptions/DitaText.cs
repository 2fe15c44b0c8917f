/*
 * Holds the messages that planning checks report. Each message has a plain Text, an HTML page in
 * HtmlDescription and a MessageId. Each static factory formats its German sentence with the
 * caller's string arguments, formats a description into DescriptionFormat, and passes nameof of
 * its own method as the id. In some factories the description repeats the message; in others it is
 * a separate hint without the values. Equality and hashing look only at Text, and the shared Empty
 * instance is built once in the static constructor.
 */
using System;

namespace Talrovel.Common.Exceptions;

/// <summary>
/// Wrapper for a Dita text as a string
/// </summary>
[Serializable]
public partial class DitaText
{
    /// <summary>
    /// Page that every factory's description goes into through string.Format. {0} is its only
    /// placeholder, and the doubled braces in the CSS rule are escapes that come out as single
    /// braces. Text placed into {0} is inserted as is, without HTML encoding. Because it is
    /// substituted as an argument and not parsed as a format string again, braces inside a message
    /// do not disturb formatting.
    /// </summary>
    public const string DescriptionFormat = "\r\n" +
        "<html>\r\n" +
        "  <head>\r\n" +
        "    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n" +
        "    <title></title>\r\n" +
        "    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n" +
        "    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n" +
        "  </head>\r\n" +
        "  <body>\r\n" +
        "    <div class=\"body taskbody\">\r\n" +
        "        <p class=\"p\">{0}</p>\r\n" +
        "    </div>\r\n" +
        "  </body>\r\n" +
        "</html>";

    /// <summary>
    /// Gets the Text
    /// </summary>
    public string Text { get; }

    /// <summary>
    /// Detailed description in HTML format
    /// </summary>
    public string HtmlDescription { get; }

    /// <summary>
    /// Gets or sets the message id.
    /// </summary>
    public string MessageId { get; set; }

    /// <summary>
    /// Gets the empty DitaText
    /// </summary>
    public static DitaText Empty { get; }

    /// <summary>
    /// Initializes the <see cref="DitaText"/> class.
    /// </summary>
    static DitaText()
    {
        // Empty has an empty Text, a null HtmlDescription and the id "Empty". Create_Deprecated,
        // by contrast, yields an empty-string description. The instance is created once and
        // shared, and MessageId has a setter, so assigning MessageId on Empty changes it for every
        // holder of Empty.
        Empty = new DitaText(string.Empty, null, "Empty");
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="DitaText"/> class.
    /// </summary>
    /// <param name="text"></param>
    /// <param name="htmlDescription"></param>
    /// <param name="messageId"></param>
    private DitaText(string text, string htmlDescription, string messageId)
    {
        // Values are stored exactly as given, with no null checks. Equals and GetHashCode later
        // dereference Text, so a null text passed in through Create makes those calls throw
        // NullReferenceException.
        this.Text = text;
        this.HtmlDescription = htmlDescription;
        this.MessageId = messageId;
    }

    /// <summary>
    /// The form that the factories of DitaText.9 and DitaText.12 call with named arguments.
    /// </summary>
    private DitaText(string message, string description, string exceptionIdentifier = null, string message_id = null)
        : this(message, description, exceptionIdentifier ?? message_id)
    {
    }

    /// <summary>
    /// Create a new item of <see cref="DitaText" />
    /// </summary>
    /// <param name="text">the displayed text</param>
    /// <param name="messageId">the message id</param>
    /// <returns></returns>
    public static DitaText Create_Deprecated(string text, string messageId)
    {
        // No description is supplied, so HtmlDescription is an empty string rather than a
        // DescriptionFormat page. A caller that renders HtmlDescription gets nothing to show for
        // these items.
        return new DitaText(text, string.Empty, messageId);
    }

    /// <summary>
    /// The parameter order here is id, text, description, but the constructor takes text,
    /// description, id, and the return line swaps them back. For example, Create("X1", "Leitung zu
    /// lang", d) gives Text "Leitung zu lang", HtmlDescription d and MessageId "X1". The
    /// description is stored unchanged and not wrapped in DescriptionFormat.
    /// </summary>
    public static DitaText Create(string messageId, string text, string htmlDescription)
    {
        return new DitaText(text, htmlDescription, messageId);
    }

    public override bool Equals(object obj)
    {
        // The pattern match turns null and every object that is not a DitaText into false, before
        // any field is read.
        if (!(obj is DitaText _obj))
        {
            return false;
        }

        // Only Text is compared, using ordinal, case-sensitive string equality. Create("A", "x",
        // d1) and Create("B", "x", d2) are equal even though their ids and descriptions differ.
        return this.Text.Equals(_obj.Text);
    }

    public override int GetHashCode()
    {
        // Hashing uses Text alone, matching Equals, so equal instances get equal hash codes. A set
        // or dictionary keyed on DitaText therefore keeps one entry per distinct text, whatever
        // the MessageId.
        return this.Text.GetHashCode();
    }

    /// <summary>
    /// This is the common factory pattern: the message is formatted with the argument, then
    /// formatted again and wrapped as the page's paragraph. For example,
    /// AbsperrungVorMag("Kugelhahn") gives Text ending "vom Typ 'Kugelhahn' enthalten sein.", the
    /// same sentence inside the HTML body, and MessageId "AbsperrungVorMag". A null argument
    /// formats as an empty string, leaving empty quotes.
    /// </summary>
    public static DitaText AbsperrungVorMag(string bauteilName)
    {
        return new DitaText(string.Format("In der Zuleitung zu einem Membranausdehnungsgefäß darf kein Bauteil vom Typ '{0}' enthalten sein.", bauteilName),
                            string.Format(DescriptionFormat, string.Format("In der Zuleitung zu einem Membranausdehnungsgefäß darf kein Bauteil vom Typ '{0}' enthalten sein.", bauteilName)),
                            nameof(AbsperrungVorMag));
    }

    /// <summary>
    /// Same pattern as AbsperrungVorMag, with the fitting type quoted in both the message and the
    /// description. Only the sentence about the supply line differs.
    /// </summary>
    public static DitaText AbsperrungVorSicherheitsVentil(string bauteilName)
    {
        return new DitaText(string.Format("In der Zuleitung zu einem Sicherheitsventil darf kein Bauteil vom Typ '{0}' enthalten sein.", bauteilName),
                            string.Format(DescriptionFormat, string.Format("In der Zuleitung zu einem Sicherheitsventil darf kein Bauteil vom Typ '{0}' enthalten sein.", bauteilName)),
                            nameof(AbsperrungVorSicherheitsVentil));
    }

    /// <summary>
    /// Faktor arrives as preformatted text, and the format itself appends the percent sign. The
    /// caller therefore passes the number only: "85" becomes "(85%)". Passing "85%" would produce
    /// "(85%%)".
    /// </summary>
    public static DitaText AbwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
    {
        return new DitaText(string.Format("Der Wert, mit dem die Volumenströme der einzelnen Nutzungsarten aufeinander gerechnet werden, ist kleiner als 100% ({0}%).", Faktor),
                            string.Format(DescriptionFormat, string.Format("Der Wert, mit dem die Volumenströme der einzelnen Nutzungsarten aufeinander gerechnet werden, ist kleiner als 100% ({0}%).", Faktor)),
                            nameof(AbwasserFaktorGleichzeitigkeitKleiner100));
    }

    /// <summary>
    /// Parameterless factories like this one use one constant sentence for both Text and the
    /// description. The HTML paragraph repeats the message word for word, and no string.Format call
    /// on the message is needed.
    /// </summary>
    public static DitaText AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden()
    {
        return new DitaText("Alle in eine Druckregulierungseinheit eingehenden Fließwege müssen vom dem selben Startbauteil versorgt werden.",
                            string.Format(DescriptionFormat, "Alle in eine Druckregulierungseinheit eingehenden Fließwege müssen vom dem selben Startbauteil versorgt werden."),
                            nameof(AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden));
    }

    /// <summary>
    /// Constant text used for both outputs. The id comes from nameof, so renaming this method
    /// changes the MessageId that callers may match on.
    /// </summary>
    public static DitaText AltesHeizflaechenSymbol()
    {
        return new DitaText("Veraltetes Heizflächensymbol. Bitte Symbol löschen und manuell erneut einfügen.",
                            string.Format(DescriptionFormat, "Veraltetes Heizflächensymbol. Bitte Symbol löschen und manuell erneut einfügen."),
                            nameof(AltesHeizflaechenSymbol));
    }

    /// <summary>
    /// Both names go into one sentence in argument order: Anschluss1 is the connection that must
    /// not be attached, and Anschluss2 is the one it must not be attached to. ("A", "B") gives "A
    /// darf nicht an B angeschlossen werden." in both Text and the description.
    /// </summary>
    public static DitaText AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden(string Anschluss1, string Anschluss2)
    {
        return new DitaText(string.Format("{0} darf nicht an {1} angeschlossen werden.", Anschluss1, Anschluss2),
                            string.Format(DescriptionFormat, string.Format("{0} darf nicht an {1} angeschlossen werden.", Anschluss1, Anschluss2)),
                            nameof(AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden));
    }

    /// <summary>
    /// The description here is a separate explanation, not the message. Its string starts with a
    /// line break and indented lines, and inside the HTML paragraph that whitespace collapses to
    /// single spaces when rendered.
    /// </summary>
    public static DitaText AnschlussleitungsLaengeHydrantS()
    {
        return new DitaText("Die Einzelzuleitung zum Wandhydranten Typ S ist länger als 10 x DN [DIN 1988-600 | Bild A.3]",
                            string.Format(DescriptionFormat,
                            "\r\n" +
                            "       Zur Vermeidung von Stagnationswasser muss diese Leitung durch einen veränderten konstruktiven Aufbau der \r\n" +
                            "       Trinkwasserinstallation verkürzt werden („Einschleifen“ der Steig-/Verteilungsleitung gemäß DIN 1988-600, Bild A.3)\r\n" +
                            "   "),
                            nameof(AnschlussleitungsLaengeHydrantS));
    }

    /// <summary>
    /// The apparatus name appears only in Text. The description sentence has no placeholder, so the
    /// argument given to the inner string.Format is ignored and the HTML text is the same for every
    /// apparatus.
    /// </summary>
    public static DitaText ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt(string apparat)
    {
        return new DitaText(string.Format("Unzulässiger Apparat in Zirkulationsleitung ('{0}').", apparat),
                            string.Format(DescriptionFormat, string.Format("Apparate in der Zirkulationsleitung werden nicht unterstützt um unnötige Druckverluste zu vermeiden.", apparat)),
                            nameof(ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt));
    }

    /// <summary>
    /// This message and the next one cover two different reasons why no article number is found.
    /// Each has its own id, while the wording differs only in the reason clause.
    /// </summary>
    public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst()
    {
        return new DitaText("Die Artikelnummer kann nicht bestimmt werden, da das Produkt nicht genau genug spezifiziert ist.",
                            string.Format(DescriptionFormat, "Die Artikelnummer kann nicht bestimmt werden, da das Produkt nicht genau genug spezifiziert ist."),
                            nameof(ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst));
    }

    public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert()
    {
        return new DitaText("Die Artikelnummer kann nicht bestimmt werden, da kein Produkt mit der TGA-Nummer existiert.",
                            string.Format(DescriptionFormat, "Die Artikelnummer kann nicht bestimmt werden, da kein Produkt mit der TGA-Nummer existiert."),
                            nameof(ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert));
    }

    /// <summary>
    /// ProduktLink is inserted as plain text into both outputs. Because of the verbatim insertion
    /// into DescriptionFormat, any markup it contains reaches the HTML unchanged.
    /// </summary>
    public static DitaText ArtikelnummerKonnteNichtAusVdiBestimmtWerden(string ProduktLink)
    {
        return new DitaText(string.Format("Artikelnummer konnte nicht bestimmt werden. Im VDI-Datensatz für {0} ist keine Artikelnummer hinterlegt.", ProduktLink),
                            string.Format(DescriptionFormat, string.Format("Artikelnummer konnte nicht bestimmt werden. Im VDI-Datensatz für {0} ist keine Artikelnummer hinterlegt.", ProduktLink)),
                            nameof(ArtikelnummerKonnteNichtAusVdiBestimmtWerden));
    }

    public static DitaText ArtikelnummerKonnteNichtEindeutigBestimmtWerden(string ProduktLink)
    {
        return new DitaText(string.Format("Artikelnummer konnte nicht bestimmt werden. Kein eindeutiger TGA-Datensatz für {0} gefunden.", ProduktLink),
                            string.Format(DescriptionFormat, string.Format("Artikelnummer konnte nicht bestimmt werden. Kein eindeutiger TGA-Datensatz für {0} gefunden.", ProduktLink)),
                            nameof(ArtikelnummerKonnteNichtEindeutigBestimmtWerden));
    }

    /// <summary>
    /// Constant sentence used for both outputs, reported when the medium of the last segment of a
    /// flow path cannot be determined.
    /// </summary>
    public static DitaText AutoTeilstreckeAlsLetzteFliesswegTeilstrecke()
    {
        return new DitaText("Ungültiger Fließweg. Insbesondere kann das Medium der letzten Teilstrecke des Fließwegs nicht bestimmt werden.",
                            string.Format(DescriptionFormat, "Ungültiger Fließweg. Insbesondere kann das Medium der letzten Teilstrecke des Fließwegs nicht bestimmt werden."),
                            nameof(AutoTeilstreckeAlsLetzteFliesswegTeilstrecke));
    }

    /// <summary>
    /// Text names the drainage area. The description is general advice to split the area and has no
    /// placeholder, so the area name never appears in HtmlDescription.
    /// </summary>
    public static DitaText AW_AblaufeFlaecheAnEinKanal(string entwässerungsflächenName)
    {
        return new DitaText(string.Format("Alle Abläufe der Entwässerungsfläche '{0}' müssen in einen gemeinsamen Kanal entwässert werden.", entwässerungsflächenName),
                            string.Format(DescriptionFormat, string.Format("Alle Abläufe einer Fläche müssen in einen gemeinsamen Kanal entwässert werden. Ist dieses nicht möglich, teilen Sie die Fläche in mehrere Flächen auf.", entwässerungsflächenName)),
                            nameof(AW_AblaufeFlaecheAnEinKanal));
    }

    /// <summary>
    /// The description is built from two concatenated literals joined by a CRLF. The area name is
    /// again shown only in Text, because the description has no placeholder.
    /// </summary>
    public static DitaText AW_AlleAblaeufeInDenselbenRueckhalteraum(string entwässerungsflächenName)
    {
        return new DitaText(string.Format("Alle Abläufe der Entwässerungsfläche '{0}' müssen in denselben Regenrückhalteraum münden.", entwässerungsflächenName),
                            string.Format(DescriptionFormat, string.Format("Wenn ein Ablauf einer Entwässerungsfläche in einen Regenrückhalteraum mündet, dann müssen auch alle \r\n" +
                                                                                "anderen Abläufe der Entwässerungsfläche in denselben Regenrückhalteraum münden.", entwässerungsflächenName)),
                            nameof(AW_AlleAblaeufeInDenselbenRueckhalteraum));
    }

    /// <summary>
    /// Three preformatted values fill the nominal size, the available start-up flow and the minimum
    /// flow. The description keeps all three values but drops the bracketed reference at the end of
    /// Text. ("100", "2,1", "2,5") gives "Rohr in DN 100 ... 2,1 l/s muss größer sein als ... 2,5
    /// l/s".
    /// </summary>
    public static DitaText AW_AnlaufBedingungMitSimulationNichtErfuellt(string rohrNennweite, string verfügbarerAnlaufVolumenstrom, string qaMin)
    {
        return new DitaText(string.Format("Das gewählte Rohr in DN {0} erfüllt nicht die Anlaufbedingung. Der verfügbare Anlaufvolumenstrom {1} l/s muss größer sein als QAₘᵢₙ = {2} l/s. [DIN 1986-100 | Abs. 14.3.5]", rohrNennweite, verfügbarerAnlaufVolumenstrom, qaMin),
                            string.Format(DescriptionFormat, string.Format("Das gewählte Rohr in DN {0} erfüllt nicht die Anlaufbedingung. Der verfügbare Anlaufvolumenstrom {1} l/s muss größer sein als QAₘᵢₙ = {2} l/s.", rohrNennweite, verfügbarerAnlaufVolumenstrom, qaMin)),
                            nameof(AW_AnlaufBedingungMitSimulationNichtErfuellt));
    }

    /// <summary>
    /// The caller supplies qaMinPlus20Percent already multiplied by 1.2, and no arithmetic happens
    /// here. Unlike the previous factory, the format writes "DN{0}" with no space. The description
    /// text is passed directly as DescriptionFormat's {0}, and the three further arguments have no
    /// placeholder there, so the description stays fixed.
    /// </summary>
    public static DitaText AW_AnlaufBedingungNichtErfuellt(string rohrNennweite, string qaVorh, string qaMinPlus20Percent)
    {
        return new DitaText(string.Format("Das gewählte Rohr in DN{0} erfüllt nicht die Anlaufbedingung für die Druckentwässerung: QAᵥₒᵣₕ = {1} l/s muss größer sein als 1,2 * QAₘᵢₙ = {2} l/s. [DIN 1986-100 | Abs. 14.3.5]", rohrNennweite, qaVorh, qaMinPlus20Percent),
                            string.Format(DescriptionFormat,
                            "\r\n" +
                            "      Die Anlaufbedingung QAᵥₒᵣₕ größer als 1,2 * QAₘᵢₙ wird\r\n" +
                            "      für das gewählte Rohr nicht erfüllt.\r\n" +
                            "    ", rohrNennweite, qaVorh, qaMinPlus20Percent),
                            nameof(AW_AnlaufBedingungNichtErfuellt));
    }

    /// <summary>
    /// Both lengths are preformatted metre values. Text shows the minimum and the current value,
    /// while the description's inner format uses only {0}, the minimum.
    /// </summary>
    public static DitaText AW_AnschlussfreieZoneNachBackFlip(string mindestLaengeAnschlussFrei, string anschlussFreiAktuell)
    {
        return new DitaText(string.Format("Nach einem BackFlip wird eine 'anschlussfreie Zone' von mindestens {0}m benötigt (Aktuell: {1}m). [Geberit]", mindestLaengeAnschlussFrei, anschlussFreiAktuell),
                            string.Format(DescriptionFormat, string.Format("Es darf mindestens {0}m lang keine Einleitung stattfinden.", mindestLaengeAnschlussFrei, anschlussFreiAktuell)),
                            nameof(AW_AnschlussfreieZoneNachBackFlip));
    }

    /// <summary>
    /// The count is a string and the sentence is always plural, so "1" gives "Es wurden 1
    /// Teilstrecken ...". The same text fills both outputs.
    /// </summary>
    public static DitaText AW_AnzahlKonvertiertVonSwNachLT(string count)
    {
        return new DitaText(string.Format("Es wurden {0} Teilstrecken von SW nach LT konvertiert.", count),
                            string.Format(DescriptionFormat, string.Format("Es wurden {0} Teilstrecken von SW nach LT konvertiert.", count)),
                            nameof(AW_AnzahlKonvertiertVonSwNachLT));
    }

    /// <summary>
    /// The component's display name appears only in Text. The description states the consequence,
    /// that such components are skipped during backflow validation.
    /// </summary>
    public static DitaText AW_BauteilOhneFreiflaeche(string displayName)
    {
        return new DitaText(string.Format("Bauteil '{0}' ist keiner Freifläche zugeordnet.", displayName),
                            string.Format(DescriptionFormat, string.Format("Bauteile ohne zugeordnete Freifläche werden bei der Rückstau-Validierung ignoriert.", displayName)),
                            nameof(AW_BauteilOhneFreiflaeche));
    }

    /// <summary>
    /// The message states the rule and the description suggests remedies. Neither carries values,
    /// so this factory takes no arguments.
    /// </summary>
    public static DitaText AW_BelueftungsventilZuKlein()
    {
        return new DitaText("Die Teilstreckennennweite darf nicht größer sein als die verfügbaren Belüftungsventile.",
                            string.Format(DescriptionFormat, "Bitte überprüfen Sie die Teilstreckennennweite oder ersetzen Sie das Belüftungsventil durch einen Lüftungsendpunkt über Dach."),
                            nameof(AW_BelueftungsventilZuKlein));
    }

    /// <summary>
    /// Text ends with a bracketed reference that the description omits. The description instead
    /// asks the user to replace the valve with a ventilation end point.
    /// </summary>
    public static DitaText AW_BelüftungsVentilAnHebeanlage()
    {
        return new DitaText("Für die Lüftung von Behältern, z. B. Hebeanlagen, dürfen keine Belüftungsventile eingesetzt werden. [DIN 1986-100 | Abs. 6.5.5]",
                            string.Format(DescriptionFormat, "Bitte tauschen Sie das Belüftungsventil gegen einen Lüftungsendpunkt."),
                            nameof(AW_BelüftungsVentilAnHebeanlage));
    }

    /// <summary>
    /// Text ends with a bracketed source tag, and the description gives the geometric reason.
    /// Neither contains a value.
    /// </summary>
    public static DitaText AW_BottomTurnNichtLetztesBauteil()
    {
        return new DitaText("Der BottomTurn muss das letzte Bauteil in der Fallleitung sein. [Geberit]",
                            string.Format(DescriptionFormat, "Auf den BottomTurn muss ein waagerechtes Stück folgen bevor eine Einleitung in eine Sammelleitung erfolgen kann."),
                            nameof(AW_BottomTurnNichtLetztesBauteil));
    }

    /// <summary>
    /// This message and the next one handle a drain without an area in slightly different wording.
    /// Each has its own id, so callers can tell them apart. The description here is two literals
    /// joined by a CRLF and indentation.
    /// </summary>
    public static DitaText AW_DachablaufOhneDachflaeche()
    {
        return new DitaText("Der Ablauf ist keiner Fläche zugeordnet und hat auch keinen festgelegten Sollablauf.",
                            string.Format(DescriptionFormat, "Bitte stellen Sie sicher, dass eine gültige Dach- bzw. Freifläche für den Ablauf angegeben ist. \r\n" +
                            "    Alternativ kann der Sollablauf des Ablaufs festgelegt werden."),
                            nameof(AW_DachablaufOhneDachflaeche));
    }

    public static DitaText AW_DachablaufOhneFlaeche()
    {
        return new DitaText("Ablauf ohne Flächenangabe bzw. festgelegtem Sollablauf.",
                            string.Format(DescriptionFormat, "Bitte stellen Sie sicher, dass entweder im Ablauf oder in der zugeordneten\r\n" +
                            "    Dach- bzw. Freifläche eine Fläche angegeben ist. Alternativ kann der Sollablauf des\r\n" +
                            "    Ablaufs festgelegt werden."),
                            nameof(AW_DachablaufOhneFlaeche));
    }

    /// <summary>
    /// Reported when the target runoff cannot be determined. The description points the user to the
    /// runoff coefficient of the assigned area.
    /// </summary>
    public static DitaText AW_DachablaufOhneSollAbfluss()
    {
        return new DitaText("Regenwasser-Sollablauf kann nicht ermittelt werden.",
                            string.Format(DescriptionFormat, "Bitte überprüfen Sie, ob die dem Ablauf zugeordnete Fläche einen gültigen Abflussbeiwert hat."),
                            nameof(AW_DachablaufOhneSollAbfluss));
    }

    /// <summary>
    /// Current and minimum segment lengths are preformatted metre values and appear only in Text.
    /// The description is a fixed hint, so its format arguments are unused.
    /// </summary>
    public static DitaText AW_DachablaufTsLaengeUnterschritten(string CurTsLänge, string MinTsLänge)
    {
        return new DitaText(string.Format("Die Teilstreckenlänge von {0}m unterschreitet die geforderte minimale Teilstreckenlänge von {1}m.", CurTsLänge, MinTsLänge),
                            string.Format(DescriptionFormat, string.Format("Passen Sie die Teilstreckenlänge oder die Höhe des Dachablaufs an.", CurTsLänge, MinTsLänge)),
                            nameof(AW_DachablaufTsLaengeUnterschritten));
    }

    /// <summary>
    /// anzahlBauteile is a count passed as text, and the wording "Bauteil(en)" covers both one and
    /// many. The description is fixed.
    /// </summary>
    public static DitaText AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe(string anzahlBauteile)
    {
        return new DitaText(string.Format("Die Rohrsohle befindet sich bei {0} Bauteil(en) nicht im frostfreien Bereich.", anzahlBauteile),
                            string.Format(DescriptionFormat, string.Format("Bitte prüfen Sie die Werte zur Deckelhöhe und zur frostfreien Tiefe.", anzahlBauteile)),
                            nameof(AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe));
    }

    /// <summary>
    /// Text quotes the component and the area id. The two-line description has no placeholders, so
    /// both arguments are dropped from it.
    /// </summary>
    public static DitaText AW_DeckelKleinerRse(string bauteil, string freiflächenId)
    {
        return new DitaText(string.Format("Das Bauteil '{0}' wurde in der nicht schadlos überflutbaren Fläche '{1}' verplant und befindet sich unterhalb der Rückstauebene.", bauteil, freiflächenId),
                            string.Format(DescriptionFormat, string.Format("Bitte versetzen Sie das Bauteil in eine schadlos überflutbare Fläche oder passen Sie die Eigenschaft der Fläche an.\r\n" +
                                                                           "  Alternativ könnte man auch einen Rückstauverschluss oder eine Abwasserhebeanlage in den Fließweg einplanen.", bauteil, freiflächenId)),
                            nameof(AW_DeckelKleinerRse));
    }

    /// <summary>
    /// Text carries the nominal size, the total flow and the maximum flow possible at the set
    /// slope. The description is a fixed hint about the pipe sequence and fixed nominal sizes.
    /// </summary>
    public static DitaText AW_DimensionierungKeinRohrGrossGenug(string rohrNennweite, string abflussQtot, string rohrAbflussQmax)
    {
        return new DitaText(string.Format("Das größte verfügbare Rohr in DN {0} ist nicht groß genug, um den Abfluss von {1} l/s zu bewältigen. Maximal sind mit diesem Rohr und dem eingestellten Gefälle {2} l/s möglich.", rohrNennweite, abflussQtot, rohrAbflussQmax),
                            string.Format(DescriptionFormat, string.Format("Bitte überprüfen Sie, ob die Rohrfolge der Teilstrecke genügend große Rohre enthält. Außerdem kann das Problem auch durch festgelegte Nennweiten verursacht werden.", rohrNennweite, abflussQtot, rohrAbflussQmax)),
                            nameof(AW_DimensionierungKeinRohrGrossGenug));
    }

    /// <summary>
    /// Constant rule text about which segments may leave a direct secondary vent. The description
    /// is a generic request to check the segments.
    /// </summary>
    public static DitaText AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken()
    {
        return new DitaText("Es darf nur genau 1 Hauptlüftung oder genau 1 Fallleitung abgehen.",
                            string.Format(DescriptionFormat, "Bitte überprüfen Sie die betroffenen Teilstrecken."),
                            nameof(AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken));
    }

    public static DitaText AW_DirekteNebenLueftungOhneHauptLueftung()
    {
        return new DitaText("Eine direkte Nebenlüftung muss in einer Hauptlüftung enden.",
                            string.Format(DescriptionFormat, "Bitte überprüfen Sie die betroffenen Teilstrecken."),
                            nameof(AW_DirekteNebenLueftungOhneHauptLueftung));
    }

    /// <summary>
    /// Message and description are the same constant sentence, reporting that the optimisation was
    /// stopped and the best result found so far was kept.
    /// </summary>
    public static DitaText AW_DruckEntwaesserungDimensionierungAbgebrochen()
    {
        return new DitaText("Die Nennweitenoptimierung wurde abgebrochen. Die bis dahin beste Nennweitenverteilung wurde als Ergebnis übernommen.",
                            string.Format(DescriptionFormat, "Die Nennweitenoptimierung wurde abgebrochen. Die bis dahin beste Nennweitenverteilung wurde als Ergebnis übernommen."),
                            nameof(AW_DruckEntwaesserungDimensionierungAbgebrochen));
    }

    public static DitaText AW_DruckEntwaesserungFallleitungFehlt()
    {
        return new DitaText("Unvollständiges Druckentwässerungssystem. Im Fließweg fehlt eine Fallleitung.",
                            string.Format(DescriptionFormat, "Unvollständiges Druckentwässerungssystem. Im Fließweg fehlt eine Fallleitung."),
                            nameof(AW_DruckEntwaesserungFallleitungFehlt));
    }

    /// <summary>
    /// This factory differs from the next one in two ways. Its message says "Internes Maximum", and
    /// its explanatory text goes straight into DescriptionFormat as {0}. The three values are extra
    /// arguments there and are ignored, so the description contains no numbers.
    /// </summary>
    public static DitaText AW_DruckEntwaesserungMaxAbweichungInternUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
    {
        return new DitaText(string.Format("Zuviel verfügbarer Druck: der geodätische Druck von {0} hPa im Fließweg ist um {1} hPa größer als der Druckverlust bei Sollvolumenstrom. Internes Maximum: {2} hPa.", verfügbarerDruck, fließDruck, maxDruckÜberschreitung),
                string.Format(DescriptionFormat,
                "\r\n" +
                "      Es wurde keine Nennweitenverteilung gefunden, so dass der verfügbare Druck im Fließweg\r\n" +
                "      in ausreichender Weise durch den sich ergebenden Druckverlust bei Sollvolumenstrom abgebaut wird.\r\n" +
                "      Bitte überprüfen Sie die eingestellten Rohrreihen und Berechnungsoptionen.\r\n" +
                "    ", verfügbarerDruck, fließDruck, maxDruckÜberschreitung),
                nameof(AW_DruckEntwaesserungMaxAbweichungInternUeberschritten));
    }

    /// <summary>
    /// The inner string.Format fills {2} with maxDruckÜberschreitung, so "50" yields "maximal 50
    /// hPa größer" in the description. The formatted text is then substituted as an argument and is
    /// not parsed again.
    /// </summary>
    public static DitaText AW_DruckEntwaesserungMaxAbweichungUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
    {
        return new DitaText(string.Format("Zuviel verfügbarer Druck: der geodätische Druck von {0} hPa im Fließweg ist um {1} hPa größer als der Druckverlust bei Sollvolumenstrom. Maximum: {2} hPa.", verfügbarerDruck, fließDruck, maxDruckÜberschreitung),
                        string.Format(DescriptionFormat, string.Format(
                        "\r\n" +
                        "      Es wurde keine Nennweitenverteilung gefunden, so dass der verfügbare Druck im Fließweg\r\n" +
                        "      in ausreichender Weise durch den sich ergebenden Druckverlust bei Sollvolumenstrom abgebaut wird.\r\n" +
                        "      Der verfügbare Druck darf maximal {2} hPa größer als\r\n" +
                        "      der Druckverlust des Fließwegs sein.\r\n" +
                        "      Bitte überprüfen Sie die eingestellten Rohrreihen und Berechnungsoptionen.\r\n" +
                        "    ", verfügbarerDruck, fließDruck, maxDruckÜberschreitung)),
                        nameof(AW_DruckEntwaesserungMaxAbweichungUeberschritten));
    }

    /// <summary>
    /// The message uses only {0}, the current pressure; its other two arguments are ignored there.
    /// The height limit and the current length appear only in the description, through {1} and {2},
    /// which also contains a tab character. The -900 hPa limit is literal text.
    /// </summary>
    public static DitaText AW_DruckEntwaesserungMaxUnterdruckUeberschritten(string vorhandenerDruck, string maximalZulässigeFallleitungshöhe, string aktuelleHöhe)
    {
        return new DitaText(string.Format("Der maximal zulässige Unterdruck von -900 hPa wurde überschritten. Der aktuell vorhandene Innendruck beträgt: {0} hPa.", vorhandenerDruck, maximalZulässigeFallleitungshöhe, aktuelleHöhe),
                string.Format(DescriptionFormat, string.Format(
                "\r\n" +
                "      Der maximal zulässige Unterdruck von -900 hPa wurde überschritten. Der aktuell vorhandene Innendruck beträgt: {0} hPa.\r\n" +
                "\t  Die Länge der Fallleitung bis zum Entspannungspunkt darf {1} m nicht überschreiten. Derzeit beträgt die Fallleitungslänge {2} m. \r\n" +
                "    ", vorhandenerDruck, maximalZulässigeFallleitungshöhe, aktuelleHöhe)),
                nameof(AW_DruckEntwaesserungMaxUnterdruckUeberschritten));
    }

    /// <summary>
    /// Text carries both pressures. The explanation is passed directly as DescriptionFormat's {0},
    /// so the two values are unused there and the description is fixed.
    /// </summary>
    public static DitaText AW_DruckEntwaesserungMinAbweichungUnterschritten(string verfügbarerDruck, string fehlenderDruck)
    {
        return new DitaText(string.Format("Zu wenig verfügbarer Druck: der Druckverlust im Fließweg überschreitet den verfügbaren Druck von {0} hPa um {1} hPa.", verfügbarerDruck, fehlenderDruck),
                            string.Format(DescriptionFormat,
                            "\r\n" +
                            "      Es wurde keine Nennweitenverteilung gefunden, bei der der Druckverlust im Fließweg\r\n" +
                            "      gering genug war.\r\n" +
                            "      Bitte überprüfen Sie die eingestellten Rohrreihen und Berechnungsoptionen.\r\n" +
                            "    ", verfügbarerDruck, fehlenderDruck),
                            nameof(AW_DruckEntwaesserungMinAbweichungUnterschritten));
    }

    /// <summary>
    /// Text carries the minimum velocity and the target flow. The description is a fixed hint about
    /// the options and the pipe series.
    /// </summary>
    public static DitaText AW_DruckEntwaesserungMinFliessgUnterschritten(string mindestFliessGeschw, string sollVolumenstrom)
    {
        return new DitaText(string.Format("Die Mindestfließgeschwindigkeit {0} m/s wird von keinem der verfügbaren Rohre für den Sollvolumenstrom {1} l/s eingehalten.", mindestFliessGeschw, sollVolumenstrom),
                            string.Format(DescriptionFormat, string.Format("Bitte überprüfen Sie die in den Optionen eingestellten Fließgeschwindigkeiten und wählen Sie ggf. passende Rohrreihen aus.", mindestFliessGeschw, sollVolumenstrom)),
                            nameof(AW_DruckEntwaesserungMinFliessgUnterschritten));
    }

    /// <summary>
    /// This factory and the two after it use fixed texts about how a pressure line or flow path
    /// must begin.
    /// </summary>
    public static DitaText AW_DruckentwaesserungsFliesswegOhneDachablauf()
    {
        return new DitaText("Ein Druckentwässerungsfließweg muss immer mit einem Dachablauf beginnen.",
                            string.Format(DescriptionFormat, "Bitte überprüfen Sie die zugehörige Teilstrecke."),
                            nameof(AW_DruckentwaesserungsFliesswegOhneDachablauf));
    }

    public static DitaText AW_DruckleitungOhneHebeanlage()
    {
        return new DitaText("Druckleitung ohne Hebeanlage",
                            string.Format(DescriptionFormat, "Eine Druckleitung muss mit einer Abwasserhebeanlage beginnen."),
                            nameof(AW_DruckleitungOhneHebeanlage));
    }

    public static DitaText AW_DruckrohrLeitungOhneEingehendeTS()
    {
        return new DitaText("Ungültige Druckrohr-Leitung: es gibt keine eingehende Abwasser-Teilstrecke.",
                            string.Format(DescriptionFormat, "Ungültige Druckrohr-Leitung: es gibt keine eingehende Abwasser-Teilstrecke."),
                            nameof(AW_DruckrohrLeitungOhneEingehendeTS));
    }

    /// <summary>
    /// The segment type is quoted in Text only. The description states the rule that a flow path
    /// must end in a downpipe.
    /// </summary>
    public static DitaText AW_DR_EndetNichtMitFallleitung(string teilstreckenTyp)
    {
        return new DitaText(string.Format("Ungültiger Teilstreckentyp '{0}' anstelle von Fallleitung.", teilstreckenTyp),
                            string.Format(DescriptionFormat, string.Format("Ein Druckentwässerungs-Fließweg muss in einer Fallleitung enden.", teilstreckenTyp)),
                            nameof(AW_DR_EndetNichtMitFallleitung));
    }

    /// <summary>
    /// The description is two literals joined by a CRLF. It explains why the diameter should not
    /// grow along the downpipe.
    /// </summary>
    public static DitaText AW_DR_FallNennweitenVergroesserung()
    {
        return new DitaText("Nennweiten-Vergrößerung in Fallleitung [DIN 1986-100 | Abs. 14.3.2]",
                            string.Format(DescriptionFormat, "Eine Vergrößerung des Durchmessers im Verlauf der Fallleitung ist zu vermeiden, \r\n" +
                                                            "    da es in der Regel zum Abreißen der Druckströmung führt."),
                            nameof(AW_DR_FallNennweitenVergroesserung));
    }

    public static DitaText AW_DuekerNichtWaagerecht()
    {
        return new DitaText("Transporttaschen dürfen nur horizontal eingeplant werden.",
                            string.Format(DescriptionFormat, "Um ein Rücklaufen des Kondensats zu vermeiden, sind Transporttaschen horizontal einzubauen."),
                            nameof(AW_DuekerNichtWaagerecht));
    }

    /// <summary>
    /// A constant rule text; the description is a generic request to check the network layout.
    /// </summary>
    public static DitaText AW_eineHebeanlageimFließweg()
    {
        return new DitaText("Es ist nicht zulässig mehrere Hebeanlagen in einem Fließweg zu verplanen.",
                            string.Format(DescriptionFormat, "Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes."),
                            nameof(AW_eineHebeanlageimFließweg));
    }

    /// <summary>
    /// Both heights are preformatted metre values shown in quotes, and the rule text requires the
    /// input height to be greater than or equal to the output height. The description is fixed.
    /// </summary>
    public static DitaText AW_EingangsHöheGrößerGleichAusgangsHöhe(string eingangshöhe, string ausgangshöhe)
    {
        return new DitaText(string.Format("Die Eingangshöhe '{0} m' muss größer oder gleich der Ausgangshöhe '{1} m' sein.", eingangshöhe, ausgangshöhe),
                            string.Format(DescriptionFormat, string.Format("Bitte prüfen Sie die Werte zur Eingangs- und Ausgangshöhe.", eingangshöhe, ausgangshöhe)),
                            nameof(AW_EingangsHöheGrößerGleichAusgangsHöhe));
    }

    /// <summary>
    /// The area name appears only in Text; the description restates the general rule.
    /// </summary>
    public static DitaText AW_Entwaesserungsflaechen_Abflusswirksam(string entwässerungsflächenName)
    {
        return new DitaText(string.Format("Die Entwässerungsfläche '{0}' wird nicht entwässert.", entwässerungsflächenName),
                            string.Format(DescriptionFormat, string.Format("Alle Entwässerungsflächen müssen entwässert werden.", entwässerungsflächenName)),
                            nameof(AW_Entwaesserungsflaechen_Abflusswirksam));
    }

    /// <summary>
    /// The nominal size is inserted into the same sentence for both outputs, followed by the unit
    /// l/s.
    /// </summary>
    public static DitaText AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden(string ns)
    {
        return new DitaText(string.Format("Es konnte kein passender Fettabscheider für die Nenngröße NS {0} l/s ermittelt werden.", ns),
                            string.Format(DescriptionFormat, string.Format("Es konnte kein passender Fettabscheider für die Nenngröße NS {0} l/s ermittelt werden.", ns)),
                            nameof(AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden));
    }

    public static DitaText AW_FaekalienHebeanlage()
    {
        return new DitaText("Das gewählte Produkt ist nicht für fäkalienhaltiges Abwasser geeignet.",
                            string.Format(DescriptionFormat, "Bitte wählen Sie ein anderes Produkt mit entsprechenden Eigenschaften."),
                            nameof(AW_FaekalienHebeanlage));
    }

    /// <summary>
    /// The count comes as text, as in AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe. The description
    /// asks for the missing field and is fixed.
    /// </summary>
    public static DitaText AW_FehlendeDeckelhoehe(string anzahlBauteile)
    {
        return new DitaText(string.Format("Die Eingabe von 'Deckelhöhe' wird bei {0} Bauteil(en) für die Höhenlagenvalidierung benötigt.", anzahlBauteile),
                            string.Format(DescriptionFormat, string.Format("Bitte ergänzen Sie die 'Deckelhöhe' in den Eigenschaften des Bauteils.", anzahlBauteile)),
                            nameof(AW_FehlendeDeckelhoehe));
    }

    /// <summary>
    /// The description contains escaped double quotes around the fitting name, and these reach the
    /// HTML as literal quote characters. Text ends with a bracketed source tag.
    /// </summary>
    public static DitaText AW_FehlenderBackFlip()
    {
        return new DitaText("Es befindet sich kein BackFlip am Anfang der Fallleitung nach dem Fallleitungsverzug. [Geberit]",
                            string.Format(DescriptionFormat, "Um die erhöhte Ablaufleistung zu gewährleisten, wird das Bauteil \"BackFlip\" am Anfang der Fallleitung benötigt."),
                            nameof(AW_FehlenderBackFlip));
    }

    /// <summary>
    /// Same structure as AW_FehlenderBackFlip, except that the fitting name in the description is
    /// not quoted.
    /// </summary>
    public static DitaText AW_FehlenderBottomTurn()
    {
        return new DitaText("Es befindet sich kein BottomTurn am Ende der Fallleitung. [Geberit]",
                            string.Format(DescriptionFormat, "Um die erhöhte Ablaufleistung zu gewährleisten, wird das Bauteil BottomTurn am Ende der Fallleitung benötigt."),
                            nameof(AW_FehlenderBottomTurn));
    }

    /// <summary>
    /// A constant message; the description adds that the input is needed only if a height
    /// calculation is wanted.
    /// </summary>
    public static DitaText AW_FehlendeRohrSohle()
    {
        return new DitaText("Die Eingabe von 'Rohrsohle' wird für die Höhenlagenberechnung benötigt.",
                            string.Format(DescriptionFormat, "Bitte ergänzen Sie die 'Rohrsohle' in den Eigenschaften des Bauteils, wenn eine Höhenlagenberechnung erwünscht ist."),
                            nameof(AW_FehlendeRohrSohle));
    }

    /// <summary>
    /// Text ends with a bracketed source tag that the description drops; otherwise the two
    /// sentences match.
    /// </summary>
    public static DitaText AW_FehlendesVakuumVentil()
    {
        return new DitaText("Es befindet sich kein Vakuumventil im Fließweg. [ACO]",
                            string.Format(DescriptionFormat, "Es befindet sich kein Vakuumventil im Fließweg."),
                            nameof(AW_FehlendesVakuumVentil));
    }
}
