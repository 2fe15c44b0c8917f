/*
 * Builds Polish-language validation messages for a drainage-network check, each static method
 * returning a new DitaText made from a one-line summary, a complete HTML page and a string key.
 * Every method uses the same HTML skeleton: a UTF-8 meta tag, a link to commonltr.css, an inline
 * body font rule and a single paragraph inside a "body taskbody" div. Caller-supplied strings are
 * interpolated into the summary and, in some methods, into the paragraph. No fields are read or
 * written, so the methods share no state and can be called in any order.
 */
using Talrovel.Messages.Contracts;
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The section number is inserted into both the summary and the HTML paragraph, so both
        /// name the same section. A null argument interpolates as an empty string, giving "(nr TS:
        /// )" in both. The two sentences are worded differently, so an edit to one does not carry
        /// over to the other.
        /// </summary>
        public static DitaText AW_TsOhneGefaelle(string teilstreckeNr)
        {
            // The constructor arguments are, in order, the summary, the HTML page and the key. In
            // the verbatim interpolated page, doubled quotes produce single quotes and doubled
            // braces produce the literal braces of the CSS rule. A single brace added to the style
            // would be read as an interpolation hole and would not compile.
            return new DitaText(
                $"W sekcji nie można było określić gradientu. Sprawdź gradient i typ TS (nr TS: {teilstreckeNr}).",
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
        <p class=""p"">{$"Nie można określić gradientu w sekcji. Sprawdź gradient i typ TS (nr TS: {teilstreckeNr})."}</p>
    </div>
  </body>
</html>",
                "AW_TsOhneGefaelle"
            );
        }

        /// <summary>
        /// This method takes no parameters, so every call yields the same text. The summary states
        /// the rule and ends in a bracketed reference tag, while the paragraph only asks the user
        /// to check their entries.
        /// </summary>
        public static DitaText AW_UebergangInnenAussenInFallleitung()
        {
            // The nested $"..." in the paragraph has no holes, so it evaluates to its literal
            // text. The same pattern appears in every method, whether or not it inserts values.
            return new DitaText(
                "Przejście wewnętrzne/zewnętrzne można wykonać tylko w rurach poziomych. [DIN 1986-100 | Paragraf 1]",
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
        <p class=""p"">{$"Sprawdź wprowadzone wpisy."}</p>
    </div>
  </body>
</html>",
                "AW_UebergangInnenAussenInFallleitung"
            );
        }

        /// <summary>
        /// Both arguments appear only in the summary. The paragraph states the 70 mm limit as fixed
        /// text and never reads maxhöhe. For example, aufstauhöhe "82 mm" and maxhöhe "70 mm" give
        /// a summary saying the level 82 mm exceeds 70 mm. The caller must include any units,
        /// because the text adds none.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhoehe_70mm(string aufstauhöhe, string maxhöhe)
        {
            return new DitaText(
                $"Poziom wody zwrotnej {aufstauhöhe} przekracza {maxhöhe}. [DIN 1986-100 | Paragraf 14.2.5]",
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
        <p class=""p"">{$"Wysokość wody zwrotnej przekracza 70 mm, należy sprawdzić dane wejściowe odwadnianego obszaru i statykę dachu."}</p>
    </div>
  </body>
</html>",
                "AW_UeberschreitungAufstauhoehe_70mm"
            );
        }

        /// <summary>
        /// Both values appear only in the summary, which differs from the 70 mm variant by
        /// referring to a normative specification. The 55 mm in the name appears nowhere in the
        /// text, so the limit shown is whatever maxhöhe holds.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(string aufstauhöhe, string maxhöhe)
        {
            // The key is a literal rather than nameof, and it contains non-ASCII letters. Renaming
            // the method leaves the key unchanged, and code comparing keys must use exactly these
            // characters.
            return new DitaText(
                $"Poziom wody zwrotnej {aufstauhöhe} przekracza normatywną specyfikację {maxhöhe}. [DIN 1986-100 | Paragraf 14.2.5]",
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
        <p class=""p"">{$"Należy sprawdzić dane wejściowe odwadnianego obszaru."}</p>
    </div>
  </body>
</html>",
                "AW_UeberschreitungAufstauhöheDruckentwässerung_55mm"
            );
        }

        /// <summary>
        /// The summary and paragraph are character for character the same as in the 55 mm and the
        /// DN 125 or larger variants. Callers and consumers can tell these three results apart only
        /// by the key.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_35mmKleinerDN125(string aufstauhöhe, string maxhöhe)
        {
            return new DitaText(
                $"Poziom wody zwrotnej {aufstauhöhe} przekracza normatywną specyfikację {maxhöhe}. [DIN 1986-100 | Paragraf 14.2.5]",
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
        <p class=""p"">{$"Należy sprawdzić dane wejściowe odwadnianego obszaru."}</p>
    </div>
  </body>
</html>",
                "AW_UeberschreitungAufstauhöhe_35mmKleinerDN125"
            );
        }

        /// <summary>
        /// The text is identical to the two preceding variants. The 45 mm and DN 125 in the name do
        /// not appear in the output, so the shown limit comes entirely from maxhöhe.
        /// </summary>
        public static DitaText AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125(string aufstauhöhe, string maxhöhe)
        {
            return new DitaText(
                $"Poziom wody zwrotnej {aufstauhöhe} przekracza normatywną specyfikację {maxhöhe}. [DIN 1986-100 | Paragraf 14.2.5]",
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
        <p class=""p"">{$"Należy sprawdzić dane wejściowe odwadnianego obszaru."}</p>
    </div>
  </body>
</html>",
                "AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125"
            );
        }

        /// <summary>
        /// The dimension is placed right after a fixed "DN ", so the caller passes the bare number.
        /// "125" prints "(DN 125)", while passing "DN 125" would print "DN DN 125". The limit of
        /// 100 is fixed text in both the summary and the paragraph.
        /// </summary>
        public static DitaText AW_UmgehungsleitungGroesserDN100(string dimension)
        {
            return new DitaText(
                $"DN 100 jest przekroczony dla rury obejściowej (DN {dimension}). [DIN 1986-100 | Paragraf 14.1.6.3]",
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
        <p class=""p"">{$"Rura obejściowa musi mieć taką samą średnicę nominalną jak rura spustowa, ale nie większą niż DN 100."}</p>
    </div>
  </body>
</html>",
                "AW_UmgehungsleitungGroesserDN100"
            );
        }

        /// <summary>
        /// This method has no parameters, and the summary and paragraph carry the same sentence.
        /// Editing the message means changing both copies.
        /// </summary>
        public static DitaText AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach()
        {
            return new DitaText(
                "Niewentylowany rozdzielacz wymaga rury wentylacyjnej DN70 ponad dachem.",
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
        <p class=""p"">{$"Niewentylowany rozdzielacz wymaga rury wentylacyjnej DN70 ponad dachem."}</p>
    </div>
  </body>
</html>",
                "AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach"
            );
        }

        /// <summary>
        /// The type name is wrapped in quotes in both texts. The nested string inside the verbatim
        /// page is an ordinary interpolated string, so it uses backslash escapes rather than
        /// doubled quotes. The spaces inside the braces around the variable do not reach the
        /// output.
        /// </summary>
        public static DitaText AW_UnerlaubteLueftungImDurchgang(string lueftungsTeilstreckenTyp)
        {
            return new DitaText(
                $"Podczas łączenia \"{ lueftungsTeilstreckenTyp }\" ze ściekami, wentylacja musi być podłączona przez odgałęzienie.",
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
        <p class=""p"">{$"Podczas łączenia \"{ lueftungsTeilstreckenTyp }\" ze ściekami, wentylacja musi być podłączona przez odgałęzienie."}</p>
    </div>
  </body>
</html>",
                "AW_UnerlaubteLueftungImDurchgang"
            );
        }

        /// <summary>
        /// This method has no parameters. The summary reports the detected loop, and the paragraph
        /// only points the user at the pipe routing, so the two texts do not repeat each other.
        /// </summary>
        public static DitaText AW_UnerlaubteSchleife()
        {
            return new DitaText(
                "Wykryto zwarcie/pętlę.",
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
        <p class=""p"">{$"Sprawdź ułożenie rur."}</p>
    </div>
  </body>
</html>",
                "AW_UnerlaubteSchleife"
            );
        }

        /// <summary>
        /// The area name is quoted only in the summary. The paragraph asks for a roof or open area
        /// with that name without naming it again, so the value appears once per message.
        /// </summary>
        public static DitaText AW_UngueltigeDachflaechenReferenz(string flächenBezeichnung)
        {
            return new DitaText(
                $"Obszar \"{flächenBezeichnung}\" określony w procesie nie jest zdefiniowany.",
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
        <p class=""p"">{$"Upewnij się, że zdefiniowano dach lub obszar otwarty o tej nazwie."}</p>
    </div>
  </body>
</html>",
                "AW_UngueltigeDachflaechenReferenz"
            );
        }

        /// <summary>
        /// This method has no parameters. The paragraph expands the summary by saying the section
        /// appears twice in the flow path and suggesting a disallowed connection as the likely
        /// cause.
        /// </summary>
        public static DitaText AW_UngueltigerFliesswegDoppelteTeilstrecke()
        {
            return new DitaText(
                "Nieprawidłowa ścieżka przepływu: znaleziono zduplikowaną sekcję.",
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
        <p class=""p"">{$"Sprawdź znalezioną ścieżkę przepływu. Określona sekcja jest zawarta dwukrotnie w ścieżce przepływu. Prawdopodobnie doszło do niedozwolonego połączenia sekcji."}</p>
    </div>
  </body>
</html>",
                "AW_UngueltigerFliesswegDoppelteTeilstrecke"
            );
        }

        /// <summary>
        /// The section type and the medium both appear, quoted, only in the summary and in that
        /// order. The paragraph is generic and says the type could not be determined from the
        /// drawing.
        /// </summary>
        public static DitaText AW_UngültigerTeilstreckentyp(string teilstreckenTyp, string medium)
        {
            return new DitaText(
                $"Określony typ przekroju \"{teilstreckenTyp}\" nie jest dostępny dla medium \"{medium}\".",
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
        <p class=""p"">{$"Nie można określić typu przekroju na podstawie rysunku. Sprawdź odpowiednie sekcje."}</p>
    </div>
  </body>
</html>",
                "AW_UngültigerTeilstreckentyp"
            );
        }

        /// <summary>
        /// This method has no parameters. The summary states that only one rain event may apply to
        /// a section, and the paragraph suggests separating the networks.
        /// </summary>
        public static DitaText AW_UnterschiedlicheRegenereignisse()
        {
            return new DitaText(
                "Do sekcji można przypisać tylko jedno zdarzenie deszczowe.",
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
        <p class=""p"">{$"Oddzielenie sieci za pomocą punktów redukcji ciśnienia lub dodatkowych elementów łączących."}</p>
    </div>
  </body>
</html>",
                "AW_UnterschiedlicheRegenereignisse"
            );
        }

        /// <summary>
        /// The type is quoted only in the summary, which also names the only types allowed after a
        /// downpipe in pressure drainage. The paragraph is generic and does not repeat the value.
        /// </summary>
        public static DitaText AW_UnzulaessigerTeilstreckenTypNachFall(string teilstreckenTyp)
        {
            return new DitaText(
                $"Niedopuszczalny typ przekroju \"{teilstreckenTyp}\": w odwadnianiu ciśnieniowym po rurze spustowej może następować tylko kolejna rura spustowa lub opóźnienie.",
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
        <p class=""p"">{$"Należy upewnić się, że typ przekroju jest dozwolony w odpowiednim punkcie sieci."}</p>
    </div>
  </body>
</html>",
                "AW_UnzulaessigerTeilstreckenTypNachFall"
            );
        }

        /// <summary>
        /// This method has no parameters. The summary ends in a bracketed tag that the
        /// near-identical paragraph omits. The key contains ß and ü exactly as in the method name.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneFußstück()
        {
            return new DitaText(
                "W ścieżce przepływu nie ma sekcji bazowej. [ACO]",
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
        <p class=""p"">{$"Na ścieżce przepływu nie ma sekcji bazowej."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_FließwegOhneFußstück"
            );
        }

        /// <summary>
        /// This method has no parameters, and the summary and paragraph are the same sentence with
        /// no reference tag. A wording change has to be made in both places.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhnePumpe()
        {
            return new DitaText(
                "W ścieżce przepływu nie ma pompy próżniowej.",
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
        <p class=""p"">{$"W ścieżce przepływu nie ma pompy próżniowej."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_FließwegOhnePumpe"
            );
        }

        /// <summary>
        /// This method has no parameters, and both texts hold the same sentence about the missing
        /// collection tank. Both copies must stay in step.
        /// </summary>
        public static DitaText AW_VAC_FließwegOhneSammelTank()
        {
            return new DitaText(
                "Na ścieżce przepływu nie ma zbiornika do zbierania kondensatu.",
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
        <p class=""p"">{$"Na ścieżce przepływu nie ma zbiornika do zbierania kondensatu."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_FließwegOhneSammelTank"
            );
        }

        /// <summary>
        /// The minimum and maximum appear only in the summary, in that order, as "od {min} do
        /// {max}". For example, "2 m" and "10 m" give a range from 2 m to 10 m. The caller must
        /// supply any units, because the text adds none.
        /// </summary>
        public static DitaText AW_VAC_LaengenSammelanschluss(string minLängeSammelanschluss, string maxLängeSammelanschluss)
        {
            return new DitaText(
                $"Długość rury połączenia zbiorczego musi mieścić się w zakresie od {minLängeSammelanschluss} do {maxLängeSammelanschluss}. [ACO]",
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
        <p class=""p"">{$"Sprawdź położenie zbiornika zbiorczego lub rury pionowej."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_LaengenSammelanschluss"
            );
        }

        /// <summary>
        /// The maximum length is inserted into both texts, and the paragraph adds advice about the
        /// tank position. A null argument leaves an empty gap in both sentences.
        /// </summary>
        public static DitaText AW_VAC_MaxLaengeEinzelanschluss(string maxLängeEinzelanschluss)
        {
            return new DitaText(
                $"Długość najdłuższej pojedynczej rury przyłączeniowej podłączonej do zbiornika zbiorczego nie może przekraczać {maxLängeEinzelanschluss}. [ACO]",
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
        <p class=""p"">{$"Długość najdłuższej pojedynczej rury połączeniowej podłączonej do zbiornika nie może przekraczać {maxLängeEinzelanschluss}. Sprawdź położenie zbiornika do zbierania zanieczyszczeń."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_MaxLaengeEinzelanschluss"
            );
        }

        /// <summary>
        /// All four strings appear only in the summary, in the order pump name, maximum hose
        /// length, actual length and riser height. Because every parameter is a string, swapping
        /// the maximum and actual values at a call site still compiles and simply prints them
        /// reversed.
        /// </summary>
        public static DitaText AW_VAC_MaxSummeSchlauchLaengen(string pumpenName, string maxSchlauchLänge, string istLänge, string steigleitungsHöhe)
        {
            return new DitaText(
                $"Pompa próżniowa \"{pumpenName}\" nie może przekraczać maksymalnej długości węża {maxSchlauchLänge} (rzeczywista: {istLänge}) dla rury pionowej {steigleitungsHöhe} na zbiorniku. [ACO]",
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
        <p class=""p"">{$"Przekroczono maksymalną długość węża podłączonego do zbiornika. Sprawdź długość i położenie zbiornika."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_MaxSummeSchlauchLaengen"
            );
        }

        /// <summary>
        /// The type is quoted in both texts, which are identical. The limit of one incoming section
        /// is fixed text rather than a parameter.
        /// </summary>
        public static DitaText AW_VAC_MehrAls1EingangsTeilstrecke(string teilstreckenTyp)
        {
            return new DitaText(
                $"Próżniowa sekcja częściowa typu \"{teilstreckenTyp}\" może mieć tylko 1 przychodzącą sekcję częściową.",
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
        <p class=""p"">{$"Próżniowa sekcja częściowa typu \"{teilstreckenTyp}\" może mieć tylko 1 przychodzącą sekcję częściową."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_MehrAls1EingangsTeilstrecke"
            );
        }

        /// <summary>
        /// The minimum volume comes first and the actual volume, in parentheses, second. Both
        /// appear only in the summary. The paragraph suggests checking the network and planning a
        /// vacuum tank.
        /// </summary>
        public static DitaText AW_VAC_MindestvolumenRohrnetz(string mindestVolumenRohrnetz, string istVolumenRohrnetz)
        {
            return new DitaText(
                $"Minimalna objętość sieci rur {mindestVolumenRohrnetz} nie została osiągnięta. (Rzeczywista: {istVolumenRohrnetz}). [ACO]",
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
        <p class=""p"">{$"Sprawdź strukturę sieci i w razie potrzeby zaplanuj zbiornik próżniowy."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_MindestvolumenRohrnetz"
            );
        }

        /// <summary>
        /// The previous type comes before the current type in both identical texts. Because both
        /// parameters are strings, the argument order at the call site decides which one the
        /// message names as the preceding section.
        /// </summary>
        public static DitaText AW_VAC_UnerlaubterTeilstreckenTyp(string vorherigerTyp, string aktuellerTyp)
        {
            return new DitaText(
                $"Po próżniowej sekcji częściowej typu \"{vorherigerTyp}\" nie może następować sekcja częściowa typu \"{aktuellerTyp}\".",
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
        <p class=""p"">{$"Po próżniowej sekcji częściowej typu \"{vorherigerTyp}\" nie może następować sekcja częściowa typu \"{aktuellerTyp}\"."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_UnerlaubterTeilstreckenTyp"
            );
        }

        /// <summary>
        /// The found type is printed first and the expected type after "Oczekiwany". Both texts are
        /// the same, and reversing the two string arguments would compile while swapping their
        /// meaning.
        /// </summary>
        public static DitaText AW_VAC_UnerwarteterTeilstreckenTyp(string gefundenerTeilstreckenTyp, string erwarteterTeilstreckenTyp)
        {
            return new DitaText(
                $"Nieoczekiwany typ sekcji \"{gefundenerTeilstreckenTyp}\". Oczekiwany: \"{erwarteterTeilstreckenTyp}\".",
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
        <p class=""p"">{$"Nieoczekiwany typ sekcji \"{gefundenerTeilstreckenTyp}\". Oczekiwany: \"{erwarteterTeilstreckenTyp}\"."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_UnerwarteterTeilstreckenTyp"
            );
        }

        /// <summary>
        /// This method has no parameters, and the summary and paragraph carry the same sentence. It
        /// states that the vacuum valve must be planned as the first component of the collector.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtErstesBauteil()
        {
            return new DitaText(
                "Zawór próżniowy musi być zaplanowany jako pierwszy element rozdzielacza.",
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
        <p class=""p"">{$"Zawór próżniowy musi być zaplanowany jako pierwszy element rozdzielacza."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_VakuumVentilNichtErstesBauteil"
            );
        }

        /// <summary>
        /// This method has no parameters. The paragraph repeats the summary but uses a different
        /// Polish word for the valve, so a search for one term will not find both texts.
        /// </summary>
        public static DitaText AW_VAC_VakuumVentilNichtHoechsterPunkt()
        {
            return new DitaText(
                "W ścieżce przepływu nie mogą znajdować się żadne elementy wyższe niż zawór próżniowy.",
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
        <p class=""p"">{$"Na ścieżce przepływu nie mogą znajdować się żadne elementy wyższe niż zawór podciśnieniowy."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_VakuumVentilNichtHoechsterPunkt"
            );
        }

        /// <summary>
        /// This method has no parameters. The summary ends in a bracketed tag, and the paragraph
        /// restates the rule without the tag and adds advice to check the bends and the riser
        /// route.
        /// </summary>
        public static DitaText AW_VAC_WinkelInSteigleitung()
        {
            return new DitaText(
                "W obrębie pionu podciśnieniowego nie można planować żadnych ugięć. [ACO]",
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
        <p class=""p"">{$"W obrębie pionu podciśnieniowego nie można planować ugięć. Należy sprawdzić ugięcia i trasę pionu."}</p>
    </div>
  </body>
</html>",
                "AW_VAC_WinkelInSteigleitung"
            );
        }

        /// <summary>
        /// This method has no parameters. The summary carries the rule and a bracketed tag, while
        /// the paragraph gives its reason: valves belong in vertical pipe runs to avoid faults or
        /// deposits on the locking mechanism.
        /// </summary>
        public static DitaText AW_VakuumAbsperrVentilNurVertikal()
        {
            return new DitaText(
                "Podciśnieniowy zawór odcinający można zaplanować tylko w rozdzielaczach pracujących pionowo. [ACO]",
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
        <p class=""p"">{$"Zawory powinny być instalowane w pionowej części instalacji rurowej, aby uniknąć możliwych awarii lub osadów na mechanizmie blokującym."}</p>
    </div>
  </body>
</html>",
                "AW_VakuumAbsperrVentilNurVertikal"
            );
        }
    }
}
