/*
 * Builds the localized messages reported for piping-network design and calculation problems. Each
 * static method takes its values as already formatted strings and returns a new DitaText with
 * three arguments: a one-line plain text, a full HTML page for the same message, and the method's
 * own name. The methods keep no state and never call each other, so they can be called in any
 * order, and every call builds fresh strings. All the HTML pages share one head, with a UTF-8
 * content type, a stylesheet link and an inline body font rule, and differ only in the paragraph
 * inside the task body. In some methods that paragraph repeats the plain text; in others it holds
 * only advice or a checklist.
 */
namespace Talrovel.DitaTexte
{
  using Talrovel.Messages.Contracts;

  public static partial class DitaTextFactory
  {
    /// <summary>
    /// "BeschriftungsVorlage {0} kann nicht geladen werden. {1}"
    /// </summary>
    public static DitaText BeschriftungsVorlageKannNichtGeladenWerden(
      string Beschriftungsvorlage,
      string Fehlermeldung)
    {
      // Only this method passes its arguments through WebUtility.HtmlEncode before they go into
      // the HTML paragraph, while the plain text keeps the raw values; e.g. Fehlermeldung "a<b"
      // stays "a<b" in the first argument but becomes "a&lt;b" in the page. In the verbatim outer
      // string, doubled quotes produce single quotes and {{ }} produce literal CSS braces; the
      // nested interpolated string in the hole is evaluated first and its result inserted.
      return new DitaText(
        $"Nie można załadować szablonu etykietowania \"{Beschriftungsvorlage}\": {Fehlermeldung}",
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
        <p class=""p"">{$"Nie można załadować szablonu etykietowania \"{System.Net.WebUtility.HtmlEncode(Beschriftungsvorlage)}\": {System.Net.WebUtility.HtmlEncode(Fehlermeldung)}"}</p>
    </div>
  </body>
</html>",
        nameof(BeschriftungsVorlageKannNichtGeladenWerden));
    }

    /// <summary>
    /// Die Temperatur des Mediums {3} überschreitet die max. Betriebstemperatur
    /// des Bauteils {0} ({1} / {2})! Bitte Produkt abändern.
    /// </summary>
    public static DitaText BetriebstemperaturUeberschritten(
      string bauteil,
      string maximaleBetriebstemperaturInGradC,
      string mediumTemperaturInGradC)
    {
      // The plain text states the exceedance with both temperatures, but the HTML paragraph holds
      // only the request to change the product, so the numbers reach the reader only through the
      // first argument. The temperature strings are inserted as given, so any unit or decimals
      // must already be part of them.
      return new DitaText(
          $"Temperatura czynnika przekracza maksymalną temperaturę roboczą komponentu \"{bauteil}\" (maks. {maximaleBetriebstemperaturInGradC} / medium {mediumTemperaturInGradC}).",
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
        <p class=""p"">{$"Prosimy o zmianę produktu."}</p>
    </div>
  </body>
</html>",
        nameof(BetriebstemperaturUeberschritten));
    }

    /// <summary>
    /// Es wurden {0} Bogenelement(e) mit nicht biegbarem Rohr gefunden.
    /// Bitte überprüfen Sie die gesetzte Rohrfolge oder wählen Sie ein biegbares Rohrmaterial.
    /// </summary>
    public static DitaText Bogenelement(string anzahl)
    {
      // anzahl is a string placed unchanged, so the caller decides how the count is formatted;
      // e.g. "3" gives "Program znalazł 3 elementów giętych...". The HTML holds only the advice to
      // check the pipe series or pick a bendable material, not the count.
      return new DitaText(
          $"Program znalazł {anzahl} elementów giętych, których rura nie może być gięta.",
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
        <p class=""p"">{$"Sprawdź ustawioną serię rur lub wybierz inny materiał rury, który można zginać."}</p>
    </div>
  </body>
</html>",
        nameof(Bogenelement));
    }

    /// <summary>
    /// Die Bypassleitung ist nicht an den Rücklauf desselben hyd. Kreises angeschlossen. Bitte prüfen.
    /// </summary>
    public static DitaText BypassleitungMitFalschemRuecklaufVerbunden()
    {
      // Takes no arguments, so both strings are constant, and the HTML paragraph repeats the plain
      // text word for word; every call yields the same content and key.
      return new DitaText(
          $"Rura obejściowa nie jest podłączona do rury powrotnej tego samego obwodu hydraulicznego.",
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
        <p class=""p"">{$"Rura obejściowa nie jest podłączona do rury powrotnej tego samego obwodu hydraulicznego."}</p>
    </div>
  </body>
</html>",
        nameof(BypassleitungMitFalschemRuecklaufVerbunden));
    }

    /// <summary>
    /// Die Dämmschichtdicke der Dämmung 'Wärmedämmung' übersteigt die 10-fache Dicke des Rohrdurchmessers (DN {1}).
    /// </summary>
    public static DitaText DaemmschichtdickeUebersteigt10FachenRohrdurchmesser(
      string Daemmschichtdicke,
      string Aussendurchmesser)
    {
      // Both values are inserted verbatim into the same sentence in both strings. No comparison
      // happens here, so the factor 10 appears only as wording in the text and the method name.
      return new DitaText(
          $"Grubość warstwy izolacji {Daemmschichtdicke} przekracza 10-krotność zewnętrznej średnicy rury {Aussendurchmesser}.",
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
        <p class=""p"">{$"Grubość warstwy izolacji {Daemmschichtdicke} przekracza 10-krotność zewnętrznej średnicy rury {Aussendurchmesser}."}</p>
    </div>
  </body>
</html>",
        nameof(DaemmschichtdickeUebersteigt10FachenRohrdurchmesser));
    }

    /// <summary>
    /// Das Bauteil {0} hat diesen Anschluss {1} nicht.
    /// </summary>
    public static DitaText DasBauteilHatDiesenAnschlussNicht(
      string Bauteil,
      string Anschlussname)
    {
      // Bauteil and Anschlussname appear without surrounding quotes, unlike the component name in
      // several neighbouring methods. The HTML paragraph repeats the plain text, so an edit to the
      // sentence must be made in both copies.
      return new DitaText(
          $"Komponent {Bauteil} nie ma połączenia {Anschlussname} połączenia.",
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
        <p class=""p"">{$"Komponent {Bauteil} nie ma połączenia {Anschlussname} połączenia."}</p>
    </div>
  </body>
</html>",
        nameof(DasBauteilHatDiesenAnschlussNicht));
    }

    /// <summary>
    /// Das Bauteil "{0}" ({1} Anschlüsse) kann nicht an die gegebenen Knoten ({2}) anschlossen werden.
    /// </summary>
    public static DitaText DasBauteilKannNichtAnDenKnotenAngeschlossenWerden(
      string Bauteil,
      string Anzahl_Anschlüsse,
      string Anzahl_Knoten)
    {
      // The two counts arrive as strings and are placed unchanged; e.g. Bauteil "V1", "3" and "2"
      // names "V1" in quotes with 3 and 2 in the two count slots. The method does not compare the
      // counts itself.
      return new DitaText(
          $"Komponent \"{Bauteil}\" z połączeniami {Anzahl_Anschlüsse} nie może być połączony z węzłami {Anzahl_Knoten}.",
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
        <p class=""p"">{$"Komponent \"{Bauteil}\" z połączeniami {Anzahl_Anschlüsse} nie może być połączony z węzłami {Anzahl_Knoten}."}</p>
    </div>
  </body>
</html>",
        nameof(DasBauteilKannNichtAnDenKnotenAngeschlossenWerden));
    }

    /// <summary>
    /// Reports that one component would attach to the same node through more than one of its
    /// connections; the component and node names are passed as preformatted strings.
    /// </summary>
    public static DitaText DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden(
      string Bauteil,
      string Knoten)
    {
      // The nested interpolated string in the HTML hole is evaluated first and inserted as the
      // paragraph text, so the sentence exists twice and both copies must change together.
      return new DitaText(
          $"Komponent {Bauteil} nie może być połączony z węzłem {Knoten} kilkoma połączeniami jednocześnie.",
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
        <p class=""p"">{$"Komponent {Bauteil} nie może być połączony z węzłem {Knoten} kilkoma połączeniami jednocześnie."}</p>
    </div>
  </body>
</html>",
        nameof(DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden));
    }

    /// <summary>
    /// A near-twin, DruckgefaelleKannNichtBerechnetWerden, has slightly different wording. Because
    /// the third argument comes from nameof, the two produce different keys, and renaming either
    /// method changes its key.
    /// </summary>
    public static DitaText DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter()
    {
      // The zero length is fixed text here, not a parameter, so the message never names or
      // measures the actual flow path.
      return new DitaText(
          $"Nie można obliczyć gradientu ciśnienia: ścieżka przepływu ma długość 0 metrów.",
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
        <p class=""p"">{$"Nie można obliczyć gradientu ciśnienia: ścieżka przepływu ma długość 0 metrów."}</p>
    </div>
  </body>
</html>",
        nameof(DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter));
    }

    /// <summary>
    /// Reports an outlet-pressure failure of a pressure-regulating unit; it pairs with the inlet
    /// version below, which differs in the pressure named and in the advice given.
    /// </summary>
    public static DitaText DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
    {
      // Both strings are interpolation syntax without holes, so they are constants and produce
      // identical text on every call.
      return new DitaText(
          $"Nie można obliczyć ciśnienia wylotowego jednostki regulacji ciśnienia. Sprawdź podłączoną sieć lub usuń komponent.",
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
        <p class=""p"">{$"Nie można obliczyć ciśnienia wylotowego jednostki regulacji ciśnienia. Sprawdź podłączoną sieć lub usuń komponent."}</p>
    </div>
  </body>
</html>",
        nameof(DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden));
    }

    /// <summary>
    /// The inlet counterpart of the method above; neither method takes the unit or the network as
    /// an argument.
    /// </summary>
    public static DitaText DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
    {
      // The advice differs from the outlet message: it points to the incoming flow path rather
      // than the connected network, and both end with the option to remove the component.
      return new DitaText(
          $"Nie można obliczyć ciśnienia wlotowego jednostki regulacji ciśnienia. Sprawdź przychodzącą ścieżkę przepływu lub usuń komponent.",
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
        <p class=""p"">{$"Nie można obliczyć ciśnienia wlotowego jednostki regulacji ciśnienia. Sprawdź przychodzącą ścieżkę przepływu lub usuń komponent."}</p>
    </div>
  </body>
</html>",
        nameof(DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden));
    }

    /// <summary>
    /// Takes no arguments, so the message does not say which flow path could not be given a
    /// pressure stage.
    /// </summary>
    public static DitaText DerFliesswegKannKeinerDruckstufeZugeordnetWerden()
    {
      return new DitaText(
          $"Ścieżka przepływu nie może być przypisana do stopnia ciśnienia.",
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
        <p class=""p"">{$"Ścieżka przepływu nie może być przypisana do stopnia ciśnienia."}</p>
    </div>
  </body>
</html>",
        nameof(DerFliesswegKannKeinerDruckstufeZugeordnetWerden));
    }

    /// <summary>
    /// Knoten appears in double quotes in both strings. A null value yields an empty pair of
    /// quotes, because string interpolation renders null as empty text.
    /// </summary>
    public static DitaText DerKnotenExistiertNichtImNetzwerk(string Knoten)
    {
      return new DitaText(
          $"Węzeł \"{Knoten}\" nie istnieje w sieci.",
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
        <p class=""p"">{$"Węzeł \"{Knoten}\" nie istnieje w sieci."}</p>
    </div>
  </body>
</html>",
        nameof(DerKnotenExistiertNichtImNetzwerk));
    }

    /// <summary>
    /// Both pressures are preformatted strings, so units and decimals come from the caller; e.g.
    /// "2.5 bar" and "3.0 bar" say that 2.5 bar is not enough and at least 3.0 bar is needed, plus
    /// the pressure loss of the pipework.
    /// </summary>
    public static DitaText DerMindestversorgungsDruckDesFliesswegsReichtNichtAus(
      string Mindestversorgungsdruck,
      string benoetigter_Versorgungsdruck)
    {
      return new DitaText(
          $"Minimalne ciśnienie zasilania ścieżki przepływu {Mindestversorgungsdruck} nie jest wystarczające. Co najmniej {benoetigter_Versorgungsdruck} (plus strata ciśnienia w instalacji rurowej).",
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
        <p class=""p"">{$"Minimalne ciśnienie zasilania ścieżki przepływu {Mindestversorgungsdruck} nie jest wystarczające. Co najmniej {benoetigter_Versorgungsdruck} (plus strata ciśnienia w instalacji rurowej)."}</p>
    </div>
  </body>
</html>",
        nameof(DerMindestversorgungsDruckDesFliesswegsReichtNichtAus));
    }

    /// <summary>
    /// Nennweite is written right after the fixed prefix "DN ", so it should be the bare nominal
    /// size; e.g. "25" gives "DN 25".
    /// </summary>
    public static DitaText DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben(string Nennweite)
    {
      // The text tells the user that the calculation continues with a zeta value of 0; this method
      // only builds the message and sets no value.
      return new DitaText(
          $"Wartość zeta dla kąta w DN {Nennweite} nie jest określona w zestawie danych VDI. Obliczenia są kontynuowane z wartością zeta równą 0.",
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
        <p class=""p"">{$"Wartość zeta dla kąta w DN {Nennweite} nie jest określona w zestawie danych VDI. Obliczenia są kontynuowane z wartością zeta równą 0."}</p>
    </div>
  </body>
</html>",
        nameof(DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben));
    }

    /// <summary>
    /// Fixed text that does not name the circulation circuit; the HTML paragraph repeats the plain
    /// text unchanged.
    /// </summary>
    public static DitaText DerZirkulationskreisKonnteNichtAbgeglichenWerden()
    {
      return new DitaText(
          $"Obieg cyrkulacyjny nie może być zsynchronizowany.",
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
        <p class=""p"">{$"Obieg cyrkulacyjny nie może być zsynchronizowany."}</p>
    </div>
  </body>
</html>",
        nameof(DerZirkulationskreisKonnteNichtAbgeglichenWerden));
    }

    /// <summary>
    /// Rohrfolge is shown in quotes, and Ursache closes the text inside the parenthesised cause;
    /// e.g. Ursache "not in catalogue" ends it with "(Przyczyna: not in catalogue)".
    /// </summary>
    public static DitaText DieDatenDerRohrfolgeWurdenNichtGefunden(
      string Rohrfolge,
      string Ursache)
    {
      return new DitaText(
          $"Nie znaleziono danych sekwencji rur \"{Rohrfolge}\" sekcji. Sprawdź opcje. (Przyczyna: {Ursache})",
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
        <p class=""p"">{$"Nie znaleziono danych sekwencji rur \"{Rohrfolge}\" sekcji. Sprawdź opcje. (Przyczyna: {Ursache})"}</p>
    </div>
  </body>
</html>",
        nameof(DieDatenDerRohrfolgeWurdenNichtGefunden));
    }

    /// <summary>
    /// States that the named pipe series holds no pipes. DieDatenDerRohrfolgeWurdenNichtGefunden
    /// above instead states that the series' data were not found.
    /// </summary>
    public static DitaText DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre(string Rohrfolge)
    {
      return new DitaText(
          $"Sekwencja rur \"{Rohrfolge}\" w sekcji nie zawiera żadnych rur.",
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
        <p class=""p"">{$"Sekwencja rur \"{Rohrfolge}\" w sekcji nie zawiera żadnych rur."}</p>
    </div>
  </body>
</html>",
        nameof(DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre));
    }

    /// <summary>
    /// The invalid 0 hPa value is fixed in both the text and the method name. The text adds that
    /// the related calculation rule cannot be deactivated.
    /// </summary>
    public static DitaText DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa()
    {
      return new DitaText(
          $"Dostępna różnica ciśnień na ścieżce przepływu ma nieprawidłową wartość 0 hPa. Należy pamiętać, że powiązana reguła obliczeniowa nie może być dezaktywowana.",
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
        <p class=""p"">{$"Dostępna różnica ciśnień na ścieżce przepływu ma nieprawidłową wartość 0 hPa. Należy pamiętać, że powiązana reguła obliczeniowa nie może być dezaktywowana."}</p>
    </div>
  </body>
</html>",
        nameof(DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa));
    }

    /// <summary>
    /// Takes three pressures as strings and places them in order: initial pressure, required
    /// minimum difference, end pressure. For example, "1.5 bar", "0.3 bar" and "1.7 bar" say that
    /// 1.5 bar must lie at least 0.3 bar below 1.7 bar.
    /// </summary>
    public static DitaText DifferenzMagVordruckZuEndDruckZuKlein(
      string vorDruck,
      string differenzAnsprechEndDruck,
      string endDruck)
    {
      // The HTML hole holds a verbatim nested string, so its line breaks and indentation are
      // copied into the page as they stand, and only rendering collapses that whitespace. The list
      // names three things to check, and none of the three pressures appears in the HTML.
      return new DitaText(
          $"Ciśnienie początkowe ({vorDruck}) obliczone dla przeponowego naczynia wzbiorczego musi być co najmniej {differenzAnsprechEndDruck} niższe niż ciśnienie końcowe ({endDruck}).",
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
        <p class=""p"">{$@"Należy sprawdzić      <ul>
  <li>iloczyn powiązanego zaworu bezpieczeństwa i jego ciśnienia nastawy</li>
  <li>konstrukcję sieci redukującej ciśnienie statyczne</li>
  <li>ciśnienie parowania przeponowego naczynia wzbiorczego, które wynika z wartości ustawionej w generatorze ciepła dla ogranicznika temperatury bezpieczeństwa (STL)</li>
</ul>"}</p>
    </div>
  </body>
</html>",
        nameof(DifferenzMagVordruckZuEndDruckZuKlein));
    }

    /// <summary>
    /// Fixed text; neither the pressure reducer nor the selected product sequence is named in the
    /// message.
    /// </summary>
    public static DitaText DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich()
    {
      return new DitaText(
          $"Nie jest możliwe zwymiarowanie reduktora ciśnienia z wybraną sekwencją produktów.",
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
        <p class=""p"">{$"Nie jest możliwe zwymiarowanie reduktora ciśnienia z wybraną sekwencją produktów."}</p>
    </div>
  </body>
</html>",
        nameof(DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich));
    }

    /// <summary>
    /// Takes four preformatted strings. details is appended straight after the period with no
    /// separator, so any leading space must be part of details; e.g. details " Timeout" yields
    /// "...do zwymiarowania. Timeout".
    /// </summary>
    public static DitaText DimensionierungsAbbruch(
      string teilstreckenCounter,
      string teilstreckenDetails,
      string fliessweg,
      string details)
    {
      // The HTML contains none of the four arguments. Its verbatim nested string holds the
      // checklist, whose surrounding spaces and line breaks are copied into the page as written.
      return new DitaText(
          $"Anulowanie obliczeń podczas próby obliczenia {teilstreckenCounter}. Sekcja {teilstreckenDetails} ścieżki przepływu {fliessweg} do zwymiarowania.{details}",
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
        <p class=""p"">{$@"       Sprawdź:       <ul>
  <li>przekroje dla określonych średnic nominalnych</li>
  <li>minimalne ciśnienie zasilania pmin(V)</li>
  <li>długość ścieżki przepływu (w razie potrzeby dostosować długości sekcji do rzeczywistości)</li>
  <li>geometrię sieci rurociągów (preferowane jest centralne wprowadzenie do struktury sieci rurociągów)</li>
  <li>wymaganego minimalnego ciśnienia przepływu przy niekorzystnych hydraulicznie armaturach spustowych</li>
  <li>ustawienia maksymalnych strat ciśnienia dla urządzeń w opcjach projektowych</li>
  <li>czy wymagany jest system podnoszenia ciśnienia (DEA).</li>
</ul>       Jeśli nie możesz samodzielnie rozwiązać problemu, skontaktuj się z pomocą techniczną.     "}</p>
    </div>
  </body>
</html>",
        nameof(DimensionierungsAbbruch));
    }

    /// <summary>
    /// Die Berechnung wurde in Teilberechnung {0} (Teilstrecke {1}) des Fließwegs ({2}) wegen Fehler abgebrochen.{3}.
    /// </summary>
    public static DitaText DimensionierungsAbbruchMitException(
      string teilstreckenCounter,
      string teilstreckenDetails,
      string fliessweg,
      string details)
    {
      // Takes the same four arguments as DimensionierungsAbbruch, but here the HTML repeats the
      // plain text including details, and a period is added after details.
      return new DitaText(
          $"Anulowanie obliczeń podczas próby obliczenia {teilstreckenCounter}. sekcji {teilstreckenDetails} ścieżki przepływu {fliessweg}.{details}.",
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
        <p class=""p"">{$"Anulowanie obliczeń podczas próby obliczenia {teilstreckenCounter}. sekcji {teilstreckenDetails} ścieżki przepływu {fliessweg}.{details}."}</p>
    </div>
  </body>
</html>",
        nameof(DimensionierungsAbbruchMitException));
    }

    /// <summary>
    /// Names the component in quotes in the plain text. The HTML gives the remedy: remove the
    /// double-wall discs or thermal spacers and connect with a tee.
    /// </summary>
    public static DitaText DoppelWandscheibeFalschAngeschlossen(string Bauteil)
    {
      return new DitaText(
          $"Zapisane informacje o połączeniu komponentu \"{Bauteil}\" nie są przeznaczone do połączenia za pomocą tarczy dwuściennej / przekładki termicznej.",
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
        <p class=""p"">{$"Należy usunąć tarcze dwuścienne / przekładki termiczne i podłączyć za pomocą trójnika."}</p>
    </div>
  </body>
</html>",
        nameof(DoppelWandscheibeFalschAngeschlossen));
    }

    /// <summary>
    /// The plural counterpart of the method above, with no parameter: no component is named, and
    /// the remedy sentence refers to several parts.
    /// </summary>
    public static DitaText DoppelWandscheibenFalschAngeschlossen()
    {
      return new DitaText(
          $"Zapisane informacje o połączeniach dla komponentów nie są przeznaczone dla połączeń wykorzystujących tarcze dwuścienne / przekładki termiczne.",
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
        <p class=""p"">{$"Należy usunąć tarcze dwuścienne / przekładki termiczne i połączyć je za pomocą trójnika."}</p>
    </div>
  </body>
</html>",
        nameof(DoppelWandscheibenFalschAngeschlossen));
    }

    /// <summary>
    /// Der errechnete Eingangsdruck der DEA {0} überschreitet den Mindestversorgungsdruck {1} des Fließwegs.
    /// Bitte überprüfen Sie die technischen Daten und Notwendigkeit der DEA.
    /// </summary>
    public static DitaText DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck(
      string berechneter_Eingangsdruck,
      string berechneter_Mindestversorgungsdruck)
    {
      // The plain text puts the two values in parentheses in the order they are passed. The HTML
      // carries only the advice to check the technical data and whether the pressure booster
      // system is needed.
      return new DitaText(
          $"Ciśnienie wejściowe systemu podnoszenia ciśnienia ({berechneter_Eingangsdruck}) jest większe niż ciśnienie wyjściowe ({berechneter_Mindestversorgungsdruck}).",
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
        <p class=""p"">{$"Należy sprawdzić dane techniczne i konieczność zastosowania systemu podnoszenia ciśnienia."}</p>
    </div>
  </body>
</html>",
        nameof(DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck));
    }
  
    /// <summary>
    /// Das Druckgefälle kann nicht berechnet werden, da der Fließweg über die Länge 0 m verfügt.
    /// </summary>
    public static DitaText DruckgefaelleKannNichtBerechnetWerden()
    {
      // Carries the same zero-length meaning as
      // DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter, but with a
      // different sentence and its own nameof key, so callers choose the wording by the method
      // they call.
      return new DitaText(
          $"Nie można obliczyć gradientu ciśnienia, ponieważ ścieżka przepływu ma długość 0 metrów.",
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
        <p class=""p"">{$"Nie można obliczyć gradientu ciśnienia, ponieważ ścieżka przepływu ma długość 0 metrów."}</p>
    </div>
  </body>
</html>",
        nameof(DruckgefaelleKannNichtBerechnetWerden));
    }
  }
}
