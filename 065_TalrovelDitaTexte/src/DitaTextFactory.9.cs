/*
 * Builds French-language diagnostic messages for piping and component checks as DitaText values,
 * with one static factory method per message. Each method formats its string arguments into a
 * one-line plain sentence. It then places a sentence in a fixed HTML page that links commonltr.css
 * and sets a Segoe UI 10pt body style; this is sometimes the same sentence and sometimes a
 * follow-up hint. Both strings go to the DitaText constructor together with a key that equals the
 * method's own name. No state is shared between calls, every call builds a new instance, and no
 * call order is required.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {

        /// <summary>
        /// This method uses composite formatting instead of interpolation. The plain text labels
        /// the values 'Consigne'/'réalité' and gets the ' [ACO]' suffix through placeholder {3}.
        /// The HTML paragraph labels them 'Soll'/'Ist' and has no suffix. Example: ("2 m", "3",
        /// "1") gives a plain text reading '...tous les 2 m, ... (Consigne : 3, réalité : 1).
        /// [ACO]'.
        /// </summary>
        public static DitaText FallrohrstützenInFallleitungen(string abstandFallrohrStütze, string Soll, string Ist)
        {
            // In the outer format string, the doubled braces of the style rule become literal CSS
            // braces, and {0} receives the inner formatted sentence. That sentence is passed as an
            // argument, not as part of the format string, so any braces inside it are not read as
            // placeholders.
            return new DitaText(
                string.Format("Dans les colonnes de chute, un support de colonne de chute doit être prévu tous les {0}, mais au moins un par colonne de chute. (Consigne : {1}, réalité : {2}).{3}",
                            abstandFallrohrStütze,
                            Soll,
                            Ist, " [ACO]"),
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
                            string.Format("Dans les colonnes de chute, un support de colonne de chute doit être prévu tous les {0}, mais au moins un par colonne de chute. (Soll : {1}, Ist : {2})", abstandFallrohrStütze, Soll, Ist)
                ),
                "FallrohrstützenInFallleitungen");
        }

        /// <summary>
        /// The same interpolated sentence appears twice: once as plain text and once nested inside
        /// the HTML hole. Changing the wording means editing both copies to keep the two outputs in
        /// step. Example: ("A1", "T1", "T2") yields '...recherché 'A1', il n'existe qu'un seul
        /// produit de type 'T1'. Or, on attend un produit du type 'T2'.'
        /// </summary>
        public static DitaText FalscherProduktTypFuerHerstellerIdArtikelnummer(string DatanormLink, string GefundenerTyp, string ErwarteterTyp)
        {
            // In a verbatim interpolated string, doubled quotes give the literal quotes of the
            // HTML attributes and doubled braces give the literal braces of the CSS rule. Single
            // braces open holes, which is why the nested message sits inside one.
            return new DitaText(
                $"Pour l'ID d'article recherché '{DatanormLink}', il n'existe qu'un seul produit de type '{GefundenerTyp}'. Or, on attend un produit du type '{ErwarteterTyp}'.",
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
        <p class=""p"">{$"Pour l'ID d'article recherché '{DatanormLink}', il n'existe qu'un seul produit de type '{GefundenerTyp}'. Or, on attend un produit du type '{ErwarteterTyp}'."}</p>
    </div>
  </body>
</html>",
                "FalscherProduktTypFuerHerstellerIdArtikelnummer");
        }

        /// <summary>
        /// The message is split across two concatenated literals. Inside the HTML hole the
        /// concatenation is evaluated first, so the paragraph receives the full sentence, identical
        /// to the plain text. Bauteil is quoted and Bauteil_Handle is put in parentheses in both
        /// outputs.
        /// </summary>
        public static DitaText FehlendeMesseinrichtung(string Bauteil, string Bauteil_Handle)
        {
            return new DitaText(
                "Veuillez vérifier la base de données des éléments de construction : " +
                $"à l'élément de construction '{Bauteil}'. ({Bauteil_Handle}) devrait être affecté à un dispositif de mesure et de comptage.",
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
        <p class=""p"">{"Veuillez vérifier la base de données des éléments de construction : " +
                $"à l'élément de construction '{Bauteil}'. ({Bauteil_Handle}) devrait être affecté à un dispositif de mesure et de comptage."}</p>
    </div>
  </body>
</html>",
                "FehlendeMesseinrichtung");
        }

        /// <summary>
        /// This method takes no arguments, so every call returns a new instance with identical
        /// content. The HTML hole holds a constant string that repeats the plain sentence.
        /// </summary>
        public static DitaText FehlenderTemperaturSensorImSpuelFliessweg()
        {
            return new DitaText(
                "Il manque une sonde de température dans le chemin d'écoulement.",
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
        <p class=""p"">{"Il manque une sonde de température dans le chemin d'écoulement."}</p>
    </div>
  </body>
</html>",
                "FehlenderTemperaturSensorImSpuelFliessweg");
        }

        /// <summary>
        /// Like the previous factory, this one has no parameters, and the plain text and HTML
        /// paragraph carry the same fixed sentence.
        /// </summary>
        public static DitaText FehlendeRuecklaufbeimischung()
        {
            return new DitaText(
                "Aucune conduite de mélange de retour n'est raccordée.",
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
        <p class=""p"">{"Aucune conduite de mélange de retour n'est raccordée."}</p>
    </div>
  </body>
</html>",
                "FehlendeRuecklaufbeimischung");
        }

        /// <summary>
        /// Block, Layer and Handle are wrapped in single quotes in both outputs. Example: ("B1",
        /// "0", "2A") gives 'Pour le bloc 'B1' (Layer : '0' / Handle : '2A'), aucun élément de
        /// construction n'est enregistré.'
        /// </summary>
        public static DitaText FehlendesBauteilFuerBlock(string Block, string Layer, string Handle)
        {
            return new DitaText(
                $"Pour le bloc '{Block}' (Layer : '{Layer}' / Handle : '{Handle}'), aucun élément de construction n'est enregistré.",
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
        <p class=""p"">{$"Pour le bloc '{Block}' (Layer : '{Layer}' / Handle : '{Handle}'), aucun élément de construction n'est enregistré."}</p>
    </div>
  </body>
</html>",
                "FehlendesBauteilFuerBlock");
        }

        /// <summary>
        /// The HTML paragraph does not repeat the plain sentence here. The plain text states that
        /// the partner symbol is missing, and the HTML gives the corrective instruction to insert a
        /// shut-off valve next to the balancing valve.
        /// </summary>
        public static DitaText FehlendesPartnersymbolRegulierventil()
        {
            return new DitaText(
                "Le symbole de partenaire manque pour la vanne d'équilibrage.",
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
        <p class=""p"">{"Veuillez insérer un Robinets d'arrêt à séparation partielle à côté de la vanne d'équilibrage."}</p>
    </div>
  </body>
</html>",
                "FehlendesPartnersymbolRegulierventil");
        }

        /// <summary>
        /// The plain text names the problem, while the HTML paragraph states the rule behind it:
        /// each circulation circuit needs at least one thermal or static regulating valve.
        /// </summary>
        public static DitaText FehlendesRegulierventil()
        {
            return new DitaText(
                "Il manque une vanne de régulation.",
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
        <p class=""p"">{"Chaque circuit de circulation nécessite au moins une vanne de régulation thermique ou statique."}</p>
    </div>
  </body>
</html>",
                "FehlendesRegulierventil");
        }

        /// <summary>
        /// bauteilAnzahl is used only in the plain text, so "3" gives 'Pour 3 élément(s) de
        /// construction...'. The HTML paragraph is a fixed explanation (the content is needed to
        /// size the membrane expansion vessel) and stays the same for any count.
        /// </summary>
        public static DitaText FehlendeVolumenAngabe(string bauteilAnzahl)
        {
            return new DitaText(
                $"Pour {bauteilAnzahl} élément(s) de construction, l'indication du contenu manque.",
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
        <p class=""p"">{$"L'indication du contenu est nécessaire pour le dimensionnement correct du vase d'expansion à membrane."}</p>
    </div>
  </body>
</html>",
                "FehlendeVolumenAngabe");
        }

        /// <summary>
        /// Fehlermeldung is appended after the colon in both outputs. A null argument renders as an
        /// empty string in the interpolation, which leaves both texts ending in ': '.
        /// </summary>
        public static DitaText FehlerBeimLadenDerBauteilBeschriftungsmerkmale(string Fehlermeldung)
        {
            return new DitaText(
                $"Erreur lors du chargement des caractéristiques d'inscription des éléments de construction et des tronçons : {Fehlermeldung}",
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
        <p class=""p"">{$"Erreur lors du chargement des caractéristiques d'inscription des éléments de construction et des tronçons : {Fehlermeldung}"}</p>
    </div>
  </body>
</html>",
                "FehlerBeimLadenDerBauteilBeschriftungsmerkmale");
        }

        /// <summary>
        /// Three interpolated pieces are concatenated into one text, with a space after each of the
        /// first two periods, and the HTML hole repeats the same concatenation. Example: ("P1",
        /// "A-1", "not found") gives '...composant 'P1'. Identification du produit : 'A-1'. Détails
        /// : not found.'
        /// </summary>
        public static DitaText FehlerBeimLadenDerProduktDatenVonBauteil(string Bauteil, string DatanormLink, string Fehlerbeschreibung)
        {
            return new DitaText(
                $"Erreur lors de l'initialisation des données de produit du composant '{Bauteil}'. " +
                $"Identification du produit : '{DatanormLink}'. " +
                $"Détails : {Fehlerbeschreibung}.",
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
        <p class=""p"">{$"Erreur lors de l'initialisation des données de produit du composant '{Bauteil}'. " +
                $"Identification du produit : '{DatanormLink}'. " +
                $"Détails : {Fehlerbeschreibung}."}</p>
    </div>
  </body>
</html>",
                "FehlerBeimLadenDerProduktDatenVonBauteil");
        }

        /// <summary>
        /// The plain text only reports the badly connected segment. The HTML paragraph instead asks
        /// the user to check the drawing.
        /// </summary>
        public static DitaText FehlerhaftAngeschlosseneTeilstrecke()
        {
            return new DitaText(
                "Tronçon mal raccordé.",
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
        <p class=""p"">{"Veuillez vérifier le dessin."}</p>
    </div>
  </body>
</html>",
                "FehlerhaftAngeschlosseneTeilstrecke");
        }

        /// <summary>
        /// The first argument is the value before the correction and the second is the value after
        /// it. For example, ("5", "4") gives '...a été corrigé de 5 à 4.' in both outputs.
        /// </summary>
        public static DitaText FestgelegteAnzahlGeraeteZirkulationKorrigiert(string festgelegteanzahl, string maximaleanzahl)
        {
            return new DitaText(
                $"Le nombre d'appareils défini pour la station d'eau fraîche a été corrigé de {festgelegteanzahl} à {maximaleanzahl}.",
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
        <p class=""p"">{$"Le nombre d'appareils défini pour la station d'eau fraîche a été corrigé de {festgelegteanzahl} à {maximaleanzahl}."}</p>
    </div>
  </body>
</html>",
                "FestgelegteAnzahlGeraeteZirkulationKorrigiert");
        }

        /// <summary>
        /// All four values are inserted as preformatted strings, so units and number formatting
        /// come from the caller. Example: ("F1", "1,2 m³/h", "350 mbar", "200 mbar") gives '...pour
        /// un débit volumétrique de 1,2 m³/h, une perte de charge de 350 mbar qui dépasse la perte
        /// de charge maximale autorisée 200 mbar.'
        /// </summary>
        public static DitaText FestgelegterApparatHatZuHohenDruckverlust(string apparat, string auslegungsvolumenstrom, string druckverlust, string maximalZulässigerDruckverlust)
        {
            return new DitaText(
                $"Le seul produit disponible de '{apparat}' a, pour un débit volumétrique de {auslegungsvolumenstrom}, une perte de charge de {druckverlust} qui dépasse la perte de charge maximale autorisée {maximalZulässigerDruckverlust}.",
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
        <p class=""p"">{$"Le seul produit disponible de '{apparat}' a, pour un débit volumétrique de {auslegungsvolumenstrom}, une perte de charge de {druckverlust} qui dépasse la perte de charge maximale autorisée {maximalZulässigerDruckverlust}."}</p>
    </div>
  </body>
</html>",
                "FestgelegterApparatHatZuHohenDruckverlust");
        }

        /// <summary>
        /// The four values appear only in the plain text. Example: ("2 m/s", "50", "2,4 m/s", "4
        /// m³/h") gives '...de 2 m/s est dépassée pour le diamètre nominal DN 50 disponible (2,4
        /// m/s pour 4 m³/h).' The HTML paragraph holds a fixed checklist covering pipe materials,
        /// fixed nominal diameters in preceding segments, volume flows and routing.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross(string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            // The checklist is built from regular, non-verbatim interpolated strings, so the
            // escape sequences produce carriage-return/line-feed breaks. The resulting list
            // element ends up inside the paragraph element.
            return new DitaText(
                $"Vitesse de débit max. Vitesse d'écoulement de {maximale_Fliessgeschwindigkeit} est dépassée pour le diamètre nominal DN {Nennweite} disponible ({Fliessgeschwindigkeit_von_groesstem_Rohr} pour {Volumenstrom}).",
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
        <p class=""p"">{$"Veuillez vérifier : <ul>\r\n" +
            $"  <li>les matériaux des tuyaux utilisés</li>\r\n" +
            $"  <li>la fixation des diamètres nominaux dans les tronçons précédents</li>\r\n" +
            $"  <li>les débits volumétriques</li>\r\n" +
            $"  <li>le tracé des conduites</li>\r\n" +
            $"</ul>"}</p>
    </div>
  </body>
</html>",
                "FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGross");
        }

        /// <summary>
        /// This variant works like the previous factory but adds auswahlGrund, which is inserted
        /// right after 'Vitesse d'écoulement' and before 'de'. The HTML checklist is identical to
        /// the previous one and uses none of the arguments.
        /// </summary>
        public static DitaText FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw(string auswahlGrund, string maximale_Fliessgeschwindigkeit, string Nennweite, string Fliessgeschwindigkeit_von_groesstem_Rohr, string Volumenstrom)
        {
            return new DitaText(
                $"Vitesse de débit max. Vitesse d'écoulement {auswahlGrund} de {maximale_Fliessgeschwindigkeit} est dépassée pour le diamètre nominal DN {Nennweite} disponible ({Fliessgeschwindigkeit_von_groesstem_Rohr} pour {Volumenstrom}).",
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
        <p class=""p"">{$"Veuillez vérifier : <ul>\r\n" +
            $"  <li>les matériaux des tuyaux utilisés</li>\r\n" +
            $"  <li>la fixation des diamètres nominaux dans les tronçons précédents</li>\r\n" +
            $"  <li>les débits volumétriques</li>\r\n" +
            $"  <li>le tracé des conduites</li>\r\n" +
            $"</ul>"}</p>
    </div>
  </body>
</html>",
                "FliessgeschwindigkeitDerVerfuegbarenNennweitenIstZuGrossTw");
        }

        /// <summary>
        /// The plain text ends with a fixed standard reference in square brackets. The HTML
        /// paragraph gives only the advice to check the velocities set in the options and to pick
        /// suitable pipe series. Example: ("0,3 m/s", "T", "0,7 m/s") gives 'La Vitesse
        /// d'écoulement 0,3 m/s dans le tronçon de type 'T' est trop faible...'
        /// </summary>
        public static DitaText FliessgeschwindigkeitMinUnterschritten(string geschwindigkeitAktuell, string teilstreckenTyp, string geschwindigkeitMin)
        {
            return new DitaText(
                $"La Vitesse d'écoulement {geschwindigkeitAktuell} dans le tronçon de type '{teilstreckenTyp}' est trop faible. Elle doit être au minimum de {geschwindigkeitMin}. [DIN 1986-100 | Paragraphe 14.1.5.3]",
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
        <p class=""p"">{$"Veuillez vérifier les vitesses d'écoulement réglées dans les options et, le cas échéant, sélectionner les séries de tubes appropriées."}</p>
    </div>
  </body>
</html>",
                "FliessgeschwindigkeitMinUnterschritten");
        }

        /// <summary>
        /// Both texts are identical. The argument order is: segment number, the velocity limit from
        /// the pipe filter, the reduced limit, then the zeta threshold. Example: ("12", "2 m/s",
        /// "1,5 m/s", "10") gives '...pour le tronçon 12. La Vitesse d'écoulement maximale
        /// prédéfinie de 2 m/s a été réduite à 1,5 m/s en raison d'une valeur zéta &gt;= 10.'
        /// </summary>
        public static DitaText FliessgeschwZuGrossWegenZetawertZuGross(string teilstreckenNummer, string maxFließgeschwindigkeitGemäßRohrFilter, string maxGeschwindigkeitBeiGroßemZetaWert, string maxZetaWertFürGroßeFließgeschwindigkeiten)
        {
            return new DitaText(
                $"La Vitesse d'écoulement maximale n'est pas respectée pour le tronçon {teilstreckenNummer}. La Vitesse d'écoulement maximale prédéfinie de {maxFließgeschwindigkeitGemäßRohrFilter} a été réduite à {maxGeschwindigkeitBeiGroßemZetaWert} en raison d'une valeur zéta >= {maxZetaWertFürGroßeFließgeschwindigkeiten}.",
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
        <p class=""p"">{$"La Vitesse d'écoulement maximale n'est pas respectée pour le tronçon {teilstreckenNummer}. La Vitesse d'écoulement maximale prédéfinie de {maxFließgeschwindigkeitGemäßRohrFilter} a été réduite à {maxGeschwindigkeitBeiGroßemZetaWert} en raison d'une valeur zéta >= {maxZetaWertFürGroßeFließgeschwindigkeiten}."}</p>
    </div>
  </body>
</html>",
                "FliessgeschwZuGrossWegenZetawertZuGross");
        }

        /// <summary>
        /// This method has no parameters. The HTML hole holds an interpolated string with no holes,
        /// which evaluates to the same constant sentence as the plain text.
        /// </summary>
        public static DitaText FliesswegEnthaeltKeinenVerbraucher()
        {
            return new DitaText(
                "Le chemin d'écoulement ne contient pas d'appareil.",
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
        <p class=""p"">{$"Le chemin d'écoulement ne contient pas d'appareil."}</p>
    </div>
  </body>
</html>",
                "FliesswegEnthaeltKeinenVerbraucher");
        }

        /// <summary>
        /// Anzahl is the already-formatted count. For example, "3" gives 'Le chemin d'écoulement
        /// contient 3 appareils. Un seul est autorisé.' in both outputs.
        /// </summary>
        public static DitaText FliesswegEnthaeltZuVieleVerbraucher(string Anzahl)
        {
            return new DitaText(
                $"Le chemin d'écoulement contient {Anzahl} appareils. Un seul est autorisé.",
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
        <p class=""p"">{$"Le chemin d'écoulement contient {Anzahl} appareils. Un seul est autorisé."}</p>
    </div>
  </body>
</html>",
                "FliesswegEnthaeltZuVieleVerbraucher");
        }

        /// <summary>
        /// The message is fixed and identical in the plain text and the HTML paragraph.
        /// </summary>
        public static DitaText FliesswegFalschInPwccEingebunden()
        {
            return new DitaText(
                "Le chemin d'écoulement n'est pas correctement intégré dans le circuit d'eau froide.",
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
        <p class=""p"">{$"Le chemin d'écoulement n'est pas correctement intégré dans le circuit d'eau froide."}</p>
    </div>
  </body>
</html>",
                "FliesswegFalschInPwccEingebunden");
        }

        /// <summary>
        /// The caller's message is prefixed with a fixed French lead-in in both outputs. For
        /// example, "E1" gives 'Chemin d'écoulement non dimensionnable : E1'.
        /// </summary>
        public static DitaText FliesswegNichtDimensionierbar(string Fehlermeldung)
        {
            return new DitaText(
                $"Chemin d'écoulement non dimensionnable : {Fehlermeldung}",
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
        <p class=""p"">{$"Chemin d'écoulement non dimensionnable : {Fehlermeldung}"}</p>
    </div>
  </body>
</html>",
                "FliesswegNichtDimensionierbar");
        }

        /// <summary>
        /// The text is fixed, and in both outputs it has no trailing period.
        /// </summary>
        public static DitaText FliesswegOhneStartbauteil()
        {
            return new DitaText(
                "Chemin d'écoulement sans élément de départ",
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
        <p class=""p"">{$"Chemin d'écoulement sans élément de départ"}</p>
    </div>
  </body>
</html>",
                "FliesswegOhneStartbauteil");
        }

        /// <summary>
        /// The text is fixed and the same in both outputs; the call depends on no input.
        /// </summary>
        public static DitaText FliesswegVentilHkMitThermostatventil()
        {
            return new DitaText(
                "Le circuit de chauffage avec radiateur à vanne ne doit pas contenir de vanne thermostatique supplémentaire.",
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
        <p class=""p"">{$"Le circuit de chauffage avec radiateur à vanne ne doit pas contenir de vanne thermostatique supplémentaire."}</p>
    </div>
  </body>
</html>",
                "FliesswegVentilHkMitThermostatventil");
        }

        /// <summary>
        /// This method produces the same plain text and HTML as the variant that follows. Only the
        /// key passed as the third argument, which is this method's name, tells the two cases
        /// apart. Example: ("V1", "40") gives ''V1' n'est pas disponible dans le diamètre nominal
        /// du tronçon. Il est conçu en DN 40.'
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText(
                $"'{Bauteil}' n'est pas disponible dans le diamètre nominal du tronçon. Il est conçu en DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' n'est pas disponible dans le diamètre nominal du tronçon. Il est conçu en DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
                "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet");
        }

        /// <summary>
        /// The text matches the preceding variant exactly, and only the key passed to DitaText
        /// differs.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText(
                $"'{Bauteil}' n'est pas disponible dans le diamètre nominal du tronçon. Il est conçu en DN {Nennweite}.",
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
        <p class=""p"">{$"'{Bauteil}' n'est pas disponible dans le diamètre nominal du tronçon. Il est conçu en DN {Nennweite}."}</p>
    </div>
  </body>
</html>",
                "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet");
        }

        /// <summary>
        /// The wording differs from the two preceding variants: it opens with 'Le format' and adds
        /// that the component is designed in DN Nennweite in a product-neutral way. Both outputs
        /// carry the same sentence.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText(
                $"Le format '{Bauteil}' n'est pas disponible dans le diamètre nominal des tronçons. Il est conçu en DN {Nennweite} de manière neutre par rapport au produit.",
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
        <p class=""p"">{$"Le format '{Bauteil}' n'est pas disponible dans le diamètre nominal des tronçons. Il est conçu en DN {Nennweite} de manière neutre par rapport au produit."}</p>
    </div>
  </body>
</html>",
                "FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet");
        }
    }
}
