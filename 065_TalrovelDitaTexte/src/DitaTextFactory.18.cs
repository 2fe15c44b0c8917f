/*
 * Builds French user messages for drinking-water installation checks, each returned as a DitaText
 * made from a one-line plain text, a full HTML page and a literal identifier equal to the method's
 * own name. Where a method takes caller strings, they are inserted into the short text and
 * sometimes into a detail sentence. That sentence then becomes the only body paragraph of an HTML
 * template that each method repeats word for word. The methods hold no state and may be called in
 * any order. Most sampling-point messages come in pairs, one for present and one for absent, and
 * the caller picks which to call.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The diameter string is placed only in the short text, right after "DN ". The detail
        /// paragraph is fixed French text, so the value never reaches the HTML. For example, "50"
        /// gives "Diamètre nominal DN 50 trop grand à l'entrée du distributeur d'étage".
        /// </summary>
        public static DitaText TW_EtagenverteilerFalschEingebaut(string teilstreckenNennweite)
        {
            // The outer string.Format fills the template's {0} with the detail sentence. The
            // doubled braces around the CSS rule are escapes that Format turns into single braces;
            // with single braces Format would throw FormatException. The sentence goes in as an
            // argument, not as the format string, so braces in caller values are copied literally.
            // Values are not HTML-encoded, so a character such as < in them becomes part of the
            // markup.
            return new DitaText(
                string.Format(@"Diamètre nominal DN {0} trop grand à l'entrée du distributeur d'étage", teilstreckenNennweite),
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
                    string.Format(@"Veuillez noter qu'un distributeur d'étage n'est prévu que pour être installé à l'intérieur d'un étage. En particulier, le diamètre nominal du tronçon entrant ne doit pas être supérieur au diamètre nominal d'entrée du distributeur.", teilstreckenNennweite)),
                "TW_EtagenverteilerFalschEingebaut");
        }

        /// <summary>
        /// Both values are preformatted strings, each placed as given before " l/min". For example,
        /// "45" and "30" give "Le débit de 45 l/min dépasse la limite de débit de 30 l/min d'une
        /// arrivée." Nothing is compared here, so the caller has already decided that the first
        /// value exceeds the second. Swapping the arguments swaps them in the text without any
        /// error.
        /// </summary>
        public static DitaText TW_Fk5_2ZulaeufeAnschliessen(string förderstromInLtrProMin, string durchflussMengenBegrenzungInLtrProMin)
        {
            // The third constructor argument repeats the method name as a literal. Renaming the
            // method leaves this identifier unchanged unless the literal is edited as well. The
            // HTML paragraph carries only the fixed advice to use both inlets.
            return new DitaText(
                string.Format(@"Le débit de {0} l/min dépasse la limite de débit de {1} l/min d'une arrivée.", förderstromInLtrProMin, durchflussMengenBegrenzungInLtrProMin),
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
                    string.Format(@"Veuillez utiliser les deux arrivées.", förderstromInLtrProMin, durchflussMengenBegrenzungInLtrProMin)),
                "TW_Fk5_2ZulaeufeAnschliessen");
        }

        /// <summary>
        /// Takes no input, so every call builds the same short text, paragraph and identifier.
        /// </summary>
        public static DitaText TW_InlinerTsInMehrAls1Kreis()
        {
            // The short text has no placeholder, so it is passed directly rather than through
            // string.Format. The literal paragraph still goes through the template's Format call,
            // because that call is what turns the escaped CSS braces into single ones.
            return new DitaText(
                "Le premier tronçon Inliner ne peut être inclus que dans un seul circuit de circulation.",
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
                    "Veuillez vérifier le dessin."),
                "TW_InlinerTsInMehrAls1Kreis");
        }

        /// <summary>
        /// The power string is inserted as given and no unit is appended, so any unit must already
        /// be in the caller's string. For example, "12,5 kW" gives "...ne peut pas fournir la
        /// puissance nécessaire de 12,5 kW."
        /// </summary>
        public static DitaText TW_KaelteErzeugerZuKlein(string leistungInkW)
        {
            // Only the short text shows the required power. The HTML paragraph is fixed advice to
            // pick a larger cold-water generator or to connect client-supplied cooling.
            return new DitaText(
                string.Format(@"Le générateur d'eau froide sélectionné ne peut pas fournir la puissance nécessaire de {0}.", leistungInkW),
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
                    string.Format(@"Veuillez choisir un générateur d'eau froide plus grand ou raccorder une production de froid fournie par le client.", leistungInkW)),
                "TW_KaelteErzeugerZuKlein");
        }

        /// <summary>
        /// Parameterless, like the Inliner message above, and it uses the same detail sentence
        /// asking the user to check the drawing.
        /// </summary>
        public static DitaText TW_KeineVerbindungZuPwcKuehler()
        {
            // The short text begins with "Erreur de dessin :", which marks this as a drawing error
            // rather than a sizing result. Both strings are constant, so the output depends on
            // nothing at run time.
            return new DitaText(
                "Erreur de dessin : aucune liaison n'a été trouvée entre le tronçon et le Refroidisseur d'eau froide.",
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
                    "Veuillez vérifier le dessin."),
                "TW_KeineVerbindungZuPwcKuehler");
        }

        /// <summary>
        /// The limit goes in as {0} and the second value goes in parentheses as {1}. For example,
        /// "8" and "12" give "L'adoucissement maximal autorisé de 8 est dépassé (12)." Neither
        /// value is checked or computed here.
        /// </summary>
        public static DitaText TW_MaximalZulässigeEnthärtung(string wasserhärteMax, string wasserhärteDifferenz)
        {
            // The paragraph is fixed advice to check the sodium entry and the permitted limits.
            // The two numbers appear only in the short text.
            return new DitaText(
                string.Format(@"L'adoucissement maximal autorisé de {0} est dépassé ({1}).", wasserhärteMax, wasserhärteDifferenz),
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
                    string.Format(@"Veuillez vérifier l'inscription de la teneur en sodium et les valeurs limites autorisées par le décret sur l'eau potable.", wasserhärteMax, wasserhärteDifferenz)),
                "TW_MaximalZulässigeEnthärtung");
        }

        /// <summary>
        /// Whatever name the caller passes fills both placeholders. The short text ends with a
        /// bracketed standard reference that the HTML paragraph leaves out, so the same statement
        /// reads slightly differently in the two outputs. For example, "TWE 1" gives "Point de
        /// prélèvement PWC à l'entrée de TWE 1 non disponible." followed by the reference.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            // A null name is formatted by string.Format as an empty string. The sentence then
            // reads "...à l'entrée de  non disponible." with a double space, and no exception is
            // thrown.
            return new DitaText(
                string.Format(@"Point de prélèvement PWC à l'entrée de {0} non disponible. [DIN 1988-200 | Paragraphe 3.9]", trinkwassererwärmer),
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
                    string.Format(@"Point de prélèvement PWC à l'entrée de {0} non disponible.", trinkwassererwärmer)),
                "TW_PwcProbenahmestelleEintrittTweNichtVorhanden");
        }

        /// <summary>
        /// This is the present-case twin of the previous method. The two differ only in
        /// "disponible" versus "non disponible" and in where that word sits, and neither one checks
        /// anything itself.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleEintrittTweVorhanden(string trinkwassererwärmer)
        {
            // In the short text "disponible" comes before the name, while the paragraph puts it
            // after. Text that searches these strings for a fixed phrase would need to match both
            // orders.
            return new DitaText(
                string.Format(@"Point de prélèvement PWC disponible à l'entrée de {0}. [DIN 1988-200 | Paragraphe 3.9]", trinkwassererwärmer),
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
                    string.Format(@"Point de prélèvement PWC à l'entrée de {0} disponible.", trinkwassererwärmer)),
                "TW_PwcProbenahmestelleEintrittTweVorhanden");
        }

        /// <summary>
        /// Reports a missing PWC sampling point after the named pressure-boosting installation. The
        /// name appears in both the short text and the paragraph, and only the short text carries
        /// the bracketed reference.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWC après installation de surpression {0} non disponible. [DIN EN 806-2 | Paragraphe 12.2.5]", druckerhöhungsanlage),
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
                    string.Format(@"Point de prélèvement PWC après installation de surpression {0} non disponible.", druckerhöhungsanlage)),
                "TW_PwcProbenahmestelleNachDruckerhöhungsanlageNichtVorhanden");
        }

        /// <summary>
        /// Present-case counterpart of the method above. Its short text and paragraph are worded
        /// the same apart from the trailing reference, and its identifier differs only by the
        /// missing "Nicht".
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWC après installation de surpression {0} disponible. [DIN EN 806-2 | Paragraphe 12.2.5]", druckerhöhungsanlage),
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
                    string.Format(@"Point de prélèvement PWC après installation de surpression {0} disponible.", druckerhöhungsanlage)),
                "TW_PwcProbenahmestelleNachDruckerhöhungsanlageVorhanden");
        }

        /// <summary>
        /// Reports a missing sampling point after the named water softener. The same name fills the
        /// short text and the paragraph. Only the short text ends with the bracketed reference.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWC Après adoucisseur d'eau {0} non disponible. [DIN EN 806-2 | Paragraphe 12.2.5]", wasserenthärtungsanlage),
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
                    string.Format(@"Point de prélèvement PWC Après adoucisseur d'eau {0} non disponible.", wasserenthärtungsanlage)),
                "TW_PwcProbenahmestelleNachWasserenthärtungsanlageNichtVorhanden");
        }

        /// <summary>
        /// Present-case counterpart for the water softener. The short text and the paragraph use
        /// different prepositions before the softener, so they are not copies of each other. Edit
        /// each one separately.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWC selon l'adoucisseur d'eau {0} disponible. [DIN EN 806-2 | Paragraphe 12.2.5]", wasserenthärtungsanlage),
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
                    string.Format(@"Point de prélèvement PWC après adoucisseur d'eau {0} disponible.", wasserenthärtungsanlage)),
                "TW_PwcProbenahmestelleNachWasserenthärtungsanlageVorhanden");
        }

        /// <summary>
        /// Reports a missing sampling point after the named water meter. The value is inserted as
        /// passed into both strings, so an empty string leaves a double space before "non
        /// disponible".
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden(string wasserzaehler)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWC après compteur d'eau {0} non disponible. [DIN EN 806-2 | Paragraphe 12.2.5]", wasserzaehler),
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
                    string.Format(@"Point de prélèvement PWC après compteur d'eau {0} non disponible.", wasserzaehler)),
                "TW_PwcProbenahmestelleNachWasserzählerNichtVorhanden");
        }

        /// <summary>
        /// Present-case counterpart for the water meter. As with the softener pair, the short text
        /// and the paragraph use different prepositions, so a change to one is not carried over to
        /// the other.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleNachWasserzählerVorhanden(string wasserzaehler)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWC selon le compteur d'eau {0} disponible. [DIN EN 806-2 | Paragraphe 12.2.5]", wasserzaehler),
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
                    string.Format(@"Point de prélèvement PWC après compteur d'eau {0} disponible.", wasserzaehler)),
                "TW_PwcProbenahmestelleNachWasserzählerVorhanden");
        }

        /// <summary>
        /// Reports a missing sampling point upstream of the named pressure-boosting installation.
        /// Together with the after-installation pair, this gives four messages for the same
        /// installation name, chosen by position and by presence.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden(string druckerhöhungsanlage)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWC en amont de l'installation de surpression {0} non disponible. [DIN EN 806-2 | Paragraphe 12.2.5]", druckerhöhungsanlage),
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
                    string.Format(@"Point de prélèvement PWC en amont de l'installation de surpression {0} non disponible.", druckerhöhungsanlage)),
                "TW_PwcProbenahmestelleVorDruckerhöhungsanlageNichtVorhanden");
        }

        /// <summary>
        /// Present-case upstream message. Its short text uses "avant" where the paragraph uses "en
        /// amont de", so the two outputs are worded differently even though both take the same
        /// single name.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden(string druckerhöhungsanlage)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWC disponible avant l'installation de surpression {0}. [DIN EN 806-2 | Paragraphe 12.2.5]", druckerhöhungsanlage),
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
                    string.Format(@"Point de prélèvement PWC en amont de l'installation de surpression {0} disponible.", druckerhöhungsanlage)),
                "TW_PwcProbenahmestelleVorDruckerhöhungsanlageVorhanden");
        }

        /// <summary>
        /// Reports a missing sampling point upstream of the named water softener. The paragraph
        /// shortens "l'adoucisseur d'eau" to "l'adoucisseur", so it is not a copy of the short text
        /// without the reference.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden(string wasserenthärtungsanlage)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWC en amont de l'adoucisseur d'eau {0} non disponible. [DIN EN 806-2 | Paragraphe 12.2.5]", wasserenthärtungsanlage),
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
                    string.Format(@"Point de prélèvement PWC en amont de l'adoucisseur {0} non disponible.", wasserenthärtungsanlage)),
                "TW_PwcProbenahmestelleVorWasserenthärtungsanlageNichtVorhanden");
        }

        /// <summary>
        /// Present-case upstream softener message. Here the paragraph keeps the full wording of the
        /// short text and drops only the bracketed reference.
        /// </summary>
        public static DitaText TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden(string wasserenthärtungsanlage)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWC en amont de l'adoucisseur d'eau {0} disponible. [DIN EN 806-2 | Paragraphe 12.2.5]", wasserenthärtungsanlage),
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
                    string.Format(@"Point de prélèvement PWC en amont de l'adoucisseur d'eau {0} disponible.", wasserenthärtungsanlage)),
                "TW_PwcProbenahmestelleVorWasserenthärtungsanlageVorhanden");
        }

        /// <summary>
        /// The value is a pipe-section number shown after "TS-Nr. :" inside parentheses. For
        /// example, "17" gives "(TS-Nr. : 17)" in both the short text and the paragraph.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden(string teilstreckennummer)
        {
            // In the short text "non disponible" comes before the parenthesised number, while the
            // paragraph moves it to the end of the sentence.
            return new DitaText(
                string.Format(@"Point de prélèvement PWH-C non disponible en cas de Raccordement au collecteur de circulation (TS-Nr. : {0}). [DIN EN 806-2 | Paragraphe 12.2.5]", teilstreckennummer),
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
                    string.Format(@"Point de prélèvement PWH-C en cas de Raccordement au collecteur de circulation (TS-Nr. : {0}) non disponible.", teilstreckennummer)),
                "TW_PwhcProbenahmestelleAnbindungZirkusammelleitungNichtVorhanden");
        }

        /// <summary>
        /// Present-case counterpart for the connection to the circulation collector. It keeps the
        /// same "TS-Nr." placeholder layout as the absent case, so a caller can pass the same
        /// section-number string to either method.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden(string teilstreckennummer)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWH-C disponible en cas de Raccordement au collecteur de circulation (TS-Nr. : {0}). [DIN EN 806-2 | Paragraphe 12.2.5]", teilstreckennummer),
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
                    string.Format(@"Point de prélèvement PWH-C en cas de Raccordement au collecteur de circulation (TS-Nr. : {0}) disponible.", teilstreckennummer)),
                "TW_PwhcProbenahmestelleAnbindungZirkusammelleitungVorhanden");
        }

        /// <summary>
        /// This message and its twin begin with "Cellule de prélèvement" where the other messages
        /// say "Point de prélèvement". The section number is inserted the same way as in the
        /// collector-connection pair.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden(string teilstreckennummer)
        {
            return new DitaText(
                string.Format(@"Cellule de prélèvement PWH-C dans le circuit de circulation le moins favorable (TS-Nr. : {0}) non disponible. [DIN EN 806-2 | Paragraphe 12.2.5]", teilstreckennummer),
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
                    string.Format(@"Cellule de prélèvement PWH-C dans le circuit de circulation le moins favorable (TS-Nr. : {0}) non disponible.", teilstreckennummer)),
                "TW_PwhcProbenahmestelleUngünstigsterZirkukreisNichtVorhanden");
        }

        /// <summary>
        /// Present-case message for the least favourable circulation circuit. The short text says
        /// "disponible" and the paragraph says "présente", so the two outputs use different words
        /// for the same state.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden(string teilstreckennummer)
        {
            return new DitaText(
                string.Format(@"Cellule de prélèvement PWH-C disponible dans le circuit de circulation le moins favorable (TS-Nr. : {0}). [DIN EN 806-2 | Paragraphe 12.2.5]", teilstreckennummer),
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
                    string.Format(@"Cellule de prélèvement PWH-C présente dans le circuit de circulation le moins favorable (TS-Nr. : {0}).", teilstreckennummer)),
                "TW_PwhcProbenahmestelleUngünstigsterZirkukreisVorhanden");
        }

        /// <summary>
        /// Reports a missing PWH-C sampling point before the named circulation pump. The pump
        /// string fills both placeholders, and only the short text ends with the bracketed
        /// reference.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden(string pumpe)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWH-C avant la pompe de circulation {0} non disponible. [DIN 1988-200 | Paragraphe 3.9]", pumpe),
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
                    string.Format(@"Point de prélèvement PWH-C avant la pompe de circulation {0} non disponible.", pumpe)),
                "TW_PwhcProbenahmestelleVorZirkuPumpeNichtVorhanden");
        }

        /// <summary>
        /// Present-case counterpart for the circulation pump. It differs from the absent case only
        /// in the negation and in where "disponible" sits within the short text.
        /// </summary>
        public static DitaText TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden(string pumpe)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWH-C disponible avant la pompe de circulation {0}. [DIN 1988-200 | Paragraphe 3.9]", pumpe),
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
                    string.Format(@"Point de prélèvement PWH-C avant la pompe de circulation {0} disponible.", pumpe)),
                "TW_PwhcProbenahmestelleVorZirkuPumpeVorhanden");
        }

        /// <summary>
        /// Reports a missing PWH sampling point at the outlet of the named heater. It mirrors the
        /// PWC entry pair near the top of the class, with outlet in place of entry.
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweNichtVorhanden(string trinkwassererwärmer)
        {
            // The paragraph repeats the short text without the bracketed reference, so the HTML
            // page shows only the bare statement with the inserted name.
            return new DitaText(
                string.Format(@"Point de prélèvement PWH à la sortie de {0} non disponible. [DIN 1988-200 | Paragraphe 3.9]", trinkwassererwärmer),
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
                    string.Format(@"Point de prélèvement PWH à la sortie de {0} non disponible.", trinkwassererwärmer)),
                "TW_PwhProbenahmestelleAustrittTweNichtVorhanden");
        }

        /// <summary>
        /// Present-case outlet message. Unlike most present-case twins, its paragraph keeps the
        /// same word order as the short text and drops only the reference. For example, "TWE 1"
        /// gives "Point de prélèvement PWH disponible à la sortie de TWE 1."
        /// </summary>
        public static DitaText TW_PwhProbenahmestelleAustrittTweVorhanden(string trinkwassererwärmer)
        {
            return new DitaText(
                string.Format(@"Point de prélèvement PWH disponible à la sortie de {0}. [DIN 1988-200 | Paragraphe 3.9]", trinkwassererwärmer),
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
                    string.Format(@"Point de prélèvement PWH disponible à la sortie de {0}.", trinkwassererwärmer)),
                "TW_PwhProbenahmestelleAustrittTweVorhanden");
        }
    }
}
