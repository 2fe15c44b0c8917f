/*
 * Builds DitaText objects that carry German messages about problems found in a pipe network
 * design, with one static factory method per message. Each method calls the DitaText constructor
 * with three arguments in the same order: a short message, a longer description, and the method's
 * own name taken with nameof. The description is passed as the first argument to string.Format,
 * with the class's DescriptionFormat as the format string. The methods share no state beyond
 * reading DescriptionFormat and need no call order, and every call returns a new object. String
 * parameters are inserted into the texts as given, so callers format numbers and units beforehand.
 */
namespace Talrovel.Common.Exceptions
{
    public partial class DitaText
    {
        /// <summary>
        /// Puts Anschlusssituation and Bauteil into both the message and the description with the
        /// same wording, and puts Bauteil in single quotes. For Anschlusssituation "A" and Bauteil
        /// "B", both read "Zetawert A von 'B' kann nicht ermittelt werden.". A null argument
        /// renders as empty text in the interpolation rather than throwing.
        /// </summary>
        public static DitaText ZetawertVonBauteilKannNichtErmitteltWerden(string Anschlusssituation, string Bauteil)
        {
            // The interpolated description is an argument of string.Format, not part of its format
            // string. Braces inside Bauteil or Anschlusssituation are therefore copied literally
            // and cannot break the formatting. Only DescriptionFormat itself is parsed for
            // placeholders.
            return new DitaText(
                $"Zetawert {Anschlusssituation} von '{Bauteil}' kann nicht ermittelt werden.",
                string.Format(DescriptionFormat, $"Zetawert {Anschlusssituation} von '{Bauteil}' kann nicht ermittelt werden."),
                nameof(ZetawertVonBauteilKannNichtErmitteltWerden));
        }

        /// <summary>
        /// Takes no input, so the result always carries the same text. The message asks for a check
        /// of ambient temperatures and section lengths, and the description adds that the
        /// circulation system may be dispensable.
        /// </summary>
        public static DitaText ZirkulationsSystemUeberfluessig()
        {
            return new DitaText(
                "Überflüssiges Zirkulationssystem: bitte Umgebungstemperaturen und Teilstreckenlängen überprüfen.",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie die betroffenen Teilstrecken und deren Umgebungstemperaturen. Unter Umständen kann auf das Zirkulationssystem verzichtet werden."),
                nameof(ZirkulationsSystemUeberfluessig));
        }

        /// <summary>
        /// Shares its message word for word with ZirkulationszweigOhneVolumenstromPwhc, so the two
        /// results differ only in the description and the nameof identifier. This description
        /// requires the mean ambient temperature of the circulating cold-water sections to be above
        /// the supply temperature.
        /// </summary>
        public static DitaText ZirkulationszweigOhneVolumenstromPwcc()
        {
            return new DitaText(
                "Ein Zirkulationszweig ohne Zirkulationsvolumenstrom ist nicht erlaubt.",
                string.Format(DescriptionFormat, $"Bitte stellen Sie sicher, dass mindestens eine Teilstrecke des Zirkulationszweigs eine Länge größer 0 hat.\r\nAußerdem muss die mittlere Umgebungstemperatur der zirkulierenden Kaltwasser-Teilstrecken größer als die Vorlauftemperatur sein."),
                nameof(ZirkulationszweigOhneVolumenstromPwcc));
        }

        /// <summary>
        /// Counterpart of ZirkulationszweigOhneVolumenstromPwcc with the same message. Here the
        /// description refers to warm-water sections and requires their mean ambient temperature to
        /// be below the supply temperature. Both descriptions also ask for at least one section
        /// with a length above 0.
        /// </summary>
        public static DitaText ZirkulationszweigOhneVolumenstromPwhc()
        {
            return new DitaText(
                "Ein Zirkulationszweig ohne Zirkulationsvolumenstrom ist nicht erlaubt.",
                string.Format(DescriptionFormat, $"Bitte stellen Sie sicher, dass mindestens eine Teilstrecke des Zirkulationszweigs eine Länge größer 0 hat.\r\nAußerdem muss die mittlere Umgebungstemperatur der zirkulierenden Warmwasser-Teilstrecken kleiner als die Vorlauftemperatur sein."),
                nameof(ZirkulationszweigOhneVolumenstromPwhc));
        }

        /// <summary>
        /// Message and description carry the same sentence, worded as a recommendation ("sollten").
        /// The method name contains the character ü, and nameof returns it unchanged, so the
        /// identifier passed to the constructor includes it.
        /// </summary>
        public static DitaText ZonenregulierVentilFolgtKeineRücklaufverschraubung()
        {
            return new DitaText(
                "Die Heizkörper nach einem Zonenregulierventil sollten mit einer Rücklaufverschraubung angeschlossen sein.",
                string.Format(DescriptionFormat, $"Die Heizkörper nach einem Zonenregulierventil sollten mit einer Rücklaufverschraubung angeschlossen sein."),
                nameof(ZonenregulierVentilFolgtKeineRücklaufverschraubung));
        }

        /// <summary>
        /// Fixed text with no parameters. Message and description are the same sentence.
        /// </summary>
        public static DitaText ZonenregulierVentilFolgtThermostatventil()
        {
            return new DitaText(
                "Unzulässiges Thermostatventil nach Zonenregulierventil.",
                string.Format(DescriptionFormat, $"Unzulässiges Thermostatventil nach Zonenregulierventil."),
                nameof(ZonenregulierVentilFolgtThermostatventil)
                );
        }

        /// <summary>
        /// Druckdifferenz is inserted as given, followed by the unit hPa, into both texts. For
        /// Druckdifferenz "12,5", both read "... es fehlen 12,5 hPa. ...". No rounding or unit
        /// conversion happens here.
        /// </summary>
        public static DitaText ZuGeringerDruckInTeilstrecke(string Druckdifferenz)
        {
            return new DitaText(
                $"Nicht genügend Druck in Teilstrecke: es fehlen {Druckdifferenz} hPa. Hinzu kommt ggf. noch der Druckverlust der nachfolgenden Teilstrecken.",
                string.Format(DescriptionFormat, $"Nicht genügend Druck in Teilstrecke: es fehlen {Druckdifferenz} hPa. Hinzu kommt ggf. noch der Druckverlust der nachfolgenden Teilstrecken."),
                nameof(ZuGeringerDruckInTeilstrecke));
        }

        /// <summary>
        /// Only mindestWertDruckGefaelle is used in both texts, while medium,
        /// mittleresDruckGefaelle and Fliessweg appear only in the message. For medium "X",
        /// mittleresDruckGefaelle "5", Fliessweg "3" and mindestWertDruckGefaelle "8", the message
        /// names the option path 'Zirkulation/X', 5 hPa/m, flow path 3 and a minimum of 8 hPa/m.
        /// The description then suggests raising the value to 8 hPa/m. The description is an HTML
        /// list with CRLF line breaks.
        /// </summary>
        public static DitaText ZuGeringerDruckInTwZirkulationsFliessweg(string medium, string mittleresDruckGefaelle, string Fliessweg, string mindestWertDruckGefaelle)
        {
            return new DitaText(
                $"Das in den Optionen unter 'Zirkulation/{medium}' eingestellte mittlere Druckgefälle von {mittleresDruckGefaelle} hPa/m kann in Fließweg {Fliessweg} nicht eingehalten werden. Mindestwert: {mindestWertDruckGefaelle} hPa/m.",
                string.Format(DescriptionFormat, $"\r\n    Bitte prüfen Sie:    \r\n    <ul>\r\n  <li>ob Nennweiten in der Zirkulation festgelegt wurden.</li>\r\n  <li>ob eine Erhöhung des Wertes für das mittlere Druckgefälle auf {mindestWertDruckGefaelle} hPa/m in Frage kommt.\r\n        Bitte beachten Sie, dass der Pumpendruck durch diese Maßnahme entsprechend steigen würde.</li>\r\n  <li>ob eine Erhöhung des Wertes für die maximale Fließgeschwindigkeit in der Zirkulation in Frage kommt.</li>\r\n</ul>"),
                nameof(ZuGeringerDruckInTwZirkulationsFliessweg));
        }

        /// <summary>
        /// The description is a fixed HTML list of items to check, written as a plain string
        /// literal without interpolation, so none of the three parameters reaches it.
        /// MinimalerFliessDruck and FehlenderDruck go into the message with the unit hPa, and
        /// Fliessweg names the flow path.
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg(string MinimalerFliessDruck, string Fliessweg, string FehlenderDruck)
        {
            return new DitaText(
                $"Der minimale Fließdruck von {MinimalerFliessDruck} hPa wird in Fließweg {Fliessweg} unterschritten. Es fehlen {FehlenderDruck} hPa.",
                string.Format(DescriptionFormat, "\r\n    Bitte prüfen Sie:\r\n    <ul>\r\n  <li>die Druckverluste im Fließweg</li>\r\n  <li>den Mindestversorgungsdruck pmin(V)</li>\r\n  <li>die Länge des Fließwegs (ggf. Teilstreckenlängen der Realität anpassen)</li>\r\n  <li>die Rohrnetzgeometrie (mittige Einspeisung in die Rohrnetzstruktur bevorzugen)</li>\r\n  <li>die Mindestfließdruckanforderung an hydraulisch ungünstigen Entnahmearmaturen</li>\r\n  <li>die Einstellungen der maximalen Druckverluste für Apparate in den Auslegungsoptionen</li>\r\n  <li>ob eine Druckerhöhungsanlage (DEA) erforderlich ist</li>\r\n</ul>"),
                nameof(ZuGeringerFliesswegDruckEntnahmeFliessweg));
        }

        /// <summary>
        /// Both values are inserted into both texts, each followed by m/s. No comparison between
        /// them happens here; the method only words the result.
        /// </summary>
        public static DitaText ZuGrosseFliessGeschwInVerteiler(string fließGeschwindigkeitProdukt, string maxFließGeschwindigkeit)
        {
            return new DitaText(
                $"Die Fließgeschwindigkeit {fließGeschwindigkeitProdukt} m/s im Verteiler ist größer als die maximal zulässige Fließgeschwindigkeit {maxFließGeschwindigkeit} m/s.",
                string.Format(DescriptionFormat, $"Die Fließgeschwindigkeit {fließGeschwindigkeitProdukt} m/s im Verteiler ist größer als die maximal zulässige Fließgeschwindigkeit {maxFließGeschwindigkeit} m/s."),
                nameof(ZuGrosseFliessGeschwInVerteiler));
        }

        /// <summary>
        /// gewuenschteNennweite is placed after "DN " in both texts, so passing "DN 50" would print
        /// "DN DN 50". For hydrantenTyp "T" and gewuenschteNennweite "50", the text asks for a pipe
        /// of at least DN 50 for hydrant line T.
        /// </summary>
        public static DitaText ZuKleineNennweiteFuerHydrantenLeitung(string hydrantenTyp, string gewuenschteNennweite)
        {
            return new DitaText(
                $"Nennweite zu klein. Für die Hydrantenleitung {hydrantenTyp} wird ein Rohr in mindestens DN {gewuenschteNennweite} benötigt.",
                string.Format(DescriptionFormat, $"Nennweite zu klein. Für die Hydrantenleitung {hydrantenTyp} wird ein Rohr in mindestens DN {gewuenschteNennweite} benötigt."),
                nameof(ZuKleineNennweiteFuerHydrantenLeitung));
        }

        /// <summary>
        /// Neither length gets a unit appended, unlike the hPa and m/s messages in this class.
        /// maximaleLaenge and aktuelleLaenge must therefore already include a unit if one should be
        /// shown.
        /// </summary>
        public static DitaText ZuleitungSicherheitsVentilZuLang(string maximaleLaenge, string aktuelleLaenge)
        {
            return new DitaText(
                $"Die Leitung vom Wärmeerzeuger zum Sicherheitsventil darf maximal {maximaleLaenge} lang sein. Aktuelle Länge: {aktuelleLaenge}.",
                string.Format(DescriptionFormat, $"Die Leitung vom Wärmeerzeuger zum Sicherheitsventil darf maximal {maximaleLaenge} lang sein. Aktuelle Länge: {aktuelleLaenge}."),
                nameof(ZuleitungSicherheitsVentilZuLang));
        }

        /// <summary>
        /// Takes no parameters. The limit of one component per T-piece connection exists only as
        /// wording, and no count is checked here.
        /// </summary>
        public static DitaText ZuvieleBauteileAnTStueck()
        {
            return new DitaText(
                "Es darf nur ein Bauteil mit dem T-Stück-Anschluss verbunden werden.",
                string.Format(DescriptionFormat, $"Es darf nur ein Bauteil mit dem T-Stück-Anschluss verbunden werden."),
                nameof(ZuvieleBauteileAnTStueck));
        }

        /// <summary>
        /// Fixed text stating the limit of one bypass line per supply section. Message and
        /// description are identical.
        /// </summary>
        public static DitaText ZuvieleBypassLeitungen()
        {
            return new DitaText(
                "An eine Vorlauf-Teilstrecke darf maximal eine Bypass-Leitung angeschlossen werden.",
                string.Format(DescriptionFormat, $"An eine Vorlauf-Teilstrecke darf maximal eine Bypass-Leitung angeschlossen werden."),
                nameof(ZuvieleBypassLeitungen));
        }

        /// <summary>
        /// The limit of one expansion vessel per hydraulic distribution system is fixed in the text
        /// and written as the digit 1.
        /// </summary>
        public static DitaText ZuvieleHzMags()
        {
            return new DitaText(
                "Pro hydraulischem Verteilsystem darf maximal 1 Membranausdehnungsgefäß eingezeichnet werden.",
                string.Format(DescriptionFormat, $"Pro hydraulischem Verteilsystem darf maximal 1 Membranausdehnungsgefäß eingezeichnet werden."),
                nameof(ZuvieleHzMags));
        }

        /// <summary>
        /// Same shape as ZuvieleHzMags but for safety valves. The two differ only in the component
        /// named and in their nameof identifiers.
        /// </summary>
        public static DitaText ZuvieleHzSicherheitsVentile()
        {
            return new DitaText(
                "Pro hydraulischem Verteilsystem darf maximal 1 Sicherheitsventil eingezeichnet werden.",
                string.Format(DescriptionFormat, $"Pro hydraulischem Verteilsystem darf maximal 1 Sicherheitsventil eingezeichnet werden."),
                nameof(ZuvieleHzSicherheitsVentile));
        }

        /// <summary>
        /// The description starts and ends with CRLF and spaces and puts the typographic quotes „
        /// and “ around ignorieren and Beheben. These characters pass through string.Format
        /// unchanged because they are not braces.
        /// </summary>
        public static DitaText ZuVieleMischverbraucherHinterThermostation()
        {
            return new DitaText(
                "Zur Reduzierung der Leistungsanforderung wird nach VDI-Richtlinie 2072 empfohlen, nur die beiden größten PWH-Verbraucher pro Wohneinheit zu betrachten.",
                string.Format(DescriptionFormat, "\r\n  Bitte setzen Sie die weiteren Verbraucher auf Durchflussberechnung „ignorieren“ oder führen Sie die Schnellfunktion  „Beheben“ aus, um nur die zwei größten PWH-Verbraucher zu berücksichtigen. \r\n  "),
                nameof(ZuVieleMischverbraucherHinterThermostation));
        }

        /// <summary>
        /// Fixed text about too many regulating valves in one supply area. Neither a count nor a
        /// limit is part of it.
        /// </summary>
        public static DitaText ZuvieleRegulierventileInVersorgungsbereich()
        {
            return new DitaText(
                "Es sind zuviele Regulierventile in einem Versorgungsbereich vorhanden",
                string.Format(DescriptionFormat, $"Es sind zuviele Regulierventile in einem Versorgungsbereich vorhanden"),
                nameof(ZuvieleRegulierventileInVersorgungsbereich));
        }

        /// <summary>
        /// The limit of two return sections on the mixer bypass is written out as a word ("zwei")
        /// in both texts.
        /// </summary>
        public static DitaText ZuvieleRuecklaeufeAnBypass()
        {
            return new DitaText(
                "Es dürfen maximal zwei Rücklauf-Teilstrecken mit dem Mischer-Bypass verbunden werden.",
                string.Format(DescriptionFormat, $"Es dürfen maximal zwei Rücklauf-Teilstrecken mit dem Mischer-Bypass verbunden werden."),
                nameof(ZuvieleRuecklaeufeAnBypass));
        }

        /// <summary>
        /// Takes no parameters, and both texts are identical. The result carries no count of the
        /// invalid ring lines.
        /// </summary>
        public static DitaText ZuVieleUngueltigeRingleitungen()
        {
            return new DitaText(
                "Zu viele ungültige Ringleitungen erkannt.",
                string.Format(DescriptionFormat, $"Zu viele ungültige Ringleitungen erkannt."),
                nameof(ZuVieleUngueltigeRingleitungen));
        }

        /// <summary>
        /// Fixed text stating that at most one supply section may follow a bypass supply section.
        /// </summary>
        public static DitaText ZuvieleVorlaufTeilstreckenImBypass()
        {
            return new DitaText(
                "Auf eine Bypass-Vorlauf-Teilstrecke darf maximal eine Vorlauf-Teilstrecke folgen.",
                string.Format(DescriptionFormat, $"Auf eine Bypass-Vorlauf-Teilstrecke darf maximal eine Vorlauf-Teilstrecke folgen."),
                nameof(ZuvieleVorlaufTeilstreckenImBypass));
        }

        public static DitaText AW_DruckleitungFließgeschwindigkeitsbereichverlassen(string fließgeschwindigkeit)
        {
            return new DitaText(
                $"Fließgeschwindigkeit ist außerhalb des zulässigen Bereichs von 0,7 - 2,3 m/s ({fließgeschwindigkeit} m/s). [DIN EN 12056-4 | Abs. 6.1]",
                string.Format(DescriptionFormat, $"Über die nach EN\u00A012056-2 festgelegten Bemessungen hinaus ist zu berücksichtigen, dass die Fließgeschwindigkeit in der Druckleitung 0,7 m/s nicht unterschreiten bzw. 2,3 m/s nicht überschreiten darf."),
                nameof(AW_DruckleitungFließgeschwindigkeitsbereichverlassen));
        }

        /// <summary>
        /// The $ prefix has no placeholders here, so the message is a constant. The description
        /// states the rule behind the short message.
        /// </summary>
        public static DitaText AW_DruckleitungInunbelüftetemAnschluss()
        {
            return new DitaText(
                $"Unzulässige Anbindung der Druckleitung. [DIN EN 12056-4 | Abs. 5.2]",
                string.Format(DescriptionFormat, $"Druckleitungen von Abwasserhebeanlagen dürfen nicht an Abwasserfallleitungen, sondern müssen immer an die belüftete Grundleitung oder Sammelleitung angeschlossen werden."),
                nameof(AW_DruckleitungInunbelüftetemAnschluss));
        }

        /// <summary>
        /// The rule itself is stated in the message, and the description only asks for a check of
        /// the drawing.
        /// </summary>
        public static DitaText AW_DruckleitungunterhalbRSEgrenze()
        {
            return new DitaText(
                $"Die Druckleitung der Abwasserhebeanlage muss mit der Sohle der Rückstauschleife mindestens über die Rückstauebene geführt werden. [DIN EN 12056-4 | Abs. 5.2]",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie die Zeichnung."),
                nameof(AW_DruckleitungunterhalbRSEgrenze));
        }

        /// <summary>
        /// The 10 m limit is fixed in the text. gesamtlaenge appears in parentheses with no unit
        /// added, so for "12 m" the message shows "(12 m)" ahead of the bracketed reference.
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeBelueftet(string gesamtlaenge)
        {
            return new DitaText(
                $"Eine belüftete Einzelanschlussleitung darf nicht länger als 10 m sein ({gesamtlaenge}). [DIN 1986-100 | Abs. 14.1.3.2]",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes."),
                nameof(AW_EinzelanschlussleitungLaengeBelueftet));
        }

        /// <summary>
        /// Unvented counterpart of AW_EinzelanschlussleitungLaengeBelueftet, with a 4 m limit. Its
        /// description adds that venting extends the permitted length to 10 m.
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeUnbelueftet(string gesamtlaenge)
        {
            return new DitaText(
                $"Eine unbelüftete Einzelanschlussleitung darf nicht länger als 4 m sein ({gesamtlaenge}). [DIN 1986-100 | Abs. 14.1.3.1]",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.\r\n  Durch eine Belüftung der Einzelanschlussleitung kann die Länge auf 10 m erweitert werden.\r\n"),
                nameof(AW_EinzelanschlussleitungLaengeUnbelueftet));
        }

        /// <summary>
        /// Takes no parameters. Both texts require a connection between the stack and the direct
        /// secondary vent on every floor.
        /// </summary>
        public static DitaText AW_FallleitungAnschlussDirekteNebenlüftung()
        {
            return new DitaText(
                $"Eine direkte Nebenlüftung ist in jeder Etage mit der Fallleitung zu verbinden. [DIN EN 12056-2 | Abs. 4.3.2]",
                string.Format(DescriptionFormat, $"Bitte stellen Sie in jeder Etage eine Verbindung zwischen der Fallleitung und der direkten Nebenlüftung her."),
                nameof(AW_FallleitungAnschlussDirekteNebenlüftung));
        }

        /// <summary>
        /// Fixed text for a minimum distance of 1 m before the outlet bend of an offset. The 10 m
        /// fall height named in the description is not a parameter and is not checked here.
        /// </summary>
        public static DitaText AW_FallleitungsverzugAusleitungGrößer10m()
        {
            return new DitaText(
                $"Der Mindestabstand von 1 m vor dem Ablaufbogen einer Verziehung wird nicht eingehalten. [DIN 1986-100 | Abs. 6.2.2.3]",
                string.Format(DescriptionFormat, $"Ab einer Fallhöhe von 10 m sind Anschlüsse im Bereich einer Verziehung mit einem Mindestabstand von 1 m vor dem ablaufseitigen Bogen einer Verziehung an die liegende Leitung zu führen."),
                nameof(AW_FallleitungsverzugAusleitungGrößer10m));
        }

        /// <summary>
        /// Like AW_FallleitungsverzugAusleitungGrößer10m, but for the distance behind the inlet
        /// bend. The 10 m and 1 m values are fixed text.
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitung10bis22m()
        {
            return new DitaText(
                $"Der Mindestabstand von 1 m hinter dem Zulaufbogen einer Verziehung wird nicht eingehalten. [DIN 1986-100 | Abs. 6.2.2.3]",
                string.Format(DescriptionFormat, $"Ab einer Fallhöhe von 10 m sind Anschlüsse im Bereich einer Verziehung mit einem Mindestabstand von 1 m hinter dem Zulauf einer Verziehung an die liegende Leitung zu führen."),
                nameof(AW_FallleitungsverzugEinleitung10bis22m));
        }

        /// <summary>
        /// Variant for fall heights from 22 m, with a distance of 1,5 m. Neither this method nor
        /// AW_FallleitungsverzugEinleitung10bis22m takes a height, so the choice between them is
        /// made outside these methods.
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitungGrößer22m()
        {
            return new DitaText(
                $"Der Mindestabstand von 1,5 m hinter dem Zulaufbogen einer Verziehung wird nicht eingehalten. [DIN 1986-100 | Abs. 6.2.2.4]",
                string.Format(DescriptionFormat, $"Ab einer Fallhöhe von 22 m sind Anschlüsse im Bereich einer Verziehung mit einem Mindestabstand von 1,5 m hinter dem Zulauf einer Verziehung an die liegende Leitung zu führen."),
                nameof(AW_FallleitungsverzugEinleitungGrößer22m));
        }

        /// <summary>
        /// The message writes the bound as "&lt;=2m". The description is fixed and not derived from
        /// any value.
        /// </summary>
        public static DitaText AW_FallleitungsverzugKleinerGleich2m()
        {
            return new DitaText(
                $"Anschlüsse in einen Fallleitungsverzug <=2m sind nicht zulässig. [DIN 1986-100 | Abs. 6.2.2.3]",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie den konstruktven Aufbau des Rohrnetzes."),
                nameof(AW_FallleitungsverzugKleinerGleich2m));
        }

        /// <summary>
        /// Reports which sizing rule set is used rather than a violation. Message and description
        /// share the sentence, and the message adds a bracketed tag.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungGeberit()
        {
            return new DitaText(
                $"Fallleitungsverzüge werden hydraulisch optimiert nach Geberit-Regelwerk bemessen. [Geberit]",
                string.Format(DescriptionFormat, $"Fallleitungsverzüge werden hydraulisch optimiert nach Geberit-Regelwerk bemessen."),
                nameof(AW_FallleitungsverzugsBemessungGeberit));
        }

        /// <summary>
        /// Counterpart of AW_FallleitungsverzugsBemessungGeberit that names Prandtl-Colebrook
        /// sizing. The two differ only in their text and nameof identifier.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungStandard()
        {
            return new DitaText(
                $"Fallleitungsverzüge werden hydraulisch optimiert nach Prandtl-Colebrook bemessen. [DIN EN 12056-2 | Abs. 6.6.1]",
                string.Format(DescriptionFormat, $"Fallleitungsverzüge werden hydraulisch optimiert nach Prandtl-Colebrook bemessen."),
                nameof(AW_FallleitungsverzugsBemessungStandard));
        }

        /// <summary>
        /// mindestNennweite follows "DN " in the message only. The description is a general request
        /// to check the inputs.
        /// </summary>
        public static DitaText AW_MindestLueftungsNennweiteWirdNichtEingehalten(string mindestNennweite)
        {
            return new DitaText(
                $"Der minimale Querschnitt von DN {mindestNennweite} der Lüftungsleitung wird nicht eingehalten.",
                string.Format(DescriptionFormat, $"Bitte prüfen Sie die vorgenommenen Eingaben."),
                nameof(AW_MindestLueftungsNennweiteWirdNichtEingehalten));
        }

        /// <summary>
        /// The message limits unvented connection lines up to DN70 to 4 m and shows gesamtlaenge in
        /// parentheses. The description suggests venting to extend the length to 10 m.
        /// </summary>
        public static DitaText AW_ObjektbisEndeDN70Unbelueftet(string gesamtlaenge)
        {
            return new DitaText(
                $"Eine unbelüftete Anschlussleitung kleiner gleich DN70 darf nicht länger als 4 m sein ({gesamtlaenge}). [DIN 1986-100 | Abs. 14.1.3.3]",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.\r\n  Durch eine Belüftung der Einzelanschlussleitung kann die Länge auf 10 m erweitert werden."),
                nameof(AW_ObjektbisEndeDN70Unbelueftet));
        }

        /// <summary>
        /// Fixed text. The description repeats the message sentence without its bracketed tag.
        /// </summary>
        public static DitaText AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss()
        {
            return new DitaText(
                $"Objekte, die oberhalb der Rückstauebene liegen, dürfen nicht über einen Rückstauverschluss entwässert werden. [Kessel]",
                string.Format(DescriptionFormat, $"Objekte, die oberhalb der Rückstauebene liegen, dürfen nicht über einen Rückstauverschluss entwässert werden."),
                nameof(AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss));
        }

        /// <summary>
        /// versatz is shown in the message in parentheses after the 3 m limit. It is also passed to
        /// string.Format as an extra argument at index 1. Since the description contains no
        /// versatz, the value reaches the description only if DescriptionFormat has a {1}
        /// placeholder; otherwise string.Format ignores it.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheBelueftet(string versatz)
        {
            return new DitaText(
                $"Eine belüftete Anschlussleitung darf Δh von 3 m nicht überschreiten ({versatz}). [DIN 1986-100 | Abs. 14.1.3.2]",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.\r\n", versatz),
                nameof(AW_ObjektZuFallleitungHoeheBelueftet));
        }

        /// <summary>
        /// Unvented version with a 1 m height limit. Unlike the vented variant, it does not pass
        /// versatz to string.Format. Its description contains a tab and notes that venting raises
        /// the permitted height to 3 m.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheUnbeluefet(string versatz)
        {
            return new DitaText(
                $"Eine unbelüftete Anschlussleitung darf Δh von 1 m nicht überschreiten ({versatz}). [DIN 1986-100 | Abs. 14.1.3.3]",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.\r\n\tDurch eine Belüftung der Einzelanschlussleitung kann die Höhe auf 3 m erweitert werden.\r\n"),
                nameof(AW_ObjektZuFallleitungHoeheUnbeluefet));
        }

        /// <summary>
        /// Vented length check with a 10 m limit. gesamtlaenge appears only in the message, in
        /// parentheses.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeBelueftet(string gesamtlaenge)
        {
            return new DitaText(
                $"Eine belüftete Anschlussleitung darf nicht länger als 10 m sein ({gesamtlaenge}). [DIN 1986-100 | Abs. 14.1.3.2]",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.\r\n"),
                nameof(AW_ObjektZuFallleitungtLaengeBelueftet));
        }

        /// <summary>
        /// The message names a fixed 10 m limit for unvented lines. That number is independent of
        /// gesamtlaenge, which is only displayed.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeUnbelueftet(string gesamtlaenge)
        {
            return new DitaText(
                $"Eine unbelüftete Anschlussleitung darf nicht länger als 10 m sein ({gesamtlaenge}). [DIN 1986-100 | Abs. 14.1.3.3]",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.\r\n"),
                nameof(AW_ObjektZuFallleitungtLaengeUnbelueftet));
        }

        /// <summary>
        /// gesamtwinkel is shown as given next to the fixed 270° limit, with no degree sign
        /// appended to it. The description notes that venting lifts the limit on bends.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungUmlenkungUnbelueftet(string gesamtwinkel)
        {
            return new DitaText(
                $"Eine unbelüftete Anschlussleitung darf nicht mehr als 270° Umlenkungen haben ({gesamtwinkel}). [DIN 1986-100 | Abs. 14.1.3.1]",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie den konstruktiven Aufbau des Rohrnetzes.\r\n     Durch eine Belüftung der Anschlussleitung wird die Begrenzung der maximalen Umlenkungen aufgehoben.\r\n"),
                nameof(AW_ObjektZuFallleitungUmlenkungUnbelueftet));
        }

        /// <summary>
        /// Takes no parameters. The description is the same request to check the drawing that
        /// AW_RSE_LüftungspunktUnterhalb and AW_DruckleitungunterhalbRSEgrenze use.
        /// </summary>
        public static DitaText AW_RSE_KanalanbindungOberhalb()
        {
            return new DitaText(
                $"Die Kanalanbindung befindet sich oberhalb der Rückstauebene.",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie die Zeichnung."),
                nameof(AW_RSE_KanalanbindungOberhalb));
        }

        /// <summary>
        /// Fixed text about vent end points or vent valves below the backflow level. The method
        /// name contains ü, which nameof keeps unchanged.
        /// </summary>
        public static DitaText AW_RSE_LüftungspunktUnterhalb()
        {
            return new DitaText(
                $"Lüftungsendpunkte bzw. Belüftungsventile unterhalb der Rückstauebene.",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie die Zeichnung."),
                nameof(AW_RSE_LüftungspunktUnterhalb));
        }

        public static DitaText AW_RSE_ObjekteunterhalbohneAHA()
        {
            return new DitaText(
                $"Entwässerungsobjekte unterhalb der Rückstauebene müssen über eine Hebeanlage entwässert werden oder benötigen einen Rückstauverschluss zum Schutz gegen Rückstauwasser. [DIN EN 12056-4 | Abs. 4]",
                string.Format(DescriptionFormat, $"Der Schutz gegen Rückstau erfolgt durch Abwasserhebeanlagen mit Rückstauschleife (siehe Bilder\u00A01 und 2). Nur die Ausführung mit Rückstauschleife bietet einen hohen Grad an Sicherheit gegen Rückstau."),
                nameof(AW_RSE_ObjekteunterhalbohneAHA));
        }

        /// <summary>
        /// Fixed text requiring a settling section of at least 1 m before and after a backflow
        /// preventer. The two texts match apart from the bracketed tag in the message.
        /// </summary>
        public static DitaText AW_RückstauVerschlussOhneBeruhigungsstrecke()
        {
            return new DitaText(
                $"Vor und nach einem Rückstauverschluss muss eine Beruhigungsstrecke von mindestens 1 m eingeplant werden. [Kessel]",
                string.Format(DescriptionFormat, $"Vor und nach einem Rückstauverschluss muss eine Beruhigungsstrecke von mindestens 1 m eingeplant werden."),
                nameof(AW_RückstauVerschlussOhneBeruhigungsstrecke));
        }

        /// <summary>
        /// Fixed text. The description suggests changing the usage type or adjusting the network
        /// layout.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungUnterschiedlicheNutzung()
        {
            return new DitaText(
                $"Es ist nicht zulässig unterschiedliche Nutzungen an eine Sammelanschlussleitung anzuschließen [DIN 1986-100 | Abs.14.1.3.3]",
                string.Format(DescriptionFormat, $"Bitte ändern Sie die Nutzungsart oder passen Sie den Aufbau des Rohrnetzes entsprechend an."),
                nameof(AW_SammelanschlussleitungUnterschiedlicheNutzung));
        }

        /// <summary>
        /// teilstreckenTyp is quoted in the message. It is also handed to string.Format as the
        /// argument at index 1, which the description text does not contain, so it shows there only
        /// if DescriptionFormat references {1}.
        /// </summary>
        public static DitaText AW_SammelGrundLeitungMit90GradWinkel(string teilstreckenTyp)
        {
            return new DitaText(
                $"Richtungsänderungen in eine Teilstrecke vom Typ '{teilstreckenTyp}' dürfen nur mit Bögen ≤ 45° ausgeführt werden. [DIN 1986-100 | Abs. 6.1.6]",
                string.Format(DescriptionFormat, $"Bitte verwenden Sie nur Winkel und T-Stücke mit 45 Grad Winkeln.", teilstreckenTyp),
                nameof(AW_SammelGrundLeitungMit90GradWinkel));
        }

        /// <summary>
        /// AnzahlTeilstrecken starts the message, so for "3" it reads "3 Teilstrecke(n) sind auf
        /// dem Layer LT zu zeichnen.". The count is also passed to string.Format as a surplus
        /// argument at index 1, as in AW_SammelGrundLeitungMit90GradWinkel.
        /// </summary>
        public static DitaText AW_SWFTLeitungenOhneAbflussvolumenstrom(string AnzahlTeilstrecken)
        {
            return new DitaText(
                $"{AnzahlTeilstrecken} Teilstrecke(n) sind auf dem Layer LT zu zeichnen.",
                string.Format(DescriptionFormat, $"Es befinden sich Lüftungsteilstrecken in einem anderen Medium. Bitte passen Sie das Medium der Teilstrecke auf Lüftung (LT) an.", AnzahlTeilstrecken),
                nameof(AW_SWFTLeitungenOhneAbflussvolumenstrom));
        }

        /// <summary>
        /// The description breaks mid-sentence with a CRLF followed by spaces. That whitespace is
        /// kept verbatim in the formatted result.
        /// </summary>
        public static DitaText AW_UmgehungslueftungOhneFallleitung()
        {
            return new DitaText(
                $"Die Teilstrecke mit eingehender Umgehungslüftung kann nicht dimensioniert werden. [DIN 1986-100 | Abs. 14.1.6.3]",
                string.Format(DescriptionFormat, $"Die Teilstrecke mit eingehender Umgehungslüftung kann nicht dimensioniert werden, da keine angeschlossene \r\n    Fallleitung gefunden wurde. Bitte überprüfen Sie die Teilstreckentypen und nehmen Sie gegebenenfalls Änderungen vor."),
                nameof(AW_UmgehungslueftungOhneFallleitung));
        }

        /// <summary>
        /// Medium1 and Medium2 are quoted in the message in that order, so "A" and "B" give "...
        /// von 'A' auf 'B' ...". Both are also passed to string.Format at indexes 1 and 2, which
        /// the description text does not use.
        /// </summary>
        public static DitaText AW_UnzulässigerMediumsWechselInFließweg(string Medium1, string Medium2)
        {
            return new DitaText(
                $"Unzulässiger Wechsel des Mediums von '{Medium1}' auf '{Medium2}' im Fließweg.",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie die beteiligten Bauteile.", Medium1, Medium2),
                nameof(AW_UnzulässigerMediumsWechselInFließweg));
        }

        /// <summary>
        /// Takes no parameters. The message reports that a low point was found, and the description
        /// says full pipes caused by low points are to be avoided.
        /// </summary>
        public static DitaText AW_ZeichnungSenkeInLeitungssystem()
        {
            return new DitaText(
                "Es wurde eine Senke gefunden.",
                string.Format(DescriptionFormat, $"Vollgefüllte Rohre durch Senken sind zu vermeiden."),
                nameof(AW_ZeichnungSenkeInLeitungssystem));
        }

        /// <summary>
        /// The message asks for an entry angle of 88,5° into the stack. This value is fixed in the
        /// string and not a parameter.
        /// </summary>
        public static DitaText FallleitungBenoetigt90GradEinleitung()
        {
            return new DitaText(
                $"Die Einleitung in eine Fallleitung sollte in 88,5° erfolgen. [DIN 1986-100 | Abs.6.2.2.1]",
                string.Format(DescriptionFormat, $"Bitte passen Sie den Winkel der Anschlussleitung zur Fallleitung entsprechend an."),
                nameof(FallleitungBenoetigt90GradEinleitung));
        }

        /// <summary>
        /// Fixed text. The single-family-house exception is stated in words only, and no check for
        /// it happens here.
        /// </summary>
        public static DitaText LueftungsVentilInHauptLueftung()
        {
            return new DitaText(
                "Hauptlüftungen müssen durch einen Lüftungsendpunkt und nicht durch ein Lüftungsventil angeschlossen werden (Ausnahme: Einfamilienhaus). [DIN 1986-100 | Abs.6.5.5]",
                string.Format(DescriptionFormat, $"Hauptlüftungen müssen durch einen Lüftungsendpunkt und nicht durch ein Lüftungsventil angeschlossen werden (Ausnahme: Einfamilienhaus)."),
                nameof(LueftungsVentilInHauptLueftung));
        }

        /// <summary>
        /// The description is an HTML list of two items to check. The reference in the message is
        /// fixed text and not derived from the method name.
        /// </summary>
        public static DitaText NichtNachTab7Din1986Dimensionierbar()
        {
            return new DitaText(
                $"Die Sammelanschlussleitung übersteigt die Anwendungsgrenzen für unbelüftete Sammelanschlussleitungen. [DIN 1986-100 | Abs. 14.1.3.3]",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie:\r\n    <ul>\r\n  <li>die Belüftung der Sammelanschlussleitung</li>\r\n  <li>die Zuweisung des Teilstreckentyps</li>\r\n</ul>"),
                nameof(NichtNachTab7Din1986Dimensionierbar));
        }

        /// <summary>
        /// Fixed text asking for a check of the insulation on inside rainwater pipes.
        /// </summary>
        public static DitaText RW_DaemmungInnenliegend()
        {
            return new DitaText(
                $"Innenliegende Regenwasserleitungen sind gegen Schwitzwasser zu schützen. [DIN 1986-100 | Abs. 6.3.2]",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie die Dämmung."),
                nameof(RW_DaemmungInnenliegend));
        }

        /// <summary>
        /// The message places herstellerVerweis directly after a period with no space, so any
        /// separating space must be part of the passed value. For "8", "R" and "9", the message
        /// says the maximum of 8 m for pipe system R is exceeded at 9 m. All four parameters are
        /// also passed to string.Format as surplus arguments at indexes 1 to 4.
        /// </summary>
        public static DitaText RW_EinsatzRohrsystemStauhoehe(string maximaleGeodätischeHöhe, string rohrSystem, string maxRealeGeodätischeHöhe, string herstellerVerweis)
        {
            return new DitaText(
                $"Die maximale geodätische Höhe von {maximaleGeodätischeHöhe} m für das Rohrsystem {rohrSystem} ist überschritten: {maxRealeGeodätischeHöhe} m.{herstellerVerweis}",
                string.Format(DescriptionFormat, $"Bitte überprüfen Sie das ausgewählte Rohrsystem und die maximale geodätische Höhe bzw. halten Sie Rücksprache mit dem Hersteller des Rohrsystems.", maximaleGeodätischeHöhe, rohrSystem, maxRealeGeodätischeHöhe, herstellerVerweis),
                nameof(RW_EinsatzRohrsystemStauhoehe));
        }

        /// <summary>
        /// Message and description speak only of the mixer. The call keeps the usual argument order
        /// of message, description, then the nameof identifier.
        /// </summary>
        public static DitaText HzPumpeVorMischer()
        {
            return new DitaText(
                    $"Mischer ist für den Einsatzzweck nicht geeignet.",
                    string.Format(DescriptionFormat, "Bitte ändern Sie den Schaltungsaufbau oder tauschen Sie den Mischer gegen ein Ventil."),
                    nameof(HzPumpeVorMischer));
        }
    }
}
