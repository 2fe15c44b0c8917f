/*
 * Builds Danish user-facing messages for plumbing, heating and drainage design checks. Each one is
 * a DitaText made of a short plain-text message, an HTML help page, and the name of the method
 * that built it. Every method fills the same HTML skeleton, which links commonltr.css and sets an
 * inline body font, and differs only in the paragraph inside the body div. Parameterised methods
 * take preformatted strings and interpolate them as given: some put a parameter only in the plain
 * text, some only in the HTML, and some in both. The methods keep no shared state and can be
 * called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Es ist einen Zirkulationszweig ohne Voluemstrom nicht zulässig.
        /// </summary>
        public static DitaText ZirkulationszweigOhneVolumenstromPwcc()
        {
            // Verbatim interpolated string: the doubled quotes become single quote characters, and
            // the doubled braces become the literal braces of the CSS rule. The text starts with a
            // line break, because the literal opens right after the @$". The only interpolation
            // hole holds a constant sentence, so the page is the same on every call.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Sørg for, at mindst én sektion af cirkulationsgrenen har en længde, der er større end 0. Desuden skal den gennemsnitlige omgivelsestemperatur for de cirkulerende koldtvandssektioner være større end fremløbstemperaturen."}</p>
    </div>
  </body>
</html>";

            // The first argument is the short message and the second the help page. nameof is
            // resolved at compile time to the string "ZirkulationszweigOhneVolumenstromPwcc", so
            // renaming the method changes the value passed here.
            return new DitaText("En cirkulationsgren uden cirkulationsvolumenstrøm er ikke tilladt.", ditaHtml, nameof(ZirkulationszweigOhneVolumenstromPwcc));
        }

        /// <summary>
        /// Es ist einen Zirkulationszweig ohne Voluemstrom nicht zulässig.
        /// </summary>
        public static DitaText ZirkulationszweigOhneVolumenstromPwhc()
        {
            // Same skeleton as the cold-water variant above. Only the help sentence differs: it
            // speaks of hot-water sections and requires the mean ambient temperature to be lower
            // than, not greater than, the flow temperature.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Sørg for, at mindst én sektion af cirkulationsgrenen har en længde, der er større end 0. Desuden skal den gennemsnitlige omgivelsestemperatur for de cirkulerende varmtvandssektioner være lavere end fremløbstemperaturen."}</p>
    </div>
  </body>
</html>";

            // The short message matches the cold-water variant word for word, so only the third
            // argument tells the two results apart.
            return new DitaText("En cirkulationsgren uden cirkulationsvolumenstrøm er ikke tilladt.", ditaHtml, nameof(ZirkulationszweigOhneVolumenstromPwhc));
        }


        /// <summary>
        /// Heizkörper hinter einem Zonenregulierventil ohne Rücklaufverschraubung
        /// </summary>
        public static DitaText ZonenregulierVentilFolgtKeineRücklaufverschraubung()
        {
            // The help paragraph repeats the short message word for word, so a change to the
            // wording must be made in both places.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Radiatorerne nedstrøms for en zonereguleringsventil skal forbindes med en returskrueforbindelse."}</p>
    </div>
  </body>
</html>";

            // The first argument is the same sentence as the HTML paragraph; nameof passes the
            // method name as a string.
            return new DitaText("Radiatorerne nedstrøms for en zonereguleringsventil skal forbindes med en returskrueforbindelse.", ditaHtml, nameof(ZonenregulierVentilFolgtKeineRücklaufverschraubung));
        }

        /// <summary>
        /// Nachschaltender Thermostatventil folgt
        /// </summary>
        public static DitaText ZonenregulierVentilFolgtThermostatventil()
        {
            // The help paragraph repeats the short message, which states that a thermostatic valve
            // after a zone control valve is invalid.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ugyldig termostatventil efter zonestyringsventil."}</p>
    </div>
  </body>
</html>";

            // The short message matches the HTML paragraph exactly.
            return new DitaText("Ugyldig termostatventil efter zonestyringsventil.", ditaHtml, nameof(ZonenregulierVentilFolgtThermostatventil));
        }


        /// <summary>
        /// Zu geringer Druck in der Strecke
        /// </summary>
        public static DitaText ZuGeringerDruckInTeilstrecke(string Druckdifferenz)
        {
            // Druckdifferenz is inserted exactly as given, with no unit or formatting added. A
            // null value interpolates as empty text. Example: "25 hPa" yields "Ikke nok tryk i
            // sektionen: mangler 25 hPa. Derudover …".
            string text = $"Ikke nok tryk i sektionen: mangler {Druckdifferenz}. Derudover kan der være et tryktab i de nedstrøms sektioner.";
            // Unlike the fixed-text methods, the paragraph hole reuses the text variable, so the
            // short message and the help page always show the same sentence.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";

            // Both the plain text and the HTML derive from the single text variable built above.
            return new DitaText(text, ditaHtml, nameof(ZuGeringerDruckInTeilstrecke));
        }

        /// <summary>
        /// Zu geringer Druck in der Strecke
        /// </summary>
        public static DitaText ZuGeringerDruckInTwZirkulationsFliessweg(string medium, string mittleresDruckGefaelle, string Fliessweg, string mindestWertDruckGefaelle)
        {
            // Only this plain text carries medium, mittleresDruckGefaelle and Fliessweg. The help
            // page below uses none of them. mindestWertDruckGefaelle appears here with no unit
            // after it.
            string text = $"Det gennemsnitlige tryktab, der er indstillet i indstillingerne under 'Circulation/{medium}', kan det gennemsnitlige trykfald på {mittleresDruckGefaelle} kan ikke opretholdes i flowbanen {Fliessweg} kan ikke opretholdes. Minimumsværdi: {mindestWertDruckGefaelle}.";
            // The paragraph hole holds a nested verbatim interpolated string, which supplies a
            // three-item checklist as a ul element inside the p. Its second item inserts
            // mindestWertDruckGefaelle followed by the literal " hPa/m". For example, "2,5" reads
            // "…til 2,5 hPa/m…" in the list but "Minimumsværdi: 2,5." in the plain text. The runs
            // of spaces inside the nested literal are kept in the output.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@$"     Kontroller venligst        <ul>
  <li>om der er angivet nominelle bredder i cirkulationen.</li>
  <li>om en forøgelse af værdien for det gennemsnitlige trykfald til {mindestWertDruckGefaelle} hPa/m er mulig.         Bemærk, at denne foranstaltning vil øge pumpetrykket tilsvarende.</li>
  <li>om en forøgelse af værdien for den maksimale flowhastighed i cirkulationen er mulig.</li>
</ul>"}</p>
    </div>
  </body>
</html>";

            // The plain text holds all four parameters; the HTML holds only the minimum value.
            return new DitaText(text, ditaHtml, nameof(ZuGeringerDruckInTwZirkulationsFliessweg));
        }



        /// <summary>
        /// Zu geringer Druck in der Strecke
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg(string MinimalerFliessDruck, string Fliessweg, string FehlenderDruck)
        {
            // All three parameters are used only in this plain text. Each is inserted verbatim, so
            // any units must already be part of the strings passed in.
            string text = $"Det minimale flowtryk på {MinimalerFliessDruck} er ikke nået i flowbanen {Fliessweg} er ikke nået. Der er mangel på {FehlenderDruck}.";
            // The help page is a fixed seven-item checklist, rendered by a nested verbatim string
            // containing a ul. It does not depend on any parameter, so it is identical for every
            // flow path.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@$"     Kontroller venligst     <ul>
  <li>tryktabene i strømningsvejen</li>
  <li>det minimale forsyningstryk pmin(V)</li>
  <li>flowvejens længde (juster om nødvendigt delstrækningslængder til virkeligheden)</li>
  <li>rørnettets geometri (central indføring i rørnettets struktur er at foretrække)</li>
  <li>kravet til minimum flowtryk ved hydraulisk ugunstige aftapningsfittings</li>
  <li>indstillingerne for de maksimale tryktab for apparater i designmulighederne</li>
  <li>om der er behov for et trykforøgende system (DEA)</li>
</ul>"}</p>
    </div>
  </body>
</html>";

            // The short message varies with the arguments, while the help page never does.
            return new DitaText(text, ditaHtml, nameof(ZuGeringerFliesswegDruckEntnahmeFliessweg));
        }



        /// <summary>
        /// Zu große Fließgeschwindigkeit im Verteiler
        /// </summary>
        public static DitaText ZuGrosseFliessGeschwInVerteiler(string fließGeschwindigkeitProdukt, string maxFließGeschwindigkeit)
        {
            // Both values are inserted as given. For example, "2,1 m/s" and "2,0 m/s" produce
            // "Flowhastigheden 2,1 m/s i manifolden er større end den maksimalt tilladte
            // strømningshastighed 2,0 m/s.".
            string text = $"Flowhastigheden {fließGeschwindigkeitProdukt} i manifolden er større end den maksimalt tilladte strømningshastighed {maxFließGeschwindigkeit}.";
            // The paragraph hole rebuilds the same sentence as text with a separate interpolated
            // string instead of reusing the variable. Editing one of the two sentences without the
            // other makes the short message and the help page differ.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Flowhastigheden {fließGeschwindigkeitProdukt} i manifolden er større end den maksimalt tilladte strømningshastighed {maxFließGeschwindigkeit}."}</p>
    </div>
  </body>
</html>";

            // The plain text and the HTML carry the same wording with both parameters.
            return new DitaText(text, ditaHtml, nameof(ZuGrosseFliessGeschwInVerteiler));
        }

        /// <summary>
        /// Zu kleine/ungeeignete Nennweite von einer Hydranten-Leitung zum Erreichen des geforderten Fließdrucks am Brandschutz-Hydrant
        /// </summary>
        public static DitaText ZuKleineNennweiteFuerHydrantenLeitung(string hydrantenTyp, string gewuenschteNennweite)
        {
            // hydrantenTyp and gewuenschteNennweite are inserted verbatim. The literal "DN " comes
            // right before the nominal width, so passing "50" renders "DN 50".
            string text = $"Den nominelle diameter er for lille. Til brandhanerøret {hydrantenTyp} kræves et rør i mindst DN {gewuenschteNennweite} er påkrævet.";

            // The paragraph hole rebuilds the sentence from the text variable with its own
            // interpolated string, so the two copies must be kept identical by hand.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Den nominelle diameter er for lille. Til brandhanerøret {hydrantenTyp} kræves et rør i mindst DN {gewuenschteNennweite} er påkrævet."}</p>
    </div>
  </body>
</html>";

            // The short message and the HTML paragraph both name the hydrant type and the required
            // nominal width.
            return new DitaText(text, ditaHtml, nameof(ZuKleineNennweiteFuerHydrantenLeitung));
        }


        /// <summary>
        /// Zuleitung zum Sicherheitsventil ist zu lang
        /// </summary>
        public static DitaText ZuleitungSicherheitsVentilZuLang(string maximaleLaenge, string aktuelleLaenge)
        {
            // Maximum and current length are inserted as given. For example, "1 m" and "1,5 m"
            // produce "…længere end 1 m lang. Nuværende længde: 1,5 m.".
            string text = $"Røret fra varmegeneratoren til sikkerhedsventilen må ikke være længere end {maximaleLaenge} lang. Nuværende længde: {aktuelleLaenge}.";

            // The paragraph hole holds a second interpolated copy of the same sentence rather than
            // the text variable.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Røret fra varmegeneratoren til sikkerhedsventilen må ikke være længere end {maximaleLaenge} lang. Nuværende længde: {aktuelleLaenge}."}</p>
    </div>
  </body>
</html>";

            // Both outputs show the maximum and the current length.
            return new DitaText(text, ditaHtml, nameof(ZuleitungSicherheitsVentilZuLang));
        }

        /// <summary>
        /// Zum T-Stuck dürfen nur max. 1 Bauteil verbunden werden.
        /// </summary>
        public static DitaText ZuvieleBauteileAnTStueck()
        {
            // A fixed sentence: the short message and the help paragraph repeat the same Danish
            // text.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Der må kun tilsluttes én komponent til T-stykket."}</p>
    </div>
  </body>
</html>";

            // The first argument repeats the paragraph text; the result is the same on every call.
            return new DitaText("Der må kun tilsluttes én komponent til T-stykket.", ditaHtml, nameof(ZuvieleBauteileAnTStueck));
        }

        /// <summary>
        /// Es dürfen maximal ein Bypass Rohr an eine Durchflussstrecke verbunden werden
        /// </summary>
        public static DitaText ZuvieleBypassLeitungen()
        {
            // A fixed sentence repeated in both outputs; the rule stated is one bypass pipe per
            // flow section.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Der må maksimalt tilsluttes ét bypass-rør til en flowsektion."}</p>
    </div>
  </body>
</html>";

            // The short message equals the HTML paragraph.
            return new DitaText("Der må maksimalt tilsluttes ét bypass-rør til en flowsektion.", ditaHtml, nameof(ZuvieleBypassLeitungen));
        }

        /// <summary>
        /// Zu viele Mags im Verteilnetz
        /// </summary>
        public static DitaText ZuvieleHzMags()
        {
            // The help paragraph differs from the short message: it explains that a distribution
            // system with one heat generator needs only one expansion vessel.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"I et distributionssystem med kun 1 varmegenerator er der kun brug for 1 ekspansionsbeholder."}</p>
    </div>
  </body>
</html>";

            // The short message states that exactly one membrane expansion vessel is required,
            // which is a different sentence from the HTML paragraph above.
            return new DitaText("Der kræves nøjagtig 1 membranekspansionsbeholder i distributionssystemet.", ditaHtml, nameof(ZuvieleHzMags));
        }

        /// <summary>
        /// Zu viele Mags im Verteilnetz
        /// </summary>
        public static DitaText ZuvieleHzMagsMehrkessel(string BenötigteAnzahlMags)
        {
            string text = $"I distributionssystemet {BenötigteAnzahlMags} skal der inddrages membranekspansionsbeholdere.";

            // The paragraph hole is an interpolated string with no holes of its own. The help page
            // therefore states the general rule of one vessel per heat generator plus one for the
            // rest of the network, whatever count is passed.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Der kræves en ekspansionsbeholder til hver varmegenerator. Der kræves også en ekspansionsbeholder til resten af distributionssystemets netværk."}</p>
    </div>
  </body>
</html>";

            // Only the short message varies with the argument; the help page is fixed.
            return new DitaText(text, ditaHtml, nameof(ZuvieleHzMagsMehrkessel));
        }

        /// <summary>
        /// Höchstens 1 Sicherheitsventil je hydraulischen Verteilnetz
        /// </summary>
        public static DitaText ZuvieleHzSicherheitsVentile()
        {
            // A fixed sentence on the one-safety-valve-per-hydraulic-distribution-system limit,
            // repeated in both outputs.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Der må maksimalt trækkes 1 sikkerhedsventil pr. hydraulisk distributionssystem."}</p>
    </div>
  </body>
</html>";

            // The short message equals the HTML paragraph.
            return new DitaText("Der må maksimalt trækkes 1 sikkerhedsventil pr. hydraulisk distributionssystem.", ditaHtml, nameof(ZuvieleHzSicherheitsVentile));
        }


        /// <summary>
        /// Returns the message for too many mixed consumers behind a thermostatic station. The
        /// short message cites the recommendation, and the help page gives the remedy.
        /// </summary>
        public static DitaText ZuVieleMischverbraucherHinterThermostation()
        {
            // The paragraph hole spans several lines, but only the string literal inside it
            // reaches the output, not the surrounding line breaks. The literal is a regular
            // string, so the backslash escapes produce plain quote characters around ignorere and
            // Fix. Its leading and trailing spaces are kept.
            string ditaHtml = @$"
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
    "   Indstil venligst de andre forbrugere til at \"ignorere\" flowberegningen, eller brug hurtigfunktionen \"Fix\" til kun at tage højde for de to største PWH-forbrugere.    "
}</p>
    </div>
  </body>
</html>";

            // The short message cites VDI guideline 2072 and the limit of the two largest PWH
            // consumers per dwelling unit. The HTML tells the user how to set the other consumers
            // to be ignored or how to apply the Fix quick function.
            return new DitaText("For at reducere effektbehovet anbefaler VDI-retningslinje 2072, at der kun tages højde for de to største PWH-forbrugere pr. boligenhed.", ditaHtml, nameof(ZuVieleMischverbraucherHinterThermostation));
        }

        /// <summary>
        /// Returns the message for too many regulating valves in one supply area; it has no
        /// parameters and the same text on every call.
        /// </summary>
        public static DitaText ZuvieleRegulierventileInVersorgungsbereich()
        {
            // The HTML paragraph and the short message carry the same sentence. Neither ends with
            // a full stop.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Der er for mange reguleringsventiler i et forsyningsområde"}</p>
    </div>
  </body>
</html>";

            // The first argument equals the paragraph text; nameof passes the method name.
            return new DitaText("Der er for mange reguleringsventiler i et forsyningsområde", ditaHtml, nameof(ZuvieleRegulierventileInVersorgungsbereich));
        }

        /// <summary>
        /// Maximal zwei Rücklaufteilstrecken können an den Mischer-Bypass angeschlossen werden.
        /// </summary>
        public static DitaText ZuvieleRuecklaeufeAnBypass()
        {
            // A fixed sentence limiting the mixer bypass to two return sections, repeated in both
            // outputs.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Der kan maksimalt tilsluttes to returløbssektioner til blanderens bypass."}</p>
    </div>
  </body>
</html>";

            // The short message equals the HTML paragraph.
            return new DitaText("Der kan maksimalt tilsluttes to returløbssektioner til blanderens bypass.", ditaHtml, nameof(ZuvieleRuecklaeufeAnBypass));
        }

        /// <summary>
        /// Zu viele ungültige Ringleitungen erkannt
        /// </summary>
        public static DitaText ZuVieleUngueltigeRingleitungen()
        {
            // A fixed sentence that reports too many invalid ring lines, repeated in both outputs.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"For mange ugyldige ringelinjer genkendt."}</p>
    </div>
  </body>
</html>";

            // The short message equals the HTML paragraph.
            return new DitaText("For mange ugyldige ringelinjer genkendt.", ditaHtml, nameof(ZuVieleUngueltigeRingleitungen));
        }


        /// <summary>
        /// Zu viele Vorlauftstrecken im Bypass-Arm
        /// </summary>
        public static DitaText ZuvieleVorlaufTeilstreckenImBypass()
        {
            // A fixed sentence allowing at most one flow section after a bypass flow section,
            // repeated in both outputs.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Der må højst være én pre-run sektion efter en bypass pre-run sektion."}</p>
    </div>
  </body>
</html>";

            // The short message equals the HTML paragraph.
            return new DitaText("Der må højst være én pre-run sektion efter en bypass pre-run sektion.", ditaHtml, nameof(ZuvieleVorlaufTeilstreckenImBypass));
        }

        /// <summary>
        /// AW_DruckleitungFließgeschwindigkeitsbereichverlassen - 025
        /// </summary>
        public static DitaText AW_DruckleitungFließgeschwindigkeitsbereichverlassen(string geschwMin, string geschwMax, string fließgeschwindigkeit)
        {
            // The plain text shows the permitted range and, in parentheses, the actual velocity,
            // then the standard reference in brackets. For example, "0,7 m/s", "2,3 m/s" and "2,5
            // m/s" give "…område på 0,7 m/s - 2,3 m/s (2,5 m/s)…".
            string text = $"Flowhastigheden er uden for det tilladte område på {geschwMin} - {geschwMax} ({fließgeschwindigkeit}). [DIN EN 12056-4 | afsnit 6.1]";
            // The help paragraph uses only geschwMin and geschwMax; the measured velocity appears
            // only in the plain text.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Ud over de dimensioner, der er specificeret i EN 12056-2, skal det sikres, at strømningshastigheden i trykrøret {geschwMin} ikke må falde til under eller {geschwMax} ikke må overskrides."}</p>
    </div>
  </body>
</html>";

            // The short message reports the range and the actual value, while the help page
            // explains the bounds.
            return new DitaText(text, ditaHtml, nameof(AW_DruckleitungFließgeschwindigkeitsbereichverlassen));
        }



        /// <summary>
        /// AW_DruckleitungInunbelüftetemAnschluss - 032
        /// </summary>
        public static DitaText AW_DruckleitungInunbelüftetemAnschluss()
        {
            // The help paragraph explains where pressure lines of lifting plants must be
            // connected. The short message passed below is a shorter sentence with the standard
            // reference.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Spildevandsløfternes trykledninger må ikke forbindes med spildevandsafløbsrør, men skal altid forbindes med det ventilerede jordrør eller opsamlingsrøret."}</p>
    </div>
  </body>
</html>";

            // The short message differs from the HTML and ends with the bracketed standard and
            // section reference.
            return new DitaText("Utilladelig tilslutning af trykrøret. [DIN EN 12056-4 | Afsnit 5.2]", ditaHtml, nameof(AW_DruckleitungInunbelüftetemAnschluss));
        }

        /// <summary>
        /// AW_DruckleitungunterhalbRSEgrenze - 024
        /// </summary>
        public static DitaText AW_DruckleitungunterhalbRSEgrenze()
        {
            // The help paragraph only refers the user to a drawing; the rule itself is stated in
            // the short message below.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Se venligst tegningen."}</p>
    </div>
  </body>
</html>";

            // The short message carries the rule about leading the pressure pipe above the
            // backflow level, plus the standard reference.
            return new DitaText("Spildevandsløfteanlæggets trykrør skal føres med bunden af tilbageløbssløjfen mindst over tilbageløbsniveauet. [DIN EN 12056-4 | Afsnit 5.2]", ditaHtml, nameof(AW_DruckleitungunterhalbRSEgrenze));
        }


        /// <summary>
        /// AW_EinzelanschlussleitungLaengeBelueftet - 027
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeBelueftet(string laengemax, string gesamtlaenge)
        {
            // laengemax is the limit, and gesamtlaenge appears in parentheses as the actual
            // length. Example: "6 m" and "7,5 m" give "…længere end 6 m (7,5 m)…".
            string text = $"Et ventileret enkelttilslutningsrør må ikke være længere end {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Afsnit 14.1.3.2]";
            // The help page is a fixed request to check the pipe network design, and it uses
            // neither parameter.
            string ditaHtml = @$"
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

            // Only the short message depends on the arguments.
            return new DitaText(text, ditaHtml, nameof(AW_EinzelanschlussleitungLaengeBelueftet));
        }

        /// <summary>
        /// AW_EinzelanschlussleitungLaengeUnbelueftet - 026
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeUnbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            // Uses laengemax and gesamtlaenge only. The third parameter is reserved for the help
            // page below.
            string text = $"Et uventileret enkelttilslutningsrør må ikke være længere end {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Afsnit 14.1.3.1]";
            // The literal contains a \t escape, so the paragraph begins with a space, a tab
            // character and more spaces. laengemaxbelueftet, the length allowed once the pipe is
            // ventilated, is used only here. For example, "10 m" renders "…kan længden forlænges
            // til 10 m kan forlænges.".
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" \t  Kontroller venligst rørnettets udformning. Ved at ventilere det enkelte tilslutningsrør kan længden forlænges til {laengemaxbelueftet} kan forlænges.   "}</p>
    </div>
  </body>
</html>";

            // The plain text shows the unventilated limit and the actual length; the HTML shows
            // the ventilated limit.
            return new DitaText(text, ditaHtml, nameof(AW_EinzelanschlussleitungLaengeUnbelueftet));
        }


        /// <summary>
        /// AW_FallleitungAnschlussDirekteNebenlüftung - 051
        /// </summary>
        public static DitaText AW_FallleitungAnschlussDirekteNebenlüftung()
        {
            // The help paragraph gives the remedy of connecting the stack to direct secondary
            // ventilation on each floor. The short message below states the requirement.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Opret en forbindelse mellem nedløbsrøret og den direkte sekundære ventilation på hver etage."}</p>
    </div>
  </body>
</html>";

            // The short message differs from the HTML and cites the standard and section in
            // brackets.
            return new DitaText("Der skal tilsluttes et direkte sekundært ventilationssystem til nedløbsrøret på hver etage. [DIN EN 12056-2 | Afsnit 4.3.2]", ditaHtml, nameof(AW_FallleitungAnschlussDirekteNebenlüftung));
        }


        /// <summary>
        /// AW_FallleitungsverzugAusleitungGrößer10m - 067
        /// </summary>
        public static DitaText AW_FallleitungsverzugAusleitungGrößer10m()
        {
            // The help paragraph explains the 1 m minimum distance ahead of the outlet-side bend
            // from a fall height of 10 m.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Fra en faldhøjde på 10 m skal tilslutninger i området omkring en bøjning føres til det vandrette rør med en minimumsafstand på 1 m foran bøjningen på udløbssiden af en bøjning."}</p>
    </div>
  </body>
</html>";

            // The short message reports that the 1 m distance ahead of the outlet bend is not met
            // and adds the standard reference.
            return new DitaText("Minimumsafstanden på 1 meter foran afløbsbøjningen på et afløb er ikke overholdt. [DIN 1986-100 | Afsnit 6.2.2.3]", ditaHtml, nameof(AW_FallleitungsverzugAusleitungGrößer10m));
        }

        /// <summary>
        /// AW_FallleitungsverzugEinleitung10bis22m - 066
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitung10bis22m()
        {
            // The help paragraph explains the 1 m minimum distance behind the inlet of a bend into
            // the horizontal pipe, again from 10 m fall height.
            string ditaHtml = @$"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Fra en faldhøjde på 10 m skal tilslutninger i området omkring en bøjning foretages i en minimumsafstand på 1 m bag indløbet af en bøjning til det vandrette rør."}</p>
    </div>
  </body>
</html>";

            // The short message mirrors the outlet-side variant above, but refers to the inlet
            // bend.
            return new DitaText("Minimumsafstanden på 1 meter bag indløbsbøjningen på et afløb er ikke overholdt. [DIN 1986-100 | Afsnit 6.2.2.3]", ditaHtml, nameof(AW_FallleitungsverzugEinleitung10bis22m));
        }
    }
}
