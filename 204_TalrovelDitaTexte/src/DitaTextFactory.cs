/*
 * Builds Czech validation and planning messages, each returned as a new DitaText made from a
 * one-line short text, a complete HTML page and an identifier string. Every public static method
 * fills the same HTML skeleton: a UTF-8 charset meta tag, a link to commonltr.css, an inline body
 * font rule and one paragraph inside a taskbody div. The methods differ only in their sentences
 * and in which string parameters they insert. They share no state, so they can be called in any
 * order. All parameters are strings, so callers format numbers, counts and units before passing
 * them in.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Only the short text carries bauteilName. The HTML paragraph is a fixed sentence with no
        /// holes, so the component name never appears on the detail page. A null bauteilName is
        /// interpolated as an empty string.
        /// </summary>
        public static DitaText AbsperrungVorMag(string bauteilName)
        {
            // The HTML argument is a verbatim interpolated string. Doubled quotes become literal
            // quotes in the markup, and the doubled braces in the style rule become literal
            // braces; a single brace there would be read as an interpolation hole and fail to
            // compile. The paragraph holds a nested interpolated string with no holes, which
            // simply yields its literal text.
            return new DitaText($"Přívodní potrubí k membránové expanzní nádobě nesmí obsahovat žádné součásti typu{bauteilName}' nesmí být zahrnuty.",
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
        <p class=""p"">{$"To platí zejména pro MAG, které jsou přiřazeny k tepelnému generátoru."}</p>
    </div>
  </body>
</html>", "AbsperrungVorMag");
        }

        /// <summary>
        /// Unlike AbsperrungVorMag, the paragraph repeats the short text with the same bauteilName
        /// hole, so both outputs name the component. The two sentences are separate literals, so
        /// editing one does not change the other.
        /// </summary>
        public static DitaText AbsperrungVorSicherheitsVentil(string bauteilName)
        {

            return new DitaText($"Přívodní potrubí k pojistnému ventilu nesmí obsahovat žádné součásti typu{bauteilName}' nesmí být zahrnuty.",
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
        <p class=""p"">{$"Přívodní potrubí k pojistnému ventilu nesmí obsahovat žádné součásti typu{bauteilName}' nesmí být zahrnuty."}</p>
    </div>
  </body>
</html>", "AbsperrungVorSicherheitsVentil");
        }

        /// <summary>
        /// Faktor is placed directly before a percent sign, so the caller passes the bare number.
        /// For example, "80" yields "(80%)." at the end of both the short text and the paragraph.
        /// The method does not compare the factor with 100; it only formats the message.
        /// </summary>
        public static DitaText AbwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
        {
            return new DitaText($"Hodnota, s níž se objemové toky jednotlivých typů využití sčítají, je menší než 100 % ({Faktor}%).",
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
        <p class=""p"">{$"Hodnota, s níž se objemové toky jednotlivých typů využití sčítají, je menší než 100 % ({Faktor}%)."}</p>
    </div>
  </body>
</html>", "AbwasserFaktorGleichzeitigkeitKleiner100");
        }

        /// <summary>
        /// This parameterless factory keeps its sentence in a local. The short text and the HTML
        /// paragraph are then built from one value and always match.
        /// </summary>
        public static DitaText AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden()
        {
            var msg = "Všechny průtokové cesty vstupující do jednotky pro regulaci tlaku musí být napájeny stejným počátečním komponentem.";
            // The last argument is a literal copy of the method name. Renaming the method leaves
            // this string unchanged, so it has to be edited by hand to stay in step; the same
            // holds for every factory here.
            return new DitaText(msg,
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
        <p class=""p"">{msg}</p>
    </div>
  </body>
</html>", "AlleInEineDruckregulierungseinheitEingehendenFliesswegeMuessenVomDemSelbenStartbauteilVersorgtWerden");
        }

        /// <summary>
        /// Same single-local pattern as the previous factory: the short text and paragraph are
        /// identical, and no input can change the result.
        /// </summary>
        public static DitaText AltesHeizflaechenSymbol()
        {
            var msg = "Zastaralý symbol otopné plochy. Vymažte symbol a vložte jej znovu ručně.";
            return new DitaText(msg,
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
        <p class=""p"">{msg}</p>
    </div>
  </body>
</html>", "AltesHeizflaechenSymbol");
        }

        /// <summary>
        /// Both connection names go into the short text and the paragraph in the same order. For
        /// example, Anschluss1 "A" and Anschluss2 "B" put A before "nesmí" and B after "k".
        /// Swapping the arguments swaps their roles in the sentence.
        /// </summary>
        public static DitaText AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden(string Anschluss1, string Anschluss2)
        {
            return new DitaText($"{Anschluss1} nesmí být připojen k {Anschluss2} být připojen.",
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
        <p class=""p"">{$"{Anschluss1} nesmí být připojen k {Anschluss2} být připojen."}</p>
    </div>
  </body>
</html>", "AnschlussDarfNichtAnAnderenAnschlussAngeschlossenWerden");
        }

        /// <summary>
        /// msg is a verbatim literal with no interpolation, so its bracketed DIN reference passes
        /// through unchanged. The length rule appears only in the short text, while the paragraph
        /// carries a separate explanatory sentence.
        /// </summary>
        public static DitaText AnschlussleitungsLaengeHydrantS()
        {
            string msg = @"Jednotlivé přívodní potrubí k nástěnnému hydrantu typu S je delší než 10 x DN [DIN 1988-600 | Obrázek A.3]";
            // The paragraph text is a regular string literal inside the hole, so its inner quotes
            // are escaped with backslashes rather than doubled. Its leading and trailing spaces
            // are kept in the markup but collapse under normal HTML whitespace handling when
            // rendered.
            return new DitaText(msg,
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
        <p class=""p"">{"        Aby nedocházelo ke stagnaci vody, musí být toto potrubí zkráceno úpravou konstrukce instalace pitné vody (\"zasmyčkování\" stoupacího/rozvodného potrubí podle DIN 1988-600, obr. A.3).    "}</p>
    </div>
  </body>
</html>", "AnschlussleitungsLaengeHydrantS");
        }

        /// <summary>
        /// apparat appears only in the short text, inside the parentheses. The paragraph is a
        /// general statement with no holes, so it reads the same for every device.
        /// </summary>
        public static DitaText ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt(string apparat)
        {
            return new DitaText($"Nepovolené zařízení v cirkulačním potrubí ({apparat}').",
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
        <p class=""p"">{$"Přístroje v cirkulačním potrubí nejsou podporovány, aby se zabránilo zbytečným tlakovým ztrátám."}</p>
    </div>
  </body>
</html>", "ApparatInZirkulationsteilstreckeWirdNichtUnterstuetzt");
        }

        /// <summary>
        /// Parameterless. The product-number failure is stated in msg, which feeds both the short
        /// text and the paragraph.
        /// </summary>
        public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst()
        {
            var msg = "Číslo výrobku nelze určit, protože výrobek není dostatečně přesně specifikován.";
            return new DitaText(msg,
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
        <p class=""p"">{msg}</p>
    </div>
  </body>
</html>", "ArtikelnummerKannNichtBestimmtWerdenWeilDasProduktNichtGenauGenugSpezifiziertIst");
        }

        /// <summary>
        /// Twin of the previous factory: only the stated cause and the identifier differ, so the
        /// identifier is what tells the two apart in the result.
        /// </summary>
        public static DitaText ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert()
        {
            var msg = "Číslo výrobku nelze určit, protože žádný výrobek s číslem TGA neexistuje.";
            return new DitaText(msg,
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
        <p class=""p"">{msg}</p>
    </div>
  </body>
</html>", "ArtikelnummerKannNichtBestimmtWerdenWeilKeinProduktMitDerTgaNummerExistiert");
        }

        /// <summary>
        /// ProduktLink is inserted once in the short text and once in the paragraph. In the
        /// paragraph, the value is placed into the HTML exactly as passed, with no encoding step in
        /// this method.
        /// </summary>
        public static DitaText ArtikelnummerKonnteNichtAusVdiBestimmtWerden(string ProduktLink)
        {
            return new DitaText($"Číslo článku se nepodařilo určit. Datový záznam VDI pro {ProduktLink} není uloženo žádné číslo výrobku.",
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
        <p class=""p"">{$"Číslo článku se nepodařilo určit. Datový záznam VDI pro {ProduktLink} není uloženo žádné číslo výrobku."}</p>
    </div>
  </body>
</html>", "ArtikelnummerKonnteNichtAusVdiBestimmtWerden");
        }

        /// <summary>
        /// Same shape as the VDI factory above, differing in the reason given and the identifier. A
        /// null ProduktLink leaves an empty gap in both sentences.
        /// </summary>
        public static DitaText ArtikelnummerKonnteNichtEindeutigBestimmtWerden(string ProduktLink)
        {
           return new DitaText($"Číslo položky nebylo možné určit. Nebyl nalezen žádný jedinečný záznam TGA pro {ProduktLink} nalezeno.",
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
        <p class=""p"">{$"Číslo položky nebylo možné určit. Nebyl nalezen žádný jedinečný záznam TGA pro {ProduktLink} nalezeno."}</p>
    </div>
  </body>
</html>", "ArtikelnummerKonnteNichtEindeutigBestimmtWerden");
        }

        /// <summary>
        /// No input. The fixed sentence reports an invalid flow path whose last segment has an
        /// undeterminable medium, and it serves as both short text and paragraph.
        /// </summary>
        public static DitaText AutoTeilstreckeAlsLetzteFliesswegTeilstrecke()
        {
            var msg = "Neplatná cesta toku. Zejména nelze určit médium posledního úseku cesty toku.";
            return new DitaText(msg,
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
        <p class=""p"">{msg}</p>
    </div>
  </body>
</html>", "AutoTeilstreckeAlsLetzteFliesswegTeilstrecke");
        }

        /// <summary>
        /// entwässerungsflächenName goes only into the short text. The paragraph adds the advice to
        /// split the area into several areas when one shared channel is not possible.
        /// </summary>
        public static DitaText AW_AblaufeFlaecheAnEinKanal(string entwässerungsflächenName)
        {
            return new DitaText($"Všechny stoky v odvodňované oblasti{entwässerungsflächenName}' musí být odváděny do společného kanálu.",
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
        <p class=""p"">{$"Všechny stoky v oblasti musí být odvodněny do společného kanálu. Pokud to není možné, rozdělte oblast na několik oblastí."}</p>
    </div>
  </body>
</html>", "AW_AblaufeFlaecheAnEinKanal");
        }

        /// <summary>
        /// Here the area name is wrapped in single quotes on both sides. The paragraph states the
        /// general rule without the name, so it is the same for every area.
        /// </summary>
        public static DitaText AW_AlleAblaeufeInDenselbenRueckhalteraum(string entwässerungsflächenName)
        {
            return new DitaText($"Všechny stoky v odvodňované oblasti '{entwässerungsflächenName}' musí ústit do stejné retenční nádrže na dešťovou vodu.",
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
        <p class=""p"">{$"Pokud stoka odvodňované oblasti odvádí vodu do dešťové retenční komory, musí do stejné dešťové retenční komory odvádět vodu i všechny ostatní stoky odvodňované oblasti."}</p>
    </div>
  </body>
</html>", "AW_AlleAblaeufeInDenselbenRueckhalteraum");
        }

        /// <summary>
        /// All three values appear in both outputs, but only the short text ends with the DIN
        /// 1986-100 reference; the paragraph stops after QAmin. For example, rohrNennweite "100",
        /// verfügbarerAnlaufVolumenstrom "3,0 l/s" and qaMin "2,5 l/s" give "DN 100", then "3,0 l/s
        /// musí být větší než QAₘᵢₙ = 2,5 l/s". The subscript letters are literal Unicode
        /// characters in the source.
        /// </summary>
        public static DitaText AW_AnlaufBedingungMitSimulationNichtErfuellt(string rohrNennweite, string verfügbarerAnlaufVolumenstrom, string qaMin)
        {
            return new DitaText($"Vybraná trubka v DN {rohrNennweite} nesplňuje podmínku uvedení do provozu. Dostupný objemový průtok při spuštění {verfügbarerAnlaufVolumenstrom} musí být větší než QAₘᵢₙ = {qaMin}. [DIN 1986-100 | odst. 14.3.5]",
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
        <p class=""p"">{$"Vybraná trubka v DN {rohrNennweite} nesplňuje podmínku uvedení do provozu. Dostupný objemový průtok při spuštění {verfügbarerAnlaufVolumenstrom} musí být větší než QAₘᵢₙ = {qaMin}."}</p>
    </div>
  </body>
</html>", 
"AW_AnlaufBedingungMitSimulationNichtErfuellt");
        }

        /// <summary>
        /// The method does no arithmetic: qaMinPlus20Percent must already hold 1.2 × QAmin as
        /// formatted text. For example, QAmin 2,0 l/s is passed as "2,4 l/s" and appears after "1,2
        /// * QAₘᵢₙ =". Both numbers appear only in the short text. The paragraph states the
        /// condition without values and carries surrounding spaces that collapse when rendered.
        /// </summary>
        public static DitaText AW_AnlaufBedingungNichtErfuellt(string rohrNennweite, string qaVorh, string qaMinPlus20Percent)
        {
            return new DitaText($"Vybraná trubka v DN{rohrNennweite} nesplňuje podmínku pro spuštění tlakového odvodnění: QAᵥₒᵣₕ = {qaVorh} musí být větší než 1,2 * QAₘᵢₙ = {qaMinPlus20Percent}. [DIN 1986-100 | odst. 14.3.5]",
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
        <p class=""p"">{$"       Pro vybrané potrubí není splněna podmínka pro uvedení do provozu QAᵥₒᵣₕ větší než 1,2 * QAₘᵢₙ.     "}</p>
    </div>
  </body>
</html>",
"AW_AnlaufBedingungNichtErfuellt");
        }

        /// <summary>
        /// Both values are followed by a literal "m", so callers pass bare numbers. For example,
        /// "0,5" and "0,3" yield "nejméně 0,5m (v současné době: 0,3m)". The quotes around the zone
        /// name are backslash escapes because this short text is a regular, not verbatim,
        /// interpolated string. anschlussFreiAktuell is not used in the paragraph.
        /// </summary>
        public static DitaText AW_AnschlussfreieZoneNachBackFlip(string mindestLaengeAnschlussFrei, string anschlussFreiAktuell)
        {
            return new DitaText($"Po saltu BackFlip se vytvoří \"zóna bez připojení\" o délce nejméně {mindestLaengeAnschlussFrei}m (v současné době: {anschlussFreiAktuell}m). [Geberit]", 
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
        <p class=""p"">{$"Nesmí dojít k žádnému vypouštění po dobu nejméně {mindestLaengeAnschlussFrei}m dlouhá nesmí být žádný výboj."}</p>
    </div>
  </body>
</html>",
"AW_AnschlussfreieZoneNachBackFlip");
        }

        /// <summary>
        /// count is inserted as given, and the rest of the sentence stays the same whatever value
        /// is passed. The short text and paragraph are identical.
        /// </summary>
        public static DitaText AW_AnzahlKonvertiertVonSwNachLT(string count)
        {
            return new DitaText($"Následující {count} úseky byly převedeny ze SW na LT.",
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
        <p class=""p"">{$"Následující {count} úseky byly převedeny ze SW na LT."}</p>
    </div>
  </body>
</html>",
"AW_AnzahlKonvertiertVonSwNachLT");
        }

        /// <summary>
        /// displayName is quoted in the short text. The paragraph has no holes, and its fixed
        /// sentence says components without an assigned free area are ignored during backflow
        /// validation.
        /// </summary>
        public static DitaText AW_BauteilOhneFreiflaeche(string displayName)
        {
            return new DitaText($"Složka '{displayName}' není přiřazena volnému prostoru.",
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
        <p class=""p"">{$"Komponenty bez přiřazeného volného prostoru jsou při zpětné validaci ignorovány."}</p>
    </div>
  </body>
</html>",
"AW_BauteilOhneFreiflaeche");
        }

        /// <summary>
        /// Unlike the earlier single-local factories, msg is used only for the short text. The
        /// paragraph is a separate advice sentence, so the short text and the detail differ here.
        /// </summary>
        public static DitaText AW_BelueftungsventilZuKlein()
        {
            var msg = "Jmenovitá šířka průřezu nesmí být větší než dostupné větrací ventily.";
            return new DitaText(msg,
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
        <p class=""p"">{$"Zkontrolujte jmenovitou šířku úseku nebo vyměňte ventilační ventil s koncovým ventilačním bodem nad střechou."}</p>
    </div>
  </body>
</html>", "AW_BelueftungsventilZuKlein");
        }

        /// <summary>
        /// The short text is an interpolated string with no holes, which behaves as a plain
        /// literal. The DIN 1986-100 reference appears only there, while the paragraph gives the
        /// remedy.
        /// </summary>
        public static DitaText AW_BelüftungsVentilAnHebeanlage()
        {
            return new DitaText($"Odvzdušňovací ventily se nesmí používat k odvzdušňování nádrží, např. zvedacích systémů. [DIN 1986-100 | odst. 6.5.5]",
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
        <p class=""p"">{$"Ventil pro odvzdušnění nahraďte koncovým bodem odvzdušnění."}</p>
    </div>
  </body>
</html>",
"AW_BelüftungsVentilAnHebeanlage");
        }

        /// <summary>
        /// Fixed texts with no input: the short text names the rule, and the paragraph names the
        /// horizontal section required after BottomTurn.
        /// </summary>
        public static DitaText AW_BottomTurnNichtLetztesBauteil()
        {
            return new DitaText($"BottomTurn musí být posledním komponentem v potrubí. [Geberit]",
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
        <p class=""p"">{$"Před vyústěním do sběrného potrubí musí za BottomTurn následovat vodorovná část."}</p>
    </div>
  </body>
</html>",
"AW_BottomTurnNichtLetztesBauteil");
        }

        /// <summary>
        /// The closing parenthesis on its own line changes nothing; the three arguments are the
        /// same as elsewhere. The paragraph literal keeps a run of spaces between its two
        /// sentences, which collapses when rendered.
        /// </summary>
        public static DitaText AW_DachablaufOhneDachflaeche()
        {
            var msg = "Odtok není přiřazen k oblasti a nemá definovaný cílový odtok.";
            return new DitaText(msg,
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
        <p class=""p"">{$"Ujistěte se, že je pro odtok zadána platná střecha nebo volná plocha.      Případně lze zadat cílové odvodnění odtoku."}</p>
    </div>
  </body>
</html>",
                "AW_DachablaufOhneDachflaeche"
            );
        }

        /// <summary>
        /// Close sibling of AW_DachablaufOhneDachflaeche with its own identifier and wording. Its
        /// paragraph also names the drain itself as a place where the area can be given.
        /// </summary>
        public static DitaText AW_DachablaufOhneFlaeche()
        {
            var msg = "Odvodnění bez specifikace plochy nebo zadaného cílového odvodnění.";
            return new DitaText(msg,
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
        <p class=""p"">{$"Ujistěte se, že je plocha specifikována buď v odtoku, nebo v přiřazené střeše či volné ploše. Případně lze zadat cílové odvodnění odtoku."}</p>
    </div>
  </body>
</html>",
"AW_DachablaufOhneFlaeche");
        }

        /// <summary>
        /// No input. The paragraph points to the runoff coefficient of the assigned area as the
        /// value to check.
        /// </summary>
        public static DitaText AW_DachablaufOhneSollAbfluss()
        {
            var msg = "Cílový odtok dešťové vody nelze určit.";
            return new DitaText(msg,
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
        <p class=""p"">{$"Zkontrolujte, zda má plocha přiřazená k odtoku platný odtokový koeficient."}</p>
    </div>
  </body>
</html>",
"AW_DachablaufOhneSollAbfluss");
        }

        /// <summary>
        /// Both lengths appear only in the short text, current length first. For example, "0,8 m"
        /// and "1,0 m" produce "Délka úseku 0,8 m je menší než" followed by the minimum "1,0 m".
        /// The method does not compare the values; it formats whatever is passed.
        /// </summary>
        public static DitaText AW_DachablaufTsLaengeUnterschritten(string CurTsLänge, string MinTsLänge)
        {
            return new DitaText($"Délka úseku {CurTsLänge} je menší než požadovaná minimální délka úseku {MinTsLänge}.",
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
        <p class=""p"">{$"Upravte délku úseku nebo výšku střešního vývodu."}</p>
    </div>
  </body>
</html>",
"AW_DachablaufTsLaengeUnterschritten");
        }

        /// <summary>
        /// anzahlBauteile is a preformatted count placed mid-sentence in the short text only. The
        /// paragraph asks for a check of cover height and frost-free depth.
        /// </summary>
        public static DitaText AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe(string anzahlBauteile)
        {
            return new DitaText($"Vtok potrubí se nenachází v {anzahlBauteile} komponent(y) se nenachází v nezamrzající oblasti.",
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
        <p class=""p"">{$"Zkontrolujte hodnoty výšky krytu a nezámrzné hloubky."}</p>
    </div>
  </body>
</html>",
"AW_DeckelGrößerRohrsohlePlusFrostfreieTiefe");
        }

        /// <summary>
        /// bauteil and freiflächenId go into the short text only, component first and area id
        /// second. The paragraph lists the remedies: moving the component, changing the area
        /// properties, or planning a backflow flap or lifting unit in the flow path.
        /// </summary>
        public static DitaText AW_DeckelKleinerRse(string bauteil, string freiflächenId)
        {
            return new DitaText($"Složka{bauteil}' byla naplánována v oblasti, kterou nelze zaplavit bez poškození '{freiflächenId}' a nachází se pod úrovní zpětného toku.",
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
        <p class=""p"">{$"Přemístěte komponentu do oblasti, kterou lze zaplavit bez poškození, nebo upravte vlastnosti oblasti.   Případně můžete v průtočné trase naplánovat také zpětnou klapku nebo zvedací jednotku odpadních vod."}</p>
    </div>
  </body>
</html>",
"AW_DeckelKleinerRse");
        }
    }
}
