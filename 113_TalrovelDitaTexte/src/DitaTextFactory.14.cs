/*
 * Builds Polish-language message objects. Each public static method returns a new DitaText made
 * from three strings: a one-line message, a complete HTML page wrapping one detail paragraph, and
 * a key written as the method's own name. Methods with parameters splice the caller's strings into
 * these texts through C# interpolation, and nothing is formatted, checked or cached, so callers
 * must pass values that are already formatted. The HTML head, stylesheet link and inline body
 * style are the same in every method; only the short text, the paragraph content and the key vary.
 */
namespace Talrovel.DitaTexte;

using Talrovel.Messages.Contracts;

/// <summary>
/// Holds no fields, so the methods share no state, need no call order, and the strings handed to
/// DitaText depend only on the arguments given.
/// </summary>
public static class DitaTextFactory
{
    /// <summary>
    /// Differenzdruck appears only in the short text. The HTML paragraph gives fixed advice as a
    /// three-item bulleted list (check the piping layout, check the valve setting, add a regulation
    /// level), so the value never reaches the page.
    /// </summary>
    public static DitaText MaximalerDruckverlustFuerThermostatVentilUeberschritten(string Differenzdruck)
    {
        // The outer literal is verbatim and interpolated. Doubled quotes become single quotes, and
        // the doubled braces around the CSS body rule become literal braces, so any brace added to
        // the style must also be doubled or it is read as an interpolation hole. The literal
        // starts with a line break right after its opening quote, so the HTML begins with a
        // newline and keeps every source indentation space. Re-indenting these lines therefore
        // changes the output.
        return new DitaText($"Maksymalna dopuszczalna strata ciśnienia {Differenzdruck} została przekroczona na zaworze termostatycznym.",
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
        <p class=""p"">{$@"Limit hałasu jest przekroczony z powodu wysokiej straty ciśnienia.     <ul>
  <li>Sprawdź strukturę instalacji rurowej</li>
  <li>Sprawdź ustawienie produktu zaworu</li>
  <li>Wprowadzić kolejny poziom regulacji</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                            "MaximalerDruckverlustFuerThermostatVentilUeberschritten");
    }

    /// <summary>
    /// All three arguments appear twice, in the short text and in the paragraph, with identical
    /// wording. For example, Bauteiltyp "X" with "2" and "3" gives "...liczba X w ścieżce przepływu
    /// (dozwolona: 2, dostępna: 3)". The counts arrive as strings, so their number format is chosen
    /// by the caller.
    /// </summary>
    public static DitaText MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten(string Bauteiltyp, string maximale_Anzahl, string tatsaechliche_Anzahl)
    {
        // The nested $@ string inside the paragraph hole is evaluated first, and its result is
        // placed between the <p> tags unchanged.
        return new DitaText($"Przekroczona maksymalna dozwolona liczba {Bauteiltyp} w ścieżce przepływu (dozwolona: {maximale_Anzahl}, dostępna: {tatsaechliche_Anzahl})",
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
        <p class=""p"">{$@"Przekroczona maksymalna dozwolona liczba {Bauteiltyp} w ścieżce przepływu (dozwolona: {maximale_Anzahl}, dostępna: {tatsaechliche_Anzahl})"}</p>
    </div>
  </body>
</html>",
                            "MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten");
    }

    /// <summary>
    /// Takes no input, so every call builds the same three strings, and the short text and the
    /// paragraph are identical.
    /// </summary>
    public static DitaText MehrAls1Einspritzventil()
    {
        // The final argument is a plain literal rather than nameof, so renaming the method leaves
        // this key as it was.
        return new DitaText("Obwód obejściowy może zawierać tylko 1 zawór wtryskowy.",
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
        <p class=""p"">{$@"Obwód obejściowy może zawierać tylko 1 zawór wtryskowy."}</p>
    </div>
  </body>
</html>",
                            "MehrAls1Einspritzventil");
    }

    /// <summary>
    /// Same shape as the method above: a fixed sentence repeated in the paragraph, and a key
    /// matching the method name.
    /// </summary>
    public static DitaText MehrAls1UebergangEinspritzleitungBauteil()
    {
        return new DitaText("Obwód wtrysku może zawierać tylko 1 komponent rury wtryskowej.",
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
        <p class=""p"">{$@"Obwód wtrysku może zawierać tylko 1 komponent rury wtryskowej."}</p>
    </div>
  </body>
</html>",
                            "MehrAls1UebergangEinspritzleitungBauteil");
    }

    /// <summary>
    /// The short text and the paragraph are worded differently here, and the short text has no
    /// closing period.
    /// </summary>
    public static DitaText MehrAls2AbgehendeLtLeitungen()
    {
        return new DitaText("Dozwolone są nie więcej niż 2 kanały wentylacyjne",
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
        <p class=""p"">{$@"Należy upewnić się, że odłączone są maksymalnie 2 kanały wentylacyjne."}</p>
    </div>
  </body>
</html>",
                            "MehrAls2AbgehendeLtLeitungen");
    }

    /// <summary>
    /// Both names are inserted at the same positions in the short text and the paragraph. For
    /// example, "A" and "B" give "Sekcja A może być połączona tylko z dokładnie jedną sekcją B."
    /// </summary>
    public static DitaText MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk(string MediumRuecklaufTeilstrecke, string MediumVorlaufTeilstrecke)
    {
        return new DitaText($"Sekcja {MediumRuecklaufTeilstrecke} może być połączona tylko z dokładnie jedną sekcją {MediumVorlaufTeilstrecke}.",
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
        <p class=""p"">{$@"Sekcja {MediumRuecklaufTeilstrecke} może być połączona tylko z dokładnie jedną sekcją {MediumVorlaufTeilstrecke}."}</p>
    </div>
  </body>
</html>",
                            "MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk");
    }

    /// <summary>
    /// ProduktLink is inserted as plain text inside the sentence in both places; no anchor element
    /// is built around it.
    /// </summary>
    public static DitaText MehrAlsEinProduktGefunden(string ProduktLink)
    {
        return new DitaText($"Znaleziono więcej niż jeden produkt dla {ProduktLink}.",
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
        <p class=""p"">{$@"Znaleziono więcej niż jeden produkt dla {ProduktLink}."}</p>
    </div>
  </body>
</html>",
                            "MehrAlsEinProduktGefunden");
    }

    /// <summary>
    /// Parameterless. The two sentences are identical in the short text and the paragraph.
    /// </summary>
    public static DitaText MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden()
    {
        return new DitaText("Co najmniej jedno połączenie komponentu nie może być jednoznacznie przypisane do warstwy. Należy łączyć tylko komponenty tej samej warstwy.",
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
        <p class=""p"">{$@"Co najmniej jedno połączenie komponentu nie może być jednoznacznie przypisane do warstwy. Należy łączyć tylko komponenty tej samej warstwy."}</p>
    </div>
  </body>
</html>",
                            "MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden");
    }

    /// <summary>
    /// ursache follows "Przyczyna: " and is followed by a period. For example, "brak danych" gives
    /// "...Przyczyna: brak danych." A cause that already ends with a period therefore produces two
    /// in a row.
    /// </summary>
    public static DitaText MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden(string ursache)
    {
        return new DitaText($"Nie można było określić wymaganego przepływu objętościowego dla turbulentnego przepływu pierścieniowego. Przyczyna: {ursache}.",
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
        <p class=""p"">{$@"Nie można było określić wymaganego przepływu objętościowego dla turbulentnego przepływu pierścieniowego. Przyczyna: {ursache}."}</p>
    </div>
  </body>
</html>",
                            "MindestVolumenstromFuerTurbulenteRingdurchstroemungKonnteNichtErmitteltWerden");
    }

    /// <summary>
    /// Both values get a percent sign appended, so callers pass bare numbers: "20" and "15" give
    /// "Poziom napełnienia min. 20% nie został osiągnięty (15%)." The HTML paragraph holds only
    /// fixed advice about slope and section dimensions and uses neither value. Umlauts in the
    /// parameter names are valid C# identifier characters.
    /// </summary>
    public static DitaText MinimalerFüllungsgradUnterschritten(string füllingsgradmin, string effektiverFüllungsGrad)
    {
        return new DitaText($"Poziom napełnienia min. {füllingsgradmin}% nie został osiągnięty ({effektiverFüllungsGrad}%).",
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
        <p class=""p"">{$@"Jeśli poziom napełnienia jest zbyt niski, efekt gąbki jest zmniejszony lub nie jest już podawany. Należy sprawdzić nachylenie i wymiary sekcji."}</p>
    </div>
  </body>
</html>",
                            "MinimalerFüllungsgradUnterschritten");
    }

    /// <summary>
    /// The two limits form a bracketed range, followed by the actual loss in parentheses. For
    /// example, "5", "15" and "20" give "[5 - 15] (20)". No unit is added, so any unit must already
    /// be in the strings. The detail lists two things to check and uses none of the three values.
    /// </summary>
    public static DitaText MischerDruckverlustNichtOptimal(string optimalerDruckVerlustMin, string optimalerDruckVerlustMax, string druckverlust)
    {
        return new DitaText($"Strata ciśnienia na mieszaczu jest poza docelową wartością projektową [{optimalerDruckVerlustMin} - {optimalerDruckVerlustMax}] ({druckverlust}).",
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
        <p class=""p"">{$@"Sprawdź    <ul>
  <li>przepływy objętościowe i rozkład sieci</li>
  <li>ustawioną sekwencję produktów lub ustawiony produkt</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                            "MischerDruckverlustNichtOptimal");
    }

    /// <summary>
    /// Parameterless. The detail introduces four supported circuit kinds as bullets inside the
    /// paragraph, while the short text names none of them.
    /// </summary>
    public static DitaText MischerSchaltungNichtErkannt()
    {
        return new DitaText("Obwód mieszacza nie został rozpoznany.",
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
        <p class=""p"">{$@"Obsługiwane obwody to:    <ul>
  <li>Obwód ugięcia</li>
  <li>Obwód mieszania</li>
  <li>Obwód obejściowy</li>
  <li>Obwód wtrysku</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                            "MischerSchaltungNichtErkannt");
    }

    /// <summary>
    /// The detail is a sentence followed by a three-item list inside the same paragraph element.
    /// The embedded string's spaces before &lt;ul&gt; and its line breaks are copied into the
    /// output as written.
    /// </summary>
    public static DitaText MischerSchaltungsVerkettungUnzulaessig()
    {
        return new DitaText("Rozpoznano niedopuszczalne łączenie obwodów.",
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
        <p class=""p"">{$@"Podczas łączenia obwodów, wielkości między obwodami muszą być zmienne lub stałe.  <ul>
  <li>Należy odpowiednio zmodyfikować obwód.</li>
  <li>Sprawdź liczbę pomp; w razie potrzeby pompa jest dołączana do wybranego elementu rozruchowego.</li>
  <li>Rozdziel obwody za pomocą separatora hydraulicznego.</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                            "MischerSchaltungsVerkettungUnzulaessig");
    }

    /// <summary>
    /// The mixer's target temperature comes first and the inlet temperature second. For example,
    /// "70 °C" and "60 °C" give "...zasilania 70 °C mieszacza jest wyższa niż temperatura 60 °C na
    /// wejściu mieszacza." Any unit is part of the arguments.
    /// </summary>
    public static DitaText MischerVorlaufTemperaturZuGross(string mischerTemperatur, string vorlaufTemperatur)
    {
        return new DitaText($"Określona temperatura zasilania {mischerTemperatur} mieszacza jest wyższa niż temperatura {vorlaufTemperatur} na wejściu mieszacza.",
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
        <p class=""p"">{$@"Określona temperatura zasilania {mischerTemperatur} mieszacza jest wyższa niż temperatura {vorlaufTemperatur} na wejściu mieszacza."}</p>
    </div>
  </body>
</html>",
                            "MischerVorlaufTemperaturZuGross");
    }

    /// <summary>
    /// The short text is a regular, non-verbatim interpolated string, so the quotes around Rohr are
    /// backslash escapes, while the verbatim HTML doubles its quotes instead. For example, Rohr
    /// "R1" gives "...dla rury "R1"." The pipe name does not appear in the HTML.
    /// </summary>
    public static DitaText MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen(string Rohr)
    {
        // Text after </ul> in the nested string continues inside the same paragraph, after the
        // list.
        return new DitaText($"Produkt izolacyjny wybrany z katalogu nie może zapewnić wystarczającej izolacji dla rury \"{Rohr}\".",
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
        <p class=""p"">{$@"Należy sprawdzić   <ul>
  <li>procentową grubość izolacji</li>
  <li>wybranego produktu izolacyjnego</li>
</ul>      Lub zmienić izolację zgodnie z przepisami lub ręcznie."}</p>
    </div>
  </body>
</html>",
                            "MitDemGewaehltenDaemmungsproduktKannKeineAusreichendeDaemmungErfolgen");
    }

    /// <summary>
    /// The short text ends with a bracketed tag that the HTML paragraph leaves out; otherwise the
    /// two sentences match word for word.
    /// </summary>
    public static DitaText MitEtaThermVerbesserteEinregulierungsErgebnisse()
    {
        return new DitaText("Dzięki zaworowi EtaTherm uzyskuje się lepsze wyniki równoważenia w tej pozycji instalacji. [TELVIRO]",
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
        <p class=""p"">{$@"Dzięki zaworowi EtaTherm uzyskuje się lepsze wyniki równoważenia w tej pozycji instalacji."}</p>
    </div>
  </body>
</html>",
                            "MitEtaThermVerbesserteEinregulierungsErgebnisse");
    }

    /// <summary>
    /// Built like the EtaTherm message above: the bracketed tag appears in the short text only.
    /// </summary>
    public static DitaText MitMultiThermVerbesserteEinregulierungsErgebnisse()
    {
        return new DitaText("Lepsze wyniki równoważenia uzyskuje się w tej pozycji instalacji z zaworem Multitherm. [TELVIRO]",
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
        <p class=""p"">{$@"Lepsze wyniki równoważenia uzyskuje się w tej pozycji instalacji z zaworem Multitherm."}</p>
    </div>
  </body>
</html>",
                            "MitMultiThermVerbesserteEinregulierungsErgebnisse");
    }

    /// <summary>
    /// Anzahl sits mid-sentence after "zostały" in both texts. For example, "3" gives "Potencjalne
    /// problemy zostały 3 rozpoznane podczas tworzenia rysunku."
    /// </summary>
    public static DitaText MoeglicheProblemBeiErfassungDerZeichnung(string Anzahl)
    {
        return new DitaText($"Potencjalne problemy zostały {Anzahl} rozpoznane podczas tworzenia rysunku.",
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
        <p class=""p"">{$@"Potencjalne problemy zostały {Anzahl} rozpoznane podczas tworzenia rysunku."}</p>
    </div>
  </body>
</html>",
                            "MoeglicheProblemBeiErfassungDerZeichnung");
    }

    /// <summary>
    /// The format puts "DN " before both values, so callers pass bare sizes: "65" and "50" give "DN
    /// 65 jest większy niż DN 50 sekcji wychodzącej." Neither value reaches the HTML, which holds
    /// only a fixed note.
    /// </summary>
    public static DitaText NennweitenVergroesserungAbgehend(string nennweiteZuGroß, string nennweiteAbgehend)
    {
        return new DitaText($"Powiększenie średnicy nominalnej: DN {nennweiteZuGroß} jest większy niż DN {nennweiteAbgehend} sekcji wychodzącej.",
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
        <p class=""p"">{$@"Ten błąd powinien być traktowany jako ostrzeżenie, jeśli dostępne są obliczenia powykonawcze."}</p>
    </div>
  </body>
</html>",
                            "NennweitenVergroesserungAbgehend");
    }

    /// <summary>
    /// Incoming counterpart of the method above. It uses the same DN prefixing and the same
    /// short-text-only use of both values, but its sentence ends with the incoming section and its
    /// fixed note is worded differently.
    /// </summary>
    public static DitaText NennweitenVergroesserungEingehend(string nennweiteZuGroß, string nennweiteEingehend)
    {
        return new DitaText($"Powiększenie średnicy nominalnej: DN {nennweiteZuGroß} jest większa niż DN {nennweiteEingehend} sekcji przychodzącej.",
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
        <p class=""p"">{$@"Ten błąd powinien być traktowany jako ostrzeżenie, jeśli dostępne są obliczenia zapasów."}</p>
    </div>
  </body>
</html>",
                            "NennweitenVergroesserungEingehend");
    }

    /// <summary>
    /// Reduction counterpart of the enlargement messages. The first argument is the smaller size
    /// and the second the outgoing section's size, both without the DN prefix that the format adds.
    /// The detail text is fixed and uses neither value.
    /// </summary>
    public static DitaText NennweitenVerkleinerungAbgehend(string nennweiteZuKlein, string nennweiteAbgehend)
    {
        return new DitaText($"Redukcja średnicy nominalnej: DN {nennweiteZuKlein} jest mniejszy niż DN {nennweiteAbgehend} sekcji wychodzącej.",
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
        <p class=""p"">{$@"Wybierz serię rur w opcjach, które zawierają wymagane średnice nominalne lub większe i sprawdź sieć pod kątem określonych średnic nominalnych."}</p>
    </div>
  </body>
</html>",
                            "NennweitenVerkleinerungAbgehend");
    }

    /// <summary>
    /// Incoming version of the reduction message, with the same argument order and DN prefixing.
    /// Its fixed detail differs from the outgoing one only in verb forms.
    /// </summary>
    public static DitaText NennweitenVerkleinerungEingehend(string nennweiteZuKlein, string nennweiteEingehend)
    {
        return new DitaText($"Redukcja średnicy nominalnej: DN {nennweiteZuKlein} jest mniejszy niż DN {nennweiteEingehend} sekcji wejściowej.",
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
        <p class=""p"">{$@"Należy wybrać serię rur w opcjach, które zawierają wymagane średnice nominalne lub większe i sprawdzić sieć pod kątem określonych średnic nominalnych."}</p>
    </div>
  </body>
</html>",
                            "NennweitenVerkleinerungEingehend");
    }

    /// <summary>
    /// Parameterless. The short text states the condition and the paragraph gives a separate
    /// instruction.
    /// </summary>
    public static DitaText NichtAngeschlosseneLtTeilstrecke()
    {
        return new DitaText("Sekcja wentylacji nie ma rur wychodzących.",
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
        <p class=""p"">{$@"Sprawdź podłączenie sekcji wentylacyjnej."}</p>
    </div>
  </body>
</html>",
                            "NichtAngeschlosseneLtTeilstrecke");
    }

    /// <summary>
    /// The sentence itself says that losses in the following sections come on top of the given
    /// value. For example, "0.2 bar" gives "...brakuje co najmniej 0.2 bar plus strata ciśnienia w
    /// kolejnych sekcjach częściowych."
    /// </summary>
    public static DitaText NichtGenuegendDruckInTeilstrecke(string fehlender_Druck)
    {
        return new DitaText($"Niewystarczające ciśnienie w sekcji częściowej: brakuje co najmniej {fehlender_Druck} plus strata ciśnienia w kolejnych sekcjach częściowych.",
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
        <p class=""p"">{$@"Niewystarczające ciśnienie w sekcji częściowej: brakuje co najmniej {fehlender_Druck} plus strata ciśnienia w kolejnych sekcjach częściowych."}</p>
    </div>
  </body>
</html>",
                            "NichtGenuegendDruckInTeilstrecke");
    }

    /// <summary>
    /// medium is placed before "połączenie", and anschluss is wrapped in single quotes, which need
    /// no escaping in either string form. For example, "woda" and "A1" give "Niepołączone woda
    /// połączenie 'A1'". The paragraph repeats the short text exactly.
    /// </summary>
    public static DitaText NichtVerbundenerAnschluss(string medium, string anschluss)
    {
        return new DitaText($"Niepołączone {medium} połączenie '{anschluss}'",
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
        <p class=""p"">{$@"Niepołączone {medium} połączenie '{anschluss}'"}</p>
    </div>
  </body>
</html>",
                            "NichtVerbundenerAnschluss");
    }

    /// <summary>
    /// Parameterless. The same two-sentence text is used for the short message and the paragraph.
    /// </summary>
    public static DitaText NutzungseinheitenSymbolNichtMehrUnterstuezt()
    {
        return new DitaText("Symbol jednostki użytkowej nie jest już obsługiwany. Jednostkę wykorzystania można teraz wybrać bezpośrednio we właściwościach odbiorcy.",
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
        <p class=""p"">{$@"Symbol jednostki użytkowej nie jest już obsługiwany. Jednostkę wykorzystania można teraz wybrać bezpośrednio we właściwościach odbiorcy."}</p>
    </div>
  </body>
</html>",
                            "NutzungseinheitenSymbolNichtMehrUnterstuezt");
    }

    /// <summary>
    /// This method, OpenPipe2 and OpenPipes together cover open pipe ends. The first two are fixed
    /// sentences for exactly one and exactly two open ends, and the third takes a total. Which one
    /// to call is left to the caller.
    /// </summary>
    public static DitaText OpenPipe1()
    {
        return new DitaText("Rura z 1 otwartym końcem rury",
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
        <p class=""p"">{$@"Rura z 1 otwartym końcem rury"}</p>
    </div>
  </body>
</html>",
                            "OpenPipe1");
    }

    /// <summary>
    /// Fixed text for exactly two open ends. It takes no parameter and repeats the short text in
    /// the paragraph.
    /// </summary>
    public static DitaText OpenPipe2()
    {
        return new DitaText("Rura z 2 otwartymi końcami",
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
        <p class=""p"">{$@"Rura z 2 otwartymi końcami"}</p>
    </div>
  </body>
</html>",
                            "OpenPipe2");
    }

    /// <summary>
    /// anzahl is inserted unchanged in both texts. For example, "5" gives "Istnieje łącznie 5
    /// otwartych końców rur". The method does not inspect the value, so it does not redirect small
    /// counts to the fixed one- and two-end messages.
    /// </summary>
    public static DitaText OpenPipes(string anzahl)
    {
        return new DitaText($"Istnieje łącznie {anzahl} otwartych końców rur",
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
        <p class=""p"">{$@"Istnieje łącznie {anzahl} otwartych końców rur"}</p>
    </div>
  </body>
</html>",
                            "OpenPipes");
    }
}
