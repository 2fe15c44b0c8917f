/*
 * Builds Danish user messages as DitaText objects for failed product or fitting lookups,
 * unsupported flow-path setups and downpipe rule checks. Every method here is static, takes zero
 * to three strings and returns a new DitaText from three arguments. Those arguments are a one-line
 * message, a full HTML page with a fixed head and one paragraph, and the method's own name through
 * nameof, so that key follows any rename of the method. The methods share no state and need no
 * call order. The partial modifier lets the class span several source files.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// All three values arrive as ready-made strings, so any units or rounding must already be
        /// in them. They are inserted as given, and a null argument interpolates as an empty
        /// string. The plain text and the HTML paragraph carry the same sentence. For example,
        /// Apparat "X", flow "2 l/s" and limit "100 hPa" appear in that order in both outputs.
        /// </summary>
        public static DitaText EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst
        (
            string Apparat,
            string Auslegungsvolumenstrom,
            string maximal_zulaessige_Druckdifferenz
        )
        {
            // In the verbatim HTML, doubled quotes yield single quote characters in the
            // attributes, and doubled braces in the CSS rule yield literal braces, so only the
            // parameter holes are interpolated. The paragraph is a nested interpolated string
            // built the same way as the first argument.
            return new DitaText
            (
                $"Ingen '{Apparat}' kunne findes, hvis tryktab ved en maksimal volumenstrøm på {Auslegungsvolumenstrom} er mindre end {maximal_zulaessige_Druckdifferenz} er.",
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
        <p class=""p"">{$"Ingen '{Apparat}' kunne findes, hvis tryktab ved en maksimal volumenstrøm på {Auslegungsvolumenstrom} er mindre end {maximal_zulaessige_Druckdifferenz} er."}</p>
    </div>
  </body>
</html>",
                nameof(EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst)
            );
        }
        /// <summary>
        /// Only the plain message uses tsDn, so tsDn "50" gives "... DN 50 ...". The HTML paragraph
        /// holds a different, parameter-free sentence asking the user to match the sleeve's nominal
        /// width to the TS width, so the two outputs differ in content.
        /// </summary>
        public static DitaText EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden
        (
            string tsDn
        )
        {
            // The same constructor shape is used here, but the HTML hole wraps a literal with no
            // placeholders, so the page text is constant whatever tsDn is.
            return new DitaText
            (
                $"Der findes ingen brandbeskyttelsesbøsning til den nominelle TS-diameter DN {tsDn} tilgængelig.",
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
        <p class=""p"">{$"Tilpas venligst den nominelle bredde på brandbeskyttelsesmuffen til den nominelle bredde på TS."}</p>
    </div>
  </body>
</html>",
                nameof(EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden)
            );
        }


        /// <summary>
        /// VolumenstromMitEinheit is inserted first and Druckdifferenz second, in the same sentence
        /// in both outputs. The template appends no unit after either value, so the caller's
        /// strings must carry any unit they need.
        /// </summary>
        public static DitaText EsKonnteKeinePassendePumpeErmitteltWerden
        (
            string VolumenstromMitEinheit,
            string Druckdifferenz
        )
        {
            return new DitaText
            (
                $"Det var ikke muligt at finde en passende pumpe, der kunne opnå en trykforskel på {VolumenstromMitEinheit} genererer en trykforskel på {Druckdifferenz} ved flowhastigheden.",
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
        <p class=""p"">{$"Det var ikke muligt at finde en passende pumpe, der kunne opnå en trykforskel på {VolumenstromMitEinheit} genererer en trykforskel på {Druckdifferenz} ved flowhastigheden."}</p>
    </div>
  </body>
</html>",
                nameof(EsKonnteKeinePassendePumpeErmitteltWerden)
            );
        }

        /// <summary>
        /// With no input, every call yields the same text. The message points the user to the pipe
        /// series of the quoted section type as the setting to adjust.
        /// </summary>
        public static DitaText EsKonnteKeinInlinerFormstueckErmitteltWerden
        (
        )
        {
            // The first argument is a plain literal without $. The HTML hole wraps the identical
            // sentence in an interpolated string that has no holes, so both outputs read the same.
            return new DitaText
            (
                "Der kunne ikke bestemmes nogen inliner-fitting. Du skal muligvis justere rørserien for sektionstypen 'Inliner beklædningsrør'.",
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
        <p class=""p"">{$"Der kunne ikke bestemmes nogen inliner-fitting. Du skal muligvis justere rørserien for sektionstypen 'Inliner beklædningsrør'."}</p>
    </div>
  </body>
</html>",
                nameof(EsKonnteKeinInlinerFormstueckErmitteltWerden)
            );
        }


        /// <summary>
        /// Bauteil is wrapped in single quotes and Nennweite follows the DN prefix. For example,
        /// "Valve" and "25" give "... til 'Valve' i nominel størrelse DN 25 eller større ...",
        /// which states that nothing of that size or larger was found.
        /// </summary>
        public static DitaText EsKonnteKeinPassendesProduktErmitteltWerden
        (
            string Bauteil,
            string Nennweite
        )
        {
            return new DitaText
            (
                $"Der kunne ikke findes noget passende produkt til '{Bauteil}' i nominel størrelse DN {Nennweite} eller større kunne bestemmes.",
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
        <p class=""p"">{$"Der kunne ikke findes noget passende produkt til '{Bauteil}' i nominel størrelse DN {Nennweite} eller større kunne bestemmes."}</p>
    </div>
  </body>
</html>",
                nameof(EsKonnteKeinPassendesProduktErmitteltWerden)
            );
        }
        /// <summary>
        /// The three strings are inserted in parameter order: design flow, maximum flow speed, then
        /// maximum allowed pressure difference. The template adds no unit text, so any units must
        /// already be part of the passed strings. Both outputs carry the same sentence.
        /// </summary>
        public static DitaText EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst(
        string Auslegungsvolumenstrom_in_LtrProSec,
        string maximale_Stroemungsgeschwindigkeit_in_MeterProSec,
        string maximal_zulaessige_Druckdifferenz_in_hPa)
        {
            return new DitaText
            (
                $"Det var ikke muligt at finde en rørseparator, som ved et designvolumenflow på {Auslegungsvolumenstrom_in_LtrProSec} den maksimale strømningshastighed på {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} hvis tryktab er mindre end {maximal_zulaessige_Druckdifferenz_in_hPa} og hvis maksimale flowhastighed ikke overskrides.",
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
        <p class=""p"">{$"Det var ikke muligt at finde en rørseparator, som ved et designvolumenflow på {Auslegungsvolumenstrom_in_LtrProSec} den maksimale strømningshastighed på {maximale_Stroemungsgeschwindigkeit_in_MeterProSec} hvis tryktab er mindre end {maximal_zulaessige_Druckdifferenz_in_hPa} og hvis maksimale flowhastighed ikke overskrides."}</p>
    </div>
  </body>
</html>",
                nameof(EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst)
            );
        }

        /// <summary>
        /// This is a fixed message for a product sequence whose insulation mixes shells and wrap
        /// insulation, stating that all products must be of one type. It takes no input, so the
        /// result never varies.
        /// </summary>
        public static DitaText EsSindNurWickeldaemmungenOderDaemmschalenErlaubt
        (

        )
        {
            return new DitaText
            (
                "Produktrækkefølgen for isoleringen indeholder isoleringsskaller og wrap-isolering. Alle produkter skal være af samme type.",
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
        <p class=""p"">{$"Produktrækkefølgen for isoleringen indeholder isoleringsskaller og wrap-isolering. Alle produkter skal være af samme type."}</p>
    </div>
  </body>
</html>",
                nameof(EsSindNurWickeldaemmungenOderDaemmschalenErlaubt)
            );
        }


        /// <summary>
        /// This is a fixed notice that only one heater per hot-water flow path is currently
        /// supported. It has no parameters, and the summary and the HTML paragraph hold the same
        /// sentence.
        /// </summary>
        public static DitaText EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt
        (
        )
        {
            return new DitaText
            (
                "I øjeblikket understøttes kun én DHW-varmer pr. DHW-flowbane.",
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
        <p class=""p"">{$"I øjeblikket understøttes kun én DHW-varmer pr. DHW-flowbane."}</p>
    </div>
  </body>
</html>",
                nameof(EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt)
            );
        }

        /// <summary>
        /// This is the cold-water counterpart of the heater notice above. It allows one cooler per
        /// flow path, takes no parameters and puts identical text in both outputs.
        /// </summary>
        public static DitaText EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt
        (
        )
        {
            return new DitaText
            (
                "I øjeblikket understøttes kun én koldtvandskøler per PWC-flowbane.",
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
        <p class=""p"">{$"I øjeblikket understøttes kun én koldtvandskøler per PWC-flowbane."}</p>
    </div>
  </body>
</html>",
                nameof(EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt)
            );
        }
        /// <summary>
        /// winkel and Nennweite are inserted as given, so any degree sign must be inside winkel.
        /// For example, "45°" and "100" yield "Ingen passende afbøjning 45° i DN 100 blev fundet i
        /// rørsekvensen."
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefunden(string winkel, string Nennweite)
        {
            return new DitaText
            (
                $"Ingen passende afbøjning {winkel} i DN {Nennweite} blev fundet i rørsekvensen.",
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
        <p class=""p"">{$"Ingen passende afbøjning {winkel} i DN {Nennweite} blev fundet i rørsekvensen."}</p>
    </div>
  </body>
</html>",
                nameof(EsWurdeKeinPassenderWinkelGefunden)
            );
        }
        /// <summary>
        /// The first sentence matches EsWurdeKeinPassenderWinkelGefunden, and a second sentence
        /// says the calculation continues with a zeta value of 0. The caller chooses between the
        /// two messages; this method only builds text and sets no value anywhere.
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0(string winkel, string Nennweite)
        {
            return new DitaText
            (
                $"Ingen passende afbøjning {winkel} i DN {Nennweite} blev fundet i rørsekvensen. Beregningen fortsættes med en zeta-værdi på 0.",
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
        <p class=""p"">{$"Ingen passende afbøjning {winkel} i DN {Nennweite} blev fundet i rørsekvensen. Beregningen fortsættes med en zeta-værdi på 0."}</p>
    </div>
  </body>
</html>",
                nameof(EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0)
            );
        }
        /// <summary>
        /// The DN 70 threshold is fixed in the literal, so nothing is passed in. The summary states
        /// the size shortfall with a bracketed reference. The HTML paragraph gives only the remedy:
        /// check the pipe product sequence and the nominal diameters specified in the drawing.
        /// </summary>
        public static DitaText FallleitungDnKleiner70()
        {
            return new DitaText
            (
                "Der findes ingen rør, der er mindst DN 70. [DIN 1986-100 | Afsnit 14.1.4]",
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
        <p class=""p"">{$"Tjek venligst rørproduktsekvensen og diagrammet for specificerede nominelle diametre."}</p>
    </div>
  </body>
</html>",
                nameof(FallleitungDnKleiner70)
            );
        }

        /// <summary>
        /// The summary states the rule for downpipes over 10 m and carries the bracketed reference.
        /// The HTML paragraph restates the same 45° connection rule and adds its stated aim of
        /// avoiding noise and air leakage.
        /// </summary>
        public static DitaText FallleitungenAnbindungFehlerhaft()
        {
            return new DitaText
            (
                "Nedløbsrør over 10 meter skal forbindes med opsamlingsrør eller underjordiske rør i en vinkel på 45°. [DIN 1986-100 | afsnit 6.2.2]",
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
        <p class=""p"">{$"For at undgå støjgenerering og luftlækage skal faldstammer over 10 meter forbindes med kollektor- eller jordrør i en vinkel på 45°."}</p>
    </div>
  </body>
</html>",
                nameof(FallleitungenAnbindungFehlerhaft)
            );
        }
        /// <summary>
        /// This is a success notice rather than a failure. The summary reports that connection-free
        /// zones were planned, and the HTML confirms they were checked against the standard. The \"
        /// escapes in the regular literal produce literal double quotes around the zone term.
        /// </summary>
        public static DitaText FallleitungenAnschlussfrei_Success()
        {
            return new DitaText
            (
                "Nedløbsrør blev planlagt med \"tilslutningsfrie zoner\". [DIN 1986-100 | afsnit 6.2.2]",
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
        <p class=""p"">{$"De tilslutningsfrie zoner blev kontrolleret i overensstemmelse med standarden."}</p>
    </div>
  </body>
</html>",
                nameof(FallleitungenAnschlussfrei_Success)
            );
        }
        /// <summary>
        /// The summary states that a downpipe chain may end only with a downpipe and not with the
        /// other element the text names. The HTML holds only a generic request to change the
        /// drawing, the same paragraph FallleitungMussMitHauptLueftungAnfangen uses.
        /// </summary>
        public static DitaText FallleitungEndetMitFallleitungsverzug()
        {
            return new DitaText
            (
                "En downpipe-kæde kan kun slutte med et downpipe og ikke med en downpipe-forsinkelse.",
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
        <p class=""p"">{$"Ændr venligst tegningen i overensstemmelse hermed."}</p>
    </div>
  </body>
</html>",
                nameof(FallleitungEndetMitFallleitungsverzug)
            );
        }
        /// <summary>
        /// This is the first of four related messages, split by height band (over 22 m, or over 10
        /// m up to 22 m) and by place (after the transition to the collector pipe, or the last
        /// segment). This one requires at least 1.5 m with no inflow after the transition. The HTML
        /// keeps the text but drops the bracketed reference.
        /// </summary>
        public static DitaText FallleitungenGroesser22MeterEinleitungAnschlussfrei()
        {
            return new DitaText
            (
                "Nedløbsrør over 22 m kræver en \"tilslutningsfri zone\": Efter overgangen til samlerøret må der ikke være nogen udledning i mindst 1,5 m. [DIN 1986-100 | Afsnit 6.2.2.3]",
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
        <p class=""p"">{$"Nedløbsrør over 22 m kræver en \"tilslutningsfri zone\": Efter overgangen til samlerøret må der ikke være nogen udledning i mindst 1,5 m."}</p>
    </div>
  </body>
</html>",
                nameof(FallleitungenGroesser22MeterEinleitungAnschlussfrei)
            );
        }

        /// <summary>
        /// This covers the over-22 m band at the end of the downpipe, where the last segment must
        /// be at least 2 m long. As in the other three variants, the HTML omits the trailing
        /// reference.
        /// </summary>
        public static DitaText FallleitungenGroesser22MeterEndeAnschlussfrei()
        {
            return new DitaText
            (
                "Nedløbsrør over 22 m kræver en \"tilslutningsfri zone\": det sidste segment i nedløbsrøret skal være mindst 2 m langt. [DIN 1986-100 | Afsnit 6.2.2.3]",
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
        <p class=""p"">{$"Nedløbsrør over 22 m kræver en \"tilslutningsfri zone\": det sidste segment i nedløbsrøret skal være mindst 2 m langt."}</p>
    </div>
  </body>
</html>",
                nameof(FallleitungenGroesser22MeterEndeAnschlussfrei)
            );
        }

        /// <summary>
        /// This covers the 10 to 22 m band at the transition. It requires at least 1 m with no
        /// inflow, against 1.5 m in the over-22 m variant.
        /// </summary>
        public static DitaText FallleitungenKleiner22MeterEinleitungAnschlussfrei()
        {
            return new DitaText
            (
                "Nedløbsrør over 10 m til 22 m kræver en \"tilslutningsfri zone\": Der må ikke være nogen udledning i mindst 1 m efter overgangen til kollektorrøret. [DIN 1986-100 | Afsnit 6.2.2.3]",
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
        <p class=""p"">{$"Nedløbsrør over 10 m til 22 m kræver en \"tilslutningsfri zone\": Der må ikke være nogen udledning i mindst 1 m efter overgangen til kollektorrøret."}</p>
    </div>
  </body>
</html>",
                nameof(FallleitungenKleiner22MeterEinleitungAnschlussfrei)
            );
        }

        /// <summary>
        /// This covers the 10 to 22 m band at the end. Its text matches
        /// FallleitungenGroesser22MeterEndeAnschlussfrei except for the band wording, and both
        /// require a last segment of at least 2 m.
        /// </summary>
        public static DitaText FallleitungenKleiner22MeterEndeAnschlussfrei()
        {
            return new DitaText
            (
                "Nedløbsrør over 10 m til 22 m kræver en \"tilslutningsfri zone\": det sidste segment i nedløbsrøret skal være mindst 2 m langt. [DIN 1986-100 | Afsnit 6.2.2.3]",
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
        <p class=""p"">{$"Nedløbsrør over 10 m til 22 m kræver en \"tilslutningsfri zone\": det sidste segment i nedløbsrøret skal være mindst 2 m langt."}</p>
    </div>
  </body>
</html>",
                nameof(FallleitungenKleiner22MeterEndeAnschlussfrei)
            );
        }
        /// <summary>
        /// The summary requires a bypass pipe for downpipes over 22 m. The HTML adds that
        /// connection-free pipe zones alone do not suffice to balance the expected pressure swings.
        /// </summary>
        public static DitaText FallleitungenUmgehungsleitungErforderlich()
        {
            return new DitaText
            (
                "Nedløbsrør over 22 m kræver et bypass-rør. [DIN 1986-100 | Afsnit 6.2.2.4]",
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
        <p class=""p"">{$"Der skal altid være et bypass-rør til nedløbsrør, der er længere end 22 meter. Det er ikke tilstrækkeligt at udligne de forventede tryksvingninger med \"tilslutningsfrie rørområder\" alene."}</p>
    </div>
  </body>
</html>",
                nameof(FallleitungenUmgehungsleitungErforderlich)
            );
        }

        /// <summary>
        /// selectedRohrDn appears only in the summary, after DN. For example, "70" gives "... DN 70
        /// på det valgte rør er mindre end DN 80". The count of 4 drains and DN 80 are fixed in the
        /// literal, and the HTML reuses the parameter-free remedy from FallleitungDnKleiner70.
        /// </summary>
        public static DitaText FallleitungMehrAls4Küchenabläufe(string selectedRohrDn)
        {
            return new DitaText
            (
                $"Der er mere end 4 køkkenafløb, og den nominelle diameter DN {selectedRohrDn} på det valgte rør er mindre end DN 80. [DIN 1986-100 | Afsnit 14.1.4]",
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
        <p class=""p"">{$"Tjek venligst rørproduktsekvensen og diagrammet for specificerede nominelle diametre."}</p>
    </div>
  </body>
</html>",
                nameof(FallleitungMehrAls4Küchenabläufe)
            );
        }

        /// <summary>
        /// The summary states that the first part of a downpipe must connect to a main ventilation
        /// system. The HTML carries only the generic request to change the drawing, so it gives no
        /// detail of the rule.
        /// </summary>
        public static DitaText FallleitungMussMitHauptLueftungAnfangen()
        {
            return new DitaText
            (
                "Den første del af et nedløbsrør skal tilsluttes et hovedventilationssystem.",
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
        <p class=""p"">{$"Ændr venligst tegningen i overensstemmelse hermed."}</p>
    </div>
  </body>
</html>",
                nameof(FallleitungMussMitHauptLueftungAnfangen)
            );
        }

        /// <summary>
        /// mindestRohrGröße goes only into the summary and must carry its own unit, because the
        /// template adds none. The HTML remedy is nearly the text of FallleitungDnKleiner70 without
        /// "venligst".
        /// </summary>
        public static DitaText FallleitungRwMindestGroesse(string mindestRohrGröße)
        {
            return new DitaText
            (
                $"Der findes ikke noget rør, der har en indvendig diameter på mindst {mindestRohrGröße} har. [DIN EN 12056-3 | Tabel 8]",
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
        <p class=""p"">{$"Tjek rørproduktsekvensen og diagrammet for specificerede nominelle diametre."}</p>
    </div>
  </body>
</html>",
                nameof(FallleitungRwMindestGroesse)
            );
        }
        /// <summary>
        /// This takes three values: the support spacing, the target count and the actual count. For
        /// example, "3 m", "4" and "2" put "hver 3 m" and "(Mål: 4, Faktisk: 2)" into both outputs.
        /// The summary ends with a bracketed tag that the HTML omits, and the HTML words the start
        /// of the sentence differently.
        /// </summary>
        public static DitaText FallrohrstützenInFallleitungen(string abstandFallrohrStütze, string Soll, string Ist)
        {
            return new DitaText
            (
                $"I nedløbsrør skal hver {abstandFallrohrStütze} skal der være en støtte til nedløbsrøret, men mindst én pr. nedløbsrør. (Mål: {Soll}, Faktisk: {Ist}) [ACO]",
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
        <p class=""p"">{$"I nedløbsrør skal der være en nedløbsrørsstøtte hver {abstandFallrohrStütze} skal der være en støtte til nedløbsrøret, men mindst én pr. nedløbsrør. (Mål: {Soll}, Faktisk: {Ist})"}</p>
    </div>
  </body>
</html>",
                nameof(FallrohrstützenInFallleitungen)
            );
        }

        /// <summary>
        /// This names the searched article ID, the product type that was found and the expected
        /// type, each in single quotes and in parameter order. The sentence is identical in the
        /// summary and the HTML paragraph.
        /// </summary>
        public static DitaText FalscherProduktTypFuerHerstellerIdArtikelnummer(string DatanormLink, string GefundenerTyp, string ErwarteterTyp)
        {
            return new DitaText
            (
                $"For det søgte artikel-ID '{DatanormLink}' findes der kun ét produkt af typen '{GefundenerTyp}'. Der findes dog et produkt af typen '{ErwarteterTyp}'.",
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
        <p class=""p"">{$"For det søgte artikel-ID '{DatanormLink}' findes der kun ét produkt af typen '{GefundenerTyp}'. Der findes dog et produkt af typen '{ErwarteterTyp}'."}</p>
    </div>
  </body>
</html>",
                nameof(FalscherProduktTypFuerHerstellerIdArtikelnummer)
            );
        }

        /// <summary>
        /// Bauteil is quoted and Bauteil_Handle follows in parentheses, so "Pump" and "1A2" give
        /// "komponenten 'Pump' (1A2)". The message asks the user to check the component database
        /// for a missing measuring and counting device.
        /// </summary>
        public static DitaText FehlendeMesseinrichtung(string Bauteil, string Bauteil_Handle)
        {
            return new DitaText
            (
                $"Tjek venligst komponentdatabasen: komponenten '{Bauteil}' ({Bauteil_Handle}) bør tildeles en måle- og tælleenhed.",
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
        <p class=""p"">{$"Tjek venligst komponentdatabasen: komponenten '{Bauteil}' ({Bauteil_Handle}) bør tildeles en måle- og tælleenhed."}</p>
    </div>
  </body>
</html>",
                nameof(FehlendeMesseinrichtung)
            );
        }

        /// <summary>
        /// Both literals carry a $ prefix but contain no holes, so every call yields the same text,
        /// and nothing in it identifies which flow path lacks the temperature sensor.
        /// </summary>
        public static DitaText FehlenderTemperaturSensorImSpuelFliessweg()
        {
            return new DitaText
            (
                $"Der mangler en temperatursensor i flowbanen.",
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
        <p class=""p"">{$"Der mangler en temperatursensor i flowbanen."}</p>
    </div>
  </body>
</html>",
                nameof(FehlenderTemperaturSensorImSpuelFliessweg)
            );
        }

        /// <summary>
        /// Like FehlenderTemperaturSensorImSpuelFliessweg, this is a parameterless message whose $
        /// literals have no holes. It reports that no return-mixing line is connected, with the
        /// same wording in both outputs.
        /// </summary>
        public static DitaText FehlendeRuecklaufbeimischung()
        {
            return new DitaText
            (
                $"Der er ikke tilsluttet en returblandingsledning.",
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
        <p class=""p"">{$"Der er ikke tilsluttet en returblandingsledning."}</p>
    </div>
  </body>
</html>",
                nameof(FehlendeRuecklaufbeimischung)
            );
        }
    }
}
