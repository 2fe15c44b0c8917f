/*
 * Builds the French user messages for drainage-design checks as DitaText objects, with one static
 * factory method per message. Every method calls the DitaText constructor with three arguments.
 * The first is a one-line message with the caller's values placed in it. The second is a complete
 * HTML page whose single paragraph holds a longer hint, and the third is the method's own name as
 * a string. All parameters are strings, so callers must format numbers and units before the call.
 * The methods share no state and can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        
/// <summary>
/// The surface name is placed in both the one-line message and the HTML hint, each time inside
/// single quotes. For example, "Toit A" yields "La surface libre 'Toit A' …" and "Ajoutez un
/// écoulement à la surface libre 'Toit A'."
/// </summary>
public static DitaText AW_FreiflächenMitAbflusswirksamerLeistungValidierung(
string freifläche )
{
    // The HTML literal is an interpolated verbatim string, so "{{" and "}}" in the CSS rule come
    // out as single braces. The doubled quotes come out as single quotes. The paragraph text is a
    // nested interpolated string inside a hole, so its own quotes need no escaping.
    return new DitaText(
             $@"La surface libre '{freifläche}' avec une puissance ayant une influence sur l'écoulement ne dispose pas d'un écoulement.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Ajoutez un écoulement à la surface libre '{freifläche}'."}</p>
    </div>
  </body>
</html>", "AW_FreiflächenMitAbflusswirksamerLeistungValidierung"
    );
}
/// <summary>
/// Takes no arguments, so the one-line message and the hint are fixed text. The one-line message
/// names a slope above 0°, while the hint lists other system limits to check.
/// </summary>
public static DitaText AW_Gefaelle0UndNichtSuperTube(
 )
{
    // The $ prefix is kept even though the message has no holes, because the page's CSS relies on
    // "{{ }}" collapsing to single braces. If the prefix were dropped from the HTML literal, the
    // stylesheet rule would contain doubled braces.
    return new DitaText(
             $@"Pour la conception du tronçon, une pente supérieure à 0° est nécessaire.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier si les limites du système Geberit Silent-Pro SuperTube ont été dépassées, par exemple s'il y a des changements de direction horizontaux non autorisés, si la longueur de la déformation de la conduite de descente est respectée ou si le débit maximal selon la réglementation Geberit est dépassé."}</p>
    </div>
  </body>
</html>", "AW_Gefaelle0UndNichtSuperTube"
    );
}
/// <summary>
/// The first argument appears twice, once in the one-line message and once in the hint, while the
/// sum appears only in the message. For example, ("5000 m²", "6200 m²") gives "…surface maximale
/// autorisée de 5000 m² (réel : 6200 m²)…" and a hint about surfaces above 5000 m².
/// </summary>
public static DitaText AW_GesamtFlaecheZuGross(
string maximalZulässigeFläche, string flächenSumme )
{
    // The bracketed standard reference is part of the one-line message only. The HTML paragraph
    // holds a different sentence asking for proof by simulation.
    return new DitaText(
             $@"La somme des surfaces de drainage dépasse la surface maximale autorisée de {maximalZulässigeFläche} (réel : {flächenSumme}). [DIN 1986-100 | Paragraphe 14.2.1]",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Pour les surfaces de drainage supérieures à {maximalZulässigeFläche}, le drainage des surfaces doit être prouvé par une simulation."}</p>
    </div>
  </body>
</html>", "AW_GesamtFlaecheZuGross"
    );
}
/// <summary>
/// The text already writes "DN " in front of the value, so callers pass only the number. For
/// example, nennweite "50" renders as "(existant : DN 50)" in both the message and the paragraph,
/// which carry the same sentence.
/// </summary>
public static DitaText AW_HauptlüftungKleinerDn70(
string nennweite )
{
    return new DitaText(
             $@"Les ventilations principales doivent être réalisées au minimum en DN 70 (existant : DN {nennweite}).",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Les ventilations principales doivent être réalisées au minimum en DN 70 (existant : DN {nennweite})."}</p>
    </div>
  </body>
</html>", "AW_HauptlüftungKleinerDn70"
    );
}
/// <summary>
/// Returns fixed text. The one-line message ends with a bracketed reference to EN 12050-3, and the
/// hint explains when Qp may be lower than the incoming Qww.
/// </summary>
public static DitaText AW_HebeanlageBegrenzteVerwendung(
 )
{
    // The hint paragraph mentions EN 12050-3 in running text rather than in a bracketed reference.
    return new DitaText(
             $@"Les petites stations de relevage ne conviennent que pour une utilisation limitée. [DIN EN 12050-3 | Paragraphe 1]",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Pour les stations de relevage de matières fécales à usage limité selon EN 12050-3, Qp peut être inférieur au Qww entrant si le fabricant indique l'ampleur de l'écart."}</p>
    </div>
  </body>
</html>", "AW_HebeanlageBegrenzteVerwendung"
    );
}
/// <summary>
/// Returns fixed text. The hint adds to the one-line message that a connection without a height
/// offset is not allowed.
/// </summary>
public static DitaText AW_HebeanlageDruckleitungFehlerhaft(
 )
{
    return new DitaText(
             $@"La conduite de refoulement d'une station de relevage doit être placée au-dessus du niveau de refoulement.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"La conduite de refoulement d'une station de relevage doit être amenée au-dessus du niveau de refoulement. Un Raccordement sans décalage de hauteur n'est pas autorisé."}</p>
    </div>
  </body>
</html>", "AW_HebeanlageDruckleitungFehlerhaft"
    );
}
/// <summary>
/// Returns fixed text about a lifting station with no drainage objects connected. The hint asks the
/// user to complete the pipe network.
/// </summary>
public static DitaText AW_HebeAnlageNichtKomplettAngeschlossen(
 )
{
    return new DitaText(
             $@"Aucun objet de drainage n'est raccordé à l'élément de construction de la station de relevage.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Pour un calcul, les objets de drainage raccordés à une station de relevage des eaux usées sont impérativement nécessaires. Veuillez compléter le réseau de tuyaux."}</p>
    </div>
  </body>
</html>", "AW_HebeAnlageNichtKomplettAngeschlossen"
    );
}
/// <summary>
/// Both values go only into the one-line message, the required volume first and the product's
/// maximum second. For example, ("40 l", "25 l") renders "…volume utile nécessaire de 40 l …
/// (volume utile max. = 25 l)". The hint is fixed text.
/// </summary>
public static DitaText AW_HebeanlageNutzvolumen(
string volumenDruckleitung, string nutzvolumenProdukt )
{
    // The bracketed reference cites EN 12056-4, while the message body refers to EN 12050-3. Both
    // appear inside the same interpolated string.
    return new DitaText(
             $@"La station de relevage ne convient que pour une utilisation limitée selon la norme DIN EN 12050-3, car le volume utile nécessaire de {volumenDruckleitung} n'est pas disponible. (volume utile max. = {nutzvolumenProdukt}). [DIN EN 12056-4 | Paragraphe 6.3]",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier la conduite de refoulement ou la station de relevage choisie."}</p>
    </div>
  </body>
</html>", "AW_HebeanlageNutzvolumen"
    );
}
/// <summary>
/// The symbol name follows the article "Le", so the caller's text is read as a masculine noun. For
/// example, "poste P1" gives "Le poste P1 ne peut pas transporter…". The hint is fixed text.
/// </summary>
public static DitaText AW_HebeanlageZuKlein(
string symbolname )
{
    return new DitaText(
             $@"Le {symbolname} ne peut pas transporter durablement le débit volumétrique entrant.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez choisir un autre produit avec des caractéristiques correspondantes."}</p>
    </div>
  </body>
</html>", "AW_HebeanlageZuKlein"
    );
}
/// <summary>
/// The actual speed is the first argument and the target speed the second; swapping them inverts
/// the sentence. For example, ("0,5 m/s", "0,7 m/s") reads "réelle … de 0,5 m/s est inférieure à …
/// de 0,7 m/s".
/// </summary>
public static DitaText AW_IstKleinerSollFliessgeschw(
string istFließgeschw, string sollFließgeschw )
{
    // The HTML paragraph repeats the one-line message word for word, minus the trailing bracketed
    // standard reference.
    return new DitaText(
             $@"La vitesse d'écoulement réelle du tronçon de {istFließgeschw} est inférieure à la vitesse d'écoulement théorique de {sollFließgeschw}. [DIN 1986-100 | Paragraphe 14.3.2]",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"La vitesse d'écoulement réelle du tronçon de {istFließgeschw} est inférieure à la vitesse d'écoulement théorique de {sollFließgeschw}."}</p>
    </div>
  </body>
</html>", "AW_IstKleinerSollFliessgeschw"
    );
}
/// <summary>
/// Same pattern as the flow-speed message, with actual volume flow first and required volume flow
/// second. Both values appear in the message and again in the paragraph.
/// </summary>
public static DitaText AW_IstKleinerSollVolumenstrom(
string istVolumenstrom, string sollVolumenstrom )
{
    // The paragraph copy omits the bracketed reference that ends the one-line message.
    return new DitaText(
             $@"Le débit volumique réel du tronçon de {istVolumenstrom} est inférieur au débit volumique théorique nécessaire de {sollVolumenstrom}. [DIN 1986-100 | Paragraphe 14.3.4]",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Le débit volumique réel du tronçon de {istVolumenstrom} est inférieur au débit volumique théorique nécessaire de {sollVolumenstrom}."}</p>
    </div>
  </body>
</html>", "AW_IstKleinerSollVolumenstrom"
    );
}
/// <summary>
/// Returns fixed text. The one-line message and the paragraph carry the same sentence about one
/// pipe connection per flow path.
/// </summary>
public static DitaText AW_JederFliesswegMussGenauEinStartbauteilEnthalten(
 )
{
    return new DitaText(
             $@"Un chemin d'écoulement ne peut contenir qu'un seul raccordement de canalisation.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Un chemin d'écoulement ne peut contenir qu'un seul raccordement de canalisation."}</p>
    </div>
  </body>
</html>", "AW_JederFliesswegMussGenauEinStartbauteilEnthalten"
    );
}
/// <summary>
/// Two nominal sizes are placed after "DN ": first the section's size that has no matching roof
/// drain, then the size of the drain used instead. For example, ("100", "70") renders "…DN 100. À
/// la place, un produit en DN 70 a été conçu."
/// </summary>
public static DitaText AW_KeinDachablaufInTeilstreckenNennweite(
string teilsteckenNennweite, string dachablaufNennweite )
{
    // Only the one-line message carries the values. The hint asks the user to compare the
    // available drain sizes with the section size, without numbers.
    return new DitaText(
             $@"Aucune évacuation de toit n'est disponible dans le diamètre nominal de tronçon DN {teilsteckenNennweite}. À la place, un produit en DN {dachablaufNennweite} a été conçu.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier les diamètres nominaux des produits d'écoulement de toit disponibles et le diamètre nominal du tronçon correspondant."}</p>
    </div>
  </body>
</html>", "AW_KeinDachablaufInTeilstreckenNennweite"
    );
}
/// <summary>
/// Returns fixed text for a product sequence that has no lifting station suitable for wastewater
/// with faecal matter.
/// </summary>
public static DitaText AW_KeineFaekalienHebeanlageInProduktfolge(
 )
{
    return new DitaText(
             $@"La séquence de produits sélectionnée ne convient pas aux eaux usées contenant des matières fécales.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez sélectionner une autre séquence de produits avec des stations de relevage adaptées aux eaux usées contenant des matières fécales."}</p>
    </div>
  </body>
</html>", "AW_KeineFaekalienHebeanlageInProduktfolge"
    );
}
/// <summary>
/// The two counts are joined by "de", unedited first and total second. For example, ("3", "12")
/// renders "…3 de 12…". The hint is fixed text.
/// </summary>
public static DitaText AW_KeineFestgelegteTeilstreckenLaenge(
string uneditedTsAnzahl, string allTsAnzahl )
{
    return new DitaText(
             $@"Dans le réseau de canalisations, {uneditedTsAnzahl} de {allTsAnzahl} ont été Les conduites collectives n'ont pas encore été éditées.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez éditer les tronçons des voies d'écoulement."}</p>
    </div>
  </body>
</html>", "AW_KeineFestgelegteTeilstreckenLaenge"
    );
}
/// <summary>
/// Returns fixed text. This differs from the yard-drain variant only in the words "écoulements de
/// toit" in the one-line message.
/// </summary>
public static DitaText AW_KeineRegenspendeDachAblaeufe(
 )
{
    // The hint paragraph is the same sentence as in the yard-drain variant and points the user to
    // the options.
    return new DitaText(
             $@"Aucun débit de pluie n'est indiqué pour le dimensionnement des écoulements de toit.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez indiquer un don de pluie dans les options."}</p>
    </div>
  </body>
</html>", "AW_KeineRegenspendeDachAblaeufe"
    );
}
/// <summary>
/// Returns fixed text for yard drains. Its hint matches the roof-drain variant word for word.
/// </summary>
public static DitaText AW_KeineRegenspendeHofAblaeufe(
 )
{
    return new DitaText(
             $@"Aucun débit de pluie n'est indiqué pour le dimensionnement des écoulements de cour.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez indiquer un don de pluie dans les options."}</p>
    </div>
  </body>
</html>", "AW_KeineRegenspendeHofAblaeufe"
    );
}
/// <summary>
/// Missing and total counts are joined with a slash, and the return period is followed by "ans".
/// For example, ("2", "5", "10") renders "…pour 2/5…" and "Temps de retour : 10 ans."
/// </summary>
public static DitaText AW_KeineRegenspendeRRR(
string anzahlFehlend, string gesamtAnzahl, string jährlichkeit )
{
    // The hint is fixed text and carries none of the three values.
    return new DitaText(
             $@"Pour le calcul de l'espace de rétention des eaux pluviales, il manque pour {anzahlFehlend}/{gesamtAnzahl} l'indication des événements de pluie. les événements pluvieux indiquent le débit de pluie. Temps de retour : {jährlichkeit} ans.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez indiquer les dons de pluie manquants dans les options."}</p>
    </div>
  </body>
</html>", "AW_KeineRegenspendeRRR"
    );
}
/// <summary>
/// The caller passes the fixed sizes as one prebuilt string. This method does not add separators or
/// a "DN" prefix, so a list such as "DN 100, DN 125" must be formatted beforehand.
/// </summary>
public static DitaText AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten(
string festgelegteNennweiten )
{
    return new DitaText(
             $@"Aucun diamètre nominal continu n'est disponible pour les colonnes de chute. Les diamètres nominaux suivants ont été définis : {festgelegteNennweiten}.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier la séquence de produits des tuyaux et le schéma pour voir si des diamètres nominaux ont été fixés."}</p>
    </div>
  </body>
</html>", "AW_KeinGemeinsamesFallLeitungsRohrWegenFestgelegtenNennweiten"
    );
}
/// <summary>
/// The nominal size follows "DN " in both texts, and the paragraph repeats the message without the
/// bracketed reference. For example, "100" renders "…sélectionné en DN 100."
/// </summary>
public static DitaText AW_KeinRohrGenuegtAnlaufbedingung(
string Rohrnennweite )
{
    // Only the one-line message ends with the bracketed standard paragraph; the HTML copy stops
    // after the DN value.
    return new DitaText(
             $@"Il n'y a pas de tuyau disponible qui réponde à la condition de démarrage pour le drainage sous pression. S'applique également au tuyau sélectionné en DN {Rohrnennweite}. [DIN 1986-100 | Paragraphe 14.3.5]",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Il n'y a pas de tuyau disponible qui réponde à la condition de démarrage pour le drainage sous pression. S'applique également au tuyau sélectionné en DN {Rohrnennweite}."}</p>
    </div>
  </body>
</html>", "AW_KeinRohrGenuegtAnlaufbedingung"
    );
}
/// <summary>
/// Used for roof drains whose hint speaks of a horizontal outlet, where the section size must equal
/// the drain size. The value is placed after "DN " in the one-line message only.
/// </summary>
public static DitaText AW_KeinRohrGleichDachablauf(
string bauteilNennweite )
{
    return new DitaText(
             $@"Aucun tuyau disponible dont le diamètre nominal est égal au diamètre nominal DN {bauteilNennweite} de l'écoulement de toit.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Le diamètre nominal du tronçon sur une évacuation de toit avec sortie horizontale doit être identique au diamètre nominal de l'évacuation de toit."}</p>
    </div>
  </body>
</html>", "AW_KeinRohrGleichDachablauf"
    );
}
/// <summary>
/// Returns fixed text. The message and the paragraph are the same sentence.
/// </summary>
public static DitaText AW_KeinRohrInBemessungstabellenGroesse(
 )
{
    return new DitaText(
             $@"Aucun tube n'est disponible dans la taille du tableau de dimensionnement.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Aucun tube n'est disponible dans la taille du tableau de dimensionnement."}</p>
    </div>
  </body>
</html>", "AW_KeinRohrInBemessungstabellenGroesse"
    );
}
/// <summary>
/// The companion to the equal-size message. Here the hint speaks of a vertical outlet, where the
/// section size may be smaller than or equal to the drain size. "DN " is prefixed to the value in
/// the message.
/// </summary>
public static DitaText AW_KeinRohrKleinerGleichDachablauf(
string bauteilNennweite )
{
    return new DitaText(
             $@"Aucun tuyau disponible dont le diamètre nominal est inférieur ou égal au diamètre nominal DN {bauteilNennweite} de l'écoulement de toit.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Le diamètre nominal du tronçon sur un avaloir de toit à sortie verticale doit être inférieur ou égal au diamètre nominal de l'avaloir de toit."}</p>
    </div>
  </body>
</html>", "AW_KeinRohrKleinerGleichDachablauf"
    );
}
/// <summary>
/// The required minimum comes first and the size actually used second, both after "DN ". For
/// example, ("150", "125") renders "&gt;= DN 150. Continuer avec tube en DN 125."
/// </summary>
public static DitaText AW_KeinRohrMitNennweiteGroßGenug(
string mindestNennweite, string rohrNennweite )
{
    // The ">=" is literal text in the message, and the paragraph copy drops the bracketed
    // reference.
    return new DitaText(
             $@"Pas de tube disponible avec un diamètre nominal >= DN {mindestNennweite}. Continuer avec tube en DN {rohrNennweite}. [DIN 1986-100 | Paragraphe 14.3.2]",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Pas de tube disponible avec un diamètre nominal >= DN {mindestNennweite}. Continuer avec tube en DN {rohrNennweite}."}</p>
    </div>
  </body>
</html>", "AW_KeinRohrMitNennweiteGroßGenug"
    );
}
/// <summary>
/// Returns fixed text. The message and paragraph are identical sentences about the licence needed
/// for pressure drainage lines.
/// </summary>
public static DitaText AW_LizenzFür_DR_fehlt(
 )
{
    return new DitaText(
             $@"Les conduites d'évacuation sous pression ne sont prises en compte que si une licence correspondante est disponible.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Les conduites d'évacuation sous pression ne sont prises en compte que si une licence correspondante est disponible."}</p>
    </div>
  </body>
</html>", "AW_LizenzFür_DR_fehlt"
    );
}
/// <summary>
/// The vacuum-drainage counterpart of the pressure-line licence message, also with identical
/// message and paragraph.
/// </summary>
public static DitaText AW_LizenzFür_VAC_fehlt(
 )
{
    return new DitaText(
             $@"Les conduites de drainage sous vide ne sont prises en compte qu'avec une licence correspondante.",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Les conduites de drainage sous vide ne sont prises en compte qu'avec une licence correspondante."}</p>
    </div>
  </body>
</html>", "AW_LizenzFür_VAC_fehlt"
    );
}
/// <summary>
/// Returns fixed text about 45° deflections in ventilation lines. The hint asks for a check of the
/// network layout.
/// </summary>
public static DitaText AW_Lueftungsumlenkung(
 )
{
    return new DitaText(
             $@"Les déviations des conduites de ventilation doivent être réalisées à 45°. [DIN 1986-100 | Paragraphe 6.5.1]",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier la structure constructive du réseau de tuyaux."}</p>
    </div>
  </body>
</html>", "AW_Lueftungsumlenkung"
    );
}
/// <summary>
/// Shares its hint sentence with the deflection message. Only the one-line message differs,
/// speaking of junctions rather than deflections.
/// </summary>
public static DitaText AW_LueftungszusammenFuehrungen(
 )
{
    return new DitaText(
             $@"Les raccordements de conduites de ventilation doivent être réalisés à 45°. [DIN 1986-100 | Paragraphe 6.5.1]",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier la structure constructive du réseau de tuyaux."}</p>
    </div>
  </body>
</html>", "AW_LueftungszusammenFuehrungen"
    );
}
/// <summary>
/// Returns fixed text. The hint adds that lifting-station vents may join main or secondary vent
/// lines but not stacks.
/// </summary>
public static DitaText AW_LüftungHebeanlage(
 )
{
    // Like every method in the class, the third constructor argument is a string equal to the
    // method's name. Renaming the method leaves this string unchanged unless it is edited as well.
    return new DitaText(
             $@"Il n'est pas permis de raccorder des ventilations de stations de relevage à des conduites de chute. [DIN 1986-100 | Paragraphe 6.5.3]",$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Les conduites d'aération des stations de relevage peuvent être raccordées aussi bien aux conduites d'aération principales qu'aux conduites d'aération secondaires, mais pas aux conduites de chute."}</p>
    </div>
  </body>
</html>", "AW_LüftungHebeanlage"
    );
}
    }
}
