/*
 * Builds French user messages for pipe-network checks such as circulation rings, separation
 * stations, water hardness, pressure stages and vent lines. Each message is a DitaText that pairs
 * a one-line summary with an HTML detail page. Every method takes zero or more preformatted
 * strings and interpolates them into the summary and sometimes into the HTML body. Each method
 * passes its own name through nameof as the third argument. The methods share no state and can be
 * called in any order, and every HTML page reuses the same head block, stylesheet link and single
 * paragraph inside a task body div.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Message for a ring without turbulent flow. Both values arrive as ready-made text, so the
        /// caller's units and number format appear in the summary unchanged. The detail page
        /// ignores both arguments and shows a fixed checklist in three groups: geometry, resistance
        /// in the ring, and more draw-off downstream.
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemt(string erforderlicherVolumenstrom, string erreichterAnteil)
        {
            // The HTML is a verbatim interpolated string, so each "" yields one quote and the CSS
            // braces must stay doubled as {{ }}. A single brace would be read as an interpolation
            // hole and the file would not compile. The paragraph content is a second verbatim
            // string nested inside a hole, which keeps the list's line breaks. A null argument
            // renders as empty text in interpolation rather than throwing.
            return new DitaText($"Un Écoulement turbulent de l'anneau résulte d'un prélèvement en aval de {erforderlicherVolumenstrom} ou {erreichterAnteil} % du Vs derrière le Diviseur de débit. [TELVIRO]"
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"Veuillez vérifier : Structure géométrique     <ul>
  <li>Le tracé des conduites sur le plan correspond-il à celui réellement prévu ?</li>
  <li>Les anneaux peuvent-ils être divisés afin de réduire la longueur des anneaux ?</li>
  <li>Combien d'appareils sont alimentés par la boucle, le cas échéant, utiliser un point avec un dispositif de rinçage automatique ?</li>
</ul>Réduire les résistances dans l'anneau     <ul>
  <li>Toutes les longueurs, les déviations et les températures d'entrée d'eau (raccordement domestique) sont-elles correctement indiquées ?</li>
  <li>Le matériau des tuyaux qui doit être utilisé est-il réglé ?</li>
  <li>Le matériau des tuyaux est-il utilisé en barres ou en rouleaux ?</li>
  <li>Utilise-t-on des coudes ou des raccords ?</li>
  <li>Les pièces en T sont-elles prévues en fonction de leur sens d'écoulement ? Pièce en T dans le passage ou pièce en T dans la sortie ?</li>
  <li>Analyser les pertes de pression à l'intérieur de la boucle et, le cas échéant, abaisser les vitesses d'écoulement dans la boucle.</li>
</ul>Augmenter le soutirage en aval    <ul>
  <li>Sélectionner le limiteur de débit sur le dispositif de rinçage automatique.</li>
  <li>Raccordement des consommateurs permanents en aval de l'anneau.</li>
</ul>"
}</p>
    </div>
  </body>
</html>"
, nameof(TW_RingNichtTurbulentDurchstroemt)
                );
        }

        /// <summary>
        /// Variant for a ring fed by a flushing device, with one flow value. Its checklist matches
        /// the previous method's except for the wording of two items. An edit meant for both lists
        /// has to be made in both methods.
        /// </summary>
        public static DitaText TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung(string erforderlicherVolumenstrom)
        {
            // Only the summary is parameterized. The nested body string has no holes, so the
            // detail page is identical on every call.
            return new DitaText($"Un Écoulement turbulent de l'anneau se produit à partir d'un débit volumique de rinçage de {erforderlicherVolumenstrom})."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"Veuillez vérifier : Structure géométrique     <ul>
  <li>Le tracé des conduites sur le dessin correspond-il à celui qui est effectivement prévu ?</li>
  <li>Les anneaux peuvent-ils être divisés afin de réduire la longueur des anneaux ?</li>
  <li>Combien d'appareils sont alimentés par la boucle, le cas échéant, utiliser un point avec un dispositif de rinçage automatique ?</li>
</ul>Réduire les résistances dans l'anneau     <ul>
  <li>Toutes les longueurs, les déviations et les températures d'entrée d'eau (raccordement domestique) sont-elles correctement indiquées ?</li>
  <li>Le matériau des tuyaux qui doit être utilisé est-il réglé ?</li>
  <li>Le matériau des tuyaux est-il utilisé en barres ou en rouleaux ?</li>
  <li>Utilise-t-on des coudes ou des raccords ?</li>
  <li>Les pièces en T sont-elles prévues en fonction de leur sens d'écoulement ? Pièce en T au passage ou pièce en T à la sortie ?</li>
  <li>Analyser les pertes de pression à l'intérieur de la boucle et, le cas échéant, abaisser les vitesses d'écoulement dans la boucle.</li>
</ul>Augmenter le soutirage en aval    <ul>
  <li>Sélectionner le limiteur de débit sur le dispositif de rinçage automatique.</li>
  <li>Raccordement des consommateurs permanents en aval de l'anneau.</li>
</ul>"
}</p>
    </div>
  </body>
</html>"
, nameof(TW_RingNichtTurbulentDurchstroemtVonSpueleinrichtung)
                );
        }

        /// <summary>
        /// Takes no arguments, so the summary is a plain literal. The HTML still carries the $
        /// prefix, which is why its CSS braces stay doubled.
        /// </summary>
        public static DitaText TW_RohrTrennerAbsperrungFehlt()
        {
            // The body is a regular literal placed inside the hole. That works because the text
            // contains no double quotes or line breaks that would need verbatim handling.
            return new DitaText("Des vannes doivent être prévues directement en amont et en aval du séparateur de conduites pour les travaux de maintenance. [TELVIRO]"
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
"Telviro recommande de prévoir une vanne en amont et en aval d'un séparateur de tuyaux pour les travaux de maintenance."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_RohrTrennerAbsperrungFehlt)
            );
        }

        /// <summary>
        /// Parameterless message asking for a strainer in front of a separation station. Every call
        /// returns equal text, but each call builds a new DitaText.
        /// </summary>
        public static DitaText TW_SchmutzfaengerVorTrennstation()
        {
            // The comma that opens the next line separates the summary argument from the HTML
            // argument. Only the placement differs from the other methods.
            return new DitaText("Des collecteurs d'impuretés doivent être prévus directement devant une station de séparation. [TELVIRO]"
,$@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
"Telviro recommande de prévoir un filtre à tamis en amont d'une station de séparation."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_SchmutzfaengerVorTrennstation)
            );
        }

        /// <summary>
        /// The circulation system's name is wrapped in literal single quotes in the summary. The
        /// body is a fixed request to check the circulation in the simulation.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_statisch(string zirkulationsAnlage)
        {
            // The name is inserted as passed. An empty string yields an empty pair of quotes in
            // the sentence.
            return new DitaText($"La simulation n'a pas encore été effectuée pour le système de circulation à régulation statique '{zirkulationsAnlage}'."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"Veuillez vérifier la circulation dans la simulation."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_Simualtionspflicht_statisch)
                );
        }

        /// <summary>
        /// Thermal counterpart to the static simulation message. Here the system name leads the
        /// summary and is followed directly by a colon.
        /// </summary>
        public static DitaText TW_Simualtionspflicht_thermisch(string zirkulationsAnlage)
        {
            // The body explains that operating points found by standard rules can differ from real
            // ones. Because of that, it asks for the simulation to be run.
            return new DitaText($"'{zirkulationsAnlage}':Pour la vérification complète de l'équilibrage hydraulique, le calcul de simulation doit encore être effectué."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"Les points de fonctionnement déterminés selon les normes peuvent différer des points de fonctionnement réels. C'est pourquoi une simulation physique est impérative pour garantir l'équilibrage hydraulique. Veuillez effectuer la simulation pour le système de circulation."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_Simualtionspflicht_thermisch)
                );
        }

        /// <summary>
        /// Reports a Kv target that the chosen regulating valve cannot reach. The comparison of
        /// target against range is done by the caller; this method only formats the three values.
        /// </summary>
        public static DitaText TW_StatischesRegulierVentilKonnteNichtEingestelltWerden(string kvSoll, string kvMin, string kvMax)
        {
            // Example: kvSoll "0.8", kvMin "1.2" and kvMax "4.5" give "(consigne : 0.8)" and
            // "(plage KV : 1.2 - 4.5)". The body text does not use any of the values.
            return new DitaText($"La valeur KV requise (consigne : {kvSoll}) du calcul ne peut pas être réglée par la vanne de régulation sélectionnée (plage KV : {kvMin} - {kvMax})."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"L'équilibrage hydraulique du système doit être démontré par la simulation."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_StatischesRegulierVentilKonnteNichtEingestelltWerden)
                );
        }

        /// <summary>
        /// Reports a peak flow above what a separation station can deliver, even with extra supply.
        /// The identifiers use umlauts, which C# allows in names.
        /// </summary>
        public static DitaText TW_TrennstationFoerderstromZuGross(string förderstrom, string maxFörderstrom)
        {
            // Example: förderstrom "6 m³/h" and maxFörderstrom "4 m³/h" yield "...de 6 m³/h ne
            // peut pas être transporté (max. 4 m³/h ...)". The body advises splitting the
            // appliances over several stations.
            return new DitaText($"Le débit de pointe nécessaire de {förderstrom} ne peut pas être transporté (max. {maxFörderstrom} avec alimentation supplémentaire)."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"Veuillez répartir les appareils sur plusieurs stations de séparation."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_TrennstationFoerderstromZuGross)
                );
        }

        /// <summary>
        /// Parameterless message for a missing membrane expansion vessel downstream of a separation
        /// station.
        /// </summary>
        public static DitaText TW_TrennstationMagFehlt()
        {
            // The body is two regular literals joined with + inside the hole. The compiler folds
            // them into one constant, so the paragraph receives a single string.
            return new DitaText("Aucun vase d'expansion à membrane n'a été prévu en aval de la station de séparation. [TELVIRO]"
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
"Les changements de température dans le système entraînent des variations de pression qui peuvent provoquer des dysfonctionnements ou des interruptions de service. Un vase d'expansion à membrane permet d'absorber et d'éliminer ces variations de pression." +
"En même temps, le vase d'expansion à membrane assure une réduction des cadences grâce à de petits prélèvements côté pression."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_TrennstationMagFehlt)
                );
        }

        /// <summary>
        /// Reports that the peak flow cannot be delivered continuously and a second inlet is
        /// needed. Only the summary shows the flow value.
        /// </summary>
        public static DitaText TW_TrennstationZweiterZulaufWirdBenoetigt(string förderstrom)
        {
            // The body asks for a second inlet and its supply. Its text is the same for every flow
            // value.
            return new DitaText($"Le débit de pointe nécessaire de {förderstrom} ne peut pas être acheminé en permanence. Une deuxième arrivée est donc nécessaire."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"Veuillez prévoir une deuxième arrivée et l'alimentation correspondante."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_TrennstationZweiterZulaufWirdBenoetigt)
                );
        }

        /// <summary>
        /// Reports a water softener that is not needed. Both hardness values appear twice, because
        /// the summary sentence is repeated verbatim as the body.
        /// </summary>
        public static DitaText TW_UeberfluessigerEnthaerter(string aktuelleWasserhärte, string zielWasserhärte)
        {
            // The "less than or equal" wording states the caller's comparison. No comparison
            // happens here, so mismatched strings would still be formatted.
            return new DitaText($"L'adoucisseur n'est pas nécessaire, car la dureté d'entrée {aktuelleWasserhärte} est inférieure ou égale à la dureté cible {zielWasserhärte}."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"L'adoucisseur n'est pas nécessaire, car la dureté d'entrée {aktuelleWasserhärte} est inférieure ou égale à la dureté cible {zielWasserhärte}."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_UeberfluessigerEnthaerter)
                );
        }

        /// <summary>
        /// Reports an unknown usage type id that will be skipped. The id appears in single quotes
        /// in both the summary and the body.
        /// </summary>
        public static DitaText TW_unbekannteNutzungsart(string nutzungsartId)
        {
            // The summary and body strings are separate copies of the same sentence. Changing the
            // wording means editing both.
            return new DitaText($"Le type d'utilisation inconnu '{nutzungsartId}' est ignoré."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"Le type d'utilisation inconnu '{nutzungsartId}' est ignoré."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_unbekannteNutzungsart)
                );
        }

        /// <summary>
        /// Same pattern as the usage-type message, but for an unknown usage unit id. Both texts are
        /// again identical.
        /// </summary>
        public static DitaText TW_unbekannteNutzungseinheit(string nutzungseinheitId)
        {
            // The id is echoed as given, including any surrounding whitespace.
            return new DitaText($"L'unité d'utilisation inconnue '{nutzungseinheitId}' est ignorée."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"L'unité d'utilisation inconnue '{nutzungseinheitId}' est ignorée."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_unbekannteNutzungseinheit)
                );
        }

        /// <summary>
        /// Reports a forbidden mix of two automatic regulating valves. The argument order decides
        /// which name appears first in the sentence.
        /// </summary>
        public static DitaText TW_UnerlaubteMischungVonAutoRegulierventilen(string regulierventil1, string regulierventil2)
        {
            // The body only asks the user to pick one variant. It does not repeat the valve names.
            return new DitaText($"Le mélange de '{regulierventil1}' et '{regulierventil2}' n'est pas autorisé."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"Veuillez choisir une variante."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_UnerlaubteMischungVonAutoRegulierventilen)
                );
        }

        /// <summary>
        /// Parameterless message for an invalid bypass in a circulation circuit. The summary and
        /// body carry the same text.
        /// </summary>
        public static DitaText TW_UngueltigerBypassInZirkulationskreis()
        {
            return new DitaText("Dérivation non valide dans le circuit de circulation."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
"Dérivation non valide dans le circuit de circulation."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_UngueltigerBypassInZirkulationskreis)
                );
        }

        /// <summary>
        /// Reports a component that is not allowed in the flow path. The body lists the excluded
        /// kinds as filters, pressure reducers and a booster unit.
        /// </summary>
        public static DitaText TW_UngueltigesBauteilInHydrFliessweg()
        {
            // The summary ends with a bracketed reference. The body gives the reason in plain
            // words instead of repeating that reference.
            return new DitaText("Elément de construction non admissible dans le chemin d'écoulement vers le LWÜ [DIN 1988-600 | Paragraphe 4.2]"
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
"Afin de garantir la sécurité de l'approvisionnement en cas d'incendie, les composants tels que les filtres, les réducteurs de pression et une installation de surpression ne sont pas autorisés sur le trajet d'écoulement vers la LWÜ ou la bouche d'incendie murale de type F."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_UngueltigesBauteilInHydrFliessweg)
                );
        }

        /// <summary>
        /// The count of affected pipe sections is passed as a string, so any formatting or
        /// pluralisation comes from the caller.
        /// </summary>
        public static DitaText TW_WasserhärteValidierung(string AnzahlTeilstreckenInError)
        {
            // Example: "3" yields "sur 3 tronçons" in the summary and "dans 3 tronçons" in the
            // body. The two sentences are worded separately.
            return new DitaText($"Des mesures de traitement de l'eau pour éviter la formation de cailloux sont recommandées sur {AnzahlTeilstreckenInError} tronçons. [DIN 1988-200 paragraphe 12.3.2]"
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"Des mesures de traitement de l'eau pour éviter la formation de tartre sont recommandées dans {AnzahlTeilstreckenInError} tronçons."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_WasserhärteValidierung)
                );
        }

        /// <summary>
        /// Drawing error for a section that has more than one incoming section. The body only asks
        /// the user to check the drawing.
        /// </summary>
        public static DitaText TW_ZuvieleEingehendeTeilstrecken()
        {
            return new DitaText("Erreur de dessin : ce tronçon ne peut avoir qu'un seul tronçon entrant."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
"Veuillez vérifier le dessin."
}</p>
    </div>
  </body>
</html>"
, nameof(TW_ZuvieleEingehendeTeilstrecken)
                );
        }

        /// <summary>
        /// Reports a transition injection-line component used outside an injection circuit. Unlike
        /// the others, its name has no TW_ prefix, and nameof passes it exactly as spelled.
        /// </summary>
        public static DitaText UebergangEinspritzleitungAusserhalbVonBypass()
        {
            // The body asks the user to check the intended use or the mounting situation. No
            // component identity is included.
            return new DitaText("Un composant de conduite d'injection de transition ne peut être utilisé qu'en combinaison avec un circuit d'injection."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
"Veuillez vérifier l'utilisation prévue ou la situation de montage."
}</p>
    </div>
  </body>
</html>"
, nameof(UebergangEinspritzleitungAusserhalbVonBypass)
                );
        }

        /// <summary>
        /// Counterpart message: an injection circuit was found without the transition component.
        /// The summary and body are identical literals.
        /// </summary>
        public static DitaText UebergangEinspritzleitungFehltInEinspritzschaltung()
        {
            return new DitaText("Un circuit d'injection a été détecté. Veuillez remplacer l'injecteur par un composant de conduite d'injection de transition."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
"Un circuit d'injection a été détecté. Veuillez remplacer l'injecteur par un composant de conduite d'injection de transition."
}</p>
    </div>
  </body>
</html>"
, nameof(UebergangEinspritzleitungFehltInEinspritzschaltung)
                );
        }

        /// <summary>
        /// Pressure-stage error for a flow path spanning more than one stage. The reason is encoded
        /// after the underscore in the method name, and that name reaches DitaText through nameof.
        /// </summary>
        public static DitaText UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe()
        {
            // The summary and body repeat the same sentence. Neither names the stages involved.
            return new DitaText("Niveau de pression non valide : le chemin d'écoulement s'étend sur plus d'un niveau de pression."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
"Niveau de pression non valide : le chemin d'écoulement s'étend sur plus d'un niveau de pression."
}</p>
    </div>
  </body>
</html>"
, nameof(UengueltigeDruckstufe_DerFliesswegErstrecktSichUeberMehrAlsEineDruckstufe)
                );
        }

        /// <summary>
        /// Pressure-stage error for a pressure regulating unit placed inside a circulating line.
        /// This is the same two-copy pattern as the previous method.
        /// </summary>
        public static DitaText UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein()
        {
            return new DitaText("Niveau de pression non valide : une unité de régulation de pression ne peut pas faire partie d'une conduite en circulation."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
"Niveau de pression non valide : une unité de régulation de pression ne peut pas faire partie d'une conduite en circulation."
}</p>
    </div>
  </body>
</html>"
, nameof(UengueltigeDruckstufe_EineDruckregulierungseinheitDarfNichtTeilEinerZirkulierendenLeitungSein)
                );
        }

        /// <summary>
        /// Reports that a mixer's flow temperature is ignored in a diversion circuit, so the
        /// calculation uses the incoming temperature instead.
        /// </summary>
        public static DitaText UmlenkschaltungVorlauftemperaturWirdIgnoriert(string mischerTemperatur, string vorlaufTemperatur)
        {
            // Example: mischerTemperatur "60 °C" and vorlaufTemperatur "55 °C" give "...mélangeur
            // (60 °C) est ignorée..." and "...température entrante de 55 °C." The body repeats
            // this sentence.
            return new DitaText($"La température de départ saisie dans le mélangeur ({mischerTemperatur}) est ignorée lors d'une commutation de déviation. Le calcul se poursuit avec la température entrante de {vorlaufTemperatur}."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"La température de départ saisie dans le mélangeur ({mischerTemperatur}) est ignorée lors d'une commutation de déviation. Le calcul se poursuit avec la température entrante de {vorlaufTemperatur}."
}</p>
    </div>
  </body>
</html>"
, nameof(UmlenkschaltungVorlauftemperaturWirdIgnoriert)
                );
        }

        /// <summary>
        /// Reports a labelling property that no longer exists on the named view model. Both names
        /// are quoted in the summary and the body.
        /// </summary>
        public static DitaText UnbekanntesBeschriftungsProperty(string propertyName, string beschriftungsViewModel)
        {
            // The property name comes first and the view-model name second. Swapping the arguments
            // would swap them in the sentence.
            return new DitaText($"La caractéristique d'étiquetage '{propertyName}' de '{beschriftungsViewModel}' n'est plus disponible. Veuillez mettre à jour le modèle d'inscription."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"La caractéristique d'étiquetage '{propertyName}' de '{beschriftungsViewModel}' n'est plus disponible. Veuillez mettre à jour le modèle d'inscription."
}</p>
    </div>
  </body>
</html>"
, nameof(UnbekanntesBeschriftungsProperty)
                );
        }

        /// <summary>
        /// Reports an unknown drawing element identified by its symbol text. The parameter name
        /// starts with a capital letter and is used that way in both holes.
        /// </summary>
        public static DitaText UnbekanntesZeichnungsBauteil(string Symbol)
        {
            // The hole around Symbol spans blank lines, but whitespace inside the braces belongs
            // to the expression, not the output. The text therefore ends right after the symbol,
            // e.g. "Elément de dessin inconnu : X".
            return new DitaText($@"Elément de dessin inconnu : {Symbol

}"
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
$@"Elément de dessin inconnu : {Symbol

}"
}</p>
    </div>
  </body>
</html>"
, nameof(UnbekanntesZeichnungsBauteil)
                );
        }

        /// <summary>
        /// Reports a drain stack without venting. The body asks the user to add a vent line for it.
        /// </summary>
        public static DitaText UnbeluefteteFallleitung()
        {
            // The summary has the $ prefix but no holes, so it produces the same text as a plain
            // literal.
            return new DitaText($"La colonne de chute n'a pas d'aération [DIN 1986-100 | Paragraphe 6.5.1]"
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
"Veuillez ajouter une conduite de ventilation pour la conduite de chute."
}</p>
    </div>
  </body>
</html>"
, nameof(UnbeluefteteFallleitung)
                );
        }

        /// <summary>
        /// Parameterless message for an invalid connection between components. It gives no detail
        /// about which components are involved.
        /// </summary>
        public static DitaText UngueltigeBauteilverbindung()
        {
            // The summary and body are the same literal. Both would need editing to change the
            // wording.
            return new DitaText("Connexion de composants non valide."
                , $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{
"Connexion de composants non valide."
}</p>
    </div>
  </body>
</html>"
, nameof(UngueltigeBauteilverbindung)
                );
        }
    }
}
