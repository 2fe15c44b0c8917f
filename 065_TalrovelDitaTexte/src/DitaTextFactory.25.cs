/*
 * Builds French-language messages for plumbing-network rule checks and returns each one as a
 * DitaText. A DitaText carries a one-line plain text, a complete HTML page and the name of the
 * method that built it. Each method works alone: it puts its arguments into the plain text, wraps
 * a paragraph in the same HTML skeleton and passes the three values to the DitaText constructor,
 * with no shared state and no required call order. The class is static and partial, so these
 * factory methods sit alongside others of the same class. Several checks have a problem message
 * and a matching _Success message for the passing case.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Message for flushing paths that end at the same outlet but belong to different pressure
        /// stages. The plain text ends with a bracketed source tag. The HTML paragraph repeats the
        /// sentence as a separate literal without that tag, so both copies must be edited together
        /// when the wording changes.
        /// </summary>
        public static DitaText MehrAlsEineDruckstufeInSpuelAnlage()
        {
            // The local named DitaText has the same name as the type. In new DitaText(DitaText,
            // ...) the first DitaText is the type and the argument is this local string.
            string DitaText = "Toutes les voies d'écoulement qui débouchent dans le même Robinet B doivent appartenir au même niveau de pression. [TELVIRO]";
            // The HTML is an interpolated verbatim string. Doubled quotes become single quotes in
            // the attributes, and the doubled braces in the CSS rule become literal braces. Any
            // edit to the template has to keep this escaping. The page declares UTF-8 so the
            // accented French characters are read correctly, and it links commonltr.css by a
            // relative path.
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Toutes les voies d'écoulement qui débouchent dans le même Robinet B doivent appartenir au même niveau de pression."}</p>
    </div>
  </body>
</html>";
            // nameof yields the method name as a compile-time string, here
            // "MehrAlsEineDruckstufeInSpuelAnlage", so renaming the method changes the identifier
            // stored in every message it produces.
            var result = new DitaText(DitaText, DitaHtml, nameof(MehrAlsEineDruckstufeInSpuelAnlage));
            return result;
        }

        /// <summary>
        /// Message for a nominal diameter that grows along a ring compared with the preceding
        /// section. Both diameters arrive as formatted strings and are inserted as given. For
        /// Nennweite1 "32" and Nennweite2 "25" the text reads "... DN 32 est supérieur à DN 25 du
        /// tronçon précédent." A null argument is interpolated as an empty string, leaving "DN "
        /// with nothing after it.
        /// </summary>
        public static DitaText NennweitenVergroesserungImRing(string Nennweite1, string Nennweite2)
        {
            string DitaText = $"Augmentation du diamètre nominal dans l'anneau : DN {Nennweite1} est supérieur à DN {Nennweite2} du tronçon précédent.";
            // The paragraph interpolates the local DitaText, so the HTML shows exactly the plain
            // text, both diameters included, and changing the plain wording changes both outputs
            // at once.
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{DitaText}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(NennweitenVergroesserungImRing));
            return result;
        }

        /// <summary>
        /// Message for a PWH flow path whose non-circulating volume breaks the rule named by
        /// regelName. Both regelName and Volumen are inserted into the plain text exactly as the
        /// caller formatted them. The HTML carries only a fixed explanation and checklist.
        /// </summary>
        public static DitaText PwhLeitungVerstoesstGegen3LiterRegel(string regelName, string Volumen)
        {
            // Volumen appears only in this sentence; the HTML page below does not show the
            // measured value.
            string DitaText = $"La règle {regelName} est dépassée dans le chemin d'écoulement. Volume non circulant : {Volumen} [DIN 1988-200 | Paragraphe 9.1]";
            // The paragraph content is a nested verbatim string whose line breaks and ul/li markup
            // are copied into the page unchanged, so the three things to check render as HTML
            // bullet items.
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Pour la détermination du volume, tous les tronçons non circulants dans le chemin d'écoulement ou l'anneau sont pris en compte. Veuillez vérifier : <ul>
  <li>le Raccordement d'une circulation</li>
  <li>le tracé des conduites</li>
  <li>les dimensions des tronçons</li>
</ul>"}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(PwhLeitungVerstoesstGegen3LiterRegel));
            return result;
        }

        /// <summary>
        /// Passing counterpart of PwhLeitungVerstoesstGegen3LiterRegel. The same regelName fills a
        /// slot in both the plain text and the HTML sentence. No volume is reported because the
        /// check succeeded.
        /// </summary>
        public static DitaText PwhLeitungVerstoesstGegen3LiterRegel_Success(string regelName)
        {
            string DitaText = $"La règle {regelName} est respectée pour toutes les voies d'écoulement PWH. [DIN 1988-200 | Paragraphe 9.1]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Le volume non circulant des voies d'écoulement PWH est inférieur à {regelName}."}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(PwhLeitungVerstoesstGegen3LiterRegel_Success));
            return result;
        }

        /// <summary>
        /// Message for a ring line that has no matching pressure stage. It takes no arguments, and
        /// the HTML paragraph interpolates the plain text, so the two outputs carry identical
        /// wording.
        /// </summary>
        public static DitaText RingleitungOhneZugehoerigeDruckstufe()
        {
            string DitaText = "Conduite circulaire sans niveau de pression correspondant.";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{DitaText}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(RingleitungOhneZugehoerigeDruckstufe));
            return result;
        }

        /// <summary>
        /// Message for a ring that lacks a service shut-off. The plain text gives the short finding
        /// with its bracketed source tag. The HTML gives a longer recommendation to place the valve
        /// in the sections downstream of the flow divider. The inner $"..." has no holes, so it
        /// behaves as a plain literal.
        /// </summary>
        public static DitaText RingMussZweiVavsEnthalten()
        {
            string DitaText = "Anneau sans fermeture de révision. [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Telviro recommande, pour les conduites en boucle, de prévoir un VAV, à des fins de révision, dans les tronçons en aval du Diviseur de débit."}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(RingMussZweiVavsEnthalten));
            return result;
        }

        /// <summary>
        /// Message saying that draw-off profile and ejection time are not calculated for flow paths
        /// with a ring tee. The HTML restates this and lists the two skipped calculations as li
        /// items in a nested verbatim string, so another skipped calculation would be added as
        /// another li line there.
        /// </summary>
        public static DitaText RingTstueckZapfprofilMessage()
        {
            string DitaText = "Pour les voies d'écoulement avec raccord en T de la conduite circulaire, le calcul du profil de prise et du temps d'éjection n'est pas pris en charge.";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Le calcul du profil de prise et du temps d'éjection n'est pas pris en charge pour les voies d'écoulement avec pièce en T de la conduite circulaire. <ul>
  <li>Le calcul du temps d'éjection après stagnation n'est pas effectué.</li>
  <li>Le calcul de la classe de confort VDI6003 n'est pas effectué.</li>
</ul>"}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(RingTstueckZapfprofilMessage));
            return result;
        }

        /// <summary>
        /// Message for a flushing circuit with cold-water circulation that does not hold exactly
        /// one cold-water regulating valve. As in the other fixed-rule messages, the HTML sentence
        /// is a separate literal equal to the plain text minus the bracketed tag.
        /// </summary>
        public static DitaText SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten()
        {
            string DitaText = "Chaque circuit de rinçage avec circulation d'eau froide doit contenir exactement une vanne de régulation d'eau froide. [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Chaque circuit de rinçage avec circulation d'eau froide doit contenir exactement une vanne de régulation d'eau froide."}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(SpuelfliesswegMitPwccMussGenauEinRegulierVentilEnthalten));
            return result;
        }

        /// <summary>
        /// Message for the rule that each flushing flow path holds exactly one A flushing valve. It
        /// differs from the B-valve method below only in the letter, so the two stay in step when
        /// wording changes.
        /// </summary>
        public static DitaText SpuelfliesswegMussGenauEinAVentilEnthalten()
        {
            string DitaText = "Chaque voie d'écoulement de rinçage doit contenir exactement une vanne de rinçage A. [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Chaque voie d'écoulement de rinçage doit contenir exactement une vanne de rinçage A."}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(SpuelfliesswegMussGenauEinAVentilEnthalten));
            return result;
        }

        /// <summary>
        /// B-valve counterpart of the method above, with the same structure and no arguments; every
        /// call returns the same content.
        /// </summary>
        public static DitaText SpuelfliesswegMussGenauEinBVentilEnthalten()
        {
            string DitaText = "Chaque voie d'écoulement de rinçage doit contenir exactement une vanne de rinçage B. [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Chaque voie d'écoulement de rinçage doit contenir exactement une vanne de rinçage B."}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(SpuelfliesswegMussGenauEinBVentilEnthalten));
            return result;
        }

        /// <summary>
        /// Message saying that the start of a flushing flow path is not joined to a PWC section.
        /// The HTML reuses the plain text through interpolation, and neither output carries a
        /// bracketed source tag.
        /// </summary>
        public static DitaText SpuelfliesswegNichtMitPwcVerbunden()
        {
            string DitaText = "Le début de la voie d'écoulement de rinçage n'est pas lié à un tronçon PWC.";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{DitaText}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(SpuelfliesswegNichtMitPwcVerbunden));
            return result;
        }

        /// <summary>
        /// Message for a flushing line placed behind a ring; the HTML literal repeats the plain
        /// sentence without its bracketed tag.
        /// </summary>
        public static DitaText SpuelleitungHinterRing()
        {
            string DitaText = "Les conduites de rinçage ne sont pas prises en charge derrière un anneau. [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Les conduites de rinçage ne sont pas prises en charge derrière un anneau."}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(SpuelleitungHinterRing));
            return result;
        }

        /// <summary>
        /// Message for a flushing-relevant consumer placed inside a ring line. The HTML gives the
        /// remedy rather than the finding. The escaped \" inside the regular interpolated string
        /// produces literal quotation marks around the property name in the page.
        /// </summary>
        public static DitaText SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt()
        {
            string DitaText = "Les appareils nécessitant un rinçage ne sont autorisés qu'en dehors des conduites circulaires. [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez supprimer la propriété \"pertinent pour le rinçage\" dans les propriétés de l'élément de construction de l'appareil ou supprimer la technique de rinçage."}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(SpuelrelevanteVerbraucherSindNurAusserhalbVonRingleitungenErlaubt));
            return result;
        }

        /// <summary>
        /// Message for a measuring unit that cannot be connected to an HS2, with an HTML hint to
        /// choose an HS2 with built-in flow measurement. The hint literal starts with a space,
        /// which browsers collapse when rendering.
        /// </summary>
        public static DitaText Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden()
        {
            string DitaText = "La tour de mesure Control-Plus ne peut pas être reliée à une HS2. [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$" Veuillez choisir une HS2 avec mesure de débit intégrée."}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(Spueltechnik_ControlPlusKannNichtMitHs2VerbundenWerden));
            return result;
        }

        /// <summary>
        /// Message for a final flushing unit without a service shut-off. The HTML recommends a
        /// valve in the preceding section. With no arguments, each call yields identical content.
        /// </summary>
        public static DitaText Spueltechnik_FehlendeAbsperrung()
        {
            string DitaText = "Unité de rinçage finale sans fermeture de révision. [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Telviro recommande, pour les unités de rinçage finales, de prévoir une vanne à siège incliné, à des fins de révision, dans le tronçon précédent."}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(Spueltechnik_FehlendeAbsperrung));
            return result;
        }

        /// <summary>
        /// Message for a valve with no master assigned. The master, slave, leakage-set, logic and
        /// timer-set messages below share one pattern: a fixed sentence ending in an exclamation
        /// mark, repeated in the HTML without the bracketed tag.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderMaster()
        {
            string DitaText = "Un maître n'a pas été attribué à un Robinet, modifiez la propriété de la régulation en ajoutant un composant sur 'Oui' ! [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Un maître n'a pas été attribué à un Robinet, modifiez la propriété de la régulation en ajoutant un composant sur 'Oui' !"}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(Spueltechnik_FehlenderMaster));
            return result;
        }

        /// <summary>
        /// Slave counterpart of the missing-master message; the two sentences differ only in the
        /// role word.
        /// </summary>
        public static DitaText Spueltechnik_FehlenderSlave()
        {
            string DitaText = "Un esclave n'a pas été attribué à un Robinet, modifiez la propriété de la régulation en ajoutant un composant sur 'Oui' ! [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Un esclave n'a pas été attribué à un Robinet, modifiez la propriété de la régulation en ajoutant un composant sur 'Oui' !"}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(Spueltechnik_FehlenderSlave));
            return result;
        }

        /// <summary>
        /// Message for the case where no valve has a leakage set assigned; same fixed-sentence
        /// pattern as the missing-master message.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLeckageset()
        {
            string DitaText = "Un jeu de fuites n'a été attribué à aucun Robinet, modifiez la propriété de la Régulation Ajouter un composant sur 'Oui' ! [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Un jeu de fuites n'a été attribué à aucun Robinet, modifiez la propriété de la Régulation Ajouter un composant sur 'Oui' !"}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(Spueltechnik_KeinVentilMitLeckageset));
            return result;
        }

        /// <summary>
        /// Message for the case where no valve has a logic assigned; same fixed-sentence pattern.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitLogic()
        {
            string DitaText = "Aucune logique n'a été attribuée à un Robinet, modifiez la propriété de la régulation d'un composant sur 'Oui' ! [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Aucune logique n'a été attribuée à un Robinet, modifiez la propriété de la régulation d'un composant sur 'Oui' !"}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(Spueltechnik_KeinVentilMitLogic));
            return result;
        }

        /// <summary>
        /// Message for the case where no valve has a timer set assigned; same fixed-sentence
        /// pattern.
        /// </summary>
        public static DitaText Spueltechnik_KeinVentilMitTimerset()
        {
            string DitaText = "Un set de minuterie n'a été attribué à aucun Robinet, modifiez la propriété de la régulation d'un composant sur 'Oui' ! [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Un set de minuterie n'a été attribué à aucun Robinet, modifiez la propriété de la régulation d'un composant sur 'Oui' !"}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(Spueltechnik_KeinVentilMitTimerset));
            return result;
        }

        /// <summary>
        /// Message for an HS2 whose maximum flushing output is exceeded. The plain text has no
        /// bracketed tag. The HTML suggests changing the DMB or spreading the flushing load over
        /// several flow paths.
        /// </summary>
        public static DitaText Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten()
        {
            string DitaText = "La puissance de rinçage maximale de la HS2 selon les recommandations du fabricant a été dépassée.";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez modifier le DMB ou répartir la puissance de rinçage sur plusieurs voies d'écoulement."}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten));
            return result;
        }

        /// <summary>
        /// Message for unflushed sections whose ambient temperature is above a limit. The count
        /// opens the sentence: AnzahlTeilstrecken "3" and umgebungstemperaturMax "25 °C" give "3 Le
        /// ou les tronçons ne sont pas rincés et ont une température ambiante &gt; 25 °C. [...]".
        /// Both values are strings, so the caller formats the number and the unit. The HTML carries
        /// only the fixed remedy.
        /// </summary>
        public static DitaText Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(string AnzahlTeilstrecken, string umgebungstemperaturMax)
        {
            string DitaText = $"{AnzahlTeilstrecken} Le ou les tronçons ne sont pas rincés et ont une température ambiante > {umgebungstemperaturMax}. [DIN 1988-200 | Paragraphe 3.6]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Rincez les tronçons par des dispositifs de rinçage terminaux ou vérifiez les températures ambiantes." }</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden));
            return result;
        }

        /// <summary>
        /// Message saying that the general regulation connection component is no longer supported.
        /// The HTML instructs entering the regulation directly in the components.
        /// </summary>
        public static DitaText Spueltechnik_VeralteteSymbole()
        {
            string DitaText = "L'élément de construction pour le raccordement général de la régulation n'est plus supporté. ";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez inscrire la régulation directement dans les composants LORRIVAN."}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(Spueltechnik_VeralteteSymbole));
            return result;
        }

        /// <summary>
        /// Message for sporadically used components connected by a branch line of the given length.
        /// Leitungslaenge is inserted as formatted: "4,5 m" gives "... par une conduite de
        /// dérivation de 4,5 m. [...]". The HTML asks to check length and nominal diameter and does
        /// not use the argument.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil(string Leitungslaenge)
        {
            string DitaText = $"Les éléments de construction traversés sporadiquement ont été raccordés par une conduite de dérivation de {Leitungslaenge}. [DIN 1988-200 | Paragraphe 10.2.5]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Veuillez vérifier la longueur et le diamètre nominal de la conduite de dérivation.   " }</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(StichleitungZuEinemNurSporadischDurchflossenenBauteil));
            return result;
        }

        /// <summary>
        /// Passing counterpart of the branch-line check. Its HTML explains the criterion: a branch
        /// line is flagged when the ratio of its length to the pipe's inner diameter exceeds the
        /// length/diameter ratio stored in the options. This method itself takes no values and
        /// computes nothing.
        /// </summary>
        public static DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success()
        {
            string DitaText = "Toutes les conduites de raccordement aux éléments de construction traversés sporadiquement ne sont pas sujettes à la stagnation. [DIN 1988-200 | Paragraphe 10.2.5]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"La question de savoir si une conduite de raccordement à un élément de construction traversé sporadiquement par un courant d'eau est susceptible de stagner dépend du rapport entre la longueur de la conduite de raccordement et le diamètre intérieur du tuyau. Si ce rapport est supérieur au rapport \"longueur/diamètre\" enregistré dans les options, une remarque correspondante aurait été générée."}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success));
            return result;
        }

        /// <summary>
        /// Message for a flow divider in a PWC section that neither circulates nor is flushed. The
        /// HTML paragraph joins two literals with +, each keeping its own leading or trailing
        /// spaces, which collapse to single spaces when the page is rendered.
        /// </summary>
        public static DitaText StroemungsteilerOhneSpuelung()
        {
            string DitaText = "Le Diviseur de débit se trouve dans une section PWC non circulante ou non rincée. [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Pour garantir le bon fonctionnement du diviseur de flux, un écoulement forcé est nécessaire.   " + " Veuillez compléter le parcours d'écoulement par des appareils ou une technique de rinçage pertinents.   "}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(StroemungsteilerOhneSpuelung));
            return result;
        }

        /// <summary>
        /// Message for a flow divider in a non-circulating PWH section. The HTML literal repeats
        /// the plain sentence in slightly different word order and without the bracketed tag.
        /// </summary>
        public static DitaText StroemungsteilerOhneZirkulation()
        {
            string DitaText = "Diviseur de débit dans un tronçon de PWH non circulant. Le tronçon doit être raccordé à la circulation. [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Diviseur de débit dans un tronçon non circulant d'une PWH. Le tronçon doit être raccordé à la circulation."}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(StroemungsteilerOhneZirkulation));
            return result;
        }

        /// <summary>
        /// Message for a fresh-water station whose maximum draw-off is exceeded by peak flow plus
        /// circulation flow. All four values are preformatted strings, and the method neither adds
        /// nor compares them; the caller supplies geforderteEntnahme as the total. For "40 l/min",
        /// "35 l/min", "8 l/min" and "43 l/min" the text reads "... de (40 l/min) est dépassé par
        /// le débit volumique de pointe (35 l/min) plus le débit volumique de circulation (8
        /// l/min). Total : (43 l/min). [...]".
        /// </summary>
        public static DitaText ThermoBoxMaximaleEntnahmeUeberschritten(string maximaleEntnahme, string spitzenVolumenstrom, string zirkulationsVolumenstrom, string geforderteEntnahme)
        {
            // var infers string here, the same type the other methods declare explicitly for this
            // local.
            var DitaText = $"Le débit volumique maximal de prélèvement de la station d'eau fraîche KTS de ({maximaleEntnahme}) est dépassé par le débit volumique de pointe ({spitzenVolumenstrom}) plus le débit volumique de circulation ({zirkulationsVolumenstrom}). Total : ({geforderteEntnahme}). [TELVIRO]";
            // The paragraph comes from a plain verbatim string rather than an interpolated one, so
            // any braces in it would stay literal. Its leading and trailing spaces are collapsed
            // when the HTML is rendered.
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{@"      Selon l'utilisation et l'objet, le débit volumique de pointe du calcul du réseau de tuyauterie selon la norme DIN 1988-300 (pointe de seconde) peut différer très fortement de la pointe de minute utilisée pour le dimensionnement de la production d'eau chaude sanitaire selon la norme DIN EN 12831-3. Si le débit de pointe calculé est néanmoins nécessaire sur une période prolongée, il convient de choisir un produit adapté.   "}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(ThermoBoxMaximaleEntnahmeUeberschritten));
            return result;
        }

        /// <summary>
        /// Message for a station sized only through quick sizing at a given flow temperature.
        /// thermobox and auslegungstemp go only into the plain text: auslegungstemp "60 °C" ends
        /// the sentence "... de départ de 60 °C. [...]". The HTML, built from two concatenated
        /// literals, asks for a detailed sizing request followed by fixing the product.
        /// </summary>
        public static DitaText ThermoBoxOhneProdukt(string thermobox, string auslegungstemp)
        {
            var DitaText = $"Le {thermobox} a été dimensionné via le dimensionnement rapide à une température de départ de {auslegungstemp}. [TELVIRO]";
            string DitaHtml = $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"   Pour un calcul détaillé de la station d'eau sanitaire, y compris le réservoir tampon et les autres températures de système, veuillez remplir le formulaire de saisie KTS et l'envoyer à kts@vendor.example." + "   Après le dimensionnement détaillé, veuillez fixer le produit.   "}</p>
    </div>
  </body>
</html>";
            var result = new DitaText(DitaText, DitaHtml, nameof(ThermoBoxOhneProdukt));
            return result;
        }

    }
}
