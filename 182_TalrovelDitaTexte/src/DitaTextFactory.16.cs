/*
 * Builds Italian-language DitaText messages for drinking-water checks: sampling points that are
 * present or missing, exceeded softening, rings without turbulent flow, and missing shut-off
 * valves or strainers. Each static method returns a new DitaText built from three strings: a
 * one-line summary, an HTML page with the detailed text, and a key literal equal to the method's
 * own name. Callers pass values that are already formatted as strings, and those values are
 * inserted as they are. The methods share no state and can be called in any order. The HTML head
 * is the same in every method, so a change to it has to be repeated in each one.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;


    /// <summary>
    ///     Fabrikklasse um <see cref="DitaText" />  zu erzeugen.
    /// </summary>
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Creates the message for exceeded softening. Only the summary uses the two arguments; the
        /// HTML paragraph is fixed text asking the user to check the sodium content input and the
        /// permitted limits. Example: wasserhärteMax "20 °dH" and wasserhärteDifferenz "5 °dH" give
        /// the summary "L'addolcimento massimo consentito di 20 °dH è superato (5 °dH)." A null
        /// argument is inserted as an empty string, which is how C# interpolation treats null.
        /// </summary>
        public static DitaText TW_MaximalZulässigeEnthärtung(string wasserhärteMax, string wasserhärteDifferenz)
        {
            // The second argument is a verbatim interpolated string, so each literal quote inside
            // the HTML is written as a doubled quote. The CSS braces are doubled so they are not
            // read as interpolation holes. The string starts with a line break, so the HTML text
            // begins with a newline. The stylesheet link is relative, so it resolves against
            // wherever the HTML is loaded. The inner $"..." inside the paragraph is the only place
            // where message text goes.
            return new DitaText(
                $"L'addolcimento massimo consentito di {wasserhärteMax} è superato ({wasserhärteDifferenz}).",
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
        <p class=""p"">{$"Controllare l'immissione del contenuto di sodio e i valori limite consentiti dall'ordinanza sull'acqua potabile."}</p>
    </div>
  </body>
</html>",
                "TW_MaximalZulässigeEnthärtung");
        }

        /// <summary>
        /// Creates the message saying that the PWC sampling point at the inlet of the given
        /// component is not available. The summary ends with a bracketed standard reference, and
        /// the HTML paragraph repeats the sentence without it. Example: "Boiler 1" gives "Punto di
        /// campionamento PWC all'ingresso di Boiler 1 non disponibile. [...]".
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            // The third argument is a string literal that matches the method name. Renaming the
            // method does not change it, so any lookup that relies on this key keeps using the old
            // text.
            return new DitaText(
                $"Punto di campionamento PWC all'ingresso di {trinkwassererwärmer} non disponibile. [DIN 1988-200 | Paragrafo 3.9]",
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
        <p class=""p"">{$"Punto di campionamento PWC all'ingresso di {trinkwassererwärmer} non disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleEintrittTweNichtVorhanden");
        }

        /// <summary>
        /// Counterpart of the method above for the case where the sampling point exists. Here
        /// "disponibile" comes directly after "PWC", whereas the missing case ends with "non
        /// disponibile". Edit the two methods together so that the paired messages stay parallel.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweVorhanden(string trinkwassererwärmer)
        {
            // The argument is placed into both the summary and the HTML paragraph. Both places
            // must be edited when the wording changes, because neither string is built from the
            // other.
            return new DitaText(
                $"Punto di campionamento PWC disponibile all'ingresso di {trinkwassererwärmer}. [DIN 1988-200 | Paragrafo 3.9]",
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
        <p class=""p"">{$"Punto di campionamento PWC disponibile all'ingresso di {trinkwassererwärmer}."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleEintrittTweVorhanden");
        }

        /// <summary>
        /// Creates the message saying that the PWC sampling point after the given pressure-boosting
        /// unit is not available. The summary uses "secondo" and the HTML uses "dopo", so the two
        /// texts are not identical. The bracketed standard reference appears only in the summary.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
        {
            // The unit's name is inserted twice, once per text. A null argument leaves both texts
            // with an empty gap where the name should be.
            return new DitaText(
                $"Punto di campionamento PWC secondo il sistema di pressurizzazione {druckerhöhungsanlage} non disponibile. [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Punto di campionamento PWC dopo il sistema di pressurizzazione {druckerhöhungsanlage} non disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden");
        }

        /// <summary>
        /// Counterpart of the method above for a sampling point that exists after the
        /// pressure-boosting unit. It differs from the missing case only in dropping "non" before
        /// "disponibile" in both texts.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
        {
            // Built the same way as the other factories: a summary ending in a standard reference,
            // the shared HTML frame with one paragraph, and the literal method name as the key.
            return new DitaText(
                $"Punto di campionamento PWC secondo il sistema di pressurizzazione {druckerhöhungsanlage} disponibile. [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Punto di campionamento PWC dopo il sistema di pressurizzazione {druckerhöhungsanlage} disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden");
        }

        /// <summary>
        /// Creates the message saying that the PWC sampling point after the given water-softening
        /// unit is not available. The summary calls it "sistema di addolcimento dell'acqua" and the
        /// HTML calls it "addolcitore". The capital "Dopo" appears in both texts and follows from
        /// the literals as written.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
        {
            // The argument is inserted into the summary before "non disponibile" and into the HTML
            // paragraph in the same position.
            return new DitaText(
                $"Punto di campionamento PWC Dopo il sistema di addolcimento dell'acqua {wasserenthärtungsanlage} non disponibile. [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Punto di campionamento PWC Dopo l'addolcitore {wasserenthärtungsanlage} non disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden");
        }

        /// <summary>
        /// Counterpart for a sampling point that exists after the softening unit. The summary uses
        /// "secondo" and the HTML uses a lowercase "dopo", so its wording differs from the missing
        /// case.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
        {
            // Same three-part construction. Only the "disponibile" wording separates it from the
            // missing variant.
            return new DitaText(
                $"Punto di campionamento PWC secondo il sistema di addolcimento dell'acqua {wasserenthärtungsanlage} disponibile. [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Punto di campionamento PWC dopo l'addolcitore {wasserenthärtungsanlage} disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden");
        }

        /// <summary>
        /// Creates the message saying that the PWC sampling point after the given water meter is
        /// not available. Here the summary and the HTML sentence match word for word, apart from
        /// the bracketed reference that appears only in the summary. Example: "WZ-01" gives "...
        /// secondo il contatore dell'acqua WZ-01 non disponibile."
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden(string wasserzaehler)
        {
            // The parameter is spelled with "ae" while the method name uses "ä". Both are valid C#
            // identifiers and only the parameter name is used inside the string holes.
            return new DitaText(
                $"Punto di campionamento PWC secondo il contatore dell'acqua {wasserzaehler} non disponibile. [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Punto di campionamento PWC secondo il contatore dell'acqua {wasserzaehler} non disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden");
        }

        /// <summary>
        /// Counterpart for a sampling point that exists after the water meter. The summary says
        /// "secondo" and the HTML says "in base al", so the two sentences are not identical.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerVorhanden(string wasserzaehler)
        {
            // The summary keeps the same bracketed standard reference as the missing variant, so
            // the paired messages cite the same section.
            return new DitaText(
                $"Punto di campionamento PWC secondo il contatore dell'acqua {wasserzaehler} disponibile. [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Punto di campionamento PWC in base al contatore dell'acqua {wasserzaehler} disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleNachWasserzählerVorhanden");
        }

        /// <summary>
        /// Creates the message saying that the PWC sampling point before the given
        /// pressure-boosting unit is not available. The summary uses "prima del sistema di aumento
        /// della pressione" and the HTML uses "a monte del sistema di pressurizzazione". Both
        /// phrasings describe the position upstream of the unit.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
        {
            // Same construction as the other factories. The argument appears once in each text,
            // directly before "non disponibile".
            return new DitaText(
                $"Punto di campionamento PWC prima del sistema di aumento della pressione {druckerhöhungsanlage} non disponibile. [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Punto di campionamento PWC a monte del sistema di pressurizzazione {druckerhöhungsanlage} non disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden");
        }

        /// <summary>
        /// Counterpart for a sampling point that exists before the pressure-boosting unit. Its
        /// summary uses the "a monte" wording instead of "prima del" used in the missing case.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
        {
            // The HTML paragraph says "impianto" where the summary says "sistema". Both strings
            // are literals, so each has to be edited separately.
            return new DitaText(
                $"Punto di campionamento PWC a monte del sistema di pressurizzazione {druckerhöhungsanlage} disponibile. [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Punto di campionamento PWC a monte dell'impianto di pressurizzazione {druckerhöhungsanlage} disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden");
        }

        /// <summary>
        /// Creates the message saying that the PWC sampling point before the given softening unit
        /// is not available. The summary says "prima del sistema di addolcimento" and the HTML says
        /// "a monte dell'addolcitore".
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
        {
            // The argument is inserted into both texts before "non disponibile". The key literal
            // repeats the method name.
            return new DitaText(
                $"Punto di campionamento PWC prima del sistema di addolcimento dell'acqua {wasserenthärtungsanlage} non disponibile. [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Punto di campionamento PWC a monte dell'addolcitore {wasserenthärtungsanlage} non disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden");
        }

        /// <summary>
        /// Counterpart for a sampling point that exists before the softening unit. Its sentences
        /// match the missing case except that "non" is dropped.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
        {
            // Same three-part construction, with the standard reference only in the summary.
            return new DitaText(
                $"Punto di campionamento PWC prima del sistema di addolcimento dell'acqua {wasserenthärtungsanlage} disponibile. [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Punto di campionamento PWC a monte dell'addolcitore {wasserenthärtungsanlage} disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden");
        }

        /// <summary>
        /// Creates the message saying that the PWH-C sampling point at the connection to the
        /// circulation collector is not available. The argument is a section number placed inside
        /// parentheses. Example: "12" gives "(TS n.: 12)" in the summary and "(n. TS: 12)" in the
        /// HTML, because the two texts order the label differently.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden(string teilstreckennummer)
        {
            // Because the number is inserted as a string, any formatting such as leading zeros or
            // ranges comes from the caller. This method passes it through unchanged.
            return new DitaText(
                $"Punto di campionamento PWH-C non disponibile per il collegamento al collettore di circolazione (TS n.: {teilstreckennummer}). [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Punto di campionamento PWH-C per il collegamento al collettore di circolazione (n. TS: {teilstreckennummer}) non disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden");
        }

        /// <summary>
        /// Counterpart for an existing PWH-C sampling point at the circulation collector
        /// connection. Both texts use the "(n. TS: ...)" label form.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden(string teilstreckennummer)
        {
            // The summary puts "disponibile" before the parenthesised number, while the HTML puts
            // it after. The two sentences therefore read differently, even though they carry the
            // same value.
            return new DitaText(
                $"Punto di campionamento PWH-C disponibile per il collegamento al collettore di circolazione (n. TS: {teilstreckennummer}). [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Punto di campionamento PWH-C per il collegamento al collettore di circolazione (n. TS: {teilstreckennummer}) disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden");
        }

        /// <summary>
        /// Creates the message saying that the PWH-C sampling point in the least favourable
        /// circulation circuit is not available. It uses "Cella di campionamento" where the other
        /// sampling-point methods use "Punto di campionamento".
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden(string teilstreckennummer)
        {
            // As in the collector variants, the summary labels the number "TS n.:" and the HTML
            // labels it "n. TS:".
            return new DitaText(
                $"Cella di campionamento PWH-C nel circuito di circolazione meno favorevole (TS n.: {teilstreckennummer}) non disponibile. [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Cella di campionamento PWH-C nel circuito di circolazione meno favorevole (n. TS: {teilstreckennummer}) non disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden");
        }

        /// <summary>
        /// Counterpart for an existing sampling point in the least favourable circuit. The summary
        /// says "disponibile" and the HTML says "presente", so the wording differs between the two
        /// texts.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden(string teilstreckennummer)
        {
            // The section number is inserted once into each text. A null or empty argument leaves
            // empty parentheses after the label.
            return new DitaText(
                $"Cella di campionamento PWH-C disponibile nel circuito di circolazione meno favorevole (TS n.: {teilstreckennummer}). [DIN EN 806-2 | Paragrafo 12.2.5]",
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
        <p class=""p"">{$"Cella di campionamento PWH-C presente nel circuito di circolazione meno favorevole (n. TS: {teilstreckennummer})."}</p>
    </div>
  </body>
</html>",
                "TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden");
        }

        /// <summary>
        /// Creates the message saying that the PWH-C sampling point before the given circulation
        /// pump is not available. The summary uses "prima della" and the HTML uses "a monte della".
        /// It cites a different standard section from the collector and circuit variants.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden(string pumpe)
        {
            // Same construction. The pump argument is inserted directly after "pompa di
            // circolazione" in both texts.
            return new DitaText(
                $"Punto di campionamento PWH-C prima della pompa di circolazione {pumpe} non disponibile. [DIN 1988-200 | Paragrafo 3.9]",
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
        <p class=""p"">{$"Punto di campionamento PWH-C a monte della pompa di circolazione {pumpe} non disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden");
        }

        /// <summary>
        /// Counterpart for an existing sampling point before the circulation pump. It differs from
        /// the missing case only in dropping "non".
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden(string pumpe)
        {
            // The bracketed reference matches the missing variant, so both messages of the pair
            // cite the same section.
            return new DitaText(
                $"Punto di campionamento PWH-C prima della pompa di circolazione {pumpe} disponibile. [DIN 1988-200 | Paragrafo 3.9]",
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
        <p class=""p"">{$"Punto di campionamento PWH-C a monte della pompa di circolazione {pumpe} disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden");
        }

        /// <summary>
        /// Creates the message saying that the PWH sampling point at the outlet of the given
        /// component is not available. It mirrors the PWC inlet method, with "all'uscita di" in
        /// place of "all'ingresso di".
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            // The HTML paragraph repeats the summary without the bracketed reference.
            return new DitaText(
                $"Punto di campionamento PWH all'uscita di {trinkwassererwärmer} non disponibile. [DIN 1988-200 | Paragrafo 3.9]",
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
        <p class=""p"">{$"Punto di campionamento PWH all'uscita di {trinkwassererwärmer} non disponibile."}</p>
    </div>
  </body>
</html>",
                "TW_PwhProbenahmestelleAustrittTweNichtVorhanden");
        }

        /// <summary>
        /// Counterpart for an existing PWH sampling point at the outlet. Here "disponibile" comes
        /// directly after "PWH" in both texts, as in the PWC inlet counterpart.
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweVorhanden(string trinkwassererwärmer)
        {
            // Same three-part construction, using the literal method name as the key.
            return new DitaText(
                $"Punto di campionamento PWH disponibile all'uscita di {trinkwassererwärmer}. [DIN 1988-200 | Paragrafo 3.9]",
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
        <p class=""p"">{$"Punto di campionamento PWH disponibile all'uscita di {trinkwassererwärmer}."}</p>
    </div>
  </body>
</html>",
                "TW_PwhProbenahmestelleAustrittTweVorhanden");
        }

        /// <summary>
        /// Creates the message for a ring that does not reach turbulent flow. The summary combines
        /// a required flow value with a share, and appends " %" to the share itself. Example: "0.3
        /// l/s" and "35" give "... di 0.3 l/s o 35 % della V ...". A caller that passes "35 %"
        /// would therefore produce "35 % %".
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemt(string erforderlicherVolumenstrom, string erreichterAnteil)
        {
            // The HTML paragraph does not use either argument. It holds a fixed checklist in three
            // headed groups: the drawing geometry, the resistances in the ring, and increasing the
            // downstream draw-off.
            return new DitaText(
                $"Un flusso turbolento attraverso l'anello risulta da un'estrazione a valle di {erforderlicherVolumenstrom} o {erreichterAnteil} % della V dietro il divisore di flusso. [TELVIRO]",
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
        <p class=""p"">{$@"Controllare: Disegno geometrico     <ul>
  <li>Il percorso dei tubi nel disegno corrisponde a quello effettivamente previsto?</li>
  <li>È possibile dividere gli anelli per ridurne la lunghezza?</li>
  <li>Quante utenze sono alimentate dalla linea ad anello, se necessario utilizzare uno stub con dispositivo di risciacquo automatico?</li>
</ul>Ridurre le resistenze nell'anello     <ul>
  <li>Sono state inserite correttamente tutte le lunghezze, le deviazioni e le temperature di ingresso dell'acqua (collegamento alla casa)?</li>
  <li>È stato impostato il materiale del tubo da utilizzare?</li>
  <li>Il materiale del tubo è installato in barre o rotoli?</li>
  <li>Saranno utilizzate curve o raccordi?</li>
  <li>I raccordi a T sono stati progettati in base alla direzione del flusso? T-piece nel passaggio o T-piece in uscita?</li>
  <li>Analizzare le perdite di pressione all'interno della tubazione ad anello e, se necessario, ridurre le velocità di flusso nella tubazione ad anello.</li>
</ul>Aumentare la spillatura a valle     <ul>
  <li>Selezionare il limitatore di flusso sul dispositivo di risciacquo automatico.</li>
  <li>Collegare punti di consumo prolungati a valle dell'anello.</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                "TW_RingNichtTurbulentDurchstroemt");
        }

        /// <summary>
        /// Creates the ring message for the case where turbulence comes from a flushing flow rate.
        /// It takes only the required flow value, which appears in the summary. There is no
        /// bracketed standard reference.
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(string erforderlicherVolumenstrom)
        {
            // The HTML checklist has the same structure as the one above, with small wording
            // differences such as "Si prega di controllare" and "circuito ad anello". Changes to
            // one checklist are not carried over to the other, because each is its own literal.
            return new DitaText(
                $"Un flusso turbolento attraverso l'anello risulta da un flusso volumetrico di risciacquo di {erforderlicherVolumenstrom}).",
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
        <p class=""p"">{
                $@"Si prega di controllare: Disegno geometrico     <ul>
  <li>Il percorso delle tubazioni nel disegno corrisponde a quello effettivamente progettato?</li>
  <li>È possibile dividere gli anelli per ridurne la lunghezza?</li>
  <li>Quante utenze sono alimentate dal circuito ad anello, se necessario utilizzare uno stub con dispositivo di risciacquo automatico?</li>
</ul>Ridurre le resistenze nell'anello     <ul>
  <li>Sono state inserite correttamente tutte le lunghezze, le deviazioni e le temperature di ingresso dell'acqua (collegamento alla casa)?</li>
  <li>È stato impostato il materiale del tubo da utilizzare?</li>
  <li>Il materiale del tubo è installato in barre o rotoli?</li>
  <li>Saranno utilizzate curve o raccordi?</li>
  <li>I raccordi a T sono stati progettati in base alla direzione del flusso? T-piece nel passaggio o T-piece in uscita?</li>
  <li>Analizzare le perdite di pressione all'interno della tubazione ad anello e, se necessario, ridurre le velocità di flusso nella tubazione ad anello.</li>
</ul>Aumentare la spillatura a valle     <ul>
  <li>Selezionare il limitatore di flusso sul dispositivo di risciacquo automatico.</li>
  <li>Collegare punti di consumo prolungati a valle dell'anello.</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                "TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung");
        }

        /// <summary>
        /// Creates a fixed message, with no parameters, saying that there are no shut-off valves
        /// directly before and after the pipe separator for maintenance. Every call returns a new
        /// DitaText with identical content.
        /// </summary>
        public static DitaText TW_RohrTrennerAbsperrungFehlt()
        {
            // The summary is a plain literal and the HTML paragraph is an interpolated string
            // without holes. Neither text depends on any input.
            return new DitaText(
                "Per gli interventi di manutenzione non sono previste valvole di intercettazione direttamente a monte e a valle del separatore di tubazioni. [TELVIRO]",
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
        <p class=""p"">{$"Telviro consiglia di prevedere una valvola di intercettazione per i lavori di manutenzione a monte e a valle di un separatore di tubazioni."}</p>
    </div>
  </body>
</html>",
                "TW_RohrTrennerAbsperrungFehlt");
        }
    
        /// <summary>
        /// Creates a fixed message, with no parameters, stating that strainers must be placed
        /// directly upstream of a separation station. The HTML adds a recommendation sentence.
        /// </summary>
        public static DitaText TW_SchmutzfaengerVorTrennstation()
        {
            // Same construction as the separator message. The summary is a plain literal, and the
            // key literal matches the method name.
            return new DitaText(
                "I sifoni devono essere previsti direttamente a monte di una stazione di separazione. [TELVIRO]",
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
        <p class=""p"">{$"Telviro consiglia di prevedere un sifone a monte di una stazione di separazione."}</p>
    </div>
  </body>
</html>",
                "TW_SchmutzfaengerVorTrennstation");
        }
    }
}
