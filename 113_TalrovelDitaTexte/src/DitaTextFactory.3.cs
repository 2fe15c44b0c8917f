/*
 * Builds Polish-language validation messages for a drainage pipe-network design as DitaText
 * values. Each static method takes strings that are already formatted and puts them into a short
 * plain-text sentence and into a fixed HTML page. It then passes its own name as the third
 * constructor argument. No state is shared and no call order is needed, because each call
 * constructs a fresh object from its arguments alone. The HTML skeleton is the same in every
 * method: a UTF-8 meta tag, a link to commonltr.css, an inline body font rule and one paragraph.
 * Where the short text ends with a bracketed norm-and-paragraph reference, the HTML paragraph
 * leaves that reference out.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports a flow velocity below the target. Actual comes first, then target, and both are
        /// inserted exactly as given. The caller therefore supplies units and number formatting.
        /// For example, "0.6 m/s" and "0.7 m/s" appear in the sentence in that order.
        /// </summary>
        public static DitaText AW_IstKleinerSollFliessgeschw(string istFließgeschw, string sollFließgeschw)
        {
            // The short text carries a trailing bracketed reference, and the HTML paragraph
            // repeats the same sentence without it. Any wording change has to be made in both
            // strings or the two forms drift apart.
            return new DitaText(
                $"Rzeczywista prędkość przepływu w sekcji {istFließgeschw} jest mniejsza niż docelowa prędkość przepływu {sollFließgeschw}. [DIN 1986-100 | Paragraf 14.3.2]",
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
        <p class=""p"">{$"Rzeczywista prędkość przepływu w sekcji {istFließgeschw} jest mniejsza niż docelowa prędkość przepływu {sollFließgeschw}."}</p>
    </div>
  </body>
</html>", nameof(AW_IstKleinerSollFliessgeschw));
        }

        /// <summary>
        /// Volume-flow counterpart of the previous method, with the same argument order (actual,
        /// then target). Because these are interpolated strings, a null argument appears as nothing
        /// and leaves a gap in the sentence rather than throwing.
        /// </summary>
        public static DitaText AW_IstKleinerSollVolumenstrom(string istVolumenstrom, string sollVolumenstrom)
        {
            // In this verbatim interpolated string, each doubled quote becomes one quote in the
            // output. The doubled braces around the CSS body rule become literal braces. A single
            // brace added there would be read as an interpolation hole.
            return new DitaText(
                $"Rzeczywisty przepływ objętościowy sekcji {istVolumenstrom} jest mniejszy niż wymagany docelowy przepływ objętościowy {sollVolumenstrom}. [DIN 1986-100 | Paragraf 14.3.4]",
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
        <p class=""p"">{$"Rzeczywisty przepływ objętościowy sekcji {istVolumenstrom} jest mniejszy niż wymagany docelowy przepływ objętościowy {sollVolumenstrom}."}</p>
    </div>
  </body>
</html>", nameof(AW_IstKleinerSollVolumenstrom));
        }

        /// <summary>
        /// Takes no arguments, so both texts are constant and every call produces the same content.
        /// </summary>
        public static DitaText AW_KeinRohrInBemessungstabellenGroesse()
        {
            // The last argument is nameof of this method, so it evaluates to the method's own
            // name. Renaming the method changes the value passed to DitaText. Copying a method as
            // a template means this argument must be changed to the new method's name.
            return new DitaText(
                $"Brak dostępnych rur w tabeli wymiarowania.",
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
        <p class=""p"">{$"Brak dostępnych rur w tabeli wymiarowania."}</p>
    </div>
  </body>
</html>", nameof(AW_KeinRohrInBemessungstabellenGroesse));
        }

        /// <summary>
        /// The first argument is the minimum diameter that was not available, and the second is the
        /// diameter used instead. Both follow a literal "DN " in the template, so callers pass only
        /// the number. For example, "100" and "125" give "DN 100" and "DN 125", while passing "DN
        /// 100" would print "DN DN 100".
        /// </summary>
        public static DitaText AW_KeinRohrMitNennweiteGroßGenug(string mindestNennweite, string rohrNennweite)
        {
            // The HTML keeps both sentences of the short text, including the >= comparison, and
            // drops only the closing reference.
            return new DitaText(
                $"Brak dostępnych rur o średnicy nominalnej >= DN {mindestNennweite}. Kontynuuj z rurą w DN {rohrNennweite}. [DIN 1986-100 | Paragraf 14.3.2]",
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
        <p class=""p"">{$"Brak dostępnych rur o średnicy nominalnej >= DN {mindestNennweite}. Kontynuuj z rurą w DN {rohrNennweite}."}</p>
    </div>
  </body>
</html>", nameof(AW_KeinRohrMitNennweiteGroßGenug));
        }

        /// <summary>
        /// The single argument is the selected pipe's diameter and is inserted after a literal "DN
        /// ". The message states that even this selected pipe fails the start-up condition.
        /// </summary>
        public static DitaText AW_KeinRohrGenuegtAnlaufbedingung(string Rohrnennweite)
        {
            // Both sentences appear in the short text and the HTML; only the short text ends with
            // the bracketed reference.
            return new DitaText(
                $"Nie ma dostępnej rury, która spełniałaby warunek rozruchu dla odwodnienia ciśnieniowego. Dotyczy również wybranej rury w DN {Rohrnennweite}. [DIN 1986-100 | Paragraf 14.3.5]",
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
        <p class=""p"">{$"Nie ma dostępnej rury, która spełniałaby warunek rozruchu dla odwodnienia ciśnieniowego. Dotyczy również wybranej rury w DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>", nameof(AW_KeinRohrGenuegtAnlaufbedingung));
        }

        /// <summary>
        /// The diameter argument reaches only the short text. The HTML paragraph states the general
        /// rule for sections with a horizontal outlet and contains no argument at all.
        /// </summary>
        public static DitaText AW_KeinRohrGleichDachablauf(string bauteilNennweite)
        {
            // The short text says no pipe matches the outlet diameter exactly. The HTML gives the
            // equality rule instead of repeating that sentence.
            return new DitaText(
                $"Nie jest dostępna rura o średnicy nominalnej równej średnicy nominalnej DN {bauteilNennweite} wylotu dachowego.",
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
        <p class=""p"">{$"Średnica nominalna sekcji wylotu dachowego z wylotem poziomym musi być identyczna ze średnicą nominalną wylotu dachowego."}</p>
    </div>
  </body>
</html>", nameof(AW_KeinRohrGleichDachablauf));
        }

        /// <summary>
        /// Counterpart of the equal-diameter message for the "smaller than or equal" case. Its HTML
        /// rule refers to a vertical outlet rather than a horizontal one. The diameter again
        /// appears only in the short text.
        /// </summary>
        public static DitaText AW_KeinRohrKleinerGleichDachablauf(string bauteilNennweite)
        {
            // Only the short text interpolates the argument; the HTML hole holds a nested
            // interpolated string with no holes of its own.
            return new DitaText(
                $"Nie jest dostępna żadna rura, której średnica nominalna jest mniejsza lub równa średnicy nominalnej DN {bauteilNennweite} wylotu dachowego.",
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
        <p class=""p"">{$"Średnica nominalna sekcji wylotu dachowego z wylotem pionowym musi być mniejsza lub równa średnicy nominalnej wylotu dachowego."}</p>
    </div>
  </body>
</html>", nameof(AW_KeinRohrKleinerGleichDachablauf));
        }

        /// <summary>
        /// The first argument is the section's diameter, for which no outlet product exists. The
        /// second is the diameter of the product used instead. Both appear only in the short text,
        /// and the HTML asks for the outlet products and section diameters to be checked.
        /// </summary>
        public static DitaText AW_KeinDachablaufInTeilstreckenNennweite(string teilsteckenNennweite, string dachablaufNennweite)
        {
            // The two values are placed in the order section diameter, then product diameter, each
            // after a literal "DN ".
            return new DitaText(
                $"Nie ma wylotu dachowego dostępnego w nominalnym rozmiarze przekroju DN {teilsteckenNennweite}. Zamiast tego zaprojektowano produkt w rozmiarze DN {dachablaufNennweite}.",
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
        <p class=""p"">{$"Należy sprawdzić szerokości nominalne dostępnych produktów wylotu dachowego i szerokość nominalną odpowiedniego przekroju."}</p>
    </div>
  </body>
</html>", nameof(AW_KeinDachablaufInTeilstreckenNennweite));
        }

        /// <summary>
        /// The argument is inserted once after a colon, so any list of several diameters must
        /// already be joined by the caller. An empty string leaves the sentence ending in a colon
        /// followed directly by the full stop.
        /// </summary>
        public static DitaText AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten(string festgelegteNennweiten)
        {
            // The list appears only in the short text; the HTML paragraph asks for the product
            // sequence and the schematic to be checked.
            return new DitaText(
                $"Brak ciągłej szerokości nominalnej dla rur spustowych. Zdefiniowano następujące szerokości nominalne: {festgelegteNennweiten}.",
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
        <p class=""p"">{$"Należy sprawdzić sekwencję produktów rurowych i schemat dla określonych szerokości nominalnych."}</p>
    </div>
  </body>
</html>", nameof(AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten));
        }

        /// <summary>
        /// Constant message. The short text is a plain literal without $; since there are no holes,
        /// this makes no difference to the output.
        /// </summary>
        public static DitaText AW_KeineFaekalienHebeanlageInProduktfolge()
        {
            // The HTML goes beyond the short text and asks for a different product sequence whose
            // lifting units suit sewage containing faeces.
            return new DitaText(
                "Wybrana sekwencja produktów nie jest odpowiednia dla ścieków zawierających fekalia.",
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
        <p class=""p"">{$"Wybierz inną sekwencję produktów z jednostkami podnoszącymi, które są odpowiednie dla ścieków zawierających fekalia."}</p>
    </div>
  </body>
</html>", nameof(AW_KeineFaekalienHebeanlageInProduktfolge));
        }

        /// <summary>
        /// Takes no arguments. The short text states the prohibition with a reference, and the HTML
        /// explains which vent pipes the lifting-unit vent may connect to instead.
        /// </summary>
        public static DitaText AW_LüftungHebeanlage()
        {
            // The two texts differ in content, so a change to the rule must be reflected in both.
            return new DitaText(
                $"Niedozwolone jest podłączanie wentylacji ze stacji podnoszenia do rur spustowych. [DIN 1986-100 | Paragraf 6.5.3]",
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
        <p class=""p"">{$"Rura wentylacyjna jednostek podnoszących może być podłączona zarówno do głównych, jak i drugorzędnych rur wentylacyjnych, ale nie do rur spustowych."}</p>
    </div>
  </body>
</html>", nameof(AW_LüftungHebeanlage));
        }

        /// <summary>
        /// The short text concerns vent pipe deflections. The HTML paragraph is word for word the
        /// same generic hint as in the following method.
        /// </summary>
        public static DitaText AW_Lueftungsumlenkung()
        {
            // The 45° requirement and the reference appear only in the short text.
            return new DitaText(
                $"Ugięcia rur wentylacyjnych muszą być projektowane pod kątem 45°. [DIN 1986-100 | Paragraf 6.5.1]",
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
        <p class=""p"">{$"Należy sprawdzić projekt sieci rur."}</p>
    </div>
  </body>
</html>", nameof(AW_Lueftungsumlenkung));
        }

        /// <summary>
        /// Differs from the previous method only in the short text, which concerns vent junctions
        /// instead of deflections. Changing the shared HTML hint requires editing both methods.
        /// </summary>
        public static DitaText AW_LueftungszusammenFuehrungen()
        {
            // The HTML hint does not mention the 45° angle; only the short text does.
            return new DitaText(
                $"Połączenia kanałów wentylacyjnych muszą być zaprojektowane pod kątem 45°. [DIN 1986-100 | Paragraf 6.5.1]",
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
        <p class=""p"">{$"Należy sprawdzić projekt sieci rur."}</p>
    </div>
  </body>
</html>", nameof(AW_LueftungszusammenFuehrungen));
        }

        /// <summary>
        /// Takes no arguments, and the short text and the HTML paragraph are identical sentences.
        /// </summary>
        public static DitaText AW_JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            // The short text is written with $ but has no holes, so it is effectively a constant.
            return new DitaText(
                $"Ścieżka przepływu może zawierać tylko jedno połączenie rurowe.",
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
        <p class=""p"">{$"Ścieżka przepływu może zawierać tylko jedno połączenie rurowe."}</p>
    </div>
  </body>
</html>", nameof(AW_JederFliesswegMussGenauEinStartbauteilEnthalten));
        }

        /// <summary>
        /// The first two arguments form a fraction of missing values over the total, and the third
        /// is the return period in years. For example, "3", "10" and "5" give "3/10" and "5 lat".
        /// The factory does not check that the first number is not larger than the second.
        /// </summary>
        public static DitaText AW_KeineRegenspendeRRR(string anzahlFehlend, string gesamtAnzahl, string jährlichkeit)
        {
            // All three arguments appear only in the short text; the HTML paragraph only asks for
            // the missing rainfall data to be entered in the options.
            return new DitaText(
                $"W przypadku obliczeń obszaru retencji wody deszczowej, {anzahlFehlend}/{gesamtAnzahl} brakuje wydajności opadów. Okres zwrotu: {jährlichkeit} lat.",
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
        <p class=""p"">{$"Wprowadź brakujące dane dotyczące opadów w opcjach."}</p>
    </div>
  </body>
</html>", nameof(AW_KeineRegenspendeRRR));
        }

        /// <summary>
        /// Roof-outlet variant of the missing-rainfall message; takes no arguments.
        /// </summary>
        public static DitaText AW_KeineRegenspendeDachAblaeufe()
        {
            // The HTML hint is the same sentence as in the yard-outlet variant below.
            return new DitaText(
                "Do wymiarowania wpustów dachowych nie określono współczynnika opadów.",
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
        <p class=""p"">{$"Wprowadź współczynnik opadów w opcjach."}</p>
    </div>
  </body>
</html>", nameof(AW_KeineRegenspendeDachAblaeufe));
        }

        /// <summary>
        /// Yard-outlet variant; only the short text differs from the roof-outlet method, and the
        /// HTML hint is shared word for word.
        /// </summary>
        public static DitaText AW_KeineRegenspendeHofAblaeufe()
        {
            // Both strings are constant, so every call returns the same content.
            return new DitaText(
                "Do wymiarowania odpływów podwórzowych nie określono dodatku na opady deszczu.",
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
        <p class=""p"">{$"Wprowadź współczynnik opadów w opcjach."}</p>
    </div>
  </body>
</html>", nameof(AW_KeineRegenspendeHofAblaeufe));
        }

        /// <summary>
        /// The minimum of 70 is fixed in the text, and the method makes no comparison, so deciding
        /// that the value is too small is left to the caller. For example, "50" gives "co najmniej
        /// DN 70 (dostępne: DN 50)".
        /// </summary>
        public static DitaText AW_HauptlüftungKleinerDn70(string nennweite)
        {
            // The short text and the HTML paragraph are the same sentence, and both contain the
            // diameter.
            return new DitaText(
                $"Główne systemy wentylacyjne muszą być zaprojektowane w co najmniej DN 70 (dostępne: DN {nennweite}).",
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
        <p class=""p"">{$"Główne systemy wentylacyjne muszą być zaprojektowane w co najmniej DN 70 (dostępne: DN {nennweite})."}</p>
    </div>
  </body>
</html>", nameof(AW_HauptlüftungKleinerDn70));
        }

        /// <summary>
        /// The first argument is the count of sections not yet edited, and the second is the total.
        /// For example, "4" and "12" give "4 z 12". Swapping them would produce a sentence with the
        /// counts reversed.
        /// </summary>
        public static DitaText AW_KeineFestgelegteTeilstreckenLaenge(string uneditedTsAnzahl, string allTsAnzahl)
        {
            // Both counts appear only in the short text; the HTML asks for the flow-path sections
            // to be edited.
            return new DitaText(
                $"W sieci rurociągów, {uneditedTsAnzahl} z {allTsAnzahl} rury kolektora nie zostały jeszcze edytowane.",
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
        <p class=""p"">{$"Należy edytować sekcje ścieżek przepływu."}</p>
    </div>
  </body>
</html>", nameof(AW_KeineFestgelegteTeilstreckenLaenge));
        }

        /// <summary>
        /// Constant message. The HTML adds that connected drainage objects are required for the
        /// calculation and that the network must be completed.
        /// </summary>
        public static DitaText AW_HebeAnlageNichtKomplettAngeschlossen()
        {
            // The short text is a plain literal, and the HTML hole holds a nested interpolated
            // string with no holes.
            return new DitaText(
                "Do elementu jednostki podnoszącej nie są podłączone żadne obiekty odwadniające.",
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
        <p class=""p"">{$"Obiekty odwadniające podłączone do stacji podnoszenia ścieków są obowiązkowe do obliczeń. Należy uzupełnić sieć rur."}</p>
    </div>
  </body>
</html>", nameof(AW_HebeAnlageNichtKomplettAngeschlossen));
        }

        /// <summary>
        /// The short text is written on the same line as the constructor call; this is layout only
        /// and changes nothing in the output.
        /// </summary>
        public static DitaText AW_HebeanlageBegrenzteVerwendung()
        {
            // The HTML paragraph does not repeat the short sentence. It explains the condition
            // under which Qp may be below the inflow Qww.
            return new DitaText("Małe stacje podnoszenia nadają się tylko do ograniczonego użytku. [DIN EN 12050-3 | Paragraf 1]",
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
        <p class=""p"">{$"W przypadku przepompowni ścieków o ograniczonym zastosowaniu zgodnie z normą EN 12050-3, Qp może być mniejsze niż dopływ Qww, jeśli producent określi zakres odchylenia."}</p>
    </div>
  </body>
</html>", nameof(AW_HebeanlageBegrenzteVerwendung));
        }

        /// <summary>
        /// The short text requires a gradient greater than 0°. The HTML gives a longer list of
        /// system limits to check rather than repeating that requirement.
        /// </summary>
        public static DitaText AW_Gefaelle0UndNichtSuperTube()
        {
            // Takes no arguments, so both strings are constant.
            return new DitaText(
                "Do zaprojektowania sekcji wymagany jest gradient większy niż 0°.",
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
        <p class=""p"">{$"Należy sprawdzić, czy nie zostały przekroczone ograniczenia systemowe Geberit Silent-Pro SuperTube, np. czy nie występują niedozwolone poziome zmiany kierunku, czy nie przekroczono długości opóźnienia rury spustowej lub czy nie przekroczono maksymalnego natężenia przepływu zgodnie z przepisami Geberit."}</p>
    </div>
  </body>
</html>", nameof(AW_Gefaelle0UndNichtSuperTube));
        }

        /// <summary>
        /// The first argument is the required usable volume, and the second is the product's
        /// maximum. Both are inserted as given, so the caller supplies any units. Only the short
        /// text contains them.
        /// </summary>
        public static DitaText AW_HebeanlageNutzvolumen(string volumenDruckleitung, string nutzvolumenProdukt)
        {
            // The short text ends with a bracketed reference, while the HTML only asks for the
            // pressure line or the selected lifting unit to be checked.
            return new DitaText(
                $"Jednostka podnosząca nadaje się tylko do ograniczonego użytku zgodnie z normą DIN EN 12050-3, ponieważ wymagana objętość użytkowa {volumenDruckleitung} nie jest dostępna. (maks. objętość użytkowa = {nutzvolumenProdukt}). [DIN EN 12056-4 | Paragraf 6.3]",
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
        <p class=""p"">{$"Sprawdź przewód ciśnieniowy lub wybraną jednostkę podnoszącą."}</p>
    </div>
  </body>
</html>", nameof(AW_HebeanlageNutzvolumen));
        }

        /// <summary>
        /// The HTML repeats the short sentence and adds a second sentence that rules out a
        /// connection without a height offset.
        /// </summary>
        public static DitaText AW_HebeanlageDruckleitungFehlerhaft()
        {
            // Takes no arguments, so both strings are constant.
            return new DitaText(
                "Rura ciśnieniowa stacji podnoszenia musi być poprowadzona powyżej poziomu przepływu zwrotnego.",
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
        <p class=""p"">{$"Rura ciśnieniowa stacji podnoszenia musi być poprowadzona powyżej poziomu przepływu zwrotnego. Połączenie bez przesunięcia wysokości jest niedozwolone."}</p>
    </div>
  </body>
</html>", nameof(AW_HebeanlageDruckleitungFehlerhaft));
        }

        /// <summary>
        /// The argument opens the short sentence as its subject, so it should be a name that reads
        /// as such. An empty string would leave the sentence starting with a space.
        /// </summary>
        public static DitaText AW_HebeanlageZuKlein(string symbolname)
        {
            // The HTML contains no argument and only asks for a different product with suitable
            // properties.
            return new DitaText(
                $"{symbolname} nie może trwale przenosić przychodzącego strumienia objętości.",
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
        <p class=""p"">{$"Wybierz inny produkt o odpowiednich właściwościach."}</p>
    </div>
  </body>
</html>", nameof(AW_HebeanlageZuKlein));
        }

        /// <summary>
        /// The area name appears in both texts wrapped in double quotes. Inside the nested regular
        /// interpolated strings, those quotes are written as \" rather than the doubled quotes used
        /// in the verbatim HTML string.
        /// </summary>
        public static DitaText AW_FreiflächenMitAbflusswirksamerLeistungValidierung(string freifläche)
        {
            // Because the name is inserted unchanged, any quote inside the name sits next to the
            // surrounding quotes in the output.
            return new DitaText(
                $"Otwarta przestrzeń \"{freifläche}\" z możliwością odwadniania nie ma odpływu.",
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
        <p class=""p"">{$"Dodaj odpływ do otwartej przestrzeni \"{freifläche}\"."}</p>
    </div>
  </body>
</html>", nameof(AW_FreiflächenMitAbflusswirksamerLeistungValidierung));
        }

        /// <summary>
        /// The first argument is the maximum allowed area, and the second is the actual sum. The
        /// maximum appears in both texts, but the sum appears only in the short text.
        /// </summary>
        public static DitaText AW_GesamtFlaecheZuGross(string maximalZulässigeFläche, string flächenSumme)
        {
            // The HTML reuses the maximum to state above which size a simulation is required;
            // units come from the caller's string.
            return new DitaText(
                $"Suma powierzchni odwadniania przekracza maksymalną dopuszczalną powierzchnię {maximalZulässigeFläche} (rzeczywista: {flächenSumme}). [DIN 1986-100 | Paragraf 14.2.1]",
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
        <p class=""p"">{$"W przypadku obszarów odwadniania większych niż {maximalZulässigeFläche} odwadnianie obszarów należy zweryfikować za pomocą symulacji."}</p>
    </div>
  </body>
</html>", nameof(AW_GesamtFlaecheZuGross));
        }

        /// <summary>
        /// Licence message for pressure drainage pipes; takes no arguments, and both texts are the
        /// same sentence.
        /// </summary>
        public static DitaText AW_LizenzFür_DR_fehlt()
        {
            // Both strings are constant, so the HTML adds nothing beyond the short text.
            return new DitaText(
                "Ciśnieniowe rury kanalizacyjne są uwzględniane tylko po uzyskaniu odpowiedniej licencji.",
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
        <p class=""p"">{$"Ciśnieniowe rury kanalizacyjne są uwzględniane tylko po uzyskaniu odpowiedniej licencji."}</p>
    </div>
  </body>
</html>", nameof(AW_LizenzFür_DR_fehlt));
        }

        /// <summary>
        /// Licence message for vacuum drainage pipes; built the same way as the previous method,
        /// with identical short and HTML text.
        /// </summary>
        public static DitaText AW_LizenzFür_VAC_fehlt()
        {
            // Takes no arguments, so every call returns the same content.
            return new DitaText(
                "Podciśnieniowe rury odwadniające są brane pod uwagę tylko wtedy, gdy dostępna jest odpowiednia licencja.",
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
        <p class=""p"">{$"Podciśnieniowe rury odwadniające są brane pod uwagę tylko wtedy, gdy dostępna jest odpowiednia licencja."}</p>
    </div>
  </body>
</html>", nameof(AW_LizenzFür_VAC_fehlt));
        }
    }
}
