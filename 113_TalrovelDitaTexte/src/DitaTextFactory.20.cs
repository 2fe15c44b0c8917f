/*
 * Builds Polish-language messages for drainage and ventilation pipe-network checks, with one
 * static factory method per rule. Each method returns a new DitaText built from three strings: a
 * one-line summary, an HTML page and a key string. The HTML page is always made by passing a
 * detail sentence through string.Format into the shared DitaTextHtml template, so every message
 * gets the same page layout and styling. Parameters arrive as already formatted strings and are
 * placed verbatim into the summary or the detail, so number and unit formatting is left to the
 * caller. The methods keep no state and can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Composite format template with a single placeholder, {0}, inside the paragraph of the
        /// body div. The CSS braces are doubled as {{ and }} because string.Format treats single
        /// braces as format items. Left single, every call below would throw FormatException. After
        /// formatting they appear once, as body { font-family: ... }. Text put into {0} is not
        /// HTML-encoded here, so characters such as &lt; or &amp; in an inserted value reach the
        /// markup unchanged.
        /// </summary>
        private const string DitaTextHtml =
            "\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>";

        /// <summary>
        /// The same sentence is passed as the summary and, through the template, as the HTML
        /// detail. The third argument is a string literal equal to the method's own name, a pattern
        /// every method in this class follows.
        /// </summary>
        public static DitaText ZuvieleRuecklaeufeAnBypass()
        {
            return new DitaText(
                 "Do obejścia mieszacza można podłączyć maksymalnie dwie sekcje powrotne.",
                string.Format(DitaTextHtml, "Do obejścia mieszacza można podłączyć maksymalnie dwie sekcje powrotne."),
                 "ZuvieleRuecklaeufeAnBypass");
        }

        /// <summary>
        /// No parameters, so the summary and the HTML page are the same on every call.
        /// </summary>
        public static DitaText ZuVieleUngueltigeRingleitungen()
        {
            return new DitaText(
                 "Rozpoznano zbyt wiele nieprawidłowych rur pierścieniowych.",
                string.Format(DitaTextHtml, "Rozpoznano zbyt wiele nieprawidłowych rur pierścieniowych."),
                 "ZuVieleUngueltigeRingleitungen");
        }

        public static DitaText ZuvieleVorlaufTeilstreckenImBypass()
        {
            return new DitaText(
                 "Po sekcji przepływu obejściowego może następować maksymalnie jedna sekcja przepływu.",
                 string.Format(DitaTextHtml, "Po sekcji przepływu obejściowego może następować maksymalnie jedna sekcja przepływu."),
                 "ZuvieleVorlaufTeilstreckenImBypass");
        }


        /// <summary>
        /// The summary interpolates all three values, with the measured speed in parentheses after
        /// the allowed range, while the HTML detail states only the two limits. For example, ("0.7
        /// m/s", "2.3 m/s", "2.5 m/s") gives a summary containing "0.7 m/s - 2.3 m/s (2.5 m/s)". A
        /// null argument is interpolated as an empty string rather than throwing.
        /// </summary>
        public static DitaText AW_DruckleitungFließgeschwindigkeitsbereichverlassen(
            string geschwMin,
            string geschwMax,
            string fließgeschwindigkeit)
        {
            return new DitaText(
                $"Prędkość przepływu wykracza poza dopuszczalny zakres {geschwMin} - {geschwMax} ({fließgeschwindigkeit}). [DIN EN 12056-4 | Paragraf 6.1]",
                string.Format(
                    DitaTextHtml,
                    $"Oprócz wymiarów określonych w normie EN 12056-2 należy wziąć pod uwagę, że prędkość przepływu w przewodzie ciśnieniowym nie może spaść poniżej {geschwMin} ani przekroczyć {geschwMax}."),
                "AW_DruckleitungFließgeschwindigkeitsbereichverlassen");
        }

        /// <summary>
        /// The summary carries the bracketed standard reference, while the detail is a longer
        /// explanation without it. Most methods below split their text this way.
        /// </summary>
        public static DitaText AW_DruckleitungInunbelüftetemAnschluss()
        {
            return new DitaText(
                 "Niedopuszczalne podłączenie przewodu ciśnieniowego. [DIN EN 12056-4 | Paragraf 5.2]",
                string.Format(
                    DitaTextHtml,
                    "Rury ciśnieniowe przepompowni ścieków nie mogą być podłączone do rur spustowych ścieków, ale zawsze muszą być podłączone do napowietrzonej rury gruntowej lub rury zbiorczej."),
                "AW_DruckleitungInunbelüftetemAnschluss");
        }

        /// <summary>
        /// The inner string.Format has no arguments and its text contains no braces, so it returns
        /// the sentence unchanged before the outer call places it into the template.
        /// </summary>
        public static DitaText AW_DruckleitungunterhalbRSEgrenze()
        {
            return new DitaText(
                 "Rura ciśnieniowa jednostki podnoszącej ścieki musi być poprowadzona tak, aby podstawa pętli zwrotnej znajdowała się co najmniej powyżej poziomu przepływu zwrotnego. [DIN EN 12056-4 | Paragraf 5.2]",
                string.Format(
                    DitaTextHtml,
                    string.Format("Należy sprawdzić rysunek.")),
                    "AW_DruckleitungunterhalbRSEgrenze");
        }

        /// <summary>
        /// The summary puts the limit first and the actual length in parentheses, so ("3 m", "4 m")
        /// yields "... niż 3 m (4 m). ...". The detail sentence is fixed and uses neither
        /// parameter.
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeBelueftet(string laengemax, string gesamtlaenge)
        {
            return new DitaText(
                 $"Wentylowana indywidualna rura przyłączeniowa nie może być dłuższa niż {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Paragraf 14.1.3.2]",
                string.Format(
                    DitaTextHtml,
                     $"Należy sprawdzić projekt sieci przewodów rurowych."),
                  "AW_EinzelanschlussleitungLaengeBelueftet");

        }

        /// <summary>
        /// Works like the ventilated variant but takes a third value, the longer limit that applies
        /// with ventilation, which goes only into the HTML detail. The leading tab and the runs of
        /// spaces in that detail are kept in the markup, and an HTML renderer collapses them into
        /// single spaces.
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeUnbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            return new DitaText(
                 $"Niewentylowana indywidualna rura przyłączeniowa nie może być dłuższa niż {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Paragraf 14.1.3.1]",
                string.Format(
                    DitaTextHtml,
                    $" \t  Długość można zwiększyć do {laengemaxbelueftet} poprzez wentylację indywidualnego przewodu przyłączeniowego.   "),
                "AW_EinzelanschlussleitungLaengeUnbelueftet");
        }


        public static DitaText AW_FallleitungAnschlussDirekteNebenlüftung()
        {
            return new DitaText(
                "Bezpośredni system wentylacji wtórnej musi być podłączony do rury spustowej na każdym piętrze. [DIN EN 12056-2 | Paragraf 4.3.2]",
                string.Format(
                    DitaTextHtml,
                    "Należy ustanowić połączenie między rurą spustową a bezpośrednią wentylacją wtórną na każdym piętrze."),
                "AW_FallleitungAnschlussDirekteNebenlüftung");
        }

        /// <summary>
        /// This method and the three after it cover standpipe offsets. They differ only in the
        /// fixed height threshold and the clearance before or after the bend, both written into the
        /// text, and none takes parameters.
        /// </summary>
        public static DitaText AW_FallleitungsverzugAusleitungGrößer10m()
        {
            return new DitaText(
                 "Minimalna odległość 1 metra przed kolanem odpływowym odpływu nie jest przestrzegana. [DIN 1986-100 | Paragraf 6.2.2.3]",
                string.Format(
                    DitaTextHtml,
                    $"Od wysokości zrzutu 10 m przyłącza w obszarze kolanka muszą być poprowadzone do rury poziomej z zachowaniem minimalnej odległości 1 m przed kolankiem odpływowym kolanka."),
                "AW_FallleitungsverzugAusleitungGrößer10m");
        }

        public static DitaText AW_FallleitungsverzugEinleitung10bis22m()
        {
            return new DitaText(
                 "Minimalna odległość 1 metra za kolanem wlotowym rury nie jest przestrzegana. [DIN 1986-100 | Paragraf 6.2.2.3]",
                string.Format(
                    DitaTextHtml,
                    $"Od wysokości zrzutu wynoszącej 10 m, połączenia w obszarze kolanka muszą być poprowadzone w minimalnej odległości 1 m za wlotem kolanka do rury poziomej."),
                "AW_FallleitungsverzugEinleitung10bis22m");
        }

        public static DitaText AW_FallleitungsverzugEinleitungGrößer22m()
        {
            return new DitaText(
                 $"Minimalna odległość 1,5 m za kolanem wlotowym rury nie jest przestrzegana. [DIN 1986-100 | Paragraf 6.2.2.4]",
                string.Format(
                    DitaTextHtml,
                    $"Od wysokości zrzutu 22 m połączenia w obszarze kolana muszą być prowadzone w minimalnej odległości 1,5 m za wlotem kolana do rury poziomej."),
                "AW_FallleitungsverzugEinleitungGrößer22m");
        }

        /// <summary>
        /// The summary contains a literal "&lt;=". It is plain text in the summary, and the HTML
        /// detail holds a separate sentence without it.
        /// </summary>
        public static DitaText AW_FallleitungsverzugKleinerGleich2m()
        {
            return new DitaText(
                 $"Połączenia z opóźnieniem rury spustowej <= 2 m są niedozwolone. [DIN 1986-100 | Paragraf 6.2.2.3]",
                string.Format(
                    DitaTextHtml,
                    $"Należy sprawdzić projekt sieci rur."),
                "AW_FallleitungsverzugKleinerGleich2m");

        }

        /// <summary>
        /// This method and the next are alternative sizing notes, one per hydraulic method. Each
        /// repeats the same sentence as summary and detail, and only the summary adds the bracketed
        /// source.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungGeberit()
        {
            return new DitaText(
                 $"Ciągi rur spustowych są wymiarowane hydraulicznie zgodnie z przepisami Geberit. [Geberit]",
                string.Format(
                    DitaTextHtml,
                    "Ciągi rur spustowych są wymiarowane hydraulicznie zgodnie z przepisami Geberit."),
                "AW_FallleitungsverzugsBemessungGeberit");
        }
        public static DitaText AW_FallleitungsverzugsBemessungStandard()
        {
            return new DitaText(
                 $"Ciągi rur spustowych są wymiarowane hydraulicznie zgodnie z metodą Prandtla-Colebrooka. [DIN EN 12056-2 | Paragraf 6.6.1]",
                string.Format(
                    DitaTextHtml,
                     "Ciągi rur spustowych są wymiarowane hydraulicznie zgodnie z metodą Prandtla-Colebrooka."),
                "AW_FallleitungsverzugsBemessungStandard");
        }


        /// <summary>
        /// The minimum nominal size appears only in the summary, right after "DN ", so "100" gives
        /// "DN 100". The HTML detail is a fixed request to check the input.
        /// </summary>
        public static DitaText AW_MindestLueftungsNennweiteWirdNichtEingehalten(string mindestNennweite)
        {
            return new DitaText(
                $"Minimalny przekrój DN {mindestNennweite} rury wentylacyjnej nie jest przestrzegany.",
                string.Format(
                    DitaTextHtml,
                    $"Prosimy o sprawdzenie wprowadzonych danych.",
                    mindestNennweite),
                "AW_MindestLueftungsNennweiteWirdNichtEingehalten");
        }


        /// <summary>
        /// Takes three values. The limit and the actual length fill the summary, and the longer
        /// ventilated limit fills the detail.
        /// </summary>
        public static DitaText AW_ObjektbisEndeDN70Unbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            return new DitaText(
                 $"Niewentylowana rura przyłączeniowa o średnicy mniejszej lub równej DN70 nie może być dłuższa niż {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Paragraf 14.1.3.3]",
                string.Format(
                    DitaTextHtml,
                     $" \t  Długość można wydłużyć do {laengemaxbelueftet} poprzez wentylację pojedynczego przewodu przyłączeniowego.",
                    laengemax,
                    gesamtlaenge),
                "AW_ObjektbisEndeDN70Unbelueftet");
        }


        /// <summary>
        /// The summary and the detail state the same rule, apart from the first word and the
        /// bracketed tag on the summary.
        /// </summary>
        public static DitaText AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss()
        {
            return new DitaText(
                 $"Nieruchomości znajdujące się powyżej poziomu przepływu zwrotnego nie mogą być opróżniane przez zawór zwrotny. [Kocioł]",
                string.Format(
                    DitaTextHtml,
                    "Obiekty znajdujące się powyżej poziomu przepływu zwrotnego nie mogą być opróżniane przez zawór zwrotny."),
                "AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss");
        }

        /// <summary>
        /// The maximum height difference and the actual offset go into the summary as "Δh max
        /// (actual)", so ("1 m", "1.2 m") gives "Δh 1 m (1.2 m)". The detail is fixed.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheBelueftet(string maxheight, string versatz)
        {
            return new DitaText(
                 $"Wentylowana rura przyłączeniowa nie może przekraczać Δh {maxheight} ({versatz}). [DIN 1986-100 | Paragraf 14.1.3.2]",
                string.Format(
                    DitaTextHtml,
                    $"Należy sprawdzić projekt sieci przewodów rurowych. ",
                    maxheight,
                    versatz),
                "AW_ObjektZuFallleitungHoeheBelueftet");
        }

        /// <summary>
        /// The third value is the raised height limit that applies with ventilation. It appears
        /// only in the detail, which has the same tab and spaces as the other unventilated detail
        /// texts.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheUnbeluefet(string maxheight, string versatz, string maxheightbelueftet)
        {
            return new DitaText(
                 $"Niewentylowana rura przyłączeniowa nie może przekraczać Δh {maxheight} ({versatz}). [DIN 1986-100 | Paragraf 14.1.3.3]",
                string.Format(
                    DitaTextHtml,
                     $" \t  Wysokość można zwiększyć do {maxheightbelueftet} poprzez wentylację pojedynczej rury przyłączeniowej.   ",
                    maxheight,
                    versatz),
                "AW_ObjektZuFallleitungHoeheUnbeluefet");
        }

        /// <summary>
        /// The 10 m limit is fixed in the summary text, and only the measured total length is
        /// inserted, in parentheses.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeBelueftet(string gesamtlaenge)
        {
            return new DitaText(
                 $"Rura przyłączeniowa napowietrzana nie może być dłuższa niż 10 m ({gesamtlaenge}). [DIN 1986-100 | Paragraf 14.1.3.2]",
                string.Format(
                    DitaTextHtml,
                     $"Należy sprawdzić projekt sieci rur. ",
                    gesamtlaenge),
                "AW_ObjektZuFallleitungtLaengeBelueftet");
        }

        /// <summary>
        /// Unlike the ventilated length check above, the limit here is a parameter and is
        /// interpolated before the measured length.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeUnbelueftet(string maxlaenge, string gesamtlaenge)
        {
            return new DitaText(
                 $"Niewentylowana rura przyłączeniowa nie może być dłuższa niż {maxlaenge} ({gesamtlaenge}). [DIN 1986-100 | Paragraf 14.1.3.3]",
                string.Format(
                    DitaTextHtml,
                    $"Należy sprawdzić projekt sieci przewodów rurowych. ",
                    maxlaenge,
                    gesamtlaenge),
                "AW_ObjektZuFallleitungtLaengeUnbelueftet");
        }

        /// <summary>
        /// The 270° limit is fixed text, and the total deflection angle goes into parentheses in
        /// the summary. The detail joins two sentences with six spaces, which rendered HTML shows
        /// as a single space.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungUmlenkungUnbelueftet(string gesamtwinkel)
        {
            return new DitaText(
                 $"Niewentylowana rura łącząca nie może mieć więcej niż 270° ugięcia ({gesamtwinkel}). [DIN 1986-100 | Paragraf 14.1.3.1]",
                string.Format(
                    DitaTextHtml,
                     $"Należy sprawdzić projekt sieci przewodów rurowych."
                     + "      " + $"Wentylacja rury połączeniowej znosi ograniczenie maksymalnego ugięcia. ",
                    gesamtwinkel),
                "AW_ObjektZuFallleitungUmlenkungUnbelueftet");
        }

        /// <summary>
        /// This method and the next report backflow-level drawing checks, and both use the same
        /// short detail asking for the drawing to be checked.
        /// </summary>
        public static DitaText AW_RSE_KanalanbindungOberhalb()
        {
            return new DitaText(
                "Przyłącze kanalizacyjne znajduje się powyżej poziomu przepływu zwrotnego.",
                string.Format(
                    DitaTextHtml,
                    $"Sprawdź rysunek."),
                "AW_RSE_KanalanbindungOberhalb");
        }


        public static DitaText AW_RSE_LüftungspunktUnterhalb()
        {
            return new DitaText(
                 "Punkty końcowe wentylacji lub zawory wentylacyjne poniżej poziomu przepływu zwrotnego.",
                 string.Format(
                    DitaTextHtml,
                    $"Sprawdź rysunek."),
                "AW_RSE_LüftungspunktUnterhalb");

        }

        /// <summary>
        /// This detail is the longest in the class and stays in a single paragraph of the template.
        /// Any structure it needs has to be expressed in the sentence itself.
        /// </summary>
        public static DitaText AW_RSE_ObjekteunterhalbohneAHA()
        {
            return new DitaText(
                 "Obiekty odwadniane poniżej poziomu cofki muszą być odwadniane za pomocą systemu podnoszenia lub wymagają zaworu zwrotnego w celu ochrony przed cofką. [DIN EN 12056-4 | Paragraf 4]",
                string.Format(
                    DitaTextHtml,
                    $"Ochrona przed cofką jest zapewniana przez podnośniki kanalizacyjne z pętlami zwrotnymi (patrz rysunki 1 i 2). Tylko konstrukcja z pętlą zwrotną zapewnia wysoki stopień ochrony przed cofką."),
                "AW_RSE_ObjekteunterhalbohneAHA");
        }

        /// <summary>
        /// The summary and the detail state the same calming section before and after the valve.
        /// The summary spells out the unit and adds a source tag.
        /// </summary>
        public static DitaText AW_RückstauVerschlussOhneBeruhigungsstrecke()
        {
            return new DitaText(
                 $"Przed i za zaworem zwrotnym należy zaplanować odcinek uspokajający o długości co najmniej 1 metra. [Kocioł]",
                string.Format(
                    DitaTextHtml,
                    "Przed i za zaworem zwrotnym należy zaplanować odcinek uspokajający o długości co najmniej 1 m."),
                "AW_RückstauVerschlussOhneBeruhigungsstrecke");
        }


        /// <summary>
        /// Both texts are fixed. The summary names the rule and the detail suggests changing the
        /// usage type or the network layout.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungUnterschiedlicheNutzung()
        {
            return new DitaText(
                 $"Niedozwolone jest podłączanie różnych zastosowań do jednej zbiorczej rury przyłączeniowej [DIN 1986-100 | Paragraf 14.1.3.3]",
                string.Format(
                    DitaTextHtml,
                    "Należy zmienić rodzaj zastosowania lub odpowiednio dostosować strukturę sieci rur."),
                "AW_SammelanschlussleitungUnterschiedlicheNutzung");
        }

        /// <summary>
        /// The escaped \" characters put literal double quotes around the section type in the
        /// summary, so "X" gives typu "X". The detail is a fixed sentence about using 45° fittings
        /// only.
        /// </summary>
        public static DitaText AW_SammelGrundLeitungMit90GradWinkel(string teilstreckenTyp)
        {
            return new DitaText(
                 $"Zmiany kierunku w sekcji typu \"{teilstreckenTyp}\" mogą być przeprowadzane tylko z zagięciami ≤ 45°. [DIN 1986-100 | Paragraf 6.1.6]",
                string.Format(
                    DitaTextHtml,
                     $"Należy stosować wyłącznie kolanka i trójniki o kącie 45°.", teilstreckenTyp),
                "AW_SammelGrundLeitungMit90GradWinkel");
        }
    }
}
