/*
 * Builds message objects for pipe, valve, drainage and ventilation checks. Each public static
 * method returns a new DitaText made of three things: a short plain-text sentence, a full HTML
 * page and the method's own name as a string. Every method fills one verbatim HTML template
 * through its single {0} slot, with either the same sentence or a separate hint, so one call
 * yields both a one-line message and a richer page. Parameterized methods take already formatted
 * strings rather than numbers and splice them in with string.Format. The methods share no state,
 * so they can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    /// <summary>
    /// The class is static and declares no fields; each method call constructs its own DitaText
    /// from strings built during that call.
    /// </summary>
    public static class DitaTextFactory
    {
        /// <summary>
        /// Here the sentence and the paragraph differ: the sentence states that no pipe is
        /// available to all downpipe segments, while the page asks the user to check the pipe
        /// product sequence and schema for the given nominal diameters. In the template, {{ and }}
        /// around the CSS rule are escapes that string.Format turns into single braces. A lone
        /// brace there would make string.Format throw FormatException at call time. Only {0} is a
        /// real placeholder.
        /// </summary>
        public static DitaText KeinGemeinsamesFallLeitungsRohr()
        {
            return new DitaText(
                "Nie ma rury, która byłaby dostępna dla wszystkich odcinków rury spustowej.",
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
</html>", "Sprawdź sekwencję produktów rurowych i schemat dla określonych średnic nominalnych."),
                "KeinGemeinsamesFallLeitungsRohr");
        }

        /// <summary>
        /// The sentence ends with a bracketed norm reference, and the paragraph repeats it without
        /// that reference. The type is written with its full namespace here and below; this names
        /// the same DitaText as the using directive.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinKappenVentilVorMag()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "W linii zasilającej przeponowe naczynie wzbiorcze powinien znajdować się zawór kołpakowy. [DIN EN 12828]",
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
</html>", "W linii zasilającej przeponowe naczynie wzbiorcze powinien znajdować się zawór kołpakowy."),
                "KeinKappenVentilVorMag");
        }

        /// <summary>
        /// Both texts are built from an identical format literal with the same two arguments, so
        /// the sentence and the paragraph match. Editing one literal without the other makes them
        /// diverge. For Bauteilname "T-piece" and Nennweite "110", the quoted component name is
        /// followed by "DN 110". string.Format renders a null argument as empty text rather than
        /// throwing.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinPassendesFormstueck(
            string Bauteilname,
            string Nennweite)
        {
            // The inner string.Format result goes to the outer call as an argument, not as its
            // format. Braces inside Bauteilname or Nennweite therefore pass through unchanged
            // instead of breaking the template.
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("W danych produktu dla komponentu \"{0}\" nie znaleziono odpowiedniej złączki w DN {1}.", Bauteilname, Nennweite),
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
</html>", string.Format("W danych produktu dla komponentu \"{0}\" nie znaleziono odpowiedniej złączki w DN {1}.", Bauteilname, Nennweite)),
                "KeinPassendesFormstueck");
        }


        /// <summary>
        /// The sentence is identical to KeinPassendesFormstueck. The paragraph, however, is a fixed
        /// sentence: the dimensioning exceeds the system limits, and main-vented downpipes must be
        /// sized entirely in DN 90 or DN 100. That inner format has no placeholders, so Bauteilname
        /// and Nennweite reach only the sentence.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinPassendesFormstueckBackFlipBottomTurn(
            string Bauteilname,
            string Nennweite)
        {
            // string.Format ignores surplus arguments, which is why handing both parameters to a
            // format without slots has no effect. Adding {0} or {1} to that sentence would insert
            // the component name or the nominal diameter.
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("W danych produktu dla komponentu \"{0}\" nie znaleziono odpowiedniej złączki w DN {1}.", Bauteilname, Nennweite),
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
</html>", string.Format("Wymiarowanie wykracza poza granice systemu Geberit Silent-Pro SuperTube.    Zgodnie z przepisami Geberit rury spustowe z główną wentylacją muszą być zaprojektowane w całości z DN 90 lub DN 100.", Bauteilname, Nennweite)),
                "KeinPassendesFormstueckBackFlipBottomTurn");
        }

        /// <summary>
        /// Takes no parameters; both texts are the same fixed sentence saying that no suitable
        /// fitting was found.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinPassendesFormstueckGefunden()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Nie znaleziono odpowiedniego złącza.",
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
</html>", "Nie znaleziono odpowiedniego złącza."),
                "KeinPassendesFormstueckGefunden");
        }


        /// <summary>
        /// Both texts say no suitable pipe exists for the partial section.
        /// KeinPassendesRohrVerfuegbar below starts with the same sentence and appends
        /// pressure-loss figures.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinPassendesRohrFuerTeilstreckeVerfuegbar()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Brak odpowiedniej rury dla częściowego przekroju.",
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
</html>", "Brak odpowiedniej rury dla częściowego przekroju."),
                "KeinPassendesRohrFuerTeilstreckeVerfuegbar");
        }

        /// <summary>
        /// The three strings fill DN {0}, the pipe's pressure loss {1} and the target pressure loss
        /// {2}, in that order. Example: ("32", "250 Pa/m", "100 Pa/m") yields "... DN 32: 250 Pa/m.
        /// ...: 100 Pa/m." Units and number formatting come from the caller, since nothing is
        /// converted here.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinPassendesRohrVerfuegbar(
            string Nennweite,
            string Druckverlust,
            string angestrebter_DruckVerlust)
        {
            // The values are inserted verbatim, not HTML-encoded. Angle brackets or ampersands in
            // them therefore become part of the page markup.
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Brak odpowiedniej rury dla częściowego przekroju. Strata ciśnienia rury w DN {0}: {1}. Docelowa strata ciśnienia: {2}.", Nennweite, Druckverlust, angestrebter_DruckVerlust),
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
</html>", string.Format("Brak odpowiedniej rury dla częściowego przekroju. Strata ciśnienia rury w DN {0}: {1}. Docelowa strata ciśnienia: {2}.", Nennweite, Druckverlust, angestrebter_DruckVerlust)),
                "KeinPassendesRohrVerfuegbar");
        }

        /// <summary>
        /// WaermeErzeugerLeistung fills {0} as the heat generator output and AnsprechDruck fills
        /// {1} as the response pressure. Both texts use the same literal, so swapping the arguments
        /// swaps them in both places.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinPassendesSicherheitsventilGefunden(
            string WaermeErzeugerLeistung,
            string AnsprechDruck)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Nie znaleziono zaworu bezpieczeństwa, który mógłby zabezpieczyć moc wyjściową generatora ciepła {0} przy ciśnieniu reakcji {1}.", WaermeErzeugerLeistung, AnsprechDruck),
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
</html>", string.Format("Nie znaleziono zaworu bezpieczeństwa, który mógłby zabezpieczyć moc wyjściową generatora ciepła {0} przy ciśnieniu reakcji {1}.", WaermeErzeugerLeistung, AnsprechDruck)),
                "KeinPassendesSicherheitsventilGefunden");
        }

        /// <summary>
        /// Both ids are wrapped in quotes in the output, so an empty HerstellerId still shows as a
        /// pair of quotes. Example: ("12", "4711") yields producer identifier "12" and article
        /// number "4711".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinProduktFuerHerstellerIdUndArtikelnummerGefunden(
            string HerstellerId,
            string Artikelnummer)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Nie znaleziono produktu o identyfikatorze producenta \"{0}\" i numerze artykułu \"{1}\".", HerstellerId, Artikelnummer),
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
</html>", string.Format("Nie znaleziono produktu o identyfikatorze producenta \"{0}\" i numerze artykułu \"{1}\".", HerstellerId, Artikelnummer)),
                "KeinProduktFuerHerstellerIdUndArtikelnummerGefunden");
        }

        /// <summary>
        /// ProduktLink is placed after the word "dla" exactly as passed. An empty string leaves the
        /// sentence ending in "dla ." with nothing between.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinProduktGefunden(string ProduktLink)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Nie znaleziono produktu dla {0}.", ProduktLink),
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
</html>", string.Format("Nie znaleziono produktu dla {0}.", ProduktLink)),
                "KeinProduktGefunden");
        }

        /// <summary>
        /// Reports that no pipe exists in the connection diameter of the draw-off point, and names
        /// the diameter used instead. Bauteilnennweite fills the first DN and Rohrnennweite the
        /// second, so ("15", "20") reads DN 15 first and DN 20 second.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinRohrVerfuegbarInAnschlussnennweite(
            string Bauteilnennweite,
            string Rohrnennweite)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Brak dostępnej rury o nominalnej średnicy przyłączeniowej DN {0} punktu poboru. Kontynuuj z rurą w DN {1}.", Bauteilnennweite, Rohrnennweite),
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
</html>", string.Format("Brak dostępnej rury o nominalnej średnicy przyłączeniowej DN {0} punktu poboru. Kontynuuj z rurą w DN {1}.", Bauteilnennweite, Rohrnennweite)),
                "KeinRohrVerfuegbarInAnschlussnennweite");
        }

        /// <summary>
        /// Same shape as KeinRohrVerfuegbarInAnschlussnennweite, but the first DN comes from
        /// festgelegte_Nennweite, a manually set diameter. The second is again the pipe diameter
        /// the calculation continues with.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinRohrVerfuegbarInManuellFestgelegterNennweite(
            string festgelegte_Nennweite,
            string Rohrnennweite)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Brak dostępnej rury o ręcznie zdefiniowanej średnicy nominalnej DN {0}. Kontynuuj z rurą w DN {1}.", festgelegte_Nennweite, Rohrnennweite),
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
</html>", string.Format("Brak dostępnej rury o ręcznie zdefiniowanej średnicy nominalnej DN {0}. Kontynuuj z rurą w DN {1}.", festgelegte_Nennweite, Rohrnennweite)),
                "KeinRohrVerfuegbarInManuellFestgelegterNennweite");
        }

        /// <summary>
        /// The sentence states that the return pipe lacks backflow protection. The paragraph adds
        /// the reason: the protection is needed to avoid faulty circulation.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinRueckflussVerhinderer()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "W rurze powrotnej nie ma zabezpieczenia przed przepływem zwrotnym.",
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
</html>", "Aby uniknąć nieprawidłowej cyrkulacji, konieczne jest zapewnienie zabezpieczenia przed przepływem zwrotnym w rurze powrotnej."),
                "KeinRueckflussVerhinderer");
        }

        /// <summary>
        /// Both texts state that the mixer bypass is not connected to any return section.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinRuecklaufAnBypass()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Obejście mieszacza nie jest podłączone do żadnej sekcji powrotnej.",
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
</html>", "Obejście mieszacza nie jest podłączone do żadnej sekcji powrotnej."),
                "KeinRuecklaufAnBypass");
        }

        /// <summary>
        /// Narrower than KeinPassendesSicherheitsventilGefunden: only the response pressure is
        /// reported, filling the single {0} slot in both texts.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinSicherheitsventilFuerAnsprechdruckGefunden(string AnsprechDruck)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Brak dostępnego zaworu bezpieczeństwa z ciśnieniem reakcji {0}.", AnsprechDruck),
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
</html>", string.Format("Brak dostępnego zaworu bezpieczeństwa z ciśnieniem reakcji {0}.", AnsprechDruck)),
                "KeinSicherheitsventilFuerAnsprechdruckGefunden");
        }

        /// <summary>
        /// Medium fills {0}, naming the medium for which the drawing has no starting component.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinStartbauteilVorhanden(string Medium)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Na rysunku nie ma komponentu początkowego dla medium {0}.", Medium),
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
</html>", string.Format("Na rysunku nie ma komponentu początkowego dla medium {0}.", Medium)),
                "KeinStartbauteilVorhanden");
        }

        /// <summary>
        /// Produkttyp fills the valve type and kvWert the Kv value the valve must cover. Both are
        /// strings, so the Kv value appears with whatever decimal separator the caller produced.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinStatischesRegulierventilVorhanden(
            string Produkttyp,
            string kvWert)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Brak statycznego zaworu regulacyjnego typu {0} obejmującego wartość Kv {1}.", Produkttyp, kvWert),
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
</html>", string.Format("Brak statycznego zaworu regulacyjnego typu {0} obejmującego wartość Kv {1}.", Produkttyp, kvWert)),
                "KeinStatischesRegulierventilVorhanden");
        }

        /// <summary>
        /// Produkttyp fills the only slot, naming the type for which no thermal valve was found.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinThermischesRegulierVentilVorhanden(string Produkttyp)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Nie znaleziono zaworu termicznego typu {0}.", Produkttyp),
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
</html>", string.Format("Nie znaleziono zaworu termicznego typu {0}.", Produkttyp)),
                "KeinThermischesRegulierVentilVorhanden");
        }

        /// <summary>
        /// Message is appended after "Błąd:" with no trailing punctuation. Whatever text is passed
        /// appears verbatim in both the sentence and the HTML paragraph.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KennlinieKonnteNichtErzeugtWerden(
            string Bauteil,
            string Message)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Nie można wygenerować krzywej charakterystycznej dla {0}. Błąd: {1}", Bauteil, Message),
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
</html>", string.Format("Nie można wygenerować krzywej charakterystycznej dla {0}. Błąd: {1}", Bauteil, Message)),
                "KennlinieKonnteNichtErzeugtWerden");
        }

        /// <summary>
        /// Kurzzeichen fills {0}, naming the abbreviation that is not supported for a single
        /// resistance.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt(string Kurzzeichen)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Skrót {0} dla pojedynczego rezystora nie jest obsługiwany.", Kurzzeichen),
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
</html>", string.Format("Skrót {0} dla pojedynczego rezystora nie jest obsługiwany.", Kurzzeichen)),
                "KurzzeichenFuerEinzelwiderstandWirdNichtUnterstuetzt");
        }

        /// <summary>
        /// Paired with LeitungenKollidieren_Success. This method reports a collision between rising
        /// and falling pipes, and its paragraph suggests changing the routing or the pipe
        /// dimensions.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText LeitungenKollidieren()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Kolizja między rurami wznoszącymi się i opadającymi.",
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
</html>", "Usunięcie kolizji poprzez dostosowanie trasy lub wymiarów rur."),
                "LeitungenKollidieren");
        }

        /// <summary>
        /// Returns the confirmation that rising and falling pipes were planned without collision.
        /// The sentence and paragraph are identical, and the third argument keeps the _Success
        /// suffix of the method name.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText LeitungenKollidieren_Success()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Rury wznoszące/opadające zostały zaplanowane bez kolizji.",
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
</html>", "Rury wznoszące/opadające zostały zaplanowane bez kolizji."),
                "LeitungenKollidieren_Success");
        }

        /// <summary>
        /// The sentence states the 15 metre limit between manholes and the public sewer, with a
        /// bracketed norm reference. The paragraph asks for cleaning caps on the pipelines instead
        /// of repeating the limit. The 15 is literal text; no distance is checked here.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText LetzterSchachtMaximal15MeterVonKanalanschluss()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Studzienki muszą znajdować się nie dalej niż 15 metrów od kanalizacji publicznej. [DIN 1986-100 | Paragraf 6.6]",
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
</html>", "Należy zapewnić zaślepki umożliwiające czyszczenie przewodów rurowych."),
                "LetzterSchachtMaximal15MeterVonKanalanschluss");
        }

        /// <summary>
        /// The sentence requires the side ventilation connection into the downpipe to be made at
        /// 45°. The paragraph only asks for the drawing to be adjusted.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText LueftungBenoetigt45GradEinleitung()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Boczne podłączenie wentylacji do rury spustowej powinno być wykonane pod kątem 45°.",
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
</html>", "Należy odpowiednio dostosować rysunek."),
                "LueftungBenoetigt45GradEinleitung");
        }

        /// <summary>
        /// The sentence says ventilation ducts may not start in wastewater, except for bypass
        /// ventilation; the paragraph asks for the drawing to be modified. The sentence has no
        /// closing full stop.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText LueftungDarfNichtInSwAnfangen()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Kanały wentylacyjne nie mogą rozpoczynać się w ściekach, z wyjątkiem wentylacji obejściowej lub obejścia wentylacyjnego",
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
</html>", "Należy odpowiednio zmodyfikować rysunek."),
                "LueftungDarfNichtInSwAnfangen");
        }

        /// <summary>
        /// Four strings fill the sentence in order: maximum flow speed {0} and set DN {1}, then {2}
        /// and {3} in parentheses, where {3} is the volume flow. Example: ("2 m/s", "25", "2.4
        /// m/s", "0.5 l/s") yields "... 2 m/s ... DN 25 (2.4 m/s z 0.5 l/s)."
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten(
            string maximale_Fliessgeschwindigkeit,
            string festgelegte_Nennweite,
            string Fliessgeschwindigkeit_von_GroesstemRohr,
            string Volumenstrom)
        {
            // The detail format has no placeholders, so all four values are ignored there. It is a
            // checklist of pipe materials, nominal-diameter settings, volume flows and pipe
            // routing. Its ul and li tags are inserted unencoded, so they render as a list inside
            // the template's paragraph. The \r\n sequences only affect the HTML source layout.
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format(
                    "Maks. Maksymalna prędkość przepływu {0} jest przekroczona przy określonej średnicy nominalnej DN {1} ({2} z {3}).",
                    maximale_Fliessgeschwindigkeit,
                    festgelegte_Nennweite,
                    Fliessgeschwindigkeit_von_GroesstemRohr,
                    Volumenstrom),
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
</html>", string.Format(
                    "Należy sprawdzić" +
                    "    <ul>\r\n" +
                    "  <li>zastosowane materiały rur</li>\r\n" +
                    "  <li>określenie średnicy nominalnej</li>\r\n" +
                    "  <li>przepływy objętościowe</li>\r\n" +
                    "  <li>ułożenie rur</li>\r\n" +
                    "</ul>",
                    maximale_Fliessgeschwindigkeit,
                    festgelegte_Nennweite,
                    Fliessgeschwindigkeit_von_GroesstemRohr,
                    Volumenstrom)),
                "MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschritten");
        }

        /// <summary>
        /// Like the method above, but auswahlGrund comes first and shifts every slot by one. The
        /// slots are {0} auswahlGrund, {1} maximum speed, {2} set DN, {3} speed of the largest pipe
        /// and {4} volume flow. Passing arguments in the other method's order would put the speed
        /// where auswahlGrund belongs.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw(
            string auswahlGrund,
            string maximale_Fliessgeschwindigkeit,
            string festgelegte_Nennweite,
            string Fliessgeschwindigkeit_von_GroesstemRohr,
            string Volumenstrom)
        {
            // As in the method above, the checklist paragraph ignores all five arguments. Its
            // wording differs slightly, so the two lists are maintained separately.
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format(
                    "Max. Maksymalna prędkość przepływu {0} z {1} jest przekroczona przy określonej średnicy nominalnej DN {2} ({3} na {4}).",
                    auswahlGrund,
                    maximale_Fliessgeschwindigkeit,
                    festgelegte_Nennweite,
                    Fliessgeschwindigkeit_von_GroesstemRohr,
                    Volumenstrom),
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
</html>", string.Format(
                    "Należy sprawdzić" +
                    "    <ul>\r\n" +
                    "  <li>użyte materiały rurowe</li>\r\n" +
                    "  <li>określenie szerokości nominalnych</li>\r\n" +
                    "  <li>przepływy objętościowe</li>\r\n" +
                    "  <li>ułożenie rur</li>\r\n" +
                    "</ul>",
                    auswahlGrund,
                    maximale_Fliessgeschwindigkeit,
                    festgelegte_Nennweite,
                    Fliessgeschwindigkeit_von_GroesstemRohr,
                    Volumenstrom)),
                "MaximaleFliessgeschwindigkeitBeiFestgelegterNennweiteUeberschrittenTw");
        }

        /// <summary>
        /// Differenzdruck fills the sentence as the maximum allowed differential pressure that was
        /// exceeded at a control valve. The paragraph is fixed advice to check the network
        /// structure, section lengths, pressure losses or valve placement. Its format has no slot,
        /// so Differenzdruck does not appear there, and the trailing spaces of that literal end up
        /// inside the paragraph.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximalerDifferenzdruckFuerRegulierventilUeberschritten(string Differenzdruck)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Maksymalne dopuszczalne ciśnienie różnicowe {0} zostało przekroczone dla zaworu regulacyjnego.", Differenzdruck),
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
</html>", string.Format("Należy sprawdzić strukturę sieci rurociągów pod kątem długości odcinków i strat ciśnienia lub umiejscowienia zaworów regulacyjnych.   ", Differenzdruck)),
                "MaximalerDifferenzdruckFuerRegulierventilUeberschritten");

        }
    }

}
