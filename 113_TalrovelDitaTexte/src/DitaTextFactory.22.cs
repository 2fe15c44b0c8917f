/*
 * Builds fixed Polish-language check messages for pipe-network and flushing-system validation,
 * with one static method per message, each returning a new DitaText. Every method passes three
 * arguments in the same order: a one-line summary, a complete HTML page, and the method's own name
 * obtained with nameof. The HTML page always has the same head and a single task-body paragraph.
 * Parameterized methods splice caller-supplied strings into the summary and, in a few cases, into
 * the HTML body. No fields or shared state exist, so the methods can be called in any order and
 * any number of times.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Warns about a flow divider in a PWC section that has neither circulation nor flushing.
        /// It takes no input, so every call yields the same text. The third argument is the string
        /// "StroemungsteilerOhneSpuelung" produced by nameof, which changes along with the method
        /// if it is renamed.
        /// </summary>
        public static DitaText StroemungsteilerOhneSpuelung()
        {
            // The summary ends with a bracketed source tag, while the HTML body gives the remedy
            // instead of repeating the summary. Inside this $@ literal the CSS braces are written
            // as {{ and }}, because a single brace would open an interpolation hole and fail to
            // compile. Doubled quotes ("") each emit one quote character.
            return new DitaText("Dzielnik przepływu znajduje się w sekcji PWC bez obiegu lub bez płukania. [TELVIRO]",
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
        <p class=""p"">Aby zapewnić działanie rozdzielacza przepływu, konieczny jest przepływ wymuszony.    Ścieżkę przepływu należy uzupełnić odpowiednimi odbiornikami lub technologią spłukiwania.   </p>
    </div>
  </body>
</html>", nameof(StroemungsteilerOhneSpuelung));
        }

        /// <summary>
        /// PWH counterpart of the previous method, for a flow divider in a section without
        /// circulation. It is parameterless, so its output is constant.
        /// </summary>
        public static DitaText StroemungsteilerOhneZirkulation()
        {
            // Unlike the PWC message, this body restates the summary almost word for word rather
            // than giving a separate remedy. It omits only the bracketed tag.
            return new DitaText("Rozdzielacz przepływu w nieobiegowej sekcji PWH. Sekcja musi być podłączona do obiegu. [TELVIRO]",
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
        <p class=""p"">Dzielnik przepływu w sekcji PWH bez obiegu. Sekcja musi być podłączona do obiegu.</p>
    </div>
  </body>
</html>", nameof(StroemungsteilerOhneZirkulation));
        }

        /// <summary>
        /// Reports a branch line to a sporadically used component, and only the summary depends on
        /// Leitungslaenge. The value is inserted exactly as given: "5,2 m" yields "...króćca z 5,2
        /// m. [...]". A null string becomes empty under C# interpolation, leaving "z . [".
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil(string Leitungslaenge)
        {
            // The HTML body is interpolated but contains no holes, so it is identical for every
            // length. It asks the user to check the branch's length and nominal diameter.
            return new DitaText($"Sporadycznie przepływające komponenty zostały podłączone za pomocą króćca z {Leitungslaenge}. [DIN 1988-200 | Paragraf 10.2.5]",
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
        <p class=""p"">Należy sprawdzić długość i średnicę nominalną odgałęzienia.   </p>
    </div>
  </body>
</html>", nameof(StichleitungZuEinemNurSporadischDurchflossenenBauteil));
        }

        /// <summary>
        /// Positive result paired with the previous method. It takes no arguments because it speaks
        /// for all connecting pipes at once. The body explains that a message appears when the
        /// ratio of pipe length to inner diameter exceeds the length-to-diameter ratio stored in
        /// the options. That comparison is not performed here.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success()
        {
            return new DitaText("Wszystkie rury łączące z elementami o sporadycznym przepływie nie są narażone na ryzyko stagnacji. [DIN 1988-200 | Paragraf 10.2.5]",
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
        <p class=""p"">To, czy rura łącząca z elementem o sporadycznym przepływie jest zagrożona stagnacją, zależy od stosunku długości rury łączącej do wewnętrznej średnicy rury. Jeśli stosunek ten jest większy niż stosunek ""długości do średnicy"" zapisany w opcjach, wygenerowany zostanie odpowiedni komunikat.</p>
    </div>
  </body>
</html>", nameof(StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success));
        }

        /// <summary>
        /// Maximum HS2 flushing output exceeded. Unlike most messages, the summary carries no
        /// bracketed source tag. The body suggests changing the DMB or splitting the flushing
        /// output across several flow paths.
        /// </summary>
        public static DitaText Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten()
        {
            return new DitaText("Maksymalna wydajność płukania HS2 zgodnie z zaleceniami producenta została przekroczona.",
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
        <p class=""p"">Należy zmienić DMB lub podzielić wydajność płukania na kilka ścieżek przepływu.</p>
    </div>
  </body>
</html>", nameof(Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten));
        }

        /// <summary>
        /// Flushing terminal unit without an inspection shut-off. The body recommends planning an
        /// angle-seat valve in the preceding section.
        /// </summary>
        public static DitaText Spueltechnik_FehlendeAbsperrung()
        {
            return new DitaText("Płukanie zacisków bez odcięcia inspekcyjnego. [TELVIRO]",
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
        <p class=""p"">Telviro zaleca zaplanowanie zaworu z gniazdem kątowym do celów inspekcji w poprzedniej sekcji dla końcowych jednostek płuczących.</p>
    </div>
  </body>
</html>", nameof(Spueltechnik_FehlendeAbsperrung));
        }

        /// <summary>
        /// Valve with no assigned master. The summary is a non-interpolated @ string, so "" yields
        /// a quote and braces would print literally. The summary differs from the body only by its
        /// trailing source tag.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderMaster()
        {
            return new DitaText(@"Do zaworu nie przypisano żadnego urządzenia nadrzędnego, zmień właściwość sterowania dodanego do komponentu na ""Tak""! [TELVIRO]",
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
        <p class=""p"">Do zaworu nie przypisano żadnego urządzenia nadrzędnego, zmień właściwość sterowania dodanego do komponentu na ""Tak""!</p>
    </div>
  </body>
</html>", nameof(Spueltechnik_FehlenderMaster));
        }

        /// <summary>
        /// Mirrors the missing-master message for a missing slave assignment. It uses the same
        /// pattern: the summary carries a tag and the body omits it.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderSlave()
        {
            return new DitaText(@"Żaden zawór nie został przypisany do podrzędnego, zmień właściwość sterowania dodanego do komponentu na ""Tak""! [TELVIRO]",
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
        <p class=""p"">Żaden zawór nie został przypisany do podrzędnego, zmień właściwość sterowania dodanego do komponentu na ""Tak""!</p>
    </div>
  </body>
</html>", nameof(Spueltechnik_FehlenderSlave));
        }

        /// <summary>
        /// Leakage set not assigned to any valve. It has the same structure as the master and slave
        /// messages, asking the user to set the control property to "Tak".
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLeckageset()
        {
            return new DitaText(@"Zestaw wycieków nie został przypisany do żadnego zaworu, zmień właściwość sterowania dodanego do komponentu na ""Tak""! [TELVIRO]",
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
        <p class=""p"">Zestaw wycieków nie został przypisany do żadnego zaworu, zmień właściwość sterowania dodanego do komponentu na ""Tak""!</p>
    </div>
  </body>
</html>", nameof(Spueltechnik_KeinVentilMitLeckageset));
        }

        /// <summary>
        /// Timer set not assigned to any valve. Its structure matches the leakage-set message
        /// exactly.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitTimerset()
        {
            return new DitaText(@"Zestaw czasowy nie został przypisany do żadnego zaworu, zmień właściwość sterowania dodanego do komponentu na ""Tak""! [TELVIRO]",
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
        <p class=""p"">Zestaw czasowy nie został przypisany do żadnego zaworu, zmień właściwość sterowania dodanego do komponentu na ""Tak""!</p>
    </div>
  </body>
</html>", nameof(Spueltechnik_KeinVentilMitTimerset));
        }

        /// <summary>
        /// Logic not assigned to any valve, worded like the leakage-set and timer-set messages.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLogic()
        {
            // This summary is a regular string, so the quotes around Tak are escaped as \" rather
            // than doubled. Both forms produce the same quote characters as in the other messages.
            return new DitaText("Żadna logika nie została przypisana do zaworu, zmień właściwość sterowania dodanego do komponentu na \"Tak\"! [TELVIRO]",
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
        <p class=""p"">Żadna logika nie została przypisana do zaworu, zmień właściwość sterowania dodanego do komponentu na ""Tak""!</p>
    </div>
  </body>
</html>", nameof(Spueltechnik_KeinVentilMitLogic));

        }

        /// <summary>
        /// Control-Plus measuring fitting cannot be connected to HS2. The body advises choosing an
        /// HS2 with integrated flow measurement.
        /// </summary>
        public static DitaText Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden()
        {
            return new DitaText("Armatury pomiarowej Control-Plus nie można podłączyć do HS2. [TELVIRO]",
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
        <p class=""p""> Wybierz HS2 ze zintegrowanym pomiarem przepływu.</p>
    </div>
  </body>
</html>", nameof(Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden));
        }

        /// <summary>
        /// Generic control-system connection component is no longer supported. The summary has no
        /// source tag and keeps a trailing space as part of the string. The body says the control
        /// system must be entered directly in the components.
        /// </summary>
        public static DitaText Spueltechnik_VeralteteSymbole()
        {
            return new DitaText("Komponent do ogólnego podłączenia systemu sterowania nie jest już obsługiwany. ",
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
        <p class=""p"">System sterowania należy wprowadzić bezpośrednio w komponentach LORRIVAN.</p>
    </div>
  </body>
</html>", nameof(Spueltechnik_VeralteteSymbole));
        }

        /// <summary>
        /// Sections that are not flushed and whose ambient temperature exceeds a limit. Both
        /// arguments are positional strings, AnzahlTeilstrecken first and umgebungstemperaturMax
        /// second. Swapping them compiles but garbles the sentence: ("3", "25 °C") gives "3 Sekcje
        /// ... &gt; 25 °C.". Only the summary uses them.
        /// </summary>
        public static DitaText Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(string AnzahlTeilstrecken, string umgebungstemperaturMax)
        {
            // The body is static. It advises flushing the sections with terminal flushing units or
            // checking the ambient temperature.
            return new DitaText($"{AnzahlTeilstrecken} Sekcje nie są płukane i mają temperaturę otoczenia > {umgebungstemperaturMax}. [DIN 1988-200 | Paragraf 3.6]",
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
        <p class=""p"">Przepłukać sekcje za pomocą urządzeń do przepłukiwania zacisków lub sprawdzić temperaturę otoczenia.</p>
    </div>
  </body>
</html>", nameof(Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden));
        }

        /// <summary>
        /// All flow paths ending at the same B valve must share one pressure stage. Summary and
        /// body carry the same sentence, and only the summary has the tag.
        /// </summary>
        public static DitaText MehrAlsEineDruckstufeInSpuelAnlage()
        {
            return new DitaText("Wszystkie ścieżki przepływu zakończone tym samym zaworem B muszą należeć do tego samego stopnia ciśnienia. [TELVIRO]",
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
        <p class=""p"">Wszystkie ścieżki przepływu zakończone tym samym zaworem B muszą należeć do tego samego stopnia ciśnienia.</p>
    </div>
  </body>
</html>", nameof(MehrAlsEineDruckstufeInSpuelAnlage));
        }

        /// <summary>
        /// Flushing-relevant consumers are allowed only outside ring mains. It takes no parameters.
        /// </summary>
        public static DitaText SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt()
        {
            // The literal opens on a new indented line, but its content starts right after $@"
            // with a line break. The indentation before it therefore does not enter the string.
            // The body asks the user to remove the flushing-relevant property or the flushing
            // technology.
            return new DitaText("Odbiorniki związane z płukaniem są dozwolone tylko poza siecią pierścieniową. [TELVIRO]",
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
        <p class=""p"">Należy usunąć właściwość ""Istotne dla spłukiwania"" we właściwościach komponentu odbiornika lub usunąć technologię spłukiwania.</p>
    </div>
  </body>
</html>", nameof(SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt));

        }

        /// <summary>
        /// Every flushing flow path must contain exactly one flushing valve B. Summary and body
        /// match apart from the tag.
        /// </summary>
        public static DitaText SpuelfliesswegMussGenauEinBVentilEnthalten()
        {
            return new DitaText("Każda ścieżka przepływu spłukiwania musi zawierać dokładnie jeden zawór spłukujący B. [TELVIRO]",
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
        <p class=""p"">Każda ścieżka przepływu spłukiwania musi zawierać dokładnie jeden zawór spłukujący B.</p>
    </div>
  </body>
</html>", nameof(SpuelfliesswegMussGenauEinBVentilEnthalten));

        }

        /// <summary>
        /// Same pattern for flushing paths with cold-water circulation, which need exactly one
        /// cold-water regulating valve.
        /// </summary>
        public static DitaText SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
        {
            return new DitaText("Każda ścieżka przepływu płukania z cyrkulacją zimnej wody musi zawierać dokładnie jeden zawór regulacyjny zimnej wody. [TELVIRO]",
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
        <p class=""p"">Każda ścieżka przepływu płukania z cyrkulacją zimnej wody musi zawierać dokładnie jeden zawór regulacyjny zimnej wody.</p>
    </div>
  </body>
</html>", nameof(SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten));

        }
        /// <summary>
        /// Counterpart of the B-valve rule for flushing valve A, with the same summary-equals-body
        /// layout.
        /// </summary>
        public static DitaText SpuelfliesswegMussGenauEinAVentilEnthalten()
        {
            return new DitaText("Każda ścieżka przepływu spłukiwania musi zawierać dokładnie jeden zawór spłukujący A. [TELVIRO]",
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
        <p class=""p"">Każda ścieżka przepływu spłukiwania musi zawierać dokładnie jeden zawór spłukujący A.</p>
    </div>
  </body>
</html>", nameof(SpuelfliesswegMussGenauEinAVentilEnthalten));

        }

        /// <summary>
        /// Tapping-profile and ejection-time calculations are not supported for flow paths with
        /// ring tees. The summary has no source tag.
        /// </summary>
        public static DitaText RingTstueckZapfprofilMessage()
        {
            // The body embeds a two-item <ul> inside the paragraph markup. The items state that
            // stagnation ejection time and the comfort class are not calculated.
            return new DitaText("Obliczenia profilu gwintowania i czasu wyrzutu nie są obsługiwane dla ścieżek przepływu z głównymi trójnikami pierścieniowymi.",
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
        <p class=""p"">Określanie profilu gwintowania i czasu wyrzutu nie jest obsługiwane dla ścieżek przepływu z trójnikiem pierścieniowym. <ul>
  <li>Czas wyrzutu po stagnacji nie jest obliczany.</li>
  <li>Klasa komfortu VDI6003 nie jest obliczana.</li>
</ul></p>
    </div>
  </body>
</html>", nameof(RingTstueckZapfprofilMessage));

        }

        /// <summary>
        /// Start of a flushing flow path not linked to a PWC section. Summary and body are
        /// identical, and neither has a tag.
        /// </summary>
        public static DitaText SpuelfliesswegNichtMitPwcVerbunden()
        {
            return new DitaText("Początek ścieżki przepływu płukania nie jest powiązany z sekcją PWC.",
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
        <p class=""p"">Początek ścieżki przepływu płukania nie jest powiązany z sekcją PWC.</p>
    </div>
  </body>
</html>", nameof(SpuelfliesswegNichtMitPwcVerbunden));

        }

        /// <summary>
        /// Flushing pipes are not supported behind a ring. The summary keeps the bracketed tag,
        /// which the body omits.
        /// </summary>
        public static DitaText SpuelleitungHinterRing()
        {
            return new DitaText("Rury płuczące nie są obsługiwane za pierścieniem [TELVIRO]",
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
        <p class=""p"">Rury płuczące nie są obsługiwane za pierścieniem</p>
    </div>
  </body>
</html>", nameof(SpuelleitungHinterRing));

        }

        /// <summary>
        /// Ring pipe without an associated pressure stage. Neither text has a tag.
        /// </summary>
        public static DitaText RingleitungOhneZugehoerigeDruckstufe()
        {
            return new DitaText("Rura pierścieniowa bez powiązanego stopnia ciśnienia.",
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
        <p class=""p"">Rura pierścieniowa bez powiązanego stopnia ciśnienia.</p>
    </div>
  </body>
</html>", nameof(RingleitungOhneZugehoerigeDruckstufe));

        }

        /// <summary>
        /// Reports a nominal diameter increase within a ring. Both values appear in summary and
        /// body, so one call fills four holes. For example, ("25", "20") yields "DN 25 jest większy
        /// niż DN 20 z poprzedniej sekcji", with the second value standing for the preceding
        /// section. The method never compares the two values.
        /// </summary>
        public static DitaText NennweitenVergroesserungImRing(string Nennweite1, string Nennweite2)
        {
            // This summary also uses $@, so any brace added to it would need doubling just like
            // the CSS braces below.
            return new DitaText($@"Wzrost średnicy nominalnej w pierścieniu: DN {Nennweite1} jest większy niż DN {Nennweite2} z poprzedniej sekcji.",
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
        <p class=""p"">Wzrost średnicy nominalnej w pierścieniu: DN {Nennweite1} jest większy niż DN {Nennweite2} z poprzedniej sekcji.</p>
    </div>
  </body>
</html>", nameof(NennweitenVergroesserungImRing));

        }

        /// <summary>
        /// Volume-rule violation on a PWH flow path. regelName names the rule and Volumen gives the
        /// non-circulating volume, and both appear only in the summary. For example, ("R1", "3,4
        /// l") gives "Reguła R1 jest przekroczona ... Objętość bez obiegu: 3,4 l".
        /// </summary>
        public static DitaText PwhLeitungVerstoesstGegen3LiterRegel(string regelName, string Volumen)
        {
            // The body explains that the volume counts every non-circulating section in the flow
            // path or ring. It lists three things to check: circulation connection, pipe routing
            // and section dimensions.
            return new DitaText($@"Reguła {regelName} jest przekroczona na ścieżce przepływu. Objętość bez obiegu: {Volumen} [DIN 1988-200 | Paragraf 9.1]",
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
        <p class=""p"">Przy określaniu objętości brane są pod uwagę wszystkie nieobiegowe sekcje w ścieżce przepływu lub pierścieniu. Należy sprawdzić     <ul>
  <li>podłączenie systemu cyrkulacji</li>
  <li>przebieg rur</li>
  <li>wymiary sekcji</li>
</ul></p>
    </div>
  </body>
</html>", nameof(PwhLeitungVerstoesstGegen3LiterRegel));

        }

        /// <summary>
        /// Positive counterpart, taking only regelName. That value is used twice: in the summary,
        /// and in the body sentence saying the non-circulating volume is smaller than it. The rule
        /// name therefore has to read sensibly as the limit too.
        /// </summary>
        public static DitaText PwhLeitungVerstoesstGegen3LiterRegel_Success(string regelName)
        {
            return new DitaText($@"Zasada {regelName} jest przestrzegana dla wszystkich ścieżek przepływu PWH. [DIN 1988-200 | Paragraf 9.1]",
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
        <p class=""p"">Nieobiegowa objętość ścieżek przepływu PWH jest mniejsza niż {regelName}.</p>
    </div>
  </body>
</html>", nameof(PwhLeitungVerstoesstGegen3LiterRegel_Success));

        }

        /// <summary>
        /// Maximum static pressure is kept at all draw-off points. The summary cites a standard
        /// paragraph, and the body repeats the sentence without it.
        /// </summary>
        public static DitaText MaximalZulaessigerRuhedruckUeberschritten_Success()
        {
            return new DitaText("Maksymalne dopuszczalne ciśnienie spoczynkowe jest utrzymywane we wszystkich punktach poboru. [DIN EN 806-2 | Paragraf 16.1]",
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
        <p class=""p"">Maksymalne dopuszczalne ciśnienie spoczynkowe jest utrzymywane we wszystkich punktach poboru.</p>
    </div>
  </body>
</html>", nameof(MaximalZulaessigerRuhedruckUeberschritten_Success));

        }
        /// <summary>
        /// Reports a ring without an inspection shut-off. The body recommends VAVs in the sections
        /// after the flow divider, and no count of valves is checked here.
        /// </summary>
        public static DitaText RingMussZweiVavsEnthalten()
        {
            return new DitaText("Pierścień bez odcięcia inspekcyjnego. [TELVIRO]",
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
        <p class=""p"">Telviro zaleca zaplanowanie VAV do celów inspekcji w sekcjach za rozdzielaczem przepływu dla sieci pierścieniowej.</p>
    </div>
  </body>
</html>", nameof(RingMussZweiVavsEnthalten));

        }

        /// <summary>
        /// Maximum draw-off of a fresh-water station exceeded. The four positional strings fill the
        /// summary in this order: maximum, peak flow, circulation flow, total. The total is taken
        /// as given and is not computed from the other two. ("40 l/min", "35 l/min", "8 l/min", "43
        /// l/min") prints each in parentheses, ending "Razem: (43 l/min)".
        /// </summary>
        public static DitaText ThermoBoxMaximaleEntnahmeUeberschritten(string maximaleEntnahme,
            string spitzenVolumenstrom, string zirkulationsVolumenstrom, string geforderteEntnahme)
        {
            // The body is static and ignores all four values. It explains that the pipe-network
            // peak flow can differ markedly from the minute peak used for water-heater sizing. It
            // adds that a suitable product is needed if the calculated peak persists.
            return new DitaText($@"Maksymalny przepływ objętościowy poboru stacji świeżej wody KTS ({maximaleEntnahme}) jest przekraczany przez szczytowy przepływ objętościowy ({spitzenVolumenstrom}) plus przepływ objętościowy cyrkulacji ({zirkulationsVolumenstrom}). Razem: ({geforderteEntnahme}). [TELVIRO]",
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
        <p class=""p"">      Szczytowy przepływ objętościowy w obliczeniach sieci rur zgodnie z DIN 1988-300 (drugi szczyt) może znacznie różnić się od szczytu minutowego, który jest wykorzystywany do wymiarowania ogrzewania ciepłej wody użytkowej zgodnie z DIN EN 12831-3, w zależności od zastosowania i właściwości. Jeśli jednak obliczone szczytowe natężenie przepływu jest wymagane przez dłuższy okres czasu, należy wybrać odpowiedni produkt.   </p>
    </div>
  </body>
</html>", nameof(ThermoBoxMaximaleEntnahmeUeberschritten));

        }
    }
}
