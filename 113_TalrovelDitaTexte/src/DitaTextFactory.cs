/*
 * Builds the texts for design-check messages. Each static factory method returns a new DitaText
 * made of a one-line title, a small HTML page with the detailed text, and a fixed identifier. The
 * methods share no state and can be called in any order, and each call formats its arguments into
 * new strings. Every argument arrives as a preformatted string, so units, rounding and derived
 * limits are the caller's job. Every HTML page uses the same head and body wrapper, and only the
 * paragraph inside the taskbody div differs from method to method.
 */
using Talrovel.Messages.Contracts;


namespace Talrovel.DitaTexte
{
  public static partial class DitaTextFactory
  {
    /// <summary>
    /// The target-typed new(...) passes title, ditaText and idName by name to the DitaText
    /// constructor. bauteilName appears only in the title, and the body paragraph is fixed text
    /// that does not use it. In the verbatim interpolated page, doubled quotes produce single quote
    /// characters and {{ }} produce the literal braces of the CSS rule. Undoubling either of them
    /// breaks compilation or the style block. The idName is a string literal that equals the method
    /// name, so renaming the method leaves the identifier unchanged.
    /// </summary>
    public static DitaText AbsperrungVorMag (string bauteilName) => new(
      title:
        $"Linia zasilająca przeponowe naczynie wzbiorcze nie może zawierać żadnych elementów typu \"{bauteilName}\".",
      ditaText:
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
        <p class=""p"">{$"Dotyczy to w szczególności MAG przypisanych do generatora termicznego."}</p>
    </div>
  </body>
</html>", idName: "AbsperrungVorMag");


    /// <summary>
    /// The title and the paragraph carry the same sentence, and both put bauteilName inside escaped
    /// quotes. The inner $"..." is evaluated first and its result is placed into the outer page, so
    /// the name appears twice in the resulting DitaText. For example, bauteilName "X" yields "typu
    /// \"X\"." in both the title and the paragraph.
    /// </summary>
    public static DitaText AbsperrungVorSicherheitsVentil (string bauteilName) => new(
      title:
        $"Przewód doprowadzający do zaworu bezpieczeństwa nie może zawierać elementu typu \"{bauteilName}\".",
      ditaText:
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
        <p class=""p"">{$"Przewód doprowadzający do zaworu bezpieczeństwa nie może zawierać elementu typu \"{bauteilName}\"."}</p>
    </div>
  </body>
</html>", idName: "AbsperrungVorSicherheitsVentil");


    /// <summary>
    /// Faktor is inserted directly before a literal percent sign, so the caller passes the bare
    /// number. "80" renders as "(80%)", but passing "80%" would render as "(80%%)". The same
    /// sentence is used for both the title and the paragraph, so the value appears twice.
    /// </summary>
    public static DitaText AbwasserFaktorGleichzeitigkeitKleiner100 (string Faktor) => new(
      title:
        $"Wartość, z jaką obliczane są przepływy objętościowe poszczególnych typów użytkowania, jest mniejsza niż 100% ({Faktor}%).",
      ditaText:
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
        <p class=""p"">{$"Wartość, z jaką obliczane są przepływy objętościowe poszczególnych typów użytkowania, jest mniejsza niż 100% ({Faktor}%)."}</p>
    </div>
  </body>
</html>", idName: "AbwasserFaktorGleichzeitigkeitKleiner100");


    /// <summary>
    /// The method takes no parameters. The title and the paragraph are identical constant text, and
    /// the $ prefixes have no holes, so they produce plain literals. Every call therefore builds
    /// equal content.
    /// </summary>
    public static DitaText AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden () => new(
      title:
        $"Wszystkie ścieżki przepływu wchodzące do jednostki regulacji ciśnienia muszą być zasilane przez ten sam element początkowy.",
      ditaText:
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
        <p class=""p"">{$"Wszystkie ścieżki przepływu wchodzące do jednostki regulacji ciśnienia muszą być zasilane przez ten sam element początkowy."}</p>
    </div>
  </body>
</html>", idName: "AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden");


    /// <summary>
    /// The method is parameterless and the message is constant. The title and the paragraph both
    /// tell the user to delete the heating-surface symbol and insert it again by hand.
    /// </summary>
    public static DitaText AltesHeizflaechenSymbol () => new(
      title:
        $"Nieaktualny symbol powierzchni grzewczej. Usuń symbol i wstaw go ponownie ręcznie.",
      ditaText:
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
        <p class=""p"">{$"Nieaktualny symbol powierzchni grzewczej. Usuń symbol i wstaw go ponownie ręcznie."}</p>
    </div>
  </body>
</html>", idName: "AltesHeizflaechenSymbol");


    /// <summary>
    /// The argument order matters because Anschluss1 is the connection that must not be joined and
    /// Anschluss2 is the one it must not be joined to. With ("A", "B") the text reads "A nie może
    /// być połączony z B.", and swapping the arguments swaps the sentence. Both values are inserted
    /// as-is into the title and into the paragraph.
    /// </summary>
    public static DitaText AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden (string Anschluss1, string Anschluss2) => new(
      title:
        $"{Anschluss1} nie może być połączony z {Anschluss2}.",
      ditaText:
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
        <p class=""p"">{$"{Anschluss1} nie może być połączony z {Anschluss2}."}</p>
    </div>
  </body>
</html>", idName: "AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden");


    /// <summary>
    /// The length limit in the title is fixed text, and no measured value is inserted, so the
    /// caller's computed length never appears in the message. The paragraph comes from an inner
    /// interpolated string that starts on its own line and carries leading and trailing spaces.
    /// That whitespace becomes part of the paragraph markup, and HTML rendering collapses it, so
    /// the displayed text is unaffected.
    /// </summary>
    public static DitaText AnschlussleitungsLaengeHydrantS () => new(
      title:
        $"Indywidualny przewód zasilający do hydrantu ściennego typu S jest dłuższy niż 10 x DN [DIN 1988-600 | Rysunek A.3]",
      ditaText:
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
        <p class=""p"">{
$"        Aby uniknąć stagnacji wody, przewód ten należy skrócić, modyfikując projekt instalacji wody pitnej (\"zapętlenie\" pionu/rury rozdzielczej zgodnie z DIN 1988-600, rys. A.3).    "}</p>
    </div>
  </body>
</html>", idName: "AnschlussleitungsLaengeHydrantS");


    /// <summary>
    /// apparat appears only in the title, wrapped in single quotes, for example ('Filter'). The
    /// paragraph gives a fixed reason, which is avoiding pressure losses in the circulation pipe,
    /// and does not repeat the device name.
    /// </summary>
    public static DitaText ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt (string apparat) => new(
      title:
        $"Niedozwolone urządzenie w rurze cyrkulacyjnej ('{apparat}').",
      ditaText:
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
        <p class=""p"">{$"Aparatura w rurze cyrkulacyjnej nie jest obsługiwana w celu uniknięcia niepotrzebnych strat ciśnienia."}</p>
    </div>
  </body>
</html>", idName: "ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt");


    /// <summary>
    /// The method is parameterless. It reports that no article number can be chosen because the
    /// product is not specified precisely enough. The title and the body are the same sentence.
    /// </summary>
    public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst () => new(
      title:
        $"Nie można określić numeru artykułu, ponieważ produkt nie jest wystarczająco precyzyjnie określony.",
      ditaText:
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
        <p class=""p"">{$"Nie można określić numeru artykułu, ponieważ produkt nie jest wystarczająco precyzyjnie określony."}</p>
    </div>
  </body>
</html>", idName: "ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst");


    /// <summary>
    /// The method is parameterless. It differs from the previous message in its cause: no product
    /// exists for the looked-up number. Callers pick one method or the other to state which lookup
    /// failed.
    /// </summary>
    public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert () => new(
      title:
        $"Nie można określić numeru artykułu, ponieważ nie istnieje żaden produkt o numerze TGA.",
      ditaText:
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
        <p class=""p"">{$"Nie można określić numeru artykułu, ponieważ nie istnieje żaden produkt o numerze TGA."}</p>
    </div>
  </body>
</html>", idName: "ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert");


    /// <summary>
    /// ProduktLink is interpolated unchanged into both the title and the paragraph, at the end of
    /// the sentence that says the data record holds no article number. Whatever string the caller
    /// passes is shown in both places.
    /// </summary>
    public static DitaText ArtikelnummerKonnteNichtAusVdiBestimmtWerden (string ProduktLink) => new(
      title:
        $"Nie można określić numeru artykułu. Żaden numer artykułu nie jest przechowywany w rekordzie danych VDI dla {ProduktLink}.",
      ditaText:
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
        <p class=""p"">{$"Nie można określić numeru artykułu. Żaden numer artykułu nie jest przechowywany w rekordzie danych VDI dla {ProduktLink}."}</p>
    </div>
  </body>
</html>", idName: "ArtikelnummerKonnteNichtAusVdiBestimmtWerden");


    /// <summary>
    /// This method follows the same pattern as the previous one, but the text says no unique record
    /// was found for ProduktLink rather than that the record lacks a number. The value is inserted
    /// as-is into both the title and the paragraph.
    /// </summary>
    public static DitaText ArtikelnummerKonnteNichtEindeutigBestimmtWerden (string ProduktLink) => new(
      title:
        $"Nie można było określić numeru artykułu. Nie znaleziono unikalnego rekordu danych TGA dla {ProduktLink}.",
      ditaText:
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
        <p class=""p"">{$"Nie można było określić numeru artykułu. Nie znaleziono unikalnego rekordu danych TGA dla {ProduktLink}."}</p>
    </div>
  </body>
</html>", idName: "ArtikelnummerKonnteNichtEindeutigBestimmtWerden");


    /// <summary>
    /// The method is parameterless. It reports an invalid flow path whose last section has no
    /// determinable factor. The title and the body are identical.
    /// </summary>
    public static DitaText AutoTeilstreckeAlsLetzteFliesswegTeilstrecke () => new(
      title:
        $"Nieprawidłowa ścieżka przepływu. W szczególności nie można określić czynnika ostatniej sekcji ścieżki przepływu.",
      ditaText:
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
        <p class=""p"">{$"Nieprawidłowa ścieżka przepływu. W szczególności nie można określić czynnika ostatniej sekcji ścieżki przepływu."}</p>
    </div>
  </body>
</html>", idName: "AutoTeilstreckeAlsLetzteFliesswegTeilstrecke");


    /// <summary>
    /// The drainage area name appears only in the title, inside escaped quotes. The paragraph
    /// states the general rule that all outlets must discharge into one common channel. It also
    /// suggests splitting the area into several areas when that is not possible.
    /// </summary>
    public static DitaText AW_AblaufeFlaecheAnEinKanal (string entwässerungsflächenName) => new(
      title:
        $"Wszystkie odpływy z obszaru odwadniania \"{entwässerungsflächenName}\" muszą być odprowadzane do wspólnego kanału.",
      ditaText:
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
        <p class=""p"">{$"Wszystkie odpływy obszaru muszą być odprowadzane do wspólnego kanału. Jeśli nie jest to możliwe, należy podzielić obszar na kilka obszarów."}</p>
    </div>
  </body>
</html>", idName: "AW_AblaufeFlaecheAnEinKanal");


    /// <summary>
    /// entwässerungsflächenName is used only in the title. The paragraph explains the rule in
    /// general terms: once one outlet of the area drains into a retention space, all the other
    /// outlets must drain into that same space.
    /// </summary>
    public static DitaText AW_AlleAblaeufeInDenselbenRueckhalteraum (string entwässerungsflächenName) => new(
      title:
        $"Wszystkie odpływy z obszaru odwadniania \"{entwässerungsflächenName}\" muszą wpływać do tego samego obszaru retencji wody deszczowej.",
      ditaText:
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
        <p class=""p"">{$"Jeśli odpływ z obszaru odwadniania odprowadza wodę do obszaru retencji wody deszczowej, wówczas wszystkie inne odpływy z obszaru odwadniania muszą również odprowadzać wodę do tego samego obszaru retencji wody deszczowej."}</p>
    </div>
  </body>
</html>", idName: "AW_AlleAblaeufeInDenselbenRueckhalteraum");


    /// <summary>
    /// All three values are preformatted strings inserted as-is. The title puts a space after "DN",
    /// so "100" renders as "DN 100". The title ends with a bracketed standard reference, and the
    /// paragraph repeats the sentence without that reference.
    /// </summary>
    public static DitaText AW_AnlaufBedingungMitSimulationNichtErfuellt (string rohrNennweite,
                                                                         string verfügbarerAnlaufVolumenstrom,
                                                                         string qaMin                            ) => new(
      title:
        $"Wybrana rura w DN {rohrNennweite} nie spełnia warunku rozruchu. Dostępny rozruchowy przepływ objętościowy {verfügbarerAnlaufVolumenstrom} musi być większy niż QAₘᵢₙ = {qaMin}. [DIN 1986-100 | Paragraf 14.3.5]",
      ditaText:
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
        <p class=""p"">{$"Wybrana rura w DN {rohrNennweite} nie spełnia warunku rozruchu. Dostępny rozruchowy przepływ objętościowy {verfügbarerAnlaufVolumenstrom} musi być większy niż QAₘᵢₙ = {qaMin}."}</p>
    </div>
  </body>
</html>", idName: "AW_AnlaufBedingungMitSimulationNichtErfuellt");


    /// <summary>
    /// The caller supplies qaMinPlus20Percent already multiplied, so the text does no arithmetic.
    /// For example, QAmin 5 is passed as "6", and the title reads "1,2 * QAₘᵢₙ = 6". Unlike the
    /// simulation variant above, the title has no space after "DN", so "100" renders as "DN100".
    /// The paragraph is constant text padded with spaces that rendering collapses.
    /// </summary>
    public static DitaText AW_AnlaufBedingungNichtErfuellt (string rohrNennweite,
                                                            string qaVorh,
                                                            string qaMinPlus20Percent ) => new(
      title:
        $"Wybrana rura w DN{rohrNennweite} nie spełnia warunku rozruchu dla odwodnienia ciśnieniowego: QAᵥₒᵣₕ = {qaVorh} musi być większa niż 1,2 * QAₘᵢₙ = {qaMinPlus20Percent}. [DIN 1986-100 | Paragraf 14.3.5]",
      ditaText:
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
        <p class=""p"">{$"       Warunek rozruchu QAᵥₒᵣₕ większy niż 1,2 * QAₘᵢₙ nie jest spełniony dla wybranej rury.     "}</p>
    </div>
  </body>
</html>", idName: "AW_AnlaufBedingungNichtErfuellt");


    /// <summary>
    /// Each value is followed by a literal "m", so callers pass plain numbers. The arguments
    /// ("1.5", "0.8") give "co najmniej 1.5m (obecnie: 0.8m)". The paragraph uses only
    /// mindestLaengeAnschlussFrei, so the current length appears in the title alone.
    /// </summary>
    public static DitaText AW_AnschlussfreieZoneNachBackFlip (string mindestLaengeAnschlussFrei,
                                                              string anschlussFreiAktuell       ) => new(
      title:
        $"Po BackFlip wymagana jest \"strefa wolna od połączeń\" o długości co najmniej {mindestLaengeAnschlussFrei}m (obecnie: {anschlussFreiAktuell}m). [Geberit]",
      ditaText:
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
        <p class=""p"">{$"Wyładowanie nie może występować przez co najmniej {mindestLaengeAnschlussFrei}m."}</p>
    </div>
  </body>
</html>", idName: "AW_AnschlussfreieZoneNachBackFlip");


    /// <summary>
    /// count is inserted mid-sentence as-is, with no pluralisation, so the wording is the same for
    /// any value, including "0" or "1". The title and the paragraph carry the same sentence.
    /// </summary>
    public static DitaText AW_AnzahlKonvertiertVonSwNachLT (string count) => new(
      title:
        $"Przekroje zostały {count} przekonwertowane z SW na LT.",
      ditaText:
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
        <p class=""p"">{$"Przekroje zostały {count} przekonwertowane z SW na LT."}</p>
    </div>
  </body>
</html>", idName: "AW_AnzahlKonvertiertVonSwNachLT");


    /// <summary>
    /// displayName appears in the title inside escaped quotes. The paragraph gives the consequence:
    /// components without an assigned open area are left out of the backflow validation.
    /// </summary>
    public static DitaText AW_BauteilOhneFreiflaeche (string displayName) => new(
      title:
        $"Komponent \"{displayName}\" nie jest przypisany do obszaru otwartego.",
      ditaText:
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
        <p class=""p"">{$"Komponenty bez przypisanego obszaru otwartego są ignorowane podczas walidacji przepływu zwrotnego."}</p>
    </div>
  </body>
</html>", idName: "AW_BauteilOhneFreiflaeche");


    /// <summary>
    /// The method is parameterless. The paragraph tells the user to check the nominal width of the
    /// section or to replace the valve with a vent terminal above the roof.
    /// </summary>
    public static DitaText AW_BelueftungsventilZuKlein () => new(
      title:
        $"Nominalna szerokość sekcji nie może być większa niż dostępne zawory wentylacyjne.",
      ditaText:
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
        <p class=""p"">{$"Należy sprawdzić nominalną szerokość sekcji lub zastąpić zawór wentylacyjny punktem końcowym wentylacji nad dachem."}</p>
    </div>
  </body>
</html>", idName: "AW_BelueftungsventilZuKlein");


    /// <summary>
    /// The method is parameterless. The title carries a bracketed standard reference, and the
    /// paragraph gives the remedy, which is to replace the valve with a vent terminal.
    /// </summary>
    public static DitaText AW_BelüftungsVentilAnHebeanlage () => new(
      title:
        $"Zawory wentylacyjne nie mogą być używane do wentylacji zbiorników, np. stacji podnoszenia. [DIN 1986-100 | Paragraf 6.5.5]",
      ditaText:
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
        <p class=""p"">{$"Zawór wentylacyjny należy zastąpić punktem końcowym wentylacji."}</p>
    </div>
  </body>
</html>", idName: "AW_BelüftungsVentilAnHebeanlage");


    /// <summary>
    /// The method is parameterless. The title states the rule about the last element of the
    /// downpipe. The paragraph adds that a horizontal section must follow before the discharge
    /// reaches the collecting pipe.
    /// </summary>
    public static DitaText AW_BottomTurnNichtLetztesBauteil () => new(
      title:
        $"BottomTurn musi być ostatnim elementem rury spustowej. [Geberit]",
      ditaText:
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
        <p class=""p"">{$"BottomTurn musi być zakończony poziomym odcinkiem, zanim będzie mógł zostać odprowadzony do rury zbiorczej."}</p>
    </div>
  </body>
</html>", idName: "AW_BottomTurnNichtLetztesBauteil");


    /// <summary>
    /// The method is parameterless. The paragraph literal contains a run of spaces between its two
    /// sentences, and HTML rendering collapses that run to a single space.
    /// </summary>
    public static DitaText AW_DachablaufOhneDachflaeche () => new(
      title:
        $"Proces nie jest przypisany do obszaru i nie ma zdefiniowanego procesu docelowego.",
      ditaText:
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
        <p class=""p"">{$"Upewnij się, że dla odpływu określono prawidłowy dach lub obszar otwarty.      Alternatywnie można zdefiniować docelowe odwodnienie odpływu."}</p>
    </div>
  </body>
</html>", idName: "AW_DachablaufOhneDachflaeche");


    /// <summary>
    /// The method is parameterless and close in meaning to the previous message. This one also lets
    /// the area be taken from the assigned roof or open space, not only from the outlet itself.
    /// </summary>
    public static DitaText AW_DachablaufOhneFlaeche () => new(
      title:
        $"Odwodnienie bez specyfikacji obszaru lub zdefiniowanego docelowego odwodnienia.",
      ditaText:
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
        <p class=""p"">{$"Należy upewnić się, że obszar jest określony albo w odpływie, albo w przypisanym dachu lub otwartej przestrzeni. Alternatywnie można określić docelowy odpływ odpływu."}</p>
    </div>
  </body>
</html>", idName: "AW_DachablaufOhneFlaeche");


    /// <summary>
    /// The method is parameterless. The title says the target rainwater discharge cannot be
    /// determined, and the paragraph points to the runoff coefficient of the area assigned to the
    /// outlet.
    /// </summary>
    public static DitaText AW_DachablaufOhneSollAbfluss () => new(
      title:
        $"Nie można określić docelowego odprowadzania wody deszczowej.",
      ditaText:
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
        <p class=""p"">{$"Sprawdź, czy obszar przypisany do odpływu ma prawidłowy współczynnik spływu."}</p>
    </div>
  </body>
</html>", idName: "AW_DachablaufOhneSollAbfluss");


    /// <summary>
    /// Both lengths are inserted as-is with no unit appended. A caller that wants a unit shown must
    /// include it in the strings, for example "0.3 m" and "0.5 m". The paragraph is fixed advice to
    /// adjust the section length or the outlet height.
    /// </summary>
    public static DitaText AW_DachablaufTsLaengeUnterschritten (string CurTsLänge,
                                                                string MinTsLänge) => new(
      title:
        $"Długość sekcji {CurTsLänge} jest mniejsza niż wymagana minimalna długość sekcji {MinTsLänge}.",
      ditaText:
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
        <p class=""p"">{$"Dostosuj długość sekcji lub wysokość wylotu dachowego."}</p>
    </div>
  </body>
</html>", idName: "AW_DachablaufTsLaengeUnterschritten");


    /// <summary>
    /// anzahlBauteile is a preformatted count that appears only in the title. The paragraph is
    /// fixed advice to check the cover height and the frost-free depth values.
    /// </summary>
    public static DitaText AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe (string anzahlBauteile) => new(
      title:
        $"Podstawa rury nie znajduje się w obszarze wolnym od mrozu dla komponentów {anzahlBauteile}.",
      ditaText:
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
        <p class=""p"">{$"Sprawdź wartości wysokości pokrywy i głębokości wolnej od mrozu."}</p>
    </div>
  </body>
</html>", idName: "AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe");
  }
}
