/*
 * Builds DitaText messages for hydraulic network and pipe sizing checks. Each one holds a plain
 * Norwegian sentence, an HTML page with a sentence in its paragraph, and the name of the method
 * that made it. Every factory method keeps its own copy of the same HTML template, whose only
 * placeholder is {0}, and fills it by passing the finished text to string.Format as an argument.
 * Methods with parameters first format their sentence from the caller's strings and then format
 * the template with that result. The methods keep no state and share nothing, so they can be
 * called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    // ReSharper disable once IdentifierTypo
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so one sentence literal serves both as the plain text and as the
        /// argument that fills the template's paragraph.
        /// </summary>
        public static DitaText BypassleitungMitFalschemRuecklaufVerbunden()
        {
            // Verbatim string: each doubled quote stands for one quote character. The CSS braces
            // are doubled because the string is later used as a format string; single braces there
            // would make string.Format throw FormatException. After formatting they come out as
            // single braces, and {0} is replaced by the paragraph text.
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The sentence goes in as a format argument rather than being joined into the
            // template, so any brace in it is printed as it is instead of being parsed. The third
            // argument comes from nameof and is the method's own name, so renaming the method
            // changes that value.
            return new DitaText("Bypassrøret er ikke koblet til et returrør i samme hydrauliske krets.", string.Format(ditaContent, "Bypassrøret er ikke koblet til et returrør i samme hydrauliske krets."), nameof(BypassleitungMitFalschemRuecklaufVerbunden));
        }

        /// <summary>
        /// Both values arrive as ready-made strings and are placed unchanged, so units and number
        /// formatting are up to the caller.
        /// </summary>
        public static DitaText DaemmschichtdickeUebersteigt10FachenRohrdurchmesser(string Daemmschichtdicke, string Aussendurchmesser)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The sentence is formatted twice with the same arguments, once for the plain text and
            // once inside the template, so both outputs match. With "120 mm" and "10 mm" it reads
            // "Isolasjonslagets tykkelse på 120 mm overstiger 10 ganger den ytre rørdiameteren på
            // 10 mm." A null argument is written as an empty string by string.Format.
            return new DitaText(string.Format("Isolasjonslagets tykkelse på {0} overstiger 10 ganger den ytre rørdiameteren på {1}.", Daemmschichtdicke, Aussendurchmesser), string.Format(ditaContent, string.Format("Isolasjonslagets tykkelse på {0} overstiger 10 ganger den ytre rørdiameteren på {1}.", Daemmschichtdicke, Aussendurchmesser)), nameof(DaemmschichtdickeUebersteigt10FachenRohrdurchmesser));
        }

        /// <summary>
        /// Bauteil fills {0} and Anschlussname fills {1}, each placed without quotes.
        /// </summary>
        public static DitaText DasBauteilHatDiesenAnschlussNicht(string Bauteil, string Anschlussname)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Traced with "V1" and "retur", the text reads "Komponenten V1 har ingen retur
            // forbindelse." The same string then becomes the template's paragraph.
            return new DitaText(string.Format("Komponenten {0} har ingen {1} forbindelse.", Bauteil, Anschlussname), string.Format(ditaContent, string.Format("Komponenten {0} har ingen {1} forbindelse.", Bauteil, Anschlussname)), nameof(DasBauteilHatDiesenAnschlussNicht));
        }

        /// <summary>
        /// The counts are taken as strings, so no numeric check happens here and whatever text the
        /// caller passes appears as given.
        /// </summary>
        public static DitaText DasBauteilKannNichtAnDenKnotenAngeschlossenWerden(string Bauteil, string Anzahl_Anschlüsse, string Anzahl_Knoten)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The escaped quotes around {0} put quotation marks around the component name in both
            // outputs. With "Pumpe", "3" and "2" the text becomes "Komponenten "Pumpe" med 3
            // tilkoblinger kan ikke kobles til 2 noder."
            return new DitaText(string.Format("Komponenten \"{0}\" med {1} tilkoblinger kan ikke kobles til {2} noder.", Bauteil, Anzahl_Anschlüsse, Anzahl_Knoten), string.Format(ditaContent, string.Format("Komponenten \"{0}\" med {1} tilkoblinger kan ikke kobles til {2} noder.", Bauteil, Anzahl_Anschlüsse, Anzahl_Knoten)), nameof(DasBauteilKannNichtAnDenKnotenAngeschlossenWerden));
        }

        /// <summary>
        /// Unlike DasBauteilKannNichtAnDenKnotenAngeschlossenWerden, this method takes a node name
        /// instead of counts, and neither name is quoted in the sentence.
        /// </summary>
        public static DitaText DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden(string Bauteil, string Knoten)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Bauteil fills {0} and Knoten fills {1}, so "V1" and "K7" give "Komponenten V1 kan
            // ikke kobles til noden K7 med flere tilkoblinger samtidig."
            return new DitaText(string.Format("Komponenten {0} kan ikke kobles til noden {1} med flere tilkoblinger samtidig.", Bauteil, Knoten), string.Format(ditaContent, string.Format("Komponenten {0} kan ikke kobles til noden {1} med flere tilkoblinger samtidig.", Bauteil, Knoten)), nameof(DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden));
        }

        /// <summary>
        /// The sentence is the same as in DruckgefaelleKannNichtBerechnetWerden except that a colon
        /// stands where that one has "fordi". The nameof values differ, so the two results stay
        /// distinct.
        /// </summary>
        public static DitaText DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter()
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The literal appears twice, so both copies must be edited together for the plain text
            // and the HTML to keep saying the same thing.
            return new DitaText("Trykkgradienten kan ikke beregnes: strømningsveien har en lengde på 0 meter.", string.Format(ditaContent, "Trykkgradienten kan ikke beregnes: strømningsveien har en lengde på 0 meter."), nameof(DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter));
        }

        /// <summary>
        /// Reports a failed outlet-pressure calculation of a pressure-regulating unit.
        /// DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden is the matching
        /// inlet case.
        /// </summary>
        public static DitaText DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The sentence also tells the user to check the connected network or delete the
            // component. The plain text and the HTML carry identical wording.
            return new DitaText("Utløpstrykket til trykkreguleringsenheten kunne ikke beregnes. Kontroller det tilkoblede nettverket eller slett komponenten.", string.Format(ditaContent, "Utløpstrykket til trykkreguleringsenheten kunne ikke beregnes. Kontroller det tilkoblede nettverket eller slett komponenten."), nameof(DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden));
        }

        /// <summary>
        /// Counterpart of the outlet-pressure message, with its own nameof value so the two can be
        /// told apart.
        /// </summary>
        public static DitaText DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Here the advice points to the incoming flow path instead of the connected network;
            // otherwise the build matches the outlet-pressure method.
            return new DitaText("Innløpstrykket til trykkreguleringsenheten kunne ikke beregnes. Kontroller den innkommende strømningsveien eller slett komponenten.", string.Format(ditaContent, "Innløpstrykket til trykkreguleringsenheten kunne ikke beregnes. Kontroller den innkommende strømningsveien eller slett komponenten."), nameof(DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden));
        }

        /// <summary>
        /// Fixed message with no parameters.
        /// </summary>
        public static DitaText DerFliesswegKannKeinerDruckstufeZugeordnetWerden()
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The same literal fills the plain text and the template paragraph, and the name from
            // nameof becomes the third constructor argument.
            return new DitaText("Strømningsveien kan ikke tilordnes et trykktrinn.", string.Format(ditaContent, "Strømningsveien kan ikke tilordnes et trykktrinn."), nameof(DerFliesswegKannKeinerDruckstufeZugeordnetWerden));
        }

        /// <summary>
        /// Knoten is the only value, and it lands between single quotes.
        /// </summary>
        public static DitaText DerKnotenExistiertNichtImNetzwerk(string Knoten)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // With "K12" the text reads "Noden 'K12' finnes ikke i nettverket." An empty or null
            // Knoten leaves just the two quotes.
            return new DitaText(string.Format("Noden '{0}' finnes ikke i nettverket.", Knoten), string.Format(ditaContent, string.Format("Noden '{0}' finnes ikke i nettverket.", Knoten)), nameof(DerKnotenExistiertNichtImNetzwerk));
        }

        /// <summary>
        /// The first parameter is the available minimum supply pressure and the second the required
        /// one; both are preformatted strings.
        /// </summary>
        public static DitaText DerMindestversorgungsDruckDesFliesswegsReichtNichtAus(string Mindestversorgungsdruck, string benoetigter_Versorgungsdruck)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // {0} gets Mindestversorgungsdruck and {1} gets benoetigter_Versorgungsdruck, and the
            // note in parentheses follows {1}. For example, "2 bar" and "3 bar" give "...på 2 bar
            // er ikke tilstrekkelig. Minst 3 bar (pluss rørledningens trykktap)."
            return new DitaText(string.Format("Minste tilførselstrykk i strømningsbanen på {0} er ikke tilstrekkelig. Minst {1} (pluss rørledningens trykktap).", Mindestversorgungsdruck, benoetigter_Versorgungsdruck), string.Format(ditaContent, string.Format("Minste tilførselstrykk i strømningsbanen på {0} er ikke tilstrekkelig. Minst {1} (pluss rørledningens trykktap).", Mindestversorgungsdruck, benoetigter_Versorgungsdruck)), nameof(DerMindestversorgungsDruckDesFliesswegsReichtNichtAus));
        }

        /// <summary>
        /// Nennweite is written straight after "DN ", so it should hold just the nominal size.
        /// </summary>
        public static DitaText DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben(string Nennweite)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // With "25" the text reads "Zetaverdien for vinkelen i DN 25 er ikke spesifisert i
            // VDI-datasettet..." The sentence says the calculation goes on with zeta 0; this
            // method only builds that message and sets no value.
            return new DitaText(string.Format("Zetaverdien for vinkelen i DN {0} er ikke spesifisert i VDI-datasettet. Beregningen fortsetter med en zeta-verdi på 0.", Nennweite), string.Format(ditaContent, string.Format("Zetaverdien for vinkelen i DN {0} er ikke spesifisert i VDI-datasettet. Beregningen fortsetter med en zeta-verdi på 0.", Nennweite)), nameof(DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben));
        }

        /// <summary>
        /// Fixed message with no parameters, whose text and HTML match.
        /// </summary>
        public static DitaText DerZirkulationskreisKonnteNichtAbgeglichenWerden()
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The nameof argument ties this result to this method, even though the sentence itself
            // names no circuit.
            return new DitaText("Sirkulasjonskretsen kan ikke synkroniseres.", string.Format(ditaContent, "Sirkulasjonskretsen kan ikke synkroniseres."), nameof(DerZirkulationskreisKonnteNichtAbgeglichenWerden));
        }

        /// <summary>
        /// Rohrfolge appears in single quotes and Ursache at the very end inside "(Årsak: ...)".
        /// </summary>
        public static DitaText DieDatenDerRohrfolgeWurdenNichtGefunden(string Rohrfolge, string Ursache)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // With "R1" and "ukjent" the text ends "...rørsekvensen 'R1' i seksjonen ble ikke
            // funnet. Vennligst sjekk alternativene. (Årsak: ukjent)". The HTML paragraph shows
            // the same string.
            return new DitaText(string.Format("Dataene for rørsekvensen '{0}' i seksjonen ble ikke funnet. Vennligst sjekk alternativene. (Årsak: {1})", Rohrfolge, Ursache), string.Format(ditaContent, string.Format("Dataene for rørsekvensen '{0}' i seksjonen ble ikke funnet. Vennligst sjekk alternativene. (Årsak: {1})", Rohrfolge, Ursache)), nameof(DieDatenDerRohrfolgeWurdenNichtGefunden));
        }

        /// <summary>
        /// Single value, quoted like in DieDatenDerRohrfolgeWurdenNichtGefunden, so both
        /// pipe-sequence messages show the name the same way.
        /// </summary>
        public static DitaText DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre(string Rohrfolge)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Rohrfolge "R1" gives "Rørsekvensen 'R1' i seksjonen inneholder ingen rør." in both
            // outputs.
            return new DitaText(string.Format("Rørsekvensen '{0}' i seksjonen inneholder ingen rør.", Rohrfolge), string.Format(ditaContent, string.Format("Rørsekvensen '{0}' i seksjonen inneholder ingen rør.", Rohrfolge)), nameof(DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre));
        }

        /// <summary>
        /// The value 0 hPa is part of the fixed sentence, not a parameter, so this message only
        /// fits the zero case.
        /// </summary>
        public static DitaText DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa()
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The literal is repeated for the HTML, and its second sentence warns against turning
            // off the related calculation rule.
            return new DitaText("Den tilgjengelige trykkforskjellen i strømningsveien har den ugyldige verdien 0 hPa. Vær oppmerksom på at den tilhørende beregningsregelen ikke må deaktiveres.", string.Format(ditaContent, "Den tilgjengelige trykkforskjellen i strømningsveien har den ugyldige verdien 0 hPa. Vær oppmerksom på at den tilhørende beregningsregelen ikke må deaktiveres."), nameof(DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa));
        }

        /// <summary>
        /// Three pressure values go only into the plain sentence, in the order {0}, {1}, {2}.
        /// </summary>
        public static DitaText DifferenzMagVordruckZuEndDruckZuKlein(string vorDruck, string differenzAnsprechEndDruck, string endDruck)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // For "2.5 bar", "0.3 bar" and "2.6 bar" the plain text reads "Starttrykket (2.5 bar)
            // ... må være minst 0.3 bar lavere enn sluttrykket (2.6 bar)." The HTML's inner format
            // string is a checklist with <ul> markup and no placeholders, so string.Format ignores
            // the three surplus arguments and none of the pressures appear in the HTML. The list
            // ends up inside the template's <p> element.
            return new DitaText(
                string.Format("Starttrykket ({0}) som er beregnet for membranekspansjonskaret, må være minst {1} lavere enn sluttrykket ({2}).",
                    vorDruck, differenzAnsprechEndDruck, endDruck),
                string.Format(ditaContent,
                    string.Format(@"Vennligst sjekk     <ul>
  <li>produktet til den tilhørende sikkerhetsventilen og dens innstilte trykk</li>
  <li>utformingen av nettverket for å redusere det statiske trykket</li>
  <li>fordampningstrykket i membranekspansjonskaret, som er et resultat av verdien som er innstilt i varmegeneratoren for sikkerhetstemperaturbegrenseren (STL)</li>
</ul>", vorDruck, differenzAnsprechEndDruck, endDruck)),
                nameof(DifferenzMagVordruckZuEndDruckZuKlein));
        }

        /// <summary>
        /// Fixed message about a pressure reducer that cannot be sized with the chosen product
        /// sequence.
        /// </summary>
        public static DitaText DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich()
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Same literal in both outputs, keyed by nameof like the other methods.
            return new DitaText("Det er ikke mulig å dimensjonere trykkreduksjonsventilen med den valgte produktsekvensen.", string.Format(ditaContent, "Det er ikke mulig å dimensjonere trykkreduksjonsventilen med den valgte produktsekvensen."), nameof(DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich));
        }

        /// <summary>
        /// Four caller strings: a section counter, section details, the flow path and extra
        /// details, all used only in the plain sentence.
        /// </summary>
        public static DitaText DimensionierungsAbbruch(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // {1} follows "Seksjon" with no space, so the value is joined on as given: "A" yields
            // "SeksjonA", and any separator must come with the value. The HTML swaps the sentence
            // for a checklist and a closing note. Its format string has no placeholders, so none
            // of the four arguments reach the HTML, and the spaces around the list in the verbatim
            // literal stay in the output.
            return new DitaText(string.Format("Beregningen avbrytes ved forsøk på å beregne {0}. Seksjon{1} av strømningsbane {2} som skal dimensjoneres {3}.", teilstreckenCounter, teilstreckenDetails, fliessweg, details),
                string.Format(ditaContent, string.Format(@"       Vennligst sjekk:      <ul>
  <li>seksjonene for spesifiserte nominelle diametre</li>
  <li>minimum forsyningstrykk pmin(V)</li>
  <li>lengden på strømningsveien (om nødvendig, juster seksjonslengdene til virkeligheten)</li>
  <li>rørnettets geometri (det er å foretrekke at rørnettets struktur mates inn i midten)</li>
  <li>kravet til minste strømningstrykk ved hydraulisk ugunstige tappesteder</li>
  <li>innstillingene for maksimalt trykktap for apparater i designalternativene</li>
  <li>om det er behov for et trykkforsterkningssystem (DEA)</li>
</ul>       Hvis du ikke kan løse problemet selv, ber vi deg kontakte kundestøtte.     ", teilstreckenCounter, teilstreckenDetails, fliessweg, details)),
                nameof(DimensionierungsAbbruch));
        }

        /// <summary>
        /// Takes the same four arguments as DimensionierungsAbbruch, but repeats the sentence in
        /// the HTML instead of giving a checklist.
        /// </summary>
        public static DitaText DimensionierungsAbbruchMitException(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // {3} follows "{2}." without a space. With "3", "A", "F1" and " Feil" the text reads
            // "...beregne 3. seksjon A av strømningsbanen F1. Feil." Both outputs get the same
            // string.
            return new DitaText(string.Format("Beregningen avbrytes når du forsøker å beregne {0}. seksjon {1} av strømningsbanen {2}.{3}.", teilstreckenCounter, teilstreckenDetails, fliessweg, details),
                string.Format(ditaContent, string.Format("Beregningen avbrytes når du forsøker å beregne {0}. seksjon {1} av strømningsbanen {2}.{3}.", teilstreckenCounter, teilstreckenDetails, fliessweg, details)),
                nameof(DimensionierungsAbbruchMitException));
        }

        /// <summary>
        /// Bauteil is quoted in the plain sentence only.
        /// </summary>
        public static DitaText DoppelWandscheibeFalschAngeschlossen(string Bauteil)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The HTML format string contains no {0}, so Bauteil is ignored there and the HTML
            // holds a fixed instruction to remove the double wall discs and connect with a
            // T-piece.
            return new DitaText(string.Format("Den lagrede tilkoblingsinformasjonen for komponenten \"{0}\" er ikke beregnet for en tilkobling via dobbel veggskive / termisk separator.", Bauteil), string.Format(ditaContent, string.Format("Fjern de doble veggskivene / termiske separatorene og koble til ved hjelp av et T-stykke.", Bauteil)), nameof(DoppelWandscheibeFalschAngeschlossen));
        }

        /// <summary>
        /// Plural form without a component name. Its plain text and HTML are two different fixed
        /// sentences.
        /// </summary>
        public static DitaText DoppelWandscheibenFalschAngeschlossen()
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Because there are no arguments, each literal is used directly: the first as the
            // plain text and the second as the template's paragraph.
            return new DitaText("Den lagrede tilkoblingsinformasjonen for komponentene er ikke beregnet for en tilkobling med doble veggskiver/termiske skillevegger.", string.Format(ditaContent, "Fjern de doble veggskivene/termiske skillene og koble til med et T-stykke."), nameof(DoppelWandscheibenFalschAngeschlossen));
        }

        /// <summary>
        /// The two pressures are shown in the plain sentence in the order inlet, then outlet.
        /// </summary>
        public static DitaText DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // With "5 bar" and "4 bar" the plain text reads "Inngangstrykket til trykkøkersystemet
            // (5 bar) er større enn utgangstrykket (4 bar)." The HTML format string has no
            // placeholders, so both values are ignored there.
            return new DitaText(string.Format("Inngangstrykket til trykkøkersystemet ({0}) er større enn utgangstrykket ({1}).", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck), string.Format(ditaContent, string.Format("Kontroller de tekniske dataene og nødvendigheten av trykkøkersystemet.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck)), nameof(DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck));
        }

        /// <summary>
        /// Differs from DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter only
        /// in punctuation and in its nameof value.
        /// </summary>
        public static DitaText DruckgefaelleKannNichtBerechnetWerden()
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The literal is given twice, as the plain text and as the template argument.
            return new DitaText("Trykkgradienten kan ikke beregnes fordi strømningsveien har en lengde på 0 meter.", string.Format(ditaContent, "Trykkgradienten kan ikke beregnes fordi strømningsveien har en lengde på 0 meter."), nameof(DruckgefaelleKannNichtBerechnetWerden));
        }

        /// <summary>
        /// Three values: the computed inlet pressure, the required outlet pressure and the highest
        /// possible outlet pressure.
        /// </summary>
        public static DitaText DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck, string maximalerAusgangsdruck)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // The plain sentence uses all three values. The HTML sentence uses {0} and {1} but not
            // {2}, so maximalerAusgangsdruck shows up only in the plain text. With "3 bar", "4
            // bar" and "3.5 bar" the plain text ends "...(3 bar) er lavere enn utløpstrykket (4
            // bar). Maksimalt mulig utløpstrykk: 3.5 bar."
            return new DitaText(string.Format("Trykkforsterkersystem kreves: innløpstrykket til trykkreduksjonsenheten ({0}) er lavere enn utløpstrykket ({1}). Maksimalt mulig utløpstrykk: {2}.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck),
                string.Format(ditaContent, string.Format(@"Det kan være nødvendig med et trykkforsterkersystem i stedet for en trykkreduksjon, ettersom innløpstrykket ({0}) er lavere enn utløpstrykket ({1}).     Vennligst sjekk de tekniske dataene og nødvendigheten av trykkreduksjonsenheten.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck, maximalerAusgangsdruck)), nameof(DruckmindererEingangsdruckIstKleinerAlsDerAusgangsdruck));

        }

        /// <summary>
        /// Fixed message with no parameters.
        /// </summary>
        public static DitaText DruckmindererKonnteNichtDimensioniertWerden()
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // Same literal in both outputs.
            return new DitaText("Trykkreduksjoner kunne ikke dimensjoneres.", string.Format(ditaContent, "Trykkreduksjoner kunne ikke dimensjoneres."), nameof(DruckmindererKonnteNichtDimensioniertWerden));
        }

        /// <summary>
        /// MaxZulDruckverlust fills the first parentheses, after the zeta wording, and Druckverlust
        /// fills the parentheses after "seksjonen".
        /// </summary>
        public static DitaText DruckverlustDurchTeilstreckenbauteile(string MaxZulDruckverlust, string Druckverlust)
        {
            var ditaContent = @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>";
            // With "50 hPa" and "62 hPa" the plain text reads "...med zetaverdi (50 hPa) har blitt
            // overskredet i seksjonen (62 hPa)." The HTML format string has no placeholders, so
            // both values are dropped there, while its leading and trailing spaces are kept.
            return new DitaText(string.Format("Kontrollverdien for trykktap fra individuelle motstander med zetaverdi ({0}) har blitt overskredet i seksjonen ({1}).", MaxZulDruckverlust, Druckverlust), string.Format(ditaContent, string.Format("     Kontroller dimensjonene til de enkelte motstandene og de angitte dataene.   ", MaxZulDruckverlust, Druckverlust)), nameof(DruckverlustDurchTeilstreckenbauteile));
        }
    }
}
