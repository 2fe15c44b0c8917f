/*
 * Builds the German user messages for pipe network checks as DitaText objects. Each factory method
 * passes three values: a short one-line text, often ending in a bracketed standard reference, then
 * an HTML body made by inserting a fixed or interpolated fragment into cssStyleTemplate as
 * argument 0, then its own method name via nameof, which tracks renames. The methods share no
 * state apart from cssStyleTemplate and can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte {
    public static partial class DitaTextFactory {
        /// <summary>
        /// Takes no arguments, so every call yields the same text. The body is a bulleted HTML list
        /// of three things to check: short circuits, ring T-pieces and the A-valve in AB flushing.
        /// </summary>
        public static DitaText UngueltigeRingleitungErkannt() {
            return new DitaText("Ungültige Ringleitung bzw. Kurzschluss " +
                "erkannt.",
                string.Format(format: cssStyleTemplate, arg0: "\r\n" +
                    "    Ringleitungen werden nur im Abgang von " +
                    "Strömungsteilern bzw. Ringleitungs-T-Stücken " +
                    "unterstützt.\r\n" +
                    "    Bitte prüfen Sie:\r\n" +
                    "    <ul>\r\n" +
                    "  <li>die Leitungsführung auf Kurzschlüsse und " +
                    "fügen Sie ggfs. Überbögen ein</li>\r\n" +
                    "  <li>ob sich in den Ringleitungen ohne Strömungsteiler " +
                    "ein Ringleitungs-T-Stück befindet</li>\r\n" +
                    "  <li>bei Kurzschlüssen in der AB-Spültechnik, dass vor " +
                    "der Überlagerung der Spülfließwege ein A-Ventil eingebaut " +
                    "ist</li>\r\n" +
                    "</ul>"),
                nameof(UngueltigeRingleitungErkannt));
        }

        /// <summary>
        /// The short text sets the required pair against the actual pair, for example
        /// "Mindestanforderung für WT: (a | b) - Aktuell: (c | d) [VDI 6003]". The body lists two
        /// ways to raise the draw-off flow and two ways to cut the non-circulating volume.
        /// </summary>
        public static DitaText VerbraucherHatKomfortKlasseNull(string bauteilname,
            string sollentnahme, string sollausstosszeit,
            string istentnahme, string istausstosszeit) {
            // The five strings are inserted exactly as given, so any units or number formatting
            // must already be in them.
            return new DitaText("Erreichen einer Komfortklasse nach VDI6003 nicht" +
                    $" möglich. Mindestanforderung für {bauteilname}: ({sollentnahme} | {sollausstosszeit}) -" +
                    $" Aktuell: ({istentnahme} | {istausstosszeit}) [VDI 6003]",
                string.Format(format: cssStyleTemplate, arg0: "\r\n" +
                    $"      Bitte erhöhen Sie den Entnahmedurchfluss durch:\r\n" +
                    "      <ul>\r\n" +
                    "  <li>Erhöhung des Berechnungsdurchflusses</li>\r\n" +
                    "  <li>Erhöhung des verfügbaren Entnahmedrucks</li>\r\n" +
                    "</ul>\r\n" +
                    $"      Bzw. reduzieren Sie das nicht zirkulierende Volumen durch:\r\n" +
                    "      <ul>\r\n" +
                    "  <li>Reduzierung der Nennweiten</li>\r\n" +
                    "  <li>Kürzen der Teilstrecken bzw. nähere Anbindung " +
                    "an die Zirkulation</li>\r\n" +
                    "</ul>"),
                nameof(VerbraucherHatKomfortKlasseNull));
        }

        /// <summary>
        /// Short text and HTML body carry the same interpolated sentence, so the error message and
        /// section name show up in both.
        /// </summary>
        public static DitaText ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden(
            string Fehlermeldung, string Durchgangsteilstrecke) {
            return new DitaText($"Zirkulationsvolumenstrom-Verteilung kann nicht berechnet werden: {Fehlermeldung} Durchgangsteilstrecke" +
                     $": {Durchgangsteilstrecke}.",
                string.Format(format: cssStyleTemplate, arg0: $"Zirkulationsvolumenstrom-Verteilung kann nicht berechnet werden: {Fehlermeldung} Durchgangsteilstrecke" +
                     $": {Durchgangsteilstrecke}."),
                nameof(ZirkulationsvolumenstromVerteilungKannNichtBerechnetWerden));
        }

        /// <summary>
        /// A success message. The DIN 1988-300 reference appears only in the short text, and the
        /// body repeats the sentence without it.
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg_Success() {
            return new DitaText("Der geforderte Mindestfließdruck wird an allen " +
                "Entnahmearmaturen eingehalten. [DIN 1988-300 | Abs. 5.2.1]",
                string.Format(format: cssStyleTemplate, arg0: "Der geforderte Mindestfließdruck wird an allen " +
                    "Entnahmearmaturen eingehalten."),
                nameof(ZuGeringerFliesswegDruckEntnahmeFliessweg_Success));
        }

        /// <summary>
        /// The two values are interpolated only into the short text. They are also passed to
        /// string.Format as arguments 1 and 2, but they only show up in the body where
        /// cssStyleTemplate contains {1} or {2}.
        /// </summary>
        public static DitaText ZuGrosseMischverbraucherDruckdifferenz(
            string maxdppwcpwh, string druckdifferenz) {
            return new DitaText("Die maximale Differenz der Fließdrücke PWC " +
                $"/ PWH von {maxdppwcpwh} wurde überschritten. ({druckdifferenz}) [DIN EN 806-2 " +
                "| Abs. 9.3]",
                string.Format(format: cssStyleTemplate, arg0: "Um eine korrekte Funktionsfähigkeit der Mischarmatur sicherzustellen, " +
                    $"wird empfohlen die maximale Differenz in den Fließdrücken der Entnahmefließwege einzuhalten.",
                 maxdppwcpwh, druckdifferenz),
                nameof(ZuGrosseMischverbraucherDruckdifferenz));
        }

        /// <summary>
        /// The body gives a fixed DN20 upper limit and three remedies. As in the mixer method,
        /// nennweite reaches the body only through a {1} placeholder in the template.
        /// </summary>
        public static DitaText ZuGrosseRingNennweite(string nennweite) {
            return new DitaText("Nennweite der Ringleitung " +
                $"{nennweite}.",
                string.Format(format: cssStyleTemplate, arg0: "Um die Effektivität des Stömungsteilers zu erhöhen, wird empfohlen Nennweiten von " +
                    "max. DN20 im Ring zu dimensionieren.\r\n<ul>\r\n" +
                    "  <li>Teilen Sie die Verbraucher auf mehrere kurze Ringe auf.</li>\r\n" +
                    "  <li>Ändern Sie die Leitungsführung zur Verkürzung der Teilstrecken.</li>\r\n" +
                    "  <li>Reduzieren Sie die Einzelwiderstände im Rohrsystem.</li>\r\n" +
                    "</ul>",
                 nennweite),
                nameof(ZuGrosseRingNennweite));
        }

        /// <summary>
        /// The limit value appears in both texts: after "größer als" in the short text, and as
        /// ΣVR_max in the body.
        /// </summary>
        public static DitaText ZuGrosserRingVolumenstrom(string maxVolumenstrom) {
            return new DitaText("Der Summendurchfluss der Ringleitung ist größer als " +
                $"{maxVolumenstrom}.",
                string.Format(format: cssStyleTemplate, arg0: $"Eine hygienische Durchströmung der Ringleitung kann bei zu hohen " +
                    $"Summendurchflüssen nicht sichergestellt werden (ΣVR_max {maxVolumenstrom})."),
                nameof(ZuGrosserRingVolumenstrom));
        }
    }
}
