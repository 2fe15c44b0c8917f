/*
 * Builds the Dutch messages reported when pipe-network rules are not met; most of them cite a
 * paragraph of DIN 1986-100 or DIN EN 12056. Each public static method returns a new DitaText from
 * three arguments: a one-line short message, a complete HTML page whose body holds one paragraph
 * of detail or advice, and a key string equal to the method's own name. Every method repeats the
 * same HTML shell: a charset meta tag, a link to the relative commonltr.css stylesheet, and an
 * inline font style. A change to the page layout therefore has to be made in each method. The
 * methods keep no shared state and can be called in any order. String parameters go into the short
 * message, and two methods place one parameter in the HTML paragraph instead.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte;

public static partial class DitaTextFactory
{

    /// <summary>
    /// Takes no input, so every call builds an equal message. The short text states the rule with
    /// its source in brackets, and the paragraph gives a fuller wording. The page text starts with
    /// a line break, because the verbatim $@ literal opens right before a newline. Inside that
    /// literal, the doubled braces in the style rule produce single literal braces, and the doubled
    /// quotes produce single quote marks. A lone brace there would instead open an interpolation
    /// hole. The paragraph text itself is a constant literal placed in an interpolation hole, so it
    /// is copied unchanged.
    /// </summary>
    public static DitaText AW_FallleitungsverzugEinleitungGrößer22m()
        => new DitaText("De minimale afstand van 1,5 m achter de inlaatbocht van een leiding wordt niet aangehouden. [DIN 1986-100 | Paragraaf. 6.2.2.4]",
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
        <p class=""p"">{"Vanaf een valhoogte van 22 m moeten aansluitingen in het gebied van een bocht worden geleid met een minimumafstand van 1,5 m achter de inlaat van een bocht naar de horizontale buis."}</p>
    </div>
  </body>
</html>",
        "AW_FallleitungsverzugEinleitungGrößer22m");


    /// <summary>
    /// The short text names the rule and its source, but the HTML paragraph only asks the reader to
    /// review the pipe network design. A viewer that shows just one of the two therefore sees
    /// different content.
    /// </summary>
    public static DitaText AW_FallleitungsverzugKleinerGleich2m()
        => new DitaText("Aansluitingen in een standleidingvertraging <=2m zijn niet toegestaan. [DIN 1986-100 | Paragraaf. 6.2.2.3]",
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
        <p class=""p"">{"Controleer het ontwerp van het leidingnetwerk."}</p>
    </div>
  </body>
</html>",
        "AW_FallleitungsverzugKleinerGleich2m");

      /// <summary>
      /// The paragraph repeats the short message word for word, minus the bracketed source tag.
      /// Editing one of them without the other makes the two texts diverge.
      /// </summary>
      public static DitaText AW_FallleitungsverzugsBemessungGeberit()
        => new DitaText("Afvoerleidingen worden hydraulisch geoptimaliseerd gedimensioneerd in overeenstemming met de Geberit voorschriften. [Geberit]",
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
        <p class=""p"">{"Afvoerleidingen worden hydraulisch geoptimaliseerd gedimensioneerd in overeenstemming met de Geberit voorschriften."}</p>
    </div>
  </body>
</html>",
        "AW_FallleitungsverzugsBemessungGeberit");

        /// <summary>
        /// Follows the same pattern: the paragraph is the short text without its bracketed standard
        /// reference. The hole holds only a constant literal, so the result never varies between
        /// calls.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungStandard()
        => new DitaText("Tocht wordt hydraulisch geoptimaliseerd gedimensioneerd volgens Prandtl-Colebrook. [DIN EN 12056-2 | Paragraaf 6.6.1]",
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
        <p class=""p"">{"Tocht wordt hydraulisch geoptimaliseerd gedimensioneerd volgens Prandtl-Colebrook."}</p>
    </div>
  </body>
</html>",
        "AW_FallleitungsverzugsBemessungStandard");


    /// <summary>
    /// mindestNennweite is placed straight after "DN " and only in the short text, so the caller
    /// passes the bare size; for example "100" yields "DN 100". Interpolating a null string
    /// produces empty text, which would leave "DN  van" with two spaces. The inner $"..." has no
    /// holes and behaves as a plain literal.
    /// </summary>
    public static DitaText AW_MindestLueftungsNennweiteWirdNichtEingehalten(string mindestNennweite)
        => new DitaText($"De minimale doorsnede van DN {mindestNennweite} van de ventilatiepijp wordt niet aangehouden.",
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
</html>",
        "AW_MindestLueftungsNennweiteWirdNichtEingehalten");

    /// <summary>
    /// The three inputs are split between the two outputs. laengemax is the limit and gesamtlaenge
    /// the measured total in parentheses, both in the short text; laengemaxbelueftet appears only
    /// in the HTML paragraph. For example, "3 m", "4,2 m" and "6 m" give "niet langer zijn dan 3 m
    /// (4,2 m)" and "verlengd tot 6 m". That value is written into the HTML without escaping, so
    /// any markup characters in it become part of the page. The \t in the regular inner string is a
    /// real tab character.
    /// </summary>
    public static DitaText AW_ObjektbisEndeDN70Unbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        => new DitaText($"Een ongeventileerde aansluitleiding kleiner dan of gelijk aan DN70 mag niet langer zijn dan {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Paragraaf. 14.1.3.3]",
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
        <p class=""p"">{$" \t  De lengte kan worden verlengd tot {laengemaxbelueftet} door de individuele aansluitleiding te ventileren."}</p>
    </div>
  </body>
</html>",
        "AW_ObjektbisEndeDN70Unbelueftet");

    /// <summary>
    /// Parameterless. The bracketed tag in the short text names a source other than a DIN
    /// paragraph. The paragraph repeats the sentence but begins with "Objecten" where the short
    /// text has "Projecten".
    /// </summary>
    public static DitaText AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss()
        => new DitaText("Projecten die zich boven het terugstromingsniveau bevinden, mogen niet worden afgetapt via een terugslagklep. [Ketel]",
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
        <p class=""p"">{"Objecten die zich boven het terugstromingsniveau bevinden, mogen niet worden afgetapt via een terugslagklep."}</p>
    </div>
  </body>
</html>",
        "AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss");

    /// <summary>
    /// maxheight and versatz reach only the short text, as the limit followed by the actual value
    /// in parentheses; for example "0,5 m" and "0,8 m" give "Δh van 0,5 m (0,8 m)". No unit is
    /// added, so each value carries its own. The fixed paragraph ends with a trailing space inside
    /// its literal.
    /// </summary>
    public static DitaText AW_ObjektZuFallleitungHoeheBelueftet(string maxheight, string versatz)
        => new DitaText($"Een geventileerde aansluitleiding mag niet groter zijn dan Δh van {maxheight} ({versatz}). [DIN 1986-100 | Paragraaf. 14.1.3.2]",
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
        <p class=""p"">{$"Controleer het ontwerp van het leidingnetwerk. "}</p>
    </div>
  </body>
</html>",
        "AW_ObjektZuFallleitungHoeheBelueftet");

    /// <summary>
    /// Uses the same short-text layout as the ventilated variant but cites 14.1.3.3. It adds
    /// maxheightbelueftet, which goes unescaped into the HTML paragraph as the height reachable
    /// with ventilation. The paragraph literal starts with a space and a tab and ends with spaces;
    /// HTML rendering collapses that whitespace.
    /// </summary>
    public static DitaText AW_ObjektZuFallleitungHoeheUnbeluefet(string maxheight, string versatz, string maxheightbelueftet)
        => new DitaText($"Een ongeventileerde aansluitleiding mag niet groter zijn dan Δh van {maxheight} ({versatz}). [DIN 1986-100 | Paragraaf. 14.1.3.3]",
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
        <p class=""p"">{$" \t  De hoogte kan worden verhoogd tot {maxheightbelueftet} door de individuele aansluitleiding te ventileren.   "}</p>
    </div>
  </body>
</html>",
        "AW_ObjektZuFallleitungHoeheUnbeluefet");

    /// <summary>
    /// The 10 m limit is fixed text. Only the measured total gesamtlaenge is supplied and shown in
    /// parentheses; for example "12,3 m" gives "niet langer zijn dan 10 m (12,3 m)".
    /// </summary>
    public static DitaText AW_ObjektZuFallleitungtLaengeBelueftet(string gesamtlaenge)
        => new DitaText($"Een beluchte aansluitleiding mag niet langer zijn dan 10 m ({gesamtlaenge}). [DIN 1986-100 | Paragraaf. 14.1.3.2]",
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
        <p class=""p"">{$"Controleer het ontwerp van het leidingnetwerk. "}</p>
    </div>
  </body>
</html>",
        "AW_ObjektZuFallleitungtLaengeBelueftet");

    /// <summary>
    /// Unlike the ventilated variant, the caller supplies the limit maxlaenge, which is placed
    /// before gesamtlaenge in parentheses. Both go only into the short text, and the HTML paragraph
    /// stays constant.
    /// </summary>
    public static DitaText AW_ObjektZuFallleitungtLaengeUnbelueftet(string maxlaenge, string gesamtlaenge)
        => new DitaText($"Een ongeventileerde aansluitleiding mag niet langer zijn dan {maxlaenge} ({gesamtlaenge}). [DIN 1986-100 | Paragraaf. 14.1.3.3]",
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
        <p class=""p"">{$"Controleer het ontwerp van het leidingnetwerk. "}</p>
    </div>
  </body>
</html>",
        "AW_ObjektZuFallleitungtLaengeUnbelueftet");

    /// <summary>
    /// The 270° limit is fixed text, and gesamtwinkel follows it in parentheses with no unit
    /// appended. A value like "315°" must therefore include the degree sign itself to show one. The
    /// run of spaces inside the paragraph collapses to a single space when the HTML is rendered.
    /// </summary>
    public static DitaText AW_ObjektZuFallleitungUmlenkungUnbelueftet(string gesamtwinkel)
        => new DitaText($"Een ongeventileerde aansluitleiding mag niet meer dan 270° doorbuigen ({gesamtwinkel}). [DIN 1986-100 | Paragraaf. 14.1.3.1]",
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
        <p class=""p"">{$"Controleer het ontwerp van het leidingnetwerk.      Ventilatie van de aansluitleiding heft de beperking van de maximale doorbuiging op. "}</p>
    </div>
  </body>
</html>",
        "AW_ObjektZuFallleitungUmlenkungUnbelueftet");

    /// <summary>
    /// Takes no input. This method and the next one both send the reader to the drawing with the
    /// same paragraph; they differ only in short text and key.
    /// </summary>
    public static DitaText AW_RSE_KanalanbindungOberhalb()
        => new DitaText("De rioolaansluiting bevindt zich boven het terugstuwniveau.",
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
        <p class=""p"">{$"Controleer de tekening."}</p>
    </div>
  </body>
</html>",
        "AW_RSE_KanalanbindungOberhalb");

    /// <summary>
    /// The key is the method name character for character, including the ü, as with the other keys
    /// that contain umlauts or ß.
    /// </summary>
    public static DitaText AW_RSE_LüftungspunktUnterhalb()
        => new DitaText("Ventilatie-eindpunten of ventilatiekleppen onder het terugstroomniveau.",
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
        <p class=""p"">{$"Controleer de tekening."}</p>
    </div>
  </body>
</html>",
        "AW_RSE_LüftungspunktUnterhalb");

    /// <summary>
    /// The paragraph does not restate the rule. It gives a two-sentence explanation of backflow
    /// protection through lifting systems with a backflow loop.
    /// </summary>
    public static DitaText AW_RSE_ObjekteunterhalbohneAHA()
        => new DitaText("Afvoerobjecten onder het terugstuwniveau moeten worden afgevoerd via een hefsysteem of hebben een terugslagklep nodig als bescherming tegen terugstuwing. [DIN EN 12056-4 | Paragraaf. 4]",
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
        <p class=""p"">{$"Relais tegen terugstroming worden geleverd door afvalwateropvoerinstallaties met terugstroomlussen (zie figuren 1 en 2). Alleen het ontwerp met een terugstroomlus biedt een hoge mate van bescherming tegen terugstroming."}</p>
    </div>
  </body>
</html>",
        "AW_RSE_ObjekteunterhalbohneAHA");

    /// <summary>
    /// The short text and the paragraph carry the same rule. They differ only in how the unit is
    /// written: "1 meter" in the short text and "1 m" in the paragraph.
    /// </summary>
    public static DitaText AW_RückstauVerschlussOhneBeruhigungsstrecke()
        => new DitaText("Voor en na een terugslagklep moet een kalmerend deel van minstens 1 meter worden gepland. [Ketel]",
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
        <p class=""p"">{"Voor en na een terugslagklep moet een kalmerend deel van minstens 1 m worden gepland."}</p>
    </div>
  </body>
</html>",
        "AW_RückstauVerschlussOhneBeruhigungsstrecke");

    /// <summary>
    /// The body is indented differently from its neighbours but builds the same three-part value.
    /// The paragraph gives the corrective action, changing the usage type or restructuring the
    /// network, rather than the rule.
    /// </summary>
    public static DitaText AW_SammelanschlussleitungUnterschiedlicheNutzung()
    => new DitaText("Het is niet certificaat om verschillende toepassingen aan te sluiten op één collectieve aansluitleiding. [DIN 1986-100 | Paragraaf 14.1.3.3]",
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
        <p class=""p"">{"Wijzig het type gebruik of pas de structuur van het leidingnetwerk dienovereenkomstig aan."}</p>
    </div>
  </body>
</html>",
     "AW_SammelanschlussleitungUnterschiedlicheNutzung");

    /// <summary>
    /// teilstreckenTyp is wrapped in single quotes in the short text; for example "A" yields "van
    /// het type 'A'". The paragraph is fixed and does not include the type.
    /// </summary>
    public static DitaText AW_SammelGrundLeitungMit90GradWinkel(string teilstreckenTyp)
          => new DitaText($"Richtingsveranderingen in een sectie van het type '{teilstreckenTyp}' mogen alleen worden uitgevoerd met bochten ≤ 45°. [DIN 1986-100 | Paragraaf. 6.1.6]",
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
        <p class=""p"">{$"Gebruik alleen ellebogen en T-stukken met hoeken van 45°."}</p>
    </div>
  </body>
</html>",
          "AW_SammelGrundLeitungMit90GradWinkel");

    /// <summary>
    /// Uses the same parameter, quoting and HTML paragraph as the previous method. Its short text
    /// differs in one verb and carries no standard reference.
    /// </summary>
    public static DitaText AW_SammelleitungsDruckrohrValidierung(string teilstreckenTyp)
    => new DitaText($"Richtingsveranderingen in een sectie van het type '{teilstreckenTyp}' mogen alleen worden gemaakt met bochten ≤ 45°.",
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
        <p class=""p"">{$"Gebruik alleen ellebogen en T-stukken met hoeken van 45°."}</p>
    </div>
  </body>
</html>",
    "AW_SammelleitungsDruckrohrValidierung");

    /// <summary>
    /// The short text is a plain literal, not an interpolated one, so its opening brace is kept as
    /// an ordinary character in the message.
    /// </summary>
    public static DitaText AW_SWFTLeitungenOhneAbflussvolumenstrom()
        => new DitaText("{Sectie(s) moeten worden getekend op de LT-laag.",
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
        <p class=""p"">{$"Er zijn ventilatiesecties in een ander medium. Wijzig het medium van de doorsnede in ventilatie (LT)."}</p>
    </div>
  </body>
</html>",
        "AW_SWFTLeitungenOhneAbflussvolumenstrom");


    /// <summary>
    /// The paragraph repeats the short sentence without its reference and adds the reason: no
    /// connected standpipe was found. It then asks the reader to check the section types.
    /// </summary>
    public static DitaText AW_UmgehungslueftungOhneFallleitung()
        => new DitaText("De sectie met inkomende bypassventilatie kan niet worden gedimensioneerd. [DIN 1986-100 | Paragraaf. 14.1.6.3]",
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
        <p class=""p"">{$"De sectie met inkomende bypassventilatie kan niet worden gedimensioneerd omdat er geen aangesloten standleiding is gevonden. Controleer de sectietypes en breng indien nodig wijzigingen aan."}</p>
    </div>
  </body>
</html>",
        "AW_UmgehungslueftungOhneFallleitung");

    /// <summary>
    /// Medium1 and Medium2 go into the short text in from-to order, each in single quotes; for
    /// example "SW" and "RW" give "van 'SW' naar 'RW'". The HTML paragraph uses neither.
    /// </summary>
    public static DitaText AW_UnzulässigerMediumsWechselInFließweg(string Medium1, string Medium2)
        => new DitaText($"Ontoelaatbare verandering van medium van '{Medium1}' naar '{Medium2}' in het stromingstraject.",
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
        <p class=""p"">{$"Controleer de betrokken componenten."}</p>
    </div>
  </body>
</html>",
        "AW_UnzulässigerMediumsWechselInFließweg");

    /// <summary>
    /// Parameterless, with no standard reference in the short text. The paragraph is a plain
    /// constant literal placed in the hole.
    /// </summary>
    public static DitaText AW_ZeichnungSenkeInLeitungssystem()
        => new DitaText("Er is een depressie gevonden.",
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
        <p class=""p"">{"Volledig gevulde leidingen door gootstenen moeten worden vermeden."}</p>
    </div>
  </body>
</html>",
        "AW_ZeichnungSenkeInLeitungssystem");


    /// <summary>
    /// The paragraph points back with "hierop" to the angle stated in the short text, so it reads
    /// fully only next to that text. The key carries no prefix, matching the method name.
    /// </summary>
    public static DitaText FallleitungBenoetigt90GradEinleitung()
        => new DitaText("De afvoer in een standleiding moet op 88,5° liggen. [DIN 1986-100 | Paragraaf. 6.2.2.1]",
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
        <p class=""p"">{"Pas de hoek van de aansluitleiding op de standleiding hierop aan."}</p>
    </div>
  </body>
</html>",
        "FallleitungBenoetigt90GradEinleitung");

    /// <summary>
    /// The paragraph equals the short text without its bracketed reference. Both include the
    /// single-family-house exception.
    /// </summary>
    public static DitaText LueftungsVentilInHauptLueftung()
        => new DitaText("Hoofdventilatiesystemen moeten worden aangesloten via een ventilatie-eindpunt en niet via een ventilatieklep (uitzondering: eengezinswoning). [DIN 1986-100 | paragraaf 6.5.5]",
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
        <p class=""p"">{"Hoofdventilatiesystemen moeten worden aangesloten via een ventilatie-eindpunt en niet via een ventilatieklep (uitzondering: eengezinswoning)."}</p>
    </div>
  </body>
</html>",
        "LueftungsVentilInHauptLueftung");

    /// <summary>
    /// The hole's literal is a regular string, so \r\n become real carriage-return and line-feed
    /// characters. The &lt;ul&gt; and &lt;li&gt; tags are written as markup, giving a two-item list
    /// after "Controleer" inside the paragraph element.
    /// </summary>
    public static DitaText NichtNachTab7Din1986Dimensionierbar()
        => new DitaText("De verzamelleiding overschrijdt de toepassingslimieten voor ongeventileerde verzamelleidingen. [DIN 1986-100 | Paragraaf. 14.1.3.3]",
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
        <p class=""p"">{"Controleer     <ul>\r\n  <li>de ventilatie van de verzamelleiding</li>\r\n  <li>de toewijzing van het sectietype</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",
        "NichtNachTab7Din1986Dimensionierbar");

    /// <summary>
    /// The short text cites 6.3.2. The paragraph is a one-line instruction to check the insulation.
    /// </summary>
    public static DitaText RW_DaemmungInnenliegend()
        => new DitaText("Interne regenwaterleidingen moeten worden beschermd tegen condensatie. [DIN 1986-100 | Paragraaf 6.3.2]",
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
        <p class=""p"">{"Controleer de isolatie."}</p>
    </div>
  </body>
</html>",
        "RW_DaemmungInnenliegend");

    /// <summary>
    /// All four strings go into the short text and none into the HTML. herstellerVerweis follows
    /// the period after maxRealeGeodätischeHöhe with no separator, and another period closes the
    /// sentence, so the caller controls the spacing. For example, "10 m", "A", "12 m" and " Zie B"
    /// give "van 10 m voor het leidingsysteem A is overschreden: 12 m. Zie B.". The key literal at
    /// the left margin is still the third constructor argument.
    /// </summary>
    public static DitaText RW_EinsatzRohrsystemStauhoehe(string maximaleGeodätischeHöhe, string rohrSystem, string maxRealeGeodätischeHöhe, string herstellerVerweis)
        => new DitaText($"De maximale geodetische hoogte van {maximaleGeodätischeHöhe} voor het leidingsysteem {rohrSystem} is overschreden: {maxRealeGeodätischeHöhe}.{herstellerVerweis}.",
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
        <p class=""p"">{$"Controleer het geselecteerde leidingsysteem en de maximale geodetische hoogte of neem contact op met de fabrikant van het leidingsysteem."}</p>
    </div>
  </body>
</html>",
"RW_EinsatzRohrsystemStauhoehe");

    /// <summary>
    /// Has the same three-part shape as the others. The paragraph suggests changing the circuit
    /// configuration or replacing the mixing valve with a shut-off valve.
    /// </summary>
    public static DitaText HzPumpeVorMischer()
        => new DitaText("Mixer is niet geschikt voor deze toepassing.",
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
        <p class=""p"">{"Wijzig de circuitconfiguratie of vervang de mengkraan door een afsluiter."}</p>
    </div>
  </body>
</html>",
"HzPumpeVorMischer");
}
