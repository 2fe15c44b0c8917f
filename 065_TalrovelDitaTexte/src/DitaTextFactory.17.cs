/*
 * Builds French user messages for named conditions, such as valve authority checks, apartment
 * transfer station limits and pipe section problems, and returns each one as a DitaText. Every
 * method passes three values to the DitaText constructor: a short one-line text, a full HTML page,
 * and a key string that repeats the method name. The HTML page comes from the same verbatim
 * template in every method. Its single {0} slot receives a detail text, which is either the short
 * text again or a longer hint. The methods keep no state and can be called in any order, since
 * each call builds fresh strings from its own arguments.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;
    using System;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// The short and detail texts are the same sentence here, so both show the range. With
        /// autoritaetMin "20" and autoritaetMax "80" each reads "...zone d'autorité de 20-80%.". A
        /// null argument is formatted by string.Format as an empty string, which gives "de -80%".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText StrangregulierVentileInAutoritaetsBereich_Success(string autoritaetMin,string autoritaetMax)
        {
            // The template is a verbatim string, so each double quote inside it is written twice.
            // The braces of the CSS rule are doubled so string.Format emits them as single braces
            // instead of reading them as a format item, and a single brace there would make the
            // call throw a FormatException. The only format item is {0}, which takes the already
            // formatted detail text. The last argument is a separate literal, so renaming the
            // method leaves the key unchanged.
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Toutes les vannes d'équilibrage se trouvent dans la zone d'autorité de {0}-{1}%.", autoritaetMin,autoritaetMax), 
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
</html>"
, string.Format("Toutes les vannes d'équilibrage se trouvent dans la zone d'autorité de {0}-{1}%.", autoritaetMin,autoritaetMax)), "StrangregulierVentileInAutoritaetsBereich_Success");
        }
        
        /// <summary>
        /// The short text states the problem, and the detail text gives only the remedy. The detail
        /// text goes through string.Format with no arguments, so any brace later typed into that
        /// literal would make the call throw.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText StrangSymboleGeschosshoeheUeberschritten()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "La longueur de ligne dépasse la hauteur d'étage du cadre d'étage et est ignorée pour la création de symboles de branche.", 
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
</html>"
, string.Format("Raccourcir la longueur de ligne")), "StrangSymboleGeschosshoeheUeberschritten");
        }
        
        /// <summary>
        /// Takes no arguments. The short and detail texts are the same fixed sentence, so the
        /// page's paragraph repeats the one-line text.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Les symboles de branche ne sont autorisés qu'à l'intérieur d'un cadre d'étage.", 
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
</html>"
, string.Format("Les symboles de branche ne sont autorisés qu'à l'intérieur d'un cadre d'étage.")), "StrangsymboleSindNurInnerhalbVonEtagenrahmenZulaessig");
        }
        
        /// <summary>
        /// Fixed text for an interrupted adapter combination search. The same sentence fills both
        /// the short text and the paragraph, and nothing in this method measures or reports elapsed
        /// time.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText SucheAdapterkombinationTimeout()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "La recherche de la combinaison d'adaptateurs a été interrompue (timeout).", 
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
</html>"
, string.Format("La recherche de la combinaison d'adaptateurs a été interrompue (timeout).")), "SucheAdapterkombinationTimeout");
        }
        
        /// <summary>
        /// The short and detail texts are the same fixed sentence. No section identity is passed
        /// in, so the message does not say which section is meant.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TeilstreckeBestehtNurAusGeneriertenBauteilen()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Le tronçon se compose uniquement d'éléments de construction générés.", 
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
</html>"
, string.Format("Le tronçon se compose uniquement d'éléments de construction générés.")), "TeilstreckeBestehtNurAusGeneriertenBauteilen");
        }
        
        /// <summary>
        /// PropertyName appears only in the short text, in single quotes, so "Length" gives
        /// "...contient l'attribut 'Length'...". The detail format string has no {0}, so
        /// string.Format ignores the extra argument and the paragraph shows a fixed request to
        /// adjust the label settings.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TeilstreckenBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Le réglage de l'inscription contient l'attribut '{0}', qui n'est pas disponible pour le tronçon à inscrire.", PropertyName), 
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
</html>"
, string.Format("Veuillez adapter les paramètres d'inscription.", PropertyName)), "TeilstreckenBeschriftungsAttributNichtBerechenbar");
        }
        
        /// <summary>
        /// produktfolge ends the short text in parentheses, so "A-B" gives "...des matériaux
        /// (A-B).". The detail text has no placeholder, so the argument is ignored there and the
        /// paragraph holds a fixed hint.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TeilstreckeProduktNichtVerfuegbar(string produktfolge)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("La séquence de produits définie dans le tronçon n'est pas disponible dans la configuration actuelle des matériaux ({0}).", produktfolge), 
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
</html>"
, string.Format("Veuillez annuler la fixation ou changer la configuration des matériaux.", produktfolge)), "TeilstreckeProduktNichtVerfuegbar");
        }
        
        /// <summary>
        /// The section name appears in both texts in single quotes. For Teilstrecke "TS 12", both
        /// read "...le tronçon 'TS 12' du chemin d'écoulement.".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TeilstreckeVonFliesswegLaesstSichNichtDimensionieren(string Teilstrecke)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Il n'est pas possible de dimensionner le tronçon '{0}' du chemin d'écoulement.", Teilstrecke), 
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
</html>"
, string.Format("Il n'est pas possible de dimensionner le tronçon '{0}' du chemin d'écoulement.", Teilstrecke)), "TeilstreckeVonFliesswegLaesstSichNichtDimensionieren");
        }
        
        /// <summary>
        /// The short text puts name in {0} and vorname in {1}, so "Muster" and "Max" give
        /// "Name='Muster', Vorname='Max'.". The detail literal has no format items, so both
        /// arguments are ignored there, and its leading and trailing spaces are kept inside the
        /// paragraph.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Test_Message(string name,string vorname)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Il s'agit d'une déclaration de test : Name='{0}', Vorname='{1}'.", name,vorname), 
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
</html>"
, string.Format("       Remarque : l'ordre des arguments est volontairement différent de celui de la version anglaise.     ",name,vorname)), "Test_Message");
        }
        
        /// <summary>
        /// TgaNummer is inserted unquoted into both texts. "4711" gives "Le numéro TGA 4711 n'est
        /// pas unique." in the short text and in the paragraph alike.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TgaNummerNichtEindeutig(string TgaNummer)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Le numéro TGA {0} n'est pas unique.", TgaNummer), 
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
</html>"
, string.Format("Le numéro TGA {0} n'est pas unique.", TgaNummer)), "TgaNummerNichtEindeutig");
        }
        
        /// <summary>
        /// Takes no arguments, and the sentence has no closing period. The same sentence fills the
        /// short text and the paragraph, so neither names the station or the limit.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermostationDruckverlustUeberschritten()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Perte de pression maximale dépassée dans la station de transfert d'appartement", 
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
</html>"
, string.Format("Perte de pression maximale dépassée dans la station de transfert d'appartement")), "ThermostationDruckverlustUeberschritten");
        }
        
        /// <summary>
        /// Both texts insert the two temperatures in the same order, entry first and PWH second,
        /// for example "12 °C" then "60 °C". The detail sentence repeats the short one and adds a
        /// hint to change the heat generator temperature. The method only formats the strings it is
        /// given and does not compare them.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermostationEintrittsTemperaturGroesserAustritt(string eintrittstemperatur,string pwhtemperatur)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("La température d'entrée d'eau froide de la station de transfert d'appartement ({0}) est supérieure à la température PWH requise ({1}).", eintrittstemperatur,pwhtemperatur), 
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
</html>"
, string.Format("La température d'entrée de l'eau froide de la station de transfert d'appartement ({0}) est supérieure à la température PWH requise ({1}). Veuillez corriger la température sur votre générateur de chaleur.", eintrittstemperatur,pwhtemperatur)), "ThermostationEintrittsTemperaturGroesserAustritt");
        }
        
        /// <summary>
        /// leistung fills only the short text, so "40 kW" gives "...la puissance requise de 40
        /// kW.". The detail format has no placeholder, so the paragraph holds a fixed hint about
        /// splitting or reducing the load.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermostationLeistungUeberschritten(string leistung)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("La station de transfert d'appartement choisie ne peut pas couvrir la puissance requise de {0}.", leistung), 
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
</html>"
, string.Format("Veuillez répartir la puissance sur plusieurs appareils ou réduire la puissance de l'eau chaude.", leistung)), "ThermostationLeistungUeberschritten");
        }
        
        /// <summary>
        /// bauteil fills {0} in the short text right after "dans le", giving for example "dans le
        /// Module 3.". The detail format has no placeholder, so its fixed sentence, including its
        /// 35 kW figure, is printed whatever component is passed.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermostationOhneSpitzendurchfluss(string bauteil)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Aucun débit de pointe n'a été saisi dans le {0}.", bauteil), 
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
</html>"
, string.Format("Aucun débit de pointe n'a été enregistré dans la station de transfert d'appartement. C'est pourquoi les calculs sont effectués avec un débit d'eau potable de 35 kW conformément à la norme VDI 2072.", bauteil)), "ThermostationOhneSpitzendurchfluss");
        }
        
        /// <summary>
        /// The short text shows the peak flow first and the maximum second, so "1.2 l/s" and "0.9
        /// l/s" give "(1.2 l/s, max. 0.9 l/s)". The detail format has no placeholder, so both
        /// arguments are ignored there.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom(string spitzenvolumenstrom,string entnahmevolumenstrom)
        {
            // The detail literal is verbatim, so its line breaks and indentation become part of
            // the paragraph text. Its <ul> markup is inserted into the page as is and renders as a
            // list.
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Le débit de pointe de la CPE à la station de transfert d'appartement est supérieur au débit de soutirage maximal ({0}, max. {1}).", spitzenvolumenstrom,entnahmevolumenstrom), 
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
</html>"
, string.Format(@"Veuillez vérifier : <ul>
  <li>la station de transfert d'appartement sélectionnée et le débit de soutirage admissible</li>
  <li>les débits de prélèvement PWH</li>
  <li>le tracé de la conduite</li>
</ul>", spitzenvolumenstrom,entnahmevolumenstrom)), "ThermostationSpitzenvolumenstromGroesserMaxEntnahmevolumenstrom");
        }
        
        /// <summary>
        /// The short text states the water-only rule, and the detail text repeats it with a hint
        /// naming where the fluid is set. There are no arguments.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermostationUnzulaessigesFluid()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "La station de transfert d'appartement ne doit fonctionner qu'avec de l'eau.", 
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
</html>"
, string.Format("La station de transfert d'appartement ne doit fonctionner qu'avec de l'eau. Veuillez définir le fluide 'eau' dans les options de chauffage.")), "ThermostationUnzulaessigesFluid");
        }
        
        /// <summary>
        /// The flow temperature fills {0} and the PWH temperature fills {1} in both texts, with no
        /// brackets around them. "55 °C" and "60 °C" give "...chauffage 55 °C est inférieure à la
        /// température PWH requise 60 °C.", and the detail adds a request to raise the generator
        /// temperature.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermostationVorlaufKleinerPwhTemperatur(string vorlauftemperatur,string pwhtemperatur)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("La température de départ du circuit de chauffage {0} est inférieure à la température PWH requise {1}.", vorlauftemperatur,pwhtemperatur), 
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
</html>"
, string.Format("La température de départ du circuit de chauffage {0} est inférieure à la température PWH requise {1}. Veuillez augmenter la température sur votre générateur de chaleur.", vorlauftemperatur,pwhtemperatur)), "ThermostationVorlaufKleinerPwhTemperatur");
        }
        
        /// <summary>
        /// The detail text is a verbatim literal holding a one-item &lt;ul&gt; list, which is
        /// inserted as markup. Because string.Format is called on it without arguments, it must
        /// contain no braces.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermostationZirkulationNichtAngeschlossen()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Une station de transfert d'appartement avec circulation a été dessinée, mais aucune conduite de circulation n'a été raccordée.", 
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
</html>"
, string.Format(@"Veuillez noter que : <ul>
  <li>en utilisant l'élément de construction 'Station de transfert d'appartement avec raccordement de circulation', une pompe est automatiquement planifiée dans l'extrait de masse.</li>
</ul>")), "ThermostationZirkulationNichtAngeschlossen");
        }
        
        /// <summary>
        /// The same fixed sentence fills the short text and the paragraph. No identifier of the
        /// valve or radiator is passed.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "La vanne thermostatique ne se trouve pas sur le même tronçon (conduite de raccordement) que le radiateur correspondant.", 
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
</html>"
, string.Format("La vanne thermostatique ne se trouve pas sur le même tronçon (conduite de raccordement) que le radiateur correspondant.")), "ThermostatventilBefindetSichNichtInVerbraucherTeilstrecke");
        }
        
        /// <summary>
        /// Uses the same {0}-{1}% range format as the balancing valve success message. "10" and
        /// "90" give "...zone d'autorité de 10-90%." in both texts.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermostatVentileInAutoritaetsBereich_Success(string autoritaetMin,string autoritaetMax)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Toutes les vannes thermostatiques se trouvent dans la zone d'autorité de {0}-{1}%.", autoritaetMin,autoritaetMax), 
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
</html>"
, string.Format("Toutes les vannes thermostatiques se trouvent dans la zone d'autorité de {0}-{1}%.", autoritaetMin,autoritaetMax)), "ThermostatVentileInAutoritaetsBereich_Success");
        }
        
        /// <summary>
        /// The short text is a sentence fragment with no period. The detail text asks for the
        /// second half of the block.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermotrennerBlockNichtVollstaendig()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Bloc de montage du séparateur thermique incomplet", 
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
</html>"
, string.Format("Veuillez compléter la deuxième moitié du bloc de montage du thermoséparateur.")), "ThermotrennerBlockNichtVollstaendig");
        }
        
        /// <summary>
        /// The description goes into the short text in parentheses. The detail format has no
        /// placeholder, so the description is ignored there, and the paragraph keeps the literal's
        /// trailing spaces.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermotrennerEinbauEmpfehlung(string verbraucher_Description)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("L'armature murale n'est pas séparée thermiquement ({0}).", verbraucher_Description), 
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
</html>"
, string.Format("Afin d'éviter une transmission de chaleur involontaire de PWH à PWC, il est recommandé de prévoir un bloc de montage à séparation thermique.   ", verbraucher_Description)), "ThermotrennerEinbauEmpfehlung");
        }
        
        /// <summary>
        /// The literal adds the percent sign after Faktor, so callers pass a bare number. "80"
        /// gives "(80%)", while "80 %" would print "(80 %%)". Both texts are identical.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TrinkwasserFaktorGleichzeitigkeitKleiner100(string Faktor)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("La valeur avec laquelle les débits volumiques des différents types d'utilisation sont calculés les uns sur les autres est inférieure à 100% ({0}%).", Faktor), 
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
</html>"
, string.Format("La valeur avec laquelle les débits volumiques des différents types d'utilisation sont calculés les uns sur les autres est inférieure à 100% ({0}%).", Faktor)), "TrinkwasserFaktorGleichzeitigkeitKleiner100");
        }
        
        /// <summary>
        /// bauteil appears in the short text in single quotes. The detail format has no
        /// placeholder, so the paragraph only asks to adjust the heating power.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TweMitHeizungsAnbindungOhneLeistung(string bauteil)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("Dans l'élément de construction '{0}', il manque l'indication de la puissance de chauffage.", bauteil), 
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
</html>"
, string.Format("Veuillez adapter la puissance de chauffage.", bauteil)), "TweMitHeizungsAnbindungOhneLeistung");
        }
        
        /// <summary>
        /// Both temperatures appear in the short text in parentheses, supply first. The detail
        /// format has no placeholders, so both values are ignored there and a fixed hint about
        /// using a mixer is shown.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TweVorlaufTemperaturKleinerAlsPwhEntnahme(string VorlaufTemperatur,string PwhTemperatur)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("La température de départ au niveau du chauffe-eau ({0}) est inférieure à la température PWH requise ({1}).", VorlaufTemperatur,PwhTemperatur), 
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
</html>"
, string.Format("Veuillez égaliser la température de départ de la conduite d'alimentation et celle du chauffe-eau ECS. Utilisez un mélangeur pour réguler la température de départ.", VorlaufTemperatur,PwhTemperatur)), "TweVorlaufTemperaturKleinerAlsPwhEntnahme");
        }
        
        /// <summary>
        /// bauteilName appears in both texts in single quotes, so "Vanne" gives "...du type
        /// 'Vanne'.". Only the short text ends with the bracketed tag; the detail sentence stops at
        /// the period.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_AbsperrungVorMag(string bauteilName)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("La conduite d'alimentation d'un vase d'expansion à membrane ne doit pas contenir de composant du type '{0}'. [TELVIRO]", bauteilName), 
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
</html>"
, string.Format("La conduite d'alimentation d'un vase d'expansion à membrane ne doit pas contenir de composant du type '{0}'.", bauteilName)), "TW_AbsperrungVorMag");
        }
        
        /// <summary>
        /// Takes no arguments. The short text states the rule and ends with the bracketed tag,
        /// while the detail text restates it as a recommendation.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_AbsperrungVorNachTrennstation()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Des vannes doivent être prévues directement devant et derrière une station de séparation pour les travaux de maintenance. [TELVIRO]", 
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
</html>"
, string.Format("Telviro recommande de prévoir des vannes en amont et en aval d'une station de séparation pour les travaux de maintenance.")), "TW_AbsperrungVorNachTrennstation");
        }
        
        /// <summary>
        /// Takes no arguments. The two texts are the same sentence, except that only the short text
        /// carries the bracketed tag.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_AlleRingeTurbulentDurchstroemt()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Un Écoulement turbulent de tous les anneaux est assuré par des dispositifs de rinçage automatique ou des appareils concernés par le rinçage. [TELVIRO]", 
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
</html>"
, string.Format("Un Écoulement turbulent de tous les anneaux est assuré par des dispositifs de rinçage automatique ou des appareils concernés par le rinçage.")), "TW_AlleRingeTurbulentDurchstroemt");
        }
        
        /// <summary>
        /// The literal appends "hPa" after {0}, so the outlet pressure is passed as a bare number.
        /// "3000", "1500" and "6000" give "La pression de sortie de 3000 hPa ... [ Plage de réglage
        /// 1500 - 6000].". The detail format ignores all three values.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_DruckmindererHinterdruck(string ausgangsdruck,string einstellbereichMin,string einstellbereichMax)
        {
            return new Talrovel.Messages.Contracts.DitaText(
                string.Format("La pression de sortie de {0} hPa ne peut pas être réglée avec le produit sélectionné. [ Plage de réglage {1} - {2}].", ausgangsdruck,einstellbereichMin,einstellbereichMax), 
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
</html>"
, string.Format("Veuillez vérifier les réglages du produit.", ausgangsdruck,einstellbereichMin,einstellbereichMax)), "TW_DruckmindererHinterdruck");
        }
        
        /// <summary>
        /// The short and detail texts are the same fixed sentence, and no hardness value is passed
        /// in.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_EnthaerterOhneWasserhaerte()
        {
            return new Talrovel.Messages.Contracts.DitaText(
                "Pour un dimensionnement correct de l'adoucisseur, la dureté de l'eau doit être saisie dans l'élément de départ ou dans les options.", 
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
</html>"
, string.Format("Pour un dimensionnement correct de l'adoucisseur, la dureté de l'eau doit être saisie dans l'élément de départ ou dans les options.")), "TW_EnthaerterOhneWasserhaerte");
        }
    }
}
