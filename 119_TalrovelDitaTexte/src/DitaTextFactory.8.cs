/*
 * Supplies static factory methods that each build a DitaText message for one hydraulic,
 * drinking-water or drainage planning problem, starting from a fixed German short text into which
 * some methods insert caller-supplied strings. Each method then derives a long HTML description.
 * All but the first method do this by handing text to ditaTemplate, either the short text alone or
 * a separate body text followed by the short text. The first method writes its HTML document
 * inline instead. Every result receives the creating method's own name through nameof as the third
 * constructor argument, so that identifier changes whenever a method is renamed. The methods share
 * no state and can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Builds the message for differing flow temperatures within one hydraulic section; unlike
        /// the rest of the class it does not use ditaTemplate and assembles the full HTML page
        /// itself.
        /// </summary>
        public static DitaText ErzeugergruppeVorlauftemperaturenUnterschiedlich()
        {
            var shortDescription = "Die Vorlauftemperaturen innerhalb eines hydraulischen Abschnitts müssen identisch sein.";
            // Verbatim interpolated string: doubled quotes emit the attribute quotes, and doubled
            // braces emit the literal CSS braces, which single braces would otherwise turn into
            // interpolation holes. The one hole inserts a constant literal whose wording differs
            // from shortDescription (it adds a hint to check mixers and generators), so editing
            // one text does not update the other.
            var longDescription =
$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Die Vorlauftemperaturen innerhalb eines hydraulischen Abschnittes müssen identisch sein. Bitte überprüfen Sie die Vorlauftemperaturen an Mischern und Erzeugern."}</p>
    </div>
  </body>
</html>";

            // nameof resolves at compile time to the method name, giving the message its
            // identifier without a separate string constant.
            return new DitaText(shortDescription,
                                longDescription,
                                nameof(ErzeugergruppeVorlauftemperaturenUnterschiedlich));
        }


        public static DitaText EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst()
        {
            var shortDescription = "Es kann kein hydraulischer Kreis gebildet werden, da der Rücklauf nicht an einer Vorlaufteilstrecke desselben Wärme- bzw. Kälteerzeugers beginnt.";
            // Single-argument form of ditaTemplate: the short text is the only content passed, so
            // short and long description come from the same sentence.
            var longDescription = ditaTemplate(shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst));
        }

        /// <summary>
        /// Cold-water counterpart of the warm-water circulation check below; both take no arguments
        /// and produce constant texts.
        /// </summary>
        public static DitaText EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            var shortDescription = "Es gibt keinen Kaltwasser-Fließweg desselben Kaltwasserkühlers, der mit dieser Kaltwasser-Zirkulations-Teilstrecke verbunden ist.";
            var longDescription = ditaTemplate(shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst));
        }

        public static DitaText EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
        {
            // The text here speaks of a circulation path that must begin with a layer connector,
            // not of a missing warm-water path as the method name suggests; callers see only this
            // text.
            var shortDescription = "Der Zirkulationsfließweg muss mit einem Layerverbinder beginnen.";
            var longDescription = ditaTemplate(shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst));
        }

        /// <summary>
        /// Parameters are plain strings inserted as given, so any formatting or naming must be done
        /// by the caller.
        /// </summary>
        public static DitaText EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden(string Bauteil,
                                                                                  string Anschluss,
                                                                                  string RohrOderBauteilAnschlussName)
        {

            // Example: Bauteil "Pumpe", Anschluss "A1", RohrOderBauteilAnschlussName "Rohr 1"
            // gives "Für das Bauteil Pumpe mit dem Anschluss A1 kann keine Verbindung auf Rohr 1
            // ermittelt werden."; a null argument is interpolated as an empty string.
            var shortDescription = $"Für das Bauteil {Bauteil} mit dem Anschluss {Anschluss} kann keine Verbindung auf {RohrOderBauteilAnschlussName} ermittelt werden.";
            // Two-argument form: first an HTML fragment listing what to check (the pipe sequence
            // and the component's product sequence), then the short text. The verbatim string
            // keeps its line breaks and indentation, and it has no holes, so the braces-free
            // markup is emitted unchanged.
            var longDescription = ditaTemplate($@"Bitte prüfen Sie:
   <ul>
  <li>die Rohrfolge</li>
  <li>die Produktfolge des Bauteils</li>
</ul>", shortDescription);

            return new DitaText(shortDescription, 
                                longDescription,
                                nameof(EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden));
        }

        /// <summary>
        /// Cold-water and warm-water circulation-circuit messages differ only in the strand named
        /// (cold-water section of the same cooler versus warm-water section of the same heater).
        /// </summary>
        public static DitaText EsKannKeinKaltwasserZirkulationsKreisGebildetWerden()
        {
            var shortDescription = "Es kann kein Zirkulationskreis gebildet werden, da die Zirkulation nicht an einer Kaltwasserteilstrecke desselben Kaltwasserkühlers beginnt.";
            var longDescription = ditaTemplate(shortDescription);

            return new DitaText(shortDescription, 
                                longDescription,
                                nameof(EsKannKeinKaltwasserZirkulationsKreisGebildetWerden));
        }

        public static DitaText EsKannKeinWarmwasserZirkulationsKreisGebildetWerden()
        {
            var shortDescription = "Es kann kein Zirkulationskreis gebildet werden, da die Zirkulation nicht an einer Warmwasserteilstrecke desselben Trinkwassererwärmers beginnt.";
            var longDescription = ditaTemplate(shortDescription);

            return new DitaText(shortDescription, 
                                longDescription,
                                nameof(EsKannKeinWarmwasserZirkulationsKreisGebildetWerden));
        }

        public static DitaText EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst(string Apparat,
                                                                                                string Auslegungsvolumenstrom,
                                                                                                string maximal_zulaessige_Druckdifferenz)
        {
            // Apparat is wrapped in single quotes; the volume flow and pressure difference are
            // inserted bare, so units appear only if they are already part of the argument
            // strings.
            var shortDescription = $"Es konnte kein '{Apparat}' gefunden werden, dessen Druckverlust bei einem Spitzenvolumenstrom von {Auslegungsvolumenstrom} kleiner als {maximal_zulaessige_Druckdifferenz} ist.";
            var longDescription = ditaTemplate(shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst));
        }

        public static DitaText EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden(string tsDn)
        {
            // The text already supplies the "DN " prefix: tsDn "100" yields "DN 100", whereas
            // passing "DN 100" would yield "DN DN 100".
            var shortDescription = $"Es ist keine Brandschutzmanschette für die TS-Nennweite DN {tsDn} verfügbar.";
            // The body text is a fixed instruction to match the sleeve's nominal size to the TS
            // nominal size; the short text follows as the second argument.
            var longDescription = ditaTemplate(
                $"Bitte passen Sie die Nennweite der Brandschutzmanschette der TS-Nennweite an.", shortDescription);

            return new DitaText(shortDescription, 
                                longDescription,
                                nameof(EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden));
        }

        public static DitaText EsKonnteKeinePassendePumpeErmitteltWerden(string VolumenstromMitEinheit, 
                                                                         string Druckdifferenz)
        {
            var shortDescription = $"Es konnte keine passende Pumpe ermittelt werden, die bei dem Volumenstrom {VolumenstromMitEinheit} eine Druckdifferenz von {Druckdifferenz} erzeugt.";
            // The body text repeats the short text word for word, so a wording change has to be
            // made in both strings.
            var longDescription = ditaTemplate(
                $"Es konnte keine passende Pumpe ermittelt werden, die bei dem Volumenstrom {VolumenstromMitEinheit} eine Druckdifferenz von {Druckdifferenz} erzeugt.", shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(EsKonnteKeinePassendePumpeErmitteltWerden));
        }

        public static DitaText EsKonnteKeinInlinerFormstueckErmitteltWerden()
        {
            var shortDescription = "Es konnte kein Inliner-Formstück ermittelt werden. Evtl. müssen Sie die Rohrreihe für den Teilstreckentyp 'Inliner Hüllrohr' anpassen.";
            var longDescription = ditaTemplate(shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(EsKonnteKeinInlinerFormstueckErmitteltWerden));
        }

        public static DitaText EsKonnteKeinPassendesProduktErmitteltWerden(string Bauteil, 
                                                                           string Nennweite)
        {
            // The message states that neither the given nominal size nor any larger one was
            // available. Example: Bauteil "Ventil", Nennweite "25" gives "für 'Ventil' in
            // Nennweite DN 25 oder größer".
            var shortDescription = $"Es konnte kein passendes Produkt für '{Bauteil}' in Nennweite DN {Nennweite} oder größer ermittelt werden.";
            var longDescription = ditaTemplate(shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(EsKonnteKeinPassendesProduktErmitteltWerden));
        }

        public static DitaText EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst(string Auslegungsvolumenstrom_in_LtrProSec,
                                                                                                    string maximale_Stroemungsgeschwindigkeit_in_MeterProSec,
                                                                                                    string maximal_zulaessige_Druckdifferenz_in_hPa)
        {
            // One sentence combines three conditions a pipe separator failed: flow velocity limit,
            // pressure loss limit and maximum throughput. The units in the parameter names are not
            // added by the text, so they must be in the argument strings if they are to appear.
            var shortDescription = $"Es konnte kein Rohrtrenner gefunden werden, der bei einem Auslegungsvolumenstrom von {Auslegungsvolumenstrom_in_LtrProSec} die Strömungsgeschwindigkeit von maximal {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} einhält, dessen Druckverlust kleiner als {maximal_zulaessige_Druckdifferenz_in_hPa} ist und dessen maximaler Durchfluss nicht überschritten ist.";
            var longDescription = ditaTemplate(shortDescription);

            return new DitaText(shortDescription, 
                                longDescription,
                                nameof(EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst));
        }

        public static DitaText EsSindNurWickeldaemmungenOderDaemmschalenErlaubt()
        {
            // Reports a product sequence that mixes insulation shells with wrap insulation; the
            // text requires all products to be of one type.
            var shortDescription = "Die Produktfolge für die Dämmung enthält Dämmschalen und Wickeldämmung. Alle Produkte müssen vom selben Typ sein.";
            var longDescription = ditaTemplate(shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(EsSindNurWickeldaemmungenOderDaemmschalenErlaubt));
        }

        public static DitaText EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt()
        {
            // PWH and PWC label the warm and cold drinking-water flow paths in this and the next
            // message; each allows one heater or cooler per path.
            var shortDescription = "Es wird derzeit nur ein Trinkwassererwärmer pro PWH-Fließweg unterstützt.";
            var longDescription = ditaTemplate(shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt));
        }

        public static DitaText EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt()
        {
            var shortDescription = "Es wird derzeit nur ein Kaltwasserkühler pro PWC-Fließweg unterstützt.";
            var longDescription = ditaTemplate(shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt));
        }

        public static DitaText EsWurdeKeinPassenderWinkelGefunden(string winkel, 
                                                                  string Nennweite)
        {
            // winkel follows "Umlenkung" directly: winkel "90°" and Nennweite "50" give "Umlenkung
            // 90° in DN 50".
            var shortDescription = $"Es wurde keine passende Umlenkung {winkel} in DN {Nennweite} in der Rohrfolge gefunden.";
            // As with the pump message, the body text duplicates the short text exactly and must
            // be kept in step with it.
            var longDescription = ditaTemplate(
                $"Es wurde keine passende Umlenkung {winkel} in DN {Nennweite} in der Rohrfolge gefunden.",
                shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(EsWurdeKeinPassenderWinkelGefunden));
        }


        /// <summary>
        /// Variant of the previous message whose text additionally announces that the calculation
        /// continues with a zeta value of 0; the method itself only builds the text.
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0(string winkel, 
                                                                                    string Nennweite)
        {
            var shortDescription = $"Es wurde keine passende Umlenkung {winkel} in DN {Nennweite} in der Rohrfolge gefunden. Es wird mit einem Zetawert von 0 weitergerechnet.";
            var longDescription = ditaTemplate( 
                $"Es wurde keine passende Umlenkung {winkel} in DN {Nennweite} in der Rohrfolge gefunden. Es wird mit einem Zetawert von 0 weitergerechnet.",
                shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0));
        }

        public static DitaText FallleitungDnKleiner70()
        {
            // The bracketed standard citation is part of the short text only; the body text passed
            // first to ditaTemplate is a separate instruction to check the pipe product sequence
            // and fixed nominal sizes in the schema.
            var shortDescription = "Es steht kein Rohr zur Verfügung, das mindestens DN 70 hat. [DIN 1986-100 | Abs. 14.1.4]";
            var longDescription = ditaTemplate("Bitte überprüfen Sie die Rohr-Produktfolge und das Schema auf festgesetzte Nennweiten.", shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(FallleitungDnKleiner70));
        }

        public static DitaText FallleitungenAnbindungFehlerhaft()
        {
            // The body text gives the reason (noise and air lock) for the 45° connection rule
            // stated in the short text.
            var shortDescription = "Fallleitungen über 10m sind in 45° an Sammel- bzw. Grundleitungen anzubinden. [DIN 1986-100 | Abs. 6.2.2]";
            var longDescription = ditaTemplate("Zur Vermeidung von Geräuschentwicklung und Luftabschluss sind Fallleitungen über 10m in 45° an Sammel- bzw. Grundleitungen anzubinden.", shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(FallleitungenAnbindungFehlerhaft));
        }

        public static DitaText FallleitungEndetMitFallleitungsverzug()
        {
            // Reports a downpipe chain ending with an offset instead of a downpipe; the body text
            // only asks for the drawing to be changed.
            var shortDescription = "Eine Fallleitungskette kann nur mit einer Fallleitung und nicht mit einem Fallleitungsverzug enden.";
            var longDescription = ditaTemplate("Bitte ändern Sie die Zeichnung entsprechend ab.", shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(FallleitungEndetMitFallleitungsverzug));
        }

        public static DitaText FallleitungenGroesser22MeterEinleitungAnschlussfrei()
        {
            // The over-22 m pair (this and the next method) and the 10 to 22 m pair below share
            // one pattern: the body text is the short text without its trailing bracketed
            // citation. The inflow-free length after the transition is 1.5 m here and 1 m for 10
            // to 22 m; the last-segment length is 2 m in both ranges.
            var shortDescription = "Fallleitungen über 22m benötigen eine 'ansschlussfreie Zone': nach dem Übergang auf die Sammelleitung darf mindestens 1,5m lang keine Einleitung stattfinden. [DIN 1986-100 | Abs. 6.2.2.3]";
            var longDescription = ditaTemplate("Fallleitungen über 22m benötigen eine 'ansschlussfreie Zone': nach dem Übergang auf die Sammelleitung darf mindestens 1,5m lang keine Einleitung stattfinden.", shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(FallleitungenGroesser22MeterEinleitungAnschlussfrei));
        }

        public static DitaText FallleitungenGroesser22MeterEndeAnschlussfrei()
        {
            // Same structure as the previous method, but for the required length of the last
            // downpipe segment.
            var shortDescription = "Fallleitungen über 22m benötigen eine 'ansschlussfreie Zone': in der Fallleitung muss das letzte Segment mindestens 2m lang sein. [DIN 1986-100 | Abs. 6.2.2.3]";
            var longDescription = ditaTemplate("Fallleitungen über 22m benötigen eine 'ansschlussfreie Zone': in der Fallleitung muss das letzte Segment mindestens 2m lang sein.", shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(FallleitungenGroesser22MeterEndeAnschlussfrei));
        }

        public static DitaText FallleitungenKleiner22MeterEinleitungAnschlussfrei()
        {
            // Lower length range of the inflow-free zone rule; apart from the range and the 1 m
            // length, the text matches the over-22 m version.
            var shortDescription = "Fallleitungen über 10 m bis 22 m benötigen eine 'anschlussfreie Zone': nach dem Übergang auf die Sammelleitung darf mindestens 1 m lang keine Einleitung stattfinden. [DIN 1986-100 | Abs. 6.2.2.3]";
            var longDescription = ditaTemplate("Fallleitungen über 10 m bis 22 m benötigen eine 'anschlussfreie Zone': nach dem Übergang auf die Sammelleitung darf mindestens 1 m lang keine Einleitung stattfinden.", shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(FallleitungenKleiner22MeterEinleitungAnschlussfrei));
        }

        public static DitaText FallleitungenKleiner22MeterEndeAnschlussfrei()
        {
            // Last-segment rule for 10 to 22 m; the 2 m figure is identical to the over-22 m text,
            // so only the range differs.
            var shortDescription = "Fallleitungen über 10 m bis 22 m benötigen eine 'anschlussfreie Zone': in der Fallleitung muss das letzte Segment mindestens 2 m lang sein. [DIN 1986-100 | Abs. 6.2.2.3]";
            var longDescription = ditaTemplate("Fallleitungen über 10 m bis 22 m benötigen eine 'anschlussfreie Zone': in der Fallleitung muss das letzte Segment mindestens 2 m lang sein.", shortDescription);

            return new DitaText(shortDescription,
                                longDescription,
                                nameof(FallleitungenKleiner22MeterEndeAnschlussfrei));
        }

        public static DitaText FallleitungenUmgehungsleitungErforderlich()
        {
            // The body text explains that inflow-free zones alone are not enough above 22 m, which
            // the short text states only as a requirement.
            var shortDescription = "Fallleitungen über 22m benötigen eine Umgehungsleitung. [DIN 1986-100 | Abs. Abs. 6.2.2.4]";
            var longDescription = ditaTemplate("Bei einer Fallleitungslänge über 22m ist immer eine Umgehungsleitung vorzusehen. Es reicht nicht aus, den zu erwartenden Druckschwankungen nur mit 'anschlussfreien Leitungsbereichen' zu begegnen.", shortDescription);

            return new DitaText(shortDescription, 
                                longDescription,
                                nameof(FallleitungenUmgehungsleitungErforderlich));
        }

        /// <summary>
        /// The only message in this class that reports a passed check rather than a problem; its
        /// body text states that the inflow-free zones were checked.
        /// </summary>
        public static DitaText FallleitungenAnschlussfrei_Success()
        {
            var shortDescription = "Fallleitungen wurden mit 'anschlussfreien Zonen' eingeplant. [DIN 1986-100 | Abs. Abs. 6.2.2]";
            var longDescription = ditaTemplate("Die Anschlussfreien Zonen wurden entsprechend der Norm überprüft.", shortDescription);

            return new DitaText(shortDescription, 
                                longDescription,
                                nameof(FallleitungenAnschlussfrei_Success));
        }
    }
}
