/*
 * Builds the messages shown for heating and piping network checks: generators, circulation
 * circuits, mixer circuits, valves, pipe sections, consumers, heat exchangers and inliner
 * sections. Each message is in French and comes in two forms. Every public static method follows
 * the same three steps: it composes a plain `text` string, wraps a paragraph in a complete HTML
 * page, and returns a `DitaText` built from both strings plus the method's own name. The methods
 * share no state and read no fields, so they can be called in any order and from any thread.
 * Arguments are already-formatted strings, and they are inserted as given.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so its message is fixed. The same `text` value fills both the plain
        /// message and the HTML paragraph, so the two forms cannot drift apart.
        /// </summary>
        public static DitaText HZ_Mindestens1ZirkulationsKreis()
        {
            var text =
                "Pour des raisons techniques, il faut au moins un circuit de circulation par générateur thermique.";
            // A verbatim interpolated string: `""` produces a literal quote, and `{{`/`}}` produce
            // the literal braces of the CSS rule, while single braces mark holes. The string
            // starts with a line break because the content begins on the line after `$@"`. The
            // stylesheet link is relative, so a browser resolves it against the page's base
            // location. Every method below repeats this head unchanged; a style change has to be
            // copied into each one.
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            // `nameof` gives the method name as a compile-time string, so the third argument
            // always matches the method. Renaming the method changes the value passed to
            // `DitaText`.
            return new DitaText(text, textInHtml, nameof(HZ_Mindestens1ZirkulationsKreis));
        }
        /// <summary>
        /// The two values appear only in the plain message. The HTML paragraph carries a generic
        /// hint to check the inputs and contains neither value.
        /// </summary>
        public static DitaText HZ_Mindest_Leistung_Hinweis(string leistung, string minleistung)
        {
            // For example, `leistung` "5 kW" and `minleistung` "8 kW" give "La puissance
            // nécessaire de 5 kW est inférieure à 8 kW." A null argument is interpolated as an
            // empty string, and no exception is thrown.
            var text =
                $"La puissance nécessaire de {leistung} est inférieure à {minleistung}.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier les saisies effectuées."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_Mindest_Leistung_Hinweis));
        }
        /// <summary>
        /// All three parameters are strings and are bound by position, so the compiler cannot catch
        /// swapped arguments. The order is mass flow, then the device's power, then the minimum
        /// mass flow. Swapping them yields a grammatical but wrong sentence.
        /// </summary>
        public static DitaText HZ_Mindest_Massenstrom_Hinweis(string massenstrom, string leistung, string minmassenstrm)
        {
            var text =
                $"Le débit massique nécessaire de {massenstrom} pour l'appareil avec {leistung} est inférieur à {minmassenstrm}.";
            // As in the power hint above, the HTML form shows only the request to check the
            // inputs. The mass flow values stay in the plain text.
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier les saisies effectuées."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_Mindest_Massenstrom_Hinweis));
        }
        /// <summary>
        /// This plural form reports that one or more mixer circuits were not recognized. It reuses
        /// `text` for its HTML, unlike the singular method below, whose HTML adds a separate hint.
        /// </summary>
        public static DitaText HZ_MischerSchaltungenNichtErkannt()
        {
            var text =
                "Un ou plusieurs circuits de mélange n'ont pas été reconnus.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_MischerSchaltungenNichtErkannt));
        }
        /// <summary>
        /// The singular variant. Its plain text has no final period, and its HTML paragraph asks
        /// the user to check that the devices are not fed by different hydraulic circuits.
        /// </summary>
        public static DitaText HZ_MischerschaltungNichtErkannt()
        {
            var text =
                "Le circuit du mélangeur n'a pas pu être détecté";
            // `$@"..."` with no holes yields the literal sentence unchanged, so this hole simply
            // inserts fixed text.
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier que les appareils ne sont pas alimentés par des circuits hydrauliques différents."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_MischerschaltungNichtErkannt));
        }
        /// <summary>
        /// A fixed message about the missing recharge capacity needed to size the buffer tank. The
        /// HTML repeats it through `text`.
        /// </summary>
        public static DitaText HZ_NachladeLeistungPufferspeicherFehlt()
        {
            var text =
                "Pour le dimensionnement du réservoir tampon, il manque l'indication de la capacité de recharge.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_NachladeLeistungPufferspeicherFehlt));
        }
        /// <summary>
        /// The method appends the percent sign itself, so the caller should pass the bare number.
        /// For example, "75" gives "couvre 75% des besoins maximaux.", while passing "75%" would
        /// print "75%%".
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerAnteilBedarf(string anteilInProzent)
        {
            var text =
                $"Le générateur de chaleur couvre {anteilInProzent}% des besoins maximaux.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_QAbgabeWaermeErzeugerAnteilBedarf));
        }
        /// <summary>
        /// The short plain text only says that no output power was entered. The HTML carries the
        /// longer explanation: the pipe network is then sized from the summed power of the devices
        /// alone.
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerNichtAngegeben()
        {
            var text =
                "Aucune puissance de sortie n'a encore été saisie sur le générateur de chaleur.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"La puissance de sortie du générateur de chaleur n'a pas été indiquée. Le dimensionnement du réseau de tuyaux se fait exclusivement à partir de la puissance additionnée des appareils."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_QAbgabeWaermeErzeugerNichtAngegeben));
        }
        /// <summary>
        /// Both parameters are preformatted and are expected to include their unit, because the
        /// sentence places them inside parentheses with no unit of its own. The generator's power
        /// comes first, then that of the largest consumer.
        /// </summary>
        public static DitaText HZ_QAbgabeWaermeErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            var text =
                $"La puissance du générateur de chaleur ({erzeugerLeistungInkW}) ne suffit pas à alimenter le plus gros appareil ({verbraucherLeistungInkW}).";
            // This hole rebuilds the same sentence as `text` instead of referencing it, so the two
            // forms match only as long as both copies are edited together.
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La puissance du générateur de chaleur ({erzeugerLeistungInkW}) ne suffit pas à alimenter le plus gros appareil ({verbraucherLeistungInkW})."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_QAbgabeWaermeErzeugerZuKlein));
        }
        /// <summary>
        /// The component name is wrapped in single quotes in the plain text only. The HTML gives a
        /// generic statement that this component cannot be adjusted.
        /// </summary>
        public static DitaText HZ_RegulierVentilNichtEinstellbar(string bauteilName)
        {
            var text =
                $"La vanne de régulation '{bauteilName}' ne peut pas être réglée, veuillez vérifier le composant.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Le réglage de ce composant n'est pas possible."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_RegulierVentilNichtEinstellbar));
        }
        /// <summary>
        /// The first argument is the valve name, and the second is the XP band value shown in
        /// quotes. With "10 K" as `regelDifferenz`, the message reads "...ne supporte pas la bande
        /// XP de '10 K'...".
        /// </summary>
        public static DitaText HZ_RegulierVentilXpBandError(string bauteilName,string regelDifferenz)
        {
            var text =
                $"La vanne thermostatique '{bauteilName}' ne supporte pas la bande XP de '{regelDifferenz}'. Veuillez choisir un autre robinet thermostatique ou une autre bande XP.";
            // The paragraph duplicates the `text` sentence word for word, including both holes. An
            // edit to the wording must be made in both places.
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La vanne thermostatique '{bauteilName}' ne supporte pas la bande XP de '{regelDifferenz}'. Veuillez choisir un autre robinet thermostatique ou une autre bande XP."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_RegulierVentilXpBandError));
        }
        /// <summary>
        /// A fixed message saying a short pipe piece is required between the terminating component
        /// and a distributor. Both forms use the same `text`.
        /// </summary>
        public static DitaText HZ_RohrstueckZwischenStopfenUndVerteiler()
        {
            var text =
                "Pour des raisons techniques liées au logiciel, il faut prévoir un (court) tronçon de tuyau entre l'élément de construction final et un distributeur.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_RohrstueckZwischenStopfenUndVerteiler));
        }
        /// <summary>
        /// The plain text states that the section cannot be sized because no mass flow could be
        /// determined. The HTML gives only the follow-up request to check the drawn network.
        /// </summary>
        public static DitaText HZ_TeilstreckenMassenstromNichtGesetzt()
        {
            var text =
                "Le tronçon ne peut pas être conçu, car aucun débit massique n'a pu être déterminé.";
            // An interpolated string with no holes; it evaluates to its literal text.
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez vérifier le réseau dessiné."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_TeilstreckenMassenstromNichtGesetzt));
        }
        /// <summary>
        /// The wording is close to the previous method, but here the request to check the network
        /// is already part of `text`. The HTML therefore reuses `text` directly.
        /// </summary>
        public static DitaText HZ_TeilstreckeOhneMassenstrom()
        {
            var text =
                "Tronçon sans débit massique : veuillez vérifier le réseau dessiné.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{text}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_TeilstreckeOhneMassenstrom));
        }
        /// <summary>
        /// The valve manufacturer comes first and the regulator manufacturer second; each is shown
        /// in single quotes. The HTML adds a request to check whether the combination is allowed
        /// and whether extra accessories are needed.
        /// </summary>
        public static DitaText HZ_ThermostatkopfPasstNichtZumVentil(string ventilhersteller, string reglerhersteller)
        {
            var text =
                $"La combinaison du fabricant de la Robinetterie '{ventilhersteller}' et du régulateur '{reglerhersteller}' doit être vérifiée.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier si cette combinaison est autorisée et si d'autres accessoires sont éventuellement nécessaires."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_ThermostatkopfPasstNichtZumVentil));
        }
        /// <summary>
        /// A fixed message about an invalid routing that combines hydraulic sections in a way that
        /// is not allowed.
        /// </summary>
        public static DitaText HZ_UngueltigeLeitungsfuehrung()
        {
            var text =
                "Tracé de conduite erroné avec combinaison non autorisée de sections hydrauliques.";
            // The parentheses around the literal change nothing; the hole inserts the plain
            // string.
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{("Veuillez vérifier le réseau.")}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_UngueltigeLeitungsfuehrung));
        }
        /// <summary>
        /// `kvWert` is printed after a colon exactly as passed, so any number formatting has to
        /// happen before the call. The HTML asks the user to check the configured KV value.
        /// </summary>
        public static DitaText HZ_UngueltigerKvWert(string kvWert)
        {
            var text =
                $"L'élément de construction a une valeur KV non valable : {kvWert}.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier la valeur KV paramétrée pour l'élément de construction."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_UngueltigerKvWert));
        }
        /// <summary>
        /// Takes no input. The HTML restates the rule as an instruction: a device's flow and return
        /// must connect to the same control equipment.
        /// </summary>
        public static DitaText HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten()
        {
            var text =
                "L'appareil doit être relié au départ et au retour à la technique de régulation de la même section hydraulique.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{("Vérifier que l'aller et le retour des appareils sont reliés à la même technique de régulation.")}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten));
        }
        /// <summary>
        /// The argument is placed in the sentence as the device type, in quotes. The HTML states
        /// the rule: a device is either not connected at all or connected completely.
        /// </summary>
        public static DitaText HZ_VerbraucherNichtVollständigAngeschlossen(string bauteilName)
        {
            var text =
                $"L'appareil de type '{bauteilName}' n'est pas entièrement raccordé.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Un appareil doit soit ne pas être raccordé du tout, soit être raccordé complètement."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_VerbraucherNichtVollständigAngeschlossen));
        }
        /// <summary>
        /// Reports a device with no power entered, naming it in quotes. The HTML asks the user to
        /// adjust the device's power.
        /// </summary>
        public static DitaText HZ_VerbraucherOhneLeistung(string bauteil)
        {
            var text =
                $"Aucune prestation n'est saisie dans l'appareil '{bauteil}'.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez adapter la prestation à l'appareil."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_VerbraucherOhneLeistung));
        }
        /// <summary>
        /// The primary flow temperature comes first, and the secondary second. The sentence
        /// requires the primary one to be higher, so swapping the arguments would state the
        /// opposite comparison.
        /// </summary>
        public static DitaText HZ_WT_PrimaerGroesserSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            var text =
                $"La température de départ primaire {primäreVorlaufTemperatur} doit être supérieure à la température de départ secondaire {sekundäreVorlaufTemperatur}.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier les températures à l'entrée et à la sortie de l'échangeur de chaleur."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(HZ_WT_PrimaerGroesserSekundaerTemperatur));
        }
        /// <summary>
        /// The plain text reports the missing pump, and the HTML paragraph gives the instruction to
        /// add one to the circulation circuit.
        /// </summary>
        public static DitaText InDemZirkulationskreisWurdeKeinePumpeGefunden()
        {
            var text =
                "Il n'y a pas de pompe dans le circuit de circulation.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{("Veuillez ajouter une pompe dans le circuit de circulation.")}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(InDemZirkulationskreisWurdeKeinePumpeGefunden));
        }
        /// <summary>
        /// The component name appears after the colon in quotes, in both forms.
        /// </summary>
        public static DitaText InlinerBauteilUngueltig(string bauteil)
        {
            var text =
                $"Composant non valide:'{bauteil}' dans le tronçon Inliner.";
            // This repeats the `text` template in full rather than reusing `text`, so both copies
            // must change together.
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Composant non valide:'{bauteil}' dans le tronçon Inliner."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(InlinerBauteilUngueltig));
        }
        /// <summary>
        /// This method and `InlinerKopfbauteilFehlt` form a pair: this one reports a head element
        /// with no matching foot element, and the other reports the reverse case.
        /// </summary>
        public static DitaText InlinerFussbauteilFehlt()
        {
            var text =
                "Il existe un élément de tête Inliner sans élément de pied correspondant.";
            // A plain string literal in the hole, identical to `text`. Editing one without the
            // other makes the two forms differ.
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Il existe un élément de tête Inliner sans élément de pied correspondant."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(InlinerFussbauteilFehlt));
        }
        /// <summary>
        /// A fixed rule message: the inliner's inner tube must not be insulated. Both forms carry
        /// the same sentence.
        /// </summary>
        public static DitaText InlinerInnenRohrGedaemmt()
        {
            var text =
                "Le tube intérieur de l'inliner ne doit pas être isolé.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Le tube intérieur de l'inliner ne doit pas être isolé."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(InlinerInnenRohrGedaemmt));
        }
        /// <summary>
        /// This differs from the previous method: it forbids assigning a pre-insulated pipe
        /// material to the inner tube, rather than adding insulation to it.
        /// </summary>
        public static DitaText InlinerInnenRohrVorGedaemmt()
        {
            var text =
                "Aucun matériau de tuyau pré-isolé ne doit être attribué au tube intérieur Inliner.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Aucun matériau de tuyau pré-isolé ne doit être attribué au tube intérieur Inliner."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(InlinerInnenRohrVorGedaemmt));
        }
        /// <summary>
        /// The reverse of `InlinerFussbauteilFehlt`: a base element exists without a matching head
        /// element.
        /// </summary>
        public static DitaText InlinerKopfbauteilFehlt()
        {
            var text =
                "Il existe un élément de base Inliner sans élément de tête correspondant.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Il existe un élément de base Inliner sans élément de tête correspondant."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(InlinerKopfbauteilFehlt));
        }
        /// <summary>
        /// The first argument is the inliner section length, and the second the summed length of
        /// the sleeves. Each is shown in parentheses, exactly as passed.
        /// </summary>
        public static DitaText InlinerLaengeUngueltig(string innenrohrlaenge, string aussenrohrlaenge)
        {
            var text =
                $"La longueur du tronçon Inliner ({innenrohrlaenge}) ne correspond pas à la somme des gaines ({aussenrohrlaenge}).";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La longueur du tronçon Inliner ({innenrohrlaenge}) ne correspond pas à la somme des gaines ({aussenrohrlaenge})."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(InlinerLaengeUngueltig));
        }
        /// <summary>
        /// The sentence prints the literal characters `!=` between the two quoted pipe names. For
        /// example, "A" and "B" give "'A' != 'B'."
        /// </summary>
        public static DitaText InlinerRohreMuessenGleichSein(string rohr1, string rohr2)
        {
            var text =
                $"Tubes différents pour deux tronçons Inliner successifs : '{rohr1}' != '{rohr2}'.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tubes différents pour deux tronçons Inliner successifs : '{rohr1}' != '{rohr2}'."}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(InlinerRohreMuessenGleichSein));
        }
        /// <summary>
        /// `Symbol` and `Ursache` keep their capitalized parameter names. Both are inserted into a
        /// message prefixed "Erreur interne", which the HTML repeats in full.
        /// </summary>
        public static DitaText Internal_BauteilFuerSymbolKannNichtErstelltWerden(string Symbol, string Ursache)
        {
            var text =
                $"Erreur interne : Le composant {Symbol} ne peut pas être créé. (Cause : {Ursache})";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Erreur interne : Le composant {Symbol} ne peut pas être créé. (Cause : {Ursache})"}</p>
    </div>
  </body>
</html>";
            return new DitaText(text, textInHtml, nameof(Internal_BauteilFuerSymbolKannNichtErstelltWerden));
        }
        /// <summary>
        /// The `$` prefix on `text` has no holes, so the string is used exactly as written.
        /// </summary>
        public static DitaText Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit()
        {
            var text =
                $"Erreur interne : le diamètre nominal minimal calculé n'est pas défini dans l'appareil de l'unité de régulation de la pression.";
            var textInHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Erreur interne : le diamètre nominal minimal calculé n'est pas défini dans l'appareil de l'unité de régulation de la pression."}</p>
    </div>
  </body>
</html>";
            // The very long method name becomes the third argument unchanged through `nameof`.
            return new DitaText(text, textInHtml, nameof(Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit));
        }
    }
}
