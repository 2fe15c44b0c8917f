/*
 * Builds Polish-language user messages about heating pipe network design: heat generators,
 * circulation loops, mixer circuits, valves and inliner sections. Each static method returns a new
 * DitaText from three values: a short sentence, an HTML page that wraps a longer or repeated
 * sentence in one paragraph, and a key string identical to the method's own name. The methods
 * share no state and call nothing but string.Format, so they can be called in any order and from
 * any thread. Caller-supplied strings are only inserted into format placeholders; a null argument
 * becomes an empty string in the result.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The short text says that distribution systems with more than one heat generator are only
        /// considered once the matching licence is present. The HTML part carries a separate fixed
        /// sentence directing the user to the sales department, so the two texts differ here.
        /// </summary>
        public static DitaText HZ_LizenzFür_MultiKessel_fehlt()
        {
            // The CSS braces in the template are doubled because string.Format would treat a
            // single brace as the start of a format item and throw FormatException. {0} is the
            // only real placeholder, and the string after the template fills it. The same template
            // and escaping are repeated in every method below, so a change to the page layout has
            // to be made in each copy.
            return new DitaText(@"Systemy dystrybucji z więcej niż jednym generatorem ciepła są brane pod uwagę tylko po uzyskaniu odpowiedniej licencji.",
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
</html>", "Aby uzyskać więcej informacji, prosimy o kontakt z działem sprzedaży Talrovel: vertrieb@vendor.example."), "HZ_LizenzFür_MultiKessel_fehlt");
        }

        /// <summary>
        /// A message with no parameters saying that each heat generator needs at least one
        /// circulation loop. The same sentence is used for both the short text and the HTML
        /// paragraph.
        /// </summary>
        public static DitaText HZ_Mindestens1ZirkulationsKreis()
        {
            // The short text is a verbatim literal. The @ prefix only makes the string verbatim,
            // and the text contains no quotes or braces that would need escaping.
            return new DitaText(@"Ze względów technicznych dla każdego generatora ciepła wymagany jest co najmniej jeden obieg cyrkulacyjny.",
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
</html>", "Ze względów technicznych dla każdego generatora ciepła wymagany jest co najmniej jeden obieg cyrkulacyjny."), "HZ_Mindestens1ZirkulationsKreis");
        }

        /// <summary>
        /// Both parameters appear only in the short text. The detail sentence ("check the entries")
        /// has no placeholders, so the arguments passed to its Format call do not show up anywhere
        /// in it.
        /// </summary>
        public static DitaText HZ_Mindest_Leistung_Hinweis(string leistung, string minleistung)
        {
            // leistung fills {0} and minleistung fills {1}. With "5 kW" and "10 kW" the text reads
            // "Wymagany wynik 5 kW jest mniejszy niż 10 kW." The method does not compare the
            // values; the caller decides when the message applies.
            return new DitaText(string.Format(@"Wymagany wynik {0} jest mniejszy niż {1}.", leistung, minleistung),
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
</html>", string.Format(@"Sprawdź wprowadzone wpisy.", leistung, minleistung)), "HZ_Mindest_Leistung_Hinweis");
        }

        /// <summary>
        /// Three parameters map by position to {0}, {1} and {2} in the short text. Swapping the
        /// argument order at a call site would silently swap the values in the sentence, because
        /// they are all plain strings.
        /// </summary>
        public static DitaText HZ_Mindest_Massenstrom_Hinweis(string massenstrom, string leistung, string minmassenstrm)
        {
            // With massenstrom "0.1 kg/s", leistung "2 kW" and minmassenstrm "0.2 kg/s", the text
            // reads that the required mass flow 0.1 kg/s for the consumer with 2 kW is less than
            // 0.2 kg/s. The units come only from the caller's strings.
            return new DitaText(string.Format(@"Wymagany przepływ masowy {0} dla odbiorcy z {1} jest mniejszy niż {2}.", massenstrom, leistung, minmassenstrm),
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
</html>", string.Format(@"Sprawdź wprowadzone wpisy.", massenstrom, leistung, minmassenstrm)), "HZ_Mindest_Massenstrom_Hinweis");
        }

        /// <summary>
        /// This is the plural form, for one or more mixer circuits that were not recognised. It is
        /// distinct from the singular method below: the two names differ in number and
        /// capitalisation, and each passes its own exact spelling as the key.
        /// </summary>
        public static DitaText HZ_MischerSchaltungenNichtErkannt()
        {
            // The short text and the HTML paragraph are the same sentence.
            return new DitaText(@"Jeden lub więcej obiegów mieszaczy nie zostało rozpoznanych.",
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
</html>", "Jeden lub więcej obiegów mieszaczy nie zostało rozpoznanych."), "HZ_MischerSchaltungenNichtErkannt");
        }


        /// <summary>
        /// This is the singular mixer-circuit message. Its short text has no final full stop,
        /// unlike most other messages in this file. The detail advises checking that the consumers
        /// are not supplied by different hydraulic circuits.
        /// </summary>
        public static DitaText HZ_MischerschaltungNichtErkannt()
        {
            // The short text and the detail differ here: the first states the problem and the
            // second gives the check to perform.
            return new DitaText(@"Nie można rozpoznać obwodu mieszacza",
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
</html>", "Sprawdź, czy odbiorniki nie są zasilane przez różne obwody hydrauliczne."), "HZ_MischerschaltungNichtErkannt");
        }     

        /// <summary>
        /// Reports that a buffer storage design lacks the charging capacity value. The same fixed
        /// sentence is used for both texts.
        /// </summary>
        public static DitaText HZ_NachladeLeistungPufferspeicherFehlt()
        {
            // No placeholders and no Format call on the short text, so it is passed to DitaText
            // exactly as written.
            return new DitaText(@"W przypadku projektu zbiornika buforowego brakuje specyfikacji pojemności ładowania.",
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
</html>", "W przypadku projektu zbiornika buforowego brakuje specyfikacji pojemności ładowania."), "HZ_NachladeLeistungPufferspeicherFehlt");
        }

        /// <summary>
        /// anteilInProzent is inserted directly before a literal % sign. The caller should
        /// therefore pass only the number: "80" gives "pokrywa 80% maksymalnego zapotrzebowania",
        /// while "80%" would show two percent signs.
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerAnteilBedarf(string anteilInProzent)
        {
            // The same formatted sentence is built twice, once for the short text and once for the
            // HTML paragraph.
            return new DitaText(string.Format(@"Generator ciepła pokrywa {0}% maksymalnego zapotrzebowania.", anteilInProzent),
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
</html>", string.Format(@"Generator ciepła pokrywa {0}% maksymalnego zapotrzebowania.", anteilInProzent)), "HZ_QAbgabeWaermeErzeugerAnteilBedarf");
        }


        /// <summary>
        /// Reports that no output power has been entered for the heat generator. The detail adds
        /// that the pipe network is then sized only from the total power of the consumers.
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerNichtAngegeben()
        {
            // Both texts are fixed literals; only the HTML one goes through string.Format to fill
            // the template.
            return new DitaText(@"Nie wprowadzono jeszcze mocy wyjściowej dla generatora ciepła.",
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
</html>", "Moc wyjściowa generatora ciepła nie została określona. Sieć rurociągów jest wymiarowana wyłącznie na podstawie łącznej mocy odbiorników."), "HZ_QAbgabeWaermeErzeugerNichtAngegeben");
        }



        /// <summary>
        /// Takes the generator output and the largest consumer's output as preformatted strings.
        /// The template adds no unit of its own, so any unit text must already be part of the
        /// arguments.
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            // erzeugerLeistungInkW fills the first pair of parentheses and verbraucherLeistungInkW
            // the second. The same sentence is repeated as the HTML paragraph.
            return new DitaText(string.Format(@"Wydajność generatora ciepła ({0}) nie jest wystarczająca do zasilania największego odbiornika ({1}).", erzeugerLeistungInkW, verbraucherLeistungInkW),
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
</html>", string.Format(@"Wydajność generatora ciepła ({0}) nie jest wystarczająca do zasilania największego odbiornika ({1}).", erzeugerLeistungInkW, verbraucherLeistungInkW)), "HZ_QAbgabeWaermeErzeugerZuKlein");
        }

        /// <summary>
        /// bauteilName is shown inside double quotes in the short text. In a verbatim string those
        /// quotes are written as doubled quote characters, and they appear as single quotes in the
        /// output.
        /// </summary>
        public static DitaText HZ_RegulierVentilNichtEinstellbar(string bauteilName)
        {
            // The detail sentence ("this element cannot be regulated") has no placeholder, so the
            // component name appears only in the short text.
            return new DitaText(string.Format(@"Nie można wyregulować zaworu regulacyjnego ""{0}"", sprawdź komponent.", bauteilName),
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
</html>", string.Format(@"Regulacja tego elementu nie jest możliwa.", bauteilName)), "HZ_RegulierVentilNichtEinstellbar");
        }

        /// <summary>
        /// Reports that a thermostatic valve does not support the selected XP band, naming both the
        /// component and the control difference. The same two-placeholder sentence is written out
        /// in full twice.
        /// </summary>
        public static DitaText HZ_RegulierVentilXpBandError(string bauteilName, string regelDifferenz)
        {
            // The format string sits on its own line, with the arguments on the next, purely for
            // layout. bauteilName fills {0} and regelDifferenz fills {1}, both shown in quotes.
            return new DitaText(string.Format(
                @"Zawór termostatyczny ""{0}"" nie obsługuje pasma XP ""{1}"". Wybierz inny zawór termostatyczny lub zakres XP."
                , bauteilName, regelDifferenz),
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
    @"Zawór termostatyczny ""{0}"" nie obsługuje pasma XP ""{1}"". Wybierz inny zawór termostatyczny lub zakres XP.", bauteilName, regelDifferenz)), "HZ_RegulierVentilXpBandError");
        }

        /// <summary>
        /// Reports that a short pipe section must be planned between the end element and the
        /// distributor. The same fixed sentence is used for both texts.
        /// </summary>
        public static DitaText HZ_RohrstueckZwischenStopfenUndVerteiler()
        {
            // The parentheses around "krótki" are literal text, not format syntax, so they need no
            // escaping.
            return new DitaText(@"Ze względów technicznych oprogramowania należy zaplanować (krótki) odcinek rury między elementem końcowym a rozdzielaczem.",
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
</html>", "Ze względów technicznych oprogramowania należy zaplanować (krótki) odcinek rury między elementem końcowym a rozdzielaczem."), "HZ_RohrstueckZwischenStopfenUndVerteiler");
        }


        /// <summary>
        /// Reports that sub-sections cannot be designed because the mass flow could not be
        /// determined. The detail asks the user to check the drawn network.
        /// </summary>
        public static DitaText HZ_TeilstreckenMassenstromNichtGesetzt()
        {
            // The inner string.Format call has no arguments and no placeholders, so it returns its
            // format string unchanged. Adding a brace to that text would make it throw unless the
            // brace is doubled.
            return new DitaText(@"Nie można zaprojektować częściowych sekcji, ponieważ nie można określić przepływu masowego.",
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
</html>", string.Format(@"Sprawdź narysowaną sieć.")), "HZ_TeilstreckenMassenstromNichtGesetzt");
        }

        /// <summary>
        /// Reports a section without mass flow. Its short text and detail are the same sentence,
        /// and neither takes a parameter.
        /// </summary>
        public static DitaText HZ_TeilstreckeOhneMassenstrom()
        {
            // As above, the one-argument Format call returns the literal unchanged, and the result
            // then fills {0} of the HTML template.
            return new DitaText(@"Sekcja bez przepływu masowego: sprawdź narysowaną sieć.",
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
</html>", string.Format(@"Sekcja bez przepływu masowego: sprawdź narysowaną sieć.")), "HZ_TeilstreckeOhneMassenstrom");
        }

        /// <summary>
        /// Asks the user to check the combination of valve manufacturer and controller
        /// manufacturer. Both names are quoted in the short text only.
        /// </summary>
        public static DitaText HZ_ThermostatkopfPasstNichtZumVentil(string ventilhersteller, string reglerhersteller)
        {
            // ventilhersteller fills {0} and reglerhersteller fills {1}. The detail sentence asks
            // whether the combination is permitted and whether extra accessories might be needed,
            // and contains neither name.
            return new DitaText(string.Format(@"Należy sprawdzić kombinację producenta zaworu ""{0}"" i sterownika ""{1}"".", ventilhersteller, reglerhersteller),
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
</html>", string.Format(@"Należy sprawdzić, czy ta kombinacja jest dopuszczalna i czy mogą być wymagane dodatkowe akcesoria.", ventilhersteller, reglerhersteller)), "HZ_ThermostatkopfPasstNichtZumVentil");
        }

        /// <summary>
        /// Reports an invalid pipe routing that combines hydraulic sections in a way that is not
        /// allowed. It takes no parameters, and the detail only says to check the network.
        /// </summary>
        public static DitaText HZ_UngueltigeLeitungsfuehrung()
        {
            // The short text is a fixed literal; the HTML detail passes through a placeholder-free
            // Format call.
            return new DitaText(@"Nieprawidłowy przebieg rur z niedozwoloną kombinacją sekcji hydraulicznych.",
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
</html>", string.Format(@"Sprawdź sieć.")), "HZ_UngueltigeLeitungsfuehrung");
        }

        /// <summary>
        /// kvWert appears at the end of the short text, after a colon. An empty or null argument
        /// leaves the sentence ending with ": .".
        /// </summary>
        public static DitaText HZ_UngueltigerKvWert(string kvWert) 
        {
            // The detail sentence asks the user to check the KV value set on the component and
            // does not repeat the value itself.
            return new DitaText(string.Format(@"Komponent ma nieprawidłową wartość KV: {0}.", kvWert),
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
</html>", string.Format(@"Sprawdź wartość KV ustawioną dla komponentu.", kvWert)), "HZ_UngueltigerKvWert");
        }

        /// <summary>
        /// Reports that a consumer's supply and return must connect to the control equipment of the
        /// same hydraulic section. It takes no parameters.
        /// </summary>
        public static DitaText HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten()
        {
            // The short text states the rule and the detail tells the user to check the routing of
            // supply and return; the two texts differ.
            return new DitaText(@"Zasilanie i powrót odbiornika muszą być podłączone do technologii regulacji tej samej sekcji hydraulicznej.",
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
</html>", string.Format(@"Sprawdź, czy zasilanie i powrót odbiornika są kierowane do tej samej technologii regulacji.")), "HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten");
        }

        /// <summary>
        /// bauteilName is quoted in the short text as the consumer type. The detail states the rule
        /// that a consumer must be connected either not at all or completely.
        /// </summary>
        public static DitaText HZ_VerbraucherNichtVollständigAngeschlossen(string bauteilName)
        {
            // The detail Format call has no placeholder, so bauteilName is not shown in the HTML
            // part.
            return new DitaText(string.Format(@"Odbiornik typu ""{0}"" nie jest w pełni podłączony.", bauteilName),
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
</html>", string.Format(@"Odbiornik nie może być w ogóle podłączony lub musi być podłączony całkowicie.", bauteilName)), "HZ_VerbraucherNichtVollständigAngeschlossen");
        }

        /// <summary>
        /// Reports a consumer with no power entered, naming the consumer in quotes in the short
        /// text only.
        /// </summary>
        public static DitaText HZ_VerbraucherOhneLeistung(string bauteil)
        {
            // The detail sentence asks the user to adjust the power at the consumer and uses none
            // of the arguments.
            return new DitaText(string.Format(@"W odbiorniku ""{0}"" nie wprowadzono mocy.", bauteil),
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
</html>", string.Format(@"Dostosuj moc w odbiorniku.", bauteil)), "HZ_VerbraucherOhneLeistung");
        }

        /// <summary>
        /// States that the primary flow temperature must be higher than the secondary one. The two
        /// temperatures fill {0} and {1} of the short text in the order given.
        /// </summary>
        public static DitaText HZ_WT_PrimaerGroesserSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            // The method only formats text and does no comparison. The detail, which contains no
            // placeholders, asks the user to check the heat exchanger's inlet and outlet
            // temperatures.
            return new DitaText(string.Format(@"Temperatura zasilania pierwotnego {0} musi być wyższa niż temperatura zasilania wtórnego {1}.", primäreVorlaufTemperatur, sekundäreVorlaufTemperatur),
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
</html>", string.Format(@"Należy sprawdzić temperatury na wlocie i wylocie wymiennika ciepła.",
                primäreVorlaufTemperatur, sekundäreVorlaufTemperatur)), "HZ_WT_PrimaerGroesserSekundaerTemperatur");
        }

        /// <summary>
        /// Reports that no pump was found in a circulation loop. Unlike the methods above, its name
        /// and key have no HZ_ prefix.
        /// </summary>
        public static DitaText InDemZirkulationskreisWurdeKeinePumpeGefunden()
        {
            // The detail text asks the user to add a pump to the circulation loop; neither text
            // takes a parameter.
            return new DitaText(@"W obiegu cyrkulacyjnym nie ma pompy.",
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
</html>", string.Format(@"Dodaj pompę do obiegu cyrkulacyjnego.")), "InDemZirkulationskreisWurdeKeinePumpeGefunden");
        }

        /// <summary>
        /// bauteil is shown in single quotes inside the inliner-section message. Single quotes need
        /// no escaping in a verbatim string.
        /// </summary>
        public static DitaText InlinerBauteilUngueltig(string bauteil)
        {
            // The same formatted sentence is used for the short text and the HTML paragraph.
            return new DitaText(string.Format(@"Nieprawidłowy komponent: '{0}' w sekcji inliner.", bauteil),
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
</html>", string.Format(@"Nieprawidłowy komponent: '{0}' w sekcji inliner.", bauteil)), "InlinerBauteilUngueltig");
        }

        /// <summary>
        /// Reports an inliner head component that has no matching base component. It is the
        /// counterpart of InlinerKopfbauteilFehlt further down.
        /// </summary>
        public static DitaText InlinerFussbauteilFehlt()
        {
            // The text is fixed, and the HTML copy passes through a Format call that has no
            // placeholders.
            return new DitaText(@"Istnieje komponent nagłówka inliner bez odpowiadającego mu komponentu bazowego.",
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
</html>", string.Format(@"Istnieje komponent nagłówka inliner bez odpowiadającego mu komponentu bazowego.")), "InlinerFussbauteilFehlt");
        }

        /// <summary>
        /// States that the inner pipe of an inliner must not be insulated. It takes no parameters,
        /// and the same sentence fills both texts.
        /// </summary>
        public static DitaText InlinerInnenRohrGedaemmt()
        {
            // The short text and the HTML paragraph are identical literals.
            return new DitaText(@"Rura wewnętrzna Inliner nie może być izolowana.",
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
</html>", string.Format(@"Rura wewnętrzna Inliner nie może być izolowana.")), "InlinerInnenRohrGedaemmt");
        }

        /// <summary>
        /// States that no pre-insulated pipe material may be assigned to the inner pipe of an
        /// inliner. This is separate from the insulation message above, and each method has its own
        /// key.
        /// </summary>
        public static DitaText InlinerInnenRohrVorGedaemmt()
        {
            // The same fixed sentence is used for both texts.
            return new DitaText(@"Żaden materiał rury preizolowanej nie może być przypisany do wewnętrznej rury inliner.",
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
</html>", string.Format(@"Żaden materiał rury preizolowanej nie może być przypisany do wewnętrznej rury inliner.")), "InlinerInnenRohrVorGedaemmt");
        }

        /// <summary>
        /// Reports an inliner base component that has no matching head component. It mirrors
        /// InlinerFussbauteilFehlt with the roles reversed.
        /// </summary>
        public static DitaText InlinerKopfbauteilFehlt()
        {
            // Fixed text, identical in the short form and the HTML paragraph.
            return new DitaText(@"Istnieje komponent bazowy inliner bez odpowiadającego mu komponentu głowicy.",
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
</html>", string.Format(@"Istnieje komponent bazowy inliner bez odpowiadającego mu komponentu głowicy.")), "InlinerKopfbauteilFehlt");
        }


        /// <summary>
        /// innenrohrlaenge fills the first parentheses and aussenrohrlaenge the second. The
        /// sentence says the inner section length does not match the sum of the liner pipes, and
        /// the method does no comparison itself.
        /// </summary>
        public static DitaText InlinerLaengeUngueltig(string innenrohrlaenge, string aussenrohrlaenge)
        {
            // Both values arrive as strings, so any rounding or unit is whatever the caller
            // already formatted in.
            return new DitaText(string.Format(@"Długość sekcji wewnętrznej ({0}) nie odpowiada sumie rur okładzinowych ({1}).", innenrohrlaenge, aussenrohrlaenge),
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
</html>", string.Format(@"Długość sekcji wewnętrznej ({0}) nie odpowiada sumie rur okładzinowych ({1}).", innenrohrlaenge, aussenrohrlaenge)), "InlinerLaengeUngueltig");
        }

        /// <summary>
        /// The two pipe names are quoted and separated by a literal "!=". With "A" and "B" the text
        /// ends "'A' != 'B'.".
        /// </summary>
        public static DitaText InlinerRohreMuessenGleichSein(string rohr1, string rohr2)
        {
            // The same formatted sentence fills both the short text and the HTML paragraph.
            return new DitaText(string.Format(@"Różne rury dla dwóch kolejnych sekcji inlinera: '{0}' != '{1}'.", rohr1, rohr2),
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
</html>", string.Format(@"Różne rury dla dwóch kolejnych sekcji inlinera: '{0}' != '{1}'.", rohr1, rohr2)), "InlinerRohreMuessenGleichSein");
        }

        /// <summary>
        /// The signature wraps onto a second line, and its parameters are capitalised, unlike the
        /// other methods. Symbol and Ursache are inserted as given, so the caller supplies the
        /// wording of the cause.
        /// </summary>
        public static DitaText Internal_BauteilFuerSymbolKannNichtErstelltWerden
            (string Symbol, string Ursache)
        {
            // Symbol fills {0} and Ursache fills the "Przyczyna" slot {1} in parentheses. The same
            // internal-error sentence is used for both the short text and the HTML paragraph.
            return new DitaText(string.Format(@"Błąd wewnętrzny: Nie można utworzyć komponentu {0}. (Przyczyna: {1})", Symbol, Ursache),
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
</html>", string.Format(@"Błąd wewnętrzny: Nie można utworzyć komponentu {0}. (Przyczyna: {1})", Symbol, Ursache)), "Internal_BauteilFuerSymbolKannNichtErstelltWerden");
        }
    }
}
