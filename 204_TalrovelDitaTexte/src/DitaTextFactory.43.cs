/*
 * Builds ready-to-show check messages, each returned as a new DitaText made from a one-line title,
 * a small HTML page and an identifier. Every method follows the same path. It takes its own name
 * through nameof as the identifier, then places a fixed Czech hint text into the single {0} slot
 * of an inline HTML template with string.Format. Finally it passes the title, the page and the
 * identifier to the DitaText constructor, in that order. Where a method has parameters, they are
 * interpolated only into the title and never into the HTML page. The class has no fields, so calls
 * share no state and can be made in any order.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so every call returns the same content. The hint text is used twice: as
        /// the page paragraph and, with a bracketed tag appended, as the title.
        /// </summary>
        public static DitaText SpuelleitungHinterRing()
        {
            // nameof yields the method name as a compile-time string, so renaming the method also
            // changes the identifier every caller receives.
            var id = nameof(SpuelleitungHinterRing);
            var textcode = "Proplachovací potrubí není podepřeno za kroužkem";

            // In this verbatim literal, doubled quotes become single quotes. The doubled braces
            // around the CSS rule are string.Format escapes that come out as single braces. {0} is
            // the only placeholder, and an unescaped brace added anywhere else makes string.Format
            // throw FormatException at run time. The page starts with the line break that follows
            // the opening quote.
            string dita = @"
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
</html>";

            // Only the template is scanned for placeholders. The argument is copied in unchanged,
            // so braces in it are harmless, but it is not HTML-encoded, so any markup in it
            // reaches the page as markup.
            var result = string.Format(dita, textcode);

            // The title here is built from the same text variable as the paragraph, so editing the
            // text changes both.
            return new DitaText($"{textcode} [TELVIRO]", result, id);
        }
        /// <summary>
        /// The title and the paragraph are separate literals with different sentences, so editing
        /// one leaves the other untouched.
        /// </summary>
        public static DitaText SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt()
        {
            var id = nameof(SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt);
            // This is a regular literal, so its inner quotes are escaped with backslashes, unlike
            // the doubled quotes in the verbatim template.
            var textcode = "Odstraňte prosím vlastnost \"Flushing-relevant\" ve vlastnostech komponenty spotřebiče nebo odstraňte technologii splachování.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            // The title is written out in full here rather than derived from the text variable.
            return new DitaText($"Spotřebiče s významem pro splachování jsou povoleny pouze mimo okruhové sítě. [TELVIRO]", result, id);
        }

        /// <summary>
        /// Same fixed-output pattern with no parameters. The title names the rejected combination
        /// and the page gives the remedy.
        /// </summary>
        public static DitaText Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden()
        {
            var id = nameof(Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden);
            // The leading space is copied into the paragraph. HTML rendering collapses it, so it
            // does not show on screen but does remain in the page string.
            var textcode = " Zvolte prosím HS2 s integrovaným měřením objemového průtoku.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            return new DitaText($"Ústřednu Control-Plus nelze připojit k HS2. [TELVIRO]", result, id);
        }

        /// <summary>
        /// No parameters. The title states the missing component and the page carries the
        /// recommendation, each as its own literal.
        /// </summary>
        public static DitaText Spueltechnik_FehlendeAbsperrung()
        {
            var id = nameof(Spueltechnik_FehlendeAbsperrung);
            var textcode = "Společnost Telviro doporučuje instalovat v přední části koncových proplachovacích jednotek pro účely kontroly úhlový sedlový ventil.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            return new DitaText($"Jednotka proplachování svorek bez kontrolního uzávěru. [TELVIRO]", result, id);
        }

        /// <summary>
        /// The title repeats the paragraph sentence word for word as a second literal. A wording
        /// change has to be made in both places if the two should stay identical.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderMaster()
        {
            var id = nameof(Spueltechnik_FehlenderMaster);
            // The value word is wrapped in single quotes here, which need no escaping in a regular
            // literal.
            var textcode = "K ventilu nebyl přiřazen žádný master, změňte vlastnost ovládacího prvku přidaného ke komponentě na 'Ano'!";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            return new DitaText($"K ventilu nebyl přiřazen žádný master, změňte vlastnost ovládacího prvku přidaného ke komponentě na 'Ano'! [TELVIRO]", result, id);
        }

        /// <summary>
        /// Same shape as the method above: the title duplicates the paragraph text, so both
        /// literals need the same edits.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderSlave()
        {
            var id = nameof(Spueltechnik_FehlenderSlave);
            // Here the value word is wrapped in double quotes, escaped with backslashes, and they
            // appear as plain double quotes in both page and title.
            var textcode = "K ventilu nebyl přiřazen žádný podřízený, změňte vlastnost ovládacího prvku přidaného ke komponentě na \"Ano\"!";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            return new DitaText($"K ventilu nebyl přiřazen žádný podřízený, změňte vlastnost ovládacího prvku přidaného ke komponentě na \"Ano\"! [TELVIRO]", result, id);
        }

        /// <summary>
        /// The title again repeats the paragraph sentence verbatim with the bracketed tag appended.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLeckageset()
        {
            var id = nameof(Spueltechnik_KeinVentilMitLeckageset);
            var textcode = "Sada úniků nebyla přiřazena žádnému ventilu, změňte vlastnost ovládacího prvku přidaného ke komponentě na \"Ano\"!";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            return new DitaText($"Sada úniků nebyla přiřazena žádnému ventilu, změňte vlastnost ovládacího prvku přidaného ke komponentě na \"Ano\"! [TELVIRO]", result, id);
        }

        /// <summary>
        /// The title duplicates the paragraph text, which uses single quotes around the value word.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLogic()
        {
            var id = nameof(Spueltechnik_KeinVentilMitLogic);
            var textcode = "K ventilu nebyla přiřazena žádná logika, změňte vlastnost ovládacího prvku přidaného ke komponentě na 'Ano'!";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            return new DitaText($"K ventilu nebyla přiřazena žádná logika, změňte vlastnost ovládacího prvku přidaného ke komponentě na 'Ano'! [TELVIRO]", result, id);
        }

        /// <summary>
        /// The title duplicates the paragraph text, so both literals need the same wording changes.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitTimerset()
        {
            var id = nameof(Spueltechnik_KeinVentilMitTimerset);
            var textcode = "Časová sada nebyla přiřazena žádnému ventilu, změňte vlastnost ovládacího prvku přidaného ke komponentě na 'Ano'!";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            return new DitaText($"Časová sada nebyla přiřazena žádnému ventilu, změňte vlastnost ovládacího prvku přidaného ke komponentě na 'Ano'! [TELVIRO]", result, id);
        }

        /// <summary>
        /// The title is a plain literal with no bracketed tag, unlike most methods here. The page
        /// holds only the remedy sentence.
        /// </summary>
        public static DitaText Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten()
        {
            var id = nameof(Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten);
            var textcode = "Změňte DMB nebo rozdělte proplachovací kapacitu mezi více průtokových cest.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            return new DitaText("Byla překročena maximální kapacita proplachování zařízení HS2 podle doporučení výrobce.", result, id);
        }
        /// <summary>
        /// Both parameters are ready-made strings placed only in the title. The method does no
        /// number formatting or unit handling. For AnzahlTeilstrecken "4" and
        /// umgebungstemperaturMax "25 °C", the title starts "4 Sekce nejsou proplachovány a mají
        /// teplotu okolí &gt; 25 °C." A null argument becomes empty text in the interpolation, and
        /// the page is the same for every input.
        /// </summary>
        public static DitaText Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(string AnzahlTeilstrecken, string umgebungstemperaturMax)
        {
            var id = nameof(Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden);
            var textcode = $"Propláchněte sekce pomocí proplachovacích zařízení svorek nebo zkontrolujte teplotu okolí.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            // The bracketed suffix here is a standard reference rather than the fixed tag used
            // elsewhere.
            return new DitaText($"{AnzahlTeilstrecken} Sekce nejsou proplachovány a mají teplotu okolí > {umgebungstemperaturMax}. [DIN 1988-200 | odst. 3.6]", result, id);
        }

        /// <summary>
        /// No parameters. The title ends in a trailing space and carries no bracketed tag, so
        /// callers get it exactly as written.
        /// </summary>
        public static DitaText Spueltechnik_VeralteteSymbole()
        {
            var id = nameof(Spueltechnik_VeralteteSymbole);
            var textcode = "Zadejte prosím ovládání přímo do komponent LORRIVAN.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            return new DitaText($"Komponenta pro obecné připojení ovládacího prvku již není podporována. ", result, id);
        }

        /// <summary>
        /// Leitungslaenge goes into the middle of the title sentence as given. For "6 m", the title
        /// contains "odbočkou od 6 m byl připojen". The page text ignores it.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil(string Leitungslaenge)
        {
            var id = nameof(StichleitungZuEinemNurSporadischDurchflossenenBauteil);
            // The trailing spaces stay in the page string but collapse when the HTML is rendered.
            var textcode = $"Zkontrolujte délku a jmenovitý průměr odbočky.   ";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            return new DitaText($"Sporadicky protékající komponenty byly připojeny odbočkou od {Leitungslaenge} byl připojen. [DIN 1988-200 | odst. 10.2.5]", result, id);
        }
        /// <summary>
        /// Positive-result counterpart of the method above. nameof gives it its own identifier
        /// ending in _Success, so both outcomes can be told apart by id.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success()
        {
            var id = nameof(StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success);

            string dita = @"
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
</html>";

            // The explanation goes straight to string.Format as the argument instead of through a
            // variable. Its escaped quotes come out as plain double quotes, and because it is only
            // an argument, no braces in it are parsed.
            var result = string.Format(dita, "Zda je připojovací potrubí k součásti se sporadickým průtokem ohroženo stagnací, závisí na poměru délky připojovacího potrubí k vnitřnímu průměru potrubí. Pokud je tento poměr větší než poměr \"délka k průměru\" uložený ve volbách, bylo by vygenerováno odpovídající hlášení.");

            // The title is a fixed literal, so every call returns the same title, page and
            // identifier.
            return new DitaText("U všech připojovacích potrubí ke komponentům s občasným průtokem nehrozí riziko stagnace. [DIN 1988-200 | odst. 10.2.5]", result, id);
        }

        /// <summary>
        /// No parameters. The page text is two sentences separated by a run of spaces, and the
        /// title states the placement problem.
        /// </summary>
        public static DitaText StroemungsteilerOhneSpuelung()
        {
            var id = nameof(StroemungsteilerOhneSpuelung);
            // The runs of spaces between and after the sentences are kept in the page string. HTML
            // rendering shows each run as a single space.
            var textcode = "Pro zajištění funkce rozdělovače průtoku je nutný nucený průtok.    Doplňte prosím průtokovou cestu spotřebiči relevantními pro proplachování nebo proplachovací technikou.   ";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            return new DitaText("Rozdělovač průtoku je umístěn v necirkulační nebo neproplachované části PWC. [TELVIRO]", result, id);
        }

        /// <summary>
        /// No parameters. The title and page wordings are close but not identical, and they are
        /// kept as separate literals.
        /// </summary>
        public static DitaText StroemungsteilerOhneZirkulation()
        {
            var id = nameof(StroemungsteilerOhneZirkulation);
            var textcode = "Rozdělovač průtoku v sekci PWH bez cirkulace. Sekce musí být připojena k cirkulaci.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);

            return new DitaText("Rozdělovač průtoku v necirkulační části PWH. Sekce musí být připojena k cirkulaci. [TELVIRO]", result, id);
        }

        /// <summary>
        /// All four arguments are preformatted strings placed, in parameter order, in parentheses
        /// in the title. The method neither adds nor compares them, so the total comes from the
        /// caller as geforderteEntnahme. For "30 l/min", "25 l/min", "8 l/min" and "33 l/min", the
        /// title reads "... (30 l/min) ... (25 l/min) plus ... (8 l/min) překročen. Celkem: (33
        /// l/min)."
        /// </summary>
        public static DitaText ThermoBoxMaximaleEntnahmeUeberschritten(string maximaleEntnahme, string spitzenVolumenstrom, string zirkulationsVolumenstrom, string geforderteEntnahme)
        {
            var id = nameof(ThermoBoxMaximaleEntnahmeUeberschritten);
            // The page paragraph is fixed explanatory text. Its leading and trailing spaces
            // collapse when the HTML is rendered.
            var textcode = $"      Špičkový průtok při výpočtu potrubní sítě podle normy DIN 1988-300 (druhá špička) se může v závislosti na využití a objektu značně lišit od minutové špičky, která se používá pro dimenzování ohřevu TUV podle normy DIN EN 12831-3 . Pokud je však požadován vypočtený špičkový průtok za delší časové období, měl by být vybrán vhodný výrobek.   ";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);
            return new DitaText($"Maximální objemový průtok odebrané sladké vody ze stanice KTS ({maximaleEntnahme}) je určen špičkovým objemovým průtokem ({spitzenVolumenstrom}) plus cirkulační objemový průtok ({zirkulationsVolumenstrom}) překročen. Celkem: ({geforderteEntnahme}). [TELVIRO]", result, id);
        }

        /// <summary>
        /// thermobox and auslegungstemp are interpolated into the title in that order. The page
        /// text is the same for every call, whatever the arguments.
        /// </summary>
        public static DitaText ThermoBoxOhneProdukt(string thermobox, string auslegungstemp)
        {
            var id = nameof(ThermoBoxOhneProdukt);
            var textcode = $"   Pro podrobný výpočet stanice čerstvé vody včetně vyrovnávacího zásobníku a dalších teplot systému vyplňte formulář pro zadání údajů KTS a zašlete jej na adresu KTS@manufacturer.example.   Po provedení podrobného návrhu výrobek opravte.   ";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);
            return new DitaText($"Na stránkách {thermobox} byl navržen pomocí rychlého návrhu s teplotou proudění {auslegungstemp} navržen. [TELVIRO]", result, id);
        }

        /// <summary>
        /// aktuelle_laenge and maximale_laenge appear only in the title. For "52 m" and "40 m", it
        /// reads "... pro 52 m délku potrubí (maximální délka 40 m)."
        /// </summary>
        public static DitaText TStueckRingleitungsLaengeIstUeberschrittenPwc(string aktuelle_laenge, string maximale_laenge)
        {
            var id = nameof(TStueckRingleitungsLaengeIstUeberschrittenPwc);
            // The text carries list markup with CRLF line breaks. Since string.Format does not
            // encode its argument, the items are output as a real bulleted list in the page.
            var textcode = $"Zkontrolujte prosím    <ul>\r\n  <li>vedení potrubí</li>\r\n  <li>skutečné délky kabelů</li>\r\n</ul>";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);
            return new DitaText($"Hygienický průtok kruhovým potrubím nelze zaručit pro {aktuelle_laenge} délku potrubí (maximální délka {maximale_laenge}). [TELVIRO]", result, id);
        }

        /// <summary>
        /// The four pressure strings go into the title in parameter order, and the page is fixed.
        /// The title has no bracketed tag. The values are not parsed or checked against one another
        /// here.
        /// </summary>
        public static DitaText TW_DruckMindererAusserhalbRegelbereich(string berechneterDruckVerlustVonBauteil, string berechneter_Eingangsdruck, string berechneter_Ausgangssdruck, string maximalerAusgangsdruck)
        {
            var id = nameof(TW_DruckMindererAusserhalbRegelbereich);
            var textcode = $"Zkontrolujte technické údaje a nutnost použití redukčního ventilu.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);
            return new DitaText($"Tlaková ztráta v redukčním ventilu ({berechneterDruckVerlustVonBauteil}) je tak velká, že při vstupním tlaku {berechneter_Eingangsdruck} výstupní tlak klesne pod {berechneter_Ausgangssdruck} nedosáhne. Maximální možný výstupní tlak: {maximalerAusgangsdruck}.", result, id);
        }

        /// <summary>
        /// druckDifferenz and minimalDruckDifferenz fill the title, so "0.3 bar" and "0.5 bar" give
        /// "Tlakový rozdíl 0.3 bar ... menší než 0.5 bar." The page is fixed.
        /// </summary>
        public static DitaText TW_DruckMindererDifferenzZuKlein(string druckDifferenz, string minimalDruckDifferenz)
        {
            var id = nameof(TW_DruckMindererDifferenzZuKlein);
            var textcode = $" Zařízení pro redukci tlaku může být vynecháno.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);
            return new DitaText($"Tlakový rozdíl {druckDifferenz} přes redukční ventil je menší než {minimalDruckDifferenz}.", result, id);
        }

        /// <summary>
        /// No parameters and no bracketed tag. The title states the size relation and the page
        /// gives the sizing advice.
        /// </summary>
        public static DitaText TW_DruckMindererGroesserAlsTeilstrecke()
        {
            var id = nameof(TW_DruckMindererGroesserAlsTeilstrecke);
            var textcode = $"Pro optimální provoz redukčního ventilu by měl být plánován s maximální jmenovitou velikostí průřezu.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);
            return new DitaText($"Jmenovitá velikost redukčního ventilu je větší než jmenovitá velikost průřezu.", result, id);
        }

        /// <summary>
        /// Fixed title and page. The title matches the one in TW_RegelungWirdNichtUnterstuetzt
        /// except for the bracketed tag this one adds, and the two methods have different
        /// identifiers.
        /// </summary>
        public static DitaText TW_LORRIVAN_Hygienespuelung_Regelung()
        {
            var id = nameof(TW_LORRIVAN_Hygienespuelung_Regelung);
            var textcode = $"Zkontrolujte provedené nastavení.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);
            return new DitaText($"Vybraný typ ovládání není podporován. [TELVIRO]", result, id);
        }

        /// <summary>
        /// Five strings fill the title. The first four go into the sentence in parameter order.
        /// produktHerstellerName replaces the fixed bracketed tag other methods use, so an empty
        /// value leaves empty brackets.
        /// </summary>
        public static DitaText TW_MindestRuhedruckUnterschritten(string minimumRuheDruck, string medium, string bauteil, string fehlenderDruck, string produktHerstellerName)
        {
            var id = nameof(TW_MindestRuhedruckUnterschritten);
            // A list of three items to check, sent as raw markup with CRLF breaks, just as in
            // TStueckRingleitungsLaengeIstUeberschrittenPwc.
            var textcode = $"Zkontrolujte prosím     <ul>\r\n  <li>minimální přívodní tlak tlakového stupně</li>\r\n  <li>geodetickou výšku spotřebiče</li>\r\n  <li>vedení potrubí nebo strukturu sítě</li>\r\n</ul>";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);
            return new DitaText($"Minimální požadovaný klidový tlak {minimumRuheDruck} se měří v {medium}-spojení od {bauteil} pomocí {fehlenderDruck} je nedostatečný. [{produktHerstellerName}]", result, id);
        }

        /// <summary>
        /// Same title as TW_LORRIVAN_Hygienespuelung_Regelung but without a bracketed tag. Callers
        /// can tell the two apart by the nameof identifier.
        /// </summary>
        public static DitaText TW_RegelungWirdNichtUnterstuetzt()
        {
            var id = nameof(TW_RegelungWirdNichtUnterstuetzt);
            var textcode = $"Zkontrolujte prosím provedené nastavení.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);
            return new DitaText($"Vybraný typ ovládání není podporován.", result, id);
        }

        /// <summary>
        /// The title and the paragraph are the same sentence, kept as two literals.
        /// </summary>
        public static DitaText TW_RückflussverhindererVorHygienespülung()
        {
            var id = nameof(TW_RückflussverhindererVorHygienespülung);
            var textcode = $"Zpětná klapka před sanitárním splachovačem není povolena.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);
            return new DitaText($"Zpětná klapka před sanitárním splachovačem není povolena.", result, id);
        }

        /// <summary>
        /// mischverbraucherTyp appears in parentheses in the title, so "mixer" gives "... dodržena
        /// (mixer). [...]". The page advice is fixed.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt(string mischverbraucherTyp)
        {
            var id = nameof(TW_VerbruehSchutzFehlt);
            var textcode = $"Pro zajištění požadované ochrany proti opaření je nutné použít termostatickou baterii.";

            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);
            return new DitaText($"Požadovaná ochrana proti opaření není v místech odběru dodržena ({mischverbraucherTyp}). [DIN EN 806-2 | odst. 9.3]", result, id);
        }

        /// <summary>
        /// Positive counterpart of TW_VerbruehSchutzFehlt. It has no parameters, and nameof gives
        /// it a distinct identifier ending in _Success.
        /// </summary>
        public static DitaText TW_VerbruehSchutzFehlt_Success()
        {
            var id = nameof(TW_VerbruehSchutzFehlt_Success);
            // Declared as string rather than var, with the same effect. Its wording differs
            // slightly from the title's.
            string textcode = "Požadovaná ochrana proti opaření v místech odběru je splněna.";


            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);
            return new DitaText("Požadovaná ochrana proti opaření v místech odběru je dodržena. [DIN EN 806-2 | odst. 9.3]", result, id);
        }

        /// <summary>
        /// Fixed positive result with no parameters. The title and page say nearly the same thing
        /// in separate literals, and only the title carries the standard reference.
        /// </summary>
        public static DitaText TW_WasserhärteValidierung_Success()
        {
            var id = nameof(TW_WasserhärteValidierung_Success);
            var textcode = "Byla zohledněna opatření pro úpravu vody, která zabraňují tvorbě kamenů.";


            string dita = @"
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
</html>";

            var result = string.Format(dita, textcode);
            return new DitaText("Byla zohledněna opatření na úpravu vody, která mají zabránit tvorbě kamenů. [DIN 1988-200 odst. 12.3.2]", result, id);
        }
    }
}
