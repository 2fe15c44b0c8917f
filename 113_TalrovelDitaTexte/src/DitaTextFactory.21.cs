/*
 * Builds the user-facing messages for plausibility checks, file loading and the network
 * calculation, each as a DitaText made of a one-line plain text, a small HTML page and a key
 * string. Every method fills the same HTML shell through string.Format, whose single {0}
 * placeholder receives the paragraph body. The CSS braces in that shell are doubled so the format
 * call writes them out as literal braces. Values arrive as strings the caller has already
 * formatted, and they are placed into the texts unchanged. The methods share no state and need no
 * call order, so each call simply returns a new DitaText.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Groups static factory methods with no fields; in most methods the third DitaText argument is
    /// nameof of the method itself, so the key changes whenever the method is renamed.
    /// </summary>
    public static class DitaTextFactory
    {
        #region General messages
        /// <summary>
        /// Takes no input and puts the same sentence in both the plain text and the HTML paragraph;
        /// the key is a string literal equal to the method name, which, unlike nameof, stays the
        /// same if the method is renamed.
        /// </summary>
        public static DitaText UnzulaessigerWechselDesMediums()
        {
            // The sentence is passed to the HTML format as its only argument, so it becomes the
            // {0} body; being an argument rather than the format string, any braces it held would
            // be copied literally.
            return new DitaText(
                "Nieautoryzowana zmiana medium w sekcji.",
                string.Format(
                    @"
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
</html>", (object)("Nieautoryzowana zmiana medium w sekcji.")), "UnzulaessigerWechselDesMediums");
        }

        /// <summary>
        /// Reports a failed import line, taking the error text, the line number, the line content
        /// and the file name as ready-made strings.
        /// </summary>
        public static DitaText VdiImportFehler(string FehlerText, string ZeilenNummer, string ZeilenInhalt, string Dateiname)
        {
            // The plain text is built with string.Format and the HTML body with an interpolated
            // string worded the same way, so an edit to one sentence has to be repeated in the
            // other; for example ("unexpected token", "12", "X=1", "a.vdi") yields "Błąd:
            // unexpected token w linii [12]: X=1 pliku a.vdi." in both, and a null argument turns
            // into an empty string in either form.
            return new DitaText(string.Format("Błąd: {0} w linii [{1}]: {2} pliku {3}.", FehlerText, ZeilenNummer, ZeilenInhalt, Dateiname),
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
</html>", $"Błąd: {FehlerText} w linii [{ZeilenNummer}]: {ZeilenInhalt} pliku {Dateiname}."), nameof(VdiImportFehler));
        }

        /// <summary>
        /// Reports that a file to load does not exist; the name is wrapped in escaped double quotes
        /// in both texts, so an empty name shows as a pair of quotes with nothing between them.
        /// </summary>
        public static DitaText ZuLadendeDateiExistiertNicht(string Dateiname)
        {
            return new DitaText(string.Format("Plik \"{0}\" do wczytania nie istnieje.", Dateiname),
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
</html>", $"Plik \"{Dateiname}\" do wczytania nie istnieje."), nameof(ZuLadendeDateiExistiertNicht));
        }

        /// <summary>
        /// Takes no input and yields one fixed sentence for both texts, stating that a coordinate
        /// transformation needs a CAD document.
        /// </summary>
        public static DitaText ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt()
        {
            // The interpolated string has no holes, and string.Format receives it as a format
            // string with no placeholders, so the text comes back unchanged; adding a literal
            // brace to this wording would make the format call throw.
            return new DitaText(string.Format($"Do przekształcenia współrzędnych wymagany jest dokument CAD."),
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
</html>", $"Do przekształcenia współrzędnych wymagany jest dokument CAD."), nameof(ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt));
        }
        #endregion

        /// <summary>
        /// Takes the flush-time limit, the stagnation time and the measured flush time, and puts
        /// all three only into the plain text, which also cites the standard section the check
        /// refers to.
        /// </summary>
        public static DitaText AusstosszeitUeberschreitetGrenzwert(string maximale_Ausstosszeit, string maximale_Stagnationszeit, string Austosszeit)
        {
            // The HTML body holds no values: an interpolated prefix is joined with a verbatim
            // bulleted list of things to check, and the whole markup string becomes the {0}
            // paragraph content.
            return new DitaText(
                  string.Format("Maksymalny czas wyrzutu {0}s po {1}h stagnacji został przekroczony (czas wyrzutu: {2}s). [DIN 1988-200 | Paragraf 3.6]", maximale_Ausstosszeit, maximale_Stagnationszeit, Austosszeit),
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
</html>", $"Należy sprawdzić   " + @"  <ul>
  <li>temperatury otoczenia</li>
  <li>objętość spiętrzenia sekcji pod względem wymiarów i długości</li>
  <li>orurowanie z wymuszonym przepływem (cyrkulacja PWH lub technologia płukania PWC)</li>
  <li>dane techniczne odbiornika</li>
</ul>"), nameof(AusstosszeitUeberschreitetGrenzwert));
        }

        /// <summary>
        /// Success counterpart of the flush-time check: it takes only the two limits, because no
        /// measured value is reported when every relevant flow path keeps within them.
        /// </summary>
        public static DitaText AusstosszeitUeberschreitetGrenzwert_Success(string maximale_Ausstosszeit, string maximale_Stagnationszeit)
        {
            // The HTML body repeats the plain sentence without the bracketed standard citation, so
            // the values appear in both outputs while the citation appears only in the plain text.
            return new DitaText(
                  string.Format("Maksymalny czas wyrzutu {0}s po {1}h stagnacji jest przestrzegany dla wszystkich odpowiednich ścieżek przepływu PWC i PWH. [DIN EN 806-2 | Paragraf 3.6]", maximale_Ausstosszeit, maximale_Stagnationszeit),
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
</html>", $"Maksymalny czas wyrzutu {maximale_Ausstosszeit}s po {maximale_Stagnationszeit}h stagnacji jest przestrzegany dla wszystkich odpowiednich ścieżek przepływu PWC i PWH."), nameof(AusstosszeitUeberschreitetGrenzwert_Success));
        }

        /// <summary>
        /// Names the component found in more than one flushing flow path; the name is quoted in
        /// both texts, and the HTML body repeats the plain sentence.
        /// </summary>
        public static DitaText AVentilInMehrAlsEinemSpuelFliessweg(string Bauteil)
        {
            return new DitaText(
                  string.Format("\"{0}\" jest zawarty w więcej niż jednej ścieżce przepływu płukania.", Bauteil),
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
</html>", $"\"{Bauteil}\" jest zawarty w więcej niż jednej ścieżce przepływu płukania."), nameof(AVentilInMehrAlsEinemSpuelFliessweg));
        }

        /// <summary>
        /// Plain text reports that the ring outlet is not connected, while the HTML body asks the
        /// user to connect the outlet of the flow splitter or ring tee to the pipe network.
        /// </summary>
        public static DitaText BitteSchliessenSieDenAbgangDesStroemungsteilersAn()
        {
            return new DitaText(
                  string.Format($"Wylot pierścienia nie jest podłączony do sieci rur."),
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
</html>", $"Należy podłączyć wylot rozdzielacza przepływu lub trójnika pierścieniowego do sieci rurowej."), nameof(BitteSchliessenSieDenAbgangDesStroemungsteilersAn));
        }

        /// <summary>
        /// Produces the same plain text and HTML as the outlet message above; only the key differs,
        /// so callers can tell the two cases apart by key even though users see identical wording.
        /// </summary>
        public static DitaText BitteSchliessenSieDenAusgangDesStroemungsteilersAn()
        {
            return new DitaText(
                  string.Format($"Wylot pierścienia nie jest podłączony do sieci rur."),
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
</html>", $"Należy podłączyć wylot rozdzielacza przepływu lub trójnika pierścieniowego do sieci rurowej."), nameof(BitteSchliessenSieDenAusgangDesStroemungsteilersAn));
        }

        /// <summary>
        /// Reports an unconnected ring inlet; the HTML body asks for the inlet of the flow splitter
        /// or ring tee to be connected.
        /// </summary>
        public static DitaText BitteSchliessenSieDenEingangDesStroemungsteilersAn()
        {
            return new DitaText(
                  string.Format($"Wlot pierścienia nie jest podłączony do sieci rur."),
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
</html>", $"Należy podłączyć wlot rozdzielacza przepływu lub trójnika pierścieniowego do sieci rurowej."), nameof(BitteSchliessenSieDenEingangDesStroemungsteilersAn));
        }

        /// <summary>
        /// The plain sentence speaks of the ring access rather than the inlet, but the HTML body is
        /// the same as in the inlet message, so only the plain text and the key set the two apart.
        /// </summary>
        public static DitaText BitteSchliessenSieDenZugangDesStroemungsteilersAn()
        {
            return new DitaText(
                  string.Format($"Dostęp do pierścienia nie jest podłączony do sieci rur."),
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
</html>", $"Należy podłączyć wlot rozdzielacza przepływu lub trójnika pierścieniowego do sieci rurowej."), nameof(BitteSchliessenSieDenZugangDesStroemungsteilersAn));
        }

        /// <summary>
        /// Takes no input and reports that the flow velocities in the ring main cannot be kept,
        /// with the same sentence in both texts.
        /// </summary>
        public static DitaText DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden()
        {
            return new DitaText(
                  string.Format($"Prędkości przepływu w magistrali pierścieniowej nie mogą być zachowane."),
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
</html>", $"Prędkości przepływu w magistrali pierścieniowej nie mogą być zachowane."), nameof(DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden));
        }

        /// <summary>
        /// Reports that the volume flows calculated for the ring main design are wrong; both texts
        /// carry the same fixed sentence.
        /// </summary>
        public static DitaText DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft()
        {
            return new DitaText(
                  string.Format($"Przepływy objętościowe obliczone dla projektu linii pierścieniowej są nieprawidłowe."),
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
</html>", $"Przepływy objętościowe obliczone dla projektu linii pierścieniowej są nieprawidłowe."), nameof(DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft));
        }

        /// <summary>
        /// States that pressure reducers are not allowed inside a ring main; both texts carry the
        /// same fixed sentence.
        /// </summary>
        public static DitaText DruckRegulierungInRing()
        {
            return new DitaText(
                  string.Format($"Reduktory ciśnienia nie są dozwolone w magistrali pierścieniowej."),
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
</html>", $"Reduktory ciśnienia nie są dozwolone w magistrali pierścieniowej."), nameof(DruckRegulierungInRing));
        }

        /// <summary>
        /// States that a consumer supplied by the ring must not belong to any usage unit; both
        /// texts carry the same fixed sentence.
        /// </summary>
        public static DitaText EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren()
        {
            return new DitaText(
                  string.Format($"Odbiorca zasilany przez pierścień nie może należeć do żadnej jednostki użytkowej."),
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
</html>", $"Odbiorca zasilany przez pierścień nie może należeć do żadnej jednostki użytkowej."), nameof(EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren));
        }

        /// <summary>
        /// The plain text says that appliances in a ring main are not supported and ends in a
        /// bracketed tag, while the HTML body only tells the user to remove the appliance.
        /// </summary>
        public static DitaText EsDuerfenKeineApparateInEinemRingVerwendetWerden()
        {
            return new DitaText(
                  string.Format($"Aparatura w magistrali pierścieniowej nie jest obsługiwana. [TELVIRO]"),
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
</html>", $"Usuń urządzenie z magistrali pierścieniowej."), nameof(EsDuerfenKeineApparateInEinemRingVerwendetWerden));
        }

        /// <summary>
        /// Reports that no ring was found between the outlet and the inlet; the HTML body asks the
        /// user to look for unconnected pipes or faults in the ring.
        /// </summary>
        public static DitaText EsWurdeKeinRingZwischenAbgangUndZugangErkannt()
        {
            return new DitaText(
                  string.Format($"Nie rozpoznano połączenia między wylotem i wlotem pierścienia. [TELVIRO]"),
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
</html>", $"Prosimy o sprawdzenie magistrali pierścieniowej pod kątem niepołączonych rur lub usterek."), nameof(EsWurdeKeinRingZwischenAbgangUndZugangErkannt));
        }

        /// <summary>
        /// Takes the number of rings found as a preformatted string; the count appears only in the
        /// plain text, and the HTML body holds fixed advice about checking the ring layout and its
        /// connections.
        /// </summary>
        public static DitaText EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt(string anzahlRinge)
        {
            return new DitaText(
                  string.Format("Rozpoznano następujące elementy {0} rozpoznano pierścienie między wylotem a wlotem. [TELVIRO]", anzahlRinge),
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
</html>", $"Należy sprawdzić ułożenie kabli pierścienia i sprawdzić pierścień pod kątem niedozwolonych połączeń. Pierścień nie może być podłączony do zasilania sieciowego.", anzahlRinge), nameof(EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt));
        }

        /// <summary>
        /// Reports a filter placed after a change of pressure stage; the HTML body advises
        /// installing it before the pressure reducer, with no values in either text.
        /// </summary>
        public static DitaText FilterHinterDruckregulierungseinheitNichtEmpfohlen()
        {
            return new DitaText(
                  string.Format($"Filtr został zaplanowany po zmianie stopnia ciśnienia. [TELVIRO]"),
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
</html>", $"Filtr powinien być zainstalowany przed DEA lub reduktorem ciśnienia, aby zapobiec zużyciu armatury i zmniejszyć straty ciśnienia."), nameof(FilterHinterDruckregulierungseinheitNichtEmpfohlen));
        }

        /// <summary>
        /// States that only VAV may be used in the ring; the plain text carries a bracketed tag
        /// that the HTML body leaves out.
        /// </summary>
        public static DitaText ImRingDuerfenNurVavVerwendetWerden()
        {
            return new DitaText(
                  string.Format($"W pierścieniu można używać tylko VAV. [TELVIRO]"),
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
</html>", $"W pierścieniu można używać tylko VAV."), nameof(ImRingDuerfenNurVavVerwendetWerden));
        }

        /// <summary>
        /// Internal-error message, marked by the Internal_ prefix in both its name and its key,
        /// stating that the circulation flow direction must not change during the volume flow
        /// distribution; both texts carry the same sentence.
        /// </summary>
        public static DitaText Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden()
        {
            return new DitaText(
                  string.Format($"Błąd wewnętrzny: kierunek przepływu obiegu nie może zostać zmieniony podczas obliczania rozkładu przepływu objętościowego."),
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
</html>", $"Błąd wewnętrzny: kierunek przepływu obiegu nie może zostać zmieniony podczas obliczania rozkładu przepływu objętościowego."), nameof(Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden));
        }

        /// <summary>
        /// Takes a pressure loss string and reports that no zero point was found and that this
        /// pressure loss was computed instead; the value appears in both texts.
        /// </summary>
        public static DitaText Internal_EsKonnteKeineNullstelleGefundenWerden(string Druckverlust)
        {
            return new DitaText(
                  string.Format("Nie udało się znaleźć punktu zerowego. Zamiast tego obliczono stratę ciśnienia {0}.", Druckverlust),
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
</html>", $"Nie udało się znaleźć punktu zerowego. Zamiast tego obliczono stratę ciśnienia {Druckverlust}."), nameof(Internal_EsKonnteKeineNullstelleGefundenWerden));
        }

        /// <summary>
        /// Wraps an error message passed in by the caller and appends the pass-through section, so
        /// the caller's text begins both outputs; ("Brak zbieżności.", "TS 4") gives "Brak
        /// zbieżności. Sekcja przejścia: TS 4." in both.
        /// </summary>
        public static DitaText Internal_HardyCross(string Fehlermeldung, string Durchgangsteilstrecke)
        {
            // The caller's message is inserted as a format argument, not as the format string, so
            // braces inside it cannot break the format call.
            return new DitaText(
                  string.Format("{0} Sekcja przejścia: {1}.", Fehlermeldung, Durchgangsteilstrecke),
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
</html>", $"{Fehlermeldung} Sekcja przejścia: {Durchgangsteilstrecke}."), nameof(Internal_HardyCross));
        }

        /// <summary>
        /// Reports an invalid ring with no outgoing pipe found; both texts carry the same fixed
        /// sentence.
        /// </summary>
        public static DitaText KeinRingAbgangGefunden()
        {
            return new DitaText(
                  string.Format($"Nieprawidłowy pierścień: nie znaleziono rury wychodzącej z pierścienia."),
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
</html>", $"Nieprawidłowy pierścień: nie znaleziono rury wychodzącej z pierścienia."), nameof(KeinRingAbgangGefunden));
        }

        /// <summary>
        /// Takes the velocity limit, the medium, the actual velocity, the nominal diameter and the
        /// volume flow, all already formatted; they fill placeholders 0 to 4 of the plain text in
        /// that order, so callers must keep to the parameter order.
        /// </summary>
        public static DitaText MaximaleFliessgeschwindigkeitUeberschritten(string maximale_Fliessgeschwindigkeit, string Medium, string Fliessgeschwindigkeit, string Nennweite, string Volumenstrom)
        {
            // The HTML body is a fixed checklist covering pipe materials, nominal diameters,
            // volume flows and pipe routing; none of the five values is shown in the HTML.
            return new DitaText(
                  string.Format("Max. Maksymalna prędkość przepływu {0} jest przekroczona w odcinkach rur pierścieniowych {1}({2} dla DN {3} i {4}).", maximale_Fliessgeschwindigkeit, Medium, Fliessgeschwindigkeit, Nennweite, Volumenstrom),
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
</html>", $"Należy sprawdzić   " + @"  <ul>
  <li>zastosowane materiały rurowe</li>
  <li>określenie średnic nominalnych</li>
  <li>przepływy objętościowe</li>
  <li>ułożenie rur</li>
</ul>", maximale_Fliessgeschwindigkeit, Medium, Fliessgeschwindigkeit, Nennweite, Volumenstrom), nameof(MaximaleFliessgeschwindigkeitUeberschritten));
        }

        /// <summary>
        /// Takes the permitted and the actual water content of a single PWC connection pipe; both
        /// values appear only in the plain text, which cites the standard section.
        /// </summary>
        public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten(string maximaler_Wasserinhalt, string tatsaechlicher_WasserInhalt)
        {
            // The HTML body is fixed advice about checking pipe length and nominal diameter or
            // planning forced flow through circulation or flushing, and it keeps trailing spaces
            // inside the paragraph.
            return new DitaText(
                  string.Format("Reguła {0} jest przekroczona w indywidualnej rurze przyłączeniowej PWC ({1}). [DIN 1988-200 | Paragraf 8.1]", maximaler_Wasserinhalt, tatsaechlicher_WasserInhalt),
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
</html>", $"Należy sprawdzić długość rury i średnicę nominalną lub zaplanować wymuszony przepływ przez cyrkulację (PWH) lub technologię płukania (PWC).   ", maximaler_Wasserinhalt, tatsaechlicher_WasserInhalt), nameof(MaximalZulaessigerPwcWasserinhaltUeberschritten));
        }

        /// <summary>
        /// Success counterpart of the water-content check: it takes only the rule value and states
        /// that every individual PWC connection pipe complies.
        /// </summary>
        public static DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten_Success(string maximaler_Wasserinhalt)
        {
            // The HTML body repeats the plain sentence without the standard citation, so the rule
            // value is shown in both outputs.
            return new DitaText(
                  string.Format("Zasada {0} jest przestrzegana dla wszystkich indywidualnych rur przyłączeniowych PWC. [DIN 1988-200 | Paragraf 8.1]", maximaler_Wasserinhalt),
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
</html>", $"Zasada {maximaler_Wasserinhalt} jest przestrzegana dla wszystkich indywidualnych rur przyłączeniowych PWC."), nameof(MaximalZulaessigerPwcWasserinhaltUeberschritten_Success));
        }

        /// <summary>
        /// Takes the maximum static pressure, the medium, the component and the excess pressure;
        /// they fill placeholders 0 to 3 in that order, so with ("10 bar", "PWC", "WC 1", "0.5
        /// bar") the plain text reads as 10 bar exceeded at the PWC WC 1 connection by 0.5 bar,
        /// followed by the standard citation.
        /// </summary>
        public static DitaText MaximalZulaessigerRuhedruckUeberschritten(string maximaler_Druck, string Medium, string Bauteil, string Druckueberschuss)
        {
            // The HTML body holds a fixed list of six things to check, from the supply pressure of
            // the pressure stage to whether a pressure reducer is needed, and none of the four
            // values is shown in it.
            return new DitaText(
                  string.Format("Maksymalne dopuszczalne ciśnienie spoczynkowe {0} jest przekroczone w połączeniu {1} {2} przez {3}. [DIN EN 806-2 | Paragraf 16.1]", maximaler_Druck, Medium, Bauteil, Druckueberschuss),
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
</html>", $"Należy sprawdzić   " + @"  <ul>
  <li>minimalne ciśnienie zasilania stopnia ciśnieniowego</li>
  <li>maksymalne ciśnienie spoczynkowe odbiorników w opcjach projektowych</li>
  <li>wysokość geodezyjną odbiornika</li>
  <li>przebieg rur lub strukturę sieci</li>
  <li>minimalne ciśnienie zasilania odbiornika</li>
  <li>konieczność zastosowania reduktora ciśnienia</li>
</ul>", maximaler_Druck, Medium, Bauteil, Druckueberschuss), nameof(MaximalZulaessigerRuhedruckUeberschritten));
        }
    }
}
