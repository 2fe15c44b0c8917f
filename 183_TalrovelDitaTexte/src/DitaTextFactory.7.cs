/*
 * Builds fixed Dutch-language messages for checks on heating networks, fire-hydrant water supply
 * and pipe flow speed, with one static method per message. Each method returns a new DitaText
 * built from three positional strings: a one-line message, a complete HTML page, and a key equal
 * to the method's own name. Every HTML page repeats the same head, which links commonltr.css and
 * sets an inline body font; the pages differ only in the paragraph inside the taskbody div. String
 * parameters are placed into the text exactly as given, so callers do all number and unit
 * formatting. The methods share no state and can be called in any order.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte;

public static partial class DitaTextFactory
{
    /// <summary>
    /// Reports a floor-heating element with no circuit length entered. The element's label appears
    /// between single quotes in the short message, while the HTML hint stays fixed.
    /// </summary>
    public static DitaText FussbodenheizungOhneLaenge(string bauteil)
    {
        // Interpolation puts bauteil into the sentence directly: for "FBH 2" the message ends "...
        // vloerverwarming 'FBH 2'.". A null bauteil gives empty quotes '' rather than an
        // exception, because interpolating null produces an empty string. Doubled braces in the
        // style rule come out as single literal braces, and doubled quotes come out as single
        // quotes.
        return new DitaText($"Er is geen verwarmingscircuitlengte ingevoerd in de vloerverwarming '{bauteil}'.",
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
        <p class=""p"">{$"Voer een lengte van het verwarmingscircuit in voor de vloerverwarming."}</p>
    </div>
  </body>
</html>", "FussbodenheizungOhneLaenge");
    }

    /// <summary>
    /// Uses the same layout as the circuit-length message, but for a missing R-value. Each method
    /// holds its own copy of the HTML head, so a change to the head must be repeated in every
    /// method.
    /// </summary>
    public static DitaText FussbodenheizungOhneRWert(string bauteil)
    {
        // The last argument repeats the method name exactly, as every method here does. Renaming
        // the method does not update this literal.
        return new DitaText($"Er is geen R-waarde ingevoerd in de vloerverwarming '{bauteil}'.",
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
        <p class=""p"">{$"Voer een R-waarde in voor de vloerverwarming."}</p>
    </div>
  </body>
</html>", "FussbodenheizungOhneRWert");
    }

    /// <summary>
    /// Takes no arguments, so every call builds identical text.
    /// </summary>
    public static DitaText GenauEinePumpeProHydraulischemKreis()
    {
        // The short message has a $ prefix but no placeholder, so it is a plain constant. The same
        // is true of the nested $"..." inside the paragraph, which just inserts its literal text.
        return new DitaText($"In elk hydraulisch netwerk moet een pomp aanwezig zijn.",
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
        <p class=""p"">{$"Voeg een pomp toe of controleer het leidingtracé."}</p>
    </div>
  </body>
</html>", "GenauEinePumpeProHydraulischemKreis");
    }

    /// <summary>
    /// Both speeds arrive already formatted: the current speed first, the maximum second. Because
    /// both are strings, a call with the arguments swapped still compiles and simply prints the
    /// values in the wrong places.
    /// </summary>
    public static DitaText GrundleitungFliessgeschwindigkeitMaxÜberschritten(string geschwindigkeitAktuell, string geschwindigkeitMax)
    {
        // The bracketed reference at the end is fixed text; only the two speeds vary. For "3,1
        // m/s" and "2,5 m/s", the sentence says that 3,1 m/s is too high and may not exceed 2,5
        // m/s.
        return new DitaText($"De stroomsnelheid {geschwindigkeitAktuell} in de doorsnede is te hoog. Deze mag niet hoger zijn dan {geschwindigkeitMax}. [DIN 1986-100 | Paragraaf. 14.1.5.3]",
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
        <p class=""p"">{$"Selecteer geschikte leidingrijen in de opties."}</p>
    </div>
  </body>
</html>", "GrundleitungFliessgeschwindigkeitMaxÜberschritten");
    }

    /// <summary>
    /// The first parameter is the limit set in the options and the second is the residual pressure
    /// actually found. The message prints the limit first and the found value in parentheses.
    /// </summary>
    public static DitaText HeizungRestdruckUeberschritten(string restdruck, string vorhandenerRestdruck)
    {
        // Example: restdruck "50 mbar" and vorhandenerRestdruck "82 mbar" give "... restdruk van
        // 50 mbar is overschreden (82 mbar).". The hint is a verbatim $@ string, so its line
        // breaks and list markup are copied into the page exactly as written.
        return new DitaText($"De in de opties ingestelde restdruk van {restdruck} is overschreden ({vorhandenerRestdruck}).",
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
        <p class=""p"">{$@"Controleer het gebruik van aanvullende regeltechniek.     <ul>
  <li>Verlaag de restdruk via de retourschroefaansluiting.</li>
  <li>Gebruik een meertrapse inregeling met een voorgeschakelde regeleenheid.</li>
</ul>"}</p>
    </div>
  </body>
</html>", "HeizungRestdruckUeberschritten");
    }

    /// <summary>
    /// Success counterpart of the residual-pressure check: it reports that hydraulic balancing
    /// finished and gives the largest remaining deviation.
    /// </summary>
    public static DitaText HeizungRestdruckUeberschritten_Success(string maxRestDruck)
    {
        // maxRestDruck is interpolated twice, once in the short message and once inside the HTML
        // paragraph, so both show the same value. The inner $"..." is evaluated first, and its
        // result becomes the paragraph content.
        return new DitaText($"Hydraulisch balanceren is uitgevoerd. De maximale afwijking is {maxRestDruck}.",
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
        <p class=""p"">{$"Hydraulisch balanceren is uitgevoerd. De maximale afwijking is {maxRestDruck}."}</p>
    </div>
  </body>
</html>", "HeizungRestdruckUeberschritten_Success");
    }

    /// <summary>
    /// Takes no parameters. The short message and the HTML paragraph carry the same sentence, so an
    /// edit to one wording has to be copied to the other to keep them identical.
    /// </summary>
    public static DitaText HeizungsFliesswegEnthaeltKeinenWaermeerzeuger()
    {
        // The outer $@ string has no placeholder except the nested constant one, so the page is
        // the same on every call.
        return new DitaText($"Het verwarmingsstroompad bevat geen warmte-opwekking.",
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
        <p class=""p"">{$"Het verwarmingsstroompad bevat geen warmte-opwekking."}</p>
    </div>
  </body>
</html>", "HeizungsFliesswegEnthaeltKeinenWaermeerzeuger");
    }

    /// <summary>
    /// One of three messages for a flow path that holds more than one fitting of a given kind; here
    /// the kind is the return fitting.
    /// </summary>
    public static DitaText HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung()
    {
        // The paragraph repeats the short sentence word for word, so the HTML adds no guidance
        // beyond the one-line message.
        return new DitaText($"Het verwarmingsstroomtraject bevat meer dan één retourfitting.",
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
        <p class=""p"">{$"Het verwarmingsstroomtraject bevat meer dan één retourfitting."}</p>
    </div>
  </body>
</html>", "HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung");
    }

    /// <summary>
    /// Follows the same pattern as the return-fitting message, here for a section-separating valve.
    /// </summary>
    public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil()
    {
        // The key string and the method name must stay identical; both literals are separate and
        // are not checked against each other.
        return new DitaText($"Het verwarmingsstroomtraject bevat meer dan één sectie-scheidende afsluiter.",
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
        <p class=""p"">{$"Het verwarmingsstroomtraject bevat meer dan één sectie-scheidende afsluiter."}</p>
    </div>
  </body>
</html>", "HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil");
    }

    /// <summary>
    /// Third member of the more-than-one group, here for thermostatic valves.
    /// </summary>
    public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil()
    {
        // The HTML argument has a deeper continuation indent than in the other methods. The string
        // itself starts at its own $@ quote, so the page it produces has the same layout as the
        // others.
        return new DitaText($"Het verwarmingsstroomtraject bevat meer dan één thermostatische afsluiter.",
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
        <p class=""p"">{$"Het verwarmingsstroomtraject bevat meer dan één thermostatische afsluiter."}</p>
    </div>
  </body>
</html>", "HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil");
    }

    /// <summary>
    /// Anzahl is a count passed as text, so the caller decides how it is formatted.
    /// </summary>
    public static DitaText HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(string Anzahl)
    {
        // For Anzahl "3", the message says that a flow path with 3 generators in series is not
        // supported. The fixed hint asks the user to check that the flow direction to the
        // consumers is clearly defined.
        return new DitaText($"Een stromingstraject met {Anzahl} generatoren in serie wordt niet ondersteund.",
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
        <p class=""p"">{$"Controleer of de stroomrichting naar de verbruikers altijd duidelijk gedefinieerd is."}</p>
    </div>
  </body>
</html>", "HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger");
    }

    /// <summary>
    /// Compares two volume flows that arrive already formatted: the withdrawal flow first, the
    /// fire-water demand second.
    /// </summary>
    public static DitaText HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(string EntnahmeVolumenstrom, string Löschwasserbedarf)
    {
        // Both values go into one sentence, which ends with a fixed bracketed reference. The HTML
        // hint is fixed and does not repeat the numbers.
        return new DitaText($"De onttrekkingsvolumestroom van de drinkwaterinstallatie van {EntnahmeVolumenstrom} is in één sectie kleiner dan de bluswaterbehoefte van {Löschwasserbedarf}. [DIN 1988-600 | Paragraaf 4.2]",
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
        <p class=""p"">{$"Het leidingsysteem moet structureel worden gewijzigd of de brandkranen moeten worden gevoed via een afzonderlijk drukverhogingssysteem conform DIN 14462."}</p>
    </div>
  </body>
</html>", "HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf");
    }

    /// <summary>
    /// Takes three strings in the order limit, component, excess. The sentence reads "limit from
    /// component is exceeded by excess", so passing the excess first would put the figures in the
    /// wrong places with no compile error.
    /// </summary>
    public static DitaText HydrantFliessdruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
    {
        // Example: "5 bar", "H-3" and "0,4 bar" give "... stroomdruk van 5 bar uit H-3 wordt
        // overschreden door 0,4 bar.". The hint lists six things to check, built from a verbatim
        // string so that the ul markup passes through unchanged.
        return new DitaText($"De maximaal toegestane stroomdruk van {maximaler_Druck} uit {Bauteil} wordt overschreden door {Druckueberschuss}. [DIN 14462 | Paragraaf. 4.1.4]",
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
        <p class=""p"">{$@"Controleer     <ul>
  <li>de minimale toevoerdruk van de druktrap</li>
  <li>de maximale stroomdruk van de hydrant in de ontwerpopties</li>
  <li>de geodetische hoogte van het hydrant</li>
  <li>het leidingtracé of de netwerkstructuur</li>
  <li>de minimale toevoerdruk van het hydrant</li>
  <li>de noodzaak van een drukreduceerventiel</li>
</ul>"}</p>
    </div>
  </body>
</html>", "HydrantFliessdruckUeberschritten");
    }

    /// <summary>
    /// Static-pressure twin of the flow-pressure method, with the same parameter order and hint
    /// list. Only the kind of pressure differs, in the short sentence and in the second bullet.
    /// </summary>
    public static DitaText HydrantRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
    {
        // The two methods hold separate copies of the bullet list, so an edit to one list must be
        // repeated in the other to keep them aligned.
        return new DitaText($"De maximaal certificaat rustdruk van {maximaler_Druck} uit {Bauteil} wordt overschreden door {Druckueberschuss}. [DIN 14462 | Paragraaf. 4.1.4]",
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
        <p class=""p"">{$@"Controleer     <ul>
  <li>de minimale toevoerdruk van de druktrap</li>
  <li>de maximale rustdruk van de hydrant in de ontwerpopties</li>
  <li>de geodetische hoogte van het hydrant</li>
  <li>het leidingtracé of de netwerkstructuur</li>
  <li>de minimale toevoerdruk van het hydrant</li>
  <li>de noodzaak van een drukreduceerventiel</li>
</ul>"}</p>
    </div>
  </body>
</html>", "HydrantRuhedruckUeberschritten");
    }

    /// <summary>
    /// Only the measured volume is a parameter; the 1,5 litre limit is written into the sentence
    /// itself.
    /// </summary>
    public static DitaText HydrantTypSEinzelZuleitungsVolumen(string VorhandenesVolumen)
    {
        // Nothing passes the limit in, so changing it means editing this literal. For
        // VorhandenesVolumen "1,8 l", the value appears in parentheses after the sentence.
        return new DitaText($"Het maximaal toegestane volume van de individuele aansluitleiding voor 'brandkraan type S' van 1,5 liter werd overschreden. ({VorhandenesVolumen}). [DIN 1988-600 | Paragraaf 4.1.5]",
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
        <p class=""p"">{$"Maak een lus in het gebruikspunt of plaats een automatische spoelgroep in de aanvoerleiding."}</p>
    </div>
  </body>
</html>", "HydrantTypSEinzelZuleitungsVolumen");
    }

    /// <summary>
    /// Reports that the hydraulic separator's connection was not recognised as correct; takes no
    /// parameters.
    /// </summary>
    public static DitaText HydraulischeWeicheSchaltungNichtErkannt()
    {
        // The paragraph text is padded with spaces on both sides. HTML rendering collapses this
        // whitespace, so the hint is displayed as the plain sentence.
        return new DitaText($"De hydraulische afscheider is niet correct aangesloten.",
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
        <p class=""p"">{$"     Sluit de hydraulische afscheider correct aan.       "}</p>
    </div>
  </body>
</html>", "HydraulischeWeicheSchaltungNichtErkannt");
    }

    /// <summary>
    /// Singular form, for a single missing membrane expansion vessel; HzMagsFehlen covers the case
    /// where a count of vessels is reported.
    /// </summary>
    public static DitaText HzMagFehlt()
    {
        // Both arguments hold the same sentence, so the page repeats the short message without an
        // extra hint.
        return new DitaText($"In het hydraulische distributiesysteem is een membraanexpansievat vereist.",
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
        <p class=""p"">{$"In het hydraulische distributiesysteem is een membraanexpansievat vereist."}</p>
    </div>
  </body>
</html>", "HzMagFehlt");
    }

    /// <summary>
    /// Plural form: AnzahlMags is the total number of vessels required, inserted exactly as given.
    /// </summary>
    public static DitaText HzMagsFehlen(string AnzahlMags)
    {
        // For AnzahlMags "3", the message says 3 vessels are needed in total. The fixed hint
        // explains the count as one per heat generator plus one for the rest of the network, so 2
        // generators lead to 3.
        return new DitaText($"Er zijn in totaal {AnzahlMags} membraanexpansievaten nodig in het hydraulische distributiesysteem.",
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
        <p class=""p"">{$"Eén expansievat is vereist voor elke thermische generator. Er is ook één expansievat nodig voor de rest van het distributiesysteemnetwerk."}</p>
    </div>
  </body>
</html>", "HzMagsFehlen");
    }

    /// <summary>
    /// Reports a missing safety valve. The 6 bar figure is part of the fixed text, not a parameter.
    /// </summary>
    public static DitaText HzSicherheitsVentilFehlt()
    {
        // The same sentence appears in both arguments, so changing the pressure figure means
        // editing both literals.
        return new DitaText($"In het hydraulische distributiesysteem is een veiligheidsventiel nodig. Voor het ontwerp van een membraanexpansievat wordt indien nodig uitgegaan van een veiligheidsklep met een werkdruk veiligheidsventiel van 6 bar.",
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
        <p class=""p"">{$"In het hydraulische distributiesysteem is een veiligheidsventiel nodig. Voor het ontwerp van een membraanexpansievat wordt indien nodig uitgegaan van een veiligheidsklep met een werkdruk veiligheidsventiel van 6 bar."}</p>
    </div>
  </body>
</html>", "HzSicherheitsVentilFehlt");
    }

    /// <summary>
    /// Reports a general failure while recording the hydraulic sections. It carries no detail, so
    /// the caller supplies nothing.
    /// </summary>
    public static DitaText HZ_HydraulischeAbschnitteErfassungsFehler()
    {
        // The short and HTML texts are identical constants, so every call produces the same
        // DitaText content.
        return new DitaText($"Fouten bij het registreren van de hydraulische secties.",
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
        <p class=""p"">{$"Fouten bij het registreren van de hydraulische secties."}</p>
    </div>
  </body>
</html>", "HZ_HydraulischeAbschnitteErfassungsFehler");
    }

    /// <summary>
    /// volumenMin is the required minimum volume; it is inserted into both the short message and
    /// the HTML paragraph.
    /// </summary>
    public static DitaText HZ_KeinPufferspeicherVerfügbar(string volumenMin)
    {
        // For "500 l", both texts say that no storage tank with the required minimum volume of 500
        // l is available.
        return new DitaText($"Geen voorraadvat beschikbaar met het vereiste minimumvolume van {volumenMin}.",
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
        <p class=""p"">{$"Geen voorraadvat beschikbaar met het vereiste minimumvolume van {volumenMin}."}</p>
    </div>
  </body>
</html>", "HZ_KeinPufferspeicherVerfügbar");
    }

    /// <summary>
    /// Takes the primary supply temperature first and the secondary supply temperature second.
    /// </summary>
    public static DitaText HZ_KT_PrimaerKleinerSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
    {
        // Each string goes into a fixed place in the sentence, so passing them in the wrong order
        // swaps the printed values. The hint points to the heat exchanger's inlet and outlet
        // temperatures.
        return new DitaText($"De primaire aanvoertemperatuur {primäreVorlaufTemperatur} moet lager zijn dan de secundaire aanvoertemperatuur {sekundäreVorlaufTemperatur}.",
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
        <p class=""p"">{$"Controleer de temperaturen bij de inlaat en uitlaat van de warmtewisselaar."}</p>
    </div>
  </body>
</html>", "HZ_KT_PrimaerKleinerSekundaerTemperatur");
    }

    /// <summary>
    /// Reports that systems with more than one heat generator are only handled with a matching
    /// licence; takes no parameters.
    /// </summary>
    public static DitaText HZ_LizenzFür_MultiKessel_fehlt()
    {
        // The HTML paragraph holds a fixed contact line, so a change of contact means editing this
        // literal directly.
        return new DitaText($"Distributiesystemen met meer dan één thermische generator worden alleen in aanmerking genomen met een bijbehorende licentie.",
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
        <p class=""p"">{$"Neem contact op met Talrovel Sales voor meer informatie: vertrieb@vendor.example."}</p>
    </div>
  </body>
</html>", "HZ_LizenzFür_MultiKessel_fehlt");
    }

    /// <summary>
    /// Requires at least one circulation line per heat generator; both texts hold the same
    /// sentence.
    /// </summary>
    public static DitaText HZ_Mindestens1ZirkulationsKreis()
    {
        // No placeholder appears in either string, so the $ prefixes have no effect on the output.
        return new DitaText($"Om technische redenen is voor elke thermische generator ten minste één circulatieleiding vereist.",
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
        <p class=""p"">{$"Om technische redenen is voor elke thermische generator ten minste één circulatieleiding vereist."}</p>
    </div>
  </body>
</html>", "HZ_Mindestens1ZirkulationsKreis");
    }

    /// <summary>
    /// Compares the required power with a minimum: the power first, the minimum second.
    /// </summary>
    public static DitaText HZ_Mindest_Leistung_Hinweis(string leistung, string minleistung)
    {
        // For "0,8 kW" and "1 kW", the message says that the required power of 0,8 kW is lower
        // than 1 kW. The hint only asks the user to check the data entered.
        return new DitaText($"Het vereiste vermogen van {leistung} is lager dan {minleistung}.",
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
        <p class=""p"">{$"Controleer de ingevoerde gegevens."}</p>
    </div>
  </body>
</html>", "HZ_Mindest_Leistung_Hinweis");
    }

    /// <summary>
    /// Takes three strings: the mass flow, the consumer's power, then the minimum mass flow. The
    /// power sits in the middle of the sentence, not at the end.
    /// </summary>
    public static DitaText HZ_Mindest_Massenstrom_Hinweis(string massenstrom, string leistung, string minmassenstrm)
    {
        // Example: "12 kg/h", "0,5 kW" and "20 kg/h" give "... massastroom van 12 kg/h voor de
        // verbruiker met 0,5 kW is kleiner dan 20 kg/h.". The hint is the same fixed request to
        // check the data entered.
        return new DitaText($"De vereiste massastroom van {massenstrom} voor de verbruiker met {leistung} is kleiner dan {minmassenstrm}.",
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
        <p class=""p"">{$"Controleer de ingevoerde gegevens."}</p>
    </div>
  </body>
</html>", "HZ_Mindest_Massenstrom_Hinweis");
    }

    /// <summary>
    /// Plural form, for one or more unrecognised mixing circuits. HZ_MischerschaltungNichtErkannt
    /// is the singular form; the two names differ only in the case of the S and the plural ending.
    /// </summary>
    public static DitaText HZ_MischerSchaltungenNichtErkannt()
    {
        // Both texts repeat one sentence, so the page adds no extra hint.
        return new DitaText($"Een of meer mengcircuits werden niet herkend.",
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
        <p class=""p"">{$"Een of meer mengcircuits werden niet herkend."}</p>
    </div>
  </body>
</html>", "HZ_MischerSchaltungenNichtErkannt");
    }

    /// <summary>
    /// Singular mixing-circuit message. Unlike the plural form, it carries a hint about consumers
    /// being fed from different hydraulic circuits.
    /// </summary>
    public static DitaText HZ_MischerschaltungNichtErkannt()
    {
        // The short message is a constant, and the hint paragraph comes from a nested constant
        // string, so the output never varies.
        return new DitaText($"Het mengcircuit kon niet worden herkend",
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
        <p class=""p"">{$"Controleer of verbruikers niet via verschillende hydraulische circuits worden gevoed."}</p>
    </div>
  </body>
</html>", "HZ_MischerschaltungNichtErkannt");
    }

    /// <summary>
    /// Reports that the charging capacity needed to size the storage tank is missing; takes no
    /// parameters and repeats the same sentence in the HTML.
    /// </summary>
    public static DitaText HZ_NachladeLeistungPufferspeicherFehlt()
    {
        // As in every method here, the key argument at the end is the method name written out as a
        // literal.
        return new DitaText($"Voor het ontwerp van het voorraadvat ontbreekt de specificatie van de laadcapaciteit.",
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
        <p class=""p"">{$"Voor het ontwerp van het voorraadvat ontbreekt de specificatie van de laadcapaciteit."}</p>
    </div>
  </body>
</html>", "HZ_NachladeLeistungPufferspeicherFehlt");
    }
}
