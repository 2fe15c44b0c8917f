/*
 * Builds Dutch-language message objects for drainage design checks. Each public static method of
 * the partial DitaTextFactory class returns a new DitaText from three arguments: a one-line
 * message, a full HTML page that carries a longer hint in a single paragraph, and a key string
 * equal to the method's own name. Methods that take string parameters insert them into the
 * message, and in some cases into the hint, through C# string interpolation. The methods share no
 * state and need no call order, and every HTML page repeats the same head with a stylesheet link
 * and an inline body font style.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input and returns a fixed message for a flow path that holds more than one
        /// vacuum valve. The short text ends with the bracketed tag "[ACO]", and the hint paragraph
        /// repeats the sentence without that tag.
        /// </summary>
        public static DitaText AW_MehrAlsEinVakuumVentil()
        {
            // The HTML argument is a verbatim interpolated string, so doubled quotes come out as
            // single quotes and the doubled braces in the CSS rule come out as literal braces.
            // Without that doubling the compiler would read the CSS braces as interpolation holes.
            // The page starts with a line break because the literal opens just before the html
            // tag. The paragraph hole here holds a plain string constant, so nothing variable
            // reaches the HTML.
            return new DitaText("Er is meer dan één vacuümklep in het stromingstraject. [ACO]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Er is meer dan één vacuümklep in het stromingstraject."}</p>
    </div>
  </body>
</html>", "AW_MehrAlsEinVakuumVentil");
        }

        /// <summary>
        /// Both arguments appear only in the short text; the HTML hint is the same for every call.
        /// A null argument becomes an empty string under interpolation, so the sentence reads with
        /// a gap rather than throwing at this point.
        /// </summary>
        public static DitaText AW_NichtGenuegendDruckInTeilstrecke(string verfügbarerDruck, string fehlenderDruck)
        {
            // The nested verbatim string in the paragraph keeps its runs of leading, inner and
            // trailing spaces in the HTML. A browser collapses them when it renders the paragraph,
            // so they do not change the visible text.
            return new DitaText($"Onvoldoende beschikbare druk: het drukverlies in het stromingstraject overschrijdt de beschikbare druk van {verfügbarerDruck} met ten minste {fehlenderDruck}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"      Er is geen nominale maatverdeling gevonden waarbij het drukverlies in het stromingstraject laag genoeg is.      Controleer de ingestelde pijpseries en berekeningsopties.    "}</p>
    </div>
  </body>
</html>", "AW_NichtGenuegendDruckInTeilstrecke");
        }

        /// <summary>
        /// Puts the area name in single quotes inside the short text for the case where backflowing
        /// water comes out on an area that cannot flood without damage. The hint tells the user to
        /// protect that area and does not repeat the name.
        /// </summary>
        public static DitaText AW_NichtSchadloseUeberflutung(string flächenBezeichnung)
        {
            // A null or empty area name leaves an empty pair of quotes in the sentence, because
            // interpolation turns null into an empty string.
            return new DitaText($"In het geval van terugstuwing komt het water uit het gebied '{flächenBezeichnung}' dat niet kan worden overstroomd zonder schade te veroorzaken.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@" Als het water terugstroomt, komt het op een gebied dat niet zonder schade kan worden overstroomd.   Bescherm dit gebied tegen terugstroming met een terugslagklep of een afvalwateropvoerinstallatie."}</p>
    </div>
  </body>
</html>", "AW_NichtSchadloseUeberflutung");
        }

        /// <summary>
        /// Returns the failing result of the check on whether the pressure relief point lies in an
        /// area that can flood without damage. Its counterpart with the _Success suffix directly
        /// below reports the passing result.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar()
        {
            return new DitaText("Het overdrukpunt is niet gepland in een gebied dat zonder schade kan overstromen. [DIN 1986-100 | Paragraaf 14.9.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Verplaats het drukontlastingspunt naar een gebied dat zonder schade kan overstromen of pas de eigenschappen van het gebied aan."}</p>
    </div>
  </body>
</html>", "AW_NichtSchadlosUeberflutbar");
        }

        /// <summary>
        /// Uses the same sentence for the short text and the hint, so a change to one wording
        /// leaves the two out of step unless both are edited. The key keeps the _Success suffix
        /// that separates it from the failing variant above.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar_Success()
        {
            return new DitaText("Alle expansiepunten bevinden zich in gebieden die zonder schade kunnen overstromen.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Alle expansiepunten bevinden zich in gebieden die zonder schade kunnen overstromen."}</p>
    </div>
  </body>
</html>", "AW_NichtSchadlosUeberflutbar_Success");
        }

        /// <summary>
        /// The outlet name is inserted twice, once in the short message and once in the hint
        /// paragraph. A name that contains HTML characters such as angle brackets reaches the page
        /// exactly as given, with no escaping in this method.
        /// </summary>
        public static DitaText AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung(string notauslauf)
        {
            // The key literal contains umlauts and ß just as the method name does; it is a
            // separate string constant, so renaming the method leaves the key unchanged.
            return new DitaText($"De noodafvoer '{notauslauf}' bevindt zich niet boven een gebied dat zonder schade kan overstromen.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Plaats de nooduitlaat '{notauslauf}' boven een gebied dat zonder schade kan overstromen."}</p>
    </div>
  </body>
</html>", "AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung");
        }

        /// <summary>
        /// Takes no input. The short text reports that linked retention chamber components are not
        /// supported, and the hint states the rule of at most one retention chamber per flow path.
        /// </summary>
        public static DitaText AW_Nur1RegenrueckhalteraumProFliessweg()
        {
            return new DitaText("De onderlinge verbinding van componenten van de regenwaterretentiekamer wordt niet ondersteund.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Er mag slechts één regenwaterretentiekamer per stromingstraject zijn. Pas de tekening hierop aan."}</p>
    </div>
  </body>
</html>", "AW_Nur1RegenrueckhalteraumProFliessweg");
        }

        /// <summary>
        /// The component name is interpolated at the very start of the short text, and the hint
        /// paragraph carries no parameter.
        /// </summary>
        public static DitaText AW_OffenerSchachtInnerhalbGebäude(string bauteilName)
        {
            return new DitaText($"{bauteilName}' mag alleen buiten het gebouw worden geïnstalleerd. [DIN 1986-100 | Paragraaf 5.4.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Er mag geen open mangat in het gebouw zijn."}</p>
    </div>
  </body>
</html>", "AW_OffenerSchachtInnerhalbGebäude");
        }

        /// <summary>
        /// The first argument goes into the exceeded-capacity phrase and the second into the
        /// parenthesized Qsoll part. Callers pass values that are already formatted, since the
        /// method only joins strings and does no unit or number formatting.
        /// </summary>
        public static DitaText AW_Produktdaten_MaximalQueberschritten(string qIst, string qSoll)
        {
            return new DitaText($"De maximale afvoercapaciteit van de dakafvoer van {qIst} is overschreden (Qsoll = {qSoll}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Pas het af te voeren dakoppervlak aan of kies een ander product."}</p>
    </div>
  </body>
</html>", "AW_Produktdaten_MaximalQueberschritten");
        }

        /// <summary>
        /// Interpolates the property name, wrapped in single quotes, into the short text. The short
        /// text begins with a space character, which passes into DitaText unchanged.
        /// </summary>
        public static DitaText AW_ProdukteigenschaftNichtVorhanden(string produkteigenschaft)
        {
            return new DitaText($" De eigenschap '{produkteigenschaft}' is niet beschikbaar voor het ontworpen product.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Pas de productvolgorde aan of wijzig de eigenschappen."}</p>
    </div>
  </body>
</html>", "AW_ProdukteigenschaftNichtVorhanden");
        }

        /// <summary>
        /// Fixed message for a pump station whose useful volume is not given. The hint defines that
        /// volume as the pumpable amount between the switch-on and switch-off levels, which is the
        /// quantity the user is asked to enter.
        /// </summary>
        public static DitaText AW_PumpStationNutzvolumen()
        {
            return new DitaText("Het nuttige volume wordt niet gespecificeerd in het pompstation. [DIN EN 12056-4 | Paragraaf 3.1.8]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Het nuttige volume is het verpompbare volume tussen het inschakelniveau en het uitschakelniveau."}</p>
    </div>
  </body>
</html>", "AW_PumpStationNutzvolumen");
        }

        /// <summary>
        /// Fixed message for a retention chamber component that has no throttle discharge value.
        /// The hint points to the component specifications where the value is entered.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumDrosselabflussFehlt()
        {
            return new DitaText("In de component van de ruimte voor het vasthouden van regenwater ontbreekt de smoorklepafvoer.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Voer de smoorklepafvoer in bij de componentspecificaties van de component voor de kamer voor regenwaterretentie."}</p>
    </div>
  </body>
</html>", "AW_RegenrueckhalteraumDrosselabflussFehlt");
        }

        /// <summary>
        /// Pairs with the throttle discharge message above: the short text reports a missing volume
        /// and the hint names the same component specifications as the place to enter it.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumVolumenFehlt()
        {
            return new DitaText("Het bijbehorende volume ontbreekt in de component van de regenwaterretentiekamer.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Voer het volume in bij de componentspecificaties van de component voor de regenwaterretentiekamer."}</p>
    </div>
  </body>
</html>", "AW_RegenrueckhalteraumVolumenFehlt");
        }

        /// <summary>
        /// The first argument fills the retention volume of the chamber and the second the required
        /// volume. Both arrive as strings, so any rounding and units come from the caller.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumZuKlein(string regenrückhalteraum, string benötigtesVolumen)
        {
            return new DitaText($"Het regenwaterretentievolume van {regenrückhalteraum} is kleiner dan het vereiste volume van {benötigtesVolumen}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Vergroot het beschikbare volume in de componenteigenschappen van de regenwaterretentiekamer component."}</p>
    </div>
  </body>
</html>", "AW_RegenrueckhalteraumZuKlein");
        }

        /// <summary>
        /// Takes no input. It reports that the emergency drainage rainfall amount must be larger
        /// than the normal rainfall amount, and the hint sends the user to the options.
        /// </summary>
        public static DitaText AW_RegenspendeNotentwässerungZuKlein()
        {
            return new DitaText("De neerslaghoeveelheid voor noodafvoer moet groter zijn dan de normale neerslaghoeveelheid.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Corrigeer de neerslaghoeveelheid in de opties."}</p>
    </div>
  </body>
</html>", "AW_RegenspendeNotentwässerungZuKlein");
        }

        /// <summary>
        /// Fixed message for rainfall values in the options that differ from the values for the
        /// project coordinates. The hint gives the longer explanation in terms of geocoordinates.
        /// </summary>
        public static DitaText AW_RegenspendenUngueltig()
        {
            // The leading $ has no holes to fill, so this string behaves like a plain constant.
            return new DitaText($"De neerslaghoeveelheden in de opties en in de projectgegevens komen niet overeen.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"De neerslaggegevens die zijn opgeslagen in de opties komen niet overeen met de neerslaggegevens voor de geocoördinaten die zijn opgegeven in de projectgegevens."}</p>
    </div>
  </body>
</html>", "AW_RegenspendenUngueltig");
        }

        /// <summary>
        /// The short text and the hint carry the same sentence. The quoted component name is fixed
        /// text in the string and not a parameter.
        /// </summary>
        public static DitaText AW_RegenspendeNur1Eingang()
        {
            return new DitaText("De component 'Regenautomaat vervangen' mag slechts één inkomende sectie hebben.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"De component 'Regenautomaat vervangen' mag slechts één inkomende sectie hebben."}</p>
    </div>
  </body>
</html>", "AW_RegenspendeNur1Eingang");
        }

        /// <summary>
        /// Passing counterpart of AW_NichtSchadloseUeberflutung: it takes the same area-name
        /// argument and quotes it in the short text, while the hint stays fixed. Note that the key
        /// is AW_Rueckstau_Success and not a name derived from that method.
        /// </summary>
        public static DitaText AW_Rueckstau_Success(string flächenBezeichnung)
        {
            return new DitaText($"In het geval van terugstroming komt het water uit het '{flächenBezeichnung}' gebied dat zonder schade onder water kan worden gezet.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@" Als het water terugstroomt, komt het uit het gebied dat zonder schade kan overstromen."}</p>
    </div>
  </body>
</html>", "AW_Rueckstau_Success");
        }

        /// <summary>
        /// Reports a minimum of DN 100 for ground pipes and sends the user to pipe series in the
        /// options. It shares that hint text with AW_SW_GrundleitungMindestensDN80, which states DN
        /// 80 instead.
        /// </summary>
        public static DitaText AW_RW_GrundleitungMindestensDN100()
        {
            return new DitaText("Een ondergrondse leiding moet een minimale nominale diameter van DN 100 hebben. [DIN 1986-100 | Paragraaf. 14.2.7.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Selecteer in de opties pijpseries met de vereiste nominale diameters (of groter)."}</p>
    </div>
  </body>
</html>", "AW_RW_GrundleitungMindestensDN100");
        }

        /// <summary>
        /// Takes no input. The hint says that a line failing any application limit counts as a
        /// collecting line, which must then be ventilated and sized under the referenced paragraph.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten()
        {
            return new DitaText("De toepassingslimieten voor verzamelleidingen zijn overschreden; dit is een verzamelleiding. [DIN1986-100 | Paragraaf.14.1.3.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Als aan een van de toepassingslimieten niet kan worden voldaan, is het een verzamelleiding die moet worden geventileerd en gedimensioneerd volgens DIN1986-100 Paragraaf 14.1.5."}</p>
    </div>
  </body>
</html>", "AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten");
        }

        /// <summary>
        /// Fixed message stating the 45-degree limit on bends in collective main ventilation. The
        /// hint only asks the user to check the section properties.
        /// </summary>
        public static DitaText AW_SammelhauptlüftungUmlenkung()
        {
            return new DitaText("Collectieve hoofdventilatiesystemen moeten worden ontworpen met doorbuigingen kleiner dan of gelijk aan 45°. [DIN 1986-100 | Paragraaf 6.5.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Controleer de eigenschappen van de doorsnede."}</p>
    </div>
  </body>
</html>", "AW_SammelhauptlüftungUmlenkung");
        }

        /// <summary>
        /// The first argument is inserted after the literal "DN " as a nominal diameter, and the
        /// second as the minimum inner diameter. Because the short text is a verbatim interpolated
        /// string, any backslash in it would stay literal.
        /// </summary>
        public static DitaText AW_SammelHauptZuKlein(string größteHauptlüftung, string mindestDurchmesser)
        {
            return new DitaText($@"Collectieve hoofdventilatie te klein: er is geen pijp beschikbaar met een nominale diameter groter dan DN {größteHauptlüftung} en een binnendiameter groter dan of gelijk aan {mindestDurchmesser}. [DIN 1986-100 | Paragraaf. 14.1.6.2]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Controleer de beschikbare leidingen voor de sectie."}</p>
    </div>
  </body>
</html>", "AW_SammelHauptZuKlein");
        }

        /// <summary>
        /// Three arguments go into the short text in this order: the backwater height found, the
        /// open area name in quotes, and the maximum allowed height. The hint does not use them.
        /// </summary>
        public static DitaText AW_StauhoehenAufFreiflaechenValidierung(string stauhöheVorhanden, string freifläche, string maxZulStauhöhe)
        {
            return new DitaText($"De opvoerhoogte van {stauhöheVorhanden} van het open gebied '{freifläche}' is hoger dan de maximaal toegestane opvoerhoogte van {maxZulStauhöhe}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@" Verklein het af te voeren gebied."}</p>
    </div>
  </body>
</html>", "AW_StauhoehenAufFreiflaechenValidierung");
        }

        /// <summary>
        /// Takes the same three kinds of argument in the same order as
        /// AW_StauhoehenAufFreiflaechenValidierung, here for a roof surface. The hint adds the
        /// option of choosing another product.
        /// </summary>
        public static DitaText AW_StauhoehenValidierung(string stauhöheVorhanden, string dachfläche, string maxZulStauhöhe)
        {
            return new DitaText($"Het waterniveau van {stauhöheVorhanden} van het dakoppervlak '{dachfläche}' overschrijdt het maximaal certificaat van {maxZulStauhöhe}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@" Verminder het gebied dat moet worden afgevoerd of wijzig het geselecteerde product."}</p>
    </div>
  </body>
</html>", "AW_StauhoehenValidierung");
        }

        /// <summary>
        /// Mirror of AW_RW_GrundleitungMindestensDN100 with a DN 80 minimum and a different
        /// paragraph reference. The hint text is the same in both methods.
        /// </summary>
        public static DitaText AW_SW_GrundleitungMindestensDN80()
        {
            return new DitaText("Een ondergrondse leiding moet een minimale nominale diameter van DN 80 hebben. [DIN 1986-100 | Paragraaf 14.1.5.3]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Selecteer in de opties pijpseries met de vereiste nominale diameters (of groter)."}</p>
    </div>
  </body>
</html>", "AW_SW_GrundleitungMindestensDN80");
        }

        /// <summary>
        /// Takes no input. It reports that one or more section types could not be worked out, and
        /// the hint asks the user to check the drawing.
        /// </summary>
        public static DitaText AW_TeilstreckentypNichtBestimmbar()
        {
            return new DitaText("Sectietype(n) kan (kunnen) niet worden bepaald.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Het sectietype kon niet worden bepaald vanaf de tekening. Controleer de betreffende doorsneden."}</p>
    </div>
  </body>
</html>", "AW_TeilstreckentypNichtBestimmbar");
        }

        /// <summary>
        /// All four arguments appear in both the short text and the hint, which hold the same
        /// sentence. For example, winkel "30", sections "5" and "6" and minWinkel "90" yield a
        /// sentence saying the 30-degree angle between sections 5 and 6 must be greater than 90
        /// degrees.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelGroesser90Grad(string winkel, string teilstrecke1, string teilstrecke2, string minWinkel)
        {
            return new DitaText($"De hoek {winkel} graden tussen de doorsnede {teilstrecke1} en de doorsnede {teilstrecke2} moet groter zijn dan {minWinkel} graden.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"De hoek {winkel} graden tussen de doorsnede {teilstrecke1} en de doorsnede {teilstrecke2} moet groter zijn dan {minWinkel} graden."}</p>
    </div>
  </body>
</html>", "AW_TeilstreckenWinkelGroesser90Grad");
        }

        /// <summary>
        /// Same four-argument layout as the method above, but the sentence states an upper bound of
        /// "less than or equal to" maxWinkel degrees. The numeric comparison itself is made by the
        /// caller.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelKleiner90Grad(string winkel, string teilstrecke1, string teilstrecke2, string maxWinkel)
        {
            return new DitaText($"De hoek {winkel} graden tussen de doorsnede {teilstrecke1} en de doorsnede {teilstrecke2} moet kleiner zijn dan of gelijk aan {maxWinkel} graden.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"De hoek {winkel} graden tussen de doorsnede {teilstrecke1} en de doorsnede {teilstrecke2} moet kleiner zijn dan of gelijk aan {maxWinkel} graden."}</p>
    </div>
  </body>
</html>", "AW_TeilstreckenWinkelKleiner90Grad");
        }

        /// <summary>
        /// The section number appears in both the short text and the hint. The two sentences use
        /// different Dutch wording for slope but report the same condition.
        /// </summary>
        public static DitaText AW_TsOhneGefaelle(string teilstreckeNr)
        {
            return new DitaText($"Er kon geen hellingshoek worden bepaald in de doorsnede. Controleer het afschot en het TS-type (TS-nr.: {teilstreckeNr}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Er kon geen verloop worden vastgesteld in de sectie. Controleer het verloop en het type TS (TS nr.: {teilstreckeNr})."}</p>
    </div>
  </body>
</html>", "AW_TsOhneGefaelle");
        }

        /// <summary>
        /// Fixed message that allows the inside/outside transition only in horizontal pipes. The
        /// hint only asks the user to check the entered data.
        /// </summary>
        public static DitaText AW_UebergangInnenAussenInFallleitung()
        {
            return new DitaText("De overgang binnen/buiten mag alleen worden uitgevoerd in horizontale leidingen. [DIN 1986-100 | Paragraaf 1]", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Controleer de ingevoerde gegevens."}</p>
    </div>
  </body>
</html>", "AW_UebergangInnenAussenInFallleitung");
        }
    }
}
