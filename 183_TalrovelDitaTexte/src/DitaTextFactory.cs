/*
 * Builds the Dutch user messages for pipe, drinking-water and drainage design checks as DitaText
 * objects, with one static method per message. The class has no fields or shared state, so the
 * methods can be called in any order. Each method passes three values to the DitaText constructor:
 * a one-line message with the caller's strings inserted, a complete HTML page whose paragraph
 * holds the explanation or remedy, and the method's own name taken by nameof. Every HTML page uses
 * the same head block (UTF-8 charset, commonltr.css and an inline body font). A change to that
 * boilerplate therefore has to be repeated in every method.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  /// <summary>
  /// Diese Fabrik enthält alle <see cref="DitaText"/> Objekte
  /// </summary>
  public static class DitaTextFactory
  {
    /// <summary>
    /// Absperrung vor MAG
    /// </summary>
    public static DitaText AbsperrungVorMag(string bauteilName)
    {
      // The HTML argument is a verbatim interpolated string. Its CSS braces must stay doubled as
      // {{ }}, because a single brace would start an interpolation hole and break compilation. Its
      // attribute quotes must stay doubled as "", because a single quote would end the string.
      // Only the short text contains bauteilName; the nested $"..." in the paragraph has no holes
      // and is fixed text. For example, bauteilName "X" gives "...van het type 'X'.", and a null
      // name shows as empty quotes.
      return new DitaText($"De aanvoerleiding naar een membraanexpansievat mag geen componenten bevatten van het type '{bauteilName}'.",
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
        <p class=""p"">{$"Dit geldt in het bijzonder voor MAG's die zijn toegewezen aan een thermische generator."}</p>
    </div>
  </body>
</html>",
      nameof(AbsperrungVorMag));
    }

    /// <summary>
    /// Absperrung vor SicherheitsVentil
    /// </summary>
    public static DitaText AbsperrungVorSicherheitsVentil(string bauteilName)
    {
      // Unlike the membrane expansion vessel message above, the paragraph repeats the short
      // sentence with the same hole, so the component type name appears both in the one-line text
      // and in the HTML page. nameof supplies "AbsperrungVorSicherheitsVentil" as the third
      // argument, so the key stays correct if the method is renamed.
      return new DitaText($"De aanvoerleiding naar een veiligheidsventiel mag geen component van het type '{bauteilName}' bevatten.",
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
        <p class=""p"">{$"De aanvoerleiding naar een veiligheidsventiel mag geen component van het type '{bauteilName}' bevatten."}</p>
    </div>
  </body>
</html>",
      nameof(AbsperrungVorSicherheitsVentil));
    }

    /// <summary>
    /// Abwasser-Faktor der Gleichzeitigkeit kleiner 100%
    /// </summary>
    public static DitaText AbwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
    {
      // Faktor is a string that is inserted unchanged, and a literal percent sign follows it. The
      // caller must therefore pass only the number: "80" renders as "(80%)", while "80%" would
      // render as "(80%%)". The value is neither checked nor compared with 100 here. Both the
      // short text and the paragraph show the same sentence with the same value.
      return new DitaText($"De waarde waarmee de flows van de individuele gebruikstypen worden berekend, is minder dan 100% ({Faktor}%).",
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
        <p class=""p"">{$"De waarde waarmee de flows van de individuele gebruikstypen worden berekend, is minder dan 100% ({Faktor}%)."}</p>
    </div>
  </body>
</html>",
      nameof(AbwasserFaktorGleichzeitigkeitKleiner100));
    }
    
    /// <summary>
    /// Alle in eine Druckregulierungseinheit eingehenden Fließwege müssen vom dem selben Startbauteil versorgt werden
    /// </summary>
    public static DitaText AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden()
    {
      // There are no parameters, so both interpolated strings have no holes and the method always
      // returns the same texts. Only the doubled CSS braces in the HTML argument still depend on
      // the $ prefix.
      return new DitaText($"Alle stromingstrajecten die een drukregeleenheid binnengaan, moeten door hetzelfde startcomponent worden gevoed.",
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
        <p class=""p"">{$"Alle stromingstrajecten die een drukregeleenheid binnengaan, moeten door hetzelfde startcomponent worden gevoed."}</p>
    </div>
  </body>
</html>",
      nameof(AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden));
    }

    /// <summary>
    /// Altes Fläche-Symbol gefunden
    /// </summary>
    public static DitaText AltesHeizflaechenSymbol()
    {
      // This is a parameterless message whose short text and paragraph are identical. It names no
      // particular symbol, so the caller has to attach any location information outside this
      // object.
      return new DitaText($"Verouderd symbool voor verwarmingsoppervlak. Verwijder het symbool en plaats het handmatig opnieuw.",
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
        <p class=""p"">{$"Verouderd symbool voor verwarmingsoppervlak. Verwijder het symbool en plaats het handmatig opnieuw."}</p>
    </div>
  </body>
</html>",
      nameof(AltesHeizflaechenSymbol));
    }

    /// <summary>
    /// Anschluss darf nicht an anderen Anschluss angeschlossen werden.
    /// </summary>
    public static DitaText AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden(string Anschluss1, string Anschluss2)
    {
      // The two connection names are inserted in argument order, and nothing else tells the reader
      // which is which. For example, ("A", "B") yields "A mag niet worden verbonden met B.", and
      // swapping the arguments reverses the sentence. The same text appears in the short message
      // and in the HTML paragraph.
      return new DitaText($"{Anschluss1} mag niet worden verbonden met {Anschluss2}.",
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
        <p class=""p"">{$"{Anschluss1} mag niet worden verbonden met {Anschluss2}."}</p>
    </div>
  </body>
</html>",
      nameof(AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden));
    }

    /// <summary>
    /// AnschlussleitungsLaengeHydrantS
    /// </summary>
    public static DitaText AnschlussleitungsLaengeHydrantS()
    {
      // The paragraph uses a nested $@ verbatim string, so ""inlussen"" renders with literal
      // double quotes around the word. The leading and trailing spaces become part of the
      // paragraph text, which HTML rendering collapses. The short text carries the bracketed
      // standard reference and the 10 x DN limit. The paragraph instead gives the remedy and takes
      // no parameters.
      return new DitaText($"De afzonderlijke toevoerleiding naar de brandkraan type S is langer dan 10 x DN [DIN 1988-600 | Figuur A.3]",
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
        <p class=""p"">{$@"        Om stilstaand water te voorkomen, moet deze leiding worden ingekort door het ontwerp van de drinkwaterinstallatie te wijzigen (""inlussen"" van de stijg-/verdeelleiding volgens DIN 1988-600, afb. A.3).    "}</p>
    </div>
  </body>
</html>",
      nameof(AnschlussleitungsLaengeHydrantS));
    }
    
    /// <summary>
    /// ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt
    /// </summary>
    public static DitaText ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt(string apparat)
    {
      // The apparatus name appears only in the short text, inside quotes and parentheses. The HTML
      // paragraph gives the general reason (avoiding pressure losses) and is the same whatever the
      // caller passes.
      return new DitaText($"Niet-toegestane apparatuur in circulatieleiding ('{apparat}').",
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
        <p class=""p"">{$"Apparatuur in de circulatieleiding wordt niet ondersteund om onnodige drukverliezen te voorkomen."}</p>
    </div>
  </body>
</html>",
      nameof(ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt));
    }

    /// <summary>
    /// Artikelnummer kann nicht bestimmt werden, weil das Produkt nicht genau genug spezifiziert ist
    /// </summary>
    public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst()
    {
      // This is a parameterless message with identical short and HTML text. It is a separate
      // method from the TGA-number case below, so the two causes of a missing article number get
      // different nameof keys.
      return new DitaText($"Het artikelnummer kan niet worden bepaald omdat het product niet nauwkeurig genoeg is gespecificeerd.",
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
        <p class=""p"">{$"Het artikelnummer kan niet worden bepaald omdat het product niet nauwkeurig genoeg is gespecificeerd."}</p>
    </div>
  </body>
</html>",
      nameof(ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst));
    }

    /// <summary>
    /// Artikelnummer konnte nicht bestimmt werden, da kein Produkt mit der TGA Nummer existiert
    /// </summary>
    public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert()
    {
      // This has the same structure as the previous method, but a different sentence and key. It
      // covers the case where no product matches the TGA number, while the previous method covers
      // an underspecified product.
      return new DitaText($"Het artikelnummer kan niet worden bepaald omdat er geen product met het TGA-nummer bestaat.",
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
        <p class=""p"">{$"Het artikelnummer kan niet worden bepaald omdat er geen product met het TGA-nummer bestaat."}</p>
    </div>
  </body>
</html>",
      nameof(ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert));
    }

    /// <summary>
    /// Artikelnummer konnte nicht bestimmt werden
    /// </summary>
    public static DitaText ArtikelnummerKonnteNichtAusVdiBestimmtWerden(string ProduktLink)
    {
      // ProduktLink is placed at the end of the sentence in both the short text and the paragraph,
      // so a caller-supplied product reference appears in both forms. The value is inserted as
      // given, with no formatting or check.
      return new DitaText($"Artikelnummer kon niet worden bepaald. Er is geen artikelnummer opgeslagen in de VDI-datarecord voor {ProduktLink}.",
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
        <p class=""p"">{$"Artikelnummer kon niet worden bepaald. Er is geen artikelnummer opgeslagen in de VDI-datarecord voor {ProduktLink}."}</p>
    </div>
  </body>
</html>",
      nameof(ArtikelnummerKonnteNichtAusVdiBestimmtWerden));
    }

    /// <summary>
    /// Artikelnummer konnte nicht bestimmt werden
    /// </summary>
    public static DitaText ArtikelnummerKonnteNichtEindeutigBestimmtWerden(string ProduktLink)
    {
      // This mirrors the VDI method above with the same ProduktLink placement. The difference is
      // the wording: here no unique TGA data record was found. Each case has its own nameof key.
      return new DitaText($"Artikelnummer kon niet worden bepaald. Geen uniek TGA gegevensrecord gevonden voor {ProduktLink}.",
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
        <p class=""p"">{$"Artikelnummer kon niet worden bepaald. Geen uniek TGA gegevensrecord gevonden voor {ProduktLink}."}</p>
    </div>
  </body>
</html>",
      nameof(ArtikelnummerKonnteNichtEindeutigBestimmtWerden));
    }

    /// <summary>
    /// AutoTeilstreckeAlsLetzteFliesswegTeilstrecke
    /// </summary>
    public static DitaText AutoTeilstreckeAlsLetzteFliesswegTeilstrecke()
    {
      // This is a parameterless message with identical short and HTML text. It states that the
      // medium of the last section of a flow path cannot be determined.
      return new DitaText($"Ongeldig stromingstraject. Met name het medium van de laatste sectie van het stromingstraject kan niet worden bepaald.",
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
        <p class=""p"">{$"Ongeldig stromingstraject. Met name het medium van de laatste sectie van het stromingstraject kan niet worden bepaald."}</p>
    </div>
  </body>
</html>",
      nameof(AutoTeilstreckeAlsLetzteFliesswegTeilstrecke));
    }

    #region AW_

    /// <summary>
    /// AW_AblaufeFlaecheAnEinKanal
    /// </summary>
    public static DitaText AW_AblaufeFlaecheAnEinKanal(string entwässerungsflächenName)
    {
      // The short text uses $@ (verbatim interpolated) although it contains no backslashes, quotes
      // or line breaks, so it produces the same result as a plain $ string. The area name appears
      // only in the short text. The paragraph gives the general rule and the remedy of splitting
      // the area.
      return new DitaText($@"Alle afvoeren van het afwateringsgebied '{entwässerungsflächenName}' moeten worden afgevoerd naar een gemeenschappelijk kanaal.",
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
        <p class=""p"">{$"Alle afvoeren van een gebied moeten worden afgevoerd naar een gemeenschappelijke goot. Als dit niet mogelijk is, verdeel het gebied dan in meerdere gebieden."}</p>
    </div>
  </body>
</html>",
      nameof(AW_AblaufeFlaecheAnEinKanal));
    }

    /// <summary>
    /// AW_AlleAblaeufeInDenselbenRueckhalteraum
    /// </summary>
    public static DitaText AW_AlleAblaeufeInDenselbenRueckhalteraum(string entwässerungsflächenName)
    {
      // The drainage area name appears only in the short text. The paragraph states the general
      // rule: once one drain of an area reaches a retention space, all of that area's drains must
      // reach the same one.
      return new DitaText($"Alle afvoeren van het afwateringsgebied '{entwässerungsflächenName}' moeten in hetzelfde regenwaterretentiegebied uitkomen.",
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
        <p class=""p"">{$"Als een afvoer van een afwateringsgebied uitmondt in een regenwaterretentiegebied, dan moeten alle andere afvoeren van het afwateringsgebied ook uitmonden in hetzelfde regenwaterretentiegebied."}</p>
    </div>
  </body>
</html>",
      nameof(AW_AlleAblaeufeInDenselbenRueckhalteraum));
    }

    /// <summary>
    /// AW_AnlaufBedingungMitSimulationNichtErfuellt
    /// </summary>
    public static DitaText AW_AnlaufBedingungMitSimulationNichtErfuellt(string rohrNennweite, string verfügbarerAnlaufVolumenstrom, string qaMin)
    {
      // The three values are inserted exactly as the caller formats them. Any unit or decimal
      // format must already be part of the strings, and nothing here compares the available flow
      // with QAmin. The short text writes "DN " with a space before the nominal size and appends
      // the standard reference. The paragraph repeats the same sentence without the reference.
      return new DitaText($"De geselecteerde leiding in DN {rohrNennweite} voldoet niet aan de opstartvoorwaarde. De beschikbare opstartvolumestroom {verfügbarerAnlaufVolumenstrom} moet groter zijn dan QAₘᵢₙ = {qaMin}. [DIN 1986-100 | Paragraaf. 14.3.5]",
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
        <p class=""p"">{$"De geselecteerde leiding in DN {rohrNennweite} voldoet niet aan de opstartvoorwaarde. De beschikbare opstartvolumestroom {verfügbarerAnlaufVolumenstrom} moet groter zijn dan QAₘᵢₙ = {qaMin}."}</p>
    </div>
  </body>
</html>",
      nameof(AW_AnlaufBedingungMitSimulationNichtErfuellt));
    }

    /// <summary>
    /// AW_AnlaufBedingungNichtErfuellt
    /// </summary>
    public static DitaText AW_AnlaufBedingungNichtErfuellt(string rohrNennweite, string qaVorh, string qaMinPlus20Percent)
    {
      // qaMinPlus20Percent must already hold 1.2 times QAmin, because the text only prints it. For
      // example, a QAmin of 2,0 would be passed as "2,4" to read "1,2 * QAₘᵢₙ = 2,4". Here "DN" is
      // followed directly by the nominal size with no space. The paragraph is a fixed $@ string
      // whose surrounding spaces collapse when rendered.
      return new DitaText($"De geselecteerde leiding in DN{rohrNennweite} voldoet niet aan de opstartvoorwaarde voor drukafvoer: QAᵥₒᵣₕ = {qaVorh} moet groter zijn dan 1,2 * QAₘᵢₙ = {qaMinPlus20Percent}. [DIN 1986-100 | Paragraaf. 14.3.5]",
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
        <p class=""p"">{$@"       De opstartvoorwaarde QAᵥₒᵣₕ groter dan 1,2 * QAₘᵢₙ is niet vervuld voor de geselecteerde pijp.     "}</p>
    </div>
  </body>
</html>",
      nameof(AW_AnlaufBedingungNichtErfuellt));
    }

    /// <summary>
    /// AW_AnschlussfreieZoneNachBackFlip
    /// </summary>
    public static DitaText AW_AnschlussfreieZoneNachBackFlip(string mindestLaengeAnschlussFrei, string anschlussFreiAktuell)
    {
      // A literal "m" follows both values, so the caller passes bare numbers in metres. For
      // example, ("1,0", "0,6") reads "minstens 1,0m ... (momenteel: 0,6m)". The HTML paragraph
      // uses only the minimum length and leaves out the current value.
      return new DitaText($"Na een BackFlip is een 'aansluitingsvrije zone' van minstens {mindestLaengeAnschlussFrei}m vereist (momenteel: {anschlussFreiAktuell}m). [Geberit]",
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
        <p class=""p"">{$"Er mag minstens {mindestLaengeAnschlussFrei}m geen ontlading zijn."}</p>
    </div>
  </body>
</html>",
      nameof(AW_AnschlussfreieZoneNachBackFlip));
    }

    /// <summary>
    /// AW_AnzahlKonvertiertVonSwNachLT
    /// </summary>
    public static DitaText AW_AnzahlKonvertiertVonSwNachLT(string count)
    {
      // The count is inserted in the middle of the sentence, after "werden", in both the short
      // text and the paragraph. The text is the same for a count of one or many.
      return new DitaText($"Doorsneden werden {count} geconverteerd van SW naar LT.",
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
        <p class=""p"">{$"Doorsneden werden {count} geconverteerd van SW naar LT."}</p>
    </div>
  </body>
</html>",
      nameof(AW_AnzahlKonvertiertVonSwNachLT));
    }

    /// <summary>
    /// AW_BauteilOhneFreiflaeche
    /// </summary>
    public static DitaText AW_BauteilOhneFreiflaeche(string displayName)
    {
      // The component's display name appears only in the short text. The paragraph explains that
      // components without an assigned open area are ignored during the backflow check, and it is
      // the same for every component.
      return new DitaText($"Component '{displayName}' is niet toegewezen aan een open ruimte.",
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
        <p class=""p"">{$"Componenten zonder toegewezen open gebied worden genegeerd tijdens de terugstroomvalidatie."}</p>
    </div>
  </body>
</html>",
      nameof(AW_BauteilOhneFreiflaeche));
    }

    /// <summary>
    /// AW_BelueftungsventilZuKlein
    /// </summary>
    public static DitaText AW_BelueftungsventilZuKlein()
    {
      // This is a parameterless message: the short text states the size rule, and the paragraph
      // gives the two remedies.
      return new DitaText($"De nominale sectiebreedte mag niet groter zijn dan de beschikbare ventilatiekleppen.",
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
        <p class=""p"">{$"Controleer de nominale sectiebreedte of vervang het ventilatieventiel door een ventilatie-eindpunt boven het dak."}</p>
    </div>
  </body>
</html>",
      nameof(AW_BelueftungsventilZuKlein));
    }

    /// <summary>
    /// AW_BelüftungsVentilAnHebeanlage
    /// </summary>
    public static DitaText AW_BelüftungsVentilAnHebeanlage()
    {
      // The method name contains the letter ü, which C# allows in identifiers. nameof passes
      // "AW_BelüftungsVentilAnHebeanlage" with the umlaut as the key, unlike the ASCII spelling
      // "Belueftungsventil" in the method above. Anything that looks the message up by this key
      // must use the same spelling.
      return new DitaText($"Ventilatieventielen mogen niet worden gebruikt voor de ontluchting van tanks, bijv. hefstations. [DIN 1986-100 | Paragraaf 6.5.5]",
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
        <p class=""p"">{$"Vervang het ventilatieventiel door een ventilatie-eindpunt."}</p>
    </div>
  </body>
</html>",
      nameof(AW_BelüftungsVentilAnHebeanlage));
    }

    /// <summary>
    /// AW_BottomTurnNichtLetztesBauteil
    /// </summary>
    public static DitaText AW_BottomTurnNichtLetztesBauteil()
    {
      // This is a parameterless message: the short text states the rule, and the paragraph says
      // what must follow the component before it reaches a collecting pipe.
      return new DitaText($"De BottomTurn moet de laatste component in de standleiding zijn. [Geberit]",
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
        <p class=""p"">{$"De BottomTurn moet worden gevolgd door een horizontaal deel voordat deze kan worden afgevoerd naar een verzamelleiding."}</p>
    </div>
  </body>
</html>",
      nameof(AW_BottomTurnNichtLetztesBauteil));
    }

    /// <summary>
    /// AW_DachablaufOhneDachflaeche
    /// </summary>
    public static DitaText AW_DachablaufOhneDachflaeche()
    {
      // The paragraph string contains a run of spaces between its two sentences, which an HTML
      // renderer collapses into one space. The short text and the paragraph have different
      // wording, and neither takes parameters.
      return new DitaText($"Het proces is niet toegewezen aan een gebied en heeft geen gedefinieerd doelproces.",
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
        <p class=""p"">{$"Zorg ervoor dat een geldig dak of open gebied is opgegeven voor de afvoer.      Als alternatief kan de doelafvoer van de afvoer worden gedefinieerd."}</p>
    </div>
  </body>
</html>",
      nameof(AW_DachablaufOhneDachflaeche));
    }

    /// <summary>
    /// AW_DachablaufOhneFlaeche
    /// </summary>
    public static DitaText AW_DachablaufOhneFlaeche()
    {
      // This is a parameterless message. It differs from the previous one in describing a missing
      // surface specification rather than a missing area assignment, and each case has its own
      // nameof key.
      return new DitaText($"Drainage zonder oppervlaktespecificatie of gedefinieerde doelafvoer.",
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
        <p class=""p"">{$"Zorg ervoor dat er een oppervlakte is gespecificeerd in de afvoer of in het toegewezen dak of open gebied. Als alternatief kan de doelafvoer van de afvoer worden gespecificeerd."}</p>
    </div>
  </body>
</html>",
      nameof(AW_DachablaufOhneFlaeche));
    }

    /// <summary>
    /// AW_DachablaufOhneSollAbfluss
    /// </summary>
    public static DitaText AW_DachablaufOhneSollAbfluss()
    {
      // The short text states only that the rainwater discharge cannot be determined. The
      // paragraph points to the drainage coefficient of the assigned area. Neither takes
      // parameters.
      return new DitaText($"Hemelwaterafvoer kan niet worden bepaald.",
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
        <p class=""p"">{$"Controleer of het gebied dat aan de afvoer is toegewezen een geldige afvoercoëfficiënt heeft."}</p>
    </div>
  </body>
</html>",
      nameof(AW_DachablaufOhneSollAbfluss));
    }

    /// <summary>
    /// AW_DachablaufTsLaengeUnterschritten
    /// </summary>
    public static DitaText AW_DachablaufTsLaengeUnterschritten(string CurTsLänge, string MinTsLänge)
    {
      // The current length is inserted first and the required minimum second, so the argument
      // order must match the parameter order. The caller supplies both strings complete with any
      // unit. The paragraph gives only the remedy and shows no values.
      return new DitaText($"De sectielengte van {CurTsLänge} is kleiner dan de vereiste minimale sectielengte van {MinTsLänge}.",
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
        <p class=""p"">{$"Pas de profiellengte of de hoogte van de dakdoorvoer aan."}</p>
    </div>
  </body>
</html>",
      nameof(AW_DachablaufTsLaengeUnterschritten));
    }

    /// <summary>
    /// AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe
    /// </summary>
    public static DitaText AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe(string anzahlBauteile)
    {
      // anzahlBauteile is the number of affected components, inserted as text. The fixed
      // "component(en)" wording covers both singular and plural, so the method does not branch on
      // the count.
      return new DitaText($"De pijpvoet bevindt zich niet in het vorstvrije gebied voor {anzahlBauteile} component(en).",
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
        <p class=""p"">{$"Controleer de waarden voor de afdekhoogte en de vorstvrije diepte."}</p>
    </div>
  </body>
</html>",
      nameof(AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe));
    }

    /// <summary>
    /// AW_DeckelKleinerRse.
    /// </summary>
    public static DitaText AW_DeckelKleinerRse(string bauteil, string freiflächenId)
    {
      // The component name and the area identifier both appear only in the short text, in that
      // order. The paragraph joins two nested interpolated strings with a space inside one p
      // element. The first string already ends with two spaces, which rendering collapses.
      return new DitaText($"De component '{bauteil}' is gepland in het niet-overstroombare gebied '{freiflächenId}' en bevindt zich onder het terugstroomniveau.",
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
        <p class=""p"">{$"Verplaats de component naar een gebied dat zonder schade kan overstromen of pas de eigenschap van het gebied aan.  "} {$"Als alternatief kunt u ook een terugslagklep of een afvalwateropvoerinstallatie in het stromingstraject plannen."}</p>
    </div>
  </body>
</html>",
      nameof(AW_DeckelKleinerRse));
    }

    #endregion
    
  }
}
