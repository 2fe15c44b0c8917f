/*
 * Builds Danish user-facing messages, each as a DitaText made from three strings: a one-line plain
 * text, a complete HTML page whose single paragraph repeats or expands on that text, and a key
 * string equal to the factory method's name. Every method is static and keeps no state, so calls
 * can happen in any order and each call creates a new object. Parameters arrive as strings and are
 * spliced in by C# interpolation as given, and a null argument becomes an empty string there. All
 * HTML pages share the same head, stylesheet link and inline body style, and differ only in the
 * paragraph content.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// Reports that the pressure loss of the named component can't be computed. The component name
    /// appears in single quotes in both the short text and the HTML paragraph, so a value of "V1"
    /// yields "For komponenten 'V1' kan tryktabet ikke beregnes." in each.
    /// </summary>
    public static DitaText DruckverlustFuerBauteilKannNichtBerechnetWerden(string Bauteil)
    {
      // The second argument is a verbatim interpolated string. Doubled quotes stand for one quote
      // character in the HTML, and the doubled braces in the CSS rule are escapes that emit single
      // braces. Single braces there would make the compiler read the CSS as an interpolation hole.
      // The paragraph is a nested interpolated string, so the same placeholder can be used inside
      // it.
      return new DitaText($"For komponenten '{Bauteil}' kan tryktabet ikke beregnes.",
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
        <p class=""p"">{$"For komponenten '{Bauteil}' kan tryktabet ikke beregnes."}</p>
    </div>
  </body>
</html>", "DruckverlustFuerBauteilKannNichtBerechnetWerden");
    }
    /// <summary>
    /// Reports that the backflow preventer's pressure loss exceeds the allowed maximum. Both values
    /// go only into the short text. The HTML paragraph carries a fixed request to choose a
    /// different product, so the HTML alone does not show the numbers.
    /// </summary>
    public static DitaText DruckZuGrossFuerRueckflussVerhinderer(string druckverlustRueckFlussVerhinderer, string maximalerDruckverlust)
    {
      // The arguments are inserted as given, with no units or number formatting added here, so the
      // caller decides how a value is written.
      return new DitaText($"Tryktabet {druckverlustRueckFlussVerhinderer} for den valgte tilbagestrømningssikring overstiger det maksimale tryktab på {maximalerDruckverlust}.",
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
        <p class=""p"">{$@"Vælg venligst et andet produkt."}</p>
    </div>
  </body>
</html>", "DruckZuGrossFuerRueckflussVerhinderer");
    }
    /// <summary>
    /// Reports how many sections were created by splitting where the run changes between vertical
    /// and horizontal. The count is a string and lands in single quotes, so "3" becomes "De
    /// følgende '3' sektioner ..." in both outputs.
    /// </summary>
    public static DitaText DurchSplitErzeugteTeilstrecken(string splitTeilstreckenAnzahl)
    {
      // The last argument is a string literal equal to the method's name rather than nameof.
      // Renaming the method therefore leaves the key unchanged unless the literal is edited too.
      return new DitaText($"De følgende '{splitTeilstreckenAnzahl}' sektioner blev skabt ved opdeling efter skift fra lodret/vandret.",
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
        <p class=""p"">{$"De følgende '{splitTeilstreckenAnzahl}' sektioner blev skabt ved opdeling efter skift fra lodret/vandret."}</p>
    </div>
  </body>
</html>", "DurchSplitErzeugteTeilstrecken");
    }
    /// <summary>
    /// Takes no arguments. The short text forbids dynamic valves in series. The HTML paragraph
    /// explains that a flow or differential-pressure regulator must not sit before a
    /// flow-controlled thermostatic valve, because the valves affect each other.
    /// </summary>
    public static DitaText DynamischeVentileDuerfenNichtInReiheGeschaltetWerden()
    {
      return new DitaText($"Dynamiske ventiler må ikke serieforbindes.",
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
        <p class=""p"">{$"Der må ikke installeres en volumenstrøms- eller differenstrykregulator før en volumenstrømsstyret termostatventil. Ventilerne påvirker hinanden."}</p>
    </div>
  </body>
</html>", "DynamischeVentileDuerfenNichtInReiheGeschaltetWerden");
    }
    /// <summary>
    /// Reports that no pipe has a nominal diameter at least as large as the one required for the
    /// given connection value. duWert and mindestNennweite both appear in the short text, in that
    /// order. The HTML gives a fixed instruction to check the connection value or to choose pipe
    /// series with that diameter or larger in the settings.
    /// </summary>
    public static DitaText EALmitFestemDuNichtKorrektDimensioniert(string duWert, string mindestNennweite)
    {
      return new DitaText($"Der findes ingen rør med en nominel diameter, der er større end eller lig med den nominelle diameter, der kræves for tilslutningsværdien {duWert} der kræves til tilslutningsværdien {mindestNennweite} er tilgængelig.",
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
        <p class=""p"">{$@"Kontroller den angivne tilslutningsværdi, eller vælg rørserier i indstillingerne, der indeholder den krævede nominelle diameter (eller større)."}</p>
    </div>
  </body>
</html>", "EALmitFestemDuNichtKorrektDimensioniert");
    }
    /// <summary>
    /// Parameterless message saying a pressure regulation unit may be fed by only one pressure
    /// stage. The short text and the HTML paragraph are identical, so editing one wording without
    /// the other makes them diverge.
    /// </summary>
    public static DitaText EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden()
    {
      // The HTML head block here is the same as in every other method. A change to the stylesheet
      // link or body style has to be repeated in each method to keep the pages consistent.
      return new DitaText($"En trykreguleringsenhed må kun forsynes af ét tryktrin.",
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
        <p class=""p"">{$"En trykreguleringsenhed må kun forsynes af ét tryktrin."}</p>
    </div>
  </body>
</html>", "EineDruckregulierungseinheitDarfNurVonEinerDruckstufeVersorgtWerden");
    }
    /// <summary>
    /// Parameterless message stating that a PWH section must not contain a circulation pump. The
    /// term PWH is kept as written in both outputs.
    /// </summary>
    public static DitaText EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten()
    {
      return new DitaText($"En PWH-sektion må ikke indeholde en cirkulationspumpe.",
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
        <p class=""p"">{$"En PWH-sektion må ikke indeholde en cirkulationspumpe."}</p>
    </div>
  </body>
</html>", "EinePWHTeilstreckeDarfKeineZirkulationspumpeEnthalten");
    }
    /// <summary>
    /// Parameterless message saying a circulation pipe must not contain pressure-regulating
    /// components. Both outputs carry the same sentence.
    /// </summary>
    public static DitaText EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten()
    {
      return new DitaText($"Et cirkulationsrør må ikke indeholde nogen trykregulerende komponenter.",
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
        <p class=""p"">{$"Et cirkulationsrør må ikke indeholde nogen trykregulerende komponenter."}</p>
    </div>
  </body>
</html>", "EineZirkulationsleitungDarfKeineDruckregulierendenBauteileEnthalten");
    }
    /// <summary>
    /// Parameterless message saying a single-chamber manifold must not be connected to two
    /// different media at once. The sentence is repeated unchanged in the HTML.
    /// </summary>
    public static DitaText EinkammernVerteilerHatKeinEindeutigesMedium()
    {
      return new DitaText($"En enkeltkammermanifold må ikke tilsluttes to forskellige medier på samme tid.",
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
        <p class=""p"">{$"En enkeltkammermanifold må ikke tilsluttes to forskellige medier på samme tid."}</p>
    </div>
  </body>
</html>", "EinkammernVerteilerHatKeinEindeutigesMedium");
    }
    /// <summary>
    /// The short text states that an injection valve may only be used together with a bypass
    /// circuit. The HTML paragraph instead asks the user to check the intended use or the
    /// installation situation.
    /// </summary>
    public static DitaText EinspritzventilAusserhalbVonBypass()
    {
      return new DitaText($"En indsprøjtningsventil må kun bruges i kombination med et bypass-kredsløb.",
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
        <p class=""p"">{$"Tjek venligst den tilsigtede brug eller installationssituationen."}</p>
    </div>
  </body>
</html>", "EinspritzventilAusserhalbVonBypass");
    }
    /// <summary>
    /// Counterpart of the previous message: a bypass circuit was detected without an injection
    /// valve, and the user is asked to add one. Both outputs share the same two sentences.
    /// </summary>
    public static DitaText EinspritzventilFehltInBypass()
    {
      return new DitaText($"Der er registreret et bypass-kredsløb. Tilføj venligst en indsprøjtningsventil.",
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
        <p class=""p"">{$"Der er registreret et bypass-kredsløb. Tilføj venligst en indsprøjtningsventil."}</p>
    </div>
  </body>
</html>", "EinspritzventilFehltInBypass");
    }
    /// <summary>
    /// Reports that no pipe reaches the nominal connection diameter. anschlussNennweite is placed
    /// after the sentence's period, so with "DN 100" the short text ends "...tilslutningsdiameter.
    /// DN 100 er tilgængelig." The HTML paragraph leaves the value out and points to the pipe
    /// series settings for the connected drainage objects.
    /// </summary>
    public static DitaText EinzelanschlussLeitungNichtKorrektDimensioniert(string anschlussNennweite)
    {
      return new DitaText($"Der findes ingen rør med en nominel diameter, der er større end eller lig med den nominelle tilslutningsdiameter. {anschlussNennweite} er tilgængelig.",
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
        <p class=""p"">{$@"Vælg rørrækker i indstillingerne, der indeholder den nominelle tilslutningsdiameter (eller større) for de tilsluttede afløbsobjekter."}</p>
    </div>
  </body>
</html>", "EinzelanschlussLeitungNichtKorrektDimensioniert");
    }
    /// <summary>
    /// Reports that a circulation circuit may contain only one pump and shows the number found in
    /// parentheses, for example "(fundet: 2)". The HTML leaves the count out and asks the user to
    /// delete the extra pumps.
    /// </summary>
    public static DitaText EinZirkulationskreisDarfNurEinePumpeEnthalten(string Anzahl_Pumpen)
    {
      return new DitaText($"Et cirkulationskredsløb må kun indeholde én pumpe (fundet: {Anzahl_Pumpen}).",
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
        <p class=""p"">{$"Slet venligst de ekstra indsatte pumper."}</p>
    </div>
  </body>
</html>", "EinZirkulationskreisDarfNurEinePumpeEnthalten");
    }
    /// <summary>
    /// Same rule as the plain one-pump message, with an added note that the flat transfer station
    /// already contains a pump. The HTML paragraph matches the other pump message word for word.
    /// </summary>
    public static DitaText EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe(string Anzahl_Pumpen)
    {
      return new DitaText($"Et cirkulationskredsløb må kun indeholde én pumpe (fundet: {Anzahl_Pumpen}). Bemærk, at den flade overføringsstation allerede indeholder en pumpe.",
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
        <p class=""p"">{$"Slet venligst de ekstra indsatte pumper."}</p>
    </div>
  </body>
</html>", "EinZirkulationskreisMitThermoStationEnthaeltBereitsEinePumpe");
    }
    /// <summary>
    /// Takes four strings: the comfort class the maximum draw-off flow allows, a second comfort
    /// class, the flow that class needs, and the current flow. Each is inserted at its own
    /// placeholder in the short text. The parameter order matches the order in which they appear in
    /// the sentence.
    /// </summary>
    public static DitaText EntnahmeKleinerAlsMöglicheKomfortklassen(string aktuellekomfortklasse, string ausstosszeitkomfortklasse, string ausstosszeitkomfortklassenvolumenstrom, string aktuellervolumenstrom)
    {
      // The HTML paragraph is a regular, non-verbatim interpolated string, so the \r\n sequences
      // become real carriage-return and line-feed characters between the list tags. The leading
      // spaces are kept as written. The list advises raising the calculated flow rate or the
      // available draw-off pressure.
      return new DitaText($"Den maksimale udsugningsvolumenstrøm muliggør komfortklassen {aktuellekomfortklasse}. Komfortklassen {ausstosszeitkomfortklasse} er mulig med en udsugningsvolumenstrøm på {ausstosszeitkomfortklassenvolumenstrom} er mulig (Strøm: {aktuellervolumenstrom}).",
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
        <p class=""p"">{$"       Forøg venligst udsugningsflowet med :       <ul>\r\n  <li>Øge den beregnede flowhastighed</li>\r\n  <li>Øge det tilgængelige udsugningstryk</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", "EntnahmeKleinerAlsMöglicheKomfortklassen");
    }
    /// <summary>
    /// Tells the user the calculation is redone because the stored result's format changed.
    /// optionaleDetails is appended right after the period with no separator, so null leaves the
    /// sentence unchanged and " Detail" yields "...ændret. Detail". Any spacing must come from the
    /// caller, and the value goes into both outputs.
    /// </summary>
    public static DitaText ErgebnisKonnteNichtGeladenWerden(string optionaleDetails)
    {
      return new DitaText($"Beregningen genberegnes, fordi formatet på det gemte resultat er ændret.{optionaleDetails}",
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
        <p class=""p"">{$"Beregningen genberegnes, fordi formatet på det gemte resultat er ændret.{optionaleDetails}"}</p>
    </div>
  </body>
</html>", "ErgebnisKonnteNichtGeladenWerden");
    }
    /// <summary>
    /// Wraps an error text passed in by the caller: the first flow path can't be sized, followed by
    /// a colon, a space and Fehlermeldung. The result is identical in both outputs.
    /// </summary>
    public static DitaText ErsterFliesswegNichtDimensionierbar(string Fehlermeldung)
    {
      return new DitaText($"Første flowvej kan ikke dimensioneres: {Fehlermeldung}",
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
        <p class=""p"">{$"Første flowvej kan ikke dimensioneres: {Fehlermeldung}"}</p>
    </div>
  </body>
</html>", "ErsterFliesswegNichtDimensionierbar");
    }
    /// <summary>
    /// Asks for the output of each producer to be given. The short text keeps a leading space
    /// inside its literal. The HTML paragraph uses a longer wording that also asks for the capacity
    /// of all producers in the group.
    /// </summary>
    public static DitaText ErzeugergruppeAbgabeleistungenFehlen()
    {
      return new DitaText($" Udgangseffekten for hver producent skal specificeres.",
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
        <p class=""p"">{$"Hver producents output skal specificeres. Indtast udgangskapaciteten for alle producenter i gruppen."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeAbgabeleistungenFehlen");
    }
    /// <summary>
    /// Parameterless message saying the generators must not use different fluids. The HTML adds a
    /// request to set the same fluid for the generators.
    /// </summary>
    public static DitaText ErzeugergruppeFluideUnterschiedlich()
    {
      return new DitaText($"Generatorerne må ikke have forskellige væsker.",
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
        <p class=""p"">{$"Generatorerne må ikke have forskellige væsker. Angiv venligst den samme væske til generatorerne."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeFluideUnterschiedlich");
    }
    /// <summary>
    /// Parameterless message saying there is no hydraulic separator, buffer tank or heat exchanger
    /// between the generator group and the consumer. Both outputs use the same sentence.
    /// </summary>
    public static DitaText ErzeugergruppeHydraulischeTrennungFehlt()
    {
      return new DitaText($"Der er ingen hydraulisk separator, buffertank eller varmeveksler mellem generatorgruppen og forbrugeren.",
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
        <p class=""p"">{$"Der er ingen hydraulisk separator, buffertank eller varmeveksler mellem generatorgruppen og forbrugeren."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeHydraulischeTrennungFehlt");
    }
    /// <summary>
    /// Sets a single cooling or heating generator's output against the largest consumer. Both
    /// values appear in parentheses in both outputs, and no unit is appended here, so the caller's
    /// strings must carry it.
    /// </summary>
    public static DitaText ErzeugergruppeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
    {
      return new DitaText($"Køle-/opvarmningsgeneratorens output ({erzeugerLeistungInkW}) er ikke tilstrækkelig til at forsyne den største forbruger ({verbraucherLeistungInkW}).",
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
        <p class=""p"">{$"Køle-/opvarmningsgeneratorens output ({erzeugerLeistungInkW}) er ikke tilstrækkelig til at forsyne den største forbruger ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeQAbgabeZuKlein");
    }
    /// <summary>
    /// Same shape as the previous method, but the wording refers to the whole producer group's
    /// output rather than one generator. The producer value comes first and the consumer value
    /// second, matching the sentence.
    /// </summary>
    public static DitaText ErzeugergruppeSummeQAbgabeZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
    {
      return new DitaText($"Producentgruppens produktion ({erzeugerLeistungInkW}) er ikke tilstrækkelig til at forsyne den største forbruger ({verbraucherLeistungInkW}).",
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
        <p class=""p"">{$"Producentgruppens produktion ({erzeugerLeistungInkW}) er ikke tilstrækkelig til at forsyne den største forbruger ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeSummeQAbgabeZuKlein");
    }
    /// <summary>
    /// Parameterless message saying flow temperatures within one hydraulic section must be
    /// identical. The HTML adds a hint to check the flow temperatures at mixers and generators.
    /// </summary>
    public static DitaText ErzeugergruppeVorlauftemperaturenUnterschiedlich()
    {
      return new DitaText($"Fremløbstemperaturerne i en hydraulisk sektion skal være identiske.",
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
        <p class=""p"">{$"Fremløbstemperaturerne i en hydraulisk sektion skal være identiske. Kontrollér fremløbstemperaturerne ved blandere og generatorer."}</p>
    </div>
  </body>
</html>", "ErzeugergruppeVorlauftemperaturenUnterschiedlich");
    }
    /// <summary>
    /// Parameterless message saying a hydraulic circuit can't be formed because the return does not
    /// start at a flow section of the same heating or cooling generator.
    /// </summary>
    public static DitaText EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst()
    {
      return new DitaText($"Der kan ikke dannes et hydraulisk kredsløb, da returflowet ikke starter ved en flowsektion i den samme varme- eller kølegenerator.",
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
        <p class=""p"">{$"Der kan ikke dannes et hydraulisk kredsløb, da returflowet ikke starter ved en flowsektion i den samme varme- eller kølegenerator."}</p>
    </div>
  </body>
</html>", "EsGibtKeinenHeizungsvorlaufDerMitDieserRuecklaufTeilstreckeVerbundenIst");
    }
    /// <summary>
    /// Parameterless message saying no chilled-water flow path from the same chiller is connected
    /// to this chilled-water circulation section. Both outputs share the sentence.
    /// </summary>
    public static DitaText EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
    {
      return new DitaText($"Der er ingen strømningsvej for kølevand fra den samme kølevandskøler, der er forbundet med denne cirkulationssektion for kølevand.",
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
        <p class=""p"">{$"Der er ingen strømningsvej for kølevand fra den samme kølevandskøler, der er forbundet med denne cirkulationssektion for kølevand."}</p>
    </div>
  </body>
</html>", "EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst");
    }
    /// <summary>
    /// The message states only that the circulation path must start at a storage connection. Both
    /// outputs share that one sentence.
    /// </summary>
    public static DitaText EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()
    {
      return new DitaText($"Cirkulationsvejen skal starte med en lagforbindelse.",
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
        <p class=""p"">{$"Cirkulationsvejen skal starte med en lagforbindelse."}</p>
    </div>
  </body>
</html>", "EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst");
    }
    /// <summary>
    /// Reports that for the component Bauteil with the connection Anschluss, no connection to
    /// RohrOderBauteilAnschlussName can be determined. All three values are used only in the short
    /// text, and the HTML paragraph is a fixed checklist.
    /// </summary>
    public static DitaText EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden(string Bauteil, string Anschluss, string RohrOderBauteilAnschlussName)
    {
      // As in the comfort-class message, the HTML list is built in a non-verbatim string whose
      // \r\n escapes become line breaks. It asks the user to check the pipe order and the
      // component's product order.
      return new DitaText($"For komponenten {Bauteil} med forbindelsen {Anschluss} kan der ikke bestemmes nogen forbindelse til {RohrOderBauteilAnschlussName} kan bestemmes.",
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
        <p class=""p"">{$"Kontroller venligst    <ul>\r\n  <li>rørets rækkefølge</li>\r\n  <li>komponentens produktrækkefølge</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>", "EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden");
    }
    /// <summary>
    /// Parameterless message saying no circulation circuit can form because circulation does not
    /// start at a cold-water section of the same chiller.
    /// </summary>
    public static DitaText EsKannKeinKaltwasserZirkulationsKreisGebildetWerden()
    {
      return new DitaText($"Der kan ikke dannes et cirkulationskredsløb, da cirkulationen ikke starter ved en koldtvandssektion i den samme køler.",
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
        <p class=""p"">{$"Der kan ikke dannes et cirkulationskredsløb, da cirkulationen ikke starter ved en koldtvandssektion i den samme køler."}</p>
    </div>
  </body>
</html>", "EsKannKeinKaltwasserZirkulationsKreisGebildetWerden");
    }
    /// <summary>
    /// Warm-water counterpart of the previous method: circulation must start at a hot-water section
    /// of the same hot-water tank. The final string is the key and matches the method name, as it
    /// does in each method shown.
    /// </summary>
    public static DitaText EsKannKeinWarmwasserZirkulationsKreisGebildetWerden()
    {
      return new DitaText($"Der kan ikke dannes et cirkulationskredsløb, da cirkulationen ikke starter ved en varmtvandssektion i den samme varmtvandsbeholder.",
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
        <p class=""p"">{$"Der kan ikke dannes et cirkulationskredsløb, da cirkulationen ikke starter ved en varmtvandssektion i den samme varmtvandsbeholder."}</p>
    </div>
  </body>
</html>", "EsKannKeinWarmwasserZirkulationsKreisGebildetWerden");
    }
  }
}
