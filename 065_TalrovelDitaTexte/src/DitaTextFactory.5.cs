/*
 * Builds French-language messages for planning-rule violations in drainage and vacuum pipe
 * networks. Each public static method returns a new DitaText from three arguments: a one-line
 * summary, a small HTML help page, and a key string spelled exactly like the method name. Caller
 * values go into the summary through string interpolation, and in some methods into the help
 * paragraph as well. Every HTML page uses the same skeleton: a UTF-8 meta tag, a link to
 * commonltr.css, an inline body font rule and one paragraph inside a taskbody div. The methods
 * share no state and can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte;
public static partial class DitaTextFactory {
    /// <summary>
    /// Takes no input, so every call returns the same summary citing DIN 1986-100, with a generic
    /// request to check the entered data as the help paragraph.
    /// </summary>
    public static DitaText AW_UebergangInnenAussenInFallleitung() {
        // The HTML is a verbatim interpolated string, so {{ and }} in the style rule produce
        // single literal braces and "" produces one quote character; a lone brace there would be
        // read as an interpolation hole and the file would not compile. The key is a plain literal
        // rather than nameof, so renaming the method leaves the key unchanged.
        return new DitaText("La transition intérieur/extérieur ne peut être effectuée que dans des conduites horizontales. [DIN 1986-100 | alinéa 1]",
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
        <p class=""p"">{"Veuillez vérifier les données saisies."}</p>
    </div>
  </body>
</html>", "AW_UebergangInnenAussenInFallleitung");
    }

    /// <summary>
    /// Both values go into the summary only, in this order: aufstauhöhe as the found height, then
    /// maxhöhe as the limit. For example ("80 mm", "70 mm") gives "La hauteur de refoulement 80 mm
    /// dépasse 70 mm." followed by the citation. The help paragraph states 70mm as fixed text,
    /// whatever maxhöhe holds.
    /// </summary>
    public static DitaText AW_UeberschreitungAufstauhoehe_70mm(string aufstauhöhe, string maxhöhe) {
        return new DitaText($"La hauteur de refoulement {aufstauhöhe} dépasse {maxhöhe}. [DIN 1986-100 | Paragraphe 14.2.5]",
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
        <p class=""p"">{$"La hauteur de refoulement dépasse 70mm, veuillez vérifier l'entrée de la surface à drainer et la statique du toit."}</p>
    </div>
  </body>
</html>", "AW_UeberschreitungAufstauhoehe_70mm");
    }

    /// <summary>
    /// The summary and help text are word for word the same as in the 35mm and 45mm variants below,
    /// citing the same paragraph. Only the key differs, so code that must tell these three cases
    /// apart has to compare keys, not texts.
    /// </summary>
    public static DitaText AW_UeberschreitungAufstauhöheDruckentwässerung_55mm(string aufstauhöhe, string maxhöhe) {
        return new DitaText($"La hauteur de refoulement {aufstauhöhe} dépasse la prescription normative de {maxhöhe}. [DIN 1986-100 | Paragraphe 14.2.5]",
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
        <p class=""p"">{$"Veuillez vérifier la saisie de la surface à drainer."}</p>
    </div>
  </body>
</html>", "AW_UeberschreitungAufstauhöheDruckentwässerung_55mm");
    }

    /// <summary>
    /// The limit shown to the user comes only from maxhöhe and never from the number in the method
    /// name, so the caller must pass the matching value. ("40 mm", "35 mm") yields "... 40 mm
    /// dépasse la prescription normative de 35 mm."
    /// </summary>
    public static DitaText AW_UeberschreitungAufstauhöhe_35mmKleinerDN125(string aufstauhöhe, string maxhöhe) {
        return new DitaText($"La hauteur de refoulement {aufstauhöhe} dépasse la prescription normative de {maxhöhe}. [DIN 1986-100 | Paragraphe 14.2.5]",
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
        <p class=""p"">{$"Veuillez vérifier la saisie de la surface à drainer."}</p>
    </div>
  </body>
</html>", "AW_UeberschreitungAufstauhöhe_35mmKleinerDN125");
    }

    /// <summary>
    /// Same output as the two variants above apart from the key. The DN comparison in the name is
    /// not checked here; choosing this method over the 35mm one is left to the caller.
    /// </summary>
    public static DitaText AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125(string aufstauhöhe, string maxhöhe) {
        return new DitaText($"La hauteur de refoulement {aufstauhöhe} dépasse la prescription normative de {maxhöhe}. [DIN 1986-100 | Paragraphe 14.2.5]",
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
        <p class=""p"">{$"Veuillez vérifier la saisie de la surface à drainer."}</p>
    </div>
  </body>
</html>", "AW_UeberschreitungAufstauhöhe_45mmGroesserGleichDN125");
    }

    /// <summary>
    /// dimension is printed right after "DN " inside the parentheses, so a bare number is expected.
    /// "125" gives "(DN 125)", while passing "DN 125" would print "(DN DN 125)". The limit DN 100
    /// is fixed text in both the summary and the help paragraph.
    /// </summary>
    public static DitaText AW_UmgehungsleitungGroesserDN100(string dimension) {
        return new DitaText($"DN 100 est dépassé pour la conduite de dérivation (DN {dimension}). [DIN 1986-100 | Paragraphe 14.1.6.3]",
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
        <p class=""p"">{$"La conduite de dérivation doit être réalisée dans le même diamètre nominal que la conduite de chute, mais au maximum en DN 100."}</p>
    </div>
  </body>
</html>", "AW_UmgehungsleitungGroesserDN100");
    }

    /// <summary>
    /// The summary and the help paragraph carry the same sentence, and with no parameter the result
    /// never varies between calls.
    /// </summary>
    public static DitaText AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach() {
        return new DitaText($"Un collecteur non ventilé nécessite une conduite de ventilation DN70 au-dessus du toit.",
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
        <p class=""p"">{$"Un collecteur non ventilé nécessite une conduite de ventilation DN70 au-dessus du toit."}</p>
    </div>
  </body>
</html>", "AW_UnbeluefteteSammelleitungBrauchtDn70UeberDach");
    }

    /// <summary>
    /// lueftungsTeilstreckenTyp is wrapped in single quotes in both the summary and the help
    /// paragraph, so a type name "T" shows up as 'T' twice in the full message.
    /// </summary>
    public static DitaText AW_UnerlaubteLueftungImDurchgang(string lueftungsTeilstreckenTyp) {
        return new DitaText($"Lors de la réunion de '{lueftungsTeilstreckenTyp}' à l'eau sale, la ventilation doit être raccordée via la dérivation.",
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
        <p class=""p"">{$"Lors de la réunion de '{lueftungsTeilstreckenTyp}' à l'eau sale, la ventilation doit être raccordée via la dérivation."}</p>
    </div>
  </body>
</html>", "AW_UnerlaubteLueftungImDurchgang");
    }

    /// <summary>
    /// Fixed text for a detected short circuit or loop in the network; the help paragraph only asks
    /// the user to check the pipe routing and names no segment.
    /// </summary>
    public static DitaText AW_UnerlaubteSchleife() {
        return new DitaText($"Court-circuit/boucle détecté(e).",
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
        <p class=""p"">{$"Veuillez vérifier le tracé des conduites."}</p>
    </div>
  </body>
</html>", "AW_UnerlaubteSchleife");
    }

    /// <summary>
    /// flächenBezeichnung appears, quoted, only in the summary; the help paragraph is fixed and
    /// refers to the names in the plural, telling the user that a roof surface or free surface must
    /// carry them.
    /// </summary>
    public static DitaText AW_UngueltigeDachflaechenReferenz(string flächenBezeichnung) {
        return new DitaText($"La surface '{flächenBezeichnung}' indiquée dans le déroulement n'est pas définie.",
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
        <p class=""p"">{$"Veuillez vous assurer qu'une surface de toit ou une surface libre est définie avec ces noms."}</p>
    </div>
  </body>
</html>", "AW_UngueltigeDachflaechenReferenz");
    }

    /// <summary>
    /// Takes no segment identifier, so the text can only speak of "the indicated segment". Any
    /// concrete segment has to be conveyed by whatever carries this message alongside it.
    /// </summary>
    public static DitaText AW_UngueltigerFliesswegDoppelteTeilstrecke() {
        return new DitaText($"Chemin d'écoulement non valide : double tronçon trouvé.",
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
        <p class=""p"">{$"Veuillez vérifier le chemin d'écoulement trouvé. Le tronçon indiqué est contenu deux fois dans le chemin d'écoulement. Il s'agit probablement d'un enchaînement non autorisé de tronçons."}</p>
    </div>
  </body>
</html>", "AW_UngueltigerFliesswegDoppelteTeilstrecke");
    }

    /// <summary>
    /// Both values appear only in the summary, type first and medium second: ("A", "B") gives "Le
    /// type de tronçon déterminé 'A' n'est pas disponible pour le fluide 'B'." Swapping the
    /// arguments silently swaps the two quoted names.
    /// </summary>
    public static DitaText AW_UngültigerTeilstreckentyp(string teilstreckenTyp, string medium) {
        return new DitaText($"Le type de tronçon déterminé '{teilstreckenTyp}' n'est pas disponible pour le fluide '{medium}'.",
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
        <p class=""p"">{$"Le type de tronçon n'a pas pu être déterminé à partir du dessin. Veuillez vérifier les tronçons concernés."}</p>
    </div>
  </body>
</html>", "AW_UngültigerTeilstreckentyp");
    }

    /// <summary>
    /// Fixed message; the help paragraph advises splitting the network with relief points or other
    /// connecting elements, so that each segment gets one rain event.
    /// </summary>
    public static DitaText AW_UnterschiedlicheRegenereignisse() {
        return new DitaText($"Un seul événement pluvieux peut être attribué sur un tronçon.",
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
        <p class=""p"">{$"Séparez le réseau par des points de détente ou d'autres éléments de raccordement."}</p>
    </div>
  </body>
</html>", "AW_UnterschiedlicheRegenereignisse");
    }

    /// <summary>
    /// teilstreckenTyp is quoted at the start of the summary, and the rest of the summary spells
    /// out the allowed successors as fixed text. Changing the rule means editing this literal by
    /// hand.
    /// </summary>
    public static DitaText AW_UnzulaessigerTeilstreckenTypNachFall(string teilstreckenTyp) {
        return new DitaText($"Type de tronçon non autorisé '{teilstreckenTyp}' : dans le drainage sous pression, une ligne de chute ne peut être suivie que d'une autre ligne de chute ou d'une dérivation.",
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
        <p class=""p"">{$"Veuillez vous assurer que le type de tronçon est autorisé à l'endroit concerné du réseau."}</p>
    </div>
  </body>
</html>", "AW_UnzulaessigerTeilstreckenTypNachFall");
    }

    /// <summary>
    /// The summary ends with a bracketed source tag that the otherwise identical help paragraph
    /// does not have.
    /// </summary>
    public static DitaText AW_VAC_FließwegOhneFußstück() {
        return new DitaText($"Il n'y a pas de pied dans le chemin d'écoulement. [ACO]",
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
        <p class=""p"">{$"Il n'y a pas de pied dans le chemin d'écoulement."}</p>
    </div>
  </body>
</html>", "AW_VAC_FließwegOhneFußstück");
    }

    /// <summary>
    /// The same sentence appears in both places and, unlike the neighbouring vacuum-path messages,
    /// carries no bracketed source tag.
    /// </summary>
    public static DitaText AW_VAC_FließwegOhnePumpe() {
        return new DitaText($"Il n'y a pas de pompe à vide sur le chemin d'écoulement.",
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
        <p class=""p"">{$"Il n'y a pas de pompe à vide sur le chemin d'écoulement."}</p>
    </div>
  </body>
</html>", "AW_VAC_FließwegOhnePumpe");
    }

    /// <summary>
    /// The summary says "dans le chemin" and the help paragraph "sur le chemin"; tests that match
    /// on text must use the exact wording of the string they check.
    /// </summary>
    public static DitaText AW_VAC_FließwegOhneSammelTank() {
        return new DitaText($"Il n'y a pas de réservoir de collecte de condensat dans le chemin d'écoulement.",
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
        <p class=""p"">{$"Il n'y a pas de réservoir de collecte de condensat sur le chemin d'écoulement."}</p>
    </div>
  </body>
</html>", "AW_VAC_FließwegOhneSammelTank");
    }

    /// <summary>
    /// The minimum comes first and the maximum second: ("2 m", "10 m") gives "... doit être
    /// comprise entre 2 m et 10 m." followed by the source tag. The help paragraph is fixed advice
    /// about positioning the tank or the riser.
    /// </summary>
    public static DitaText AW_VAC_LaengenSammelanschluss(string minLängeSammelanschluss, string maxLängeSammelanschluss) {
        return new DitaText($"La longueur de la conduite de raccordement collective doit être comprise entre {minLängeSammelanschluss} et {maxLängeSammelanschluss}. [ACO]",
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
        <p class=""p"">{$"Vérifier le positionnement du réservoir collecteur ou de la conduite montante."}</p>
    </div>
  </body>
</html>", "AW_VAC_LaengenSammelanschluss");
    }

    /// <summary>
    /// maxLängeEinzelanschluss is inserted twice, once in the summary and once in the help
    /// paragraph, which adds advice on positioning the collecting tank. The two sentences differ
    /// slightly in wording ("individuelle" and "individuel").
    /// </summary>
    public static DitaText AW_VAC_MaxLaengeEinzelanschluss(string maxLängeEinzelanschluss) {
        return new DitaText($"La longueur de la plus longue conduite de raccordement individuelle raccordée à un réservoir collecteur ne doit pas dépasser {maxLängeEinzelanschluss}. [ACO]",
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
        <p class=""p"">{$"La longueur de la plus longue conduite de raccordement individuel raccordée à un réservoir collecteur ne doit pas dépasser {maxLängeEinzelanschluss}. Vérifier le positionnement du réservoir collecteur."}</p>
    </div>
  </body>
</html>", "AW_VAC_MaxLaengeEinzelanschluss");
    }

    /// <summary>
    /// The four values fill the summary in parameter order: quoted pump name, maximum hose length,
    /// riser height, then the actual length after "réel :". For example ("P1", "20 m", "3 m", "24
    /// m") gives "La pompe à vide 'P1' ne doit pas dépasser une longueur de tuyau maximale de 20 m
    /// pour une colonne montante de 3 m ... (réel : 24 m)." The help paragraph contains none of
    /// them.
    /// </summary>
    public static DitaText AW_VAC_MaxSummeSchlauchLaengen(string pumpenName, string maxSchlauchLänge, string steigleitungsHöhe, string istLänge) {
        return new DitaText($"La pompe à vide '{pumpenName}' ne doit pas dépasser une longueur de tuyau maximale de {maxSchlauchLänge} pour une colonne montante de {steigleitungsHöhe} sur un réservoir collecteur (réel : {istLänge}). [ACO]",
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
        <p class=""p"">{$"La longueur maximale de tuyau raccordée à un réservoir collecteur est dépassée. Veuillez vérifier les longueurs et le positionnement du réservoir."}</p>
    </div>
  </body>
</html>", "AW_VAC_MaxSummeSchlauchLaengen");
    }

    /// <summary>
    /// teilstreckenTyp appears quoted in both the summary and the identical help paragraph. The
    /// limit of one incoming segment is fixed text.
    /// </summary>
    public static DitaText AW_VAC_MehrAls1EingangsTeilstrecke(string teilstreckenTyp) {
        return new DitaText($"Un tronçon de vide de type '{teilstreckenTyp}' ne peut avoir qu'un seul tronçon entrant.",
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
        <p class=""p"">{$"Un tronçon de vide de type '{teilstreckenTyp}' ne peut avoir qu'un seul tronçon entrant."}</p>
    </div>
  </body>
</html>", "AW_VAC_MehrAls1EingangsTeilstrecke");
    }

    /// <summary>
    /// Required volume first, actual volume second: ("5 l", "3 l") gives "Le volume minimal du
    /// réseau de tuyaux de 5 l n'est pas atteint. (Réel : 3 l)." followed by the source tag.
    /// </summary>
    public static DitaText AW_VAC_MindestvolumenRohrnetz(string mindestVolumenRohrnetz, string istVolumenRohrnetz) {
        return new DitaText($"Le volume minimal du réseau de tuyaux de {mindestVolumenRohrnetz} n'est pas atteint. (Réel : {istVolumenRohrnetz}). [ACO]",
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
        <p class=""p"">{$"Veuillez vérifier la structure du réseau et, le cas échéant, prévoir un réservoir à vide."}</p>
    </div>
  </body>
</html>", "AW_VAC_MindestvolumenRohrnetz");
    }

    /// <summary>
    /// Argument order carries meaning: vorherigerTyp is the segment that comes first and
    /// aktuellerTyp the one that follows, and both sentences quote them in that order. Swapping
    /// them states the reverse transition as forbidden.
    /// </summary>
    public static DitaText AW_VAC_UnerlaubterTeilstreckenTyp(string vorherigerTyp, string aktuellerTyp) {
        return new DitaText($"Un tronçon de vide de type '{vorherigerTyp}' ne peut pas être suivi d'un tronçon de type '{aktuellerTyp}'.",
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
        <p class=""p"">{$"Un tronçon de vide de type '{vorherigerTyp}' ne peut pas être suivi d'un tronçon de type '{aktuellerTyp}'."}</p>
    </div>
  </body>
</html>", "AW_VAC_UnerlaubterTeilstreckenTyp");
    }

    /// <summary>
    /// Found type first, expected type second, quoted in both the summary and the identical help
    /// paragraph: ("A", "B") gives "Type de tronçon inattendu 'A'. Attendu : 'B'."
    /// </summary>
    public static DitaText AW_VAC_UnerwarteterTeilstreckenTyp(string gefundenerTeilstreckenTyp, string erwarteterTeilstreckenTyp) {
        return new DitaText($"Type de tronçon inattendu '{gefundenerTeilstreckenTyp}'. Attendu : '{erwarteterTeilstreckenTyp}'.",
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
        <p class=""p"">{$"Type de tronçon inattendu '{gefundenerTeilstreckenTyp}'. Attendu : '{erwarteterTeilstreckenTyp}'."}</p>
    </div>
  </body>
</html>", "AW_VAC_UnerwarteterTeilstreckenTyp");
    }

    /// <summary>
    /// Fixed message; the summary speaks of the "conduite collective" and the help paragraph of the
    /// "collecteur", with no other difference in meaning.
    /// </summary>
    public static DitaText AW_VAC_VakuumVentilNichtErstesBauteil() {
        return new DitaText($"La vanne à vide doit être planifiée comme premier élément de la conduite collective.",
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
        <p class=""p"">{$"La vanne à vide doit être planifiée comme premier élément de construction du collecteur."}</p>
    </div>
  </body>
</html>", "AW_VAC_VakuumVentilNichtErstesBauteil");
    }

    /// <summary>
    /// Fixed message with no height values. The help paragraph repeats the summary with "parcours"
    /// in place of "chemin".
    /// </summary>
    public static DitaText AW_VAC_VakuumVentilNichtHoechsterPunkt() {
        return new DitaText($"Il ne doit pas y avoir d'éléments de construction plus hauts que la vanne à vide sur le chemin d'écoulement.",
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
        <p class=""p"">{$"Il ne doit pas y avoir d'éléments de construction plus hauts que la vanne à vide dans le parcours d'écoulement."}</p>
    </div>
  </body>
</html>", "AW_VAC_VakuumVentilNichtHoechsterPunkt");
    }

    /// <summary>
    /// Fixed message with a bracketed source tag in the summary only; the help paragraph asks the
    /// user to check the deviations and routing of the riser.
    /// </summary>
    public static DitaText AW_VAC_WinkelInSteigleitung() {
        return new DitaText($"Aucune déviation ne peut être planifiée à l'intérieur d'une colonne montante sous vide. [ACO]",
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
        <p class=""p"">{$"Aucun renvoi ne doit être planifié dans une colonne montante sous vide. Veuillez vérifier les déviations et le tracé de la colonne montante."}</p>
    </div>
  </body>
</html>", "AW_VAC_WinkelInSteigleitung");
    }

    /// <summary>
    /// Fixed message; the help paragraph gives the reason for the vertical-only rule, namely
    /// failure of or deposits on the closing mechanism.
    /// </summary>
    public static DitaText AW_VakuumAbsperrVentilNurVertikal() {
        return new DitaText($"Une vanne d'arrêt à vide ne peut être planifiée que dans des collecteurs verticaux. [ACO]",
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
        <p class=""p"">{$"Les robinets doivent être placés dans la partie verticale de la conduite afin d'éviter une éventuelle défaillance ou d'éventuels dépôts sur le mécanisme de fermeture."}</p>
    </div>
  </body>
</html>", "AW_VakuumAbsperrVentilNurVertikal");
    }

    /// <summary>
    /// The 1:2 ratio is literal text in both strings and is not computed or passed in, so changing
    /// the limit means editing both literals. The summary names the longest line before the
    /// shortest, while the help paragraph names the shortest first.
    /// </summary>
    public static DitaText AW_VakuumEinzelanschlussleitungLängenProSammler() {
        return new DitaText($"Le rapport entre la conduite de raccordement individuelle la plus longue et la plus courte ne doit pas être supérieur à 1:2. [ACO]",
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
        <p class=""p"">{$"Pour garantir l'équilibrage hydraulique, le rapport entre la conduite de raccordement individuel la plus courte et la plus longue ne doit pas être supérieur à 1:2. Veuillez adapter la longueur des conduites de raccordement individuelles."}</p>
    </div>
  </body>
</html>", "AW_VakuumEinzelanschlussleitungLängenProSammler");
    }
}
