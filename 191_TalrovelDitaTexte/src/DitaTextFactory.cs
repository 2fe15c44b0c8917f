/*
 * Builds the validation and information messages of a piping design tool as DitaText objects, with
 * one static method per message. Each method takes the values to report as already formatted
 * strings. It places them into a short plain-text summary and into a complete HTML page, then
 * passes both to the DitaText constructor along with a key string. The methods share no state and
 * can be called in any order, and every call builds new strings and a new object. All the HTML
 * pages use the same head, with a stylesheet link and an inline font rule, so only the paragraph
 * inside the taskbody div differs from one message to the next.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
  /// <summary>
  /// Every method has the same shape: argument one is the short message, argument two is a verbatim
  /// interpolated HTML document, and argument three is a key that repeats the method's own name
  /// exactly. Renaming a method therefore leaves its key unchanged unless the literal is edited
  /// too. Inside the HTML, doubled quotes produce one quote character. The doubled braces around
  /// the CSS body rule produce literal braces, because single braces would be read as interpolation
  /// holes.
  /// </summary>
  public static class DitaTextFactory
  {
    /// <summary>
    /// The component name appears only in the summary. The HTML paragraph holds a fixed extra note
    /// about MAG units assigned to a thermal generator instead of repeating the summary. A null
    /// bauteilName interpolates as an empty string, which leaves the quotes empty, as in "typen
    /// ''".
    /// </summary>
    public static DitaText AbsperrungVorMag( string bauteilName )
    {
      return new DitaText( $"Tilførselsledningen til et membranekspansjonskar må ikke inneholde komponenter av typen '{bauteilName}'.",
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
        <p class=""p"">{$"Dette gjelder spesielt MAG-er som er tilordnet en termisk generator."}</p>
    </div>
  </body>
</html>",
      "AbsperrungVorMag" );
    }
    /// <summary>
    /// The summary and the HTML paragraph carry the same sentence, so bauteilName is inserted
    /// twice. The nested $"..." inside the outer verbatim string is evaluated first, and its result
    /// is placed in the paragraph. For bauteilName "Ventil", both texts end with "typen 'Ventil'.".
    /// </summary>
    public static DitaText AbsperrungVorSicherheitsVentil( string bauteilName )
    {
      return new DitaText( $"Tilførselsledningen til en sikkerhetsventil må ikke inneholde en komponent av typen '{bauteilName}'.",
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
        <p class=""p"">{$"Tilførselsledningen til en sikkerhetsventil må ikke inneholde en komponent av typen '{bauteilName}'."}</p>
    </div>
  </body>
</html>",
      "AbsperrungVorSicherheitsVentil" );
    }

    /// <summary>
    /// Faktor is shown exactly as given, followed by " %", so the caller must pass a value already
    /// scaled to percent. A Faktor of "80" reads "(80 %)", while "0.8" would read "(0.8 %)". The
    /// value is not checked to be below 100; the text states that it is in every case.
    /// </summary>
    public static DitaText AbwasserFaktorGleichzeitigkeitKleiner100( string Faktor )
    {
      return new DitaText( $"Verdien som volumstrømmene for de enkelte brukstypene beregnes med, er mindre enn 100 % ({Faktor} %).",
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
        <p class=""p"">{$"Verdien som volumstrømmene for de enkelte brukstypene beregnes med, er mindre enn 100 % ({Faktor} %)."}</p>
    </div>
  </body>
</html>",
      "AbwasserFaktorGleichzeitigkeitKleiner100" );
    }

    /// <summary>
    /// The method takes no input, so the summary and the paragraph are constant text. Only the
    /// nested interpolation and the doubled CSS braces affect the outer string.
    /// </summary>
    public static DitaText AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden()
    {
      return new DitaText( "Alle strømningsveier som går inn i en trykkreguleringsenhet, må forsynes av samme startkomponent.",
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
        <p class=""p"">{$"Alle strømningsveier som går inn i en trykkreguleringsenhet, må forsynes av samme startkomponent."}</p>
    </div>
  </body>
</html>",
      "AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden" );
    }

    /// <summary>
    /// Like the previous method, this one has no parameters. The summary and the paragraph give the
    /// same instruction: delete the outdated heating surface symbol and insert it again by hand.
    /// </summary>
    public static DitaText AltesHeizflaechenSymbol()
    {
      return new DitaText( "Utdatert symbol for varmeoverflate. Vennligst slett symbolet og sett det inn manuelt på nytt.",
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
        <p class=""p"">{$"Utdatert symbol for varmeoverflate. Vennligst slett symbolet og sett det inn manuelt på nytt."}</p>
    </div>
  </body>
</html>",
      "AltesHeizflaechenSymbol" );
    }

    /// <summary>
    /// The two connection names are inserted in argument order, so swapping the arguments swaps the
    /// sentence. Anschluss1 "A" and Anschluss2 "B" give "A må ikke kobles til B." in both the
    /// summary and the paragraph.
    /// </summary>
    public static DitaText AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden( string Anschluss1, string Anschluss2 )
    {
      return new DitaText( $"{Anschluss1} må ikke kobles til {Anschluss2}.",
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
        <p class=""p"">{$"{Anschluss1} må ikke kobles til {Anschluss2}."}</p>
    </div>
  </body>
</html>",
      "AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden" );
    }

    /// <summary>
    /// The summary cites the standard and the 10 x DN limit as fixed text; no length is computed or
    /// passed in. The paragraph string is a regular, non-verbatim interpolated string, so \"
    /// produces the quote marks around the looped-in wording. Its leading and trailing spaces are
    /// kept inside the p element.
    /// </summary>
    public static DitaText AnschlussleitungsLaengeHydrantS()
    {
      return new DitaText( "Den individuelle tilførselsledningen til vegghydranten av type S er lengre enn 10 x DN [DIN 1988-600 | Figur A.3]",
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
        <p class=""p"">{$"        For å unngå stillestående vann må dette røret forkortes ved å endre utformingen av drikkevannsinstallasjonen (\"sløyfe inn\" stigeledningen/fordelingsrøret i henhold til DIN 1988-600, fig. A.3).    "}</p>
    </div>
  </body>
</html>",
      "AnschlussleitungsLaengeHydrantS" );
    }

    /// <summary>
    /// The apparat value appears only in the summary, wrapped in quotes and parentheses. The
    /// paragraph gives the general reason, avoiding unneeded pressure losses, without naming the
    /// device.
    /// </summary>
    public static DitaText ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt( string apparat )
    {
      return new DitaText( $"Uautorisert apparat i sirkulasjonsrøret ('{apparat}').",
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
        <p class=""p"">{$"Apparater i sirkulasjonsrøret støttes ikke for å unngå unødvendige trykktap."}</p>
    </div>
  </body>
</html>",
      "ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt" );
    }

    /// <summary>
    /// This method has no parameters and uses the same sentence in both places. It differs from the
    /// next method only in wording and key, so callers pick one by which reason applies.
    /// </summary>
    public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst()
    {
      return new DitaText( "Artikkelnummeret kan ikke bestemmes ettersom produktet ikke er spesifisert nøyaktig nok.",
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
        <p class=""p"">{$"Artikkelnummeret kan ikke bestemmes ettersom produktet ikke er spesifisert nøyaktig nok."}</p>
    </div>
  </body>
</html>",
      "ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst" );
    }

    /// <summary>
    /// This method is also parameterless. The TGA number itself is not part of the message, so the
    /// text does not say which number was looked up.
    /// </summary>
    public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert()
    {
      return new DitaText( "Artikkelnummeret kan ikke bestemmes, da det ikke finnes noe produkt med TGA-nummer.",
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
        <p class=""p"">{$"Artikkelnummeret kan ikke bestemmes, da det ikke finnes noe produkt med TGA-nummer."}</p>
    </div>
  </body>
</html>",
      "ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert" );
    }

    /// <summary>
    /// ProduktLink is inserted into both texts, and the same value ends both the summary and the
    /// paragraph. The message blames a missing article number in the VDI record.
    /// </summary>
    public static DitaText ArtikelnummerKonnteNichtAusVdiBestimmtWerden( string ProduktLink )
    {
      return new DitaText( $"Artikkelnummeret kunne ikke bestemmes. Det er ikke lagret noe artikkelnummer i VDI-dataposten for {ProduktLink}.",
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
        <p class=""p"">{$"Artikkelnummeret kunne ikke bestemmes. Det er ikke lagret noe artikkelnummer i VDI-dataposten for {ProduktLink}."}</p>
    </div>
  </body>
</html>",
      "ArtikelnummerKonnteNichtAusVdiBestimmtWerden" );
    }

    /// <summary>
    /// This method has the same shape as the previous one but gives a different reason: no unique
    /// TGA data record was found for the product.
    /// </summary>
    public static DitaText ArtikelnummerKonnteNichtEindeutigBestimmtWerden( string ProduktLink )
    {
      return new DitaText( $"Artikkelnummeret kunne ikke bestemmes. Ingen unik TGA-datapost funnet for {ProduktLink}.",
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
        <p class=""p"">{$"Artikkelnummeret kunne ikke bestemmes. Ingen unik TGA-datapost funnet for {ProduktLink}."}</p>
    </div>
  </body>
</html>",
      "ArtikelnummerKonnteNichtEindeutigBestimmtWerden" );
    }

    /// <summary>
    /// This method is parameterless. The text reports an invalid flow path whose last section has
    /// no medium that can be determined, and the summary and paragraph are identical.
    /// </summary>
    public static DitaText AutoTeilstreckeAlsLetzteFliesswegTeilstrecke()
    {
      return new DitaText( "Ugyldig strømningsbane. Spesielt kan ikke mediet i den siste delen av strømningsbanen bestemmes.",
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
        <p class=""p"">{$"Ugyldig strømningsbane. Spesielt kan ikke mediet i den siste delen av strømningsbanen bestemmes."}</p>
    </div>
  </body>
</html>",
      "AutoTeilstreckeAlsLetzteFliesswegTeilstrecke" );
    }

    /// <summary>
    /// The drainage area name appears only in the summary. The paragraph adds the general rule and
    /// the remedy of splitting the area into several. The parameter name contains a non-ASCII
    /// letter, which C# identifiers allow.
    /// </summary>
    public static DitaText AW_AblaufeFlaecheAnEinKanal( string entwässerungsflächenName )
    {
      return new DitaText( $"Alle avløp i avløpsområdet '{entwässerungsflächenName}' må dreneres til en felles kanal.",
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
        <p class=""p"">{$"Alle avløpene i et område må dreneres til en felles kanal. Hvis dette ikke er mulig, må området deles inn i flere områder."}</p>
    </div>
  </body>
</html>",
      "AW_AblaufeFlaecheAnEinKanal" );
    }

    /// <summary>
    /// The area name appears only in the summary. The paragraph states the rule as a condition:
    /// once one drain in the area discharges into a retention space, every other drain of that area
    /// must discharge into the same one.
    /// </summary>
    public static DitaText AW_AlleAblaeufeInDenselbenRueckhalteraum( string entwässerungsflächenName )
    {
      return new DitaText( $"Alle avløp i dreneringsområdet '{entwässerungsflächenName}' må munne ut i det samme fordrøyningsområdet for regnvann.",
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
        <p class=""p"">{$"Hvis et avløp i et dreneringsområde munner ut i et fordrøyningsområde, må alle andre avløp i dreneringsområdet også munne ut i det samme fordrøyningsområdet."}</p>
    </div>
  </body>
</html>",
      "AW_AlleAblaeufeInDenselbenRueckhalteraum" );
    }

    /// <summary>
    /// Three preformatted values go into both texts: the nominal size, the available start-up flow
    /// and the QA min limit. Only the summary adds the standard reference. The method adds no
    /// units, so any units must already be in the strings. For example, "100", "1.2 l/s" and "1.5
    /// l/s" give "DN 100 ... 1.2 l/s må være større enn QAₘᵢₙ = 1.5 l/s", with a space after DN.
    /// </summary>
    public static DitaText AW_AnlaufBedingungMitSimulationNichtErfuellt( string rohrNennweite, string verfügbarerAnlaufVolumenstrom, string qaMin )
    {
      return new DitaText( $"Det valgte røret i DN {rohrNennweite} oppfyller ikke oppstartbetingelsen. Den tilgjengelige oppstartsvolumstrømmen {verfügbarerAnlaufVolumenstrom} må være større enn QAₘᵢₙ = {qaMin}. [DIN 1986-100 | Paragraf 14.3.5]",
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
        <p class=""p"">{$"Det valgte røret i DN {rohrNennweite} oppfyller ikke oppstartbetingelsen. Den tilgjengelige oppstartsvolumstrømmen {verfügbarerAnlaufVolumenstrom} må være større enn QAₘᵢₙ = {qaMin}."}</p>
    </div>
  </body>
</html>",
      "AW_AnlaufBedingungMitSimulationNichtErfuellt" );
    }

    /// <summary>
    /// Unlike the simulation variant above, the summary writes "DN{rohrNennweite}" with no space,
    /// so "100" reads "DN100". The factor 1,2 is fixed text and the method does no arithmetic, so
    /// any multiplication by 1.2 happens before the call. The paragraph leaves out all three values
    /// and keeps the padding spaces inside its string.
    /// </summary>
    public static DitaText AW_AnlaufBedingungNichtErfuellt( string rohrNennweite, string qaVorh, string qaMinPlus20Percent )
    {
      return new DitaText( $"Det valgte røret i DN{rohrNennweite} oppfyller ikke oppstartsbetingelsen for trykkavløp: QAᵥₒᵣₕ = {qaVorh} må være større enn 1,2 * QAₘᵢₙ = {qaMinPlus20Percent}. [DIN 1986-100 | Paragraf 14.3.5]",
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
        <p class=""p"">{$"       Oppstartbetingelsen QAᵥₒᵣₕ større enn 1,2 * QAₘᵢₙ er ikke oppfylt for det valgte røret.     "}</p>
    </div>
  </body>
</html>",
      "AW_AnlaufBedingungNichtErfuellt" );
    }

    /// <summary>
    /// Both lengths get an "m" attached directly, so they read correctly only as plain numbers. For
    /// example, "0.5" and "0.3" give "minst 0.5m (for øyeblikket: 0.3m)". The \" escapes around the
    /// zone name work because the summary is a regular interpolated string. The paragraph repeats
    /// only the minimum length.
    /// </summary>
    public static DitaText AW_AnschlussfreieZoneNachBackFlip( string mindestLaengeAnschlussFrei, string anschlussFreiAktuell )
    {
      return new DitaText( $"Etter en BackFlip kreves det en \"tilkoblingsfri sone\" på minst {mindestLaengeAnschlussFrei}m (for øyeblikket: {anschlussFreiAktuell}m). [Geberit]",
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
        <p class=""p"">{$"Det må ikke være noen utladning i minst {mindestLaengeAnschlussFrei}m."}</p>
    </div>
  </body>
</html>",
      "AW_AnschlussfreieZoneNachBackFlip" );
    }

    /// <summary>
    /// The count is inserted mid-sentence in both texts exactly as passed. The method applies no
    /// plural handling or number formatting.
    /// </summary>
    public static DitaText AW_AnzahlKonvertiertVonSwNachLT( string count )
    {
      return new DitaText( $"Seksjonene ble {count} konvertert fra SW til LT.",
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
        <p class=""p"">{$"Seksjonene ble {count} konvertert fra SW til LT."}</p>
    </div>
  </body>
</html>",
      "AW_AnzahlKonvertiertVonSwNachLT" );
    }

    /// <summary>
    /// displayName appears only in the summary. The paragraph explains that components with no
    /// assigned open area are skipped during backflow validation.
    /// </summary>
    public static DitaText AW_BauteilOhneFreiflaeche( string displayName )
    {
      return new DitaText( $"Komponent '{displayName}' er ikke tilordnet et åpent område.",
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
        <p class=""p"">{$"Komponenter uten et tilordnet åpent område ignoreres under validering av tilbakestrømning."}</p>
    </div>
  </body>
</html>",
      "AW_BauteilOhneFreiflaeche" );
    }

    /// <summary>
    /// This method has no parameters. The paragraph offers two remedies: check the nominal section
    /// width, or replace the valve with a vent terminal above the roof.
    /// </summary>
    public static DitaText AW_BelueftungsventilZuKlein()
    {
      return new DitaText( "Den nominelle seksjonsbredden må ikke være større enn de tilgjengelige ventilasjonsventilene.",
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
        <p class=""p"">{$"Kontroller den nominelle seksjonsbredden, eller erstatt ventilasjonsventilen med et ventilasjonsendepunkt over taket."}</p>
    </div>
  </body>
</html>",
      "AW_BelueftungsventilZuKlein" );
    }

    /// <summary>
    /// The summary cites the standard section as fixed text. The paragraph gives only the remedy of
    /// replacing the valve with a vent terminal.
    /// </summary>
    public static DitaText AW_BelüftungsVentilAnHebeanlage()
    {
      return new DitaText( "Ventilasjonsventiler må ikke brukes til ventilasjon av tanker, f.eks. løftestasjoner. [DIN 1986-100 | avsnitt 6.5.5]",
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
        <p class=""p"">{$"Erstatt ventilasjonsventilen med et ventilasjonsendepunkt."}</p>
    </div>
  </body>
</html>",
      "AW_BelüftungsVentilAnHebeanlage" );
    }

    /// <summary>
    /// The summary says BottomTurn must be the last component of the downpipe. The paragraph adds
    /// that a horizontal section must follow before the line joins a collector pipe.
    /// </summary>
    public static DitaText AW_BottomTurnNichtLetztesBauteil()
    {
      return new DitaText( "BottomTurn må være den siste komponenten i fallrøret. [Geberit]",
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
        <p class=""p"">{$"BottomTurn må etterfølges av en horisontal seksjon før den kan ledes ut i et samlerør."}</p>
    </div>
  </body>
</html>",
      "AW_BottomTurnNichtLetztesBauteil" );
    }

    /// <summary>
    /// The paragraph has a run of spaces between its two sentences, and HTML rendering collapses it
    /// into a single space. The summary covers a drain that has neither an area assignment nor a
    /// defined target drainage.
    /// </summary>
    public static DitaText AW_DachablaufOhneDachflaeche()
    {
      return new DitaText( "Prosessen er ikke tilordnet et område og har ikke en definert målprosess.",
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
        <p class=""p"">{$"Sørg for at et gyldig tak eller åpent område er spesifisert for avløpet.      Alternativt kan avløpets måldrenering defineres."}</p>
    </div>
  </body>
</html>",
      "AW_DachablaufOhneDachflaeche" );
    }

    /// <summary>
    /// This is the sibling of the previous message and covers a missing area value. The paragraph
    /// names three places where the area can be given, or the target drainage as an alternative.
    /// </summary>
    public static DitaText AW_DachablaufOhneFlaeche()
    {
      return new DitaText( "Drenering uten arealspesifikasjon eller definert måldrenering.",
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
        <p class=""p"">{$"Sørg for at det er angitt et areal enten i avløpet eller i det tildelte taket eller det åpne arealet. Alternativt kan avløpets måldrenering spesifiseres."}</p>
    </div>
  </body>
</html>",
      "AW_DachablaufOhneFlaeche" );
    }

    /// <summary>
    /// This method is parameterless. The paragraph points the user to the runoff coefficient of the
    /// area assigned to the drain as the thing to check.
    /// </summary>
    public static DitaText AW_DachablaufOhneSollAbfluss()
    {
      return new DitaText( "Måldrenering for regnvann kan ikke bestemmes.",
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
        <p class=""p"">{$"Kontroller om området som er tilordnet avløpet har en gyldig avrenningskoeffisient."}</p>
    </div>
  </body>
</html>",
      "AW_DachablaufOhneSollAbfluss" );
    }

    /// <summary>
    /// Both lengths appear only in the summary, formatted entirely by the caller. The first
    /// argument is the current length and the second is the minimum, matching their order in the
    /// sentence.
    /// </summary>
    public static DitaText AW_DachablaufTsLaengeUnterschritten( string CurTsLänge, string MinTsLänge )
    {
      return new DitaText( $"Seksjonslengden på {CurTsLänge} er mindre enn den påkrevde minimumslengden på {MinTsLänge}.",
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
        <p class=""p"">{$"Juster seksjonslengden eller høyden på takutløpet."}</p>
    </div>
  </body>
</html>",
      "AW_DachablaufTsLaengeUnterschritten" );
    }

    /// <summary>
    /// anzahlBauteile goes before "komponent(er)", and the parenthesised plural lets one text fit
    /// both one and many components. "3" gives "for 3 komponent(er)".
    /// </summary>
    public static DitaText AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe( string anzahlBauteile )
    {
      return new DitaText( $"Rørbunnen ligger ikke i det frostfrie området for {anzahlBauteile} komponent(er).",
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
        <p class=""p"">{$"Kontroller verdiene for overdekkingshøyde og frostfri dybde."}</p>
    </div>
  </body>
</html>",
      "AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe" );
    }

    /// <summary>
    /// bauteil and freiflächenId appear only in the summary, each in quotes. The paragraph contains
    /// a run of spaces that rendering collapses, and it lists the remedies: move the component,
    /// adjust the area, or plan a backflow valve or sewage lifting unit in the flow path.
    /// </summary>
    public static DitaText AW_DeckelKleinerRse( string bauteil, string freiflächenId )
    {
      return new DitaText( $"Komponenten '{bauteil}' ble planlagt i det ikke-oversvømmelige området '{freiflächenId}' og er plassert under tilbakestrømningsnivået.",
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
        <p class=""p"">{$"Vennligst flytt komponenten til et område som kan oversvømmes uten skade, eller juster områdets egenskaper.   Alternativt kan du også planlegge en tilbakeslagsventil eller en kloakkløfteenhet i strømningsveien."}</p>
    </div>
  </body>
</html>",
      "AW_DeckelKleinerRse" );
    }
  }
}
