/*
 * Builds fixed user-facing messages for drainage-design checks. Each one is a DitaText made from
 * three strings: a one-line Danish summary, a complete HTML page whose body holds one paragraph of
 * guidance, and an identifier string equal to the method's own name. Every method is static,
 * shares no state, needs no call order and creates a new DitaText on each call. Callers pass
 * values already formatted as strings, and these are placed into the summary, the HTML paragraph
 * or both exactly as given, with no encoding. All HTML pages share the same head, which links
 * commonltr.css and sets the body font inline.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports that no pipe is large enough for the discharge. The three values appear only in
        /// the summary line, in the order nominal width, total discharge, maximum discharge. The
        /// HTML paragraph is constant, so changing an argument never changes the guidance text.
        /// </summary>
        public static DitaText AW_DimensionierungKeinRohrGrossGenug(
            string rohrNennweite,
            string abflussQtot,
            string rohrAbflussQmax)
        {
            // The HTML template is a verbatim interpolated string, so its quotes are written
            // doubled and the CSS braces as {{ and }}. A single brace there would open an
            // interpolation hole and the file would not compile. The paragraph comes from a nested
            // $"..." string with no holes, which yields the literal sentence unchanged.
            return new DitaText(
                $@"Det største tilgængelige rør i DN {rohrNennweite} er ikke stort nok til at klare udledningen af {abflussQtot} kan håndteres. Det maksimalt mulige med dette rør og den indstillede gradient er {rohrAbflussQmax} er muligt.",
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
        <p class=""p"">{$"Kontroller, om rørsekvensen i sektionen indeholder tilstrækkeligt store rør. Problemet kan også skyldes faste nominelle diametre."}</p>
    </div>
  </body>
</html>",
                $@"AW_DimensionierungKeinRohrGrossGenug");
        }

        /// <summary>
        /// Takes no input, so every call produces identical texts. The summary states the
        /// one-branch rule, and the paragraph only asks the user to check the sections concerned.
        /// </summary>
        public static DitaText AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken()
        {
            // The third argument is a string literal rather than nameof, so renaming the method
            // leaves this identifier exactly as it is.
            return new DitaText(
                $@"Der må kun udledes præcis 1 hovedventilation eller præcis 1 nedløbsrør.",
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
        <p class=""p"">{$"Tjek venligst de berørte sektioner."}</p>
    </div>
  </body>
</html>",
                $@"AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken");
        }

        /// <summary>
        /// Parameterless message for a direct secondary vent that does not end in a main vent. The
        /// summary and the paragraph are both fixed.
        /// </summary>
        public static DitaText AW_DirekteNebenLueftungOhneHauptLueftung()
        {
            return new DitaText(
                $@"Et direkte sekundært ventilationssystem skal ende i et hovedventilationssystem.",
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
        <p class=""p"">{$"Tjek venligst de berørte afsnit."}</p>
    </div>
  </body>
</html>",
                $@"AW_DirekteNebenLueftungOhneHauptLueftung");
        }

        /// <summary>
        /// Used when the nominal-width optimisation is cancelled. The summary and the HTML
        /// paragraph carry the same sentence as two separate literals, so editing one leaves the
        /// other unchanged.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungDimensionierungAbgebrochen()
        {
            return new DitaText(
                $@"Optimeringen af den nominelle bredde blev annulleret. Den bedste nominelle størrelsesfordeling indtil da blev anvendt som resultat.",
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
        <p class=""p"">{$"Optimeringen af den nominelle bredde blev annulleret. Den bedste nominelle størrelsesfordeling indtil da blev anvendt som resultat."}</p>
    </div>
  </body>
</html>",
                $@"AW_DruckEntwaesserungDimensionierungAbgebrochen");
        }

        /// <summary>
        /// Same pattern as the cancellation message: fixed text about a missing downpipe in the
        /// flow path, repeated word for word in the summary and the paragraph.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungFallleitungFehlt()
        {
            return new DitaText(
                $@"Ufuldstændigt tryksat afløbssystem. Der mangler et nedløbsrør i strømningsvejen.",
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
        <p class=""p"">{$"Ufuldstændigt tryksat afløbssystem. Der mangler et nedløbsrør i strømningsvejen."}</p>
    </div>
  </body>
</html>",
                $@"AW_DruckEntwaesserungFallleitungFehlt");
        }

        /// <summary>
        /// Reports that available pressure exceeds the pressure loss, measured against an internal
        /// maximum. All three values go only into the summary, in the order verfügbarerDruck,
        /// fließDruck, maxDruckÜberschreitung. The paragraph is constant.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungInternUeberschritten(
            string verfügbarerDruck,
            string fließDruck,
            string maxDruckÜberschreitung)
        {
            // The paragraph comes from a nested verbatim $@ string, so its leading and embedded
            // runs of spaces are kept in the HTML exactly as written. HTML rendering collapses
            // them into single spaces.
            return new DitaText(
                $@"For meget tilgængeligt tryk: det geodætiske tryk på {verfügbarerDruck} i flowbanen er {fließDruck} større end tryktabet ved den indstillede flowhastighed. Internt maksimum: {maxDruckÜberschreitung}.",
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
        <p class=""p"">{
$@"       Der blev ikke fundet nogen fordeling af den nominelle diameter, så det tilgængelige tryk i flowvejen reduceres tilstrækkeligt med det resulterende tryktab ved målvolumenstrømmen.       Tjek venligst den indstillede rørserie og beregningsmulighederne.     "
}</p>
    </div>
  </body>
</html>",
                $@"AW_DruckEntwaesserungMaxAbweichungInternUeberschritten");
        }

        /// <summary>
        /// Counterpart of the internal-limit message. Here maxDruckÜberschreitung is used twice: in
        /// the summary as given, and in the paragraph followed by a literal " hPa". Passing "50"
        /// gives "Det maksimale: 50." in the summary but "overstige 50 hPa" in the paragraph, so
        /// the argument is read correctly only when passed without a unit.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungUeberschritten(
            string verfügbarerDruck,
            string fließDruck,
            string maxDruckÜberschreitung)
        {
            return new DitaText(
                $@"For meget tilgængeligt tryk: det geodætiske tryk på {verfügbarerDruck} i flowbanen er {fließDruck} større end tryktabet ved den indstillede flowhastighed. Det maksimale: {maxDruckÜberschreitung}.",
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
        <p class=""p"">{
$@"       Der blev ikke fundet nogen fordeling af den nominelle diameter, så det tilgængelige tryk i flowbanen reduceres tilstrækkeligt af det resulterende tryktab ved den indstillede flowhastighed.       Det tilgængelige tryk må ikke overstige {maxDruckÜberschreitung} hPa større end tryktabet i flowbanen.       Kontroller de indstillede rørrækker og beregningsmuligheder.     "
}</p>
    </div>
  </body>
</html>",
                $@"AW_DruckEntwaesserungMaxAbweichungUeberschritten");
        }

        /// <summary>
        /// Only maxunterdruck and vorhandenerDruck reach the summary. All four values, including
        /// the permitted and current downpipe lengths, appear in the paragraph. With "X" and "Y" as
        /// the first two arguments, both texts name X and Y, and only the HTML adds the two length
        /// figures.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxUnterdruckUeberschritten(
            string maxunterdruck,
            string vorhandenerDruck,
            string maximalZulässigeFallleitungshöhe,
            string aktuelleHöhe)
        {
            // The nested paragraph string is a regular $"..." rather than verbatim, so the \t\t
            // escapes become two tab characters at the start of the paragraph text.
            return new DitaText(
                $@"Det maksimalt tilladte undertryk på {maxunterdruck} er blevet overskredet. Det aktuelle interne tryk er : {vorhandenerDruck}.",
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
        <p class=""p"">{
$" \t\tDet maksimalt tilladte undertryk på {maxunterdruck} er blevet overskredet. Det aktuelle indvendige tryk er : {vorhandenerDruck}. længden af nedløbsrøret til ekspansionspunktet må ikke overstige {maximalZulässigeFallleitungshöhe} må ikke overstige . Den aktuelle længde af nedløbsrøret er {aktuelleHöhe}."
}</p>
    </div>
  </body>
</html>",
                $@"AW_DruckEntwaesserungMaxUnterdruckUeberschritten");
        }

        /// <summary>
        /// Reports a pressure shortfall. verfügbarerDruck and fehlenderDruck fill the summary in
        /// that order, and the paragraph is a fixed hint to check the pipe series and calculation
        /// options.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMinAbweichungUnterschritten(
            string verfügbarerDruck,
            string fehlenderDruck)
        {
            return new DitaText(
                $@"Utilstrækkeligt tilgængeligt tryk: tryktabet i flowbanen overstiger det tilgængelige tryk på {verfügbarerDruck} med {fehlenderDruck}.",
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
        <p class=""p"">{
$@"       Der blev ikke fundet nogen nominel størrelsesfordeling, hvor tryktabet i strømningsvejen var lavt nok.       Tjek venligst den indstillede rørserie og beregningsmulighederne.     "
}</p>
    </div>
  </body>
</html>",
                $@"AW_DruckEntwaesserungMinAbweichungUnterschritten");
        }

        /// <summary>
        /// The minimum flow velocity and the target volume flow are placed only in the summary. The
        /// paragraph tells the user to check the velocity settings and pipe series without
        /// repeating the numbers.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMinFliessgUnterschritten(
            string mindestFliessGeschw,
            string sollVolumenstrom)
        {
            return new DitaText(
                $@"Den mindste flowhastighed {mindestFliessGeschw} er ikke opfyldt af nogen af de tilgængelige rør for målvolumenstrømmen {sollVolumenstrom} er overholdt.",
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
        <p class=""p"">{$"Kontroller de flowhastigheder, der er indstillet i indstillingerne, og vælg en passende rørserie, hvis det er nødvendigt."}</p>
    </div>
  </body>
</html>",
                $@"AW_DruckEntwaesserungMinFliessgUnterschritten");
        }

        /// <summary>
        /// Fixed message that a pressurised drainage path must start with a roof drain. It takes no
        /// arguments, so the texts never vary.
        /// </summary>
        public static DitaText AW_DruckentwaesserungsFliesswegOhneDachablauf()
        {
            return new DitaText(
                $@"Et tryksat afløb skal altid starte med et tagafløb.",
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
        <p class=""p"">{$"Se venligst det tilhørende afsnit."}</p>
    </div>
  </body>
</html>",
                $@"AW_DruckentwaesserungsFliesswegOhneDachablauf");
        }

        /// <summary>
        /// The summary is a short title-like phrase rather than a sentence. The explanation that a
        /// pressure pipe must start with a lifting unit sits only in the paragraph.
        /// </summary>
        public static DitaText AW_DruckleitungOhneHebeanlage()
        {
            return new DitaText(
                $@"Trykrør uden løfteenhed",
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
        <p class=""p"">{$"Et trykrør skal starte med en løfteenhed til spildevand."}</p>
    </div>
  </body>
</html>",
                $@"AW_DruckleitungOhneHebeanlage");
        }
        /// <summary>
        /// Both texts carry the same sentence about a pressure pipeline with no incoming
        /// subsection. Nothing is interpolated.
        /// </summary>
        public static DitaText AW_DruckrohrLeitungOhneEingehendeTS()
        {
            return new DitaText(
                $@"Ugyldig trykrørledning: Der er ingen indgående spildevandsundersektion.",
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
        <p class=""p"">{$"Ugyldig trykrørledning: Der er ingen indgående spildevandsundersektion."}</p>
    </div>
  </body>
</html>",
                $@"AW_DruckrohrLeitungOhneEingehendeTS");
        }

        /// <summary>
        /// The section type is wrapped in single quotes in the summary, so a null or empty argument
        /// shows as '' and the sentence still reads. The paragraph states the general rule and does
        /// not include the type.
        /// </summary>
        public static DitaText AW_DR_EndetNichtMitFallleitung(string teilstreckenTyp)
        {
            return new DitaText(
                $@"Ugyldig sektionstype '{teilstreckenTyp}' i stedet for nedløbsrør.",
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
        <p class=""p"">{$"En flowvej til trykafledning skal ende i et faldrør."}</p>
    </div>
  </body>
</html>",
                $@"AW_DR_EndetNichtMitFallleitung");
        }

        /// <summary>
        /// Fixed warning against widening the nominal diameter along the downpipe. The summary
        /// carries a bracketed reference, and the paragraph gives the reason.
        /// </summary>
        public static DitaText AW_DR_FallNennweitenVergroesserung()
        {
            return new DitaText(
                $@"Forøgelse af den nominelle diameter i downpipe [DIN 1986-100 | afsnit 14.3.2]",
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
        <p class=""p"">{$"En forøgelse af diameteren i løbet af nedløbsrøret skal undgås, da dette normalt fører til en afbrydelse af det tryksatte flow."}</p>
    </div>
  </body>
</html>",
                $@"AW_DR_FallNennweitenVergroesserung");
        }

        /// <summary>
        /// Fixed rule that transport pockets must be installed horizontally. The paragraph adds the
        /// reason: preventing condensate from running back.
        /// </summary>
        public static DitaText AW_DuekerNichtWaagerecht()
        {
            return new DitaText(
                $@"Transportposer må kun installeres vandret.",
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
        <p class=""p"">{$"Transportposerne skal installeres vandret for at forhindre, at kondensvandet løber tilbage."}</p>
    </div>
  </body>
</html>",
                $@"AW_DuekerNichtWaagerecht");
        }

        /// <summary>
        /// Parameterless message forbidding more than one lifting unit in a flow path. Its
        /// paragraph is a generic request to check the pipe network design.
        /// </summary>
        public static DitaText AW_eineHebeanlageimFließweg()
        {
            return new DitaText(
                $@"Det er ikke tilladt at planlægge flere løfteenheder i en flowvej.",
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
        <p class=""p"">{$"Tjek venligst designet af rørnettet."}</p>
    </div>
  </body>
</html>",
                $@"AW_eineHebeanlageimFließweg");
        }

        /// <summary>
        /// Both heights are shown in single quotes in the summary, inlet first and outlet second.
        /// The method does not compare them, so swapped arguments simply appear swapped in the
        /// sentence.
        /// </summary>
        public static DitaText AW_EingangsHöheGrößerGleichAusgangsHöhe(
            string eingangshöhe,
            string ausgangshöhe)
        {
            return new DitaText(
                $@"Indgangshøjden '{eingangshöhe}' skal være større end eller lig med udgangshøjden '{ausgangshöhe}' skal være.",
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
        <p class=""p"">{$"Kontroller værdierne for indgangs- og udgangshøjden."}</p>
    </div>
  </body>
</html>",
                $@"AW_EingangsHöheGrößerGleichAusgangsHöhe");
        }

        /// <summary>
        /// The drainage-area name is quoted in the summary only. The paragraph states that every
        /// drainage area must be drained, without naming it.
        /// </summary>
        public static DitaText AW_Entwaesserungsflaechen_Abflusswirksam(string entwässerungsflächenName)
        {
            return new DitaText(
                $@"Afvandingsområdet '{entwässerungsflächenName}' er ikke drænet.",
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
        <p class=""p"">{$"Alle drænområder skal drænes."}</p>
    </div>
  </body>
</html>",
                $@"AW_Entwaesserungsflaechen_Abflusswirksam");
        }

        /// <summary>
        /// ns is inserted in both texts, each time followed by " l/s", so it is passed as a bare
        /// number; "4" yields "NS 4 l/s". The summary and the paragraph are the same sentence.
        /// </summary>
        public static DitaText AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden(string ns)
        {
            return new DitaText(
                $@"Der kunne ikke findes nogen egnet fedtudskiller til den nominelle størrelse NS {ns} l/s kunne bestemmes.",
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
        <p class=""p"">{$"Der kunne ikke findes nogen egnet fedtudskiller til den nominelle størrelse NS {ns} l/s kunne bestemmes."}</p>
    </div>
  </body>
</html>",
                $@"AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden");
        }

        /// <summary>
        /// Fixed message that the chosen product cannot handle wastewater containing faeces. The
        /// paragraph asks for a different product.
        /// </summary>
        public static DitaText AW_FaekalienHebeanlage()
        {
            return new DitaText(
                $@"Det valgte produkt er ikke egnet til spildevand, der indeholder fæces.",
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
        <p class=""p"">{$"Vælg venligst et andet produkt med passende egenskaber."}</p>
    </div>
  </body>
</html>",
                $@"AW_FaekalienHebeanlage");
        }

        /// <summary>
        /// anzahlBauteile is used only in the summary, as the count before "komponent(er)". Because
        /// the string is verbatim, the doubled quotes around the property name produce ordinary
        /// double quotes. For "3", the summary asks for the cover height of 3 component(s).
        /// </summary>
        public static DitaText AW_FehlendeDeckelhoehe(string anzahlBauteile)
        {
            return new DitaText(
                $@"Input af ""Dækningshøjde"" er påkrævet for {anzahlBauteile} komponent(er) til validering af højden.",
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
        <p class=""p"">{$"Tilføj venligst 'dækhøjde' i komponentens egenskaber."}</p>
    </div>
  </body>
</html>",
                $@"AW_FehlendeDeckelhoehe");
        }

        /// <summary>
        /// Fixed message about a missing BackFlip part at the top of the downpipe. In the nested
        /// regular string, \" yields literal double quotes around BackFlip; in a verbatim string
        /// the same quote would need doubling instead.
        /// </summary>
        public static DitaText AW_FehlenderBackFlip()
        {
            return new DitaText(
                $@"Der er ingen BackFlip i begyndelsen af nedløbsrøret efter nedløbsrørets forsinkelse. [Geberit]",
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
        <p class=""p"">{$"For at sikre den øgede afløbskapacitet er \"BackFlip\"-komponenten nødvendig i starten af faldstammen."}</p>
    </div>
  </body>
</html>",
                $@"AW_FehlenderBackFlip");
        }

        /// <summary>
        /// Mirror of the BackFlip message, for the missing BottomTurn part at the downpipe end.
        /// Here the part name is not quoted.
        /// </summary>
        public static DitaText AW_FehlenderBottomTurn()
        {
            return new DitaText(
                $@"Der er ingen BottomTurn for enden af nedløbsrøret. [Geberit]",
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
        <p class=""p"">{$"For at sikre den øgede afløbskapacitet er BottomTurn-komponenten nødvendig for enden af nedløbsrøret."}</p>
    </div>
  </body>
</html>",
                $@"AW_FehlenderBottomTurn");
        }

        /// <summary>
        /// Fixed message that the pipe invert value is required for the height calculation. The
        /// property name is in single quotes in both texts.
        /// </summary>
        public static DitaText AW_FehlendeRohrSohle()
        {
            return new DitaText(
                $@"Input af 'Pipe invert' er påkrævet for højdeberegningen.",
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
        <p class=""p"">{$"Tilføj 'Pipe invert' i komponentens egenskaber, hvis der kræves en højdeberegning."}</p>
    </div>
  </body>
</html>",
                $@"AW_FehlendeRohrSohle");
        }

        /// <summary>
        /// Reports a missing vacuum valve in the flow path. The summary adds a bracketed tag that
        /// the paragraph leaves out.
        /// </summary>
        public static DitaText AW_FehlendesVakuumVentil()
        {
            return new DitaText(
                $@"Der er ingen vakuumventil i flowbanen. [ACO]",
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
        <p class=""p"">{$"Der er ingen vakuumventil i flowvejen."}</p>
    </div>
  </body>
</html>",
                $@"AW_FehlendesVakuumVentil");
        }

        /// <summary>
        /// maxDuekerAbstand appears in both texts: in the summary as passed, and in the paragraph
        /// followed directly by "m" with no space. Passing "10" gives "hver 10" in the summary and
        /// "hver 10m" in the paragraph, so the argument is the bare distance without a unit.
        /// </summary>
        public static DitaText AW_FehlendeTransportTasche(string maxDuekerAbstand)
        {
            return new DitaText(
                $@"Der skal være transportposer mindst hver {maxDuekerAbstand} i opsamlingsrørene. [ACO]",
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
        <p class=""p"">{$"For at forhindre, at kondensatet løber tilbage, skal der være transportlommer for hver {maxDuekerAbstand}m skal være til rådighed."}</p>
    </div>
  </body>
</html>",
                $@"AW_FehlendeTransportTasche");
        }
        /// <summary>
        /// Fixed message that the nominal size NS is needed to size the grease separator. The
        /// paragraph tells the user to enter it in the component's properties.
        /// </summary>
        public static DitaText AW_FettabscheiderNenngroesseNsFehlt()
        {
            return new DitaText(
                $@"Den nominelle størrelse NS er nødvendig for at designe fedtudskilleren.",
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
        <p class=""p"">{$"Indtast den nominelle størrelse NS i komponentens egenskaber."}</p>
    </div>
  </body>
</html>",
                $@"AW_FettabscheiderNenngroesseNsFehlt");
        }

        /// <summary>
        /// freifläche is quoted in both texts, so one argument names the same open area in the
        /// summary and the paragraph. A null or empty name shows as ''.
        /// </summary>
        public static DitaText AW_FreiflächenMitAbflusswirksamerLeistungValidierung(string freifläche)
        {
            return new DitaText(
                $@"Den åbne plads '{freifläche}' med dræningskapacitet har ikke et afløb.",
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
        <p class=""p"">{$"Tilføj et afløb til det åbne rum '{freifläche}' et afløb."}</p>
    </div>
  </body>
</html>",
                $@"AW_FreiflächenMitAbflusswirksamerLeistungValidierung");
        }
    }
}
