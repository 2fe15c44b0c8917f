/*
 * Builds German user notices as DitaText objects for checks of drainage and vacuum pipe networks,
 * component connections, dimensioning, mixing circuits and labelling, with one static factory per
 * notice. Each factory formats a headline from its string arguments, wraps a second text through
 * the class's DescriptionFormat with String.Format, and passes a key string that in every method
 * here equals the method's own name. Numbers arrive already as strings, so the caller decides
 * decimals, separators and rounding; the texts only add fixed units such as mm, m, l, l/s or hPa.
 * Nothing here writes shared state, so the factories can be called in any order, and each call
 * constructs a new DitaText.
 */
using System;

namespace Talrovel.Common.Exceptions
{
    public partial class DitaText
    {
        /// <summary>
        /// Both texts are fixed. The headline carries its norm reference in square brackets and the
        /// description only asks for a review of the input. The key is a string literal, not
        /// nameof, so renaming the method leaves the key unchanged, and anything that looks notices
        /// up by key would then disagree with the method name.
        /// </summary>
        public static DitaText AW_UebergangInnenAussenInFallleitung()
        {
            return new DitaText(
              "Der Übergang innen/außen darf nur in waagerechten Leitungen erfolgen. [DIN 1986-100 | Abs. 1]",
              String.Format(DescriptionFormat, "Bitte prüfen Sie die vogenommenen Eingaben." + ""),
              "AW_UebergangInnenAussenInFallleitung");
        }
          
        /// <summary>
        /// The height is inserted exactly as passed, so "82" yields "Die Aufstauhöhe 82mm
        /// überschreitet 70mm.". The 70mm limit is literal text and is not compared with the
        /// argument here; the caller decides that the limit was exceeded. The inner format of the
        /// description has no {0}, so the height appears only in the headline.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhoehe_70mm(string aufstauhöhe)
        {
            return new DitaText(
              string.Format("Die Aufstauhöhe {0}mm überschreitet 70mm. [DIN 1986-100 | Abs. 14.2.5]", aufstauhöhe),
              String.Format(DescriptionFormat, string.Format("Die Aufstauhöhe überschreitet 70mm, bitte prüfen Sie die Eingabe der zu entwässernden Fläche und die Statik des Daches.", aufstauhöhe) + ""),
              "AW_UeberschreitungAufstauhoehe_70mm");
        }
          
        /// <summary>
        /// Same shape as the 70mm notice, but with a 55mm limit worded as a normative requirement.
        /// Which of the 70, 55, 45 or 35mm notices applies is chosen entirely by the caller,
        /// because none of these methods inspects the value or a pipe size.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(string aufstauhöhe)
        {
            return new DitaText(
              string.Format("Die Aufstauhöhe {0}mm überschreitet die normative Vorgabe von 55mm. [DIN 1986-100 | Abs. 14.2.5]", aufstauhöhe),
              String.Format(DescriptionFormat, string.Format("Bitte prüfen Sie die Eingabe der zu entwässernden Fläche.", aufstauhöhe) + ""),
              "AW_UeberschreitungAufstauhöheDruckentwässerung_55mm");
        }
          
        /// <summary>
        /// The 35mm and 45mm notices differ only in the limit in the headline and in the key, and
        /// their descriptions are the same sentence. A consumer can tell them apart only by
        /// headline or key, never by description.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_35mmKleinerDN125(string aufstauhöhe)
        {
            return new DitaText(
              string.Format("Die Aufstauhöhe {0}mm überschreitet die normative Vorgabe von 35mm. [DIN 1986-100 | Abs. 14.2.5]", aufstauhöhe),
              String.Format(DescriptionFormat, string.Format("Bitte prüfen Sie die Eingabe der zu entwässernden Fläche.", aufstauhöhe) + ""),
              "AW_UeberschreitungAufstauhöhe_35mmKleinerDN125");
        }
          
        /// <summary>
        /// string.Format renders a null argument as an empty string, so a null height gives "Die
        /// Aufstauhöhe mm ..." instead of throwing; callers must pass a value to get a readable
        /// headline.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125(string aufstauhöhe)
        {
            return new DitaText(
              string.Format("Die Aufstauhöhe {0}mm überschreitet die normative Vorgabe von 45mm. [DIN 1986-100 | Abs. 14.2.5]", aufstauhöhe),
              String.Format(DescriptionFormat, string.Format("Bitte prüfen Sie die Eingabe der zu entwässernden Fläche.", aufstauhöhe) + ""),
              "AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125");
        }
          
        /// <summary>
        /// The headline already writes "DN {0}", so dimension should be the bare number: "125" ends
        /// the headline with "(DN 125).". Passing "DN 125" would print the prefix twice. The
        /// description states the rule in general terms without the value.
        /// </summary>
        public static DitaText AW_UmgehungsleitungGroesserDN100(string dimension)
        {
            return new DitaText(
              string.Format("DN 100 wird bei der Umgehungsleitung überschritten (DN {0}). [DIN 1986-100 | Abs. 14.1.6.3]", dimension),
              String.Format(DescriptionFormat, string.Format("Die Umgehungsleitung ist in der gleichen Nennweite wie die Fallleitung, jedoch höchstens in DN 100, auszuführen.", dimension) + ""),
              "AW_UmgehungsleitungGroesserDN100");
        }
          
        /// <summary>
        /// Takes no argument, and the headline and the description are the same sentence.
        /// </summary>
        public static DitaText AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach()
        {
            return new DitaText(
              "Eine unbelüftete Sammelleitung benötigt eine Lüftungsleitung DN70 über Dach.",
              String.Format(DescriptionFormat, "Eine unbelüftete Sammelleitung benötigt eine Lüftungsleitung DN70 über Dach." + ""),
              "AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach");
        }
          
        /// <summary>
        /// The type name is wrapped in single quotes and inserted into two identical sentences, so
        /// it appears in both the headline and the description.
        /// </summary>
        public static DitaText AW_UnerlaubteLueftungImDurchgang(string lueftungsTeilstreckenTyp)
        {
            return new DitaText(
              string.Format("Bei der Zusammenführung von '{0}' an Schmutzwasser muss die Lüftung über den Abzweig angeschlossen werden.", lueftungsTeilstreckenTyp),
              String.Format(DescriptionFormat, string.Format("Bei der Zusammenführung von '{0}' an Schmutzwasser muss die Lüftung über den Abzweig angeschlossen werden.", lueftungsTeilstreckenTyp) + ""),
              "AW_UnerlaubteLueftungImDurchgang");
        }
          
        /// <summary>
        /// No argument is taken, so neither text says where the loop or short circuit lies.
        /// </summary>
        public static DitaText AW_UnerlaubteSchleife()
        {
            return new DitaText(
              "Kurzschluss/Schleife erkannt.",
              String.Format(DescriptionFormat, "Bitte überprüfen Sie die Leitungsführung." + ""),
              "AW_UnerlaubteSchleife");
        }
          
        /// <summary>
        /// The area name is quoted in the headline only. The description asks for an area "with
        /// this name" but carries no placeholder, so it does not repeat the name.
        /// </summary>
        public static DitaText AW_UngueltigeDachflaechenReferenz(string flächenBezeichnung)
        {
            return new DitaText(
              string.Format("Die im Ablauf angegebene Fläche '{0}' ist nicht definiert.", flächenBezeichnung),
              String.Format(DescriptionFormat, string.Format("Bitte stellen Sie sicher, dass eine Dach- bzw. Freifläche mit diesen Namen definiert wird.", flächenBezeichnung) + ""),
              "AW_UngueltigeDachflaechenReferenz");
        }
          
        /// <summary>
        /// Both texts are fixed. The description refers to the duplicated section, but no section
        /// is passed in, so neither text identifies it.
        /// </summary>
        public static DitaText AW_UngueltigerFliesswegDoppelteTeilstrecke()
        {
            return new DitaText(
              "Ungültiger Fließweg: doppelte Teilstrecke gefunden.",
              String.Format(DescriptionFormat, "Bitte überprüfen Sie den gefundenen Fließweg. Die angegebene Teilstrecke ist doppelt im Fließweg enthalten. Vermutlich liegt eine unzulässige Verkettung von Teilstrecken vor." + ""),
              "AW_UngueltigerFliesswegDoppelteTeilstrecke");
        }
          
        /// <summary>
        /// The placeholders fill in argument order, type first and medium second. Both parameters
        /// are plain strings, so swapping them at a call site compiles and silently swaps them in
        /// the headline. The description is fixed and mentions neither value.
        /// </summary>
        public static DitaText AW_UngültigerTeilstreckentyp(string teilstreckenTyp, string medium)
        {
            return new DitaText(
              string.Format("Der ermittelte Teilstreckentyp '{0}' ist für das Medium '{1}' nicht verfügbar.", teilstreckenTyp, medium),
              String.Format(DescriptionFormat, string.Format("Der Teilstreckentyp konnte nicht aus der Zeichnung ermittelt werden. Bitte überprüfen Sie die betroffenen Teilstrecken.", teilstreckenTyp, medium) + ""),
              "AW_UngültigerTeilstreckentyp");
        }
          
        /// <summary>
        /// Fixed texts: the headline states the rule and the description gives the remedy,
        /// splitting the network at relief points or further connection components.
        /// </summary>
        public static DitaText AW_UnterschiedlicheRegenereignisse()
        {
            return new DitaText(
              "Es darf nur ein Regenereignis auf einer Teilstrecke vergeben sein.",
              String.Format(DescriptionFormat, "Trennen Sie das Netz durch Entspannungspunkte bzw. weitere Anschlussbauteile." + ""),
              "AW_UnterschiedlicheRegenereignisse");
        }
          
        /// <summary>
        /// The rejected type is quoted in the headline. The rule that only a downpipe or an offset
        /// may follow a downpipe is literal text and is not checked here.
        /// </summary>
        public static DitaText AW_UnzulaessigerTeilstreckenTypNachFall(string teilstreckenTyp)
        {
            return new DitaText(
              string.Format("Unzulässiger Teilstreckentyp '{0}': in der Druckentwässerung darf auf eine Fallleitung nur eine weitere Fallleitung oder ein Verzug folgen.", teilstreckenTyp),
              String.Format(DescriptionFormat, string.Format("Bitte stellen Sie sicher, dass der Teilstreckentyp an der jeweiligen Stelle im Netz erlaubt ist.", teilstreckenTyp) + ""),
              "AW_UnzulaessigerTeilstreckenTypNachFall");
        }
          
        /// <summary>
        /// For the vacuum notices whose headline ends in a bracketed source tag, the description
        /// repeats the sentence without that tag, so the tag appears only in the headline.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneFußstück()
        {
            return new DitaText(
              "Es befindet sich kein Fußstück im Fließweg. [ACO]",
              String.Format(DescriptionFormat, "Es befindet sich kein Fußstück im Fließweg." + ""),
              "AW_VAC_FließwegOhneFußstück");
        }
          
        /// <summary>
        /// Fixed, and the same sentence in both texts, with no bracketed tag.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhnePumpe()
        {
            return new DitaText(
              "Es befindet sich keine Vakuumpumpe im Fließweg.",
              String.Format(DescriptionFormat, "Es befindet sich keine Vakuumpumpe im Fließweg." + ""),
              "AW_VAC_FließwegOhnePumpe");
        }
          
        /// <summary>
        /// Fixed, the same sentence in both texts.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneSammelTank()
        {
            return new DitaText(
              "Es befindet sich kein Kondensatsammeltank im Fließweg.",
              String.Format(DescriptionFormat, "Es befindet sich kein Kondensatsammeltank im Fließweg." + ""),
              "AW_VAC_FließwegOhneSammelTank");
        }
          
        /// <summary>
        /// The minimum fills {0} and the maximum fills {1}, both in metres: ("2", "10") gives
        /// "zwischen 2m und 10m". The values are printed as given, with no comparison between them.
        /// The description gives advice only.
        /// </summary>
        public static DitaText AW_VAC_LaengenSammelanschluss(string minLängeSammelanschluss, string maxLängeSammelanschluss)
        {
            return new DitaText(
              string.Format("Die Länge der Sammelanschlussleitung muss zwischen {0}m und {1}m sein. [ACO]", minLängeSammelanschluss, maxLängeSammelanschluss),
              String.Format(DescriptionFormat, string.Format("Überprüfen Sie die Positionierung des Sammeltanks bzw. der Steigleitung.", minLängeSammelanschluss, maxLängeSammelanschluss) + ""),
              "AW_VAC_LaengenSammelanschluss");
        }
          
        /// <summary>
        /// Unlike most factories, the maximum length is inserted into both texts. The description
        /// repeats the headline without the tag and adds a sentence about tank placement.
        /// </summary>
        public static DitaText AW_VAC_MaxLaengeEinzelanschluss(string maxLängeEinzelanschluss)
        {
            return new DitaText(
              string.Format("Die Länge der längsten Einzelanschlussleitung, die an einem Sammeltank anschlossen ist, darf {0}m nicht überschreiten. [ACO]", maxLängeEinzelanschluss),
              String.Format(DescriptionFormat, string.Format("Die Länge der längsten Einzelanschlussleitung, die an einem Sammeltank anschlossen ist, darf {0}m nicht überschreiten. Überprüfen Sie die Positionierung des Sammeltanks.", maxLängeEinzelanschluss) + ""),
              "AW_VAC_MaxLaengeEinzelanschluss");
        }
          
        /// <summary>
        /// The four values fill the headline in the order pump name, riser height, allowed hose
        /// length and actual length. For example ("P1", "3", "25", "31") reads "... Steigleitung
        /// von 3 m ... von 25 m nicht überschreiten (Ist: 31 m)". The description is fixed and
        /// shows none of them.
        /// </summary>
        public static DitaText AW_VAC_MaxSummeSchlauchLaengen(string pumpenName, string steigleitungsHöhe, string maxSchlauchLänge, string istLänge)
        {
            return new DitaText(
              string.Format("Die Vakuumpumpe '{0}' darf bei einer Steigleitung von {1} m an einem Sammeltank eine max. Schlauchlänge von {2} m nicht überschreiten (Ist: {3} m). [ACO]", pumpenName, steigleitungsHöhe, maxSchlauchLänge, istLänge),
              String.Format(DescriptionFormat, string.Format("Die maximale Schlauchlänge, die an einem Sammeltank anschlossen ist, wird überschritten. Bitte überprüfen Sie die Längen und die Positionierung des Tanks.", pumpenName, steigleitungsHöhe, maxSchlauchLänge, istLänge) + ""),
              "AW_VAC_MaxSummeSchlauchLaengen");
        }
          
        /// <summary>
        /// The limit of one incoming section is literal text; only the section type is variable and
        /// is quoted in both texts.
        /// </summary>
        public static DitaText AW_VAC_MehrAls1EingangsTeilstrecke(string teilstreckenTyp)
        {
            return new DitaText(
              string.Format("Eine Vakuum-Teilstrecke vom Typ '{0}' darf nur 1 eingehende Teilstrecke haben.", teilstreckenTyp),
              String.Format(DescriptionFormat, string.Format("Eine Vakuum-Teilstrecke vom Typ '{0}' darf nur 1 eingehende Teilstrecke haben.", teilstreckenTyp) + ""),
              "AW_VAC_MehrAls1EingangsTeilstrecke");
        }
          
        /// <summary>
        /// Minimum volume first, then actual volume, both in litres. The description suggests a
        /// vacuum tank but shows neither number.
        /// </summary>
        public static DitaText AW_VAC_MindestvolumenRohrnetz(string mindestVolumenRohrnetz, string istVolumenRohrnetz)
        {
            return new DitaText(
              string.Format("Das Mindestvolumen des Rohrnetzes von {0}l ist unterschritten. (Ist: {1}l). [ACO]", mindestVolumenRohrnetz, istVolumenRohrnetz),
              String.Format(DescriptionFormat, string.Format("Bitte überprüfen Sie den Aufbau des Netzes und planen Sie ggfs. einen Vakuumtank ein.", mindestVolumenRohrnetz, istVolumenRohrnetz) + ""),
              "AW_VAC_MindestvolumenRohrnetz");
        }
          
        /// <summary>
        /// The preceding type fills {0} and the following type fills {1}, in that order in both
        /// texts, so the argument order decides which type reads as the predecessor.
        /// </summary>
        public static DitaText AW_VAC_UnerlaubterTeilstreckenTyp(string vorherigerTyp, string aktuellerTyp)
        {
            return new DitaText(
              string.Format("Auf eine Vakuum-Teilstrecke vom Typ '{0}' darf keine Teilstrecke vom Typ '{1}' folgen.", vorherigerTyp, aktuellerTyp),
              String.Format(DescriptionFormat, string.Format("Auf eine Vakuum-Teilstrecke vom Typ '{0}' darf keine Teilstrecke vom Typ '{1}' folgen.", vorherigerTyp, aktuellerTyp) + ""),
              "AW_VAC_UnerlaubterTeilstreckenTyp");
        }
          
        /// <summary>
        /// The found type comes first and the expected type second; both are quoted and repeated
        /// identically in the description.
        /// </summary>
        public static DitaText AW_VAC_UnerwarteterTeilstreckenTyp(string gefundenerTeilstreckenTyp, string erwarteterTeilstreckenTyp)
        {
            return new DitaText(
              string.Format("Unerwarteter Teilstreckentyp '{0}'. Erwartet: '{1}'.", gefundenerTeilstreckenTyp, erwarteterTeilstreckenTyp),
              String.Format(DescriptionFormat, string.Format("Unerwarteter Teilstreckentyp '{0}'. Erwartet: '{1}'.", gefundenerTeilstreckenTyp, erwarteterTeilstreckenTyp) + ""),
              "AW_VAC_UnerwarteterTeilstreckenTyp");
        }
          
        /// <summary>
        /// Fixed, the same sentence in both texts.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtErstesBauteil()
        {
            return new DitaText(
              "Das Vakuumventil muss als erstes Bauteil der Sammelleitung eingeplant werden.",
              String.Format(DescriptionFormat, "Das Vakuumventil muss als erstes Bauteil der Sammelleitung eingeplant werden." + ""),
              "AW_VAC_VakuumVentilNichtErstesBauteil");
        }
          
        /// <summary>
        /// Fixed, the same sentence in both texts.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtHoechsterPunkt()
        {
            return new DitaText(
              "Es darf keine Bauteile höher als das Vakuumventil im Fließweg geben.",
              String.Format(DescriptionFormat, "Es darf keine Bauteile höher als das Vakuumventil im Fließweg geben." + ""),
              "AW_VAC_VakuumVentilNichtHoechsterPunkt");
        }
          
        /// <summary>
        /// The description repeats the headline without its tag and adds a request to check the
        /// bends and the riser routing.
        /// </summary>
        public static DitaText AW_VAC_WinkelInSteigleitung()
        {
            return new DitaText(
              "Innerhalb einer Vakuumssteigleitung dürfen keine Umlenkungen verplant werden. [ACO]",
              String.Format(DescriptionFormat, "Innerhalb einer Vakuumssteigleitung dürfen keine Umlenkungen verplant werden. Bitte überprüfen Sie die Umlenkungen und den Verlauf der Steigleitung." + ""),
              "AW_VAC_WinkelInSteigleitung");
        }
          
        /// <summary>
        /// The headline states the rule and the description gives the reason, avoiding failure or
        /// deposits at the closing mechanism.
        /// </summary>
        public static DitaText AW_VakuumAbsperrVentilNurVertikal()
        {
            return new DitaText(
              "Ein Vakuumabsperrventil darf nur in vertikal verlaufenden Sammelleitungen verplant werden. [ACO]",
              String.Format(DescriptionFormat, "Die Ventile sollten im vertikalen Teil der Rohrleitung angebracht werden, um ein mögliches Versagen oder mögliche Ablagerungen am Verschlussmechanismus zu vermeiden." + ""),
              "AW_VakuumAbsperrVentilNurVertikal");
        }
          
        /// <summary>
        /// The ratio is literal and no lengths are passed, so neither text names the pipes
        /// involved.
        /// </summary>
        public static DitaText AW_VakuumEinzelanschlussleitungLängenProSammler()
        {
            return new DitaText(
              "Das Verhältnis zwischen der längsten und kürzesten Einzeilanschlussleitung darf nicht größer sein als 1:2. [ACO]",
              String.Format(DescriptionFormat, "Um den hydraulischen Abgleich zu gewährleisten, darf das Verhältnis zwischen kürzester und längster Einzelanschlussleitung nicht größer als 1:2 sein. Bitte passen Sie die Länge der Einzelanschlussleitungen an." + ""),
              "AW_VakuumEinzelanschlussleitungLängenProSammler");
        }
          
        /// <summary>
        /// Maximum count first, then actual count in "(Ist: …)". Here the tag comes after the
        /// parenthesis without a closing period, and the description is the same sentence without
        /// the tag.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleAnzahlSammeltanks(string maxAnzahlSammeltanks, string istAnzahlSammeltanks)
        {
            return new DitaText(
              string.Format("Die max. Anzahl der Sammeltanks von {0} wird überschritten (Ist: {1}) [ACO]", maxAnzahlSammeltanks, istAnzahlSammeltanks),
              String.Format(DescriptionFormat, string.Format("Die max. Anzahl der Sammeltanks von {0} wird überschritten (Ist: {1})", maxAnzahlSammeltanks, istAnzahlSammeltanks) + ""),
              "AW_VakuumPumpeMaximaleAnzahlSammeltanks");
        }
          
        /// <summary>
        /// Both heights are in metres and appear only in the headline. The description lists what
        /// counts towards the total height on the suction side.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleLaengeSteigleitungen(string maxHoehenversprung, string istHoehenversprung)
        {
            return new DitaText(
              string.Format("Die max. Gesamthöhe der Höhenversprünge von {0} m wird überschritten (Ist: {1} m) [ACO]", maxHoehenversprung, istHoehenversprung),
              String.Format(DescriptionFormat, string.Format("Diese Höhe muss auf der Saugseite alle Steigleitungen, vertikale Leitungen aufgrund von Hindernissen, Transporttaschen und die Höhe der vertikalen Leitung einschließen.", maxHoehenversprung, istHoehenversprung) + ""),
              "AW_VakuumPumpeMaximaleLaengeSteigleitungen");
        }
          
        /// <summary>
        /// Fixed, the same sentence in both texts.
        /// </summary>
        public static DitaText AW_VakuumVentilAusserhalbSammelleitung()
        {
            return new DitaText(
              "Ein Vakuumventil darf nur innerhalb einer Sammelleitung verplant werden. [ACO]",
              String.Format(DescriptionFormat, "Ein Vakuumventil darf nur innerhalb einer Sammelleitung verplant werden." + ""),
              "AW_VakuumVentilAusserhalbSammelleitung");
        }
          
        /// <summary>
        /// The pressure is printed with a literal hPa unit, so the caller must pass hectopascals.
        /// The same sentence fills both texts.
        /// </summary>
        public static DitaText AW_VerfuegbarerDruckZuKlein(string verfuegbarerDruck)
        {
            return new DitaText(
              string.Format("Der verfügbare geodätische Druck des Fließwegs von {0} hPa reicht nicht aus.", verfuegbarerDruck),
              String.Format(DescriptionFormat, string.Format("Der verfügbare geodätische Druck des Fließwegs von {0} hPa reicht nicht aus.", verfuegbarerDruck) + ""),
              "AW_VerfuegbarerDruckZuKlein");
        }
          
        /// <summary>
        /// The maximum offset fills both texts. The actual offset appears only in the headline, in
        /// parentheses after the limit: ("4", "5.5") gives "... Empfehlung von 4m (5.5m).". The
        /// description ties the limit to a slope below 10°.
        /// </summary>
        public static DitaText AW_ZuLangerVersprungInFallleitung(string maxVersprungInMeter, string versprungInMeter)
        {
            return new DitaText(
              string.Format("Die Summe der horizontalen Versprünge der Fallleitung überschreitet die Empfehlung von {0}m ({1}m).", maxVersprungInMeter, versprungInMeter),
              String.Format(DescriptionFormat, string.Format("Bitte überprüfen Sie den Teilstreckentyp. Bei horizontalen Versprüngen von mehr als {0}m muss das Gefälle von Teilstreckeneingang zu Teilstreckenausgang kleiner 10° sein.", maxVersprungInMeter, versprungInMeter) + ""),
              "AW_ZuLangerVersprungInFallleitung");
        }
          
        /// <summary>
        /// The component name is quoted, and both texts are the same sentence pointing to a scaling
        /// problem when connection positions coincide.
        /// </summary>
        public static DitaText BauteilAnschlussPositionenSindIdentisch(string Bauteil)
        {
            return new DitaText(
              string.Format("Das Bauteil '{0}' kann nicht erfasst werden, da die Anschlusspositionen des Bauteils sich nicht unterscheiden. Dies weist auf ein Problem mit der Skalierung des Bauteils hin.", Bauteil),
              String.Format(DescriptionFormat, string.Format("Das Bauteil '{0}' kann nicht erfasst werden, da die Anschlusspositionen des Bauteils sich nicht unterscheiden. Dies weist auf ein Problem mit der Skalierung des Bauteils hin.", Bauteil) + ""),
              "BauteilAnschlussPositionenSindIdentisch");
        }
          
        /// <summary>
        /// Component variant of BeschriftungsAttributNichtBerechenbar: the headline says "Bauteil"
        /// where the other says "Objekt", and the two descriptions are identical, so only the
        /// headline and key separate them.
        /// </summary>
        public static DitaText BauteilBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return new DitaText(
              string.Format("Die Beschriftungseinstellung enthält das Attribut '{0}', welches für das zu beschriftende Bauteil nicht verfügbar ist.", PropertyName),
              String.Format(DescriptionFormat, string.Format("Bitte passen Sie die Beschriftungseinstellungen an.", PropertyName) + ""),
              "BauteilBeschriftungsAttributNichtBerechenbar");
        }
          
        /// <summary>
        /// The detail text is inserted just before the final period, so a detail that already ends
        /// with a period produces two periods. Both texts are identical.
        /// </summary>
        public static DitaText BauteilDimensionierungNichtMoeglich(string bauteilName, string fehlerDetails)
        {
            return new DitaText(
              string.Format("Eine Dimensionierung des Bauteils '{0}' ist nicht möglich: {1}.", bauteilName, fehlerDetails),
              String.Format(DescriptionFormat, string.Format("Eine Dimensionierung des Bauteils '{0}' ist nicht möglich: {1}.", bauteilName, fehlerDetails) + ""),
              "BauteilDimensionierungNichtMoeglich");
        }
          
        /// <summary>
        /// The count is a preformatted string inserted into the headline; the description asks for
        /// connecting the loose consumers and does not repeat the number.
        /// </summary>
        public static DitaText BauteileSindNichtMitRohrnetzVerbunden(string Anzahl_Bauteile)
        {
            return new DitaText(
              string.Format("Insgesamt sind {0} Bauteile nicht mit dem Rohrnetz verbunden.", Anzahl_Bauteile),
              String.Format(DescriptionFormat, string.Format("Bitte verbinden Sie nicht angeschlossene Bauteile (Verbraucher) schlüssig mit dem Rohrnetz.", Anzahl_Bauteile) + ""),
              "BauteileSindNichtMitRohrnetzVerbunden");
        }
          
        /// <summary>
        /// The component name comes first and the output connection name second, quoted and
        /// identical in both texts.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangAlsEingang(string Bauteil, string AusgangsAnschluss)
        {
            return new DitaText(
              string.Format("Bauteil '{0}' ist falsch angeschlossen: der Ausgangsanschluss '{1}' kann kein Eingang sein.", Bauteil, AusgangsAnschluss),
              String.Format(DescriptionFormat, string.Format("Bauteil '{0}' ist falsch angeschlossen: der Ausgangsanschluss '{1}' kann kein Eingang sein.", Bauteil, AusgangsAnschluss) + ""),
              "BauteilFalschAngeschlossen_AusgangAlsEingang");
        }
          
        /// <summary>
        /// Only the component is named; the connection is described generically as the outlet to
        /// the consumer.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(string Bauteil)
        {
            return new DitaText(
              string.Format("Bauteil '{0}' ist falsch angeschlossen: Der Ausgang zum Verbraucher kann kein Eingang sein.", Bauteil),
              String.Format(DescriptionFormat, string.Format("Bauteil '{0}' ist falsch angeschlossen: Der Ausgang zum Verbraucher kann kein Eingang sein.", Bauteil) + ""),
              "BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein");
        }
          
        /// <summary>
        /// Mirror of the output-as-input notice: component name first, input connection name
        /// second, identical in both texts.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_EingangAlsAusgang(string Bauteil, string EingangsAnschluss)
        {
            return new DitaText(
              string.Format("Bauteil '{0}' ist falsch angeschlossen: Der Eingangsanschluss '{1}' kann kein Ausgang sein.", Bauteil, EingangsAnschluss),
              String.Format(DescriptionFormat, string.Format("Bauteil '{0}' ist falsch angeschlossen: Der Eingangsanschluss '{1}' kann kein Ausgang sein.", Bauteil, EingangsAnschluss) + ""),
              "BauteilFalschAngeschlossen_EingangAlsAusgang");
        }
          
        /// <summary>
        /// The count fills {0} and the type fills {1}, so the count comes first although the type
        /// is the second parameter. The description points the user to a "Drehen" action, and the
        /// escaped quotes keep that word quoted in the output.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut(string Bauteilanzahl, string Bauteil)
        {
            return new DitaText(
              string.Format("{0} Bauteil(e) vom Typ '{1}' sind entgegen der Fließrichtung eingebaut.", Bauteilanzahl, Bauteil),
              String.Format(DescriptionFormat, string.Format("Bitte passen Sie die Ausrichtung an oder verwenden Sie die Funktion \"Drehen\" in der Meldung.", Bauteilanzahl, Bauteil) + ""),
              "BauteilIstFalschHerumEingebaut");
        }
          
        /// <summary>
        /// Reports a passed check rather than a fault. It shares the base of its key with
        /// BauteilIstFalschHerumEingebaut and adds the suffix _Success.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut_Success()
        {
            return new DitaText(
              "Alle Bauteile wurden entsprechend ihrer Fließrichtung eingezeichnet.",
              String.Format(DescriptionFormat, "Alle Bauteile wurden entsprechend ihrer Fließrichtung eingezeichnet." + ""),
              "BauteilIstFalschHerumEingebaut_Success");
        }
          
        /// <summary>
        /// The component is named in the headline only; the description is a general request to
        /// connect it.
        /// </summary>
        public static DitaText BauteilIstNichtMitRohrnetzVerbunden(string bauteil)
        {
            return new DitaText(
              string.Format("Das Bauteil '{0}' ist nicht mit dem Rohrnetz verbunden.", bauteil),
              String.Format(DescriptionFormat, string.Format("Bitte verbinden Sie das Bauteil schlüssig mit dem Rohrnetz.", bauteil) + ""),
              "BauteilIstNichtMitRohrnetzVerbunden");
        }
          
        /// <summary>
        /// Only the first type is quoted; the second is inserted bare, in the role it cannot take.
        /// </summary>
        public static DitaText BauteilKannNichtSoVerwendetWerden(string Bauteiltyp1, string Bauteiltyp2)
        {
            return new DitaText(
              string.Format("Der Bauteiltyp '{0}' kann nicht als {1} verwendet werden.", Bauteiltyp1, Bauteiltyp2),
              String.Format(DescriptionFormat, string.Format("Der Bauteiltyp '{0}' kann nicht als {1} verwendet werden.", Bauteiltyp1, Bauteiltyp2) + ""),
              "BauteilKannNichtSoVerwendetWerden");
        }
          
        /// <summary>
        /// The component name is quoted, and both texts are the same sentence about the component
        /// library.
        /// </summary>
        public static DitaText BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden(string Bauteil)
        {
            return new DitaText(
              string.Format("Das Bauteil '{0}' konnte nicht von der Bauteilbibliothek erstellt werden.", Bauteil),
              String.Format(DescriptionFormat, string.Format("Das Bauteil '{0}' konnte nicht von der Bauteilbibliothek erstellt werden.", Bauteil) + ""),
              "BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden");
        }
          
        /// <summary>
        /// The description holds a literal \r\n inside its sentence, so that text contains a hard
        /// line break in the middle.
        /// </summary>
        public static DitaText BauteilKreuzungsPunktWirdNichtUnterstuetzt()
        {
            return new DitaText(
              "Nicht unterstützter Kreuzungspunkt.",
              String.Format(DescriptionFormat, "Bitte korrigieren Sie die Leitungsführung, damit sich die Anzahl der \r\nAbgänge reduziert bzw. keine Leitung über den Kreuzungspunkt geführt wird." + ""),
              "BauteilKreuzungsPunktWirdNichtUnterstuetzt");
        }
          
        /// <summary>
        /// The component text opens the sentence as {0}, so it becomes the grammatical subject, and
        /// both texts are identical.
        /// </summary>
        public static DitaText BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar(string bauteil)
        {
            return new DitaText(
              string.Format("{0} ist in Teilstreckennennweite nicht verfügbar. Es musste eine kleinere Dimension gewählt werden.", bauteil),
              String.Format(DescriptionFormat, string.Format("{0} ist in Teilstreckennennweite nicht verfügbar. Es musste eine kleinere Dimension gewählt werden.", bauteil) + ""),
              "BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar");
        }
          
        /// <summary>
        /// The component fills the first parentheses and the product sequence the second. The
        /// description offers removing the fixing or switching the material configuration.
        /// </summary>
        public static DitaText BauteilProduktNichtVerfuegbar(string bauteil, string produktfolge)
        {
            return new DitaText(
              string.Format("Die in dem Bauteil ({0}) festgesetzte Produktfolge ist in der aktuellen Materialkonfiguration nicht verfügbar ({1}).", bauteil, produktfolge),
              String.Format(DescriptionFormat, string.Format("Bitte heben Sie die Festsetzung auf oder wechseln Sie die Materialkonfiguration.", bauteil, produktfolge) + ""),
              "BauteilProduktNichtVerfuegbar");
        }

        /// <summary>
        /// The component is quoted, followed by the actual flow, the minimum and the maximum of the
        /// characteristic curve, all in l/s. Both texts are identical, and the caller decides that
        /// the flow lies outside the range.
        /// </summary>
        public static DitaText BauteilWirdAusserhalbSeinerKennlinieBetrieben(string Bauteil, string tatsaechlicher_Volumenstrom, string minimaler_Volumenstrom_nach_Kennlinie, string maximaler_Volumenstrom_nach_Kennlinie)
        {
            return new DitaText(
              string.Format("Das Teilstrecken-Bauteil '{0}' wird außerhalb seiner Kennlinie betrieben. Teilstrecken-Volumenstrom: {1} l/s. Kennlinien-Minimum: {2} l/s. Maximum: {3} l/s.", Bauteil, tatsaechlicher_Volumenstrom, minimaler_Volumenstrom_nach_Kennlinie, maximaler_Volumenstrom_nach_Kennlinie),
              String.Format(DescriptionFormat, string.Format("Das Teilstrecken-Bauteil '{0}' wird außerhalb seiner Kennlinie betrieben. Teilstrecken-Volumenstrom: {1} l/s. Kennlinien-Minimum: {2} l/s. Maximum: {3} l/s.", Bauteil, tatsaechlicher_Volumenstrom, minimaler_Volumenstrom_nach_Kennlinie, maximaler_Volumenstrom_nach_Kennlinie) + ""),
              "BauteilWirdAusserhalbSeinerKennlinieBetrieben");
        }

        /// <summary>
        /// Fixed, the same sentence in both texts, ending with a question about a wrongly placed
        /// bypass.
        /// </summary>
        public static DitaText BeimischverfahrenBittePruefenSieDieSchaltung()
        {
            return new DitaText(
              "Beimischverfahren: Bitte prüfen Sie die Schaltung. Der Zirkulationskreis der Abzweigteilstrecke konnte keinem Zirkulationskreis eindeutig zugewiesen werden. Evtl. Bypass falsch gesetzt?",
              String.Format(DescriptionFormat, "Beimischverfahren: Bitte prüfen Sie die Schaltung. Der Zirkulationskreis der Abzweigteilstrecke konnte keinem Zirkulationskreis eindeutig zugewiesen werden. Evtl. Bypass falsch gesetzt?" + ""),
              "BeimischverfahrenBittePruefenSieDieSchaltung");
        }
          
        /// <summary>
        /// Fixed, the same sentence in both texts, suggesting several T-pieces in sequence for more
        /// than two branches.
        /// </summary>
        public static DitaText BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich()
        {
            return new DitaText(
              "Beimischverfahren: Es ist nur eine einfache Verzweigung in 2 Wege möglich. Bitte setzen Sie mehrere T-Stücke hintereinander, falls dies so gewollt ist.",
              String.Format(DescriptionFormat, "Beimischverfahren: Es ist nur eine einfache Verzweigung in 2 Wege möglich. Bitte setzen Sie mehrere T-Stücke hintereinander, falls dies so gewollt ist." + ""),
              "BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich");
        }
          
        /// <summary>
        /// Fixed, the same sentence in both texts, asking for the bypass to be connected elsewhere.
        /// </summary>
        public static DitaText BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf()
        {
            return new DitaText(
              "Beimischverfahren: Die Vorlauf-Teilstrecke verzweigt sich in zwei 2 Vorlauf-Wege. An dieser Stelle können Sie keinen Zirkulations-Bypass anschließen. Bitte schließen Sie den Bypass an einer anderen Stelle an.",
              String.Format(DescriptionFormat, "Beimischverfahren: Die Vorlauf-Teilstrecke verzweigt sich in zwei 2 Vorlauf-Wege. An dieser Stelle können Sie keinen Zirkulations-Bypass anschließen. Bitte schließen Sie den Bypass an einer anderen Stelle an." + ""),
              "BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf");
        }
          
        /// <summary>
        /// The nominal size follows a literal "DN ", so pass the bare number. Both texts are
        /// identical.
        /// </summary>
        public static DitaText BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten(string Nennweite)
        {
            return new DitaText(
              string.Format("Beim Übergang zur nächsten Druckstufe wird die stete Rohrverjüngung nicht eingehalten. Weiter mit Rohr in DN {0}.", Nennweite),
              String.Format(DescriptionFormat, string.Format("Beim Übergang zur nächsten Druckstufe wird die stete Rohrverjüngung nicht eingehalten. Weiter mit Rohr in DN {0}.", Nennweite) + ""),
              "BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten");
        }
          
        /// <summary>
        /// Object variant of BauteilBeschriftungsAttributNichtBerechenbar; the property name
        /// appears only in the headline.
        /// </summary>
        public static DitaText BeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return new DitaText(
              string.Format("Die Beschriftungseinstellung enthält das Attribut '{0}', welches für das zu beschriftende Objekt nicht verfügbar ist.", PropertyName),
              String.Format(DescriptionFormat, string.Format("Bitte passen Sie die Beschriftungseinstellungen an.", PropertyName) + ""),
              "BeschriftungsAttributNichtBerechenbar");
        }
          
        /// <summary>
        /// This is the only factory that HTML-encodes its arguments, and it does so only in the
        /// description. The headline gets the raw template name and error text, while the
        /// description gets WebUtility.HtmlEncode output, so an error containing "&lt;" reads
        /// "&amp;lt;" in the description but not in the headline.
        /// </summary>
        public static DitaText BeschriftungsVorlageKannNichtGeladenWerden(string Beschriftungsvorlage, string Fehlermeldung)
        {
            return new DitaText(
              string.Format("Die Beschriftungsvorlage '{0}' kann nicht geladen werden: {1}", Beschriftungsvorlage, Fehlermeldung),
              String.Format(DescriptionFormat, string.Format("Die Beschriftungsvorlage '{0}' kann nicht geladen werden: {1}", System.Net.WebUtility.HtmlEncode(Beschriftungsvorlage), System.Net.WebUtility.HtmlEncode(Fehlermeldung)) + ""),
              "BeschriftungsVorlageKannNichtGeladenWerden");
        }
    }
}
