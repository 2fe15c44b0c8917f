/*
 * Builds French user messages for problems in pipe-network and pressure calculations. Each static
 * method returns a new DitaText made of three pieces: a one-line plain text, a complete HTML page,
 * and an identifier string that equals the method name. Every method passes its detail text
 * through String.Format into the same HTML template, whose single {0} placeholder receives either
 * the plain sentence again or a separate instruction or check list. No method keeps state or
 * checks its inputs: callers pass all values already formatted as strings, and each call creates
 * its own object.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports that the medium temperature exceeds the maximum operating temperature of a
        /// component. Both temperatures arrive as preformatted strings, so units and rounding come
        /// from the caller. For example, bauteil "V1", maximum "90 °C" and medium "95 °C" give
        /// "...de l'élément de construction 'V1'. (max. 90 °C / Fluide 95 °C).", while the HTML
        /// page holds only the fixed request to change the product.
        /// </summary>
        public static DitaText BetriebstemperaturUeberschritten(string bauteil, string maximaleBetriebstemperaturInGradC, string mediumTemperaturInGradC)
        {
            // A null argument appears as empty text, because String.Format formats null as an
            // empty string. In the template, the doubled braces of the CSS rule are String.Format
            // escapes that come out as single braces, and a lone brace there would make the call
            // throw FormatException. The doubled quotes are verbatim-literal syntax for one quote.
            // The identifier is a literal rather than nameof, so renaming the method leaves it
            // unchanged.
            return new DitaText(string.Format("La température du fluide dépasse la température de service maximale de l'élément de construction '{0}'. (max. {1} / Fluide {2}).", bauteil, maximaleBetriebstemperaturInGradC, mediumTemperaturInGradC),

                String.Format(@"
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
                string.Format("Veuillez modifier le produit.", bauteil, maximaleBetriebstemperaturInGradC, mediumTemperaturInGradC)),
                "BetriebstemperaturUeberschritten");
        }

        /// <summary>
        /// Reports bend elements found on a pipe that cannot be bent. The value of anzahl goes
        /// right after "trouvés": "3" gives "Des éléments de coude ont été trouvés 3, dont le tube
        /// ne peut pas être cintré." The HTML page asks the user to check the pipe series or choose
        /// a bendable material instead of repeating the count.
        /// </summary>
        public static DitaText Bogenelement(string anzahl)
        {
            // The detail sentence reaches the outer String.Format as an argument, not as its
            // format string. Braces inside it therefore reach the page unchanged, and only the
            // template itself is parsed for placeholders.
            return new DitaText(string.Format("Des éléments de coude ont été trouvés {0}, dont le tube ne peut pas être cintré.", anzahl),

                String.Format(@"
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
               string.Format("Veuillez vérifier la série de tubes réglée ou choisir un autre matériau de tube cintrable.", anzahl)),
               "Bogenelement");
        }

        /// <summary>
        /// Takes no input. The same fixed sentence, about a bypass line not joined to a return line
        /// of the same hydraulic circuit, fills both the plain text and the HTML paragraph.
        /// </summary>
        public static DitaText BypassleitungMitFalschemRuecklaufVerbunden()
        {
            // The page paragraph is a second copy of the literal, so the two must be edited
            // together to stay identical.
            return new DitaText("La conduite de dérivation n'est pas reliée à une conduite de retour du même circuit hydraulique.",
                String.Format(@"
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
</html>","La conduite de dérivation n'est pas reliée à une conduite de retour du même circuit hydraulique."),
               "BypassleitungMitFalschemRuecklaufVerbunden");
        }

        /// <summary>
        /// Reports an insulation thickness above ten times the outer pipe diameter. The factor 10
        /// exists only in the wording, and the method compares nothing. The caller decides when the
        /// limit is exceeded and passes both values formatted, e.g. "120 mm" and "10 mm".
        /// </summary>
        public static DitaText DaemmschichtdickeUebersteigt10FachenRohrdurchmesser(string Daemmschichtdicke, string Aussendurchmesser)
        {
            // The capitalised parameters fill {0} and {1} in the same order in the plain sentence
            // and in the HTML copy. That copy comes from a second String.Format call on an
            // identical format string.
            return new DitaText(string.Format("L'épaisseur de la couche d'isolation dépasse, avec {0}, 10 fois le diamètre extérieur du tuyau de {1}.", Daemmschichtdicke, Aussendurchmesser),
                String.Format(@"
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
               String.Format("L'épaisseur de la couche d'isolation dépasse, avec {0}, 10 fois le diamètre extérieur du tuyau de {1}.", Daemmschichtdicke, Aussendurchmesser)),
               "DaemmschichtdickeUebersteigt10FachenRohrdurchmesser");
        }

        /// <summary>
        /// Reports that a component lacks a named connection, with the component in {0} and the
        /// connection name in {1}. Unlike several other messages here, neither value is put in
        /// quotes.
        /// </summary>
        public static DitaText DasBauteilHatDiesenAnschlussNicht(string Bauteil, string Anschlussname)
        {
            // The plain text and the page paragraph come from two separate String.Format calls on
            // the same format string, so a wording change has to be made in both.
            return new DitaText(string.Format("L'élément de construction {0} n'a pas de raccord {1}. raccordement.", Bauteil, Anschlussname),
                String.Format(@"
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
               String.Format("L'élément de construction {0} n'a pas de raccord {1}. raccordement.", Bauteil, Anschlussname)),
               "DasBauteilHatDiesenAnschlussNicht");
        }

        /// <summary>
        /// Reports that a component cannot be attached to the given nodes. The component name is
        /// quoted, while Anzahl_Anschlüsse and Anzahl_Knoten are inserted bare. Any wording around
        /// those counts must already be part of the strings the caller passes.
        /// </summary>
        public static DitaText DasBauteilKannNichtAnDenKnotenAngeschlossenWerden(string Bauteil, string Anzahl_Anschlüsse, string Anzahl_Knoten)
        {
            // C# accepts the non-ASCII identifier Anzahl_Anschlüsse. The three values fill {0},
            // {1} and {2} in parameter order, in both outputs.
            return new DitaText(string.Format("L'élément de construction '{0}' avec {1} ne peut pas être connecté aux nœuds {2}.", Bauteil, Anzahl_Anschlüsse, Anzahl_Knoten),
                String.Format(@"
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
               String.Format("L'élément de construction '{0}' avec {1} ne peut pas être connecté aux nœuds {2}.", Bauteil, Anzahl_Anschlüsse, Anzahl_Knoten)),
               "DasBauteilKannNichtAnDenKnotenAngeschlossenWerden");
        }

        /// <summary>
        /// Reports that one component cannot be joined to one node through several connections at
        /// the same time. Bauteil fills {0} and Knoten fills {1}, both unquoted.
        /// </summary>
        public static DitaText DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden(string Bauteil, string Knoten)
        {
            // The same format string appears twice so that the page paragraph matches the plain
            // text word for word.
            return new DitaText(string.Format("L'élément de construction {0} ne peut pas être raccordé au nœud {1} avec plusieurs raccordements à la fois.", Bauteil, Knoten),
                String.Format(@"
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
               String.Format("L'élément de construction {0} ne peut pas être raccordé au nœud {1} avec plusieurs raccordements à la fois.", Bauteil, Knoten)),
               "DasBauteilKannNichtMitMehrerenAnschluessenAnDenKnotenAngeschlossenWerden");
        }

        /// <summary>
        /// Fixed message without parameters for a flow path of length 0 meters, on which the
        /// pressure gradient cannot be computed.
        /// </summary>
        public static DitaText DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter()
        {
            // DruckgefaelleKannNichtBerechnetWerden below covers the same case in slightly
            // different wording. Each method passes its own identifier, so the two messages can be
            // told apart by that third argument.
            return new DitaText("La chute de pression ne peut pas être calculée : le chemin d'écoulement a une longueur de 0 mètre.",
                String.Format(@"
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
                "La chute de pression ne peut pas être calculée : le chemin d'écoulement a une longueur de 0 mètre."),
                "DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter");
        }

        /// <summary>
        /// Fixed message for an outlet pressure of a pressure-regulating unit that could not be
        /// computed. It advises checking the connected network or removing the component.
        /// </summary>
        public static DitaText DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            // The plain text already carries the advice, so the HTML paragraph repeats the same
            // sentence instead of adding a separate instruction.
            return new DitaText("La pression de sortie de l'unité de régulation de pression n'a pas pu être calculée. Veuillez vérifier le réseau raccordé ou supprimer le composant.",
                String.Format(@"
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
                "La pression de sortie de l'unité de régulation de pression n'a pas pu être calculée. Veuillez vérifier le réseau raccordé ou supprimer le composant."),
                "DerAusgangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden");
        }

        /// <summary>
        /// Counterpart of the outlet-pressure message for the inlet side. It points at the incoming
        /// flow path rather than the connected network, and likewise repeats one literal in both
        /// outputs.
        /// </summary>
        public static DitaText DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden()
        {
            return new DitaText("La pression d'entrée de l'unité de régulation de pression n'a pas pu être calculée. Veuillez vérifier le trajet d'écoulement entrant ou supprimer le composant.",
                String.Format(@"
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
                "La pression d'entrée de l'unité de régulation de pression n'a pas pu être calculée. Veuillez vérifier le trajet d'écoulement entrant ou supprimer le composant."),
                "DerEingangsdruckDerDruckregulierungseinheitKonnteNichtBerechnetWerden");
        }

        /// <summary>
        /// Fixed message for a flow path that cannot be assigned to any pressure level. The plain
        /// text and the page paragraph are the same literal.
        /// </summary>
        public static DitaText DerFliesswegKannKeinerDruckstufeZugeordnetWerden()
        {
            return new DitaText("Le chemin d'écoulement ne peut être attribué à aucun niveau de pression.",
                String.Format(@"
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
                "Le chemin d'écoulement ne peut être attribué à aucun niveau de pression."),
                "DerFliesswegKannKeinerDruckstufeZugeordnetWerden");
        }

        /// <summary>
        /// Reports a node name that is not found in the network, shown in quotes. For example,
        /// Knoten "K7" gives "Le nœud 'K7' n'existe pas dans le réseau."
        /// </summary>
        public static DitaText DerKnotenExistiertNichtImNetzwerk(string Knoten)
        {
            return new DitaText(string.Format("Le nœud '{0}' n'existe pas dans le réseau.", Knoten),
                String.Format(@"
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
                String.Format("Le nœud '{0}' n'existe pas dans le réseau.", Knoten)),
                "DerKnotenExistiertNichtImNetzwerk");
        }

        /// <summary>
        /// Reports that the minimum supply pressure of a flow path is too low. {0} is the available
        /// value and {1} the required one, and the sentence adds that pipe pressure loss comes on
        /// top of {1}. The method neither compares the values nor adds anything to them.
        /// </summary>
        public static DitaText DerMindestversorgungsDruckDesFliesswegsReichtNichtAus(string Mindestversorgungsdruck, string benoetigter_Versorgungsdruck)
        {
            return new DitaText(string.Format("La pression d'alimentation minimale de la voie d'écoulement de {0} ne suffit pas. Il faut au moins {1} (plus la perte de charge de la tuyauterie).", Mindestversorgungsdruck, benoetigter_Versorgungsdruck),
                String.Format(@"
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
                String.Format("La pression d'alimentation minimale de la voie d'écoulement de {0} ne suffit pas. Il faut au moins {1} (plus la perte de charge de la tuyauterie).", Mindestversorgungsdruck, benoetigter_Versorgungsdruck)),
                "DerMindestversorgungsDruckDesFliesswegsReichtNichtAus");
        }

        /// <summary>
        /// Reports that the VDI data set has no zeta value for the angle at nominal size DN {0}.
        /// The text says the calculation continues with zeta 0, but this method only builds the
        /// message; that fallback must happen in the calling code.
        /// </summary>
        public static DitaText DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben(string Nennweite)
        {
            return new DitaText(string.Format("La valeur zêta pour l'angle en DN {0} n'est pas indiquée dans le jeu de données VDI. Le calcul se poursuit avec une valeur zêta de 0.", Nennweite),
                String.Format(@"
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
                String.Format("La valeur zêta pour l'angle en DN {0} n'est pas indiquée dans le jeu de données VDI. Le calcul se poursuit avec une valeur zêta de 0.", Nennweite)),
                "DerZetawertFuerDenWinkelIstNichtInDerVdiAngegeben");
        }

        /// <summary>
        /// Fixed message for a circulation circuit that cannot be balanced. The plain text and the
        /// HTML paragraph share one literal.
        /// </summary>
        public static DitaText DerZirkulationskreisKonnteNichtAbgeglichenWerden()
        {
            return new DitaText("Le circuit de circulation ne peut pas être équilibré.",
                String.Format(@"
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
                "Le circuit de circulation ne peut pas être équilibré."),
                "DerZirkulationskreisKonnteNichtAbgeglichenWerden");
        }

        /// <summary>
        /// Reports that the data of a section's pipe series were not found. The series is quoted in
        /// {0}, and a cause text sits in parentheses as {1}. A null Ursache leaves the parentheses
        /// empty, as "(Cause : )".
        /// </summary>
        public static DitaText DieDatenDerRohrfolgeWurdenNichtGefunden(string Rohrfolge, string Ursache)
        {
            return new DitaText(string.Format("Les données de la séquence de tuyaux '{0}' du tronçon n'ont pas été trouvées. Veuillez vérifier les options. (Cause : {1})", Rohrfolge, Ursache),
                String.Format(@"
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
                String.Format("Les données de la séquence de tuyaux '{0}' du tronçon n'ont pas été trouvées. Veuillez vérifier les options. (Cause : {1})", Rohrfolge, Ursache)),
                "DieDatenDerRohrfolgeWurdenNichtGefunden");
        }

        /// <summary>
        /// Reports that the pipe series of a section holds no pipes. The series name is quoted in
        /// {0}, in both outputs.
        /// </summary>
        public static DitaText DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre(string Rohrfolge)
        {
            return new DitaText(string.Format("La séquence de tuyaux '{0}' du tronçon ne contient pas de tuyaux.", Rohrfolge),
                String.Format(@"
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
                String.Format("La séquence de tuyaux '{0}' du tronçon ne contient pas de tuyaux.", Rohrfolge)),
               "DieRohrfolgeDerTeilstreckeEnthaeltKeineRohre");
        }

        /// <summary>
        /// Fixed message for an available pressure difference of exactly 0 hPa on a flow path,
        /// reminding the user that the related calculation rule must not be disabled. The 0 is part
        /// of the wording, not a parameter.
        /// </summary>
        public static DitaText DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa()
        {
            return new DitaText("La différence de pression disponible du chemin d'écoulement a une valeur non valide de 0 hPa. Veuillez noter que la règle de calcul correspondante ne doit pas être désactivée.",
                String.Format(@"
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
                "La différence de pression disponible du chemin d'écoulement a une valeur non valide de 0 hPa. Veuillez noter que la règle de calcul correspondante ne doit pas être désactivée."),
                "DieVerfuegbareDruckdifferenzDesFliesswegsHatDenUngueltigenWert0HPa");
        }

        /// <summary>
        /// Reports that the computed pre-pressure of the membrane expansion vessel is not at least
        /// a required margin below the end pressure. vorDruck fills {0}, differenzAnsprechEndDruck
        /// fills {1} and endDruck fills {2}, e.g. "1.5 bar", "0.5 bar" and "1.8 bar". The HTML page
        /// does not repeat these values and shows a check list instead.
        /// </summary>
        public static DitaText DifferenzMagVordruckZuEndDruckZuKlein(string vorDruck, string differenzAnsprechEndDruck, string endDruck)
        {
            // The detail text joins "Veuillez vérifier " with a verbatim block holding an
            // unordered list of three checks. That markup lands inside the template's <p> element.
            return new DitaText(string.Format("La pression initiale calculée pour le vase d'expansion à membrane ({0}) doit être au moins {1} inférieure à la pression finale ({2}).", vorDruck, differenzAnsprechEndDruck, endDruck),
                String.Format(@"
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
                string.Format("Veuillez vérifier " +
@"     <ul>
  <li>le produit de la soupape de sûreté associée et sa pression de réponse</li>
  <li>la structure constructive du réseau pour réduire la pression statique</li>
  <li>la pression d'évaporation du vase d'expansion à membrane, qui résulte de la valeur réglée dans le générateur de chaleur pour le limiteur de température de sécurité (STB)</li>
</ul>", vorDruck, differenzAnsprechEndDruck, endDruck)),
               "DifferenzMagVordruckZuEndDruckZuKlein");
        }

        /// <summary>
        /// Fixed message saying the pressure reducer cannot be sized with the selected product
        /// series. The plain text and the page paragraph share the same literal.
        /// </summary>
        public static DitaText DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich()
        {
            return new DitaText("Le dimensionnement du Réducteur de pression n'est pas possible avec la séquence de produits sélectionnée.",
                String.Format(@"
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
                "Le dimensionnement du Réducteur de pression n'est pas possible avec la séquence de produits sélectionnée."),
                "DimensionierungDesDruckminderersMitAusgewaehltemProduktNichtMoeglich");
        }

        /// <summary>
        /// Reports an abort while sizing a section of a flow path. teilstreckenDetails and details
        /// attach directly to the preceding word or period, so callers supply any leading space.
        /// For example, counter "3", section details " TS-12", flow path "FW 2" and details "
        /// Timeout" yield "...atteindre le 3. Dimensionner un tronçon TS-12 de la voie d'écoulement
        /// FW 2. Timeout".
        /// </summary>
        public static DitaText DimensionierungsAbbruch(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            // The HTML page does not repeat the abort sentence. Its detail is an instruction with
            // a seven-item check list followed by a line pointing to support. Both are verbatim
            // literals joined with + before formatting.
            return new DitaText(String.Format("Interruption du calcul lors d'une tentative d'atteindre le {0}. Dimensionner un tronçon{1} de la voie d'écoulement {2}.{3}", teilstreckenCounter, teilstreckenDetails, fliessweg, details), 
                String.Format(@"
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
</html>",String.Format(
      @"       Veuillez vérifier : <ul>
  <li>les tronçons aux diamètres nominaux définis</li>
  <li>la pression d'alimentation minimale pmin(V)</li>
  <li>la longueur du chemin d'écoulement (le cas échéant, adapter les longueurs des tronçons à la réalité)</li>
  <li>la géométrie du réseau de tuyaux (privilégier l'alimentation centrale dans la structure du réseau de tuyaux)</li>
  <li>l'exigence de pression d'écoulement minimale au niveau des robinets de prélèvement hydrauliquement défavorables</li>
  <li>les réglages des pertes de charge maximales pour les appareils dans les options de conception</li>
  <li>si une installation de surpression (DEA) est nécessaire.</li>
</ul>" +
      @"       Si vous ne pouvez pas résoudre le problème vous-même, veuillez contacter le support.     ", teilstreckenCounter, teilstreckenDetails, fliessweg, details)), 
               "DimensionierungsAbbruch");
           }

           /// <summary>
           /// Variant of DimensionierungsAbbruch with the same four parameters but a reordered
           /// sentence, "Section{1} du chemin d'écoulement {2} à dimensionner {3}.". It has no
           /// check list: the HTML paragraph repeats that sentence word for word.
           /// teilstreckenDetails again attaches directly to "Section".
           /// </summary>
           public static DitaText DimensionierungsAbbruchMitException(string teilstreckenCounter, string teilstreckenDetails, string fliessweg, string details)
        {
            return new DitaText(String.Format("Interruption du calcul lors d'une tentative d'atteindre le {0}. Section{1} du chemin d'écoulement {2} à dimensionner {3}.", teilstreckenCounter, teilstreckenDetails, fliessweg, details),
                String.Format(@"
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
</html>",String.Format("Interruption du calcul lors d'une tentative d'atteindre le {0}. Section{1} du chemin d'écoulement {2} à dimensionner {3}.", teilstreckenCounter, teilstreckenDetails, fliessweg, details)),
               "DimensionierungsAbbruchMitException");
        }

        /// <summary>
        /// Reports that the stored connection data of one component, quoted in {0}, do not support
        /// a connection by double wall plate or thermal separator. The HTML page asks the user to
        /// remove those plates and connect through a T-piece, without naming the component.
        /// </summary>
        public static DitaText DoppelWandscheibeFalschAngeschlossen(string Bauteil)
        {
            return new DitaText(string.Format("Les informations de raccordement enregistrées pour l'élément de construction '{0}' ne sont pas prévues pour un Raccordement par plaque à double paroi / Séparateur thermique.", Bauteil),
                String.Format(@"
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
</html>",String.Format("Veuillez retirer les plaques à double paroi / Séparateur thermique et effectuer le Raccordement par pièce en T.", Bauteil)),
               "DoppelWandscheibeFalschAngeschlossen");
        }

        /// <summary>
        /// General form of DoppelWandscheibeFalschAngeschlossen that takes no component name. Its
        /// page asks the user to remove the plates or separators and connect with a T instead.
        /// </summary>
        public static DitaText DoppelWandscheibenFalschAngeschlossen()
        {
            return new DitaText("Les informations de raccordement des éléments de construction enregistrées ne sont pas prévues pour un Raccordement par plaque à double paroi / Séparateur thermique.",
                String.Format(@"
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
</html>","Veuillez retirer les plaques à double paroi / les séparateurs thermiques et effectuer le Raccordement par un T."),
               "DoppelWandscheibenFalschAngeschlossen");
        }

        /// <summary>
        /// Reports a booster system whose inlet pressure ({0}) is higher than its outlet pressure
        /// ({1}). The value passed as berechneter_Mindestversorgungsdruck is the one shown as the
        /// outlet pressure. The HTML page asks the user to check the technical data or whether the
        /// booster system is needed.
        /// </summary>
        public static DitaText DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck(string berechneter_Eingangsdruck, string berechneter_Mindestversorgungsdruck)
        {
            return new DitaText(string.Format("La pression d'entrée de l'installation de surpression ({0}) est supérieure à la pression de sortie ({1}).", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck),
                String.Format(@"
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
</html>",String.Format("Veuillez vérifier les données techniques ou la nécessité de l'installation de surpression.", berechneter_Eingangsdruck, berechneter_Mindestversorgungsdruck)),
               "DruckerhoehungsanlagenEingangsdruckIstGroesserAlsDerAusgangsdruck");
        }

        /// <summary>
        /// Second message for a flow path of length 0 meters, worded with "car" instead of a colon
        /// and carrying its own identifier. The plain text and the page paragraph share one
        /// literal.
        /// </summary>
        public static DitaText DruckgefaelleKannNichtBerechnetWerden()
        {
            return new DitaText("La chute de pression ne peut pas être calculée, car le chemin d'écoulement a une longueur de 0 mètre.",
                String.Format(@"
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
</html>","La chute de pression ne peut pas être calculée, car le chemin d'écoulement a une longueur de 0 mètre."),
                "DruckgefaelleKannNichtBerechnetWerden");
        }
    }
}
