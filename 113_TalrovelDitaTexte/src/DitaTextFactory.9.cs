/*
 * Builds Polish-language diagnostic messages as DitaText objects for design checks on pipes,
 * components, valves and flow paths. Every public method has the same shape: it formats a one-line
 * plain message from its string arguments, formats an HTML sentence the same way, and wraps that
 * sentence in a fixed HTML page. It then passes the plain text, the page and its own name as a
 * string literal to the DitaText constructor. No state is kept, so the methods can be called in
 * any order and each call returns a new object.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
   /// <summary>
   /// Every method returns new DitaText(plainText, htmlPage, key), where key is a string literal
   /// equal to the method's name. Renaming a method does not change that literal. All callers see
   /// the key only as it is written in the third argument. Null string arguments do not throw:
   /// string.Format renders them as empty text.
   /// </summary>
   public static class DitaTextFactory
    {
        /// <summary>
        /// The three arguments are inserted by position: abstandFallrohrStütze into {0}, Soll into
        /// {1} and Ist into {2}. For example, ("2 m", "3", "2") yields "...co 2 m..." and "(Cel: 3,
        /// rzeczywisty: 2)" in the plain text.
        /// </summary>
        public static DitaText FallrohrstützenInFallleitungen(
            string abstandFallrohrStütze, 
            string Soll,
            string Ist)
        {
            // The plain text and the HTML paragraph come from two separate templates. The plain
            // one ends with a bracketed tag that the HTML one lacks, and the two word the
            // parenthetical differently, so a wording change must be made in both. The outer
            // template doubles the CSS braces ({{ }}) because string.Format would treat single
            // braces as placeholders and throw a FormatException. The inner sentence is inserted
            // into {0} as is, with no HTML encoding.
            return new DitaText(
                string.Format("W rurach spustowych wspornik rury spustowej musi być zapewniony co {0}, ale co najmniej jeden na rurę spustową. (Cel: {1}, rzeczywisty: {2}) [ACO]", 
                abstandFallrohrStütze, 
                Soll, 
                Ist),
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
</html>",
string.Format("W rurach spustowych wspornik rury spustowej musi być zapewniony co {0}, ale co najmniej jeden na rurę spustową. (Wartość docelowa: {1}, wartość rzeczywista: {2})", abstandFallrohrStütze, Soll, Ist)),
"FallrohrstützenInFallleitungen");
        }

        /// <summary>
        /// GefundenerTyp, DatanormLink and ErwarteterTyp fill {0}, {1} and {2} in that order. All
        /// three appear in double quotes in the message.
        /// </summary>
        public static DitaText FalscherProduktTypFuerHerstellerIdArtikelnummer(
            string GefundenerTyp,
            string DatanormLink,
            string ErwarteterTyp)
        {
            // The plain template escapes quotes as \" in a regular string, while the HTML sentence
            // uses a verbatim string where "" stands for one quote. Both produce the same text.
            // The verbatim page template starts right after @", so the resulting HTML begins with
            // a line break.
            return new DitaText(
                string.Format("Istnieje tylko jeden produkt typu \"{0}\" dla ID elementu \"{1}\". Oczekiwany jest jednak produkt typu \"{2}\".", 
                GefundenerTyp, 
                DatanormLink, 
                ErwarteterTyp), 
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
</html>",
string.Format(@"Istnieje tylko jeden produkt typu ""{0}"" dla ID elementu ""{1}"". Oczekiwany jest jednak produkt typu ""{2}"".", GefundenerTyp, DatanormLink, ErwarteterTyp)	),
"FalscherProduktTypFuerHerstellerIdArtikelnummer");
        }

        /// <summary>
        /// Bauteil fills {0} and Bauteil_Handle fills {1}, with the handle shown in parentheses
        /// after the component name.
        /// </summary>
        public static DitaText FehlendeMesseinrichtung(
            string Bauteil,
            string Bauteil_Handle)
        {
            // The plain and HTML sentences are built from the same wording, one from a regular
            // string and one from a verbatim string. An edit to one template must be copied to the
            // other to keep them identical.
            return new DitaText(
                string.Format("Sprawdź bazę danych komponentów: komponent \"{0} ({1}) powinien mieć przypisane urządzenie pomiarowe i liczące.", 
                Bauteil, 
                Bauteil_Handle),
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
</html>",
string.Format(@"Sprawdź bazę danych komponentów: komponent ""{0} ({1}) powinien mieć przypisane urządzenie pomiarowe i liczące.", 
Bauteil, 
Bauteil_Handle)),
"FehlendeMesseinrichtung");
        }

        /// <summary>
        /// Takes no arguments, so the message is a fixed literal. It is passed to string.Format as
        /// the argument for {0}, not as a format string, so braces inside it would need no
        /// doubling.
        /// </summary>
        public static DitaText FehlenderTemperaturSensorImSpuelFliessweg() =>
            new DitaText(
                "W ścieżce przepływu brakuje czujnika temperatury.",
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
</html>",
"W ścieżce przepływu brakuje czujnika temperatury."),
"FehlenderTemperaturSensorImSpuelFliessweg");

        /// <summary>
        /// Has the same parameterless shape as the method above. The plain text and the HTML
        /// paragraph are the same literal, written twice.
        /// </summary>
        public static DitaText FehlendeRuecklaufbeimischung() =>
            new DitaText(
                "Nie podłącza się przewodu powrotnego domieszki.",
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
</html>",
"Nie podłącza się przewodu powrotnego domieszki."),
"FehlendeRuecklaufbeimischung");

        /// <summary>
        /// Block, Layer and Handle fill {0}, {1} and {2}. Layer and handle appear in single quotes,
        /// which the regular template writes as \' and the verbatim template writes plainly.
        /// </summary>
        public static DitaText FehlendesBauteilFuerBlock(
            string Block,
            string Layer,
            string Handle)
        {
            // The inner HTML sentence is itself a format string. A literal brace added to it would
            // need doubling, and a placeholder above {2} would throw, because only three values
            // are passed.
            return new DitaText(
                string.Format("Dla bloku \"{0} (warstwa: \'{1}\' / uchwyt: \'{2}\') nie jest przechowywany żaden komponent.", 
                Block, 
                Layer, 
                Handle),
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
</html>",
string.Format(@"Dla bloku ""{0} (warstwa: '{1}' / uchwyt: '{2}') nie jest przechowywany żaden komponent.", 
Block, 
Layer, 
Handle)),
"FehlendesBauteilFuerBlock");
        }

        /// <summary>
        /// Unlike most parameterless methods here, the HTML paragraph carries a different,
        /// instructive sentence instead of repeating the short plain message. The two texts are
        /// independent literals.
        /// </summary>
        public static DitaText FehlendesPartnersymbolRegulierventil() =>
            new DitaText(
                "Brakuje symbolu partnera dla zaworu równoważącego.",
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
</html>",
"Należy wstawić zawór odcinający oddzielający sekcje obok zaworu równoważącego."),
"FehlendesPartnersymbolRegulierventil");

        /// <summary>
        /// The plain text is a short statement, while the HTML paragraph holds a separate, longer
        /// sentence stating the rule for circulation loops.
        /// </summary>
        public static DitaText FehlendesRegulierventil() =>
            new DitaText(
                "Brakuje zaworu regulacyjnego.",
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
</html>",
"Każdy obieg cyrkulacyjny wymaga co najmniej jednego termicznego lub statycznego zaworu regulacyjnego."),
"FehlendesRegulierventil");

        /// <summary>
        /// The one argument is used as {0} in the plain message only.
        /// </summary>
        public static DitaText FehlendeVolumenAngabe(
            string bauteilAnzahl)
        {
            // The HTML paragraph comes from a separate sentence that contains no placeholder. It
            // therefore reads the same for every call, while the plain text varies with
            // bauteilAnzahl.
            return new DitaText(
                string.Format("Brakuje zawartości dla komponentu(ów) {0}.", bauteilAnzahl),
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
</html>",
string.Format("Specyfikacja zawartości jest wymagana do prawidłowego zaprojektowania przeponowego zbiornika wyrównawczego.", bauteilAnzahl)),
"FehlendeVolumenAngabe");
        }

        /// <summary>
        /// Fehlermeldung is appended after a colon in both texts. The two templates are written
        /// separately and differ in one word, so they are not identical.
        /// </summary>
        public static DitaText FehlerBeimLadenDerBauteilBeschriftungsmerkmale(
            string Fehlermeldung) =>
            new DitaText(
                string.Format("Błąd podczas ładowania funkcji etykietowania komponentów i sekcji: {0}", Fehlermeldung),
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
</html>",
string.Format("Błąd podczas ładowania funkcji etykietowania komponentów i przekrojów: {0}", Fehlermeldung)),
"FehlerBeimLadenDerBauteilBeschriftungsmerkmale");

        /// <summary>
        /// Bauteil, DatanormLink and Fehlerbeschreibung fill {0}, {1} and {2}. The description is
        /// placed last and followed by a period, so a description that already ends in a period
        /// shows two.
        /// </summary>
        public static DitaText FehlerBeimLadenDerProduktDatenVonBauteil(
            string Bauteil,
            string DatanormLink,
            string Fehlerbeschreibung)
        {
            // Both texts use the same regular-string template with \" escapes, so the plain
            // message and the HTML paragraph match word for word.
            return new DitaText(
                string.Format("Błąd podczas inicjowania danych produktu komponentu \"{0}\". Identyfikator produktu: \"{1}\". Szczegóły: {2}.", 
                Bauteil, 
                DatanormLink, 
                Fehlerbeschreibung),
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
</html>",
string.Format("Błąd podczas inicjowania danych produktu komponentu \"{0}\". Identyfikator produktu: \"{1}\". Szczegóły: {2}.", 
Bauteil, 
DatanormLink, 
Fehlerbeschreibung)),
"FehlerBeimLadenDerProduktDatenVonBauteil");
        }

        /// <summary>
        /// The plain text names the problem, while the HTML paragraph holds only a short, separate
        /// instruction. The two literals are independent.
        /// </summary>
        public static DitaText FehlerhaftAngeschlosseneTeilstrecke() =>
            new DitaText(
                "Nieprawidłowo podłączona sekcja.",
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
</html>",
"Sprawdź rysunek."),
"FehlerhaftAngeschlosseneTeilstrecke");

        /// <summary>
        /// festgelegteanzahl fills {0} and maximaleanzahl fills {1}, giving the "from … to …"
        /// correction. For example, ("5", "3") reads "...z 5 do 3."
        /// </summary>
        public static DitaText FestgelegteAnzahlGeraeteZirkulationKorrigiert(
            string festgelegteanzahl,
            string maximaleanzahl)
        {
            // The same template is written out twice, once for the plain text and once for the
            // HTML paragraph.
            return new DitaText(
                string.Format("Określona liczba urządzeń w stacji świeżej wody została skorygowana z {0} do {1}.", 
                festgelegteanzahl, 
                maximaleanzahl),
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
</html>",
string.Format("Określona liczba urządzeń w stacji świeżej wody została skorygowana z {0} do {1}.", 
festgelegteanzahl, 
maximaleanzahl)),
"FestgelegteAnzahlGeraeteZirkulationKorrigiert");
        }

        /// <summary>
        /// The four arguments fill the placeholders in order: apparat as {0} in quotes, then
        /// druckverlust {1}, auslegungsvolumenstrom {2} and maximalZulässigerDruckverlust {3}.
        /// Units must already be part of the strings, since the template adds none.
        /// </summary>
        public static DitaText FestgelegterApparatHatZuHohenDruckverlust(
            string apparat,
            string druckverlust,
            string auslegungsvolumenstrom,
            string maximalZulässigerDruckverlust)
        {
            // Both texts share one wording with four placeholders. A fifth placeholder would throw
            // a FormatException, because only four values are passed.
            return new DitaText(
                string.Format("Jedyny dostępny produkt z \"{0}\" ma stratę ciśnienia {1} przy przepływie objętościowym {2}, który przekracza maksymalną dopuszczalną stratę ciśnienia {3}.", 
                apparat, 
                druckverlust, 
                auslegungsvolumenstrom, 
                maximalZulässigerDruckverlust),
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
</html>",
string.Format("Jedyny dostępny produkt z \"{0}\" ma stratę ciśnienia {1} przy przepływie objętościowym {2}, który przekracza maksymalną dopuszczalną stratę ciśnienia {3}.", 
apparat, 
druckverlust, 
auslegungsvolumenstrom, 
maximalZulässigerDruckverlust)),
"FestgelegterApparatHatZuHohenDruckverlust");
        }

        /// <summary>
        /// The plain message fills {0} to {3} with the velocity limit, the nominal size (after
        /// "DN"), the velocity reached and the volume flow. The HTML page carries a bulleted
        /// checklist instead.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross(
            string maximale_Fliessgeschwindigkeit,
            string Nennweite,
            string Fliessgeschwindigkeit_von_groesstem_Rohr,
            string Volumenstrom)
        {
            // The checklist markup is inserted into the <p> as is, because string.Format does no
            // HTML encoding. That is what lets the <ul> render as a list. The inner string has no
            // placeholders, so it reads the same on every call.
            return new DitaText(
                string.Format("Maks. Maksymalna prędkość przepływu {0} jest przekroczona przy dostępnej średnicy nominalnej DN {1} ({2} z {3}).", 
                maximale_Fliessgeschwindigkeit, 
                Nennweite, 
                Fliessgeschwindigkeit_von_groesstem_Rohr, 
                Volumenstrom),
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
</html>",
string.Format(@"Należy sprawdzić     <ul>
  <li>zastosowane materiały rur</li>
  <li>określenie średnic nominalnych w poprzednich sekcjach</li>
  <li>przepływy objętościowe</li>
  <li>przebieg rur</li>
</ul>", maximale_Fliessgeschwindigkeit, Nennweite, Fliessgeschwindigkeit_von_groesstem_Rohr, Volumenstrom)),
"FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross");
        }

        /// <summary>
        /// The plain message has five placeholders, with auswahlGrund first as {0}, so every other
        /// value shifts one position compared with the method above. For example, the nominal size
        /// is {2} here rather than {1}.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw(
            string auswahlGrund,
            string maximale_Fliessgeschwindigkeit,
            string Nennweite,
            string Fliessgeschwindigkeit_von_groesstem_Rohr,
            string Volumenstrom)
        {
            // As in the method above, the HTML paragraph is a fixed checklist with <ul> markup
            // inserted unencoded. Its wording differs slightly from the other method's list.
            return new DitaText(
                string.Format("Maks. Prędkość przepływu {0} z {1} jest przekroczona przy dostępnej średnicy nominalnej DN {2} ({3} na {4}).", 
                auswahlGrund, 
                maximale_Fliessgeschwindigkeit, 
                Nennweite, 
                Fliessgeschwindigkeit_von_groesstem_Rohr, 
                Volumenstrom),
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
</html>",
string.Format(@"Należy sprawdzić     <ul>
  <li>użyte materiały rurowe</li>
  <li>określenie szerokości nominalnych w poprzednich sekcjach</li>
  <li>przepływy objętościowe</li>
  <li>przebieg rury</li>
</ul>", auswahlGrund, maximale_Fliessgeschwindigkeit, Nennweite, Fliessgeschwindigkeit_von_groesstem_Rohr, Volumenstrom)),
"FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw");
        }

        /// <summary>
        /// geschwindigkeitAktuell fills {0}, teilstreckenTyp {1} in single quotes, and
        /// geschwindigkeitMin {2}. The plain text also ends with a bracketed reference.
        /// </summary>
        public static DitaText FliessgeschwindigkeitMinUnterschritten(
            string geschwindigkeitAktuell,
            string teilstreckenTyp,
            string geschwindigkeitMin)
        {
            // The HTML paragraph is an instruction without placeholders. It reads the same for
            // every call, and the bracketed reference appears only in the plain text.
            return new DitaText(
                string.Format("Prędkość przepływu {0} w sekcji typu \'{1}\' jest zbyt niska. Musi ona wynosić co najmniej {2}. [DIN 1986-100 | Paragraf 14.1.5.3]", 
                geschwindigkeitAktuell, 
                teilstreckenTyp, 
                geschwindigkeitMin),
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
</html>",
string.Format("Sprawdź prędkości przepływu ustawione w opcjach i w razie potrzeby wybierz odpowiednie rzędy rur.", geschwindigkeitAktuell, teilstreckenTyp, geschwindigkeitMin)),
"FliessgeschwindigkeitMinUnterschritten");
        }

        /// <summary>
        /// teilstreckenNummer fills {0}, and the next two arguments give the configured and the
        /// reduced velocity limits as {1} and {2}. maxZetaWertFürGroßeFließgeschwindigkeiten fills
        /// {3} after a "&gt;=" sign.
        /// </summary>
        public static DitaText FliessgeschwZuGrossWegenZetawertZuGross(
            string teilstreckenNummer,
            string maxFließgeschwindigkeitGemäßRohrFilter,
            string maxGeschwindigkeitBeiGroßemZetaWert,
            string maxZetaWertFürGroßeFließgeschwindigkeiten)
        {
            // The page template is followed on the same line by the inner format call, which
            // repeats the plain template word for word. Both texts therefore match.
            return new DitaText(
                string.Format("Maksymalna prędkość przepływu nie jest przestrzegana dla sekcji {0}. Określona maksymalna prędkość przepływu {1} została zmniejszona do {2} z powodu wartości zeta >= {3}.", teilstreckenNummer, maxFließgeschwindigkeitGemäßRohrFilter, maxGeschwindigkeitBeiGroßemZetaWert, maxZetaWertFürGroßeFließgeschwindigkeiten),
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
</html>", string.Format("Maksymalna prędkość przepływu nie jest przestrzegana dla sekcji {0}. Określona maksymalna prędkość przepływu {1} została zmniejszona do {2} z powodu wartości zeta >= {3}.", teilstreckenNummer, maxFließgeschwindigkeitGemäßRohrFilter, maxGeschwindigkeitBeiGroßemZetaWert, maxZetaWertFürGroßeFließgeschwindigkeiten)),
"FliessgeschwZuGrossWegenZetawertZuGross");
        }

        /// <summary>
        /// Takes no arguments. The same literal is used for the plain text and the HTML paragraph.
        /// </summary>
        public static DitaText FliesswegEnthaeltKeinenVerbraucher() =>
            new DitaText(
                "Ścieżka przepływu nie zawiera żadnych odbiorników.",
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
</html>",
"Ścieżka przepływu nie zawiera żadnych odbiorników."),
"FliesswegEnthaeltKeinenVerbraucher");

        /// <summary>
        /// Anzahl fills {0} as the number of consumers found, and the message states that only one
        /// is allowed.
        /// </summary>
        public static DitaText FliesswegEnthaeltZuVieleVerbraucher(
            string Anzahl)
        {
            // The plain text and the HTML paragraph are formatted from the same template with the
            // same single argument.
            return new DitaText(
                string.Format("Ścieżka przepływu zawiera {0} odbiorców. Dozwolony jest tylko jeden.", Anzahl),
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
</html>",
string.Format("Ścieżka przepływu zawiera {0} odbiorców. Dozwolony jest tylko jeden.", Anzahl)),
"FliesswegEnthaeltZuVieleVerbraucher");
        }

        /// <summary>
        /// Takes no arguments. The plain text and the HTML paragraph repeat one literal.
        /// </summary>
        public static DitaText FliesswegFalschInPwccEingebunden() =>
            new DitaText(
                "Ścieżka przepływu nie jest prawidłowo zintegrowana z obiegiem zimnej wody.",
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
</html>",
"Ścieżka przepływu nie jest prawidłowo zintegrowana z obiegiem zimnej wody."),
"FliesswegFalschInPwccEingebunden");

        /// <summary>
        /// Fehlermeldung is appended after a colon in both texts. An empty message leaves the colon
        /// at the end.
        /// </summary>
        public static DitaText FliesswegNichtDimensionierbar(
            string Fehlermeldung) =>
            new DitaText(
                string.Format("Nie można zwymiarować ścieżki przepływu: {0}", Fehlermeldung),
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
</html>",
string.Format("Nie można zwymiarować ścieżki przepływu: {0}", Fehlermeldung)),
"FliesswegNichtDimensionierbar");

        /// <summary>
        /// Takes no arguments. The literal has no closing period, and it is the same in both texts.
        /// </summary>
        public static DitaText FliesswegOhneStartbauteil() =>
            new DitaText(
                "Ścieżka przepływu bez elementu startowego",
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
</html>",
"Ścieżka przepływu bez elementu startowego"),
"FliesswegOhneStartbauteil");

        /// <summary>
        /// This method's body is indented differently from the others, but it builds the DitaText
        /// the same way: one repeated literal for both texts.
        /// </summary>
        public static DitaText FliesswegVentilHkMitThermostatventil() =>
    new DitaText(
        "Ścieżka przepływu ogrzewania z grzejnikiem z zaworem nie może zawierać dodatkowego zaworu termostatycznego.",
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
</html>",
"Ścieżka przepływu ogrzewania z grzejnikiem z zaworem nie może zawierać dodatkowego zaworu termostatycznego."),
"FliesswegVentilHkMitThermostatventil");

        /// <summary>
        /// Bauteil fills {0} in quotes and Nennweite fills {1} after "DN". The texts are the same
        /// as in the method for a smaller nominal size that follows.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet(
            string Bauteil,
            string Nennweite)
        {
            // Both texts match word for word. Only the key literal distinguishes this result from
            // the smaller-size variant.
            return new DitaText(
                string.Format("\"{0}\" nie jest dostępny w nominalnej szerokości przekroju. Został zaprojektowany w DN {1}.", 
                Bauteil, 
                Nennweite),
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
</html>",
string.Format("\"{0}\" nie jest dostępny w nominalnej szerokości przekroju. Został zaprojektowany w DN {1}.", 
Bauteil, 
Nennweite)),
"FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet");
        }

        /// <summary>
        /// Uses exactly the same templates as the larger-size variant above. Callers can tell the
        /// two cases apart only by the key in the third argument.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet(
            string Bauteil,
            string Nennweite)
        {
            // Bauteil and Nennweite fill {0} and {1}. Both texts are formatted from the same
            // wording.
            return new DitaText(
                string.Format("\"{0}\" nie jest dostępny w nominalnej szerokości przekroju. Został zaprojektowany w DN {1}.", 
                Bauteil, 
                Nennweite),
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
</html>",
string.Format("\"{0}\" nie jest dostępny w nominalnej szerokości przekroju. Został zaprojektowany w DN {1}.", 
Bauteil, 
Nennweite)),
"FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet");
        }

        /// <summary>
        /// Adds the neutral-product wording to the same two arguments and the same placeholder
        /// order as the two methods above. It is expression-bodied, with the plain and HTML texts
        /// formatted from one repeated template.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet(
            string Bauteil,
            string Nennweite) =>
            new DitaText(
                string.Format("\"{0}\" nie jest dostępny w nominalnej szerokości przekroju. Został zaprojektowany jako neutralny dla produktu w DN {1}.", Bauteil, Nennweite),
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
</html>",
string.Format("\"{0}\" nie jest dostępny w nominalnej szerokości przekroju. Został zaprojektowany jako neutralny dla produktu w DN {1}.", Bauteil, Nennweite)),
"FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet");
    }
}
