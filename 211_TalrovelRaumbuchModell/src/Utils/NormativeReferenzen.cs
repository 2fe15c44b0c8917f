/*
 * Holds quoted drinking-water hygiene citations as string constants and a table that maps the
 * numbers 1 to 12 to them. Each text begins with a source line, then a CRLF, then the quoted
 * passage, and "[...]" marks elided wording. Callers can fetch a citation either by constant name
 * or by its number.
 */
namespace Talrovel.Raumbuch.Modell.Utils
{
    public static class NormativeReferenzen
    {
        /// <summary>
        /// Keys run from 1 to 12 without gaps, and each points to a different constant. The
        /// constants are compile-time values, so they are already set when this static field is
        /// initialized, even though they are declared below it. The field is readonly, but the
        /// dictionary itself can still have entries added or replaced at run time.
        /// </summary>
        public static readonly Dictionary<int, string> Referenzen = new Dictionary<int, string>
        {
            {1, Din1988_200_36Betriebstemperatur},
            {2, VdiDvgw6023_2013_04Zeile2 },
            {3, DvgwForschungsvorhabenLegionellenImKaltwasserJuli2019 },
            {4, DvgwInformationWasserNr90Juli2016Zeile4 },
            {5, DvgwInformationWasserNr90Juli2016Zeile5 },
            {6, RobertKochInstitutFebruar2013EpidemiologischesBulletinNr8 },
            {7, Din1988_300_81Trinkwasserentnahmestellen },
            {8, VdiDvgw6023_2013_04Zeile8 },
            {9, DvgwArbeitsblattW551_64Zirkulationssysteme },
            {10, AnforderungenDerHygieneAnDieWasserversorgung },
            {11, DvgwArbeitsblattW551_543Zirkulationssysteme },
            {12, DvgwArbeitsblattW551_51AllgemeineAnforderungen },
        };
        /// <summary>
        /// Like every constant here, this value is copied into calling assemblies at compile time,
        /// so a change reaches them only after they are rebuilt.
        /// </summary>
        public const string Din1988_200_36Betriebstemperatur =
            "DIN 1988-200, 3.6 Betriebstemperatur\r\n" +
            "Bei bestimmungsgemäßem Betrieb darf maximal 30 s nach dem vollen Öffnen einer Entnahmestelle die Temperatur des Trinkwassers kalt 25 °C nicht übersteigen und die Temperatur des Trinkwassers warm muss mindestens 55 °C erreichen.";

        /// <summary>
        /// The Zeile suffix matches the table key here, as it does for keys 4, 5 and 8; renumbering
        /// the table without renaming breaks that match.
        /// </summary>
        public const string VdiDvgw6023_2013_04Zeile2 =
            "VDI/DVGW 6023:2013-04\r\n" +
            "Hygiene in Trinkwasser-Installationen - Anforderungen an Planung, Ausführung, Betrieb und Instandhaltung.\r\n" +
            "Die Leitungsführung und die Anordnung der Entnahmestellen sind so zu planen, dass ein höchstmöglicher Wasseraustausch erreicht wird. Einzelzuleitungen sollen auch im Hinblick auf Ausstoßzeiten so kurz wie möglich sein.";

        public const string DvgwForschungsvorhabenLegionellenImKaltwasserJuli2019 =
            "DVGW Forschungsvorhaben: Legionellen im Kaltwasser (Juli 2019)\r\n" +
            "Anforderungen an den bestimmungsgemäßen Betrieb kaltgehender Trinkwasser-Installationen unter dem Gesichtspunkt der Vermehrung von Legionellen (W 201629).\r\n" +
            "Bei Einhaltung der Vorgaben in den Regelwerken DIN 1988-200 und VDI/DVGW 6023 (04/2013) (d. h. im Kaltwasser wird maximal 30 Sekunden nach Öffnen der Entnahmestelle eine Temperatur von 25 °C nicht überschritten) wird eine Vermehrung von Legionellen sicher vermieden.\r\n" +
            "Dabei wird unterstellt, dass in einer bestimmungsgemäß betriebenen Trinkwasserinstallation mehrmals am Tag das Wasser in allen Leitungsteilen ausgetauscht wird.";

        /// <summary>
        /// Keys 4 and 5 share the same source line and differ only in the quoted passage, so the
        /// source line alone does not identify an entry.
        /// </summary>
        public const string DvgwInformationWasserNr90Juli2016Zeile4 =
            "DVGW-Information WASSER Nr. 90, Juli 2016\r\n" +
            "Informationen und Erläuterungen zu Anforderungen des DVGW Arbeitsblattes W 551.\r\n" +
            "Damit[...] das Trinkwasser (kalt) in Technikzentralen sowie Installationsschächten und -kanälen mit Wärmequellen nicht auf eine Temperatur von über 25 °C erwärmt wird, ist ein ausreichender Wasseraustausch sicherzustellen.";

        public const string DvgwInformationWasserNr90Juli2016Zeile5 =
            "DVGW-Information WASSER Nr. 90, Juli 2016\r\n" +
            "In der Praxis hat sich gezeigt, dass bei Trinkwassertemperaturen unter 20 °C nur sehr selten Legionellen nachgewiesen werden (DVGW-Information Wasser Nr. 74).";

        /// <summary>
        /// A two-part text: the source line and a single sentence, with no subtitle line as in the
        /// VDI/DVGW entries.
        /// </summary>
        public const string RobertKochInstitutFebruar2013EpidemiologischesBulletinNr8 =
            "Robert Koch Institut (Februar 2013) Epidemiologisches Bulletin Nr. 8\r\n" +
            "Legionellen können sich bei Temperaturen unter 20 °C nicht nennenswert vermehren.";

        public const string Din1988_300_81Trinkwasserentnahmestellen =
            "DIN 1988-300, 8.1 Trinkwasserentnahmestellen\r\n" +
            "Einzelzuleitungen zu Entnahmearmaturen müssen so kurz wie möglich sein. Ein Wasservolumen von 3 l ist als Obergrenze einzuhalten; kleinere Wasservolumina sind anzustreben.";

        /// <summary>
        /// Repeats the source heading of key 2 together with only its last sentence, and is kept
        /// under a separate key.
        /// </summary>
        public const string VdiDvgw6023_2013_04Zeile8 =
            "VDI/DVGW 6023:2013-04\r\n" +
            "Hygiene in Trinkwasser-Installationen - Anforderungen an Planung, Ausführung, Betrieb und Instandhaltung.\r\n" +
            "Einzelzuleitungen sollen auch im Hinblick auf Ausstoßzeiten so kurz wie möglich sein.";

        public const string DvgwArbeitsblattW551_64Zirkulationssysteme =
            "DVGW Arbeitsblatt W 551, 6.4 Zirkulationssysteme\r\n" +
            "Zirkulationssysteme [...] sind so zu betreiben, dass die Wassertemperatur im System um nicht mehr als 5 K gegenüber der Warmwasseraustrittstemperatur des Trinkwassererwärmers unterschritten wird.";

        /// <summary>
        /// Splitting at the first CRLF still yields the source line, which here is a full sentence
        /// ending in a period.
        /// </summary>
        public const string AnforderungenDerHygieneAnDieWasserversorgung =
            "Anforderungen der Hygiene an die Wasserversorgung, Anlage zu Ziffer 4.4.6 und 6.7 der 'Richtlinie für die Erkennung, Verhütung und Bekämpfung von Krankenhausinfektionen', Dezember 1988.\r\n" +
            "Für die Installation von Systemen sind Zirkulationsleitungen mit möglichst kurzen Verbindungen zur Entnahmestelle anzustreben. In diesen Zirkulationsleitungen darf die Warmwassertemperatur 55°C nicht unterschreiten. Die Warmwassertemperatur muss unmittelbar vor dem Mischen am Auslaß noch mindestens 55 °C betragen.";

        public const string DvgwArbeitsblattW551_543Zirkulationssysteme =
            "DVGW Arbeitsblatt W 551, 5.4.3 Zirkulationssysteme\r\n" +
            "Stockwerks- und/oder Einzelzuleitungen mit einem Wasservolumen 3 Liter können ohne Zirkulationsleitungen gebaut werden.";

        /// <summary>
        /// The inner quotes are single quotes, so the C# string needs no escaping.
        /// </summary>
        public const string DvgwArbeitsblattW551_51AllgemeineAnforderungen =
            "DVGW Arbeitsblatt W 551, 5.1 Allgemeine Anforderungen\r\n" +
            "Die [...] '3 Liter Wasservolumen' für Leitungsanlagen sind als Obergrenze zu verstehen, kleinere Wasservolumina sind anzustreben.";

    }
}
