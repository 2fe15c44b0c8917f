/*
 * Builds DitaText messages for design-check findings in heating, drinking-water circulation and
 * drainage pipe networks, with one static factory method per finding. Every method passes three
 * values to the DitaText constructor: a one-line English message, a full HTML page, and its own
 * name via nameof. Each HTML page has the same head and a single paragraph inside a task body div.
 * Methods without parameters return fixed text. The others place their string arguments into the
 * message, the HTML or both through interpolation, so callers format numbers and units beforehand.
 * The methods share no state and can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
   public static partial class DitaTextFactory
   {
      /// <summary>
      /// Takes no input, so each call builds the same two texts. The short message names the
      /// finding, while the HTML paragraph adds the suggestion to check sections and possibly drop
      /// the circulation system.
      /// </summary>
      public static DitaText ZirkulationsSystemUeberfluessig()
      {
         // The HTML argument is a verbatim interpolated string. Doubled quotes become single
         // quotes in the markup, and the doubled braces in the style rule become literal braces,
         // because single braces would open an interpolation hole. The only hole holds a
         // parenthesised constant, so the result never varies. The string starts with a line break
         // because the opening quote ends its line.
         return new DitaText(
             "Superfluous circulation system: please check ambient temperatures and section lengths.",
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
        <p class=""p"">{("Please check the affected sections and their ambient temperatures. It may be possible to dispense with the circulation system.")}</p>
    </div>
  </body>
</html>",
                 nameof(ZirkulationsSystemUeberfluessig));
      }

      /// <summary>
      /// Shares its short message word for word with ZirkulationszweigOhneVolumenstromPwhc. Only
      /// the HTML paragraph differs, here requiring the ambient temperature of cold water sections
      /// to be above the flow temperature, so the nameof value is what tells the two findings
      /// apart.
      /// </summary>
      public static DitaText ZirkulationszweigOhneVolumenstromPwcc()
      {
         // The third argument comes from nameof, a compile-time constant equal to the method name,
         // so renaming the method also changes the identifier passed to DitaText.
         return new DitaText(
             "A circulation branch without circulation volume flow is not permitted.",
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
        <p class=""p"">{("Please ensure that at least one section of the circulation branch has a length greater than 0. In addition, the average ambient temperature of the circulating cold water sections must be greater than the flow temperature.")}</p>
    </div>
  </body>
</html>",
                 nameof(ZirkulationszweigOhneVolumenstromPwcc));
      }

      /// <summary>
      /// Counterpart of the cold-water variant above. Here the mean ambient temperature of hot
      /// water sections must be lower than the flow temperature, the opposite direction of the same
      /// condition.
      /// </summary>
      public static DitaText ZirkulationszweigOhneVolumenstromPwhc()
      {
         // Apart from the temperature sentence and the nameof value, every argument matches the
         // cold-water version, so an edit to the shared short message has to be made in both
         // methods.
         return new DitaText(
             "A circulation branch without circulation volume flow is not permitted.",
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
        <p class=""p"">{("Please ensure that at least one section of the circulation branch has a length greater than 0. In addition, the average ambient temperature of the circulating hot water sections must be lower than the flow temperature.")}</p>
    </div>
  </body>
</html>",
                 nameof(ZirkulationszweigOhneVolumenstromPwhc));
      }

      /// <summary>
      /// The short message and the HTML paragraph carry the identical sentence, so changing the
      /// wording means changing two literals in step.
      /// </summary>
      public static DitaText ZonenregulierVentilFolgtKeineRücklaufverschraubung()
      {
         // The HTML head, stylesheet link and style block are identical in every factory of this
         // class. Nothing shared builds them, so a change to layout or stylesheet has to be
         // repeated in each method.
         return new DitaText(
             "The radiators downstream of a zone control valve should be connected with a return screw fitting.",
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
        <p class=""p"">{("The radiators downstream of a zone control valve should be connected with a return screw fitting.")}</p>
    </div>
  </body>
</html>",
                 nameof(ZonenregulierVentilFolgtKeineRücklaufverschraubung));
      }

      /// <summary>
      /// Fixed text with no parameters; the HTML paragraph repeats the short message verbatim, as
      /// in the zone control valve method above.
      /// </summary>
      public static DitaText ZonenregulierVentilFolgtThermostatventil()
      {
         // The stylesheet link uses a relative href, so it resolves against whatever base location
         // the HTML is loaded from.
         return new DitaText(
             "Unauthorised thermostatic valve after zone regulating valve.",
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
        <p class=""p"">{("Unauthorised thermostatic valve after zone regulating valve.")}</p>
    </div>
  </body>
</html>",
                 nameof(ZonenregulierVentilFolgtThermostatventil));
      }

      /// <summary>
      /// Druckdifferenz is inserted untouched into both texts and no unit is appended here, so any
      /// unit has to be part of the argument. Passing "150 hPa" yields 'Insufficient pressure in
      /// the section: 150 hPa is missing.' A null argument interpolates as an empty string, leaving
      /// '... section:  is missing.'
      /// </summary>
      public static DitaText ZuGeringerDruckInTeilstrecke(string Druckdifferenz)
      {
         // The HTML hole holds a nested verbatim interpolated string with the same sentence as the
         // first argument. Both are built separately from the same parameter, so they stay in
         // agreement only while the two literals match.
         return new DitaText(
             $@"Insufficient pressure in the section: {Druckdifferenz} is missing. The pressure loss of the subsequent sections may also be added.",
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
        <p class=""p"">{$@"Insufficient pressure in the section: {Druckdifferenz} is missing. The pressure loss of the subsequent sections may also be added."}</p>
    </div>
  </body>
</html>",
                 nameof(ZuGeringerDruckInTeilstrecke));
      }

      /// <summary>
      /// Four strings feed the texts. mittleresDruckGefaelle, medium and Fliessweg appear only in
      /// the short message, while mindestWertDruckGefaelle appears in both. The medium value is
      /// placed inside the quoted options path 'Circulation/{medium}'.
      /// </summary>
      public static DitaText ZuGeringerDruckInTwZirkulationsFliessweg(string mittleresDruckGefaelle, string medium, string Fliessweg, string mindestWertDruckGefaelle)
      {
         // In the HTML the minimum value is followed by a literal ' hPa/m', but in the short
         // message it is not. With mindestWertDruckGefaelle = "12", the short text ends 'Minimum
         // value: 12.' and the list item reads 'to 12 hPa/m'. A value that already includes its
         // unit would therefore show the unit twice in the HTML.
         return new DitaText(
             $@"The average pressure gradient of {mittleresDruckGefaelle} set in the options under 'Circulation/{medium}' cannot be maintained in flow path {Fliessweg}. Minimum value: {mindestWertDruckGefaelle}.",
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
        <p class=""p"">{$@"     Please check     <ul>
  <li>whether nominal widths have been defined in the circulation.</li>
  <li>whether an increase in the value for the mean pressure drop to {mindestWertDruckGefaelle} hPa/m is possible.         Please note that this measure would increase the pump pressure accordingly.</li>
  <li>whether an increase in the value for the maximum flow velocity in the circulation is possible.</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                 nameof(ZuGeringerDruckInTwZirkulationsFliessweg));
      }

      /// <summary>
      /// MinimalerFliessDruck, Fliessweg and FehlenderDruck appear only in the short message. The
      /// HTML is a fixed checklist of seven items that does not depend on the arguments.
      /// </summary>
      public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg(string MinimalerFliessDruck, string Fliessweg, string FehlenderDruck)
      {
         // The runs of spaces around 'Please check' and inside the list items stay in the string,
         // but they collapse to single spaces when rendered as HTML, so they do not change the
         // visible layout.
         return new DitaText(
          $@"The minimum flow pressure of {MinimalerFliessDruck} is not reached in flow path {Fliessweg}. There are {FehlenderDruck} missing.",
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
        <p class=""p"">{$@"     Please check     <ul>
  <li>the pressure losses in the flow path</li>
  <li>the minimum supply pressure pmin(V)</li>
  <li>the length of the flow path (if necessary, adjust partial section lengths to reality)</li>
  <li>the pipe network geometry (centre feed into the pipe network structure is preferable)</li>
  <li>the minimum flow pressure requirement at hydraulically unfavourable tapping fittings</li>
  <li>the settings of the maximum pressure losses for appliances in the design options</li>
  <li>whether a pressure booster system (DEA) is required</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                 nameof(ZuGeringerFliesswegDruckEntnahmeFliessweg));
      }
      /// <summary>
      /// Both velocity strings go into the short message and the HTML paragraph in the same order,
      /// product velocity first and limit second. Swapping the arguments would invert the
      /// statement.
      /// </summary>
      public static DitaText ZuGrosseFliessGeschwInVerteiler(string fließGeschwindigkeitProdukt, string maxFließGeschwindigkeit)
      {
         // The HTML hole rebuilds the same sentence from the same two parameters, so the two texts
         // agree for any given call.
         return new DitaText(
             $@"The flow velocity {fließGeschwindigkeitProdukt} in the manifold is greater than the maximum permissible flow velocity {maxFließGeschwindigkeit}.",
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
        <p class=""p"">{$@"The flow velocity {fließGeschwindigkeitProdukt} in the manifold is greater than the maximum permissible flow velocity {maxFließGeschwindigkeit}."}</p>
    </div>
  </body>
</html>",
                 nameof(ZuGrosseFliessGeschwInVerteiler));
      }
      /// <summary>
      /// The text puts 'DN ' in front of gewuenschteNennweite, so callers pass just the size; with
      /// "50" the text reads 'at least DN 50'. The signature takes the type first and the size
      /// second, while the sentence uses them in the reverse order.
      /// </summary>
      public static DitaText ZuKleineNennweiteFuerHydrantenLeitung(string hydrantenTyp, string gewuenschteNennweite)
      {
         // hydrantenTyp is appended directly after 'hydrant pipe ' without quotes, so an empty
         // string leaves the sentence ending in 'hydrant pipe .'
         return new DitaText(
             $@"Nominal diameter too small. A pipe in at least DN {gewuenschteNennweite} is required for the hydrant pipe {hydrantenTyp}.",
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
        <p class=""p"">{$@"Nominal diameter too small. A pipe in at least DN {gewuenschteNennweite} is required for the hydrant pipe {hydrantenTyp}."}</p>
    </div>
  </body>
</html>",
                 nameof(ZuKleineNennweiteFuerHydrantenLeitung));
      }

      /// <summary>
      /// maximaleLaenge comes before aktuelleLaenge in both the signature and the sentence. Neither
      /// text adds a unit, so reading 'a maximum of 2 m long' depends on the caller passing "2 m".
      /// </summary>
      public static DitaText ZuleitungSicherheitsVentilZuLang(string maximaleLaenge, string aktuelleLaenge)
      {
         // The two strings affect only the short message and the HTML paragraph, not the nameof
         // value, and the same sentence is built twice from them.
         return new DitaText(
             $@"The pipe from the heat generator to the safety valve may be a maximum of {maximaleLaenge} long. Current length: {aktuelleLaenge}.",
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
        <p class=""p"">{$@"The pipe from the heat generator to the safety valve may be a maximum of {maximaleLaenge} long. Current length: {aktuelleLaenge}."}</p>
    </div>
  </body>
</html>",
                 nameof(ZuleitungSicherheitsVentilZuLang));
      }
      /// <summary>
      /// Takes no input; the one sentence appears unchanged in both the short message and the HTML
      /// paragraph.
      /// </summary>
      public static DitaText ZuvieleBauteileAnTStueck()
      {
         // The first argument is a plain literal rather than an interpolated string because
         // nothing varies. The HTML's single hole wraps a constant in parentheses, which
         // interpolates to that same text.
         return new DitaText(
                 "Only one component may be connected to the T-piece connection.",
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
        <p class=""p"">{("Only one component may be connected to the T-piece connection.")}</p>
    </div>
  </body>
</html>",
                     nameof(ZuvieleBauteileAnTStueck));
      }
      /// <summary>
      /// Fixed text stating a limit of one bypass pipe per flow section. The number in the wording
      /// is literal text, not derived from any value here.
      /// </summary>
      public static DitaText ZuvieleBypassLeitungen()
      {
         return new DitaText(
                 "A maximum of one bypass pipe may be connected to a flow section.",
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
        <p class=""p"">{("A maximum of one bypass pipe may be connected to a flow section.")}</p>
    </div>
  </body>
</html>",
                     nameof(ZuvieleBypassLeitungen));
      }
      /// <summary>
      /// The short message demands exactly one diaphragm expansion vessel, while the HTML paragraph
      /// ties that to a system with a single thermal generator. ZuvieleHzMagsMehrkessel covers the
      /// case with a variable required count.
      /// </summary>
      public static DitaText ZuvieleHzMags()
      {
         // Neither text takes a count parameter; the figure 1 is part of both literals.
         return new DitaText(
             "Exactly 1 diaphragm expansion vessel is required in the distribution system.",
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
        <p class=""p"">{("For a distribution system with only 1 thermal generator, only 1 expansion vessel is required.")}</p>
    </div>
  </body>
</html>",
                         nameof(ZuvieleHzMags));
      }
      /// <summary>
      /// BenötigteAnzahlMags appears only in the short message; for example, "3" gives 'Exactly 3
      /// membrane expansion vessels must be drawn'. The HTML paragraph is the same for every call
      /// and explains the count as one vessel per thermal generator plus one for the rest of the
      /// network.
      /// </summary>
      public static DitaText ZuvieleHzMagsMehrkessel(string BenötigteAnzahlMags)
      {
         // The HTML hole uses an interpolated verbatim string with no holes of its own, so it
         // evaluates to constant text despite the $ prefix.
         return new DitaText(
             $@"Exactly {BenötigteAnzahlMags} membrane expansion vessels must be drawn in the distribution system.",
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
        <p class=""p"">{$@"One expansion vessel is required for each thermal generator. One expansion vessel is also required for the rest of the distribution system network."}</p>
    </div>
  </body>
</html>",
                         nameof(ZuvieleHzMagsMehrkessel));
      }
      /// <summary>
      /// Fixed text; the limit of one safety valve per hydraulic distribution system appears as the
      /// digit 1 in both literals.
      /// </summary>
      public static DitaText ZuvieleHzSicherheitsVentile()
      {
         // As with the other parameterless factories, each call creates a new DitaText instance
         // with identical content.
         return new DitaText(
                 "A maximum of 1 safety valve may be drawn per hydraulic distribution system.",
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
        <p class=""p"">{("A maximum of 1 safety valve may be drawn per hydraulic distribution system.")}</p>
    </div>
  </body>
</html>",
                    nameof(ZuvieleHzSicherheitsVentile));
      }
      /// <summary>
      /// The short message cites a guideline recommendation about the two largest PWH consumers per
      /// residential unit. The HTML paragraph tells the user how to act on it, through the 'ignore'
      /// setting or the 'Fix' quick function.
      /// </summary>
      public static DitaText ZuVieleMischverbraucherHinterThermostation()
      {
         // Inside the nested verbatim string, the doubled quotes around ignore and Fix become
         // literal double quotes in the HTML, and the leading and trailing spaces collapse when
         // rendered. The short message uses $@ without any hole, so it is constant.
         return new DitaText(
                 $@"To reduce the power requirement, VDI guideline 2072 recommends that only the two largest PWH consumers per residential unit are considered.",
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
        <p class=""p"">{$@"   Please set the other consumers to ""ignore"" flow calculation or use the ""Fix"" quick function to take only the two largest PWH consumers into account.    "}</p>
    </div>
  </body>
</html>",
                   nameof(ZuVieleMischverbraucherHinterThermostation));
      }
      /// <summary>
      /// Fixed text reporting too many regulating valves in a supply area without stating the
      /// allowed number; both arguments carry the same sentence.
      /// </summary>
      public static DitaText ZuvieleRegulierventileInVersorgungsbereich()
      {
         return new DitaText(
                 "There are too many regulating valves in a supply area",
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
        <p class=""p"">{("There are too many regulating valves in a supply area")}</p>
    </div>
  </body>
</html>",
                     nameof(ZuvieleRegulierventileInVersorgungsbereich));
      }
      /// <summary>
      /// Fixed text with the limit written as the word 'two'; the short message and the HTML
      /// paragraph are the same sentence.
      /// </summary>
      public static DitaText ZuvieleRuecklaeufeAnBypass()
      {
         return new DitaText(
                 "A maximum of two return sections may be connected to the mixer bypass.",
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
        <p class=""p"">{("A maximum of two return sections may be connected to the mixer bypass.")}</p>
    </div>
  </body>
</html>",
                     nameof(ZuvieleRuecklaeufeAnBypass));
      }
      /// <summary>
      /// Reports only that too many invalid ring pipes were recognised. No count or threshold is
      /// passed, so both texts are the same for every call.
      /// </summary>
      public static DitaText ZuVieleUngueltigeRingleitungen()
      {
         return new DitaText(
                 "Too many invalid ring pipes recognised.",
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
        <p class=""p"">{("Too many invalid ring pipes recognised.")}</p>
    </div>
  </body>
</html>",
                     nameof(ZuVieleUngueltigeRingleitungen));
      }
      /// <summary>
      /// Fixed text limiting a bypass flow section to one following flow section; the sentence is
      /// duplicated in the short message and the HTML.
      /// </summary>
      public static DitaText ZuvieleVorlaufTeilstreckenImBypass()
      {
         return new DitaText(
                 "A bypass flow section may be followed by a maximum of one flow section.",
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
        <p class=""p"">{("A bypass flow section may be followed by a maximum of one flow section.")}</p>
    </div>
  </body>
</html>",
                     nameof(ZuvieleVorlaufTeilstreckenImBypass));
      }
      /// <summary>
      /// Of the three strings, fließgeschwindigkeit, the measured value, appears only in the
      /// parentheses of the short message, while geschwMin and geschwMax appear in both texts. With
      /// "0.7 m/s", "2.3 m/s" and "0.5 m/s", the short text reads 'range of 0.7 m/s - 2.3 m/s (0.5
      /// m/s)'.
      /// </summary>
      public static DitaText AW_DruckleitungFließgeschwindigkeitsbereichverlassen(string geschwMin, string geschwMax, string fließgeschwindigkeit)
      {
         // The bracketed standard reference is part of the short message only; the HTML paragraph
         // restates the limits without it.
         return new DitaText(
                 $@"Flow velocity is outside the permissible range of {geschwMin} - {geschwMax} ({fließgeschwindigkeit}). [DIN EN 12056-4 | Para. 6.1]",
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
        <p class=""p"">{$@"In addition to the dimensions specified in EN 12056-2, the flow velocity in the pressure pipe must not fall below {geschwMin} or exceed {geschwMax}."}</p>
    </div>
  </body>
</html>",
                     nameof(AW_DruckleitungFließgeschwindigkeitsbereichverlassen));
      }
      /// <summary>
      /// Fixed text. The short message names the rule and its bracketed reference, and the HTML
      /// paragraph explains where pressure pipes of lifting stations may and may not be connected.
      /// </summary>
      public static DitaText AW_DruckleitungInunbelüftetemAnschluss()
      {
         return new DitaText(
                 "Impermissible connection of the pressure pipe. [DIN EN 12056-4 | Para. 5.2]",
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
        <p class=""p"">{("Pressure pipes of sewage lifting stations must not be connected to wastewater downpipes, but must always be connected to the aerated ground pipe or collecting pipe.")}</p>
    </div>
  </body>
</html>",
                     nameof(AW_DruckleitungInunbelüftetemAnschluss));
      }
      /// <summary>
      /// Fixed text. The HTML paragraph gives only a generic request to check the drawing, so the
      /// specific rule is stated in the short message alone.
      /// </summary>
      public static DitaText AW_DruckleitungunterhalbRSEgrenze()
      {
         return new DitaText(
                 "The pressure pipe of the sewage lifting unit must be routed with the base of the backflow loop at least above the backflow level. [DIN EN 12056-4 | Para. 5.2]",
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
        <p class=""p"">{("Please check the drawing.")}</p>
    </div>
  </body>
</html>",
                     nameof(AW_DruckleitungunterhalbRSEgrenze));
      }
      /// <summary>
      /// laengemax and gesamtlaenge appear only in the short message, with the limit first and the
      /// actual length in parentheses after it. The HTML paragraph is a fixed request to check the
      /// pipe network design.
      /// </summary>
      public static DitaText AW_EinzelanschlussleitungLaengeBelueftet(string laengemax, string gesamtlaenge)
      {
         return new DitaText(
                 $@"A ventilated individual connection pipe must not be longer than {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Para. 14.1.3.2]",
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
        <p class=""p"">{$@"Please check the design of the pipe network."}</p>
    </div>
  </body>
</html>",
                     nameof(AW_EinzelanschlussleitungLaengeBelueftet));
      }
      /// <summary>
      /// Takes a third value, laengemaxbelueftet, which is used only in the HTML to state the
      /// longer limit reachable by ventilating the pipe. laengemax and gesamtlaenge appear only in
      /// the short message, in the same layout as the ventilated variant above.
      /// </summary>
      public static DitaText AW_EinzelanschlussleitungLaengeUnbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
      {
         // The extra spaces inside the HTML sentence collapse when rendered. A null
         // laengemaxbelueftet would leave 'extended to  by ventilating'.
         return new DitaText(
                 $@"An unventilated single connection pipe must not be longer than {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Para. 14.1.3.1]",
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
        <p class=""p"">{$@"Please check the design of the pipe network.   The length can be extended to {laengemaxbelueftet} by ventilating the individual connection pipe. "}</p>
    </div>
  </body>
</html>",
                     nameof(AW_EinzelanschlussleitungLaengeUnbelueftet));
      }
      /// <summary>
      /// Fixed text about connecting the direct secondary ventilation to the downpipe on each
      /// floor; the HTML turns the rule into an instruction.
      /// </summary>
      public static DitaText AW_FallleitungAnschlussDirekteNebenlüftung()
      {
         return new DitaText(
                 "A direct secondary ventilation system must be connected to the downpipe on each floor. [DIN EN 12056-2 | Para. 4.3.2]",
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
        <p class=""p"">{("Please establish a connection between the downpipe and the direct secondary ventilation on each floor.")}</p>
    </div>
  </body>
</html>",
                     nameof(AW_FallleitungAnschlussDirekteNebenlüftung));
      }
      /// <summary>
      /// Fixed text for the 1 m distance before the discharge bend. The HTML paragraph states the
      /// 10 m drop height from which the rule applies, a threshold that appears in the method name
      /// and the HTML but not in the short message.
      /// </summary>
      public static DitaText AW_FallleitungsverzugAusleitungGrößer10m()
      {
         return new DitaText(
                 "The minimum distance of 1 metre in front of the drainage bend of a drain is not observed. [DIN 1986-100 | Para. 6.2.2.3]",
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
        <p class=""p"">{("From a drop height of 10 m, connections in the area of a bend must be routed to the horizontal pipe with a minimum distance of 1 m in front of the discharge bend of a bend.")}</p>
    </div>
  </body>
</html>",
                     nameof(AW_FallleitungsverzugAusleitungGrößer10m));
      }
      /// <summary>
      /// Fixed text for the 1 m distance behind the inlet bend. It differs from the discharge-bend
      /// message above only in its position relative to the bend and in its nameof value.
      /// </summary>
      public static DitaText AW_FallleitungsverzugEinleitung10bis22m()
      {
         return new DitaText(
                 "The minimum distance of 1 metre behind the inlet bend of a pipe is not observed. [DIN 1986-100 | Para. 6.2.2.3]",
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
        <p class=""p"">{("From a drop height of 10 m, connections in the area of a bend must be routed to the horizontal pipe at a minimum distance of 1 m behind the inlet of a bend.")}</p>
    </div>
  </body>
</html>",
                    nameof(AW_FallleitungsverzugEinleitung10bis22m));
      }

      /// <summary>
      /// Fixed text for the larger 1.5 m distance, which the HTML ties to drop heights from 22 m,
      /// compared with 1 m from 10 m in the two preceding factories. Its standard paragraph
      /// reference differs from theirs as well.
      /// </summary>
      public static DitaText AW_FallleitungsverzugEinleitungGrößer22m()
      {
         // The HTML shares its head and wrapper markup with every other method here; only the
         // paragraph text is specific to this finding.
         return new DitaText(
                 "The minimum distance of 1.5 m behind the inlet bend of a pipe is not observed. [DIN 1986-100 | Para. 6.2.2.4]",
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
        <p class=""p"">{("From a drop height of 22 m, connections in the area of a bend must be routed with a minimum distance of 1.5 m behind the inlet of a bend to the horizontal pipe.")}</p>
    </div>
  </body>
</html>",
                    nameof(AW_FallleitungsverzugEinleitungGrößer22m));
      }
   }
}
