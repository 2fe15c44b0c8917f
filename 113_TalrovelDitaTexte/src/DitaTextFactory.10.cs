/*
 * Builds the user-facing messages for checks in heating, drainage, fire-hydrant and drinking-water
 * pipe calculations, each returned as a DitaText. Every method inserts its already formatted
 * string arguments into a Polish plain-text sentence and into a fixed HTML page. That page's
 * single paragraph carries either the same sentence or a separate remedy hint. Each method also
 * passes its own name through nameof as the third constructor argument. The methods share no state
 * and need no call order, and each call builds fresh strings from its inputs.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// Holds only static builders, so it cannot be instantiated. Every member depends solely on its
    /// string arguments, so calls in any order give the same output for the same input.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Reports that the chosen product is unavailable and that a neutral product was used
        /// instead. Bauteil appears in double quotes and Nennweite after "DN". For Bauteil "Valve"
        /// and Nennweite "15" the sentence ends "produktu w DN 15." Values are inserted as given,
        /// so the caller supplies units and number formatting. A null argument becomes an empty
        /// string under interpolation.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            // Arguments are positional: plain text first, then the HTML page, then the method
            // name. nameof fixes the third value at compile time, so renaming the method changes
            // that string.
            return new DitaText(
                $"\"{Bauteil}\" nie jest dostępny w nominalnej szerokości przekroju. Został zaprojektowany jako neutralny dla produktu w DN {Nennweite}.",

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
        <p class=""p"">{$"\"{Bauteil}\" nie jest dostępny w nominalnej szerokości przekroju. Został zaprojektowany jako neutralny dla produktu w DN {Nennweite}."}</p>
    </div>
  </body>
</html>",

                nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet));
        }

        /// <summary>
        /// Same structure as the previous builder but without a nominal size. Only Bauteil is
        /// quoted into both texts, and a null Bauteil yields an empty pair of quotes.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet(string Bauteil)
        {
            return new DitaText(
                $"Nie znaleziono wybranego produktu dla komponentu \"{Bauteil}\". Obliczenia były kontynuowane z odpowiednim produktem neutralnym.",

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
        <p class=""p"">{$"Nie znaleziono wybranego produktu dla komponentu \"{Bauteil}\". Obliczenia były kontynuowane z odpowiednim produktem neutralnym."}</p>
    </div>
  </body>
</html>",

                nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet));
        }

        /// <summary>
        /// Says no zeta value exists for Bauteil at the given DN and that calculation continues
        /// with zeta 0. The zero is fixed wording, not a parameter, so it reads 0 whatever the
        /// caller passes.
        /// </summary>
        public static DitaText FuerDasBauteilIstKeinZetawertHinterlegt(string Bauteil, string Nennweite)
        {
            return new DitaText(
                $"Wartość zeta nie jest przechowywana dla komponentu \"{Bauteil}\" w DN {Nennweite}. Obliczenia są kontynuowane z wartością zeta równą 0.",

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
        <p class=""p"">{$"Wartość zeta nie jest przechowywana dla komponentu \"{Bauteil}\" w DN {Nennweite}. Obliczenia są kontynuowane z wartością zeta równą 0."}</p>
    </div>
  </body>
</html>",

                nameof(FuerDasBauteilIstKeinZetawertHinterlegt));
        }

        /// <summary>
        /// Takes the outer diameter already formatted as text and inserts it without quotes. With
        /// "28 mm" the message reads "...średnicy rury 28 mm." in both outputs.
        /// </summary>
        public static DitaText FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(string Aussendurchmesser)
        {
            return new DitaText(
                $"Nie ma izolacji dla zewnętrznej średnicy rury {Aussendurchmesser}.",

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
        <p class=""p"">{$"Nie ma izolacji dla zewnętrznej średnicy rury {Aussendurchmesser}."}</p>
    </div>
  </body>
</html>",

                nameof(FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung));
        }

        /// <summary>
        /// Has no parameters. Both the plain text and the HTML paragraph insert the same literal,
        /// so every call returns identical content.
        /// </summary>
        public static DitaText FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden()
        {
            return new DitaText(
                "Nie można było określić żadnego produktu dla co najmniej jednej armatury.",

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
        <p class=""p"">{"Nie można było określić żadnego produktu dla co najmniej jednej armatury."}</p>
    </div>
  </body>
</html>",

                nameof(FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden));
        }

        /// <summary>
        /// The two outputs differ here. The plain text names the floor heating in quotes, while the
        /// HTML paragraph gives a generic request to enter the heating circuit length and never
        /// uses bauteil. Its hole wraps an interpolated string with no holes, which evaluates to a
        /// plain literal.
        /// </summary>
        public static DitaText FussbodenheizungOhneLaenge(string bauteil)
        {
            return new DitaText(
                $"W ogrzewaniu podłogowym \"{bauteil}\" nie wprowadzono długości obwodu grzewczego.",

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
        <p class=""p"">{$"Wprowadź długość obwodu grzewczego dla ogrzewania podłogowego."}</p>
    </div>
  </body>
</html>",

                nameof(FussbodenheizungOhneLaenge));
        }

        /// <summary>
        /// Follows the length message, but the plain text puts bauteil in single quotes rather than
        /// double quotes. The HTML hint again leaves out the component name.
        /// </summary>
        public static DitaText FussbodenheizungOhneRWert(string bauteil)
        {
            return new DitaText(
                $"Nie wprowadzono wartości R dla ogrzewania podłogowego '{bauteil}'.",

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
        <p class=""p"">{$"Wprowadź wartość R dla ogrzewania podłogowego."}</p>
    </div>
  </body>
</html>",

                nameof(FussbodenheizungOhneRWert));
        }

        /// <summary>
        /// The plain text states the pump requirement. The HTML paragraph carries the remedy,
        /// adding a pump or checking the pipe routing, instead of repeating the statement.
        /// </summary>
        public static DitaText GenauEinePumpeProHydraulischemKreis()
        {
            return new DitaText(
                "Pompa musi być obecna w każdej sieci hydraulicznej.",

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
        <p class=""p"">{"Dodaj pompę lub sprawdź przebieg rur."}</p>
    </div>
  </body>
</html>",

                nameof(GenauEinePumpeProHydraulischemKreis));
        }

        /// <summary>
        /// Both speeds arrive preformatted. For "2.6 m/s" and "2.5 m/s" the sentence reads
        /// "Prędkość przepływu 2.6 m/s ... przekraczać 2.5 m/s." followed by a fixed bracketed norm
        /// reference. The HTML gives only the remedy and contains neither value.
        /// </summary>
        public static DitaText GrundleitungFliessgeschwindigkeitMaxÜberschritten(string geschwindigkeitAktuell, string geschwindigkeitMax)
        {
            return new DitaText(
                $"Prędkość przepływu {geschwindigkeitAktuell} w sekcji jest zbyt wysoka. Nie może ona przekraczać {geschwindigkeitMax}. [DIN 1986-100 | Paragraf 14.1.5.3]",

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
        <p class=""p"">{$"Wybierz odpowiednie rzędy rur w opcjach."}</p>
    </div>
  </body>
</html>",

                nameof(GrundleitungFliessgeschwindigkeitMaxÜberschritten));
        }

        /// <summary>
        /// restdruck is the limit set in the options, and vorhandenerRestdruck is the value found,
        /// shown in parentheses. The HTML nests a ul list inside the paragraph. Its \r\n escapes
        /// sit in a regular nested string, not a verbatim one, so they become real line breaks in
        /// the markup.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten(string restdruck, string vorhandenerRestdruck)
        {
            return new DitaText(
                $"Ciśnienie resztkowe {restdruck} ustawione w opcjach zostało przekroczone ({vorhandenerRestdruck}).",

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
        <p class=""p"">{$"Sprawdź użycie dodatkowej technologii regulacji.     <ul>\r\n  <li>Zmniejsz ciśnienie resztkowe za pomocą połączenia śruby powrotnej.</li>\r\n  <li>Użyj wielostopniowej regulacji z jednostką sterującą przed urządzeniem.</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",

                nameof(HeizungRestdruckUeberschritten));
        }

        /// <summary>
        /// Success counterpart of the previous builder. It takes only the largest deviation and
        /// repeats the same sentence in plain text and HTML.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten_Success(string maxRestDruck)
        {
            return new DitaText(
                $"Przeprowadzono równoważenie hydrauliczne. Maksymalne odchylenie wynosi {maxRestDruck}.",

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
        <p class=""p"">{$"Przeprowadzono równoważenie hydrauliczne. Maksymalne odchylenie wynosi {maxRestDruck}."}</p>
    </div>
  </body>
</html>",

                nameof(HeizungRestdruckUeberschritten_Success));
        }

        /// <summary>
        /// Parameterless, with the same constant sentence in both outputs.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltKeinenWaermeerzeuger()
        {
            return new DitaText(
                "Ścieżka przepływu ogrzewania nie obejmuje generatora ciepła.",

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
        <p class=""p"">{"Ścieżka przepływu ogrzewania nie obejmuje generatora ciepła."}</p>
    </div>
  </body>
</html>",

                nameof(HeizungsFliesswegEnthaeltKeinenWaermeerzeuger));
        }

        /// <summary>
        /// Parameterless, with the same constant sentence in both outputs. The caller decides when
        /// more than one return fitting was found.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung()
        {
            return new DitaText(
                "Ścieżka przepływu ogrzewania zawiera więcej niż jedną armaturę powrotną.",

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
        <p class=""p"">{"Ścieżka przepływu ogrzewania zawiera więcej niż jedną armaturę powrotną."}</p>
    </div>
  </body>
</html>",

                nameof(HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung));
        }

        /// <summary>
        /// Same constant pattern as its neighbours, for more than one valve separating sections on
        /// a flow path.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil()
        {
            return new DitaText(
                "Ścieżka przepływu ogrzewania zawiera więcej niż jeden zawór odcinający oddzielający sekcje.",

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
        <p class=""p"">{"Ścieżka przepływu ogrzewania zawiera więcej niż jeden zawór odcinający oddzielający sekcje."}</p>
    </div>
  </body>
</html>",

                nameof(HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil));
        }

        /// <summary>
        /// Same constant pattern, for more than one thermostatic valve on a flow path.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil()
        {
            return new DitaText(
                "Ścieżka przepływu ogrzewania zawiera więcej niż jeden zawór termostatyczny.",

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
        <p class=""p"">{"Ścieżka przepływu ogrzewania zawiera więcej niż jeden zawór termostatyczny."}</p>
    </div>
  </body>
</html>",

                nameof(HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil));
        }

        /// <summary>
        /// Anzahl is inserted right after "generatorami", so with "3" the sentence speaks of three
        /// generators in series. The HTML hint asks instead to check that the flow direction to the
        /// consumers is clear, and omits the count.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(string Anzahl)
        {
            return new DitaText(
                $"Ścieżka przepływu z szeregowo połączonymi generatorami {Anzahl} nie jest obsługiwana.",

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
        <p class=""p"">{$"Należy sprawdzić, czy kierunek przepływu do odbiorników jest zawsze jasno określony."}</p>
    </div>
  </body>
</html>",

                nameof(HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger));
        }

        /// <summary>
        /// Only words the comparison of the two preformatted volume flows. The caller decides when
        /// the withdrawal falls below the fire-water demand. The HTML gives a design remedy without
        /// either value.
        /// </summary>
        public static DitaText HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(string EntnahmeVolumenstrom, string Löschwasserbedarf)
        {
            return new DitaText(
                $"Objętość poboru instalacji wody pitnej {EntnahmeVolumenstrom} jest mniejsza w jednej sekcji niż zapotrzebowanie na wodę gaśniczą {Löschwasserbedarf}. [DIN 1988-600 | Paragraf 4.2]",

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
        <p class=""p"">{$"System rur musi zostać zmodyfikowany konstrukcyjnie lub hydranty ścienne muszą być zasilane przez oddzielny system podnoszenia ciśnienia zgodnie z normą DIN 14462."}</p>
    </div>
  </body>
</html>",

                nameof(HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf));
        }

        /// <summary>
        /// Takes three values: the allowed flow pressure, the component and the excess. For "5
        /// bar", "H1" and "0.4 bar" the sentence reads "...ciśnienie przepływu 5 bar z H1 jest
        /// przekroczone przez 0.4 bar." The HTML lists six points to check, using the same
        /// \r\n-separated ul pattern.
        /// </summary>
        public static DitaText HydrantFliessdruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            return new DitaText(
                $"Maksymalne dopuszczalne ciśnienie przepływu {maximaler_Druck} z {Bauteil} jest przekroczone przez {Druckueberschuss}. [DIN 14462 | Paragraf 4.1.4]",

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
        <p class=""p"">{$"Należy sprawdzić     <ul>\r\n  <li>minimalne ciśnienie zasilania stopnia ciśnieniowego</li>\r\n  <li>maksymalne ciśnienie przepływu hydrantu w opcjach projektowych</li>\r\n  <li>wysokość geodezyjną hydrantu</li>\r\n  <li>przebieg rur lub strukturę sieci</li>\r\n  <li>minimalne ciśnienie zasilania hydrantu</li>\r\n  <li>konieczność zastosowania reduktora ciśnienia</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",

                nameof(HydrantFliessdruckUeberschritten));
        }

        /// <summary>
        /// Static-pressure twin of the flow-pressure builder. It has the same three parameters, and
        /// only the wording of the excess sentence and the second list item differ.
        /// </summary>
        public static DitaText HydrantRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            return new DitaText(
                $"Maksymalne dopuszczalne ciśnienie spoczynkowe {maximaler_Druck} z {Bauteil} zostało przekroczone przez {Druckueberschuss}. [DIN 14462 | Paragraf 4.1.4]",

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
        <p class=""p"">{$"Należy sprawdzić     <ul>\r\n  <li>minimalne ciśnienie zasilania stopnia ciśnieniowego</li>\r\n  <li>maksymalne ciśnienie spoczynkowe hydrantu w opcjach projektowych</li>\r\n  <li>wysokość geodezyjną hydrantu</li>\r\n  <li>przebieg rur lub strukturę sieci</li>\r\n  <li>minimalne ciśnienie zasilania hydrantu</li>\r\n  <li>konieczność zastosowania reduktora ciśnienia</li>\r\n</ul>"}</p>
    </div>
  </body>
</html>",

                nameof(HydrantRuhedruckUeberschritten));
        }

        /// <summary>
        /// The 1.5 litre limit is part of the fixed wording, written with a decimal comma. Only the
        /// existing volume is a parameter, shown in parentheses after the limit.
        /// </summary>
        public static DitaText HydrantTypSEinzelZuleitungsVolumen(string VorhandenesVolumen)
        {
            return new DitaText(
                $"Przekroczono maksymalną dopuszczalną objętość pojedynczej rury przyłączeniowej dla \"hydrantu ściennego typu S\" wynoszącą 1,5 litra. ({VorhandenesVolumen}). [DIN 1988-600 | Paragraf 4.1.5]",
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
        <p class=""p"">{$"Należy wykonać pętlę w punkcie poboru lub umieścić automatyczną grupę spłukującą w przewodzie zasilającym."}</p>
    </div>
  </body>
</html>",

                nameof(HydrantTypSEinzelZuleitungsVolumen));
        }

        /// <summary>
        /// The HTML literal keeps its leading and trailing spaces inside the paragraph. Browsers
        /// collapse such whitespace when rendering, but a consumer reading the raw string still
        /// sees it.
        /// </summary>
        public static DitaText HydraulischeWeicheSchaltungNichtErkannt()
        {
            return new DitaText(
                "Separator hydrauliczny nie został prawidłowo podłączony.",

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
        <p class=""p"">{"     Podłącz prawidłowo separator hydrauliczny.       "}</p>
    </div>
  </body>
</html>",

                nameof(HydraulischeWeicheSchaltungNichtErkannt));
        }

        /// <summary>
        /// Single-vessel form with no count. HzMagsFehlen covers the case where a number of vessels
        /// is reported. Plain text and HTML are the same constant.
        /// </summary>
        public static DitaText HzMagFehlt()
        {
            return new DitaText(
                "W hydraulicznym systemie dystrybucji wymagane jest przeponowe naczynie wzbiorcze.",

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
        <p class=""p"">{"W hydraulicznym systemie dystrybucji wymagane jest przeponowe naczynie wzbiorcze."}</p>
    </div>
  </body>
</html>",

                nameof(HzMagFehlt));
        }

        /// <summary>
        /// AnzahlMags appears only in the plain text. The HTML paragraph is a fixed literal stating
        /// the rule: one expansion vessel per heat generator plus one for the rest of the
        /// distribution network.
        /// </summary>
        public static DitaText HzMagsFehlen(string AnzahlMags)
        {
            return new DitaText(
                $"W hydraulicznym systemie dystrybucji wymagane są łącznie {AnzahlMags} przeponowe naczynia wzbiorcze.",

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
        <p class=""p"">{"Dla każdego generatora termicznego wymagane jest jedno naczynie wzbiorcze. Jedno naczynie wzbiorcze jest również wymagane dla pozostałej części sieci systemu dystrybucji."}</p>
    </div>
  </body>
</html>",

                nameof(HzMagsFehlen));
        }

        /// <summary>
        /// The 6 bar response pressure is fixed wording, repeated identically in both outputs. No
        /// parameter can change it.
        /// </summary>
        public static DitaText HzSicherheitsVentilFehlt()
        {
            return new DitaText(
                "W hydraulicznym systemie dystrybucji wymagany jest zawór bezpieczeństwa. W przypadku projektowania przeponowego naczynia wzbiorczego, w razie potrzeby zakłada się zawór bezpieczeństwa o ciśnieniu reakcji 6 bar.",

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
        <p class=""p"">{"W hydraulicznym systemie dystrybucji wymagany jest zawór bezpieczeństwa. W przypadku projektowania przeponowego naczynia wzbiorczego, w razie potrzeby zakłada się zawór bezpieczeństwa o ciśnieniu reakcji 6 bar."}</p>
    </div>
  </body>
</html>",

                nameof(HzSicherheitsVentilFehlt));
        }

        /// <summary>
        /// nameof applied to DitaTextFactory.HZ_... yields only the final identifier. The third
        /// argument is therefore the same bare method name as the unqualified form used by the
        /// builders above.
        /// </summary>
        public static DitaText HZ_HydraulischeAbschnitteErfassungsFehler()
        {
            return new DitaText(
                "Błędy podczas rejestrowania przekrojów hydraulicznych.",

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
        <p class=""p"">{"Błędy podczas rejestrowania przekrojów hydraulicznych."}</p>
    </div>
  </body>
</html>",

                nameof(DitaTextFactory.HZ_HydraulischeAbschnitteErfassungsFehler));
        }

        /// <summary>
        /// The HTML paragraph uses string concatenation instead of a nested interpolation. For
        /// volumenMin "500 l" both outputs end "pojemności 500 l.", matching character for
        /// character.
        /// </summary>
        public static DitaText HZ_KeinPufferspeicherVerfügbar(string volumenMin)
        {
            return new DitaText(
                $"Brak zbiornika buforowego o wymaganej minimalnej pojemności {volumenMin}.",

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
        <p class=""p"">{"Brak zbiornika buforowego o wymaganej minimalnej pojemności " + volumenMin + "."}</p>
    </div>
  </body>
</html>",

                nameof(DitaTextFactory.HZ_KeinPufferspeicherVerfügbar));
        }

        /// <summary>
        /// Both temperatures appear only in the plain text. The HTML asks for a check of the heat
        /// exchanger inlet and outlet temperatures, as a constant string.
        /// </summary>
        public static DitaText HZ_KT_PrimaerKleinerSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            return new DitaText(
                $"Temperatura zasilania pierwotnego {primäreVorlaufTemperatur} musi być niższa niż temperatura zasilania wtórnego {sekundäreVorlaufTemperatur}.",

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
        <p class=""p"">{"Należy sprawdzić temperatury na wlocie i wylocie wymiennika ciepła."}</p>
    </div>
  </body>
</html>",

                nameof(DitaTextFactory.HZ_KT_PrimaerKleinerSekundaerTemperatur));
        }
    }
}
