/*
 * Builds fixed message texts for rule checks, each returned as a DitaText. Every method composes a
 * short plain summary, then wraps a message sentence in the same small HTML page, and passes both
 * strings plus its own name to the DitaText constructor. In the first three methods the HTML
 * paragraph repeats the summary. In the rest, the paragraph holds a separate guidance sentence.
 * Parameterised methods take strings the caller has already formatted and splice them into the
 * texts without computing or checking anything. The methods use only locals and share no state, so
 * they can be called in any order.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Returns a message with no inputs. The HTML paragraph interpolates beschreibungSource, so
        /// both strings handed to DitaText carry the same sentence and cannot drift apart.
        /// </summary>
        public static DitaText ZuvieleRuecklaeufeAnBypass()
        {
            // A plain verbatim literal with no $, so this summary is a constant. It is the text
            // placed both in the DitaText summary field and inside the page below.
            string beschreibungSource = @"Deux tronçons partiels de retour au maximum peuvent être reliés au bypass du mélangeur.";

            // The $@ prefix makes this an interpolated verbatim string. Doubled quotes come out as
            // single quotes. The CSS braces are doubled so they are emitted as literal braces
            // rather than read as holes; a single brace there would not compile. The only hole is
            // beschreibungSource. The result starts with a line break before <html> because the
            // literal opens directly after $@.
            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{beschreibungSource}</p>
    </div>
  </body>
</html>";

            // The identifier comes from nameof, so it always equals this method's name. Renaming
            // the method silently changes the value stored in the DitaText, even though no string
            // literal is edited.
            return new DitaText(beschreibungSource, beschreibung, nameof(ZuvieleRuecklaeufeAnBypass));
        }

        /// <summary>
        /// Same construction as the method above: a constant summary reused verbatim as the HTML
        /// paragraph, with the method name as identifier.
        /// </summary>
        public static DitaText ZuVieleUngueltigeRingleitungen()
        {
            string beschreibungSource = @"Trop de conduites circulaires non valables détectées.";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{beschreibungSource}</p>
    </div>
  </body>
</html>";

            // As in every method here, the arguments go to DitaText in the order summary, HTML
            // page, method name.
            return new DitaText(beschreibungSource, beschreibung, nameof(ZuVieleUngueltigeRingleitungen));
        }

        /// <summary>
        /// Third and last method in this file whose HTML paragraph repeats the summary. Every
        /// method below places a separate sentence in the paragraph instead.
        /// </summary>
        public static DitaText ZuvieleVorlaufTeilstreckenImBypass()
        {
            string beschreibungSource = @"Un tronçon partiel de départ en dérivation peut être suivi au maximum d'un tronçon partiel de départ.";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{beschreibungSource}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(ZuvieleVorlaufTeilstreckenImBypass));
        }

        /// <summary>
        /// The summary reports the allowed range and the measured value. The HTML sentence names
        /// only the two bounds, so fließgeschwindigkeit appears in the summary alone. Example:
        /// geschwMin "0,5", geschwMax "2,0", fließgeschwindigkeit "2,4" give "…de la plage
        /// autorisée de 0,5 - 2,0 (2,4)." followed by the bracketed citation. A null argument
        /// interpolates as an empty string, for instance "de  - 2,0 ()".
        /// </summary>
        public static DitaText AW_DruckleitungFließgeschwindigkeitsbereichverlassen(string geschwMin, string geschwMax, string fließgeschwindigkeit)
        {
            // The hole around geschwMax is split across two lines. The line break lies inside the
            // braces, not in the literal text, so it does not reach the output and the summary
            // stays on one line.
            string beschreibungSource = $@"La Vitesse d'écoulement est en dehors de la plage autorisée de {geschwMin} - {
                geschwMax} ({fließgeschwindigkeit}). [DIN EN 12056-4 | Paragraphe 6.1]";

            // The paragraph hole contains a nested regular $"…" string rather than
            // beschreibungSource. Because that inner string is not verbatim, \' is an ordinary
            // escape that yields an apostrophe, and geschwMin and geschwMax are interpolated a
            // second time into this guidance sentence.
            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Au-delà des dimensionnements définis selon la norme EN 12056-2, il faut tenir compte du fait que la Vitesse d\'écoulement dans la conduite forcée ne doit pas être inférieure à {geschwMin} ou supérieure à {geschwMax}."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_DruckleitungFließgeschwindigkeitsbereichverlassen));
        }

        /// <summary>
        /// No parameters. The summary with its citation tag and the guidance sentence are both
        /// constant, and the nested $"…" in the page has no holes, so it produces the same text on
        /// every call.
        /// </summary>
        public static DitaText AW_DruckleitungInunbelüftetemAnschluss()
        {
            string beschreibungSource = @"Raccordement non autorisé de la conduite sous pression. [DIN EN 12056-4 | Paragraphe 5.2]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Les conduites de pression des stations de relevage des eaux usées ne doivent pas être raccordées aux conduites de chute des eaux usées, mais toujours à la conduite de base ventilée ou à la conduite collectrice."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_DruckleitungInunbelüftetemAnschluss));
        }

        /// <summary>
        /// Constant summary paired with a short, generic guidance sentence. The citation tag
        /// appears only in the summary, never in the HTML page.
        /// </summary>
        public static DitaText AW_DruckleitungunterhalbRSEgrenze()
        {
            string beschreibungSource = @"La conduite de refoulement de la station de relevage des eaux usées doit être amenée avec le fond de la boucle de refoulement au moins au-dessus du niveau de refoulement. [DIN EN 12056-4 | Paragraphe 5.2]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez vérifier le plan."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_DruckleitungunterhalbRSEgrenze));
        }

        /// <summary>
        /// laengemax is the limit and gesamtlaenge the measured length, shown in parentheses.
        /// Example: "4 m" and "5,2 m" give "…plus longue que 4 m (5,2 m)." followed by the
        /// citation. The HTML guidance does not use either value.
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeBelueftet(string laengemax, string gesamtlaenge)
        {
            string beschreibungSource = $@"Une conduite de raccordement individuelle ventilée ne doit pas être plus longue que {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Paragraphe 14.1.3.2]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez vérifier la structure constructive du réseau de tuyaux."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_EinzelanschlussleitungLaengeBelueftet));
        }

        /// <summary>
        /// laengemaxbelueftet is used only in the HTML sentence, as the length allowed once the
        /// line is ventilated. The summary uses the other two values in the same way as the
        /// ventilated variant above.
        /// </summary>
        public static DitaText AW_EinzelanschlussleitungLaengeUnbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            string beschreibungSource = $@"Une conduite de raccordement individuelle non ventilée ne doit pas être plus longue que {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Paragraphe 14.1.3.1]";

            // The inner string starts with a space, a tab and two spaces, and ends with three
            // spaces. These are copied into the paragraph source, and HTML rendering collapses
            // such whitespace when the page is displayed.
            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" \t  Veuillez vérifier la structure constructive du réseau de tuyaux. En aérant la conduite de raccordement individuelle, la longueur peut être portée à {laengemaxbelueftet}.   "}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_EinzelanschlussleitungLaengeUnbelueftet));
        }

        /// <summary>
        /// Both texts are constant. The summary states the rule with a citation tag, and the HTML
        /// gives the matching instruction to connect on each floor.
        /// </summary>
        public static DitaText AW_FallleitungAnschlussDirekteNebenlüftung()
        {
            string beschreibungSource = @"Une ventilation secondaire directe doit être reliée à la colonne de chute à chaque étage. [DIN EN 12056-2 | Paragraphe 4.3.2]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez établir à chaque étage un raccordement entre la conduite de descente et la ventilation secondaire directe."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_FallleitungAnschlussDirekteNebenlüftung));
        }

        /// <summary>
        /// The distances in this message are written into the strings rather than passed in. The 1
        /// m minimum appears in both texts and the 10 m fall height only in the HTML sentence, so a
        /// different threshold means editing both literals here.
        /// </summary>
        public static DitaText AW_FallleitungsverzugAusleitungGrößer10m()
        {
            string beschreibungSource = @"La distance minimale de 1 m devant le coude d'évacuation d'un étirement n'est pas respectée. [DIN 1986-100 | Paragraphe 6.2.2.3]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"A partir d'une hauteur de chute de 10 m, les raccordements dans la zone d'un gauchissement doivent être réalisés avec une distance minimale de 1 m avant le coude côté évacuation d'un gauchissement sur la conduite couchée."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_FallleitungsverzugAusleitungGrößer10m));
        }

        /// <summary>
        /// Counterpart of the message above for the entry bend rather than the exit bend. It uses
        /// the same 1 m distance and 10 m height, also fixed in the strings.
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitung10bis22m()
        {
            string beschreibungSource = @"La distance minimale de 1 m derrière le coude d'arrivée d'un étirage n'est pas respectée. [DIN 1986-100 | Paragraphe 6.2.2.3]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"A partir d'une hauteur de chute de 10 m, les raccordements dans la zone d'un gauchissement doivent être réalisés avec une distance minimale de 1 m derrière le coude d'arrivée d'un gauchissement à la conduite couchée."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_FallleitungsverzugEinleitung10bis22m));
        }

        /// <summary>
        /// Uses the same wording as the entry-bend message above, but with 1,5 m and 22 m
        /// hard-coded. Keep these numbers consistent with the method name's 22 m if either changes.
        /// </summary>
        public static DitaText AW_FallleitungsverzugEinleitungGrößer22m()
        {
            string beschreibungSource = @"La distance minimale de 1,5 m derrière le coude d'arrivée d'un étirement n'est pas respectée. [DIN 1986-100 | Paragraphe 6.2.2.4]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"A partir d'une hauteur de chute de 22 m, les raccordements dans la zone d'un gauchissement doivent être réalisés avec une distance minimale de 1,5 m derrière le coude d'arrivée d'un gauchissement à la conduite couchée."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_FallleitungsverzugEinleitungGrößer22m));
        }

        /// <summary>
        /// The "&lt;=" is part of the plain summary only. The HTML page here holds a different
        /// generic sentence, so that character is never placed into the markup.
        /// </summary>
        public static DitaText AW_FallleitungsverzugKleinerGleich2m()
        {
            string beschreibungSource = @"Les raccordements dans une colonne de chute <=2m ne sont pas autorisés. [DIN 1986-100 | Paragraphe 6.2.2.3]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez vérifier la structure constructive du réseau de tuyaux."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_FallleitungsverzugKleinerGleich2m));
        }

        /// <summary>
        /// The HTML sentence is the summary minus its trailing bracketed tag. Editing one text does
        /// not update the other, because they are separate literals.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungGeberit()
        {
            string beschreibungSource = @"Les conduites de descente sont dimensionnées de manière hydrauliquement optimisée selon les règles de Geberit. [Geberit]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Les conduites de descente sont dimensionnées de manière hydrauliquement optimisée selon les règles de Geberit."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_FallleitungsverzugsBemessungGeberit));
        }

        /// <summary>
        /// Same pairing as the method above: the summary ends with a citation tag, and the HTML
        /// paragraph repeats the sentence without it.
        /// </summary>
        public static DitaText AW_FallleitungsverzugsBemessungStandard()
        {
            string beschreibungSource = @"Les déformations des conduites de chute sont dimensionnées de manière hydrauliquement optimisée selon Prandtl-Colebrook. [DIN EN 12056-2 | Paragraphe 6.6.1]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Les déformations des conduites de chute sont dimensionnées de manière hydrauliquement optimisée selon Prandtl-Colebrook."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_FallleitungsverzugsBemessungStandard));
        }

        /// <summary>
        /// mindestNennweite is placed after "DN ", so the caller passes just the size. For example,
        /// "100" gives "La section minimale de DN 100…". Unlike most messages in this file, this
        /// one has no citation tag.
        /// </summary>
        public static DitaText AW_MindestLueftungsNennweiteWirdNichtEingehalten(string mindestNennweite)
        {
            string beschreibungSource = $@"La section minimale de DN {mindestNennweite} de la conduite de ventilation n'est pas respectée.";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez vérifier les saisies effectuées."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_MindestLueftungsNennweiteWirdNichtEingehalten));
        }

        /// <summary>
        /// Built like AW_EinzelanschlussleitungLaengeUnbelueftet: the limit and measured length go
        /// into the summary, and laengemaxbelueftet goes only into the HTML. The inner sentence
        /// starts with a space and a tab but has no trailing spaces.
        /// </summary>
        public static DitaText AW_ObjektbisEndeDN70Unbelueftet(string laengemax, string gesamtlaenge, string laengemaxbelueftet)
        {
            string beschreibungSource = $@"Une conduite de raccordement non ventilée inférieure ou égale à DN70 ne doit pas être plus longue que {laengemax} ({gesamtlaenge}). [DIN 1986-100 | Paragraphe 14.1.3.3]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" \t  Veuillez vérifier la structure constructive du réseau de tuyaux. En aérant la conduite de raccordement individuelle, la longueur peut être portée à {laengemaxbelueftet}."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_ObjektbisEndeDN70Unbelueftet));
        }

        /// <summary>
        /// The summary ends with a bracketed tag. The HTML sentence is a slightly reworded copy of
        /// the summary without that tag.
        /// </summary>
        public static DitaText AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss()
        {
            string beschreibungSource = @"Les objets situés au-dessus du niveau de refoulement ne doivent pas être évacués par un obturateur de refoulement. [Chaudière]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Les objets situés au-dessus du niveau de refoulement ne doivent pas être drainés par un obturateur de refoulement."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_ObjekteOberhalbDerRückstauebeneMitRückstauVerschluss));
        }

        /// <summary>
        /// maxheight is the permitted height difference and versatz the measured one, shown in
        /// parentheses. Example: "1 m" and "1,4 m" give "…dépasser Δh de 1 m (1,4 m)." The guidance
        /// sentence ignores both values and ends with a single trailing space.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheBelueftet(string maxheight, string versatz)
        {
            string beschreibungSource = $@"Une conduite de raccordement ventilée ne doit pas dépasser Δh de {maxheight} ({versatz}). [DIN 1986-100 | Paragraphe 14.1.3.2]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez vérifier la structure constructive du réseau de tuyaux. "}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_ObjektZuFallleitungHoeheBelueftet));
        }

        /// <summary>
        /// Height-based counterpart of the unventilated length message. maxheightbelueftet appears
        /// only in the HTML, and the same leading tab and trailing spaces are kept in the paragraph
        /// source.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungHoeheUnbeluefet(string maxheight, string versatz, string maxheightbelueftet)
        {
            string beschreibungSource = $@"Une conduite de raccordement non ventilée ne doit pas dépasser Δh de {maxheight} ({versatz}). [DIN 1986-100 | Paragraphe 14.1.3.3]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" \t  Veuillez vérifier la structure constructive du réseau de tuyauterie. En aérant la conduite de raccordement individuelle, la hauteur peut être étendue à {maxheightbelueftet}.   "}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_ObjektZuFallleitungHoeheUnbeluefet));
        }

        /// <summary>
        /// The 10 m limit is fixed in the text, so only the measured length is passed in. For
        /// example, "12 m" gives "…10 m de long (12 m)."
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeBelueftet(string gesamtlaenge)
        {
            string beschreibungSource = $@"Une conduite de raccordement ventilée ne doit pas dépasser 10 m de long ({gesamtlaenge}). [DIN 1986-100 | Paragraphe 14.1.3.2]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez vérifier la structure constructive du réseau de tuyaux. "}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_ObjektZuFallleitungtLaengeBelueftet));
        }

        /// <summary>
        /// Unlike the ventilated case above, the limit here is a parameter, maxlaenge, placed
        /// before the measured gesamtlaenge in parentheses.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungtLaengeUnbelueftet(string maxlaenge, string gesamtlaenge)
        {
            string beschreibungSource = $@"Une conduite de raccordement non ventilée ne doit pas être plus longue que {maxlaenge} ({gesamtlaenge}). [DIN 1986-100 | Paragraphe 14.1.3.3]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez vérifier la structure constructive du réseau de tuyaux. "}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_ObjektZuFallleitungtLaengeUnbelueftet));
        }

        /// <summary>
        /// The 270° limit is fixed in the summary. gesamtwinkel is the measured total deviation,
        /// shown in parentheses, for example "(315°)". The HTML sentence contains a run of spaces
        /// between its two sentences, which a renderer shows as one space.
        /// </summary>
        public static DitaText AW_ObjektZuFallleitungUmlenkungUnbelueftet(string gesamtwinkel)
        {
            string beschreibungSource = $@"Une conduite de raccordement non ventilée ne doit pas avoir plus de 270° de déviation ({gesamtwinkel}). [DIN 1986-100 | Paragraphe 14.1.3.1]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez vérifier la structure constructive du réseau de conduites.      Une aération de la conduite de raccordement permet de supprimer la limitation des déviations maximales. "}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_ObjektZuFallleitungUmlenkungUnbelueftet));
        }

        /// <summary>
        /// Both texts are constant and carry no citation tag. The HTML only asks the user to check
        /// the drawing.
        /// </summary>
        public static DitaText AW_RSE_KanalanbindungOberhalb()
        {
            string beschreibungSource = @"Le raccordement à la canalisation se trouve au-dessus du niveau de refoulement.";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez vérifier le dessin."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_RSE_KanalanbindungOberhalb));
        }

        /// <summary>
        /// Same pattern as the method above: a constant summary with no citation and the same
        /// one-line request to check the drawing.
        /// </summary>
        public static DitaText AW_RSE_LüftungspunktUnterhalb()
        {
            string beschreibungSource = @"Points d'extrémité de ventilation ou vannes de ventilation en dessous du niveau de refoulement.";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez vérifier le dessin."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_RSE_LüftungspunktUnterhalb));
        }

        public static DitaText AW_RSE_ObjekteunterhalbohneAHA()
        {

            // The summary states two options and cites its source. The HTML sentence covers only
            // one of those options and is longer than the summary.
            string beschreibungSource = @"Les objets de drainage situés en dessous du niveau de refoulement doivent être drainés par une station de relevage ou nécessitent un obturateur anti-refoulement pour la protection contre les eaux de refoulement. [DIN EN 12056-4 | Paragraphe 4]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La protection contre le refoulement est assurée par des stations de relevage des eaux usées avec boucle de refoulement (voir images 1 et 2). Seule la version avec boucle de refoulement offre un degré élevé de sécurité contre le refoulement."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_RSE_ObjekteunterhalbohneAHA));
        }

        public static DitaText AW_RückstauVerschlussOhneBeruhigungsstrecke()
        {
            // The 1 m calming length is written into both texts. The summary and the HTML use
            // different words for the same fitting.
            string beschreibungSource = @"Un tronçon de stabilisation d'au moins 1 m doit être prévu avant et après un clapet anti-retour. [Chaudière]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Un tronçon de stabilisation d'au moins 1 m doit être prévu avant et après un obturateur de retenue."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_RückstauVerschlussOhneBeruhigungsstrecke));
        }

        public static DitaText AW_SammelanschlussleitungUnterschiedlicheNutzung()
        {
            // Constant summary with a citation. The HTML offers two ways to resolve the conflict:
            // change the usage type or restructure the network.
            string beschreibungSource = @"Il est interdit de raccorder différentes utilisations à une conduite de raccordement collective. [DIN 1986-100 | Paragraphe 14.1.3.3]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez modifier le type d'utilisation ou adapter la structure du réseau de tuyaux en conséquence."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_SammelanschlussleitungUnterschiedlicheNutzung));
        }

        public static DitaText AW_SammelGrundLeitungMit90GradWinkel(string teilstreckenTyp)
        {
            // teilstreckenTyp is placed between single quotes. For example, "X" gives "…dans un
            // tronçon de type 'X'…". The ≤ 45° limit is fixed in the summary, and the HTML
            // sentence restates it as 45-degree fittings without using the parameter.
            string beschreibungSource = $@"Les changements de direction dans un tronçon de type '{teilstreckenTyp}' ne peuvent être réalisés qu'avec des coudes ≤ 45°. [DIN 1986-100 | Paragraphe 6.1.6]";

            string beschreibung = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez utiliser uniquement des coudes et des tés avec des angles de 45 degrés."}</p>
    </div>
  </body>
</html>";

            return new DitaText(beschreibungSource, beschreibung, nameof(AW_SammelGrundLeitungMit90GradWinkel));
        }
    }
}
