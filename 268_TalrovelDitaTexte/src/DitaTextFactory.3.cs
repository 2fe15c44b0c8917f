/*
 * Builds Danish validation messages for a drainage design calculation. Each message is returned as
 * a DitaText that holds a one-line plain text, a complete HTML page and a fixed key string. Every
 * method takes the same steps: compose the text, inserting any caller-supplied strings; wrap a
 * help sentence in an identical HTML skeleton; pass text, HTML and key to the DitaText
 * constructor. The methods are static and touch no shared state, so they can be called in any
 * order. Values arrive already formatted as strings, so units, decimals and separators are decided
 * by the caller.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no arguments, so text and HTML are the same on every call. The HTML help sentence
        /// differs from the short text: it lists system limits to check instead of repeating the
        /// message.
        /// </summary>
        public static DitaText AW_Gefaelle0UndNichtSuperTube()
        {
            // A plain literal, not interpolated. This is the short message for places that show a
            // single line.
            string text = "En hældning på mere end 0° er nødvendig for udformningen af sektionen.";

            // Verbatim interpolated string. Doubled quotes become single quotes in the output, and
            // the doubled braces in the CSS rule become literal braces; a single brace there would
            // be read as a placeholder and fail to compile. The literal starts right after the
            // opening quote, so the returned HTML begins with a newline.
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Kontroller, om systemgrænserne for Geberit Silent-Pro SuperTube er overskredet, f.eks. om der er uautoriserede vandrette retningsændringer, om længden af faldrørsforsinkelsen er overholdt, eller om den maksimale gennemstrømningshastighed i henhold til Geberits forskrifter er overskredet."}</p>
    </div>
  </body>
</html>";

        // The key is a literal that matches the method name. Renaming the method leaves the key
        // unchanged, so the two stay alike only if both are edited.
        return new DitaText(text, html, "AW_Gefaelle0UndNichtSuperTube");
        }

        /// <summary>
        /// Both arguments are inserted exactly as given. For example, "500" and "620" give "areal
        /// på 500 (Faktisk: 620)". Interpolating a null gives an empty string, so a missing value
        /// leaves a gap instead of throwing.
        /// </summary>
        public static DitaText AW_GesamtFlaecheZuGross(string maximalZulässigeFläche, string flächenSumme)
        {
            // Only the text line carries the bracketed standard reference. The HTML paragraph
            // below reuses the limit but not the actual sum.
            string text = $"Summen af afvandingsområderne overskrider det maksimalt tilladte areal på {maximalZulässigeFläche} (Faktisk: {flächenSumme}). [DIN 1986-100 | Afsnit 14.2.1]";

            // The inner interpolated string is evaluated first and its result is embedded by the
            // outer one. Only maximalZulässigeFläche reaches the HTML.
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"For afvandingsområder større end {maximalZulässigeFläche} skal dræningen af områderne verificeres ved hjælp af en simulering."}</p>
    </div>
  </body>
</html>";

            // The returned object bundles three strings built independently above, so editing one
            // does not update the others.
            return new DitaText(text, html, "AW_GesamtFlaecheZuGross");
        }

        /// <summary>
        /// The caller passes the bare nominal size and the text adds the "DN " prefix: nennweite
        /// "70" gives "tilgængelig: DN 70". A value that already has the prefix would print DN
        /// twice.
        /// </summary>
        public static DitaText AW_HauptlüftungKleinerDn70(string nennweite)
        {
            string text = $"Hovedventilationssystemer skal designes i mindst DN 70 (tilgængelig: DN {nennweite}).";

            // The paragraph repeats the text sentence word for word, so a wording change has to be
            // made in both strings to keep them alike.
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Hovedventilationssystemer skal designes i mindst DN 70 (tilgængelig: DN {nennweite})."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_HauptlüftungKleinerDn70");
        }

        /// <summary>
        /// Takes no arguments. The text gives the rule with a bracketed reference, and the HTML
        /// explains when the pump flow may fall below the incoming flow.
        /// </summary>
        public static DitaText AW_HebeanlageBegrenzteVerwendung()
        {
            string text = "Små løfteenheder er kun egnet til begrænset brug. [DIN EN 12050-3 | stk. 1]";

            // The inner $"..." has no placeholders, so it yields its literal unchanged. Wrapping
            // it in braces only embeds it in the outer string.
            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"For kloakløfteenheder til begrænset brug i overensstemmelse med EN 12050-3 kan Qp være mindre end den indgående Qww, hvis producenten angiver omfanget af afvigelsen."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_HebeanlageBegrenzteVerwendung");
        }

        /// <summary>
        /// Text and HTML state the same routing rule in slightly different words. Only the HTML
        /// adds that a connection without a height offset is not allowed.
        /// </summary>
        public static DitaText AW_HebeanlageDruckleitungFehlerhaft()
        {
            string text = "Trykrøret til et løftesystem skal føres over tilbagestrømningsniveauet.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Trykrøret til en løfteenhed skal føres over tilbagestrømningsniveauet. En tilslutning uden højdeforskydning er ikke tilladt."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_HebeanlageDruckleitungFehlerhaft");
        }

        /// <summary>
        /// Fixed message with no parameters. The HTML tells the user to complete the pipe network,
        /// because the calculation needs connected drainage objects.
        /// </summary>
        public static DitaText AW_HebeAnlageNichtKomplettAngeschlossen()
        {
            string text = "Ingen afløbsobjekter er forbundet med løfteenhedens komponent.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Afløbsobjekter, der er tilsluttet en kloakløfteenhed, er obligatoriske for en beregning. Udfyld venligst rørnetværket."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_HebeAnlageNichtKomplettAngeschlossen");
        }

        /// <summary>
        /// volumenDruckleitung fills the "needed volume" slot and nutzvolumenProdukt the "maximum
        /// usable volume" slot. Nothing here compares them, so swapping the arguments would
        /// silently invert the message.
        /// </summary>
        public static DitaText AW_HebeanlageNutzvolumen(string volumenDruckleitung, string nutzvolumenProdukt)
        {
            // This text carries two standard names: one inside the sentence and one in the
            // trailing bracketed reference.
            string text = $"Løfteenheden er kun egnet til begrænset brug i overensstemmelse med DIN EN 12050-3, da den nødvendige brugbare volumen på {volumenDruckleitung} ikke er tilgængelig. (maks. brugbar volumen = {nutzvolumenProdukt}). [DIN EN 12056-4 | Afsnit 6.3]";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst trykledningen eller den valgte løfteenhed."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_HebeanlageNutzvolumen");
        }

        /// <summary>
        /// symbolname is inserted after "Den", so the caller's name becomes the subject of the
        /// sentence. The HTML does not use it and only advises choosing another product.
        /// </summary>
        public static DitaText AW_HebeanlageZuKlein(string symbolname)
        {
            string text = $"Den {symbolname} kan ikke permanent transportere det indkommende volumenflow.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Vælg venligst et andet produkt med de rette egenskaber."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_HebeanlageZuKlein");
        }

        /// <summary>
        /// The actual value comes first and the target second. The method only reports the two
        /// values and never compares them, so the caller decides when this message applies.
        /// </summary>
        public static DitaText AW_IstKleinerSollFliessgeschw(string istFließgeschw, string sollFließgeschw)
        {
            // With "0.4" and "0.7" the text reads "sektionen af 0.4 er mindre end
            // målstrømningshastigheden for 0.7", followed by the reference tag that the HTML
            // omits.
            string text = $"Den faktiske strømningshastighed i sektionen af {istFließgeschw} er mindre end målstrømningshastigheden for {sollFließgeschw}. [DIN 1986-100 | Afsnit 14.3.2]";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Den faktiske strømningshastighed i sektionen af {istFließgeschw} er mindre end målstrømningshastigheden for {sollFließgeschw}."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_IstKleinerSollFliessgeschw");
        }

        /// <summary>
        /// Same argument order as the flow-speed message above: actual volume flow first, required
        /// target second.
        /// </summary>
        public static DitaText AW_IstKleinerSollVolumenstrom(string istVolumenstrom, string sollVolumenstrom)
        {
            string text = $"Den faktiske volumenstrøm i den delvise sektion af {istVolumenstrom} er mindre end den krævede målvolumenstrøm på {sollVolumenstrom}. [DIN 1986-100 | Afsnit 14.3.4]";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Den faktiske volumenstrøm i den delvise sektion af {istVolumenstrom} er mindre end den krævede målvolumenstrøm på {sollVolumenstrom}."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_IstKleinerSollVolumenstrom");
        }

        /// <summary>
        /// Text and HTML hold the identical sentence with no reference tag, so either can be shown
        /// for this key.
        /// </summary>
        public static DitaText AW_JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            string text = "En flowsti må kun indeholde præcis én kanalforbindelse.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"En flowsti må kun indeholde præcis én kanalforbindelse."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_JederFliesswegMussGenauEinStartbauteilEnthalten");
        }

        /// <summary>
        /// teilsteckenNennweite is the section size that had no matching outlet, and
        /// dachablaufNennweite is the size used instead. For example, "100" and "125" give "DN 100"
        /// and then "DN 125" in the text.
        /// </summary>
        public static DitaText AW_KeinDachablaufInTeilstreckenNennweite(string teilsteckenNennweite, string dachablaufNennweite)
        {
            string text = $"Der er ikke noget tagudløb tilgængeligt i den nominelle sektionsbredde DN {teilsteckenNennweite} er tilgængelig. I stedet blev der designet et produkt i DN {dachablaufNennweite} er blevet designet i stedet.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tjek venligst de nominelle bredder på de tilgængelige tagudløbsprodukter og den nominelle bredde på den tilsvarende sektion."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_KeinDachablaufInTeilstreckenNennweite");
        }

        /// <summary>
        /// No parameters. The HTML advises picking a product sequence whose lifting units suit
        /// wastewater containing faeces.
        /// </summary>
        public static DitaText AW_KeineFaekalienHebeanlageInProduktfolge()
        {
            string text = "Den valgte produktsekvens er ikke egnet til spildevand, der indeholder fæces.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Vælg en anden produktsekvens med løfteenheder, der er egnet til spildevand, der indeholder fækalier."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_KeineFaekalienHebeanlageInProduktfolge");
        }

        /// <summary>
        /// The two counts form an "X fra Y" phrase: "3" and "12" give "rørnetværket 3 fra 12". No
        /// check here keeps the first count at or below the second.
        /// </summary>
        public static DitaText AW_KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            string text = $"I rørnetværket {uneditedTsAnzahl} fra {allTsAnzahl} Samlerør er endnu ikke blevet redigeret.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Rediger venligst sektionerne af flowstierne."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_KeineFestgelegteTeilstreckenLaenge");
        }

        /// <summary>
        /// Matches AW_KeineRegenspendeHofAblaeufe except for the drain type named in the text. Both
        /// send the user to the settings with the same HTML sentence.
        /// </summary>
        public static DitaText AW_KeineRegenspendeDachAblaeufe()
        {
            string text = "Der er ikke angivet nogen regnvandsdonation til dimensionering af tagnedløb.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Indtast venligst en regnvandsdonation i indstillingerne."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_KeineRegenspendeDachAblaeufe");
        }

        /// <summary>
        /// Only the word for the drain type in the text distinguishes this from the roof-drain
        /// version above. The keys differ, so callers can tell the two apart.
        /// </summary>
        public static DitaText AW_KeineRegenspendeHofAblaeufe()
        {
            string text = "Der er ikke angivet nogen regnvandsdonation til dimensionering af gårdafløb.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Indtast venligst en regnvandsdonation i indstillingerne."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_KeineRegenspendeHofAblaeufe");
        }

        /// <summary>
        /// Three values go into one sentence. For example, anzahlFehlend "2", gesamtAnzahl "5" and
        /// jährlichkeit "30" give "2/5 regnhændelser" and "Returperiode: 30 År". The HTML uses none
        /// of them.
        /// </summary>
        public static DitaText AW_KeineRegenspendeRRR(string anzahlFehlend, string gesamtAnzahl, string jährlichkeit)
        {
            string text = $"Til beregning af området til tilbageholdelse af regnvand {anzahlFehlend}/{gesamtAnzahl} regnhændelser mangler specifikationen af regnudbyttet. Returperiode: {jährlichkeit} År.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Indtast venligst de manglende regndonationer i indstillingerne."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_KeineRegenspendeRRR");
        }

        /// <summary>
        /// festgelegteNennweiten is inserted as one string, so any list separators and "DN"
        /// prefixes must already be in it.
        /// </summary>
        public static DitaText AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten(string festgelegteNennweiten)
        {
            string text = $"Ingen kontinuerlig nominel bredde tilgængelig for nedløbsrør. Følgende nominelle bredder er blevet specificeret: {festgelegteNennweiten}.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tjek rørets produktrækkefølge og diagrammet for specificerede nominelle bredder."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten");
        }

        /// <summary>
        /// Rohrnennweite appears in both text and HTML with the "DN " prefix added here. Only the
        /// text keeps the bracketed reference.
        /// </summary>
        public static DitaText AW_KeinRohrGenuegtAnlaufbedingung(string Rohrnennweite)
        {
            string text = $"Der er ikke noget rør til rådighed, som opfylder opstartsbetingelserne for trykaflastning. Gælder også for det valgte rør i DN {Rohrnennweite}. [DIN 1986-100 | Afsnit 14.3.5]";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der er ikke noget rør til rådighed, som opfylder opstartsbetingelserne for trykaflastning. Gælder også for det valgte rør i DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_KeinRohrGenuegtAnlaufbedingung");
        }

        /// <summary>
        /// Pairs with AW_KeinRohrKleinerGleichDachablauf. This one covers an outlet whose section
        /// size must equal the outlet size, as the HTML explains.
        /// </summary>
        public static DitaText AW_KeinRohrGleichDachablauf(string bauteilNennweite)
        {
            string text = $"Intet rør tilgængeligt med en nominel diameter svarende til den nominelle diameter DN {bauteilNennweite} på tagudløbet.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Den nominelle bredde på sektionen på et tagudløb med vandret udløb skal være identisk med tagudløbets nominelle bredde."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_KeinRohrGleichDachablauf");
        }

        /// <summary>
        /// No parameters, and text and HTML hold the same sentence, so the message gives no detail
        /// about which size was missing.
        /// </summary>
        public static DitaText AW_KeinRohrInBemessungstabellenGroesse()
        {
            string text = "Intet rør tilgængeligt i dimensioneringstabelstørrelse.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Intet rør tilgængeligt i dimensioneringstabelstørrelse."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_KeinRohrInBemessungstabellenGroesse");
        }

        /// <summary>
        /// The counterpart of AW_KeinRohrGleichDachablauf: here the HTML rule is "less than or
        /// equal to" the outlet size, not "equal to" it.
        /// </summary>
        public static DitaText AW_KeinRohrKleinerGleichDachablauf(string bauteilNennweite)
        {
            string text = $"Der findes ingen rør med en nominel diameter, der er mindre end den nominelle diameter DN {bauteilNennweite} på tagudløbet.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Den nominelle diameter på sektionen på et tagudløb med et lodret udløb skal være mindre end eller lig med tagudløbets nominelle diameter."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_KeinRohrKleinerGleichDachablauf");
        }

        /// <summary>
        /// mindestNennweite is the required minimum and rohrNennweite the size used instead. "150"
        /// and "125" give "&gt;= DN 150" and "Fortsæt med rør i DN 125". A bare "&gt;" is valid in
        /// HTML text, so the sign displays as written.
        /// </summary>
        public static DitaText AW_KeinRohrMitNennweiteGroßGenug(string mindestNennweite, string rohrNennweite)
        {
            string text = $"Ingen rør med nominel diameter >= DN {mindestNennweite} til rådighed. Fortsæt med rør i DN {rohrNennweite}. [DIN 1986-100 | Afsnit 14.3.2]";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ingen rør med nominel diameter >= DN {mindestNennweite} til rådighed. Fortsæt med rør i DN {rohrNennweite}."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_KeinRohrMitNennweiteGroßGenug");
        }

        /// <summary>
        /// Fixed licence message. Text and HTML are the same sentence, differing from
        /// AW_LizenzFür_VAC_fehlt only in the pipe type.
        /// </summary>
        public static DitaText AW_LizenzFür_DR_fehlt()
        {
            string text = "Trykafløbsrørene tages kun i betragtning, hvis der findes en tilsvarende tilladelse.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Trykafløbsrørene tages kun i betragtning, hvis der findes en tilsvarende tilladelse."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_LizenzFür_DR_fehlt");
        }

        /// <summary>
        /// Same structure as the message above, for the other pipe type, with its own key.
        /// </summary>
        public static DitaText AW_LizenzFür_VAC_fehlt()
        {
            string text = "Vakuumafløbsrør tages kun i betragtning, hvis der findes en tilsvarende tilladelse.";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Vakuumafløbsrør tages kun i betragtning, hvis der findes en tilsvarende tilladelse."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_LizenzFür_VAC_fehlt");
        }

        /// <summary>
        /// The text states the required angle with a bracketed reference. The HTML gives only a
        /// general request to check the network design.
        /// </summary>
        public static DitaText AW_Lueftungsumlenkung()
        {
            string text = "Ventilationskanalers nedbøjning skal dimensioneres til 45°. [DIN 1986-100 | afsnit 6.5.1]";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Kontroller venligst designet af rørnetværket."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_Lueftungsumlenkung");
        }

        /// <summary>
        /// Shares the angle and reference with AW_Lueftungsumlenkung but covers a different
        /// fitting. The HTML sentence is worded slightly differently from that method's.
        /// </summary>
        public static DitaText AW_LueftungszusammenFuehrungen()
        {
            string text = "Samlinger af ventilationskanaler skal udformes i 45°. [DIN 1986-100 | afsnit 6.5.1]";

            string html = $@"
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
</html>";

            return new DitaText(text, html, "AW_LueftungszusammenFuehrungen");
        }

        /// <summary>
        /// The text forbids one kind of connection. The HTML lists the two kinds of vent pipe the
        /// unit's vent may join, besides repeating the prohibition.
        /// </summary>
        public static DitaText AW_LüftungHebeanlage()
        {
            string text = "Det er ikke tilladt at tilslutte ventilationen af løfteenheder til nedløbsrør. [DIN 1986-100 | Afsnit 6.5.3]";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Løfteenhedernes ventilationsrør kan tilsluttes både hovedventilationsrør og sekundære ventilationsrør, men ikke til faldstammer."}</p>
    </div>
  </body>
</html>";

            return new DitaText(text, html, "AW_LüftungHebeanlage");
        }

        /// <summary>
        /// Fixed limit of one drainage object per flow path. The HTML only points the user to the
        /// section concerned.
        /// </summary>
        public static DitaText AW_MehrAls1EntwaesserungsObjekt()
        {
            string text = "En flowvej kan maksimalt indeholde 1 drænobjekt.";

            string html = $@"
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
</html>";

            return new DitaText(text, html, "AW_MehrAls1EntwaesserungsObjekt");
        }

        /// <summary>
        /// The text ends with a bracketed tag that the HTML version leaves out, and the two
        /// sentences use different words for flow path.
        /// </summary>
        public static DitaText AW_MehrAlsEinVakuumVentil()
        {
            string text = "Der er mere end én vakuumventil i flowbanen. [ACO]";

            string html = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der er mere end én vakuumventil i flowvejen."}</p>
    </div>
  </body>
</html>";

            // Like every method here, it returns a fresh DitaText, so callers get one object per
            // call even when the content is constant.
            return new DitaText(text, html, "AW_MehrAlsEinVakuumVentil");
        }
    }
}
