/*
 * Builds French user messages for drainage and ventilation design checks, each as a DitaText that
 * pairs a one-line summary with a small HTML page of guidance. Every method here is static, keeps
 * no state and can be called in any order. Each returns a new object whose third argument is the
 * method's own name taken by nameof, so renaming a method also changes that value. Callers pass
 * values such as pressures, volumes, angles or names as ready-made strings, and the methods only
 * splice them into the French wording. The HTML skeleton is the same in every method; only the
 * paragraph inside the task body differs.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so the summary and the HTML paragraph are fixed text and every call
        /// produces the same content.
        /// </summary>
        public static DitaText AW_MehrAls1EntwaesserungsObjekt()
        {
            // The second argument is a verbatim interpolated string. Inside it, quotes are
            // doubled, and the braces of the CSS rule are written as {{ and }} so that
            // interpolation emits single braces. The paragraph text sits in an interpolation hole
            // as a plain string literal, which inserts it unchanged. Removing either kind of
            // doubling would stop the template from compiling. The stylesheet link is relative, so
            // it resolves against wherever the HTML is loaded from.
            return new DitaText("Un chemin d'écoulement peut contenir au maximum 1 objet de drainage.",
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
        <p class=""p"">{"Veuillez vérifier le tronçon correspondant."}</p>
    </div>
  </body>
</html>",
            nameof(AW_MehrAls1EntwaesserungsObjekt));
        }

        /// <summary>
        /// Has no parameters. The summary and the paragraph give the same sentence, except that the
        /// summary ends with a bracketed tag.
        /// </summary>
        public static DitaText AW_MehrAlsEinVakuumVentil()
        {
            // The \' escape in this regular literal is just an apostrophe, so the summary reads
            // exactly as it would with a plain quote. The bracketed suffix is ordinary text and is
            // not markup.
            return new DitaText("Il y a plus d'une vanne à vide sur le chemin d\'écoulement. [Nordwerk]",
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
        <p class=""p"">{"Il y a plus d'une vanne à vide sur le chemin d'écoulement."}</p>
    </div>
  </body>
</html>",
            nameof(AW_MehrAlsEinVakuumVentil));
        }

        /// <summary>
        /// Both values appear only in the summary, and the HTML paragraph is constant. For example,
        /// ("0.5 bar", "0.1 bar") yields "...dépasse la pression disponible de 0.5 bar d'au moins
        /// 0.1 bar." Because the values are strings, units and rounding are up to the caller.
        /// </summary>
        public static DitaText AW_NichtGenuegendDruckInTeilstrecke(string verfügbarerDruck, string fehlenderDruck)
        {
            // The nested $@ literal in the paragraph has no holes, so it acts as a constant. Its
            // leading, inner and trailing runs of spaces are copied into the HTML as written,
            // because verbatim strings keep whitespace. A browser-style renderer collapses those
            // runs when it shows the page.
            return new DitaText($@"Pression disponible insuffisante : la perte de pression dans le chemin d'écoulement dépasse la pression disponible de {verfügbarerDruck} d'au moins {fehlenderDruck}.",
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
        <p class=""p"">{$@"      Aucune répartition des diamètres nominaux n'a été trouvée pour laquelle la perte de pression dans le chemin d'écoulement était suffisamment faible.      Veuillez vérifier les séries de tuyaux et les options de calcul réglées.    "}</p>
    </div>
  </body>
</html>",
            nameof(AW_NichtGenuegendDruckInTeilstrecke));
        }

        /// <summary>
        /// The surface name appears only in the summary, wrapped in single quotes. Interpolating a
        /// null string yields an empty one, so a null name produces "la surface ''" and does not
        /// throw.
        /// </summary>
        public static DitaText AW_NichtSchadloseUeberflutung(string flächenBezeichnung)
        {
            // The paragraph explains backflow in general terms and names neither the surface nor
            // the given value.
            return new DitaText($"En cas de refoulement, l'eau s'écoule sur la surface '{flächenBezeichnung}' qui n'est pas inondable sans dommage.",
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
        <p class=""p"">{$@" Si l'eau s'accumule, elle sort sur une surface qui n'est pas inondable sans dommage.   Sécurisez cette surface contre le refoulement à l'aide d'un obturateur de refoulement ou d'une station de relevage des eaux usées."}</p>
    </div>
  </body>
</html>",
            nameof(AW_NichtSchadloseUeberflutung));
        }

        /// <summary>
        /// The leading $ on the summary has no holes to fill, so the summary is the same as a plain
        /// literal.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar()
        {
            return new DitaText($"Le point de détente n'a pas été planifié dans une surface inondable sans dommage. [DIN 1986-100 | Paragraphe 14.9.2]",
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
        <p class=""p"">{"Veuillez déplacer le point de détente dans une surface inondable sans dommage ou adapter la propriété de la surface."}</p>
    </div>
  </body>
</html>",
            nameof(AW_NichtSchadlosUeberflutbar));
        }

        /// <summary>
        /// The success variant of the check above. Its single sentence is used both as the summary
        /// and as the paragraph.
        /// </summary>
        public static DitaText AW_NichtSchadlosUeberflutbar_Success()
        {
            return new DitaText($"Tous les points de détente se trouvent dans des surfaces inondables sans dommage.",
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
        <p class=""p"">{"Tous les points de détente se trouvent dans des surfaces inondables sans dommage."}</p>
    </div>
  </body>
</html>",
            nameof(AW_NichtSchadlosUeberflutbar_Success));
        }

        /// <summary>
        /// The outlet name is used twice, once in the summary and once in the paragraph. For
        /// example, "N1" gives "La sortie de secours 'N1' ne se trouve pas..." and "Placez la
        /// sortie de secours 'N1'...".
        /// </summary>
        public static DitaText AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung(string notauslauf)
        {
            // The inner $@ string is evaluated first and its result goes into the outer hole, so
            // the name reaches the HTML through two levels of interpolation. The apostrophes need
            // no escaping at either level, because only double quotes are special in verbatim
            // strings.
            return new DitaText($"La sortie de secours '{notauslauf}' ne se trouve pas au-dessus d'une surface inondable sans dommage.",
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
        <p class=""p"">{$@"Placez la sortie de secours '{notauslauf}' au-dessus d'une surface inondable sans dommage."}</p>
    </div>
  </body>
</html>",
            nameof(AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung));
        }

        /// <summary>
        /// Takes no input. The summary and the paragraph word the same restriction differently, and
        /// the paragraph adds the request to change the drawing.
        /// </summary>
        public static DitaText AW_Nur1RegenrueckhalteraumProFliessweg()
        {
            return new DitaText($"La connexion en série d'éléments de construction de la zone de rétention des eaux pluviales n'est pas supportée.",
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
        <p class=""p"">{"Il ne peut y avoir qu'un seul espace de rétention d'eau par voie d'écoulement. Veuillez adapter le dessin en conséquence."}</p>
    </div>
  </body>
</html>",
            nameof(AW_Nur1RegenrueckhalteraumProFliessweg));
        }

        /// <summary>
        /// The component name goes into the quoted slot of the summary only. The HTML paragraph
        /// states the general rule without that name.
        /// </summary>
        public static DitaText AW_OffenerSchachtInnerhalbGebäude(string bauteilName)
        {
            return new DitaText($"Le système '{bauteilName}' ne peut être installé qu'à l'extérieur du bâtiment. [DIN 1986-100 | Paragraphe 5.4.2]",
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
        <p class=""p"">{$@"Il ne doit pas y avoir de puits ouvert à l'intérieur du bâtiment."}</p>
    </div>
  </body>
</html>",
            nameof(AW_OffenerSchachtInnerhalbGebäude));
        }

        /// <summary>
        /// The first value fills the capacity slot and the second fills the part in parentheses.
        /// For example, ("12 l/s", "10 l/s") gives "...de 12 l/s est dépassée (Qsoll = 10 l/s)."
        /// The paragraph does not use either value.
        /// </summary>
        public static DitaText AW_Produktdaten_MaximalQueberschritten(string qIst, string qSoll)
        {
            return new DitaText($"La capacité d'écoulement maximale de l'écoulement de toit de {qIst} est dépassée (Qsoll = {qSoll}).",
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
        <p class=""p"">{$@"Veuillez adapter la surface de toit à drainer ou choisir un autre poduct."}</p>
    </div>
  </body>
</html>",
            nameof(AW_Produktdaten_MaximalQueberschritten));
        }

        /// <summary>
        /// The summary literal starts with a space, and that space is kept in the returned text.
        /// The property name appears only there, inside single quotes.
        /// </summary>
        public static DitaText AW_ProdukteigenschaftNichtVorhanden(string produkteigenschaft)
        {
            return new DitaText($" La propriété '{produkteigenschaft}' n'est pas disponible pour le produit conçu.",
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
        <p class=""p"">{$@"Adaptez la séquence de produits ou modifiez les propriétés."}</p>
    </div>
  </body>
</html>",
            nameof(AW_ProdukteigenschaftNichtVorhanden));
        }

        /// <summary>
        /// Takes no input. The paragraph defines the term named in the summary instead of telling
        /// the user what to do.
        /// </summary>
        public static DitaText AW_PumpStationNutzvolumen()
        {
            return new DitaText("Dans la station de pompage, il manque l'indication du volume utile. [DIN EN 12056-4 | Paragraphe 3.1.8]",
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
        <p class=""p"">{"Le volume utile est le volume pouvant être pompé entre le niveau d'enclenchement et le niveau de déclenchement."}</p>
    </div>
  </body>
</html>",
            nameof(AW_PumpStationNutzvolumen));
        }

        /// <summary>
        /// This method and the next one share their wording almost word for word. They differ only
        /// in whether the missing input is the throttle flow or the volume, and both are fixed
        /// text.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumDrosselabflussFehlt()
        {
            return new DitaText("Dans l'élément de construction de l'espace de rétention des eaux pluviales, il manque l'indication du débit d'étranglement.",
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
        <p class=""p"">{"Veuillez indiquer le débit d'étranglement dans les propriétés de l'élément de construction de l'espace de rétention des eaux pluviales."}</p>
    </div>
  </body>
</html>",
            nameof(AW_RegenrueckhalteraumDrosselabflussFehlt));
        }

        /// <summary>
        /// The counterpart for a missing volume. It has no parameters, so it always produces the
        /// same summary and paragraph.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumVolumenFehlt()
        {
            return new DitaText("Dans l'élément de construction de l'espace de rétention des eaux pluviales, il manque l'indication du volume correspondant.",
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
        <p class=""p"">{"Veuillez indiquer le volume dans les propriétés de l'élément de construction de l'espace de rétention des eaux pluviales."}</p>
    </div>
  </body>
</html>",
            nameof(AW_RegenrueckhalteraumVolumenFehlt));
        }

        /// <summary>
        /// The present volume fills the first slot and the required volume the second. For example,
        /// ("5 m³", "8 m³") gives "...de 5 m³ est inférieur au volume nécessaire de 8 m³." The
        /// paragraph is constant.
        /// </summary>
        public static DitaText AW_RegenrueckhalteraumZuKlein(string regenrückhalteraum, string benötigtesVolumen)
        {
            return new DitaText($"Le volume de l'espace de rétention des eaux pluviales de {regenrückhalteraum} est inférieur au volume nécessaire de {benötigtesVolumen}.",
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
        <p class=""p"">{$@"Veuillez augmenter le volume disponible dans les propriétés de l'élément de construction de l'espace de rétention d'eau de pluie."}</p>
    </div>
  </body>
</html>",
            nameof(AW_RegenrueckhalteraumZuKlein));
        }

        /// <summary>
        /// Takes no input. The summary states the required ordering of the two rain values, and the
        /// paragraph points the user to the options.
        /// </summary>
        public static DitaText AW_RegenspendeNotentwässerungZuKlein()
        {
            return new DitaText($"Le débit de pluie pour l'évacuation d'urgence doit être plus important que le débit de pluie normal.",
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
        <p class=""p"">{"Veuillez corriger le débit de pluie dans les options."}</p>
    </div>
  </body>
</html>",
            nameof(AW_RegenspendeNotentwässerungZuKlein));
        }

        /// <summary>
        /// Takes no input. The paragraph spells out which two data sources the summary says
        /// disagree.
        /// </summary>
        public static DitaText AW_RegenspendenUngueltig()
        {
            return new DitaText("Les données pluviométriques dans les options et dans les données de projet ne concordent pas.",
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
        <p class=""p"">{"Le don de pluie enregistré dans les options ne correspond pas aux coordonnées géographiques indiquées pour le don de pluie dans les données du projet."}</p>
    </div>
  </body>
</html>",
            nameof(AW_RegenspendenUngueltig));
        }

        /// <summary>
        /// The summary and the paragraph carry the identical sentence, so a wording change has to
        /// be made in both places to keep them in step.
        /// </summary>
        public static DitaText AW_RegenspendeNur1Eingang()
        {
            return new DitaText($"Le composant 'Changement de don de pluie' ne peut avoir qu'un seul tronçon entrant.",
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
        <p class=""p"">{"Le composant 'Changement de don de pluie' ne peut avoir qu'un seul tronçon entrant."}</p>
    </div>
  </body>
</html>",
            nameof(AW_RegenspendeNur1Eingang));
        }

        /// <summary>
        /// The success variant of AW_NichtSchadloseUeberflutung. It puts the surface name in the
        /// summary only, and the paragraph literal begins with a space that is kept.
        /// </summary>
        public static DitaText AW_Rueckstau_Success(string flächenBezeichnung)
        {
            return new DitaText($"En cas de refoulement, l'eau s'écoule sur la surface inondable sans dommage '{flächenBezeichnung}'.",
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
        <p class=""p"">{$@" Si l'eau s'accumule, elle sort sur la surface inondable sans dommage."}</p>
    </div>
  </body>
</html>",
            nameof(AW_Rueckstau_Success));
        }

        /// <summary>
        /// The paragraph text here is identical to the one in AW_SW_GrundleitungMindestensDN80. The
        /// minimum diameter is literal text in the summary, not a parameter, so changing the limit
        /// means editing this string.
        /// </summary>
        public static DitaText AW_RW_GrundleitungMindestensDN100()
        {
            return new DitaText("Une conduite de base doit être réalisée avec un diamètre nominal d'au moins DN 100. [DIN 1986-100 | Paragraphe 14.2.7.3]",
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
        <p class=""p"">{"Sélectionnez dans les options les séries de tuyaux qui contiennent les diamètres nominaux requis (ou plus)."}</p>
    </div>
  </body>
</html>",
            nameof(AW_RW_GrundleitungMindestensDN100));
        }

        /// <summary>
        /// The paragraph uses @ without $, so it has no holes and any braces in it would appear as
        /// written. It is still placed through the outer interpolation hole.
        /// </summary>
        public static DitaText AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten()
        {
            return new DitaText("Les limites d'application pour les conduites de raccordement collectives ont été dépassées, il s'agit d'une conduite collective. [DIN1986-100 | Paragraphe 14.1.3.3]",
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
        <p class=""p"">{@"Si l'une des limites d'application ne peut pas être remplie, il s'agit d'une conduite collective qui doit être ventilée et dimensionnée conformément à la norme DIN1986-100 al.14.1.5."}</p>
    </div>
  </body>
</html>",
            nameof(AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten));
        }

        /// <summary>
        /// Takes no input. The angle limit appears only as literal text in the summary.
        /// </summary>
        public static DitaText AW_SammelhauptlüftungUmlenkung()
        {
            return new DitaText("Les ventilations collectives principales doivent être réalisées avec des déviations inférieures ou égales à 45°. [DIN 1986-100 | Paragraphe 6.5.2]",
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
        <p class=""p"">{"Veuillez vérifier les caractéristiques des tronçons."}</p>
    </div>
  </body>
</html>",
            nameof(AW_SammelhauptlüftungUmlenkung));
        }

        /// <summary>
        /// The first value is inserted right after "DN ", so the caller passes the bare size. For
        /// example, "100" reads "DN 100". The second value fills the inner-diameter slot as given.
        /// </summary>
        public static DitaText AW_SammelHauptZuKlein(string größteHauptlüftung, string mindestDurchmesser)
        {
            return new DitaText($"Ventilation principale collective trop petite : aucun tuyau d'un diamètre nominal supérieur à DN {größteHauptlüftung} et d'un diamètre intérieur supérieur ou égal à {mindestDurchmesser} n'est disponible. [DIN 1986-100 | Paragraphe 14.1.6.2]",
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
        <p class=""p"">{$@"Veuillez vérifier les tuyaux disponibles pour le tronçon."}</p>
    </div>
  </body>
</html>",
            nameof(AW_SammelHauptZuKlein));
        }

        /// <summary>
        /// The three values are used in parameter order: present height, surface name in quotes,
        /// then permitted height. For example, ("3 cm", "Cour", "2 cm") gives "La hauteur de
        /// retenue de 3 cm de la surface libre 'Cour' dépasse ... de 2 cm."
        /// </summary>
        public static DitaText AW_StauhoehenAufFreiflaechenValidierung(string stauhöheVorhanden, string freifläche, string maxZulStauhöhe)
        {
            return new DitaText($"La hauteur de retenue de {stauhöheVorhanden} de la surface libre '{freifläche}' dépasse la hauteur de retenue maximale autorisée de {maxZulStauhöhe}.",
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
        <p class=""p"">{$@" Réduisez la surface à drainer."}</p>
    </div>
  </body>
</html>",
            nameof(AW_StauhoehenAufFreiflaechenValidierung));
        }

        /// <summary>
        /// Works the same way as the open-surface variant above, with the roof surface name in the
        /// quoted slot. Its paragraph also suggests changing the product.
        /// </summary>
        public static DitaText AW_StauhoehenValidierung(string stauhöheVorhanden, string dachfläche, string maxZulStauhöhe)
        {
            return new DitaText($"La hauteur de retenue de {stauhöheVorhanden} de la surface de toit '{dachfläche}' dépasse la hauteur de retenue maximale autorisée de {maxZulStauhöhe}.",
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
        <p class=""p"">{$@" Réduisez la surface à drainer ou changez le produit choisi."}</p>
    </div>
  </body>
</html>",
            nameof(AW_StauhoehenValidierung));
        }

        /// <summary>
        /// The minimum diameter is again fixed in the summary text. The paragraph matches the one
        /// in AW_RW_GrundleitungMindestensDN100.
        /// </summary>
        public static DitaText AW_SW_GrundleitungMindestensDN80()
        {
            return new DitaText($"Une conduite de base doit être réalisée avec un diamètre nominal d'au moins DN 80. [DIN 1986-100 | Paragraphe 14.1.5.3]",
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
        <p class=""p"">{"Sélectionnez dans les options les séries de tuyaux qui contiennent les diamètres nominaux requis (ou plus)."}</p>
    </div>
  </body>
</html>",
            nameof(AW_SW_GrundleitungMindestensDN80));
        }

        /// <summary>
        /// Takes no input. The summary uses the "(s)" forms so that one message covers one or
        /// several segments.
        /// </summary>
        public static DitaText AW_TeilstreckentypNichtBestimmbar()
        {
            return new DitaText($"Type(s) de tronçon(s) impossible(s) à déterminer.",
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
        <p class=""p"">{"Le type de tronçon n'a pas pu être déterminé à partir du dessin. Veuillez vérifier les tronçons concernés."}</p>
    </div>
  </body>
</html>",
            nameof(AW_TeilstreckentypNichtBestimmbar));
        }

        /// <summary>
        /// All four values appear in both the summary and the paragraph. For example, ("85", "3",
        /// "4", "90") gives "L'angle 85 degrés entre le tronçon 3 et le tronçon 4 doit être
        /// supérieur à 90 degrés." The threshold comes from the caller and is not fixed in this
        /// code.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelGroesser90Grad(string winkel, string teilstrecke1, string teilstrecke2, string minWinkel)
        {
            // The paragraph repeats the summary through a nested interpolated string with the same
            // four holes. Changing the wording therefore means editing both strings.
            return new DitaText($"L'angle {winkel} degrés entre le tronçon {teilstrecke1} et le tronçon {teilstrecke2} doit être supérieur à {minWinkel} degrés.",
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
        <p class=""p"">{$@"L'angle {winkel} degrés entre le tronçon {teilstrecke1} et le tronçon {teilstrecke2} doit être supérieur à {minWinkel} degrés."}</p>
    </div>
  </body>
</html>",
            nameof(AW_TeilstreckenWinkelGroesser90Grad));
        }

        /// <summary>
        /// Mirrors the method above with an upper bound: the fourth value is the largest allowed
        /// angle, and the text reads "inférieur ou égal à". The sentence is built twice in the same
        /// way.
        /// </summary>
        public static DitaText AW_TeilstreckenWinkelKleiner90Grad(string winkel, string teilstrecke1, string teilstrecke2, string maxWinkel)
        {
            return new DitaText($"L'angle {winkel} degrés entre le tronçon {teilstrecke1} et le tronçon {teilstrecke2} doit être inférieur ou égal à {maxWinkel} degrés.",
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
        <p class=""p"">{$@"L'angle {winkel} degrés entre le tronçon {teilstrecke1} et le tronçon {teilstrecke2} doit être inférieur ou égal à {maxWinkel} degrés."}</p>
    </div>
  </body>
</html>",
            nameof(AW_TeilstreckenWinkelKleiner90Grad));
        }

        /// <summary>
        /// The segment number appears in both the summary and the paragraph, in the parenthesised
        /// "TS-Nr." slot. For example, "12" gives "(TS-Nr. : 12)".
        /// </summary>
        public static DitaText AW_TsOhneGefaelle(string teilstreckeNr)
        {
            return new DitaText($"Aucune pente n'a pu être déterminée dans le tronçon. Veuillez vérifier la pente et le type de TS (TS-Nr. : {teilstreckeNr}).",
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
        <p class=""p"">{$@"Aucune pente n'a pu être déterminée dans le tronçon. Veuillez vérifier la pente et le type de TS (TS-Nr. : {teilstreckeNr})."}</p>
    </div>
  </body>
</html>",
            nameof(AW_TsOhneGefaelle));
        }
    }
}
