/*
 * Builds localized diagnostic messages for pipe-network, component, vacuum-drainage and labelling
 * checks, each returned as a new DitaText. Every method passes three arguments to the DitaText
 * constructor in the same order: a short plain-text line, a full HTML page whose single paragraph
 * holds a detail text, and a key string spelled exactly like the method's own name. The methods
 * share no state and call none of each other, so callers may use them in any order and any number
 * of times. Parameters are strings, so any number formatting or units must be applied by the
 * caller before the call.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no arguments, so it returns the same fixed ratio text (longest to shortest single
        /// connection pipe at most 1:2) on every call.
        /// </summary>
        public static DitaText AW_VakuumEinzelanschlussleitungLängenProSammler()
        {
            // The HTML template is a string.Format format string, which is why the CSS braces are
            // doubled as {{ and }}; a single brace there would make string.Format throw a
            // FormatException. The detail text fills {0}. Because it is passed as an argument
            // rather than as part of the format, any braces inside it are copied through
            // unchanged.
            return new DitaText(
                "Stosunek najdłuższej i najkrótszej pojedynczej rury przyłączeniowej nie może być większy niż 1:2. [Exovac]",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Aby zapewnić zrównoważenie hydrauliczne, stosunek między najkrótszą i najdłuższą pojedynczą rurą przyłączeniową nie może być większy niż 1:2. Należy dostosować długość poszczególnych przewodów połączeniowych."), "AW_VakuumEinzelanschlussleitungLängenProSammler");
        }

        /// <summary>
        /// Both counts arrive as preformatted strings and are placed into the short text and the
        /// detail text in the same order. For example, ("4", "6") gives "...zbiorników 4
        /// (rzeczywista: 6)." in both; the short text alone ends with the bracketed tag.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleAnzahlSammeltanks(string maxAnzahlSammeltanks, string istAnzahlSammeltanks)
        {
            // The interpolated strings are built before string.Format runs. Only the finished
            // detail string goes into {0}, so a null argument appears as an empty string in both
            // texts instead of throwing.
            return new DitaText(
                $"Przekroczono maksymalną liczbę zbiorników {maxAnzahlSammeltanks} (rzeczywista: {istAnzahlSammeltanks}). [Exovac]",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Przekroczono maksymalną liczbę zbiorników {maxAnzahlSammeltanks} (rzeczywista: {istAnzahlSammeltanks})."), "AW_VakuumPumpeMaximaleAnzahlSammeltanks");
        }

        /// <summary>
        /// The two height values appear only in the short text. The detail text is an interpolated
        /// string with no holes, so it stays the same whatever is passed and lists what the height
        /// must include.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleLaengeSteigleitungen(string maxHoehenversprung, string istHoehenversprung)
        {
            // The key passed last matches the method name rather than the message wording, so a
            // lookup keyed on it is unaffected by translation changes.
            return new DitaText(
                $"Maksymalna łączna wysokość przesunięć wysokości {maxHoehenversprung} została przekroczona (rzeczywista: {istHoehenversprung}). [Exovac]",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Wysokość ta musi obejmować wszystkie piony po stronie ssawnej, rury pionowe ze względu na przeszkody, kieszenie transportowe i wysokość rury pionowej."), "AW_VakuumPumpeMaximaleLaengeSteigleitungen");
        }

        /// <summary>
        /// Takes no arguments. The short text and the detail text word the same restriction
        /// differently, so the two are not interchangeable when compared as strings.
        /// </summary>
        public static DitaText AW_VakuumVentilAusserhalbSammelleitung()
        {
            return new DitaText(
                "Zawór próżniowy można zaplanować tylko w obrębie rozdzielacza. [Exovac]",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Zawór podciśnieniowy może być zaplanowany tylko w kolektorze."), "AW_VakuumVentilAusserhalbSammelleitung");
        }

        /// <summary>
        /// Puts the pressure value into both the short text and the detail text, which are
        /// otherwise identical. This message, like the ones after it, has no bracketed tag suffix
        /// on its short text.
        /// </summary>
        public static DitaText AW_VerfuegbarerDruckZuKlein(string verfuegbarerDruck)
        {
            // Passes verfuegbarerDruck through as given, so a caller wanting a unit in the message
            // must include it in the string.
            return new DitaText(
                $"Dostępne ciśnienie geodezyjne ścieżki przepływu {verfuegbarerDruck} nie jest wystarczające.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Dostępne ciśnienie geodezyjne ścieżki przepływu {verfuegbarerDruck} nie jest wystarczające."), "AW_VerfuegbarerDruckZuKlein");
        }

        /// <summary>
        /// The maximum offset appears in both texts and the actual offset only in the short text.
        /// For example, ("3 m", "4,5 m") gives "...zalecenie 3 m (4,5 m)." in the short text, while
        /// the detail text names "3 m" as the limit above which the 10° slope rule applies.
        /// </summary>
        public static DitaText AW_ZuLangerVersprungInFallleitung(string maxVersprungInMeter, string versprungInMeter)
        {
            // The actual offset shows in parentheses right after the limit with no label. Keep the
            // argument order (limit first, actual second), or the message will read backwards.
            return new DitaText(
                $"Suma przesunięć poziomych rury spustowej przekracza zalecenie {maxVersprungInMeter} ({versprungInMeter}).",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Sprawdź typ sekcji. W przypadku przesunięć poziomych większych niż {maxVersprungInMeter} nachylenie od wlotu do wylotu sekcji musi być mniejsze niż 10°."), "AW_ZuLangerVersprungInFallleitung");
        }

        /// <summary>
        /// Places the component name in escaped double quotes in both texts, which are identical.
        /// The \" escapes belong to the C# interpolated string, not the HTML, so the quote marks
        /// appear literally in the paragraph.
        /// </summary>
        public static DitaText BauteilAnschlussPositionenSindIdentisch(string Bauteil)
        {
            return new DitaText(
                $"Komponent \"{Bauteil}\" nie może zostać zarejestrowany, ponieważ pozycje połączeń komponentu nie różnią się. Wskazuje to na problem ze skalowaniem komponentu.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Komponent \"{Bauteil}\" nie może zostać zarejestrowany, ponieważ pozycje połączeń komponentu nie różnią się. Wskazuje to na problem ze skalowaniem komponentu."), "BauteilAnschlussPositionenSindIdentisch");
        }

        /// <summary>
        /// The property name appears only in the short text. The detail paragraph is a fixed prompt
        /// to adjust the labelling settings. BeschriftungsAttributNichtBerechenbar below has the
        /// same structure, but its text says "object" instead of "component" and it uses its own
        /// key.
        /// </summary>
        public static DitaText BauteilBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return new DitaText(
                $"Ustawienie etykietowania zawiera atrybut \"{PropertyName}\", który nie jest dostępny dla etykietowanego komponentu.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Dostosuj ustawienia etykietowania."), "BauteilBeschriftungsAttributNichtBerechenbar");
        }

        /// <summary>
        /// Joins the component name and the caller's error details after a colon and adds a final
        /// period. If fehlerDetails already ends with a period, the text will end in two.
        /// </summary>
        public static DitaText BauteilDimensionierungNichtMoeglich(string bauteilName, string fehlerDetails)
        {
            return new DitaText(
                $"Wymiarowanie komponentu \"{bauteilName}\" nie jest możliwe: {fehlerDetails}.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Wymiarowanie komponentu \"{bauteilName}\" nie jest możliwe: {fehlerDetails}."), "BauteilDimensionierungNichtMoeglich");
        }

        /// <summary>
        /// The count appears only in the short text, which is built in the form "Łącznie {count}
        /// komponentów...". The detail paragraph is a fixed instruction to connect the unconnected
        /// consumers.
        /// </summary>
        public static DitaText BauteileSindNichtMitRohrnetzVerbunden(string Anzahl_Bauteile)
        {
            return new DitaText(
                $"Łącznie {Anzahl_Bauteile} komponentów nie jest podłączonych do sieci rur.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Podłącz niepodłączone komponenty (odbiorniki) do sieci rurociągów."), "BauteileSindNichtMitRohrnetzVerbunden");
        }

        /// <summary>
        /// Names both the component and its output connection, each in quotes. The detail text
        /// repeats the short text word for word.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangAlsEingang(string Bauteil, string AusgangsAnschluss)
        {
            return new DitaText(
                $"Komponent \"{Bauteil}\" jest podłączony nieprawidłowo: połączenie wyjściowe \"{AusgangsAnschluss}\" nie może być wejściem.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Komponent \"{Bauteil}\" jest podłączony nieprawidłowo: połączenie wyjściowe \"{AusgangsAnschluss}\" nie może być wejściem."), "BauteilFalschAngeschlossen_AusgangAlsEingang");
        }

        /// <summary>
        /// Unlike its input/output siblings, it takes only the component name, because the
        /// connection is fixed by the wording as the output to the consumer.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(string Bauteil)
        {
            return new DitaText(
                $"Komponent \"{Bauteil}\" jest podłączony nieprawidłowo: Wyjście do odbiorcy nie może być wejściem.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Komponent \"{Bauteil}\" jest podłączony nieprawidłowo: Wyjście do odbiorcy nie może być wejściem."), "BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein");
        }

        /// <summary>
        /// Mirrors BauteilFalschAngeschlossen_AusgangAlsEingang with input and output swapped. The
        /// connection name is EingangsAnschluss, and the key differs, so callers must choose the
        /// method that matches the direction they detected.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_EingangAlsAusgang(string Bauteil, string EingangsAnschluss)
        {
            return new DitaText(
                $"Komponent \"{Bauteil}\" jest podłączony nieprawidłowo: Połączenie wejściowe \"{EingangsAnschluss}\" nie może być wyjściem.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Komponent \"{Bauteil}\" jest podłączony nieprawidłowo: Połączenie wejściowe \"{EingangsAnschluss}\" nie może być wyjściem."), "BauteilFalschAngeschlossen_EingangAlsAusgang");
        }

        /// <summary>
        /// The count comes first and the component type second, and both appear only in the short
        /// text, for example ("2", "Zawór") gives "2 Elementy typu 'Zawór'...". The detail
        /// paragraph is a fixed hint to realign or use the rotate function.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut(string Bauteilanzahl, string Bauteil)
        {
            return new DitaText(
                $"{Bauteilanzahl} Elementy typu '{Bauteil}' są zainstalowane przeciwnie do kierunku przepływu.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Dostosuj wyrównanie lub użyj funkcji \"Obróć\" w komunikacie."), "BauteilIstFalschHerumEingebaut");
        }

        /// <summary>
        /// Success counterpart to BauteilIstFalschHerumEingebaut, with a key that has the _Success
        /// suffix. It takes no arguments, and its short text and detail text are identical.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut_Success()
        {
            return new DitaText(
                "Wszystkie komponenty zostały narysowane zgodnie z ich kierunkiem przepływu.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Wszystkie komponenty zostały narysowane zgodnie z ich kierunkiem przepływu."), "BauteilIstFalschHerumEingebaut_Success");
        }

        /// <summary>
        /// Singular form of BauteileSindNichtMitRohrnetzVerbunden. The component name appears only
        /// in the short text, and the detail paragraph is a fixed instruction.
        /// </summary>
        public static DitaText BauteilIstNichtMitRohrnetzVerbunden(string bauteil)
        {
            return new DitaText(
                $"Komponent \"{bauteil}\" nie jest podłączony do sieci rurociągów.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Podłącz komponent ostatecznie do sieci rurociągów."), "BauteilIstNichtMitRohrnetzVerbunden");
        }

        /// <summary>
        /// Takes two type strings. The first is quoted as the component type, and the second is
        /// inserted unquoted as the role it cannot fill. Both texts are identical.
        /// </summary>
        public static DitaText BauteilKannNichtSoVerwendetWerden(string Bauteiltyp1, string Bauteiltyp2)
        {
            return new DitaText(
                $"Typ komponentu \"{Bauteiltyp1}\" nie może być używany jako {Bauteiltyp2}.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Typ komponentu \"{Bauteiltyp1}\" nie może być używany jako {Bauteiltyp2}."), "BauteilKannNichtSoVerwendetWerden");
        }

        /// <summary>
        /// Reports that the component library could not create the named component. The detail text
        /// repeats the short text exactly.
        /// </summary>
        public static DitaText BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden(string Bauteil)
        {
            return new DitaText(
                $"Komponent \"{Bauteil}\" nie mógł zostać utworzony przez bibliotekę komponentów.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Komponent \"{Bauteil}\" nie mógł zostać utworzony przez bibliotekę komponentów."), "BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden");
        }

        /// <summary>
        /// Takes no arguments. Its short text is written with the $ prefix but has no holes, so it
        /// is a constant. The detail paragraph suggests rerouting so that fewer outlets meet or no
        /// pipe passes through the crossing point.
        /// </summary>
        public static DitaText BauteilKreuzungsPunktWirdNichtUnterstuetzt()
        {
            return new DitaText(
                $"Nieobsługiwany punkt przecięcia.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Należy skorygować trasę rur tak, aby liczba wylotów została zmniejszona lub aby żadna rura nie była poprowadzona przez punkt przecięcia."), "BauteilKreuzungsPunktWirdNichtUnterstuetzt");
        }

        /// <summary>
        /// Puts the component name at the start of a sentence in both texts. The texts say a
        /// smaller dimension had to be chosen, so the caller is expected to have already fallen
        /// back to a smaller size when issuing it.
        /// </summary>
        public static DitaText BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar(string bauteil)
        {
            return new DitaText(
                $"{bauteil} nie jest dostępny w nominalnej szerokości przekroju. Konieczne było wybranie mniejszego wymiaru.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"{bauteil} nie jest dostępny w nominalnej szerokości przekroju. Konieczne było wybranie mniejszego wymiaru."), "BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar");
        }

        /// <summary>
        /// The component and the product sequence appear only in the short text, each in
        /// parentheses. The detail paragraph is a fixed choice between cancelling the setting and
        /// changing the material configuration.
        /// </summary>
        public static DitaText BauteilProduktNichtVerfuegbar(string bauteil, string produktfolge)
        {
            return new DitaText(
                $"Sekwencja produktów zdefiniowana w komponencie ({bauteil}) nie jest dostępna w bieżącej konfiguracji materiału ({produktfolge}).",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Anuluj ustawienie lub zmień konfigurację materiału."), "BauteilProduktNichtVerfuegbar");
        }

        /// <summary>
        /// Takes four strings in a fixed order: component, actual volume flow, curve minimum, curve
        /// maximum. They fill the sentence in that order in both identical texts. For example,
        /// ("Pompa", "5", "1", "4") reads flow 5, minimum 1, maximum 4, which shows the flow lies
        /// above the curve.
        /// </summary>
        public static DitaText BauteilWirdAusserhalbSeinerKennlinieBetrieben(string Bauteil, string tatsaechlicher_Volumenstrom, string minimaler_Volumenstrom_nach_Kennlinie, string maximaler_Volumenstrom_nach_Kennlinie)
        {
            return new DitaText(
                $"Komponent sekcji \"{Bauteil}\" jest obsługiwany poza swoją krzywą charakterystyczną. Przepływ objętościowy sekcji: {tatsaechlicher_Volumenstrom}. Minimum krzywej charakterystycznej: {minimaler_Volumenstrom_nach_Kennlinie}. Maksimum: {maximaler_Volumenstrom_nach_Kennlinie}.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Komponent sekcji \"{Bauteil}\" jest obsługiwany poza swoją krzywą charakterystyczną. Przepływ objętościowy sekcji: {tatsaechlicher_Volumenstrom}. Minimum krzywej charakterystycznej: {minimaler_Volumenstrom_nach_Kennlinie}. Maksimum: {maximaler_Volumenstrom_nach_Kennlinie}."), "BauteilWirdAusserhalbSeinerKennlinieBetrieben");
        }

        /// <summary>
        /// One of three fixed mixing-procedure messages with no arguments. In each, the short text
        /// and the detail text are identical, and each has its own key.
        /// </summary>
        public static DitaText BeimischverfahrenBittePruefenSieDieSchaltung()
        {
            return new DitaText(
                "Procedura mieszania: Sprawdź obwód. Obwód cyrkulacyjny sekcji rozgałęzionej nie może być jednoznacznie przypisany do obwodu cyrkulacyjnego. Możliwe nieprawidłowe ustawienie bypassu?",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Procedura mieszania: Sprawdź obwód. Obwód cyrkulacyjny sekcji rozgałęzionej nie może być jednoznacznie przypisany do obwodu cyrkulacyjnego. Możliwe nieprawidłowe ustawienie bypassu?"), "BeimischverfahrenBittePruefenSieDieSchaltung");
        }

        /// <summary>
        /// Reports that the mixing procedure allows only a simple two-way branch and suggests
        /// placing several tees one after another.
        /// </summary>
        public static DitaText BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich()
        {
            return new DitaText(
                "Procedura mieszania: Możliwe jest tylko proste rozgałęzienie na 2 ścieżki. W razie potrzeby należy umieścić kilka trójników jeden za drugim.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Procedura mieszania: Możliwe jest tylko proste rozgałęzienie na 2 ścieżki. W razie potrzeby należy umieścić kilka trójników jeden za drugim."), "BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich");
        }

        /// <summary>
        /// Reports that the circulation bypass cannot be connected where the flow section branches
        /// into two paths. Its text begins with "Proces mieszania" rather than the "Procedura
        /// mieszania" used by the two messages above.
        /// </summary>
        public static DitaText BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf()
        {
            return new DitaText(
                "Proces mieszania: Sekcja przepływu rozgałęzia się na dwie 2 ścieżki przepływu. W tym miejscu nie można podłączyć obejścia cyrkulacyjnego. Obejście należy podłączyć w innym punkcie.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", "Proces mieszania: Sekcja przepływu rozgałęzia się na dwie 2 ścieżki przepływu. W tym miejscu nie można podłączyć obejścia cyrkulacyjnego. Obejście należy podłączyć w innym punkcie."), "BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf");
        }

        /// <summary>
        /// Inserts Nennweite directly after "DN " in both identical texts. The caller should pass
        /// only the size value, for example "50" gives "DN 50", not "DN DN 50".
        /// </summary>
        public static DitaText BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten(string Nennweite)
        {
            return new DitaText(
                $"Stały stożek rury nie jest utrzymywany podczas przejścia do następnego stopnia ciśnienia. Kontynuuj z rurą w DN {Nennweite}.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Stały stożek rury nie jest utrzymywany podczas przejścia do następnego stopnia ciśnienia. Kontynuuj z rurą w DN {Nennweite}."), "BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten");
        }

        /// <summary>
        /// Object-level twin of BauteilBeschriftungsAttributNichtBerechenbar. The property name
        /// appears only in the short text, and the detail paragraph is the same fixed prompt to
        /// adjust the labelling settings.
        /// </summary>
        public static DitaText BeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return new DitaText(
                $"Ustawienie etykietowania zawiera atrybut \"{PropertyName}\", który nie jest dostępny dla etykietowanego obiektu.",
                string.Format(@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>", $"Dostosuj ustawienia etykietowania."), "BeschriftungsAttributNichtBerechenbar");
        }
    }
}
