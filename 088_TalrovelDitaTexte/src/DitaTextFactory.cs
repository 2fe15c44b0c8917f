/*
 * Builds English rule messages for drinking water, heating and drainage checks. Each message is
 * returned as a DitaText holding a short one-line message, a small HTML page and a key string.
 * Every method follows the same steps: it interpolates its string arguments into the short
 * message, then places either that message or a separate explanatory sentence into one fixed HTML
 * template. The template has a UTF-8 meta tag, a stylesheet link and inline font rules. The
 * methods share no state and can be called in any order, and each call builds new strings and a
 * new DitaText.
 */
namespace Talrovel.DitaTexte
{
  using System;
  using Talrovel.Messages.Contracts;

  /// <summary>
  /// Factory to create rule messages in English. 
  /// </summary>
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// Supply to diaphragm expansion tank contains a global shutoff component.
    /// </summary>
    /// <param name="bauteilName">Name of the shutoff.</param>
    public static DitaText AbsperrungVorMag(string bauteilName)
    {
      // The shutoff name is wrapped in single quotes. A null name interpolates as an empty string
      // and gives "type ''". Only this short message carries the name.
      string dokText = $"The supply line to a diaphragm expansion vessel must not contain any components of type '{bauteilName}'.";
      // The paragraph holds a fixed sentence instead of dokText, so the page explains where the
      // rule applies without naming the component. Because the string is both verbatim and
      // interpolated, doubled quotes emit one quote and doubled braces in the style rule emit
      // literal braces.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"This applies in particular to MAGs that are assigned to a thermal generator."}</p>
    </div>
  </body>
</html>";
      // The key is a literal copy of the method name rather than nameof, so renaming the method
      // leaves the key unchanged.
      return new DitaText(dokText, text, "AbsperrungVorMag");
    }

    /// <summary>
    /// Supply to safety valve contains a shutoff component.
    /// </summary>
    /// <param name="bauteilName">Name of the shutoff.</param> 
    public static DitaText AbsperrungVorSicherheitsVentil(string bauteilName)
    {
      // For bauteilName "Ball valve" this gives "The supply line to a safety valve must not
      // contain a component of type 'Ball valve'."
      string dokText = $"The supply line to a safety valve must not contain a component of type '{bauteilName}'.";
      // The paragraph repeats the short message as its own nested literal instead of inserting
      // dokText. A change to the wording must be made in both places, or the page and the short
      // message will read differently.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"The supply line to a safety valve must not contain a component of type '{bauteilName}'."}</p>
    </div>
  </body>
</html>";
      // The key matches the method name character for character, as it does in every factory
      // method here.
      return new DitaText(dokText, text, "AbsperrungVorSicherheitsVentil");
    }

    /// <summary>
    /// Generates the utilisation factorial is less than 100%.
    /// </summary>
    /// <param name="Faktor">Current Used factorial.</param>
    public static DitaText AbwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
    {
      // Faktor is placed before a literal percent sign, so the caller passes the bare number: "80"
      // gives "less than 100% (80%)". The method does not check the value; the text claims it is
      // below 100 whatever is passed.
      string dokText = $"The value with which the volume flows of the individual utilisation types are calculated is less than 100% ({Faktor}%).";
      // As in the safety valve message, the paragraph duplicates the short message word for word
      // as a separate literal rather than referring to dokText.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"The value with which the volume flows of the individual utilisation types are calculated is less than 100% ({Faktor}%)."}</p>
    </div>
  </body>
</html>";
      // Returns the short text, the HTML page and the key together. Nothing is cached, so each
      // call builds fresh strings.
      return new DitaText(dokText, text, "AbwasserFaktorGleichzeitigkeitKleiner100");
    }

    /// <summary>
    /// Message "All flow paths entering a pressure regulation unit must be supplied by the same starting component."
    /// </summary>
    /// <returns>Message DitaText</returns>
    public static DitaText AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden()
    {
      // With no parameters, the short message is a constant and is the same on every call.
      string dokText = "All flow paths entering a pressure regulation unit must be supplied by the same starting component.";
      // The paragraph inserts dokText directly, so the page and the short message cannot drift
      // apart. The $ prefix is needed both for that hole and so the doubled braces collapse;
      // without it the CSS would keep "{{".
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{dokText}</p>
    </div>
  </body>
</html>";

      // The key literal is as long as the method name and must match it exactly, including the
      // mixed-case German words.
      return new DitaText(dokText, text, "AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden");
    }

    /// <summary>
    /// Message alt heating surface symbol.
    /// </summary>
    /// <returns>Message DitaText</returns>
    public static DitaText AltesHeizflaechenSymbol()
    {
      // Fixed text that tells the user to delete the symbol and insert it again by hand; no symbol
      // identifier is passed in.
      string dokText = "Outdated heating surface symbol. Please delete symbol and re-insert manually.";
      // Same template as the other parameterless messages: the paragraph shows dokText unchanged.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{dokText}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AltesHeizflaechenSymbol");
    }

    /// <summary>
    /// Message "{connection 1} must not be connected to {connection 2}.".
    /// </summary>
    /// <returns>Message DitaText</returns>
    public static DitaText AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden(string Anschluss1, string Anschluss2)
    {
      // Both connection names are inserted unquoted in argument order: ("Supply", "Return") gives
      // "Supply must not be connected to Return." Swapping the arguments swaps the sentence. A
      // null argument leaves an empty gap at the start or before the period.
      string dokText = $"{Anschluss1} must not be connected to {Anschluss2}.";
      // The page shows exactly the short message, names included, inside the single paragraph.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{dokText}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden");
    }

    /// <summary>
    /// Takes no arguments. The length limit and the bracketed reference are fixed text, so the
    /// message does not depend on the actual pipe length or diameter.
    /// </summary>
    public static DitaText AnschlussleitungsLaengeHydrantS()
    {
      string dokText = "The individual supply line to the type S wall hydrant is longer than 10 x DN [DIN 1988-600 | Figure A.3]";
      // The nested regular string escapes its inner double quotes with backslashes, which is
      // allowed inside an interpolation hole of a verbatim string. Its leading and trailing spaces
      // collapse to nothing when the HTML is rendered.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"        To avoid stagnant water, this pipe must be shortened by modifying the design of the drinking water installation (\"looping in\" the riser/distribution pipe in accordance with DIN 1988-600, Fig. A.3)    "}</p>
    </div>
  </body>
</html>";

      // The key is again the method name as a literal string.
      return new DitaText(dokText, text, "AnschlussleitungsLaengeHydrantS");
    }

    /// <summary>
    /// Devices in the circulation section are not supported
    /// </summary>
    /// <returns>Message DitaText</returns>
    public static DitaText ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt(string apparat)
    {
      // The apparatus name appears only in the short message, in single quotes inside parentheses.
      // For "Pump" the text ends with "('Pump')."
      string dokText = $"Unauthorised apparatus in circulation pipe ('{apparat}').";
      // The paragraph gives the general reason for the rule, avoiding pressure losses, rather than
      // repeating the apparatus name.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Apparatus in the circulation pipe is not supported in order to avoid unnecessary pressure losses."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt");
    }

    /// <summary>
    /// The article number cannot be determined as the product is not specified precisely enough.
    /// </summary>
    /// <returns>Message DitaText</returns>
    public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst()
    {
      // A parameterless constant message. It is distinct from the following message, which names a
      // different cause for the same missing article number.
      string dokText = "The article number cannot be determined as the product is not specified precisely enough.";
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{dokText}</p>
    </div>
  </body>
</html>";

      // The key distinguishes this cause from the other three article-number messages, which share
      // the same opening words.
      return new DitaText(dokText, text, "ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst");
    }

    /// <summary>
    /// The article number cannot be determined as no product with the TGA number exists.
    /// </summary>
    /// <returns>Message DitaText</returns>
    public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert()
    {
      // A constant text; the TGA number that was looked up is not included.
      string dokText = "The article number cannot be determined as no product with the TGA number exists.";
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{dokText}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert");
    }

    /// <summary>
    /// Message "Article number could not be determined as ...".
    /// </summary>
    /// <returns>Message DitaText</returns>
    public static DitaText ArtikelnummerKonnteNichtAusVdiBestimmtWerden(string ProduktLink)
    {
      // ProduktLink is inserted unquoted just before the final period: "Pipe X" gives "...stored
      // in the VDI data record for Pipe X."
      string dokText = $"Article number could not be determined. No article number is stored in the VDI data record for {ProduktLink}.";
      // The paragraph shows dokText, so the product reference appears in the page as well.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{dokText}</p>
    </div>
  </body>
</html>";
      return new DitaText(dokText, text, "ArtikelnummerKonnteNichtAusVdiBestimmtWerden");
    }

    /// <summary>
    /// Article number could not be determined as no unique TGA data record was found.
    /// </summary>
    /// <returns>Message DitaText</returns>
    public static DitaText ArtikelnummerKonnteNichtEindeutigBestimmtWerden(string ProduktLink)
    {
      // Same shape as the VDI variant: the product reference goes at the end, before the period,
      // with no quotes added.
      string dokText = $"Article number could not be determined. No unique TGA data record found for {ProduktLink}.";
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{dokText}</p>
    </div>
  </body>
</html>";
      // Four article-number messages exist with different keys. Callers pick a key by cause, not
      // by wording.
      return new DitaText(dokText, text, "ArtikelnummerKonnteNichtEindeutigBestimmtWerden");
    }

    /// <summary>
    /// Takes no arguments and returns fixed wording. Nothing in the text identifies which flow path
    /// or section is affected.
    /// </summary>
    public static DitaText AutoTeilstreckeAlsLetzteFliesswegTeilstrecke()
    {
      // The message names the consequence, that the medium of the last section cannot be
      // determined, rather than the section type.
      string dokText = "Invalid flow path. In particular, the medium of the last section of the flow path cannot be determined.";
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{dokText}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AutoTeilstreckeAlsLetzteFliesswegTeilstrecke");
    }

    /// <summary>
    /// All drains of the drainage area '{0}' must be drained into a common channel.
    /// </summary>
    /// <returns>Message DitaText</returns>
    public static DitaText AW_AblaufeFlaecheAnEinKanal(string entwässerungsflächenName)
    {
      // The area name appears only in the short message, in single quotes. The paragraph states
      // the general rule and suggests splitting the area when one channel is not possible.
      string dokText = $"All drains of the drainage area '{entwässerungsflächenName}' must be drained into a common channel.";
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"All drains of an area must be drained into a common channel. If this is not possible, divide the area into several areas."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_AblaufeFlaecheAnEinKanal");
    }

    /// <summary>
    /// All drains of the drainage area '{0}' must flow into the same rainwater retention area.
    /// </summary>
    /// <returns>Message DitaText</returns>
    public static DitaText AW_AlleAblaeufeInDenselbenRueckhalteraum(string entwässerungsflächenName)
    {
      // For "Roof North" this gives "All drains of the drainage area 'Roof North' must flow into
      // the same rainwater retention area."
      string dokText = $"All drains of the drainage area '{entwässerungsflächenName}' must flow into the same rainwater retention area.";
      // The paragraph restates the rule as a condition: once one drain of an area discharges into
      // a retention area, every other drain of that area must use the same one.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"If a drain of a drainage area discharges into a rainwater retention area, then all other drains of the drainage area must also discharge into the same rainwater retention area."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_AlleAblaeufeInDenselbenRueckhalteraum");
    }

    /// <summary>
    /// The selected pipe in DN {0} does not fulfil the start-up condition: available start-up volume flow {1} must be greater than QAₘᵢₙ = {2}.
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_AnlaufBedingungMitSimulationNichtErfuellt(string rohrNennweite, string verfügbarerAnlaufVolumenstrom, string qaMin)
    {
      // Two interpolated literals are joined with +. The first ends with a space so the sentences
      // stay apart. With ("100", "1.5 l/s", "1.2 l/s") it reads "The selected pipe in DN 100 does
      // not fulfil the start-up condition. The available start-up volume flow 1.5 l/s must be
      // greater than QAₘᵢₙ = 1.2 l/s." followed by the bracketed reference. No units are added, so
      // they must be part of the arguments.
      string dokText = $"The selected pipe in DN {rohrNennweite} does not fulfil the start-up condition. " +
                       $"The available start-up volume flow {verfügbarerAnlaufVolumenstrom} must be greater than QAₘᵢₙ = {qaMin}. [DIN 1986-100 | Para. 14.3.5]";
      // The paragraph repeats both sentences with the same three values but leaves out the
      // bracketed reference.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"The selected pipe in DN {rohrNennweite} does not fulfil the start-up condition. The available start-up volume flow {verfügbarerAnlaufVolumenstrom} must be greater than QAₘᵢₙ = {qaMin}."}</p>
    </div>
  </body>
</html>";

      // The key separates this simulation-based start-up message from the plain start-up message
      // below.
      return new DitaText(dokText, text, "AW_AnlaufBedingungMitSimulationNichtErfuellt");
    }

    /// <summary>
    /// The selected pipe in DN{0} does not fulfil the start-up condition: QAᵥₒᵣₕ = {1} must be greater than 1.2*QAₘᵢₙ = {2}.
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_AnlaufBedingungNichtErfuellt(string rohrNennweite, string qaVorh, string qaMinPlus20Percent)
    {
      // No space follows DN here, unlike the simulation variant, so "100" gives "DN100". The
      // method multiplies nothing. qaMinPlus20Percent is shown as the result of 1.2 * QAₘᵢₙ, so
      // for a QAₘᵢₙ of 2.0 the caller passes "2.4".
      string dokText = $"The selected pipe in DN{rohrNennweite} does not fulfil the start-up condition for pressure drainage: QAᵥₒᵣₕ = {qaVorh} must be greater than 1.2 * QAₘᵢₙ = {qaMinPlus20Percent}. [DIN 1986-100 | Para. 14.3.5]";

      // The paragraph states the condition without any of the three values. The spaces around the
      // literal collapse when rendered.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"       The start-up condition QAᵥₒᵣₕ greater than 1.2 * QAₘᵢₙ is not fulfilled for the selected pipe.     "}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_AnlaufBedingungNichtErfuellt");
    }

    /// <summary>
    /// Rohrabflussleistung muss nach einem BackFlip eine Mindestlänge für AnschlussFrei aufweisen!
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_AnschlussfreieZoneNachBackFlip(string mindestLaengeAnschlussFrei, string anschlussFreiAktuell)
    {
      // Both lengths get a literal "m" appended, so the caller passes bare numbers: ("0.5", "0.3")
      // gives "at least 0.5m is required (currently: 0.3m)". The bracketed tag at the end is part
      // of the fixed text.
      string dokText = $"After a BackFlip, a 'connection-free zone' of at least {mindestLaengeAnschlussFrei}m is required (currently: {anschlussFreiAktuell}m). [Geberit]";

      // Only the minimum length reaches the paragraph; the current length appears in the short
      // message alone.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"There must be no discharge for at least {mindestLaengeAnschlussFrei}m."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_AnschlussfreieZoneNachBackFlip");
    }

    /// <summary>
    /// Sections have been converted from SW to LT.
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_AnzahlKonvertiertVonSwNachLT()
    {
      // No count is passed in, so the text is constant and does not say how many sections were
      // converted.
      string dokText = "Sections have been converted from SW to LT.";

      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{dokText}</p>
    </div>
  </body>
</html>";

      // Returned with the short message as its own page text.
      return new DitaText(dokText, text, "AW_AnzahlKonvertiertVonSwNachLT");
    }

    /// <summary>
    /// Cannot determine component's open area.
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_BauteilOhneFreiflaeche(string displayName)
    {
      // displayName is wrapped in single quotes, so "WC 1" gives "Component 'WC 1' is not assigned
      // to an open area."
      string dokText = $"Component '{displayName}' is not assigned to an open area.";
      // The paragraph states the effect: components without an assigned open area are left out of
      // backflow validation.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Components without an assigned open area are ignored during backflow validation."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_BauteilOhneFreiflaeche");
    }

    /// <summary>
    /// The nominal section width is larger than the available ventilation valves.
    /// </summary>
    public static DitaText AW_BelueftungsventilZuKlein()
    {
      // The string has the $ prefix but no holes, so it is identical to the plain literal.
      string dokText = $"The nominal section width must not be larger than the available ventilation valves.";
      // The paragraph offers two remedies: check the nominal width, or replace the valve with a
      // ventilation end point above the roof.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check the nominal section width or replace the ventilation valve with a ventilation end point above the roof."}</p>
    </div>
  </body>
</html>";
      return new DitaText(dokText, text, "AW_BelueftungsventilZuKlein");
    }

    /// <summary>
    /// The ventilation valve must not be used for ventilation of the tank (e.g. pumping station).
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_BelüftungsVentilAnHebeanlage()
    {
      // A fixed text with a bracketed reference; no tank or valve name is passed.
      string dokText = "Ventilation valves must not be used for the ventilation of tanks, e.g. lifting stations. [DIN 1986-100 | Para. 6.5.5]";
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please replace the ventilation valve with a ventilation end point."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_BelüftungsVentilAnHebeanlage");
    }

    /// <summary>
    /// BottomTurn must the last component in drop line.
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_BottomTurnNichtLetztesBauteil()
    {
      // The short message states the placement rule; the paragraph explains what must follow the
      // component.
      string dokText = "The BottomTurn must be the last component in the downpipe. [Geberit]";
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"The BottomTurn must be followed by a horizontal section before it can be discharged into a collector pipe."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_BottomTurnNichtLetztesBauteil");
    }

    /// <summary>
    /// Roof outlet 'not assigned to an area and and has no defined target drain'.
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_DachablaufOhneDachflaeche()
    {
      // A fixed text with no parameters, so the message does not identify which drain lacks an
      // area or a target.
      string dokText = "The process is not assigned to an area and does not have a defined target process.";
      // The literal contains a run of spaces between its two sentences, which renders as a single
      // space in HTML.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please ensure that a valid roof or open area is specified for the drain.      Alternatively, the target drainage of the drain can be defined."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_DachablaufOhneDachflaeche");
    }

    /// <summary>
    /// Roof outlet without area specification.
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_DachablaufOhneFlaeche()
    {
      // Covers a missing area specification. The paragraph lists three places where the missing
      // information can be supplied.
      string dokText = "Drainage without area specification or defined target drainage.";
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please ensure that an area is specified either in the drain or in the assigned roof or open area. Alternatively, the target drain of the drain can be specified."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_DachablaufOhneFlaeche");
    }

    /// <summary>
    /// Roof outlet without target drain.
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_DachablaufOhneSollAbfluss()
    {
      // The short message reports the result; the paragraph points to the runoff coefficient of
      // the assigned area as the value to check.
      string dokText = "Rainwater target drainage cannot be determined.";
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check whether the area assigned to the drain has a valid runoff coefficient."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_DachablaufOhneSollAbfluss");
    }

    /// <summary>
    /// Roof outlet section length too short.
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_DachablaufTsLaengeUnterschritten(string CurTsLänge, string MinTsLänge)
    {
      // Both lengths are inserted as given, current length first, with no unit added: ("0.2 m",
      // "0.5 m") gives "The section length of 0.2 m is less than the required minimum section
      // length of 0.5 m."
      string dokText = $"The section length of {CurTsLänge} is less than the required minimum section length of {MinTsLänge}.";
      // The paragraph gives the two remedies, changing the section length or the outlet height,
      // and shows neither value.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Adjust the section length or the height of the roof outlet."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_DachablaufTsLaengeUnterschritten");
    }

    /// <summary>
    /// Cover height greater than sewer invert height + frost-free height.
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe(string anzahlBauteile)
    {
      // anzahlBauteile is a preformatted count placed before "component(s)", so "3" gives "for 3
      // component(s)". The wording does not change with the number.
      string dokText = $"The pipe invert is not in the frost-free area for {anzahlBauteile} component(s).";
      // The paragraph names the two inputs to check, cover height and frost-free depth, without
      // listing the affected components.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check the values for the cover height and frost-free depth."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe");
    }

    /// <summary>
    /// Backwater level is greater than cover height.
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_DeckelKleinerRse(string bauteil, string freiflächenId)
    {
      // Both the component and the area identifier are wrapped in single quotes. The identifier is
      // shown exactly as passed.
      string dokText = $"The component '{bauteil}' was planned in the non-floodable area '{freiflächenId}' and is located below the backflow level.";
      // The long literal has several spaces between its sentences; they render as one. It offers
      // three ways to resolve the conflict.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please move the component to an area that can be flooded without damage or adjust the property of the area.   Alternatively, you could also plan a backwater valve or a sewage lifting unit in the flow path."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_DeckelKleinerRse");
    }

    /// <summary>
    /// Non of the available pipes is large enough.
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_DimensionierungKeinRohrGrossGenug(string rohrNennweite, string abflussQtot, string rohrAbflussQmax)
    {
      // Three values in this order: largest nominal width, total discharge, maximum pipe
      // discharge. With ("150", "12 l/s", "10 l/s") it reads "The largest available pipe in DN 150
      // is not large enough to cope with the discharge of 12 l/s. A maximum of 10 l/s is possible
      // with this pipe and the set gradient."
      string dokText = $"The largest available pipe in DN {rohrNennweite} is not large enough to cope with the discharge of {abflussQtot}. A maximum of {rohrAbflussQmax} is possible with this pipe and the set gradient.";
      // The paragraph names two likely causes, the pipe sequence of the section and fixed nominal
      // diameters, and repeats none of the values.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check whether the pipe sequence of the section contains sufficiently large pipes. The problem can also be caused by fixed nominal diameters."}</p>
    </div>
  </body>
</html>";

      return new DitaText(dokText, text, "AW_DimensionierungKeinRohrGrossGenug");
    }

    /// <summary>
    /// Direct ventilation must have either 0 or 1 section as main ventilation and 0 or 1 section as downpipe
    /// </summary>
    /// <returns>Message DitaText.</returns>
    public static DitaText AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken()
    {
      // A fixed text; neither the number of sections found nor the sections themselves are
      // included.
      string dokText = $"Only exactly 1 main ventilation or exactly 1 downpipe may be used.";
      // The paragraph only asks for a check of the sections concerned, because the message carries
      // no section identifiers.
      string text = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Please check the sections concerned."}</p>
    </div>
  </body>
</html>";

      // The key matches the method name, including the underscore prefix shared by these drainage
      // messages.
      return new DitaText(dokText, text, "AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken");
    }
  }
}
