/*
 * Provides static factory methods on DitaText, each building a fixed German message for one
 * outcome of a drainage-network check, either a warning or a success. Every factory passes three
 * values to the DitaText constructor: a headline, a description made by running the shared
 * DescriptionFormat through string.Format, and a key string that repeats the method's own name.
 * Callers turn numbers and names into strings first, and the factories insert them as given
 * without checking them. The factories hold no state, so they can be called in any order, and each
 * call creates a new instance.
 */
namespace Talrovel.Common.Exceptions
{
    public partial class DitaText
    {
        /// <summary>
        /// The spacing value appears in both the headline and the description. Passing "12" gives
        /// "alle 12m" twice, with the value placed right against the unit and no space between. The
        /// headline ends with a bracketed source tag that the description leaves out.
        /// </summary>
        public static DitaText AW_FehlendeTransportTasche(string maxDuekerAbstand)
            => new DitaText(
                $"Transporttaschen sind mindestens alle {maxDuekerAbstand}m in Sammelleitungen vorzusehen. [ACO]",
                $"{string.Format(DescriptionFormat, $"Um ein Rücklaufen des Kondensats zu vermeiden, sind Transporttaschen alle {maxDuekerAbstand}m vorzusehen.")}",
                "AW_FehlendeTransportTasche"
                );

        /// <summary>
        /// This factory takes no arguments, so every call gives the same texts. The sentence goes
        /// to string.Format as an argument, not as the format, so only DescriptionFormat's own
        /// placeholders are parsed. Braces inside the sentence are never read as format items.
        /// </summary>
        public static DitaText AW_FettabscheiderNenngroesseNsFehlt()
            => new DitaText(
                $"Zur Auslegung des Fettabscheiders wird die Angabe der Nenngröße NS benötigt.",
                $"{string.Format(DescriptionFormat, $"Bitte tragen Sie die Nenngröße NS in den Bauteileigenschaften ein.")}",
                "AW_FettabscheiderNenngroesseNsFehlt"
                );
        /// <summary>
        /// The area name is quoted in both texts. In the description it reaches string.Format
        /// inside the argument, so braces in an entered name cannot break the formatting.
        /// </summary>
        public static DitaText AW_FreiflächenMitAbflusswirksamerLeistungValidierung(string freifläche)
            => new DitaText(
                $"Die Freifläche '{freifläche}' mit abflusswirksamer Leistung verfügt über keinen Ablauf.",
                $"{string.Format(DescriptionFormat, $"Fügen Sie der Freifläche '{freifläche}' einen Ablauf hinzu.")}",
                "AW_FreiflächenMitAbflusswirksamerLeistungValidierung"
                );
        /// <summary>
        /// The description is joined from three interpolated pieces. Each piece except the last
        /// ends in \r\n and two spaces, so the displayed text has Windows line breaks and
        /// indentation. Changing that spacing changes what users see. The headline asks for a slope
        /// greater than 0°.
        /// </summary>
        public static DitaText AW_Gefaelle0UndNichtSuperTube()
        => new DitaText(
            $"Für die Auslegung der Teilstrecke ist ein Gefälle von größer 0° erforderlich.",
            $"{string.Format(DescriptionFormat, $"Bitte prüfen Sie, ob die Systemgrenzen von Geberit Silent-Pro SuperTube verlassen wurden, \r\n  " +
                $"bspw. unerlaubte horizontale Richtungsänderungen vorliegen, die Länge des Fallleitungsverzugs eingehalten oder \r\n  " +
                $"der maximale Durchfluss nach dem Geberit Regelwerk überschritten ist.")}",
            "AW_Gefaelle0UndNichtSuperTube"
            );
        /// <summary>
        /// Both values go into the headline as the limit and the actual sum. For example, ("1000",
        /// "1250") gives "von 1000 m² (Ist: 1250 m²)". Only the limit appears again in the
        /// description.
        /// </summary>
        public static DitaText AW_GesamtFlaecheZuGross(string maximalZulässigeFläche, string flächenSumme)
            => new DitaText(
                $"Die Summe der Entwässerungsflächen übersteigt die maximal zulässige Fläche von {maximalZulässigeFläche} m² (Ist: {flächenSumme} m²). [DIN 1986-100 | Abs. 14.2.1]",
                $"{string.Format(DescriptionFormat, $"Bei Entwässerungsflächen größer {maximalZulässigeFläche} m² ist die Entwässerung der Flächen über eine Simulation nachzuweisen.")}",
                "AW_GesamtFlaecheZuGross"
                );
        /// <summary>
        /// The headline and description hold the same text, with the given size placed after "DN ".
        /// Passing "50" reads "(vorhanden: DN 50)". The minimum of 70 is written into the text and
        /// is not a parameter, so changing the rule means editing both strings.
        /// </summary>
        public static DitaText AW_HauptlüftungKleinerDn70(string nennweite)
            => new DitaText(
                $"Hauptlüftungen müssen mindestens in DN 70 ausgeführt werden (vorhanden: DN {nennweite}).",
                $"{string.Format(DescriptionFormat, $"Hauptlüftungen müssen mindestens in DN 70 ausgeführt werden (vorhanden: DN {nennweite}).")}",
                "AW_HauptlüftungKleinerDn70"
                );
        /// <summary>
        /// This factory has no parameters. The headline gives the bracketed standard reference, and
        /// the description explains when the pump rate may be lower than the incoming flow.
        /// </summary>
        public static DitaText AW_HebeanlageBegrenzteVerwendung()
        => new DitaText(
            $"Kleinhebeanlagen sind nur zur begrenzten Verwendung geeignet. [DIN EN 12050-3 | Abs. 1]",
            $"{string.Format(DescriptionFormat, $"Bei Fäkalienhebeanlagen zur begrenzten Verwendung nach EN 12050-3 kann Qp kleiner sein als der eingehende Qww, wenn der Hersteller das Ausmaß der Abweichung angibt.")}",
            "AW_HebeanlageBegrenzteVerwendung"
            );
        /// <summary>
        /// The description repeats the headline and adds that a connection without a height offset
        /// is not allowed.
        /// </summary>
        public static DitaText AW_HebeanlageDruckleitungFehlerhaft()
            => new DitaText(
                $"Die Druckleitung einer Hebeanlage muss über die Rückstauebene geführt werden.",
                $"{string.Format(DescriptionFormat, $"Die Druckleitung einer Hebeanlage muss über die Rückstauebene geführt werden. Eine Anbindung ohne Höhenversatz ist nicht zulässig.")}",
                "AW_HebeanlageDruckleitungFehlerhaft"
                );
        /// <summary>
        /// The texts are constant. The description asks the user to complete the pipe network,
        /// because a calculation needs drainage objects connected to the pumping unit.
        /// </summary>
        public static DitaText AW_HebeAnlageNichtKomplettAngeschlossen()
            => new DitaText(
                $"An dem Bauteil Hebeanlage sind keine Entwässerungsgegenstände angeschlossen.",
                $"{string.Format(DescriptionFormat, $"Für eine Berechnung sind angeschlossene Entwässerungsgegenstände an einer Abwasserhebeanlage zwingend erforderlich. Bitte vervollständigen Sie das Rohrnetz.")}",
                "AW_HebeAnlageNichtKomplettAngeschlossen"
                );
        /// <summary>
        /// Both volumes are interpolated into the headline, and they are also passed to
        /// string.Format as extra arguments after the fixed sentence. They appear in the
        /// description only if DescriptionFormat uses {1} and {2}. If the format refers to an index
        /// beyond the supplied arguments, string.Format throws a FormatException.
        /// </summary>
        public static DitaText AW_HebeanlageNutzvolumen(string volumenDruckleitung, string nutzvolumenProdukt)
            => new DitaText(
                $"Die Hebeanlage ist nur zur begrenzten Verwendung nach DIN EN 12050-3 geeignet, da das benötigte Nutzvolumen von {volumenDruckleitung} Liter nicht vorhanden ist. (max. Nutzvolumen = {nutzvolumenProdukt} Liter). [DIN EN 12056-4 | Abs. 6.3]",
                $"{string.Format(DescriptionFormat, $"Bitte überprüfen Sie die Druckleitung bzw. die gewählte Hebeanlage.", $"{volumenDruckleitung}", $"{nutzvolumenProdukt}")}",
                "AW_HebeanlageNutzvolumen"
                );
        /// <summary>
        /// symbolname comes straight after the article in the headline and is also passed to
        /// string.Format as argument {1}. The description's own sentence does not mention it.
        /// </summary>
        public static DitaText AW_HebeanlageZuKlein(string symbolname)
           => new DitaText(
               $"Die {symbolname} kann den eingehenden Volumenstrom nicht dauerhaft fördern.",
               $"{string.Format(DescriptionFormat, $"Bitte wählen Sie ein anderes Produkt mit entsprechenden Eigenschaften.", $"{symbolname}")}",
               "AW_HebeanlageZuKlein"
               );
        /// <summary>
        /// Both speeds are interpolated into the headline and the description. The description is
        /// the headline without the bracketed reference; for example, ("0.4", "0.5") reads "von 0.4
        /// m/s … von 0.5 m/s". The decimal separator depends on how the caller formatted the
        /// strings.
        /// </summary>
        public static DitaText AW_IstKleinerSollFliessgeschw(string istFließgeschw, string sollFließgeschw)
            => new DitaText(
                $"Die Ist-Fließgeschwindigkeit der Teilstrecke von {istFließgeschw} m/s ist kleiner als die Soll-Fließgeschwindigkeit von {sollFließgeschw} m/s. [DIN 1986-100 | Abs. 14.3.2]",
                $"{string.Format(DescriptionFormat, $"Die Ist-Fließgeschwindigkeit der Teilstrecke von {istFließgeschw} m/s ist kleiner als die Soll-Fließgeschwindigkeit von {sollFließgeschw} m/s.")}",
                "AW_IstKleinerSollFliessgeschw"
                );
        /// <summary>
        /// This follows the same pattern as the flow-speed message but for flow rates in l/s. The
        /// description drops only the bracketed reference from the headline, and the values are not
        /// passed as extra arguments.
        /// </summary>
        public static DitaText AW_IstKleinerSollVolumenstrom(string istVolumenstrom, string sollVolumenstrom)
            => new DitaText(
                $"Der Ist-Volumenstrom der Teilstrecke von {istVolumenstrom} l/s ist kleiner als der benötigte Soll-Volumenstrom von {sollVolumenstrom} l/s. [DIN 1986-100 | Abs. 14.3.4]",
                $"{string.Format(DescriptionFormat, $"Der Ist-Volumenstrom der Teilstrecke von {istVolumenstrom} l/s ist kleiner als der benötigte Soll-Volumenstrom von {sollVolumenstrom} l/s.")}",
                "AW_IstKleinerSollVolumenstrom"
                );
        /// <summary>
        /// Both texts are identical and say a flow path may hold exactly one sewer connection. The
        /// key string keeps the method name as written.
        /// </summary>
        public static DitaText AW_JederFliesswegMussGenauEinStartbauteilEnthalten()
            => new DitaText(
                $"Ein Fließweg darf nur genau eine Kanalanbindung enthalten.",
                $"{string.Format(DescriptionFormat, $"Ein Fließweg darf nur genau eine Kanalanbindung enthalten.")}",
                "AW_JederFliesswegMussGenauEinStartbauteilEnthalten"
                );
        /// <summary>
        /// This reports a fallback. The first value is the section's size and the second is the
        /// size actually chosen for the roof drain. Both follow "DN " in the headline and are also
        /// passed as string.Format arguments {1} and {2}.
        /// </summary>
        public static DitaText AW_KeinDachablaufInTeilstreckenNennweite(string teilsteckenNennweite, string dachablaufNennweite)
            => new DitaText(
                $"Es ist kein Dachablauf in der Teilstrecken-Nennweite DN {teilsteckenNennweite} verfügbar. Stattdessen wurde ein Produkt in DN {dachablaufNennweite} ausgelegt.",
                $"{string.Format(DescriptionFormat, $"Bitte überprüfen Sie die Nennweiten der verfügbaren Dachablauf-Produkte und die Nennweite der zugehörigen Teilstrecke.", $"{teilsteckenNennweite}", $"{dachablaufNennweite}")}",
                "AW_KeinDachablaufInTeilstreckenNennweite"
                );
        /// <summary>
        /// The texts are constant. The description tells the user to pick a product sequence whose
        /// pumping units handle sewage containing faeces.
        /// </summary>
        public static DitaText AW_KeineFaekalienHebeanlageInProduktfolge()
            => new DitaText(
                $"Die gewählte Produktfolge ist nicht für fäkalienhaltiges Abwasser geeignet.",
                $"{string.Format(DescriptionFormat, $"Bitte wählen Sie eine andere Produktfolge mit Hebeanlagen, die für fäkalienhaltiges Abwasser geeignet sind.")}",
                "AW_KeineFaekalienHebeanlageInProduktfolge"
                );
        /// <summary>
        /// For example, ("3", "10") gives "3 von 10 Sammelleitungen". The counts arrive as strings,
        /// so nothing here checks that the first is not larger than the second. Both counts are
        /// also passed as {1} and {2}.
        /// </summary>
        public static DitaText AW_KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
            => new DitaText(
                $"Im Rohrnetz wurden {uneditedTsAnzahl} von {allTsAnzahl} Sammelleitungen noch nicht editiert.",
                $"{string.Format(DescriptionFormat, $"Bitte editieren Sie die Teilstrecken der Fließwege.", $"{uneditedTsAnzahl}", $"{allTsAnzahl}")}",
                "AW_KeineFestgelegteTeilstreckenLaenge"
                );
        /// <summary>
        /// This differs from the next factory only in the drain type named in the headline. The
        /// descriptions are word for word the same.
        /// </summary>
        public static DitaText AW_KeineRegenspendeDachAblaeufe()
            => new DitaText(
                $"Es ist keine Regenspende zur Dimensionierung der Dachabläufe angegeben.",
                $"{string.Format(DescriptionFormat, $"Bitte geben Sie eine Regenspende in den Optionen ein.")}",
                "AW_KeineRegenspendeDachAblaeufe"
                );
        /// <summary>
        /// This is the yard-drain version of the factory above, with the same description and its
        /// own key.
        /// </summary>
        public static DitaText AW_KeineRegenspendeHofAblaeufe()
            => new DitaText(
                $"Es ist keine Regenspende zur Dimensionierung der Hofabläufe angegeben.",
                $"{string.Format(DescriptionFormat, $"Bitte geben Sie eine Regenspende in den Optionen ein.")}",
                "AW_KeineRegenspendeHofAblaeufe"
                );
        /// <summary>
        /// It takes three values: the missing count, the total count and the return period in
        /// years. For example, ("2", "5", "10") gives "bei 2/5 Regenereignissen … Wiederkehrzeit:
        /// 10 Jahre". All three are also passed to string.Format as {1} to {3}.
        /// </summary>
        public static DitaText AW_KeineRegenspendeRRR(string anzahlFehlend, string gesamtAnzahl, string jährlichkeit)
            => new DitaText(
                $"Für die Regenrückhalteraumberechnung fehlt bei {anzahlFehlend}/{gesamtAnzahl} Regenereignissen die Angabe der Regenspende. Wiederkehrzeit: {jährlichkeit} Jahre.",
                $"{string.Format(DescriptionFormat, $"Bitte geben Sie die fehlenden Regenspenden in den Optionen ein.", $"{anzahlFehlend}", $"{gesamtAnzahl}", $"{jährlichkeit}")}",
                "AW_KeineRegenspendeRRR"
                );
        /// <summary>
        /// festgelegteNennweiten is inserted as one string before the closing period, so any list
        /// of several sizes must be joined by the caller. It is also passed as {1}.
        /// </summary>
        public static DitaText AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten(string festgelegteNennweiten)
            => new DitaText(
                $"Keine durchgehende Nennweite für Fallleitung verfügbar. Folgende Nennweiten wurden festgelegt: {festgelegteNennweiten}.",
                $"{string.Format(DescriptionFormat, $"Bitte überprüfen Sie die Rohr-Produktfolge und das Schema auf festgesetzte Nennweiten.", $"{festgelegteNennweiten}")}",
                "AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten"
                );
        /// <summary>
        /// The given pipe size follows "DN " in both texts. The headline adds the bracketed
        /// reference to the same wording that the description uses.
        /// </summary>
        public static DitaText AW_KeinRohrGenuegtAnlaufbedingung(string Rohrnennweite)
            => new DitaText(
                $"Es steht kein Rohr zur Verfügung, das der Anlaufbedingung für Druckentwässerung genügt. Gilt auch für das gewählte Rohr in DN {Rohrnennweite}. [DIN 1986-100 | Abs. 14.3.5]",
                $"{string.Format(DescriptionFormat, $"Es steht kein Rohr zur Verfügung, das der Anlaufbedingung für Druckentwässerung genügt. Gilt auch für das gewählte Rohr in DN {Rohrnennweite}.")}",
                "AW_KeinRohrGenuegtAnlaufbedingung"
                );
        /// <summary>
        /// This pairs with AW_KeinRohrKleinerGleichDachablauf. Here the rule is equal size, which
        /// the description ties to roof drains with a horizontal outlet. The drain size is passed
        /// again as {1}.
        /// </summary>
        public static DitaText AW_KeinRohrGleichDachablauf(string bauteilNennweite)
            => new DitaText(
                $"Kein Rohr verfügbar, dessen Nennweite gleich der Nennweite DN {bauteilNennweite} des Dachablaufs ist.",
                $"{string.Format(DescriptionFormat, $"Die Nennweite der Teilstrecke an einem Dachablauf mit horizontalem Ausgang muss identisch zur Nennweite des Dachablaufs sein.", $"{bauteilNennweite}")}",
                "AW_KeinRohrGleichDachablauf"
                );
        /// <summary>
        /// The texts are constant and the same in both places. No size is named, so the message
        /// does not say which table size was missing.
        /// </summary>
        public static DitaText AW_KeinRohrInBemessungstabellenGroesse()
            => new DitaText(
                $"Kein Rohr in Bemessungstabellengröße verfügbar.",
                $"{string.Format(DescriptionFormat, $"Kein Rohr in Bemessungstabellengröße verfügbar.")}",
                "AW_KeinRohrInBemessungstabellenGroesse"
               );
        /// <summary>
        /// This is the counterpart for vertical outlets, where the rule is less than or equal
        /// instead of equal. Otherwise it is built the same way, including passing the size as {1}.
        /// </summary>
        public static DitaText AW_KeinRohrKleinerGleichDachablauf(string bauteilNennweite)
            => new DitaText(
                $"Kein Rohr verfügbar, dessen Nennweite kleiner gleich der Nennweite DN {bauteilNennweite} des Dachablaufs ist.",
                $"{string.Format(DescriptionFormat, $"Die Nennweite der Teilstrecke an einem Dachablauf mit vertikalem Ausgang muss kleiner oder gleich der Nennweite des Dachablaufs sein.", $"{bauteilNennweite}")}",
                "AW_KeinRohrKleinerGleichDachablauf"
                );
        /// <summary>
        /// This reports that work went on with another pipe. The first value is the required
        /// minimum after "&gt;= DN " and the second is the size actually used. For example, ("150",
        /// "125") reads "Weiter mit Rohr in DN 125". Both appear in both texts.
        /// </summary>
        public static DitaText AW_KeinRohrMitNennweiteGroßGenug(string mindestNennweite, string rohrNennweite)
            => new DitaText(
                $"Kein Rohr mit Nennweite >= DN {mindestNennweite} verfügbar. Weiter mit Rohr in DN {rohrNennweite}. [DIN 1986-100 | Abs. 14.3.2]",
                $"{string.Format(DescriptionFormat, $"Kein Rohr mit Nennweite >= DN {mindestNennweite} verfügbar. Weiter mit Rohr in DN {rohrNennweite}.")}",
                "AW_KeinRohrMitNennweiteGroßGenug"
                );
        /// <summary>
        /// This pairs with the next factory. Both build the same sentence with the same text in
        /// headline and description, and they differ only in the pipe type named.
        /// </summary>
        public static DitaText AW_LizenzFür_DR_fehlt()
          => new DitaText(
              $"Die Druckentwässerungsleitungen werden nur bei einer entsprechenden Lizenz berücksichtigt.",
              $"{string.Format(DescriptionFormat, $"Die Druckentwässerungsleitungen werden nur bei einer entsprechenden Lizenz berücksichtigt.")}",
              "AW_LizenzFür_DR_fehlt"
              );
        /// <summary>
        /// This is the vacuum-drainage version of the license message above, built the same way.
        /// </summary>
        public static DitaText AW_LizenzFür_VAC_fehlt()
         => new DitaText(
             $"Die Vakuumentwässerungsleitungen werden nur bei einer entsprechenden Lizenz berücksichtigt.",
             $"{string.Format(DescriptionFormat, $"Die Vakuumentwässerungsleitungen werden nur bei einer entsprechenden Lizenz berücksichtigt.")}",
             "AW_LizenzFür_VAC_fehlt"
             );
        /// <summary>
        /// This pairs with the next factory. Both cite the same bracketed paragraph and share one
        /// description, and only the headline noun and the key differ.
        /// </summary>
        public static DitaText AW_Lueftungsumlenkung()
          => new DitaText(
              $"Umlenkungen von Lüftungsleitungen sind in 45° auszuführen. [DIN 1986-100 | Abs. 6.5.1]",
              $"{string.Format(DescriptionFormat, $"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.")}",
              "AW_Lueftungsumlenkung"
              );
        /// <summary>
        /// This is the merge version of the 45° vent rule above, with the same description.
        /// </summary>
        public static DitaText AW_LueftungszusammenFuehrungen()
          => new DitaText(
              $"Zusammenführungen von Lüftungsleitungen sind in 45° auszuführen. [DIN 1986-100 | Abs. 6.5.1]",
              $"{string.Format(DescriptionFormat, $"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.")}",
              "AW_LueftungszusammenFuehrungen"
              );
        /// <summary>
        /// The texts are constant. The headline forbids one connection point, and the description
        /// lists the vent lines that are allowed instead.
        /// </summary>
        public static DitaText AW_LüftungHebeanlage()
          => new DitaText(
              $"Es ist nicht zulässig Lüftungen von Hebeanlagen an Fallleitungen anzuschließen. [DIN 1986-100 | Abs. 6.5.3]",
              $"{string.Format(DescriptionFormat, $"Die Lüftungsleitung der Hebeanlagen darf sowohl an Hauptlüftungs- als auch an Sekundärlüftungsleitungen angeschlossen werden, nicht jedoch an Fallleitungen.")}",
              "AW_LüftungHebeanlage"
              );
        /// <summary>
        /// The limit of one drainage object per flow path is written into the headline text and the
        /// key string. It is not a parameter.
        /// </summary>
        public static DitaText AW_MehrAls1EntwaesserungsObjekt()
         => new DitaText(
             $"Ein Fließweg darf maximal 1 Entwässerungsobjekt enthalten.",
             $"{string.Format(DescriptionFormat, $"Bitte überprüfen Sie die zugehörige Teilstrecke.")}",
             "AW_MehrAls1EntwaesserungsObjekt"
             );
        /// <summary>
        /// The description is the headline without the bracketed source tag.
        /// </summary>
        public static DitaText AW_MehrAlsEinVakuumVentil()
        => new DitaText(
            $"Es befindet sich mehr als ein Vakuumventil im Fließweg. [ACO]",
            $"{string.Format(DescriptionFormat, $"Es befindet sich mehr als ein Vakuumventil im Fließweg.")}",
            "AW_MehrAlsEinVakuumVentil"
            );
        /// <summary>
        /// The description is a verbatim interpolated string. It starts with a line break and keeps
        /// the source indentation, including a trailing line of spaces, as part of the text, so
        /// reformatting this code changes the displayed message. The two pressures, in hPa, appear
        /// in the headline and are also passed as {1} and {2}.
        /// </summary>
        public static DitaText AW_NichtGenuegendDruckInTeilstrecke(string verfügbarerDruck, string fehlenderDruck)
           => new DitaText(
               $"Zu wenig verfügbarer Druck: der Druckverlust im Fließweg überschreitet den verfügbaren Druck von {verfügbarerDruck} hPa um mindestens {fehlenderDruck} hPa.",
               $"{string.Format(DescriptionFormat, $@"
     Es wurde keine Nennweitenverteilung gefunden, bei der der Druckverlust im Fließweg
     gering genug war.
     Bitte überprüfen Sie die eingestellten Rohrreihen und Berechnungsoptionen.
   ", $"{verfügbarerDruck}", $"{fehlenderDruck}")}",
               "AW_NichtGenuegendDruckInTeilstrecke"
               );
        /// <summary>
        /// Here the area name is interpolated only into the headline. In the description it is the
        /// second string.Format argument, so it appears there only where DescriptionFormat uses
        /// {1}. The verbatim text starts with a space and keeps its line break and indentation.
        /// </summary>
        public static DitaText AW_NichtSchadloseUeberflutung(string flächenBezeichnung)
            => new DitaText(
                $"Im Rückstaufall tritt das Wasser auf der nicht schadlos überflutbaren Fläche '{flächenBezeichnung}' aus.",
                $"{string.Format(DescriptionFormat, $@" Staut sich das Wasser zurück, tritt dieses auf einer nicht schadlos überflutbaren Fläche aus.
  Sichern Sie diese Fläche mit einem Rückstauverschluss oder einer Abwasserhebeanlage gegen Rückstau.", flächenBezeichnung)}",
                "AW_NichtSchadloseUeberflutung"
                );
        /// <summary>
        /// The texts are constant. This is the failure message for relief points, and the success
        /// message for the same check comes next.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar()
           => new DitaText(
               $"Der Entspannungspunkt wurde nicht in einer schadlos überflutbaren Fläche verplant. [DIN 1986-100 | Abs 14.9.2]",
               $"{string.Format(DescriptionFormat, $"Bitte versetzen Sie den Entspannungspunkt in eine schadlos überflutbare Fläche oder passen Sie die Eigenschaft der Fläche an.")}",
               "AW_NichtSchadlosUeberflutbar"
               );
        /// <summary>
        /// This is the positive result of the check above, with the same sentence as both headline
        /// and description. Its key carries the _Success suffix.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar_Success()
          => new DitaText(
              $"Alle Entspannungspunkte befinden sich in schadlos überflutbaren Flächen.",
              $"{string.Format(DescriptionFormat, $"Alle Entspannungspunkte befinden sich in schadlos überflutbaren Flächen.")}",
              "AW_NichtSchadlosUeberflutbar_Success"
              );
        /// <summary>
        /// The outlet name is quoted in both texts. Since it sits inside the string.Format
        /// argument, braces in the name are not parsed.
        /// </summary>
        public static DitaText AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung(string notauslauf)
         => new DitaText(
             $"Der Notauslauf '{notauslauf}' befindet sich nicht über einer schadlos überflutbaren Fläche.",
             $"{string.Format(DescriptionFormat, $"Platzieren Sie den Notauslauf '{notauslauf}' über einer schadlos überflutbaren Fläche.")}",
             "AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung"
             );
        /// <summary>
        /// The headline says that chaining retention-space components is not supported. The
        /// description restates this as a limit of one per flow path.
        /// </summary>
        public static DitaText AW_Nur1RegenrueckhalteraumProFliessweg()
            => new DitaText(
                $"Das Hintereinanderschalten von Regenrückhalteraum-Bauteilen wird nicht unterstützt.",
                $"{string.Format(DescriptionFormat, $"Pro Fließweg darf es nur einen Regenrückhalteraum geben. Bitte passen Sie die Zeichnung entsprechend an.")}",
                "AW_Nur1RegenrueckhalteraumProFliessweg"
                );
        /// <summary>
        /// bauteilName is quoted in the headline and passed as {1}. The description states the
        /// general rule without the name.
        /// </summary>
        public static DitaText AW_OffenerSchachtInnerhalbGebäude(string bauteilName)
            => new DitaText(
                $"'{bauteilName}' darf nur außerhalb des Gebäudes verbaut werden. [DIN 1986-100 | Abs. 5.4.2]",
                $"{string.Format(DescriptionFormat, $"Es darf keinen offenen Schacht innerhalb des Gebäudes geben.", $"{bauteilName}")}",
                "AW_OffenerSchachtInnerhalbGebäude"
                );
        /// <summary>
        /// The headline calls the first value the drain's maximum capacity and the second Qsoll, so
        /// ("6.0", "7.5") reads "von 6.0 l/s … (Qsoll = 7.5 l/s)". Both are also passed as {1} and
        /// {2}.
        /// </summary>
        public static DitaText AW_Produktdaten_MaximalQueberschritten(string qIst, string qSoll)
            => new DitaText(
                $"Die maximale Ablaufleistung des Dachablaufs von {qIst} l/s wird überschritten (Qsoll = {qSoll} l/s).",
                $"{string.Format(DescriptionFormat, $"Bitte passen Sie die zu entwässernde Dachfläche an oder wählen Sie ein anderes Podukt aus.", $"{qIst}", $"{qSoll}")}",
                "AW_Produktdaten_MaximalQueberschritten"
                );
        /// <summary>
        /// The headline starts with a space, which stays in the stored text. The property name is
        /// quoted in the headline and passed as {1}.
        /// </summary>
        public static DitaText AW_ProdukteigenschaftNichtVorhanden(string produkteigenschaft)
        => new DitaText(
            $" Die Eigenschaft '{produkteigenschaft}' ist für das ausgelegte Produkt nicht verfügbar.",
            $"{string.Format(DescriptionFormat, $"Passen Sie die Produktfolge an oder ändern Sie die Eigenschaften.", $"{produkteigenschaft}")}",
            "AW_ProdukteigenschaftNichtVorhanden"
            );
        /// <summary>
        /// The texts are constant. The description defines usable volume as the volume that can be
        /// pumped between the switch-on and switch-off levels.
        /// </summary>
        public static DitaText AW_PumpStationNutzvolumen()
            => new DitaText(
                $"In der Pumpstation fehlt die Angabe des Nutzvolumens. [DIN EN 12056-4 | Abs. 3.1.8]",
                $"{string.Format(DescriptionFormat, $"Das Nutzvolumen ist das förderbare Volumen zwischen Einschaltniveau und Ausschaltniveau")}",
                "AW_PumpStationNutzvolumen"
                );
        /// <summary>
        /// This pairs with the next factory. Both report a missing property on the retention-space
        /// component and point the user to its component properties.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumDrosselabflussFehlt()
            => new DitaText(
                $"Im Regenrückhalteraum-Bauteil fehlt die Angabe des Drosselabflusses.",
                $"{string.Format(DescriptionFormat, $"Bitte geben Sie den Drosselabfluss in den Bauteileigenschaften des Regenrückhalteraum-Bauteils an.")}",
                "AW_RegenrueckhalteraumDrosselabflussFehlt"
                );
        /// <summary>
        /// This is the volume version of the missing-property message above, built the same way.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumVolumenFehlt()
            => new DitaText(
                $"Im Regenrückhalteraum-Bauteil fehlt die Angabe des zugehörigen Volumens.",
                $"{string.Format(DescriptionFormat, $"Bitte geben Sie das Volumen in den Bauteileigenschaften des Regenrückhalteraum-Bauteils an.")}",
                "AW_RegenrueckhalteraumVolumenFehlt"
                );
        /// <summary>
        /// The first value is the available volume and the second the required volume, both in m³.
        /// For example, ("12", "15") reads "mit 12 m³ kleiner als … 15 m³". Both are also passed as
        /// {1} and {2}.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumZuKlein(string regenrückhalteraum, string benötigtesVolumen)
            => new DitaText(
                $"Das Regenrückhalteraum-Volumen ist mit {regenrückhalteraum} m³ kleiner als das benötigte Volumen von {benötigtesVolumen} m³.",
                $"{string.Format(DescriptionFormat, $"Bitte erhöhen Sie das verfügbare Volumen in den Bauteileigenschaften des Regenrückhalteraum-Bauteils.", $"{regenrückhalteraum}", $"{benötigtesVolumen}")}",
                "AW_RegenrueckhalteraumZuKlein"
                );
        /// <summary>
        /// The texts are constant. The rule that emergency rainfall must be greater than normal
        /// rainfall is only stated here, and nothing is compared in this code.
        /// </summary>
        public static DitaText AW_RegenspendeNotentwässerungZuKlein()
            => new DitaText(
                $"Die Regenspende für die Notentwässerung muss größer als die normale Regenspende sein.",
                $"{string.Format(DescriptionFormat, $"Bitte korrigieren Sie die Regenspende in den Optionen.")}",
                "AW_RegenspendeNotentwässerungZuKlein"
                );
        /// <summary>
        /// The texts are constant. The description ties the mismatch to the rainfall values for the
        /// project's coordinates.
        /// </summary>
        public static DitaText AW_RegenspendenUngueltig()
            => new DitaText(
                $"Die Regenspenden in den Optionen und in den Projektdaten stimmen nicht überein.",
                $"{string.Format(DescriptionFormat, $"Die in den Optionen hinterlegte Regenspende stimmt nicht mit den Regenspenden für die Projektdaten angegebenen Geokoordinaten überein.")}",
                "AW_RegenspendenUngueltig"
                );
        /// <summary>
        /// The same sentence serves as both headline and description, and no component name is
        /// given.
        /// </summary>
        public static DitaText AW_RegenspendeNur1Eingang()
            => new DitaText(
                $"Das Bauteil 'Regenspendenwechsel' darf nur eine eingehende Teilstrecke haben.",
                $"{string.Format(DescriptionFormat, $"Das Bauteil 'Regenspendenwechsel' darf nur eine eingehende Teilstrecke haben.")}",
                "AW_RegenspendeNur1Eingang"
                );
        /// <summary>
        /// This is the success counterpart of AW_NichtSchadloseUeberflutung. The headline follows
        /// the same pattern with the area name, but the description here is a single verbatim line
        /// starting with a space. The name is passed as {1}.
        /// </summary>
        public static DitaText AW_Rueckstau_Success(string flächenBezeichnung)
        => new DitaText(
            $"Im Rückstaufall tritt das Wasser auf der schadlos überflutbaren Fläche '{flächenBezeichnung}' aus.",
            $"{string.Format(DescriptionFormat, $@" Staut sich das Wasser zurück, tritt dieses auf der schadlos überflutbaren Fläche aus.", $"{flächenBezeichnung}")}",
            "AW_Rueckstau_Success"
            );
        /// <summary>
        /// This pairs with AW_SW_GrundleitungMindestensDN80. That one sets a minimum of DN 100 and
        /// this one DN 80, and both use the same description. The sizes are written into the text.
        /// </summary>
        public static DitaText AW_RW_GrundleitungMindestensDN100()
            => new DitaText(
                $"Eine Grundleitung muss mindestens in der Nennweite DN 100 ausgeführt werden. [DIN 1986-100 | Abs. 14.2.7.3]",
                $"{string.Format(DescriptionFormat, $"Wählen Sie in den Optionen Rohrreihen aus, welche die erforderlichen Nennweiten (oder größer) enthalten.")}",
                "AW_RW_GrundleitungMindestensDN100"
                );
        /// <summary>
        /// The texts are constant. The headline says that once a limit is exceeded the line counts
        /// as a collecting line. The description adds that it must then be vented and sized by a
        /// different paragraph.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten()
            => new DitaText(
                $"Die Anwendungsgrenzen für Sammelanschlussleitungen wurden überschritten, es handelt sich um eine Sammelleitung. [DIN1986-100 | Abs.14.1.3.3]",
                $"{string.Format(DescriptionFormat, $"Kann eine der Anwendungsgrenzen nicht erfüllt werden, handelt es sich um eine Sammelleitung, die belüftet und entsprechend DIN1986-100 Abs.14.1.5 bemessen werden muss.")}",
                "AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten"
                );
        /// <summary>
        /// The texts are constant. The description points to the section properties and not to the
        /// network layout.
        /// </summary>
        public static DitaText AW_SammelhauptlüftungUmlenkung()
           => new DitaText(
               $"Sammelhauptlüftungen sind mit Umlenkungen kleiner oder gleich 45° auszuführen. [DIN 1986-100 | Abs. 6.5.2]",
               $"{string.Format(DescriptionFormat, $"Bitte überprüfen Sie die Teilstreckeneigensschaften.")}",
               "AW_SammelhauptlüftungUmlenkung"
               );
        /// <summary>
        /// The first value is the largest main vent size, which the needed pipe must exceed. The
        /// second is the minimum inner diameter in mm. For example, ("100", "110") gives "größer DN
        /// 100 und … größer gleich 110 mm". Both are also passed as {1} and {2}.
        /// </summary>
        public static DitaText AW_SammelHauptZuKlein(string größteHauptlüftung, string mindestDurchmesser)
          => new DitaText(
              $"Sammelhauptlüftung zu klein: es ist kein Rohr mit Nennweite größer DN {größteHauptlüftung} und einem Innendurchmesser größer gleich {mindestDurchmesser} mm verfügbar. [DIN 1986-100 | Abs. 14.1.6.2]",
              $"{string.Format(DescriptionFormat, $"Bitte überprüfen Sie die für die Teilstrecke verfügbaren Rohre.", $"{größteHauptlüftung}", $"{mindestDurchmesser}")}",
              "AW_SammelHauptZuKlein"
              );
        /// <summary>
        /// This pairs with the next factory, which builds the same headline for roof areas. Its
        /// order of arguments is water height, area name, then limit in mm, and all three are
        /// passed as {1} to {3}. The description starts with a space.
        /// </summary>
        public static DitaText AW_StauhoehenAufFreiflaechenValidierung(string stauhöheVorhanden, string freifläche, string maxZulStauhöhe)
            => new DitaText(
                $"Die Stauhöhe von {stauhöheVorhanden} mm der Freifläche '{freifläche}' überschreitet die maximal zulässige Stauhöhe vom {maxZulStauhöhe} mm.",
                $"{string.Format(DescriptionFormat, $" Verkleinern Sie die zu entwässernde Fläche.", $"{stauhöheVorhanden}", $"{freifläche}", $"{maxZulStauhöhe}")}",
                "AW_StauhoehenAufFreiflaechenValidierung"
                );
        /// <summary>
        /// This is the roof-area version of the message above. Its description also suggests
        /// changing the product.
        /// </summary>
        public static DitaText AW_StauhoehenValidierung(string stauhöheVorhanden, string dachfläche, string maxZulStauhöhe)
            => new DitaText(
                $"Die Stauhöhe von {stauhöheVorhanden} mm der Dachfläche '{dachfläche}' überschreitet die maximal zulässige Stauhöhe vom {maxZulStauhöhe} mm.",
                $"{string.Format(DescriptionFormat, $" Verkleinern Sie die zu entwässernde Fläche oder wechseln sie das gewählte Produkt.", $"{stauhöheVorhanden}", $"{dachfläche}", $"{maxZulStauhöhe}")}",
                "AW_StauhoehenValidierung"
                );
        /// <summary>
        /// This is the second of the pair with the DN 100 factory above. It has its own minimum and
        /// bracketed reference but the same description.
        /// </summary>
        public static DitaText AW_SW_GrundleitungMindestensDN80()
            => new DitaText(
                $"Eine Grundleitung muss mindestens in der Nennweite DN 80 ausgeführt werden. [DIN 1986-100 | Abs. 14.1.5.3]",
                $"{string.Format(DescriptionFormat, $"Wählen Sie in den Optionen Rohrreihen aus, welche die erforderlichen Nennweiten (oder größer) enthalten.")}",
                "AW_SW_GrundleitungMindestensDN80"
                );
        /// <summary>
        /// The texts are constant. The "(en)" in the headline covers one or more sections, because
        /// no count or section number is passed.
        /// </summary>
        public static DitaText AW_TeilstreckentypNichtBestimmbar()
        => new DitaText(
            $"Teilstreckentyp(en) nicht ermittelbar.",
            $"{string.Format(DescriptionFormat, $"Der Teilstreckentyp konnte nicht aus der Zeichnung ermittelt werden. Bitte überprüfen Sie die betroffenen Teilstrecken.")}",
            "AW_TeilstreckentypNichtBestimmbar"
            );
        /// <summary>
        /// This pairs with the next factory. This one requires an angle greater than minWinkel, and
        /// that one less than or equal to maxWinkel. For example, ("80", "3", "4", "90") reads "Der
        /// Winkel 80 Grad … Teilstrecke 3 … Teilstrecke 4 muss größer 90 Grad sein". Both texts are
        /// identical.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelGroesser90Grad(string winkel, string teilstrecke1, string teilstrecke2, string minWinkel)
        => new DitaText(
            $"Der Winkel {winkel} Grad zwischen der Teilstrecke {teilstrecke1} und der Teilstrecke {teilstrecke2} muss größer {minWinkel} Grad sein.",
            $"{string.Format(DescriptionFormat, $"Der Winkel {winkel} Grad zwischen der Teilstrecke {teilstrecke1} und der Teilstrecke {teilstrecke2} muss größer {minWinkel} Grad sein.")}",
            "AW_TeilstreckenWinkelGroesser90Grad"
            );
        /// <summary>
        /// This is the upper-limit version of the message above. It takes the same argument order,
        /// with the bound last, and uses the same identical headline and description.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelKleiner90Grad(string winkel, string teilstrecke1, string teilstrecke2, string maxWinkel)
        => new DitaText(
            $"Der Winkel {winkel} Grad zwischen der Teilstrecke {teilstrecke1} und der Teilstrecke {teilstrecke2} muss kleiner oder gleich {maxWinkel} Grad sein.",
            $"{string.Format(DescriptionFormat, $"Der Winkel {winkel} Grad zwischen der Teilstrecke {teilstrecke1} und der Teilstrecke {teilstrecke2} muss kleiner oder gleich {maxWinkel} Grad sein.")}",
            "AW_TeilstreckenWinkelKleiner90Grad"
            );
        /// <summary>
        /// teilstreckeNr is appended in parentheses to the same sentence in both texts, so "7"
        /// gives "(TS-Nr.: 7)".
        /// </summary>
        public static DitaText AW_TsOhneGefaelle(string teilstreckeNr)
        => new DitaText(
            $"In der Teilstrecke konnte kein Gefälle ermittelt werden. Bitte überprüfen Sie das Gefälle und den TS-Typ (TS-Nr.: {teilstreckeNr}).",
            $"{string.Format(DescriptionFormat, $"In der Teilstrecke konnte kein Gefälle ermittelt werden. Bitte überprüfen Sie das Gefälle und den TS-Typ (TS-Nr.: {teilstreckeNr}).")}",
            "AW_TsOhneGefaelle"
            );
    }
}
