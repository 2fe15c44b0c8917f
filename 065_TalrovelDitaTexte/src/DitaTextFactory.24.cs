/*
 * Builds French check and error messages as Talrovel.Messages.Contracts.DitaText values, with one
 * static factory method per message in this partial class. Each method passes three things to the
 * DitaText constructor: a one-line plain text, an HTML page, and a key string equal to the
 * method's own name. The HTML page comes from a shared verbatim template whose single {0}
 * placeholder is replaced by a body text. In some methods that body repeats the plain text; in
 * others it is a fixed hint or checklist, so caller values then appear only in the plain text. No
 * state is shared, and the methods can be called in any order.
 */
namespace Talrovel.DitaTexte
{ 
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes no input, so every call yields the same text, and the HTML body repeats the plain
        /// sentence word for word.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UnzulaessigerWechselDesMediums()
        {
            // The .Replace call binds to the verbatim literal only, not to the whole argument
            // list. Because the template holds one {0}, it makes exactly one substitution. The
            // doubled quotes inside @"..." are how a verbatim string writes a single quote
            // character.
            return new Talrovel.Messages.Contracts.DitaText("Changement de fluide non autorisé au sein du tronçon.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Changement de fluide non autorisé au sein du tronçon."), "UnzulaessigerWechselDesMediums");
        }
        
        /// <summary>
        /// Reports a failed import line. All four arguments are joined in as given, with no
        /// trimming or formatting, so VdiImportFehler("x", "12", "abc", "f.vdi") yields "Erreur : x
        /// dans la ligne[12] : abc du fichier f.vdi.".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText VdiImportFehler(string FehlerText, string ZeilenNummer, string ZeilenInhalt, string Dateiname)
        {
            // The same concatenation is written twice, once for the plain text and once for the
            // HTML body, so a wording change must be made in both places to keep them equal. A
            // null argument concatenates as an empty string in C#, which leaves for example
            // "ligne[]".
            return new Talrovel.Messages.Contracts.DitaText("Erreur : " + FehlerText + " dans la ligne[" + ZeilenNummer + "] : " + ZeilenInhalt + " du fichier " + Dateiname + ".", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Erreur : " + FehlerText + " dans la ligne[" + ZeilenNummer + "] : " + ZeilenInhalt + " du fichier " + Dateiname + "."), "VdiImportFehler");
        }
        
        /// <summary>
        /// Dateiname is wrapped in single quotes in both texts, so "a.txt" gives "Le fichier à
        /// charger 'a.txt' n'existe pas.".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ZuLadendeDateiExistiertNicht(string Dateiname)
        {
            // The file name goes into the HTML unchanged, so characters such as < or & in it
            // become part of the markup rather than being shown as text.
            return new Talrovel.Messages.Contracts.DitaText("Le fichier à charger '" + Dateiname + "' n'existe pas.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Le fichier à charger '" + Dateiname + "' n'existe pas."), "ZuLadendeDateiExistiertNicht");
        }
        
        /// <summary>
        /// Takes no input; the plain text and the HTML body are the same fixed sentence.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt()
        {
            return new Talrovel.Messages.Contracts.DitaText("Un document CAO est nécessaire pour transformer les coordonnées.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Un document CAO est nécessaire pour transformer les coordonnées."), "ZumTransformierenDerKoordinatenWirdEinCadDocumentBenoetigt");
        }
        
        /// <summary>
        /// The code appends "s" after maximale_Ausstosszeit and Austosszeit and "h" after
        /// maximale_Stagnationszeit, so callers pass bare numbers. For example ("15", "72", "20")
        /// gives "... maximal de 15s après 72h de stagnation a été dépassé (temps d'éjection :
        /// 20s).", followed by the bracketed standard reference.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AusstosszeitUeberschreitetGrenzwert(string maximale_Ausstosszeit, string maximale_Stagnationszeit, string Austosszeit)
        {
            // Here the HTML body does not repeat the plain text. It is a fixed French checklist in
            // a ul element with CRLF line breaks, so none of the three arguments appear in the
            // HTML.
            return new Talrovel.Messages.Contracts.DitaText("Le temps d'éjection maximal de " + maximale_Ausstosszeit + "s après " + maximale_Stagnationszeit + "h de stagnation a été dépassé (temps d'éjection : " + Austosszeit + "s). [DIN 1988-200 | Paragraphe 3.6]", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Veuillez vérifier : <ul>\r\n  <li>les températures ambiantes</li>\r\n  <li>le volume stagnant des tronçons en dimension et en longueur</li>\r\n  <li>le tracé des conduites avec écoulement forcé (circulation PWH ou technique de rinçage PWC)</li>\r\n  <li>les caractéristiques techniques de l'appareil</li>\r\n</ul>"), "AusstosszeitUeberschreitetGrenzwert");
        }
        
        /// <summary>
        /// Success counterpart of AusstosszeitUeberschreitetGrenzwert. It uses the same "s" and "h"
        /// suffixes but takes no measured time, since only the limits are reported.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AusstosszeitUeberschreitetGrenzwert_Success(string maximale_Ausstosszeit, string maximale_Stagnationszeit)
        {
            // The plain text ends with a bracketed standard reference, while the HTML body repeats
            // the same sentence without that bracket.
            return new Talrovel.Messages.Contracts.DitaText("Le temps d'éjection maximal de " + maximale_Ausstosszeit + "s après " + maximale_Stagnationszeit + "h de stagnation est respecté pour toutes les voies d'écoulement PWC et PWH pertinentes. [DIN EN 806-2 | Paragraphe 3.6]", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Le temps d'éjection maximal de " + maximale_Ausstosszeit + "s après " + maximale_Stagnationszeit + "h de stagnation est respecté pour toutes les voies d'écoulement PWC et PWH pertinentes."), "AusstosszeitUeberschreitetGrenzwert_Success");
        }
        
        /// <summary>
        /// Bauteil is put in single quotes at the start of the sentence, so for "V1" the text
        /// begins "'V1' est contenu...". The plain text and the HTML body are identical.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText AVentilInMehrAlsEinemSpuelFliessweg(string Bauteil)
        {
            return new Talrovel.Messages.Contracts.DitaText("'" + Bauteil + "' est contenu dans plus d'une voie d'écoulement de rinçage.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "'" + Bauteil + "' est contenu dans plus d'une voie d'écoulement de rinçage."), "AVentilInMehrAlsEinemSpuelFliessweg");
        }
        
        /// <summary>
        /// The plain text states that the ring outlet is not connected, while the HTML body asks
        /// the user to connect the outlet of the flow divider or ring tee.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText BitteSchliessenSieDenAbgangDesStroemungsteilersAn()
        {
            return new Talrovel.Messages.Contracts.DitaText("La sortie de l'anneau n'est pas reliée au réseau de tuyaux.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Veuillez relier la sortie du Diviseur de débit ou du T annulaire au réseau de tuyauterie."), "BitteSchliessenSieDenAbgangDesStroemungsteilersAn");
        }
        
        /// <summary>
        /// Produces exactly the same plain text and HTML as
        /// BitteSchliessenSieDenAbgangDesStroemungsteilersAn, and only the key differs. Anything
        /// that must tell the two apart has to use the key.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText BitteSchliessenSieDenAusgangDesStroemungsteilersAn()
        {
            return new Talrovel.Messages.Contracts.DitaText("La sortie de l'anneau n'est pas reliée au réseau de tuyaux.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Veuillez relier la sortie du Diviseur de débit ou du T annulaire au réseau de tuyauterie."), "BitteSchliessenSieDenAusgangDesStroemungsteilersAn");
        }
        
        /// <summary>
        /// Inlet variant: the plain text names the ring's entrance, and the HTML body asks for that
        /// inlet to be connected. Both texts are fixed.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText BitteSchliessenSieDenEingangDesStroemungsteilersAn()
        {
            // The HTML hint names both the flow divider and the ring tee, so the one message
            // covers either component.
            return new Talrovel.Messages.Contracts.DitaText("L'entrée de l'anneau n'est pas reliée au réseau de tuyauterie.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Veuillez relier l'entrée du Diviseur de débit ou de la pièce en T annulaire au réseau de tuyauterie."), "BitteSchliessenSieDenEingangDesStroemungsteilersAn");
        }
        
        /// <summary>
        /// Access variant, built the same way as the inlet and outlet messages but with its own
        /// wording and key.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText BitteSchliessenSieDenZugangDesStroemungsteilersAn()
        {
            return new Talrovel.Messages.Contracts.DitaText("L'accès de l'anneau n'est pas relié au réseau de tuyauterie.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Veuillez relier l'accès du Diviseur de débit ou du T annulaire au réseau de tuyauterie."), "BitteSchliessenSieDenZugangDesStroemungsteilersAn");
        }
        
        /// <summary>
        /// Fixed message whose HTML body repeats the plain sentence. It carries no values, so the
        /// velocities concerned are not shown.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden()
        {
            return new Talrovel.Messages.Contracts.DitaText("Les vitesses d'écoulement dans la conduite circulaire ne peuvent pas être respectées.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Les vitesses d'écoulement dans la conduite circulaire ne peuvent pas être respectées."), "DieFliessgeschwindigkeitenInDerRingleitungKoennenNichtEingehaltenWerden");
        }
        
        /// <summary>
        /// Fixed message with identical plain and HTML text and no parameters for the flows
        /// involved.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft()
        {
            return new Talrovel.Messages.Contracts.DitaText("Les débits calculés pour la conception de la boucle sont erronés.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Les débits calculés pour la conception de la boucle sont erronés."), "DieFuerDieRingleitungsauslegungBerechnetenVolumenstroemeSindFehlerhaft");
        }
        
        /// <summary>
        /// Fixed message whose two texts both state that pressure reducers are not allowed in a
        /// circulation pipe.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText DruckRegulierungInRing()
        {
            return new Talrovel.Messages.Contracts.DitaText("Les réducteurs de pression ne sont pas autorisés dans une conduite circulaire.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Les réducteurs de pression ne sont pas autorisés dans une conduite circulaire."), "DruckRegulierungInRing");
        }
        
        /// <summary>
        /// Fixed message; the plain text is reused unchanged as the HTML body.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren()
        {
            return new Talrovel.Messages.Contracts.DitaText("Un appareil alimenté par l'anneau ne doit pas appartenir à une unité d'utilisation.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Un appareil alimenté par l'anneau ne doit pas appartenir à une unité d'utilisation."), "EinVomRingVersorgterVerbraucherDarfKeinerNutzungseinheitAngehoeren");
        }
        
        /// <summary>
        /// The plain text carries a [TELVIRO] tag and states the problem. The HTML body gives the
        /// remedy, removing the appliance, and has no tag.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsDuerfenKeineApparateInEinemRingVerwendetWerden()
        {
            return new Talrovel.Messages.Contracts.DitaText("L'appareil dans la conduite circulaire n'est pas pris en charge. [TELVIRO]", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Veuillez retirer l'appareil de la conduite circulaire."), "EsDuerfenKeineApparateInEinemRingVerwendetWerden");
        }
        
        /// <summary>
        /// The plain text reports that no link between ring outlet and inlet was found. The HTML
        /// body instead asks the user to check for unconnected pipes or missing points.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsWurdeKeinRingZwischenAbgangUndZugangErkannt()
        {
            return new Talrovel.Messages.Contracts.DitaText("Aucun lien n'a été détecté entre la sortie et l'entrée de l'anneau. [TELVIRO]", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Veuillez vérifier que la boucle ne comporte pas de conduites non connectées ou de points manquants."), "EsWurdeKeinRingZwischenAbgangUndZugangErkannt");
        }
        
        /// <summary>
        /// anzahlRinge appears only in the plain text, inserted as given; for "2" the text contains
        /// "... détectés 2 anneaux entre le départ...". The HTML body is a fixed instruction that
        /// does not mention the count.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt(string anzahlRinge)
        {
            return new Talrovel.Messages.Contracts.DitaText("Des cas ont été détectés " + anzahlRinge + " anneaux entre le départ et l'arrivée ont été détectés. [TELVIRO]", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Veuillez vérifier le cheminement des câbles de la bague et contrôler que la bague ne présente pas de connexions non autorisées. La bague ne doit pas être reliée au réseau d'alimentation."), "EsWurdenMehrereRingeZwischenAbgangUndZugangErkannt");
        }
        
        /// <summary>
        /// The plain text reports that the filter sits after the pressure stage, and the HTML body
        /// recommends placing it before. Neither text takes input.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText FilterHinterDruckregulierungseinheitNichtEmpfohlen()
        {
            return new Talrovel.Messages.Contracts.DitaText("Le filtre a été planifié après le changement de niveau de pression. [TELVIRO]", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Le filtre doit être planifié avant la DEA ou le réducteur de pression afin de prévenir l'usure de la robinetterie et de réduire les pertes de pression."), "FilterHinterDruckregulierungseinheitNichtEmpfohlen");
        }
        
        /// <summary>
        /// The plain text keeps the [TELVIRO] tag, and the HTML body repeats the sentence without
        /// it.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ImRingDuerfenNurVavVerwendetWerden()
        {
            return new Talrovel.Messages.Contracts.DitaText("Seuls les VAV peuvent être utilisés dans l'anneau. [TELVIRO]", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Seuls les VAV peuvent être utilisés dans l'anneau."), "ImRingDuerfenNurVavVerwendetWerden");
        }
        
        /// <summary>
        /// Fixed internal-error message starting with "Erreur interne", identical in plain and HTML
        /// form.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden()
        {
            return new Talrovel.Messages.Contracts.DitaText("Erreur interne : le sens d'écoulement de la circulation ne doit pas être modifié lors du calcul de la répartition du débit.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Erreur interne : le sens d'écoulement de la circulation ne doit pas être modifié lors du calcul de la répartition du débit."), "Internal_DieFliessrichtungDerZirkulationDarfBeiDerBerechnungDerVolumenstromverteilungNichtVeraendertWerden");
        }
        
        /// <summary>
        /// Druckverlust is inserted as given, and this method adds no unit, so the caller's string
        /// must carry one. For "120 Pa" the sentence ends "... perte de pression de 120 Pa.".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_EsKonnteKeineNullstelleGefundenWerden(string Druckverlust)
        {
            // The same concatenation is repeated for the HTML body, so the plain and HTML texts
            // stay equal only as long as both expressions are changed together.
            return new Talrovel.Messages.Contracts.DitaText("Aucun point zéro n'a pu être trouvé. Au lieu de cela, le calcul a été effectué avec une perte de pression de " + Druckverlust + ".", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Aucun point zéro n'a pu être trouvé. Au lieu de cela, le calcul a été effectué avec une perte de pression de " + Druckverlust + "."), "Internal_EsKonnteKeineNullstelleGefundenWerden");
        }
        
        /// <summary>
        /// Fehlermeldung is placed first as the whole leading sentence, followed by " Tronçon de
        /// passage : ", the section name and a period. For ("Pas de convergence.", "TS 4") the
        /// result is "Pas de convergence. Tronçon de passage : TS 4.".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_HardyCross(string Fehlermeldung, string Durchgangsteilstrecke)
        {
            return new Talrovel.Messages.Contracts.DitaText(Fehlermeldung + " Tronçon de passage : " + Durchgangsteilstrecke + ".", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", Fehlermeldung + " Tronçon de passage : " + Durchgangsteilstrecke + "."), "Internal_HardyCross");
        }
        
        /// <summary>
        /// Fixed message with identical plain and HTML text; it takes no ring identifier.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KeinRingAbgangGefunden()
        {
            return new Talrovel.Messages.Contracts.DitaText("Anneau non valide : aucun départ de l'anneau n'a été trouvé.", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Anneau non valide : aucun départ de l'anneau n'a été trouvé."), "KeinRingAbgangGefunden");
        }
        
        /// <summary>
        /// The only text added around the values is the "DN " prefix before Nennweite, so callers
        /// supply values with their units. For ("2 m/s", "PWH", "2,4 m/s", "20", "1 l/s") the text
        /// reads "... de 2 m/s est dépassée dans PWH tronçon de conduite circulaire (2,4 m/s pour
        /// DN 20 et 1 l/s).".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximaleFliessgeschwindigkeitUeberschritten(string maximale_Fliessgeschwindigkeit, string Medium, string Fliessgeschwindigkeit, string Nennweite, string Volumenstrom)
        {
            // All five values appear only in the plain text; the HTML body is a fixed checklist of
            // items to verify.
            return new Talrovel.Messages.Contracts.DitaText("Vitesse de débit max. Vitesse d'écoulement de " + maximale_Fliessgeschwindigkeit + " est dépassée dans " + Medium + " tronçon de conduite circulaire (" + Fliessgeschwindigkeit + " pour DN " + Nennweite + " et " + Volumenstrom + ").", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Veuillez vérifier : <ul>\r\n  <li>les matériaux utilisés pour les tuyaux</li>\r\n  <li>la fixation des diamètres nominaux</li>\r\n  <li>les débits volumétriques</li>\r\n  <li>le tracé des conduites</li>\r\n</ul>"), "MaximaleFliessgeschwindigkeitUeberschritten");
        }
        
        /// <summary>
        /// maximaler_Wasserinhalt is inserted as the rule name after "La règle", and
        /// tatsaechlicher_WasserInhalt goes in parentheses, both as given. The HTML body is a fixed
        /// hint that uses neither value.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten(string maximaler_Wasserinhalt, string tatsaechlicher_WasserInhalt)
        {
            return new Talrovel.Messages.Contracts.DitaText("La règle " + maximaler_Wasserinhalt + " est dépassée dans la conduite de raccordement individuel PWC (" + tatsaechlicher_WasserInhalt + "). [DIN 1988-200 | Paragraphe 8.1]", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Veuillez contrôler la longueur de la conduite et le diamètre nominal ou prévoir un écoulement forcé par circulation (PWH) ou technique de rinçage (PWC).   "), "MaximalZulaessigerPwcWasserinhaltUeberschritten");
        }
        
        /// <summary>
        /// Success counterpart that puts the rule value into both texts. The HTML sentence drops
        /// the bracketed standard reference.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximalZulaessigerPwcWasserinhaltUeberschritten_Success(string maximaler_Wasserinhalt)
        {
            return new Talrovel.Messages.Contracts.DitaText("La règle " + maximaler_Wasserinhalt + " est respectée pour toutes les conduites de raccordement individuelles PWC. [DIN 1988-200 | Paragraphe 8.1]", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "La règle " + maximaler_Wasserinhalt + " est respectée pour toutes les conduites de raccordement individuelles PWC."), "MaximalZulaessigerPwcWasserinhaltUeberschritten_Success");
        }
        
        /// <summary>
        /// The four values are joined in as given, so ("5 bar", "0,3 bar", "PWC", "WT1") gives "...
        /// de 5 bar est dépassée de 0,3 bar dans le raccordement PWC du WT1.". The HTML body is a
        /// fixed checklist that shows none of them.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximalZulaessigerRuhedruckUeberschritten(string maximaler_Druck, string Druckueberschuss, string Medium, string Bauteil)
        {
            return new Talrovel.Messages.Contracts.DitaText("La pression de repos maximale autorisée de " + maximaler_Druck + " est dépassée de " + Druckueberschuss + " dans le raccordement " + Medium + " du " + Bauteil + ". [DIN EN 806-2 | Paragraphe 16.1]", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "Veuillez vérifier : <ul>\r\n  <li>la pression d'alimentation minimale du niveau de pression</li>\r\n  <li>la pression maximale de repos des appareils dans les options de conception</li>\r\n  <li>l'altitude géodésique de l'appareil</li>\r\n  <li>le tracé de la conduite ou la structure du réseau</li>\r\n  <li>la pression d'alimentation minimale de l'appareil</li>\r\n  <li>la nécessité d'un Réducteur de pression</li>\r\n</ul>"), "MaximalZulaessigerRuhedruckUeberschritten");
        }
        
        /// <summary>
        /// Success message with no parameters; the HTML body is the plain sentence without the
        /// bracketed standard reference.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText MaximalZulaessigerRuhedruckUeberschritten_Success()
        {
            return new Talrovel.Messages.Contracts.DitaText("La pression de repos maximale autorisée est respectée sur tous les robinets de prélèvement. [DIN EN 806-2 | Paragraphe 16.1]", @"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body { font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{0}</p>
    </div>
  </body>
</html>".Replace("{0}", "La pression de repos maximale autorisée est respectée sur tous les robinets de prélèvement."), "MaximalZulaessigerRuhedruckUeberschritten_Success");
        }
    }
}
