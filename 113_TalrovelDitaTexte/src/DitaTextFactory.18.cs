/*
 * Builds Polish-language message objects for design checks on pipe networks, ventilation lines,
 * heating temperatures, expansion vessels and external drawing references. Each static method
 * returns a new DitaText built from three parts: a plain title, an HTML page made by inserting a
 * hint text into one shared template, and a key string equal to the method's own name. Methods
 * with parameters pass their strings through string.Format, so callers must supply values that are
 * already formatted, units included. The methods share no state, so they can be called in any
 * order, and each call builds fresh strings.
 */
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so every call yields the same title, page and key. The hint asks the
        /// user to check the flow path and the kind of ventilation or connection.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UngueltigeLueftungsTeilstrecke()
        {
            // The template writes the CSS braces as {{ and }} because string.Format treats single
            // braces as placeholders; after formatting they become single braces. The only live
            // placeholder is {0}, which receives the hint paragraph. Without the doubling,
            // string.Format would throw a FormatException on every call.
            return new Talrovel.Messages.Contracts.DitaText("Niedopuszczalne łączenie sekcji wentylacyjnych w ścieżce przepływu wentylacji", string.Format(@"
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
</html>", @"Sprawdź ścieżkę przepływu i rodzaj wentylacji lub połączenia.")
            , "UngueltigeLueftungsTeilstrecke");
        }

        /// <summary>
        /// Fixed message for joined FT and SW ventilation lines. The title carries a standard
        /// reference in square brackets, while the page body only asks the user to check the
        /// piping.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UngueltigerLueftungsZusammenschluss()
        {
            // The square brackets and the vertical bar in the title stay plain text, because this
            // title is passed directly and never goes through string.Format.
            return new Talrovel.Messages.Contracts.DitaText("Połączenie przewodów wentylacyjnych FT i SW [DIN 1986-100 | Paragraf 6.5.4]", string.Format(@"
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
</html>", @"Połączenie przewodów wentylacyjnych FT i SW. Należy sprawdzić instalację rurową.")
            , "UngueltigerLueftungsZusammenschluss");
        }

        /// <summary>
        /// The title and the body hint hold the same sentence about invalid pipe segment data, so
        /// the page repeats the title word for word.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UngueltigeRohrsegmentDaten()
        {
            // The hint is a verbatim literal passed as the single format argument. It is inserted
            // into the paragraph as written and is not itself parsed for placeholders, so braces
            // inside it would need no doubling.
            return new Talrovel.Messages.Contracts.DitaText("Obiekt zawiera nieprawidłowe dane dla segmentu rury.", string.Format(@"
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
</html>", @"Obiekt zawiera nieprawidłowe dane dla segmentu rury.")
            , "UngueltigeRohrsegmentDaten");
        }

        /// <summary>
        /// Reports a circulation loop that could not be recognized; the body holds only a short
        /// request to check the network.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UngueltigerZirkulationskreis()
        {
            // The key argument repeats the method name as a string literal, so renaming the method
            // leaves the key unchanged unless this literal is edited too.
            return new Talrovel.Messages.Contracts.DitaText("Nie można rozpoznać obiegu cyrkulacyjnego.", string.Format(@"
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
</html>", @"Sprawdź sieć.")
            , "UngueltigerZirkulationskreis");
        }

        /// <summary>
        /// Fixed message stating that the subnetwork behind a ring must be independent; the title
        /// and the hint are identical.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UngueltigeTeilstreckeHinterRing()
        {
            return new Talrovel.Messages.Contracts.DitaText("Podsieć za pierścieniem musi być niezależna.", string.Format(@"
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
</html>", @"Podsieć za pierścieniem musi być niezależna.")
            , "UngueltigeTeilstreckeHinterRing");
        }

        /// <summary>
        /// Puts the object handle into the title between single quotes. For example, handle "2A7"
        /// yields "Obiekt z uchwytem: '2A7' zawiera ...". A null handle gives empty quotes, because
        /// string.Format writes null arguments as empty text.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UngueltigeXDaten(string handle)
        {
            // The body hint is fixed text asking the user to delete the shown object and draw it
            // again.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Obiekt z uchwytem: '{0}' zawiera nieprawidłowe rozszerzone dane obiektu (XData).", handle), string.Format(@"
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
</html>", string.Format(@"Wyświetlany obiekt musi zostać usunięty i narysowany ponownie.", handle))
            , "UngueltigeXDaten");
        }

        /// <summary>
        /// The title shows the component, then its flow temperature, then the generator's flow
        /// temperature, in the order {0}, {1}, {2}. For example, ("HK1", "55 °C", "70 °C") gives
        /// "(HK1, 55 °C) ... (70 °C)". The values are strings, so the method compares nothing; the
        /// caller decides that they do not match.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UngültigeVorlauftemperatur(string bauteil, string VerbraucherVorlaufTemperatur, string ThermischerErzeugerVorlaufTemperatur)
        {
            // The key literal contains ü exactly as the method name does, so any lookup by this
            // key must use the same non-ASCII spelling.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Temperatura zasilania odbiornika ciepła ({0}, {1}) nie odpowiada temperaturze zasilania generatora ciepła ({2}).", bauteil, VerbraucherVorlaufTemperatur, ThermischerErzeugerVorlaufTemperatur), string.Format(@"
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
</html>", string.Format(@"Dostosuj temperaturę zasilania w odbiorniku ciepła.", bauteil, VerbraucherVorlaufTemperatur, ThermischerErzeugerVorlaufTemperatur))
            , "UngültigeVorlauftemperatur");
        }

        /// <summary>
        /// Fixed message that the feed line to a membrane expansion vessel may not contain a
        /// shut-off valve. The hint points to vessels assigned to a thermal generator.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UnnötigesRohrnetzMag()
        {
            // As with the previous method, the key keeps the ö from the method name.
            return new Talrovel.Messages.Contracts.DitaText("Przewód zasilający do przeponowego naczynia wzbiorczego nie może zawierać zaworu odcinającego.", string.Format(@"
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
</html>", @"Dotyczy to w szczególności MAG przypisanych do generatora termicznego.")
            , "UnnötigesRohrnetzMag");
        }

        /// <summary>
        /// Four strings fill the title in pairs, each a flow path name followed by its pressure.
        /// For example, ("A", "1.0 bar", "B", "1.5 bar") gives "Ścieżka przepływu A: 1.0 bar.
        /// Ścieżka przepływu B: 1.5 bar."
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UnterschiedlicherFliessdruckFuerDenselbenVerbraucher(string erster_Fliessweg, string Fliessdruck_erster_Fliessweg, string Entnahmefliessweg, string Fliessdruck)
        {
            // The body repeats the title's format string with the same arguments. If one copy is
            // edited without the other, the page and the title will disagree.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Różne ciśnienia przepływu dla tego samego odbiorcy. Ścieżka przepływu {0}: {1}. Ścieżka przepływu {2}: {3}.", erster_Fliessweg, Fliessdruck_erster_Fliessweg, Entnahmefliessweg, Fliessdruck), string.Format(@"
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
</html>", string.Format(@"Różne ciśnienia przepływu dla tego samego odbiorcy. Ścieżka przepływu {0}: {1}. Ścieżka przepływu {2}: {3}.", erster_Fliessweg, Fliessdruck_erster_Fliessweg, Entnahmefliessweg, Fliessdruck))
            , "UnterschiedlicherFliessdruckFuerDenselbenVerbraucher");
        }

        /// <summary>
        /// Fixed message for an edited deflection inside an inliner section; the title and the hint
        /// are the same sentence.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UnzulaessigeEditierteUmlenkungImInliner()
        {
            return new Talrovel.Messages.Contracts.DitaText("Niedopuszczalne edytowalne ugięcie w sekcji inliner.", string.Format(@"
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
</html>", @"Niedopuszczalne edytowalne ugięcie w sekcji inliner.")
            , "UnzulaessigeEditierteUmlenkungImInliner");
        }

        /// <summary>
        /// Counterpart of the previous method for a drawn deflection. The two differ in wording and
        /// key, and the keys are what tell the cases apart.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UnzulaessigeGezeichneteUmlenkungImInliner()
        {
            return new Talrovel.Messages.Contracts.DitaText("Niedopuszczalnie narysowane ugięcie w sekcji wewnętrznej.", string.Format(@"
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
</html>", @"Niedopuszczalnie narysowane ugięcie w sekcji wewnętrznej.")
            , "UnzulaessigeGezeichneteUmlenkungImInliner");
        }

        /// <summary>
        /// The list of section types is inserted after the colon as one string that the caller
        /// builds, for example "FT, SW". An empty string leaves the title ending in a colon.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UnzulaessigeKombinationLtTypen(string teilstreckenTypListe)
        {
            // The body hint is fixed text asking the user to confirm that the outgoing ventilation
            // ducts form an allowed combination.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Niedopuszczalna kombinacja wychodzących kanałów wentylacyjnych: {0}", teilstreckenTypListe), string.Format(@"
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
</html>", string.Format(@"Upewnij się, że jest to dozwolona kombinacja wychodzących kanałów wentylacyjnych.", teilstreckenTypListe))
            , "UnzulaessigeKombinationLtTypen");
        }

        /// <summary>
        /// Same shape as the previous method, but for a list that mixes ventilation and drainage
        /// pipe types.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UnzulaessigeKombinationLtWw(string teilstreckenTypListe)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Niedopuszczalna kombinacja typów rur wentylacyjnych i kanalizacyjnych: {0}", teilstreckenTypListe), string.Format(@"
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
</html>", string.Format(@"Upewnij się, że jest to dozwolona kombinacja typów rur wentylacyjnych i kanalizacyjnych.", teilstreckenTypListe))
            , "UnzulaessigeKombinationLtWw");
        }

        /// <summary>
        /// Reports a disallowed combination of drainage pipe types, with the caller's type list
        /// inserted after the colon as in the two methods above.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UnzulaessigeKombinationVonAwTeilstrecken(string teilstreckenTypListe)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Niedopuszczalna kombinacja typów rur kanalizacyjnych: {0}", teilstreckenTypListe), string.Format(@"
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
</html>", string.Format(@"Upewnij się, że jest to dozwolona kombinacja typów rurociągów wentylacyjnych i kanalizacyjnych.", teilstreckenTypListe))
            , "UnzulaessigeKombinationVonAwTeilstrecken");
        }

        /// <summary>
        /// Six arguments map to {0} through {5}: the two media, the flow path, the two installed
        /// parts and then the enclosing component. For example, ("water", "glycol", "P1", "V1",
        /// "V2", "B1") reads "z water na glycol ... P1 z podzespołu V1 na V2 z podzespołu B1".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(string Medium1, string Medium2, string FliesswegMedium, string Einbauteil1, string Einbauteil2, string Bauteil)
        {
            // The page repeats the full title text, so all six arguments are formatted twice, once
            // for the title and once for the body.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Nieautoryzowana zmiana czynnika z {0} na {1} w obrębie ścieżki przepływu {2} z podzespołu {3} na {4} z podzespołu {5}.", Medium1, Medium2, FliesswegMedium, Einbauteil1, Einbauteil2, Bauteil), string.Format(@"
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
</html>", string.Format(@"Nieautoryzowana zmiana czynnika z {0} na {1} w obrębie ścieżki przepływu {2} z podzespołu {3} na {4} z podzespołu {5}.", Medium1, Medium2, FliesswegMedium, Einbauteil1, Einbauteil2, Bauteil))
            , "UnzulaessigerWechselDesMediumsInnerhalbVonBauteil");
        }

        /// <summary>
        /// Five-argument variant for a medium change between two components along a flow path
        /// rather than inside one component. Here {3} and {4} are the two components.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(string Medium1, string Medium2, string FliesswegMedium, string Bauteil1, string Bauteil2)
        {
            // As in the previous method, the body re-runs the title's format with the same five
            // arguments in the same order.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Niedopuszczalna zmiana czynnika z {0} na {1} w obrębie ścieżki przepływu {2} pomiędzy komponentami {3} i {4}.", Medium1, Medium2, FliesswegMedium, Bauteil1, Bauteil2), string.Format(@"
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
</html>", string.Format(@"Niedopuszczalna zmiana czynnika z {0} na {1} w obrębie ścieżki przepływu {2} pomiędzy komponentami {3} i {4}.", Medium1, Medium2, FliesswegMedium, Bauteil1, Bauteil2))
            , "UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg");
        }

        /// <summary>
        /// Each value is wrapped in literal double quotes, because "" inside a verbatim string
        /// produces one quote character. A drawn type "SW" and a fixed type "FT" therefore give z
        /// "SW" na "FT".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UnzulaessigeTeilstreckenTypFestlegung(string teilstreckenTypAusZeichnung, string festgelegteTeilstreckenTyp)
        {
            // In the page these quotes sit inside paragraph text, not inside an attribute, so they
            // need no escaping.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Niedozwolona jest zmiana typu przekroju z ""{0}"" na ""{1}"".", teilstreckenTypAusZeichnung, festgelegteTeilstreckenTyp), string.Format(@"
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
</html>", string.Format(@"Niedozwolona jest zmiana typu przekroju z ""{0}"" na ""{1}"".", teilstreckenTypAusZeichnung, festgelegteTeilstreckenTyp))
            , "UnzulaessigeTeilstreckenTypFestlegung");
        }

        /// <summary>
        /// The title states two requirements: nominal volume {0} &gt;= {1} and maximum pressure {2}
        /// &gt;= {3}. For example, ("18 l", "25 l", "3 bar", "3 bar") gives "Objętość nominalna 18
        /// l &gt;= 25 l i maksymalne ciśnienie 3 bar &gt;= 3 bar". The method checks neither
        /// condition; the caller decides when to raise it.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UnzureichendesMagProdukt(string produktNennvolumen, string mindestNennVolumen, string produktMaxDruck, string sicherheitsVentilMaxDruck)
        {
            // Arguments are inserted without HTML encoding, so a value containing < or & becomes
            // part of the markup exactly as written.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Membranowe naczynie wzbiorcze nie spełnia wszystkich wymagań: Objętość nominalna {0} >= {1} i maksymalne ciśnienie {2} >= {3} zaworu bezpieczeństwa.", produktNennvolumen, mindestNennVolumen, produktMaxDruck, sicherheitsVentilMaxDruck), string.Format(@"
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
</html>", string.Format(@"Membranowe naczynie wzbiorcze nie spełnia wszystkich wymagań: Objętość nominalna {0} >= {1} i maksymalne ciśnienie {2} >= {3} zaworu bezpieczeństwa.", produktNennvolumen, mindestNennVolumen, produktMaxDruck, sicherheitsVentilMaxDruck))
            , "UnzureichendesMagProdukt");
        }

        /// <summary>
        /// The title sets the consumer's configured flow temperature {0} against the temperature at
        /// its inlet {1}. For example, ("60 °C", "55 °C") fills both slots in that order.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText VerbraucherVorlaufTemperaturWeichtAb(string festgelegteVorlaufTemperatur, string systemVorlaufTemperatur)
        {
            // The hint is itself an HTML list placed into the {0} paragraph. Its inner format
            // string contains no placeholders, so the two temperatures appear in the title text.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Określona temperatura zasilania {0} odbiornika różni się od temperatury {1} na wlocie odbiornika.", festgelegteVorlaufTemperatur, systemVorlaufTemperatur), string.Format(@"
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
</html>", string.Format(@"Należy sprawdzić     <ul>
  <li>temperatury generatora ciepła lub chłodu, mieszacza i odbiornika</li>
  <li>typ przełączania</li>
</ul>", festgelegteVorlaufTemperatur, systemVorlaufTemperatur))
            , "VerbraucherVorlaufTemperaturWeichtAb");
        }

        /// <summary>
        /// The three values are inserted as written and never converted, so units must already be
        /// part of the strings. For example, ("0.001 m", "10 mm", "50 m") gives "Podejrzewana
        /// długość rury: 0.001 m. Długości od 10 mm do 50 m są OK."
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText VerdaechtigeRohrlaenge(string tatsaechliche_Rohrlaenge_in_Metern, string minimale_Rohrlaenge_in_Millimetern, string maximale_Rohrlaenge_in_Metern)
        {
            // The body repeats the title's format with the same three arguments.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Podejrzewana długość rury: {0}. Długości od {1} do {2} są OK.", tatsaechliche_Rohrlaenge_in_Metern, minimale_Rohrlaenge_in_Millimetern, maximale_Rohrlaenge_in_Metern), string.Format(@"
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
</html>", string.Format(@"Podejrzewana długość rury: {0}. Długości od {1} do {2} są OK.", tatsaechliche_Rohrlaenge_in_Metern, minimale_Rohrlaenge_in_Millimetern, maximale_Rohrlaenge_in_Metern))
            , "VerdaechtigeRohrlaenge");
        }

        /// <summary>
        /// Takes nine arguments. The title uses only {0} to {2}: minimum pressure per meter,
        /// pressure stage and actual pressure per meter; string.Format ignores the other six there.
        /// The body's detail list uses {3} to {8}, so callers must keep all nine in this exact
        /// order.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein(string minimalerDruckProMeter, string druckstufe, string druckProMeter, string eingangsDruck, string geodätischerDruckverlust, string apparateDruckverlust, string mindestFließdruck, string verfügbarerDruck, string fließwegLänge)
        {
            // The body lays out a subtraction: inlet pressure minus geodetic loss, apparatus loss
            // and minimum flow pressure equals the available pressure, followed by the path
            // length. With caller values 4.0, 0.9, 0.6 and 1.0 bar, the total passed should be 1.5
            // bar. The method only inserts strings, so the caller must supply a consistent result.
            // A fixed list of possible remedies follows.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Dostępne ciśnienie w najbardziej niekorzystnej ścieżce przepływu powinno być większe niż {0} jeśli to możliwe. W stopniu ciśnienia '{1}' jest to {2}.", minimalerDruckProMeter, druckstufe, druckProMeter, eingangsDruck, geodätischerDruckverlust, apparateDruckverlust, mindestFließdruck, verfügbarerDruck, fließwegLänge), string.Format(@"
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
</html>", string.Format(@"<b>Szczegóły ścieżki przepływu:</b><ul>
  <li>Ciśnienie wlotowe: {3}</li>
  <li>- geodezyjna strata ciśnienia: {4}</li>
  <li>- Strata ciśnienia aparatu: {5}</li>
  <li>- Minimalne ciśnienie przepływu: {6}</li>
  <li>= ciśnienie dyspozycyjne: {7}</li>
  <li>Długość ścieżki przepływu: {8}</li>
</ul><b>Możliwe rozwiązania:</b><ul>
  <li>Sprawdzić minimalne ciśnienie zasilania pmin(V)</li>
  <li>Sprawdzić długość ścieżki przepływu (w razie potrzeby dostosować długości sekcji częściowych do rzeczywistości)</li>
  <li>Zmiana geometrii sieci rurociągów (preferowanie centralnego zasilania w strukturze sieci rurociągów)</li>
  <li>Zmniejszenie wymaganego minimalnego ciśnienia przepływu w niekorzystnych hydraulicznie punktach poboru.</li>
  <li>Sprawdzić straty ciśnienia aparatury (wodomierz, filtr, system zmiękczania, natężenie przepływu - TWE, różnica ciśnień przełączania poszczególnych/grup TWE)</li>
  <li>Zainstalować system podnoszenia ciśnienia (DEA)</li>
</ul>", minimalerDruckProMeter, druckstufe, druckProMeter, eingangsDruck, geodätischerDruckverlust, apparateDruckverlust, mindestFließdruck, verfügbarerDruck, fließwegLänge))
            , "VerfuegbarerDruckProMeterImUnguenstigstenFliesswegZuKlein");
        }

        /// <summary>
        /// Fixed message that the consumer's volume flow is unknown because no matching product was
        /// found; the title and the hint are identical.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText VolumenstromUnbekannt()
        {
            return new Talrovel.Messages.Contracts.DitaText("Przepływ objętościowy konsumenta jest nieznany, ponieważ nie znaleziono odpowiedniego produktu.", string.Format(@"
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
</html>", @"Przepływ objętościowy konsumenta jest nieznany, ponieważ nie znaleziono odpowiedniego produktu.")
            , "VolumenstromUnbekannt");
        }

        /// <summary>
        /// Names the component that lacks a kvs value. For example, "WÜS 1" gives "Brakuje wartości
        /// kvs dla 'WÜS 1'." The hint asks the user to enter the kvs value of the apartment
        /// transfer station.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText WohnungsUebergabeStationOhneKvWert(string bauteil)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Brakuje wartości kvs dla '{0}'.", bauteil), string.Format(@"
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
</html>", string.Format(@"Wprowadź wartość kvs płaskiej stacji przesyłowej.", bauteil))
            , "WohnungsUebergabeStationOhneKvWert");
        }

        /// <summary>
        /// The file path goes into the title without quotes, so a path containing spaces appears
        /// exactly as passed.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText XREF_BlockNichtEinfuegbar(string xrefFilePath)
        {
            // The body hint is fixed text asking the user to check the faulty block.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Nie można wstawić bloku {0} do rysunku.", xrefFilePath), string.Format(@"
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
</html>", string.Format(@"Sprawdź nieprawidłowy blok.", xrefFilePath))
            , "XREF_BlockNichtEinfuegbar");
        }

        /// <summary>
        /// Fixed message that floor frames can only be generated in a drawing that has none yet;
        /// the hint asks the user to remove the existing frames.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText XREF_EtagenRahmenVorhanden()
        {
            return new Talrovel.Messages.Contracts.DitaText("Ramy kondygnacji można wygenerować tylko na rysunku bez ram kondygnacji.", string.Format(@"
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
</html>", @"Usuń istniejące ramy kondygnacji.")
            , "XREF_EtagenRahmenVorhanden");
        }

        /// <summary>
        /// Reports that an external reference could not be updated; the path is inserted into the
        /// title as given.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText XREF_ExterneReferenzNichtAktualisierbar(string xRefFilePath)
        {
            // This hint text is the same as that of XREF_ExterneReferenzNichtEinfuegbar, so the
            // two cases differ only in their title and key.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Nie można zaktualizować zewnętrznego odniesienia {0}.", xRefFilePath), string.Format(@"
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
</html>", string.Format(@"Sprawdź nieprawidłowe odniesienie.", xRefFilePath))
            , "XREF_ExterneReferenzNichtAktualisierbar");
        }

        /// <summary>
        /// Insertion failure for an external reference. Compared with XREF_BlockNichtEinfuegbar,
        /// only the wording and the key differ.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText XREF_ExterneReferenzNichtEinfuegbar(string xrefFilePath)
        {
            // The key literal matches the method name, including the XREF_ prefix and its
            // underscore.
            return new Talrovel.Messages.Contracts.DitaText(string.Format(@"Odniesienie zewnętrzne {0} nie mogło zostać wstawione do rysunku.", xrefFilePath), string.Format(@"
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
</html>", string.Format(@"Sprawdź nieprawidłowe odniesienie.", xrefFilePath))
            , "XREF_ExterneReferenzNichtEinfuegbar");
        }
    }
}
