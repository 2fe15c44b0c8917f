/*
 * Builds Polish-language DitaText messages about drawings, zeta values, circulation branches,
 * pressure, flow speed and component counts. Each public static method takes zero to four strings
 * and interpolates them into a short title and into an HTML page. It then calls the DitaText
 * constructor with the named arguments titleKurz, text and ditaSchlüssel. The methods share no
 * fields, so they can be called in any order, and each call builds new strings. Every HTML page
 * uses the same shell: a UTF-8 meta tag, a link to commonltr.css, an inline body font style and
 * one paragraph inside a "body taskbody" div.
 */
using System;

using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Puts xRefFilePath only into the title, after the fixed text; the body paragraph is the
        /// same for every path. A null path is interpolated as an empty string, so the title then
        /// ends in a space and a full stop.
        /// </summary>
        public static DitaText XREF_ExterneReferenzUngueltig(string xRefFilePath)
        {
            // The verbatim interpolated HTML doubles the CSS braces ({{ }}) so they come out as
            // single braces, and doubles its quotes ("") so they come out as single quotes. The
            // key literal matches the method name, so renaming the method leaves the key
            // unchanged.
            return new DitaText(
                titleKurz: $"Nie można odczytać rysunku {xRefFilePath}.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Sprawdź nieprawidłowe odniesienie."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "XREF_ExterneReferenzUngueltig");

        }

        /// <summary>
        /// Takes no parameters, so every call returns the same title, body and key.
        /// </summary>
        public static DitaText ZeichnungKonnteNichtErfasstWerden()
        {
            // The title and the paragraph hold the same sentence. The nested $@"" in the paragraph
            // has no placeholders, so it produces its literal text as it stands.
            return new DitaText(
                titleKurz: $"Rysunek nie mógł zostać przechwycony.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Rysunek nie mógł zostać przechwycony."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZeichnungKonnteNichtErfasstWerden");

        }

        /// <summary>
        /// Shows symbolId only in the title, wrapped in escaped double quotes. The body gives a
        /// fixed note that connections may need reconnecting, whichever symbol is passed.
        /// </summary>
        public static DitaText ZeichnungskonvertierungSymbolAktualisiert(string symbolId)
        {
            // In this regular interpolated title the quotes are written as \" escapes. In the
            // verbatim bodies further down the same quote is written as "".
            return new DitaText(
                titleKurz: $"Symbol \"{symbolId}\" został zaktualizowany.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Połączenia mogą wymagać ponownego podłączenia."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZeichnungskonvertierungSymbolAktualisiert");

        }

        /// <summary>
        /// Puts both identifiers in the title in a fixed order, old first and new second. For
        /// example, "A" and "B" give a title naming A as replaced by B; swapping the arguments
        /// reverses that meaning.
        /// </summary>
        public static DitaText ZeichnungskonvertierungSymbolAusgetauscht(string oldSymbolId, string newSymbolId)
        {
            // The body sentence is fixed and does not mention either symbol, so the two
            // identifiers appear only in titleKurz.
            return new DitaText(
                titleKurz: $"Symbol \"{oldSymbolId}\" został zastąpiony symbolem \"{newSymbolId}\".",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"W razie potrzeby należy ponownie podłączyć połączenia."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZeichnungskonvertierungSymbolAusgetauscht");

        }

        /// <summary>
        /// Takes two connection situations and a component, and prints them as "{first}/{second}"
        /// followed by the component in quotes. For example, "1", "2" and "X" give "...wartości
        /// zeta 1/2 dla "X"." in both title and body.
        /// </summary>
        public static DitaText ZetawerteVonBauteilKoennenNichtErmitteltWerden(string Anschlusssituation1, string Anschlusssituation2, string Bauteil)
        {
            // The paragraph repeats the title text. Its nested verbatim string writes the
            // component's quotes as "" where the title uses \", so both render the same quote
            // marks.
            return new DitaText(
                titleKurz: $"Nie można określić wartości zeta {Anschlusssituation1}/{Anschlusssituation2} dla \"{Bauteil}\".",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Nie można określić wartości zeta {Anschlusssituation1}/{Anschlusssituation2} dla ""{Bauteil}""."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZetawerteVonBauteilKoennenNichtErmitteltWerden");

        }

        /// <summary>
        /// Takes no arguments and reports a missing zeta value for one fitting type. The text
        /// states that the calculation continues with a zeta of 0; this method only builds the
        /// message.
        /// </summary>
        public static DitaText ZetawertFuerDasInlinerFormstueckNichtVerfuegbar()
        {
            // The comma before ditaSchlüssel sits on its own line, which changes only the layout.
            // The constructor still receives the same three named arguments.
            return new DitaText(
                titleKurz: $"Wartość zeta dla listwy wewnętrznej nie jest dostępna. Obliczenia są kontynuowane z wartością zeta równą 0.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Wartość zeta dla listwy wewnętrznej nie jest dostępna. Obliczenia są kontynuowane z wartością zeta równą 0."}</p>
    </div>
  </body>
</html>"
                ,
                ditaSchlüssel: "ZetawertFuerDasInlinerFormstueckNichtVerfuegbar");

        }

        /// <summary>
        /// Nennweite is inserted right after "DN " in both the title and the paragraph, so "50"
        /// reads "DN 50". Any unit or extra formatting has to be in the string already.
        /// </summary>
        public static DitaText ZetawertFuerMuffenIstNichtAngegeben(string Nennweite)
        {
            // The title and body also name the VDI data set and the zeta of 0 as fixed text, not
            // as values taken from a parameter.
            return new DitaText(
                titleKurz: $"Wartość zeta dla gniazd/nipuł w DN {Nennweite} nie jest określona w zestawie danych VDI. Obliczenia są kontynuowane z wartością zeta równą 0.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Wartość zeta dla gniazd/nipuł w DN {Nennweite} nie jest określona w zestawie danych VDI. Obliczenia są kontynuowane z wartością zeta równą 0."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZetawertFuerMuffenIstNichtAngegeben");

        }

        /// <summary>
        /// The three strings appear in quotes in a fixed order: adapter, incoming pipe, outgoing
        /// pipe. Passing the pipes the other way round reverses the stated direction of the
        /// connection.
        /// </summary>
        public static DitaText ZetawertKannNichtErmitteltWerden(string Adapter, string Eingehendes_Rohr, string Abgehendes_Rohr)
        {
            // The same sentence is built twice, once with \" escapes for the title and once with
            // "" escapes for the verbatim body, so the two texts must be edited together.
            return new DitaText(
                titleKurz: $"Nie można określić wartości zeta adaptera \"{Adapter}\" do połączenia \"{Eingehendes_Rohr}\" z \"{Abgehendes_Rohr}\" bezpośrednio następującej sekcji.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Nie można określić wartości zeta adaptera ""{Adapter}"" do połączenia ""{Eingehendes_Rohr}"" z ""{Abgehendes_Rohr}"" bezpośrednio następującej sekcji."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZetawertKannNichtErmitteltWerden");

        }

        /// <summary>
        /// Names an adapter and a branching component, both in quotes, in the title and in the
        /// body.
        /// </summary>
        public static DitaText ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden(string Adapter, string Verzweigungsbauteil)
        {
            // The title writes "Zeta" with a capital Z, as the next method does, while the earlier
            // zeta messages use lower case. Any text matching on this wording has to allow for
            // that.
            return new DitaText(
                titleKurz: $"Nie można określić wartości Zeta adaptera \"{Adapter}\" dla komponentu \"{Verzweigungsbauteil}\".",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Nie można określić wartości Zeta adaptera ""{Adapter}"" dla komponentu ""{Verzweigungsbauteil}""."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZetawertVonAdapterKannFuerBauteilNichtErmitteltWerden");

        }

        /// <summary>
        /// The single-situation form of the zeta message: Anschlusssituation is printed without
        /// quotes and Bauteil in quotes. For example, "A" and "X" give "...Zeta A dla "X"."
        /// </summary>
        public static DitaText ZetawertVonBauteilKannNichtErmitteltWerden(string Anschlusssituation, string Bauteil)
        {
            // Like the other parameterised zeta messages, the paragraph repeats the title exactly,
            // so a wording change has to be made in both places.
            return new DitaText(
                titleKurz: $"Nie można określić wartości Zeta {Anschlusssituation} dla \"{Bauteil}\".",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Nie można określić wartości Zeta {Anschlusssituation} dla ""{Bauteil}""."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZetawertVonBauteilKannNichtErmitteltWerden");

        }

        /// <summary>
        /// Takes no arguments. The title names the suspect inputs, ambient temperatures and section
        /// lengths, and the body suggests the circulation system may be dropped.
        /// </summary>
        public static DitaText ZirkulationsSystemUeberfluessig()
        {
            // The title and body differ here: the title is a short diagnosis, and the paragraph is
            // the advice on what to check.
            return new DitaText(
                titleKurz: $"Zbędny system cyrkulacji: sprawdź temperatury otoczenia i długości sekcji.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Należy sprawdzić odpowiednie sekcje i ich temperatury otoczenia. Może być możliwe zrezygnowanie z systemu cyrkulacji."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZirkulationsSystemUeberfluessig");

        }

        /// <summary>
        /// The cold-water counterpart of the next method. Both share the same title, and only the
        /// second sentence of the body differs: here the ambient temperature must be higher than
        /// the supply temperature.
        /// </summary>
        public static DitaText ZirkulationszweigOhneVolumenstromPwcc()
        {
            // The body names two conditions: at least one branch section longer than 0, and an
            // ambient temperature above the supply temperature.
            return new DitaText(
                titleKurz: $"Gałąź cyrkulacyjna bez przepływu objętościowego cyrkulacji jest niedozwolona.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Należy upewnić się, że co najmniej jedna sekcja odgałęzienia cyrkulacyjnego ma długość większą niż 0. Ponadto średnia temperatura otoczenia sekcji cyrkulacji zimnej wody musi być wyższa niż temperatura zasilania."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZirkulationszweigOhneVolumenstromPwcc");

        }

        /// <summary>
        /// The hot-water counterpart of the method above. It has the identical title, but the body
        /// requires the ambient temperature of the hot-water circulation section to be lower than
        /// the supply temperature.
        /// </summary>
        public static DitaText ZirkulationszweigOhneVolumenstromPwhc()
        {
            // Callers tell the two messages apart by their keys, because the titles are the same
            // string.
            return new DitaText(
                titleKurz: $"Gałąź cyrkulacyjna bez przepływu objętościowego cyrkulacji jest niedozwolona.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Należy upewnić się, że co najmniej jedna sekcja odgałęzienia cyrkulacyjnego ma długość większą niż 0. Ponadto średnia temperatura otoczenia sekcji cyrkulacyjnej ciepłej wody musi być niższa niż temperatura zasilania."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZirkulationszweigOhneVolumenstromPwhc");

        }

        /// <summary>
        /// Takes no arguments. The title and the paragraph both give the rule that radiators after
        /// a zone control valve should be connected with a return fitting.
        /// </summary>
        public static DitaText ZonenregulierVentilFolgtKeineRücklaufverschraubung()
        {
            // The wording is fixed and repeated in title and body, with no component named.
            return new DitaText(
                titleKurz: $"Grzejniki znajdujące się za strefowym zaworem regulacyjnym powinny być podłączone za pomocą śrubunku powrotnego.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Grzejniki znajdujące się za strefowym zaworem regulacyjnym powinny być podłączone za pomocą śrubunku powrotnego."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZonenregulierVentilFolgtKeineRücklaufverschraubung");

        }

        /// <summary>
        /// Takes no arguments and reports a thermostatic valve placed after a zone control valve.
        /// The same sentence is used as title and body.
        /// </summary>
        public static DitaText ZonenregulierVentilFolgtThermostatventil()
        {
            // No placeholders are used, so the interpolated strings produce their literal text.
            return new DitaText(
                titleKurz: $"Niedozwolony zawór termostatyczny za strefowym zaworem regulacyjnym.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Niedozwolony zawór termostatyczny za strefowym zaworem regulacyjnym."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZonenregulierVentilFolgtThermostatventil");

        }

        /// <summary>
        /// Druckdifferenz is inserted as given in both texts after "Brak", with no unit added. For
        /// example, "20 hPa" gives "Brak 20 hPa.", so the caller must include the unit.
        /// </summary>
        public static DitaText ZuGeringerDruckInTeilstrecke(string Druckdifferenz)
        {
            // The second sentence says the pressure loss of later sections may be added as well.
            // It is fixed text, and the method itself does no arithmetic.
            return new DitaText(
                titleKurz: $"Niewystarczające ciśnienie w sekcji: Brak {Druckdifferenz}. Strata ciśnienia w kolejnych sekcjach również może zostać dodana.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Niewystarczające ciśnienie w sekcji: Brak {Druckdifferenz}. Strata ciśnienia w kolejnych sekcjach również może zostać dodana."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZuGeringerDruckInTeilstrecke");

        }

        /// <summary>
        /// Takes four strings, but the body uses only mindestWertDruckGefaelle.
        /// mittleresDruckGefaelle, medium and Fliessweg appear only in the title, with medium
        /// inside the quoted "Cyrkulacja/{medium}" path.
        /// </summary>
        public static DitaText ZuGeringerDruckInTwZirkulationsFliessweg(string mittleresDruckGefaelle, string medium, string Fliessweg, string mindestWertDruckGefaelle)
        {
            // The title prints the minimum value with no unit, while the second list item adds "
            // hPa/m" after it. A value of "5" shows as "5" in the title and "5 hPa/m" in the body.
            return new DitaText(
                titleKurz: $"Średni gradient ciśnienia {mittleresDruckGefaelle} ustawiony w opcjach w sekcji \"Cyrkulacja/{medium}\" nie może być utrzymany w ścieżce przepływu {Fliessweg}. Wartość minimalna: {mindestWertDruckGefaelle}.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"     Sprawdź        <ul>
  <li>czy w obiegu zdefiniowano szerokości nominalne.</li>
  <li>czy możliwe jest zwiększenie wartości średniego spadku ciśnienia do {mindestWertDruckGefaelle} hPa/m.         Należy pamiętać, że środek ten odpowiednio zwiększy ciśnienie pompy.</li>
  <li>czy możliwe jest zwiększenie wartości maksymalnej prędkości przepływu w obiegu.</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZuGeringerDruckInTwZirkulationsFliessweg");

        }

        /// <summary>
        /// Puts all three values in the title: the minimum flow pressure, the flow path and the
        /// missing pressure, in that order. No units are added.
        /// </summary>
        public static DitaText ZuGeringerFliesswegDruckEntnahmeFliessweg(string MinimalerFliessDruck, string Fliessweg, string FehlenderDruck)
        {
            // The body is a fixed checklist of seven items in an unordered list inside the
            // paragraph. It does not depend on the parameters, so every call shows the same
            // advice.
            return new DitaText(
                titleKurz: $"Minimalne ciśnienie przepływu {MinimalerFliessDruck} nie zostało osiągnięte w ścieżce przepływu {Fliessweg}. Brakuje {FehlenderDruck}.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"     Sprawdź     <ul>
  <li>straty ciśnienia w ścieżce przepływu</li>
  <li>minimalne ciśnienie zasilania pmin(V)</li>
  <li>długość ścieżki przepływu (w razie potrzeby dostosuj długości sekcji częściowych do rzeczywistości)</li>
  <li>geometrię sieci rurociągów (preferowane jest centralne doprowadzenie do struktury sieci rurociągów)</li>
  <li>wymaganego minimalnego ciśnienia przepływu na niekorzystnych hydraulicznie armaturach spustowych</li>
  <li>ustawienia maksymalnych strat ciśnienia dla urządzeń w opcjach projektowych</li>
  <li>czy wymagany jest system podnoszenia ciśnienia (DEA)</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZuGeringerFliesswegDruckEntnahmeFliessweg");

        }

        /// <summary>
        /// Compares two speeds only in wording: the product speed comes first, then the permitted
        /// maximum. The method does not check that the first is really larger.
        /// </summary>
        public static DitaText ZuGrosseFliessGeschwInVerteiler(string fließGeschwindigkeitProdukt, string maxFließGeschwindigkeit)
        {
            // The title and paragraph repeat the same sentence with both values. Any unit must
            // already be part of each string.
            return new DitaText(
                titleKurz: $"Prędkość przepływu {fließGeschwindigkeitProdukt} w rozdzielaczu jest większa niż maksymalna dopuszczalna prędkość przepływu {maxFließGeschwindigkeit}.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Prędkość przepływu {fließGeschwindigkeitProdukt} w rozdzielaczu jest większa niż maksymalna dopuszczalna prędkość przepływu {maxFließGeschwindigkeit}."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZuGrosseFliessGeschwInVerteiler");

        }

        /// <summary>
        /// Inserts hydrantenTyp into the text and puts gewuenschteNennweite after "DN ". For
        /// example, "S" and "25" give a required size of "DN 25" for hydrant pipe S.
        /// </summary>
        public static DitaText ZuKleineNennweiteFuerHydrantenLeitung(string hydrantenTyp, string gewuenschteNennweite)
        {
            // The same two values appear in both title and body, in the same order.
            return new DitaText(
                titleKurz: $"Zbyt mała średnica nominalna. Dla rury hydrantowej {hydrantenTyp} wymagana jest rura o średnicy co najmniej DN {gewuenschteNennweite}.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Zbyt mała średnica nominalna. Dla rury hydrantowej {hydrantenTyp} wymagana jest rura o średnicy co najmniej DN {gewuenschteNennweite}."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZuKleineNennweiteFuerHydrantenLeitung");

        }

        /// <summary>
        /// Takes the maximum length first and the current length second. For example, "10 m" and
        /// "12 m" give "...maksymalną długość 10 m. Aktualna długość: 12 m."
        /// </summary>
        public static DitaText ZuleitungSicherheitsVentilZuLang(string maximaleLaenge, string aktuelleLaenge)
        {
            // Both strings go into the text unchanged, with no units added, and title and body are
            // the same sentence.
            return new DitaText(
                titleKurz: $"Rura od generatora ciepła do zaworu bezpieczeństwa może mieć maksymalną długość {maximaleLaenge}. Aktualna długość: {aktuelleLaenge}.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Rura od generatora ciepła do zaworu bezpieczeństwa może mieć maksymalną długość {maximaleLaenge}. Aktualna długość: {aktuelleLaenge}."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZuleitungSicherheitsVentilZuLang");

        }

        /// <summary>
        /// Takes no arguments and states that only one component may be connected to a tee.
        /// </summary>
        public static DitaText ZuvieleBauteileAnTStueck()
        {
            // The limit of one component is fixed text; the method neither counts nor checks
            // components.
            return new DitaText(
                titleKurz: $"Do trójnika można podłączyć tylko jeden komponent.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Do trójnika można podłączyć tylko jeden komponent."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZuvieleBauteileAnTStueck");

        }

        /// <summary>
        /// Takes no arguments and states that at most one bypass pipe may be connected to a flow
        /// section.
        /// </summary>
        public static DitaText ZuvieleBypassLeitungen()
        {
            // The title and the paragraph hold the same fixed sentence.
            return new DitaText(
                titleKurz: $"Do sekcji przepływu można podłączyć maksymalnie jedną rurę obejściową.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Do sekcji przepływu można podłączyć maksymalnie jedną rurę obejściową."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZuvieleBypassLeitungen");

        }

        /// <summary>
        /// The single-heat-generator case, paired with the next method for several heat generators.
        /// The title requires exactly one diaphragm expansion vessel per distribution system.
        /// </summary>
        public static DitaText ZuvieleHzMags()
        {
            // The body explains that case: with only one heat generator, only one expansion vessel
            // is needed.
            return new DitaText(
                titleKurz: $"W systemie dystrybucji wymagane jest dokładnie 1 przeponowe naczynie wzbiorcze.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"W przypadku systemu dystrybucji z tylko 1 generatorem ciepła wymagane jest tylko 1 naczynie wzbiorcze."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZuvieleHzMags");

        }

        /// <summary>
        /// BenötigteAnzahlMags goes only into the title as the required count. For example, "3"
        /// gives "...dokładnie 3 membranowe naczynia...". The body states the rule: one vessel per
        /// heat generator, plus one for the rest of the network.
        /// </summary>
        public static DitaText ZuvieleHzMagsMehrkessel(string BenötigteAnzahlMags)
        {
            // The method does no counting of its own; the number shown is whatever string the
            // caller passes.
            return new DitaText(
                titleKurz: $"W systemie dystrybucji należy narysować dokładnie {BenötigteAnzahlMags} membranowe naczynia wzbiorcze.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Dla każdego generatora ciepła wymagane jest jedno naczynie wzbiorcze. Jedno naczynie wzbiorcze jest również wymagane dla pozostałej części sieci systemu dystrybucji."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZuvieleHzMagsMehrkessel");

        }

        /// <summary>
        /// Takes no arguments and states a limit of one safety valve per hydraulic distribution
        /// system, in both the title and the body.
        /// </summary>
        public static DitaText ZuvieleHzSicherheitsVentile()
        {
            // The wording says "maksymalnie 1", at most one. ZuvieleHzMags, by contrast, asks for
            // exactly one vessel.
            return new DitaText(
                titleKurz: $"Na hydrauliczny system dystrybucji można narysować maksymalnie 1 zawór bezpieczeństwa.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Na hydrauliczny system dystrybucji można narysować maksymalnie 1 zawór bezpieczeństwa."}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZuvieleHzSicherheitsVentile");

        }

        /// <summary>
        /// Takes no arguments. The title cites the VDI 2072 recommendation to count only the two
        /// largest PWH consumers per dwelling, and the body tells the user what to do with the
        /// rest.
        /// </summary>
        public static DitaText ZuVieleMischverbraucherHinterThermostation()
        {
            // The body string keeps its leading and trailing spaces, and its "" pairs come out as
            // quotes around "ignorowanie" and "Napraw". In HTML, runs of spaces collapse when the
            // page is shown.
            return new DitaText(
                titleKurz: $"Aby zmniejszyć zapotrzebowanie na moc, wytyczne VDI 2072 zalecają uwzględnienie tylko dwóch największych odbiorników PWH na jednostkę mieszkalną.",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"   Pozostałe odbiorniki należy ustawić na ""ignorowanie"" obliczeń przepływu lub użyć szybkiej funkcji ""Napraw"", aby uwzględnić tylko dwa największe odbiorniki PWH.    "}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZuVieleMischverbraucherHinterThermostation");

        }

        /// <summary>
        /// Takes no arguments and returns a fixed message about too many control valves in a supply
        /// area.
        /// </summary>
        public static DitaText ZuvieleRegulierventileInVersorgungsbereich()
        {
            // Unlike most titles in this class, this one ends without a full stop, and the
            // paragraph repeats it exactly.
            return new DitaText(
                titleKurz: $"W obszarze zasilania znajduje się zbyt wiele zaworów regulacyjnych",
                text: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"W obszarze zasilania znajduje się zbyt wiele zaworów regulacyjnych"}</p>
    </div>
  </body>
</html>",
                ditaSchlüssel: "ZuvieleRegulierventileInVersorgungsbereich");

        }

    }
}
