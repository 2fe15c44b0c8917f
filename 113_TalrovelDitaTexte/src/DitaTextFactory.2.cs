/*
 * Builds the texts for individual drainage-planning messages as DitaText values, with one static
 * factory method per message. Each method pairs a short one-line text with a full HTML help page
 * and passes a key string that repeats its own name. Caller-supplied strings are spliced into the
 * texts by C# interpolation. The HTML is a verbatim interpolated string whose body paragraph is
 * produced by an inner interpolated string. The methods keep no state and do not call one another,
 * so they can be called in any order and any number of times.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
       
        /// <summary>
        /// Both arguments arrive already formatted as strings and appear inside quotes in the short
        /// text only. The HTML advice paragraph has no placeholders, so the help page is the same
        /// for every component and area.
        /// </summary>
        public static DitaText AW_DeckelKleinerRse(string bauteil, string freiflächenId)
    {
        // The CSS braces are written as {{ and }} because the whole page is an interpolated
        // string; a single brace added here would be read as an interpolation hole and would not
        // compile. The page text begins with a line break, since it starts right after the opening
        // quote. The dlg_sprache value is a literal equal to the method name, so renaming the
        // method does not change it.
        return new DitaText(dita: $@"Komponent ""{bauteil}"" został zaplanowany w obszarze niezalewowym ""{freiflächenId}"" i znajduje się poniżej poziomu przepływu zwrotnego.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Przenieś komponent do obszaru, który może zostać zalany bez uszkodzeń lub dostosuj właściwości obszaru.   Alternatywnie można również zaplanować zawór zwrotny lub jednostkę podnoszącą ścieki na ścieżce przepływu."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DeckelKleinerRse");
    }

        /// <summary>
        /// All three values are preformatted strings, so number format and units come from the
        /// caller. The short text puts "DN " before the first value and adds no unit to the other
        /// two; for example, "100" prints as "DN 100".
        /// </summary>
        public static DitaText AW_DimensionierungKeinRohrGrossGenug(string rohrNennweite, string abflussQtot, string rohrAbflussQmax)
    {
        // Only the short text uses the parameters. The HTML paragraph is fixed, so the nested
        // $@"..." hole contributes only a constant sentence.
        return new DitaText(dita: $@"Największa dostępna rura w DN {rohrNennweite} nie jest wystarczająco duża, aby poradzić sobie z rozładowaniem {abflussQtot}. Maksymalna wartość {rohrAbflussQmax} jest możliwa przy użyciu tej rury i ustawionego gradientu.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Sprawdź, czy sekwencja rur w sekcji zawiera wystarczająco duże rury. Problem może być również spowodowany stałymi średnicami nominalnymi."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DimensionierungKeinRohrGrossGenug");
    }

        /// <summary>
        /// Takes no parameters, so both texts are constants and every call yields equal content.
        /// Its HTML advice paragraph is word for word the same as the next method's; only the short
        /// text and the key differ.
        /// </summary>
        public static DitaText AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken()
    {
        return new DitaText(dita: $@"Można użyć tylko dokładnie 1 wentylacji głównej lub dokładnie 1 rury spustowej.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Sprawdź odpowiednie sekcje."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken");
    }

        /// <summary>
        /// Uses the same fixed advice paragraph as the method above, so changing that advice means
        /// editing both methods.
        /// </summary>
        public static DitaText AW_DirekteNebenLueftungOhneHauptLueftung()
    {
        return new DitaText(dita: $@"Bezpośredni system wentylacji wtórnej musi kończyć się głównym systemem wentylacji.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Sprawdź odpowiednie sekcje."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DirekteNebenLueftungOhneHauptLueftung");
    }

        /// <summary>
        /// The short text and the HTML paragraph carry the same sentence, so a wording change has
        /// to be made in both places to keep the two texts matching.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungDimensionierungAbgebrochen()
    {
        return new DitaText(dita: $@"Optymalizacja szerokości nominalnej została anulowana. Jako wynik przyjęto najlepszy rozkład szerokości nominalnej do tego momentu.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Optymalizacja szerokości nominalnej została anulowana. Jako wynik przyjęto najlepszy rozkład szerokości nominalnej do tego momentu."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DruckEntwaesserungDimensionierungAbgebrochen");
    }

        /// <summary>
        /// As in the method above, one sentence appears twice, once as the short text and once as
        /// the HTML paragraph.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungFallleitungFehlt()
    {
        return new DitaText(dita: $@"Niekompletny ciśnieniowy system odwadniający. Na ścieżce przepływu brakuje rury spustowej.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Niekompletny ciśnieniowy system odwadniający. Na ścieżce przepływu brakuje rury spustowej."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DruckEntwaesserungFallleitungFehlt");
    }

        /// <summary>
        /// Takes the same three arguments as the next method, but only its short text uses them.
        /// Its HTML paragraph has no holes, so maxDruckÜberschreitung reaches the user only through
        /// the short text.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungInternUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
    {
        // The leading and trailing runs of spaces inside the inner $@ string are kept in the
        // generated HTML. A browser collapses them when rendering, so they do not show on the
        // page.
        return new DitaText(dita: $@"Zbyt duże ciśnienie dyspozycyjne: ciśnienie geodezyjne {verfügbarerDruck} w ścieżce przepływu jest {fließDruck} większe niż strata ciśnienia przy docelowym przepływie objętościowym. Wewnętrzne maksimum: {maxDruckÜberschreitung}.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"       Nie znaleziono takiego rozkładu średnicy nominalnej, aby dostępne ciśnienie w ścieżce przepływu było wystarczająco zredukowane przez wynikającą z tego stratę ciśnienia przy ustawionym natężeniu przepływu.       Sprawdź ustawioną serię rur i opcje obliczeń.     "}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DruckEntwaesserungMaxAbweichungInternUeberschritten");
    }

        /// <summary>
        /// Unlike the method above, the HTML paragraph also prints maxDruckÜberschreitung and
        /// appends " hPa", while the short text prints it bare. Passing "50" yields "Maksimum: 50."
        /// in the short text and "50 hPa" on the page. A value that already carries its unit would
        /// therefore show the unit twice on the page.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxAbweichungUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
    {
        // The short text reuses the same three values in the same order as the method above. The
        // first is the available pressure and the second is the amount by which it exceeds the
        // loss.
        return new DitaText(dita: $@"Zbyt duże dostępne ciśnienie: ciśnienie geodezyjne {verfügbarerDruck} w ścieżce przepływu jest {fließDruck} większe niż strata ciśnienia przy docelowym przepływie objętościowym. Maksimum: {maxDruckÜberschreitung}.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"       Nie znaleziono nominalnego rozkładu wielkości, więc dostępne ciśnienie w ścieżce przepływu jest wystarczająco zmniejszone przez wynikającą z tego stratę ciśnienia przy ustawionym natężeniu przepływu.       Dostępne ciśnienie może być maksymalnie {maxDruckÜberschreitung} hPa większe niż strata ciśnienia na ścieżce przepływu.       Należy sprawdzić ustawioną serię rur i opcje obliczeń.     "}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DruckEntwaesserungMaxAbweichungUeberschritten");
    }

        /// <summary>
        /// Takes four values, but the short text uses only the first two. The allowed and current
        /// downpipe lengths appear only in the HTML paragraph, which repeats the short text and
        /// then adds both lengths.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMaxUnterdruckUeberschritten(string maxunterdruck, string vorhandenerDruck, string maximalZulässigeFallleitungshöhe, string aktuelleHöhe)
    {
        // The paragraph uses a regular $"..." string rather than a verbatim one, so \t\t becomes
        // two real tab characters at its start. In a $@ string the same characters would stay as a
        // literal backslash followed by a letter.
        return new DitaText(dita: $@"Maksymalne dopuszczalne podciśnienie {maxunterdruck} zostało przekroczone. Aktualne ciśnienie wewnętrzne wynosi: {vorhandenerDruck}.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" \t\tMaksymalne dopuszczalne podciśnienie {maxunterdruck} zostało przekroczone. Aktualne ciśnienie wewnętrzne wynosi: {vorhandenerDruck}. Długość rury spustowej do punktu rozprężania nie może przekraczać {maximalZulässigeFallleitungshöhe}. Aktualna długość rury spustowej wynosi {aktuelleHöhe}."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DruckEntwaesserungMaxUnterdruckUeberschritten");
    }

        /// <summary>
        /// The short text states the shortfall using both values. The HTML advice uses neither, so
        /// the numbers are visible only in the short text.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMinAbweichungUnterschritten(string verfügbarerDruck, string fehlenderDruck)
    {
        // As in the other pressure messages, the inner paragraph is padded with spaces that the
        // rendered page collapses.
        return new DitaText(dita: $@"Niewystarczające dostępne ciśnienie: strata ciśnienia w ścieżce przepływu przekracza dostępne ciśnienie {verfügbarerDruck} o {fehlenderDruck}.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"       Nie znaleziono rozkładu rozmiaru nominalnego, dla którego strata ciśnienia w ścieżce przepływu byłaby wystarczająco niska.       Sprawdź ustawioną serię rur i opcje obliczeń.     "}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DruckEntwaesserungMinAbweichungUnterschritten");
    }

        /// <summary>
        /// Both values appear only in the short text, in the order minimum velocity, then target
        /// volume flow. The HTML gives fixed advice about the velocity options and the pipe series.
        /// </summary>
        public static DitaText AW_DruckEntwaesserungMinFliessgUnterschritten(string mindestFliessGeschw, string sollVolumenstrom)
    {
        return new DitaText(dita: $@"Minimalna prędkość przepływu {mindestFliessGeschw} nie jest spełniona przez żadną z dostępnych rur dla docelowego przepływu objętościowego {sollVolumenstrom}.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Sprawdź prędkości przepływu ustawione w opcjach i w razie potrzeby wybierz odpowiednią serię rur."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DruckEntwaesserungMinFliessgUnterschritten");
    }

        /// <summary>
        /// Takes no parameters; both texts are constant, so every call returns equal content.
        /// </summary>
        public static DitaText AW_DruckentwaesserungsFliesswegOhneDachablauf()
    {
        return new DitaText(dita: $@"Ścieżka przepływu odwodnienia ciśnieniowego musi zawsze zaczynać się od wpustu dachowego.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Sprawdź powiązaną sekcję."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DruckentwaesserungsFliesswegOhneDachablauf");
    }

        /// <summary>
        /// The short text here is a bare phrase with no sentence punctuation. The full rule
        /// sentence appears only in the HTML paragraph.
        /// </summary>
        public static DitaText AW_DruckleitungOhneHebeanlage()
    {
        return new DitaText(dita: $@"Rura ciśnieniowa bez jednostki podnoszącej", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Rura ciśnieniowa musi zaczynać się od jednostki podnoszącej ścieki."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DruckleitungOhneHebeanlage");
    }

        /// <summary>
        /// Like the other parameterless messages that restate themselves, the short text and the
        /// paragraph carry one identical sentence.
        /// </summary>
        public static DitaText AW_DruckrohrLeitungOhneEingehendeTS()
    {
        return new DitaText(dita: $@"Nieprawidłowa instalacja rurowa pod ciśnieniem: nie ma przychodzącego podrozdziału ścieków.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Nieprawidłowa instalacja rurowa pod ciśnieniem: nie ma przychodzącego podrozdziału ścieków."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DruckrohrLeitungOhneEingehendeTS");
    }

        /// <summary>
        /// teilstreckenTyp is printed inside double quotes in the short text. In the verbatim
        /// string each quote is written as a doubled quote, which yields one quote character on
        /// each side of the value.
        /// </summary>
        public static DitaText AW_DR_EndetNichtMitFallleitung(string teilstreckenTyp)
    {
        return new DitaText(dita: $@"Nieprawidłowy typ sekcji ""{teilstreckenTyp}"" zamiast rury spustowej.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Ścieżka przepływu drenażu ciśnieniowego musi kończyć się rurą spustową."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DR_EndetNichtMitFallleitung");
    }

        /// <summary>
        /// Takes no parameters. The short text ends with a bracketed reference tag, and the
        /// paragraph explains why the rule applies.
        /// </summary>
        public static DitaText AW_DR_FallNennweitenVergroesserung()
    {
        return new DitaText(dita: $@"Zwiększenie średnicy nominalnej rur spustowych [DIN 1986-100 | Paragraf 14.3.2]", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Należy unikać zwiększania średnicy rury spustowej, ponieważ zwykle prowadzi to do przerwania przepływu pod ciśnieniem."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DR_FallNennweitenVergroesserung");
    }

        /// <summary>
        /// Both texts are constant. The short text states the orientation rule and the HTML adds
        /// the reason for it.
        /// </summary>
        public static DitaText AW_DuekerNichtWaagerecht()
    {
        return new DitaText(dita: $@"Kieszenie transportowe można planować tylko w poziomie.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Aby zapobiec cofaniu się kondensatu, kieszenie transportowe muszą być instalowane poziomo."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_DuekerNichtWaagerecht");
    }

        /// <summary>
        /// Takes no parameters and returns constant texts, with generic advice to check the pipe
        /// network.
        /// </summary>
        public static DitaText AW_eineHebeanlageimFließweg()
    {
        return new DitaText(dita: $@"Niedozwolone jest planowanie kilku stacji podnoszenia w jednej ścieżce przepływu.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Należy sprawdzić projekt sieci rurociągów."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_eineHebeanlageimFließweg");
    }

        /// <summary>
        /// Both heights are strings, so the compiler cannot catch swapped arguments. A call with
        /// them reversed would print the heights in the wrong roles, each inside quotes.
        /// </summary>
        public static DitaText AW_EingangsHöheGrößerGleichAusgangsHöhe(string eingangshöhe, string ausgangshöhe)
    {
        return new DitaText(dita: $@"Wysokość wejściowa ""{eingangshöhe}"" musi być większa lub równa wysokości wyjściowej ""{ausgangshöhe}"".", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Sprawdź wartości wysokości wejściowej i wyjściowej."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_EingangsHöheGrößerGleichAusgangsHöhe");
    }

        /// <summary>
        /// The area name appears in quotes in the short text only. The HTML states the general rule
        /// without naming the area.
        /// </summary>
        public static DitaText AW_Entwaesserungsflaechen_Abflusswirksam(string entwässerungsflächenName)
    {
        return new DitaText(dita: $@"Obszar odwadniania ""{entwässerungsflächenName}"" nie jest odwadniany.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Wszystkie obszary odwadniania muszą być odwadniane."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_Entwaesserungsflaechen_Abflusswirksam");
    }

        /// <summary>
        /// ns goes into both texts, and each text follows it with " l/s", so the caller passes the
        /// bare number. For example, "4" renders as "NS 4 l/s" in both places.
        /// </summary>
        public static DitaText AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden(string ns)
    {
        // The inner $@ hole contains its own interpolation of ns, evaluated while the outer string
        // is built, so both texts show the same value.
        return new DitaText(dita: $@"Nie można było określić odpowiedniego separatora tłuszczu dla wielkości nominalnej NS {ns} l/s.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Nie można było określić odpowiedniego separatora tłuszczu dla wielkości nominalnej NS {ns} l/s."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden");
    }

        /// <summary>
        /// Takes no parameters. The short text rejects the chosen product and the HTML asks for a
        /// different one.
        /// </summary>
        public static DitaText AW_FaekalienHebeanlage()
    {
        return new DitaText(dita: $@"Wybrany produkt nie nadaje się do ścieków zawierających fekalia.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Wybierz inny produkt o odpowiednich właściwościach."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_FaekalienHebeanlage");
    }

        /// <summary>
        /// The count is printed as given, in the short text only. The HTML advice paragraph is
        /// fixed.
        /// </summary>
        public static DitaText AW_FehlendeDeckelhoehe(string anzahlBauteile)
    {
        // The property name is quoted with doubled quotes in both the verbatim short text and the
        // verbatim inner paragraph, and each pair renders as a single quote character.
        return new DitaText(dita: $@"Wprowadzenie ""wysokości pokrywy"" jest wymagane dla komponentów {anzahlBauteile} w celu walidacji wysokości.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Należy dodać ""wysokość pokrywy"" we właściwościach komponentu."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_FehlendeDeckelhoehe");
    }

        /// <summary>
        /// The paragraph uses a regular string, so the element name is quoted with \" escapes
        /// rather than the doubled quotes that the verbatim strings use.
        /// </summary>
        public static DitaText AW_FehlenderBackFlip()
    {
        return new DitaText(dita: $@"Nie ma BackFlip na początku rury spustowej po opóźnieniu rury spustowej. [Geberit]", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Aby zapewnić zwiększoną wydajność odwadniania, na początku rury spustowej wymagany jest element \"BackFlip\"."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_FehlenderBackFlip");
    }

        /// <summary>
        /// Parallel to the method above for the other end of the downpipe, but here the element
        /// name in the HTML is not placed in quotes.
        /// </summary>
        public static DitaText AW_FehlenderBottomTurn()
    {
        return new DitaText(dita: $@"Na końcu rury spustowej nie występuje BottomTurn. [Geberit]", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Aby zapewnić zwiększoną wydajność odwadniania, na końcu rury spustowej wymagany jest element BottomTurn."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_FehlenderBottomTurn");
    }

        /// <summary>
        /// The short text quotes with doubled quotes because it is verbatim, and the paragraph
        /// quotes with \" because it is a regular string. Both produce a plain quote character.
        /// </summary>
        public static DitaText AW_FehlendeRohrSohle()
    {
        return new DitaText(dita: $@"Do obliczeń wysokości wymagane jest wprowadzenie ""Odwrócenia rury"".", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Jeśli wymagane jest obliczenie wysokości, należy dodać \"podstawę rury\" we właściwościach komponentu."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_FehlendeRohrSohle");
    }

        /// <summary>
        /// The short text and the paragraph carry the same sentence, except that the short text
        /// adds a bracketed tag the paragraph lacks.
        /// </summary>
        public static DitaText AW_FehlendesVakuumVentil()
    {
        return new DitaText(dita: $@"W ścieżce przepływu nie ma zaworu próżniowego. [ACO]", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"W ścieżce przepływu nie ma zaworu próżniowego."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_FehlendesVakuumVentil");
    }

        /// <summary>
        /// maxDuekerAbstand appears in both texts, but only the HTML appends " m". Passing "6"
        /// prints it bare in the short text and as "6 m" on the page, so a value that already
        /// includes "m" would show the unit twice there.
        /// </summary>
        public static DitaText AW_FehlendeTransportTasche(string maxDuekerAbstand)
    {
        return new DitaText(dita: $@"Worki transportowe muszą być dostarczane co najmniej co {maxDuekerAbstand} w rozdzielaczach. [ACO]", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Aby zapobiec cofaniu się kondensatu, co {maxDuekerAbstand} m należy zapewnić kieszenie transportowe."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_FehlendeTransportTasche");
    }

        /// <summary>
        /// Takes no parameters. Both texts are constant and ask for a missing nominal size input.
        /// </summary>
        public static DitaText AW_FettabscheiderNenngroesseNsFehlt()
    {
        return new DitaText(dita: $@"Rozmiar nominalny NS jest wymagany do zaprojektowania separatora tłuszczu.", ditaText: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Rozmiar nominalny NS należy wprowadzić we właściwościach komponentu."}</p>
    </div>
  </body>
</html>", dlg_sprache: "AW_FettabscheiderNenngroesseNsFehlt");
    }
    }
}
