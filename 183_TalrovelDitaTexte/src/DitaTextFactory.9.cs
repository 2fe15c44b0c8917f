/*
 * Builds the messages the program reports, each as a `DitaText` holding a plain Dutch sentence, an
 * HTML page and a key. Every method formats the sentence from its string arguments and puts either
 * that sentence or a separate hint into one fixed HTML page. The key is the method's own name. The
 * methods share no state and can be called in any order, and each call returns a new object from
 * three freshly built strings. The HTML template is written out again in every method, so a change
 * to its head, stylesheet link or inline style must be repeated in each one.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        public static DitaText KeinPassendesSicherheitsventilGefunden(string WaermeErzeugerLeistung, string AnsprechDruck)
        {
            // The arguments are inserted exactly as passed and the template adds no units, so the
            // caller must supply them. For example, ("24 kW", "3 bar") gives a sentence ending
            // "…warmteopwekker van 24 kW kan beschermen bij een reactiedruk van 3 bar."
            string Text1 = $"Er is geen veiligheidsventiel gevonden dat het vermogen van de warmteopwekker van {WaermeErzeugerLeistung} kan beschermen bij een reactiedruk van {AnsprechDruck}.";
            // In this verbatim interpolated string, each doubled quote yields one quote character
            // and the doubled braces yield the literal braces of the CSS rule. A single brace
            // there would be read as an interpolation hole and the code would not compile. The
            // string begins with a line break because the text starts on the line after `$@"`. The
            // relative stylesheet link resolves against wherever the page is shown.
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            // `nameof` turns the method's identifier into a compile-time constant, so the key
            // follows a rename automatically; renaming the method therefore also changes the key
            // that any consumer receives.
            string Text3 = nameof(KeinPassendesSicherheitsventilGefunden);
            // All three constructor arguments are strings, so swapping them would still compile;
            // the order used throughout is plain text, then HTML, then key.
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText KeinProduktFuerHerstellerIdUndArtikelnummerGefunden(string HerstellerId, string Artikelnummer)
        {
            // Both values are wrapped in single quotes in the sentence; a null argument
            // interpolates as an empty string, which would show as `''` in the message.
            string Text1 = $"Er kon geen product met fabrikant ID '{HerstellerId}' en artikelnummer '{Artikelnummer}' worden gevonden.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(KeinProduktFuerHerstellerIdUndArtikelnummerGefunden);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText KeinProduktGefunden(string ProduktLink)
        {
            // With a null `ProduktLink` the sentence still forms, but it ends "…gevonden voor ."
            // because interpolating null produces an empty string.
            string Text1 = $"Geen product gevonden voor {ProduktLink}.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(KeinProduktGefunden);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText KeinRohrVerfuegbarInAnschlussnennweite(string Bauteilnennweite, string Rohrnennweite)
        {
            // The first argument is the component's connection size and the second is the size
            // actually used, and the template prefixes each with "DN ". For example, ("25", "32")
            // yields "…DN 25 van het tappunt. Ga verder met pijp in DN 32."
            string Text1 = $"Geen pijp beschikbaar in nominale aansluitdiameter DN {Bauteilnennweite} van het tappunt. Ga verder met pijp in DN {Rohrnennweite}.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(KeinRohrVerfuegbarInAnschlussnennweite);
            return new DitaText(Text1, Text2, Text3);
        }
        /// <summary>
        /// Same shape as the connection-size message above, except that the first size is one the
        /// user set by hand; the template again adds "DN " itself, so callers pass only the number.
        /// </summary>
        public static DitaText KeinRohrVerfuegbarInManuellFestgelegterNennweite(string festgelegte_Nennweite, string Rohrnennweite)
        {
            string Text1 = $"Geen pijp beschikbaar in handmatig gedefinieerde nominale diameter DN {festgelegte_Nennweite}. Ga verder met pijp in DN {Rohrnennweite}.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(KeinRohrVerfuegbarInManuellFestgelegterNennweite);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText KeinRueckflussVerhinderer()
        {
            // Here the plain sentence is a constant, and the HTML paragraph holds a different
            // constant sentence giving the reason and remedy. So the plain text and the page do
            // not say the same thing.
            string Text1 = "Er is geen keerklep in de retourleiding.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Om onjuiste circulatie te voorkomen, is het essentieel om een keerklep in de retourleiding aan te brengen."}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(KeinRueckflussVerhinderer);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText KeinRuecklaufAnBypass()
        {
            // The page paragraph repeats the plain sentence as its own literal rather than
            // inserting `Text1`, so editing the wording means changing both copies.
            string Text1 = "De bypass van de mengkraan is niet aangesloten op een retourgedeelte.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"De bypass van de mengkraan is niet aangesloten op een retourgedeelte."}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(KeinRuecklaufAnBypass);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText KeinSicherheitsventilFuerAnsprechdruckGefunden(string AnsprechDruck)
        {
            // Only the response pressure varies; the value is inserted as given, so its unit must
            // come with it.
            string Text1 = $"Geen veiligheidsventiel met een werkdruk van {AnsprechDruck} beschikbaar.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(KeinSicherheitsventilFuerAnsprechdruckGefunden);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText KeinStartbauteilVorhanden(string Medium)
        {
            // The medium name fills the sentence as passed, for example "Er is geen startcomponent
            // voor het medium X in de tekening." when called with "X".
            string Text1 = $"Er is geen startcomponent voor het medium {Medium} in de tekening.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(KeinStartbauteilVorhanden);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText KeinStatischesRegulierventilVorhanden(string Produkttyp, string kvWert)
        {
            // Two values fill the sentence: the product type and the required Kv value. For
            // example, ("T1", "2,5") produces "…van het type T1 beschikbaar die de Kv-waarde 2,5
            // dekt."
            string Text1 = $"Er is geen statische inregelafsluiter van het type {Produkttyp} beschikbaar die de Kv-waarde {kvWert} dekt.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(KeinStatischesRegulierventilVorhanden);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText KeinThermischesRegulierVentilVorhanden(string Produkttyp)
        {
            // Despite the thermal-valve naming, the sentence uses only the product type and does
            // not mention a thermal property.
            string Text1 = $"Geen afsluiter van het type {Produkttyp} gevonden.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(KeinThermischesRegulierVentilVorhanden);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText KennlinieKonnteNichtErzeugtWerden(string Bauteil, string Message)
        {
            // The error text is appended after "Fout: " with no closing punctuation, so whatever
            // the caller passes, such as a caught exception's message, ends the sentence verbatim.
            string Text1 = $"De karakteristieke curve voor {Bauteil} kon niet worden gegenereerd. Fout: {Message}";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(KennlinieKonnteNichtErzeugtWerden);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt(string Kurzzeichen)
        {
            // The abbreviation appears unquoted in mid-sentence, so an empty argument leaves a
            // double space in the message.
            string Text1 = $"De afkorting {Kurzzeichen} voor een enkele weerstand wordt niet ondersteund.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText LeitungenKollidieren()
        {
            // Reports a collision between rising and falling pipes; the page body carries the
            // remedy instead of repeating the sentence. The `_Success` method below is its
            // positive counterpart with a distinct key.
            string Text1 = "Botsing tussen stijgende en dalende leidingen.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Verwijder de botsing door het leidingtracé of de dimensionering aan te passen."}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(LeitungenKollidieren);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText LeitungenKollidieren_Success()
        {
            // The key here differs from the collision case only by the `_Success` suffix, so
            // consumers can tell success from failure by key. The page body duplicates the
            // sentence as a separate literal.
            string Text1 = "Stijgende/vallende leidingen werden gepland zonder botsingen.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Stijgende/vallende leidingen werden gepland zonder botsingen."}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(LeitungenKollidieren_Success);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText LetzterSchachtMaximal15MeterVonKanalanschluss()
        {
            // The 15-metre limit is literal text, not a parameter, and the plain sentence ends
            // with a bracketed reference to a standard clause. The page body gives a different
            // hint about providing cleaning openings.
            string Text1 = "Mangaten mogen zich niet verder dan 15 meter van het openbare riool bevinden. [DIN 1986-100 | Paragraaf 6.6]";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Er moeten reinigingspluggen worden voorzien om het leidingwerk te kunnen reinigen."}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(LetzterSchachtMaximal15MeterVonKanalanschluss);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText LueftungBenoetigt45GradEinleitung()
        {
            // The 45° angle is fixed text. The page body only asks the user to adjust the drawing,
            // so the rule itself appears only in the plain sentence.
            string Text1 = "De zijdelingse aansluiting van de ventilatie op een standleiding moet onder een hoek van 45° zijn.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Pas de tekening hierop aan."}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(LueftungBenoetigt45GradEinleitung);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText LueftungDarfNichtInSwAnfangen()
        {
            // Both strings are constants; the page body again gives only the instruction to adjust
            // the drawing rather than the rule.
            string Text1 = "Ventilatiekanalen kunnen niet starten in afvalwater, behalve in het geval van bypassventilatie of ventilatiebypass.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Pas de tekening dienovereenkomstig aan."}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(LueftungDarfNichtInSwAnfangen);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten(string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
        {
            // The four arguments are positional: the allowed maximum velocity, the fixed nominal
            // size, the velocity reached in the largest pipe and the volume flow. For example,
            // ("2,0 m/s", "20", "2,4 m/s", "0,5 l/s") ends "…DN 20 (2,4 m/s met 0,5 l/s)." Because
            // they are all strings, a swapped argument compiles and silently misplaces values.
            string Text1 = $"Max. Max. stroomsnelheid van {maximale_Fliessgeschwindigkeit} wordt overschreden met gespecificeerde nominale diameter DN {festgelegte_Nennweite} ({Fliessgeschwindigkeit_von_GroesstemRohr} met {Volumenstrom}).";
            // The interpolation hole in the paragraph evaluates to one concatenated string:
            // "Controleer" followed by an unordered list of four checks. The `\r\n` pieces put
            // each list item on its own line in the HTML source.
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer" +
    "    <ul>" +
        "\r\n" +
        "  <li>de gebruikte buismaterialen</li>" +
        "\r\n" +
        "  <li>de bepaling van de nominale diameters</li>" +
        "\r\n" +
        "  <li>de flows</li>" +
        "\r\n" +
        "  <li>het leidingtracé</li>" +
        "\r\n" +
        "</ul>"}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string festgelegte_Nennweite, string Fliessgeschwindigkeit_von_GroesstemRohr, string Volumenstrom)
        {
            // This variant adds a leading selection-reason argument inserted right after
            // "Stroomsnelheid"; the other four keep the order of the method above. Its HTML hint
            // is identical to that method's, so edits to the checklist belong in both.
            string Text1 = $"Max. Stroomsnelheid {auswahlGrund} van {maximale_Fliessgeschwindigkeit} is overschreden voor gespecificeerde nominale diameter DN {festgelegte_Nennweite} ({Fliessgeschwindigkeit_von_GroesstemRohr} voor {Volumenstrom}).";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer" +
    "    <ul>" +
        "\r\n" +
        "  <li>de gebruikte buismaterialen</li>" +
        "\r\n" +
        "  <li>de bepaling van de nominale diameters</li>" +
        "\r\n" +
        "  <li>de flows</li>" +
        "\r\n" +
        "  <li>het leidingtracé</li>" +
        "\r\n" +
        "</ul>"}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText MaximalerDifferenzdruckFuerRegulierventilUeberschritten(string Differenzdruck)
        {
            // The pressure difference is shown as passed; the page body holds a fixed advice
            // sentence, written as an interpolated string with no holes, which behaves as a plain
            // literal.
            string Text1 = $"Het maximaal toelaatbare drukverschil van {Differenzdruck} is overschreden voor de inregelafsluiter.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controleer de structuur van het leidingnetwerk met betrekking tot de leidinglengtes en drukverliezen of de plaatsing van de inregelafsluiters.   "}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(MaximalerDifferenzdruckFuerRegulierventilUeberschritten);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText MaximalerDruckverlustFuerThermostatVentilUeberschritten(string Differenzdruck)
        {
            string Text1 = $"Het maximaal toelaatbare drukverlies van {Differenzdruck} wordt overschreden bij de thermostatische afsluiter.";
            // The hint starts with a sentence about the noise limit and continues straight into a
            // three-item list. The list uses the same `\r\n` joining as the velocity messages.
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"De geluidslimiet wordt overschreden door het hoge drukverlies.     <ul>" +
    "\r\n" +
    "  <li>Controleer de structuur van het leidingwerk</li>" +
    "\r\n" +
    "  <li>Controleer de productinstelling van de afsluiter</li>" +
    "\r\n" +
    "  <li>Voer een extra regelniveau in</li>" +
    "\r\n" +
    "</ul>"}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(MaximalerDruckverlustFuerThermostatVentilUeberschritten);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten(string Bauteiltyp, string maximale_Anzahl, string tatsaechliche_Anzahl)
        {
            // The second argument is the certified maximum and the third the count found. For
            // example, ("afsluiters", "2", "3") gives "(certificaat: 2, beschikbaar: 3)". The page
            // body rebuilds the same sentence with its own interpolation, so both must be edited
            // together.
            string Text1 = $"Maximum toegelaten aantal {Bauteiltyp} in het stromingstraject overschreden (certificaat: {maximale_Anzahl}, beschikbaar: {tatsaechliche_Anzahl})";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Maximum toegelaten aantal {Bauteiltyp} in het stromingstraject overschreden (certificaat: {maximale_Anzahl}, beschikbaar: {tatsaechliche_Anzahl})"}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(MaximalZulaessigeAnzahlVonBauteilenImFliesswegUeberschritten);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText MehrAls1Einspritzventil()
        {
            // The count of one is fixed text; the page paragraph shows the same sentence by
            // inserting `Text1`.
            string Text1 = "Het bypasscircuit mag maar precies 1 injectieklep bevatten.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(MehrAls1Einspritzventil);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText MehrAls1UebergangEinspritzleitungBauteil()
        {
            // Same pattern as the preceding message: a fixed count in a constant sentence,
            // repeated in the page through `Text1`.
            string Text1 = "Het injectiecircuit mag slechts precies 1 component van de injectieleiding bevatten.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(MehrAls1UebergangEinspritzleitungBauteil);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText MehrAls2AbgehendeLtLeitungen()
        {
            // The limit of two appears as literal text in both the plain sentence and the separate
            // hint, so changing it means editing both.
            string Text1 = "Maximaal 2 ventilatiekanalen toegestaan";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Zorg ervoor dat maximaal 2 ventilatiekanalen worden losgekoppeld."}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(MehrAls2AbgehendeLtLeitungen);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk(string MediumRuecklaufTeilstrecke, string MediumVorlaufTeilstrecke)
        {
            // The return-section medium comes first and is the subject; the supply-section medium
            // comes second. Passing them reversed inverts the rule stated in both the plain text
            // and the page, which builds the sentence again on its own.
            string Text1 = $"Een {MediumRuecklaufTeilstrecke} sectie mag slechts met één {MediumVorlaufTeilstrecke} sectie verbonden zijn.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Een {MediumRuecklaufTeilstrecke} sectie mag slechts met één {MediumVorlaufTeilstrecke} sectie verbonden zijn."}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(MehrAlsEineTeilstreckeBeimUebergangVonVerzweigungAufSammelNetzwerk);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText MehrAlsEinProduktGefunden(string ProduktLink)
        {
            // This is the counterpart of `KeinProduktGefunden` for the case where more than one
            // product was found; it has the same single argument and the same null behaviour.
            string Text1 = $"Meer dan één product gevonden voor {ProduktLink}.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(MehrAlsEinProduktGefunden);
            return new DitaText(Text1, Text2, Text3);
        }
        public static DitaText MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden()
        {
            // Takes no arguments. The constant sentence states both the problem and the remedy,
            // and the page shows it through `Text1`.
            string Text1 = "Ten minste één aansluiting van het component kan niet duidelijk aan een laag worden toegewezen. Verbind alleen componenten van dezelfde laag.";
            string Text2 = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{Text1}</p>
    </div>
  </body>
</html>";
            string Text3 = nameof(MindestensEinAnschlussDesBauteilsKannKeinemLayerZugeordnetWerden);
            return new DitaText(Text1, Text2, Text3);
        }
    }
}
