/*
 * Builds fixed French user messages for piping-design checks. Each call returns a new DitaText
 * that pairs a one-line text, a complete HTML page for a detail view, and a message id. Every
 * method is static and reads no shared state, so the methods can be called in any order and any
 * number of times. Methods that take parameters accept preformatted strings, which leaves number
 * and unit formatting to the caller. The HTML shell is the same in every method; only the
 * paragraph inside it changes.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {    
        /// <summary>
        /// Takes no input, so every call yields the same message: the circulation flow path must
        /// start at a layer connector.
        /// </summary>
        public static DitaText EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst ()
        {
            // The HTML is a verbatim interpolated string. Doubled quotes become single quote
            // characters in the output, and the doubled braces around the CSS rule become literal
            // braces; without the doubling the compiler would read the CSS as a placeholder and
            // fail. The paragraph's hole holds a plain literal equal to the text, so both views
            // show the same sentence. messageId comes from nameof at compile time, so renaming the
            // method also changes the id string passed to DitaText.
            return new DitaText(text: "Le chemin d'écoulement de la circulation doit commencer par un connecteur de couche.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Le chemin d'écoulement de la circulation doit commencer par un connecteur de couche."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst)
            );
        }

        /// <summary>
        /// The three strings are spliced into the short text only. A null argument leaves an empty
        /// gap; for example, a null Anschluss gives "...avec le raccordement , aucune connexion ne
        /// peut être déterminée...".
        /// </summary>
        public static DitaText EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden (string Bauteil, string Anschluss, string RohrOderBauteilAnschlussName)
        {
            // The HTML paragraph carries none of the parameters. Its nested verbatim string holds
            // a ul list asking the user to check the tube sequence and the component's product
            // sequence, and the line breaks inside that literal are copied into the page as
            // written.
            return new DitaText(text: $@"Pour l'élément de construction {Bauteil} avec le raccordement {Anschluss}, aucune connexion ne peut être déterminée sur {RohrOderBauteilAnschlussName}.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier : <ul>
  <li>la séquence des tubes</li>
  <li>la séquence de produits du composant</li>
</ul>"}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsKannKeinAdapterAufRohrOderBauteilErmitteltWerden)
            );
        }

        /// <summary>
        /// Parameterless cold-water message: no circulation circuit can be formed because
        /// circulation does not start at a cold-water section of the same chiller. The text and the
        /// paragraph hold identical literals.
        /// </summary>
        public static DitaText EsKannKeinKaltwasserZirkulationsKreisGebildetWerden ()
        {
            return new DitaText(text: "Il n'est pas possible de créer un circuit de circulation, car la circulation ne commence pas à un tronçon d'eau froide du même Refroidisseur d'eau froide.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Il n'est pas possible de créer un circuit de circulation, car la circulation ne commence pas à un tronçon d'eau froide du même Refroidisseur d'eau froide."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsKannKeinKaltwasserZirkulationsKreisGebildetWerden)
            );
        }

        /// <summary>
        /// Hot-water counterpart of the previous message: circulation must start on a hot-water
        /// section of the same water heater. The two sentences differ only in these nouns and the
        /// preposition.
        /// </summary>
        public static DitaText EsKannKeinWarmwasserZirkulationsKreisGebildetWerden ()
        {
            return new DitaText(text: "Il n'est pas possible de créer un circuit de circulation, car la circulation ne commence pas sur un tronçon d'eau chaude du même chauffe-eau.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Il n'est pas possible de créer un circuit de circulation, car la circulation ne commence pas sur un tronçon d'eau chaude du même chauffe-eau."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsKannKeinWarmwasserZirkulationsKreisGebildetWerden)
            );
        }

        /// <summary>
        /// All three arguments appear twice, once in the text and once in the paragraph, because
        /// the nested interpolated string repeats the text template. Editing one copy without the
        /// other makes the two views disagree.
        /// </summary>
        public static DitaText EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst (string Apparat, string Auslegungsvolumenstrom, string maximal_zulaessige_Druckdifferenz)
        {
            // Apparat is set inside single quotes. The template adds no unit after the flow or
            // pressure placeholders, so any unit must already be in the argument. For example,
            // "Filtre", "2,5 l/s" and "200 hPa" read "...un 'Filtre' dont la perte de pression
            // pour un débit volumique de pointe de 2,5 l/s est inférieure à 200 hPa.".
            return new DitaText(text: $@"Il n'a pas été possible de trouver un '{Apparat}' dont la perte de pression pour un débit volumique de pointe de {Auslegungsvolumenstrom} est inférieure à {maximal_zulaessige_Druckdifferenz}.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Il n'a pas été possible de trouver un '{Apparat}' dont la perte de pression pour un débit volumique de pointe de {Auslegungsvolumenstrom} est inférieure à {maximal_zulaessige_Druckdifferenz}."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsKonnteKeinApparatGefundenWerdenDessenDruckverlustKleinGenugIst)
            );
        }

        /// <summary>
        /// tsDn is placed right after the fixed "TS DN " prefix, so the caller passes only the
        /// number; "50" gives "...pour le diamètre nominal TS DN 50.".
        /// </summary>
        public static DitaText EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden (string tsDn)
        {
            // Only the text names the diameter. The HTML paragraph is a $@ string without
            // placeholders, so it is constant; it asks the user to match the fire-protection
            // sleeve size to the TS nominal size.
            return new DitaText(text: $@"Aucune manchette coupe-feu n'est disponible pour le diamètre nominal TS DN {tsDn}.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez adapter le diamètre nominal de la manchette coupe-feu au diamètre nominal TS."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsKonnteKeinePassendeBrandSchutzManschetteErmitteltWerden)
            );
        }

        /// <summary>
        /// The pressure difference and the flow are inserted unchanged into both views through
        /// identical templates.
        /// </summary>
        public static DitaText EsKonnteKeinePassendePumpeErmitteltWerden (string Druckdifferenz, string VolumenstromMitEinheit)
        {
            // The sentence supplies no unit text of its own, so an argument such as "0,8 m³/h"
            // must carry its unit; a bare number would show without one.
            return new DitaText(text: $@"Il n'a pas été possible de trouver une pompe adaptée qui génère une différence de pression de {Druckdifferenz} pour le débit volumétrique {VolumenstromMitEinheit}.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Il n'a pas été possible de trouver une pompe adaptée qui génère une différence de pression de {Druckdifferenz} pour le débit volumétrique {VolumenstromMitEinheit}."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsKonnteKeinePassendePumpeErmitteltWerden)
            );
        }

        /// <summary>
        /// No input. The text reports that no Inliner fitting was found and suggests adjusting the
        /// pipe series for the quoted section type; the HTML repeats the same sentence.
        /// </summary>
        public static DitaText EsKonnteKeinInlinerFormstueckErmitteltWerden ()
        {
            return new DitaText(text: "Aucune pièce de forme Inliner n'a pu être déterminée. Vous devez éventuellement adapter la série de tuyaux pour le type de tronçon 'Inliner Gainerrohr'.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Aucune pièce de forme Inliner n'a pu être déterminée. Vous devez éventuellement adapter la série de tuyaux pour le type de tronçon 'Inliner Gainerrohr'."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsKonnteKeinInlinerFormstueckErmitteltWerden)
            );
        }

        /// <summary>
        /// Nennweite follows a fixed "DN ", and the wording adds "ou supérieur", so the message
        /// says nothing of that size or larger was found. For example, "Vanne" with "25" gives
        /// "Aucun produit correspondant à 'Vanne' d'un diamètre nominal DN 25 ou supérieur n'a pu
        /// être déterminé.".
        /// </summary>
        public static DitaText EsKonnteKeinPassendesProduktErmitteltWerden (string Bauteil, string Nennweite)
        {
            return new DitaText(text: $@"Aucun produit correspondant à '{Bauteil}' d'un diamètre nominal DN {Nennweite} ou supérieur n'a pu être déterminé.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Aucun produit correspondant à '{Bauteil}' d'un diamètre nominal DN {Nennweite} ou supérieur n'a pu être déterminé."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsKonnteKeinPassendesProduktErmitteltWerden)
            );
        }

        /// <summary>
        /// One sentence combines the three criteria: design flow, maximum flow speed and maximum
        /// pressure loss. A fixed closing clause adds that the separator's maximum flow must not be
        /// exceeded.
        /// </summary>
        public static DitaText EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst (string Auslegungsvolumenstrom_in_LtrProSec, string maximale_Stroemungsgeschwindigkeit_in_MeterProSec, string maximal_zulaessige_Druckdifferenz_in_hPa)
        {
            // The template adds no unit symbols, so callers supply units inside the strings. The
            // nested paragraph string is a character-for-character copy of the text template and
            // needs the same edits.
            return new DitaText(text: $@"Il n'a pas été possible de trouver un séparateur de tuyaux qui, pour un débit volumique de conception de {Auslegungsvolumenstrom_in_LtrProSec}, respecte la vitesse d'écoulement maximale de {maximale_Stroemungsgeschwindigkeit_in_MeterProSec}, dont la perte de charge est inférieure à {maximal_zulaessige_Druckdifferenz_in_hPa} et dont le débit maximal n'est pas dépassé.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Il n'a pas été possible de trouver un séparateur de tuyaux qui, pour un débit volumique de conception de {Auslegungsvolumenstrom_in_LtrProSec}, respecte la vitesse d'écoulement maximale de {maximale_Stroemungsgeschwindigkeit_in_MeterProSec}, dont la perte de charge est inférieure à {maximal_zulaessige_Druckdifferenz_in_hPa} et dont le débit maximal n'est pas dépassé."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsKonnteKeinRohrtrennerGefundenWerdenDessenDruckverlustKleinGenugIst)
            );
        }

        /// <summary>
        /// Fixed message: the insulation product sequence mixes insulating shells with wrap
        /// insulation, and all products must be of one type.
        /// </summary>
        public static DitaText EsSindNurWickeldaemmungenOderDaemmschalenErlaubt ()
        {
            // The text and the paragraph are separate identical literals, so a wording change must
            // be made in both holes.
            return new DitaText(text: "La séquence de produits pour l'isolation comprend les Coques isolantes et l'isolation par enroulement. Tous les produits doivent être du même type.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"La séquence de produits pour l'isolation comprend les Coques isolantes et l'isolation par enroulement. Tous les produits doivent être du même type."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsSindNurWickeldaemmungenOderDaemmschalenErlaubt)
            );
        }

        /// <summary>
        /// Fixed message saying that only one water heater per hot-water flow path is currently
        /// handled. It takes no input, so it cannot name the affected path.
        /// </summary>
        public static DitaText EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt ()
        {
            return new DitaText(text: "Actuellement, un seul chauffe-eau est pris en charge par voie d'écoulement de l'eau chaude sanitaire.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Actuellement, un seul chauffe-eau est pris en charge par voie d'écoulement de l'eau chaude sanitaire."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt)
            );
        }

        /// <summary>
        /// Cold-water counterpart of the previous message; it names the flow path by the
        /// abbreviation PWC instead of describing it.
        /// </summary>
        public static DitaText EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt ()
        {
            return new DitaText(text: "Actuellement, un seul Refroidisseur d'eau froide est pris en charge par voie d'écoulement PWC.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Actuellement, un seul Refroidisseur d'eau froide est pris en charge par voie d'écoulement PWC."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt)
            );
        }
    
        /// <summary>
        /// winkel is placed right after "déviation appropriée" and Nennweite after "DN ". For
        /// example, "45°" and "32" give "Aucune déviation appropriée 45° en DN 32 n'a été trouvée
        /// dans la séquence de tuyaux.".
        /// </summary>
        public static DitaText EsWurdeKeinPassenderWinkelGefunden (string winkel, string Nennweite)
        {
            return new DitaText(text: $@"Aucune déviation appropriée {winkel} en DN {Nennweite} n'a été trouvée dans la séquence de tuyaux.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Aucune déviation appropriée {winkel} en DN {Nennweite} n'a été trouvée dans la séquence de tuyaux."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsWurdeKeinPassenderWinkelGefunden)
            );
        }

/// <summary>
/// Uses the same template as the previous method, plus a closing sentence saying the calculation
/// continues with a zeta value of 0. The two messages share their first sentence, so they can be
/// told apart only by messageId or by that closing sentence.
/// </summary>
public static DitaText EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0 (string winkel, string Nennweite)
        {
            return new DitaText(text: $@"Aucune déviation appropriée {winkel} en DN {Nennweite} n'a été trouvée dans la séquence de tuyaux. Le calcul se poursuit avec une valeur zéta de 0.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Aucune déviation appropriée {winkel} en DN {Nennweite} n'a été trouvée dans la séquence de tuyaux. Le calcul se poursuit avec une valeur zéta de 0."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(EsWurdeKeinPassenderWinkelGefundenWeiterMitZetaWert0)
            );
        }

        /// <summary>
        /// Parameterless. The text ends with a bracketed reference to DIN 1986-100 paragraph
        /// 14.1.4, while the HTML paragraph instead asks the user to check the pipe product
        /// sequence and the schema for fixed nominal sizes.
        /// </summary>
        public static DitaText FallleitungDnKleiner70 ()
        {
            return new DitaText(text: "Aucun tuyau n'est disponible s'il a au moins un DN 70. [DIN 1986-100 | Paragraphe 14.1.4]",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez vérifier la séquence de produits des tuyaux et le schéma pour les diamètres nominaux fixés."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(FallleitungDnKleiner70)
            );
        }

        /// <summary>
        /// The text and the paragraph state the same 10 m and 45° connection rule. Only the
        /// paragraph gives the reason (noise and air leaks), and only the text carries the
        /// bracketed reference. They are separate literals, so edits must be made in both.
        /// </summary>
        public static DitaText FallleitungenAnbindungFehlerhaft ()
        {
            return new DitaText(text: "Les conduites de chute de plus de 10 m doivent être raccordées à 45° aux collecteurs ou aux conduites de base. [DIN 1986-100 | Paragraphe 6.2.2]",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Pour éviter les bruits et les fuites d'air, les colonnes de chute de plus de 10 m doivent être raccordées à 45° aux collecteurs ou aux conduites de base."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(FallleitungenAnbindungFehlerhaft)
            );
        }

        /// <summary>
        /// A success message rather than an error. Its text is a regular literal, so the inner
        /// double quotes are backslash-escaped, whereas the paragraph states only that the
        /// connection-free zones were checked against the standard.
        /// </summary>
        public static DitaText FallleitungenAnschlussfrei_Success ()
        {
            return new DitaText(text: "Les conduites de chute ont été planifiées avec des \"zones sans raccordement\". [DIN 1986-100 | Paragraphe 6.2.2]",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Les zones sans raccordement ont été vérifiées conformément à la norme."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(FallleitungenAnschlussfrei_Success)
            );
        }

        /// <summary>
        /// Fixed message: a chain of stack pipes must end with a stack pipe, not an offset. The
        /// HTML only asks the user to change the drawing.
        /// </summary>
        public static DitaText FallleitungEndetMitFallleitungsverzug ()
        {
            return new DitaText(text: "Une chaîne de colonnes de chute ne peut se terminer que par une colonne de chute et non par une déformation de la colonne de chute.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez modifier le dessin en conséquence."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(FallleitungEndetMitFallleitungsverzug)
            );
        }

        /// <summary>
        /// This method and the next three form a set banded by stack length. Above 22 m, the rule
        /// is 1.5 m without inflow after the transition to the collector; from 10 m to 22 m, it is
        /// 1 m. Both end-of-stack variants require a last segment of at least 2 m. All four are
        /// parameterless, so the caller picks the message by band.
        /// </summary>
        public static DitaText FallleitungenGroesser22MeterEinleitungAnschlussfrei ()
        {
            // The decimal comma in "1,5m" is part of the literal, not culture formatting. The HTML
            // repeats the text without the bracketed reference.
            return new DitaText(text: "Les conduites de chute de plus de 22 m nécessitent une 'zone sans raccordement' : après le passage sur la conduite collective, il ne doit pas y avoir de déversement pendant au moins 1,5m. [DIN 1986-100 | Paragraphe 6.2.2.3]",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Les conduites de chute de plus de 22 m nécessitent une 'zone sans raccordement' : après le passage sur la conduite collective, il ne doit pas y avoir de déversement pendant au moins 1,5m."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(FallleitungenGroesser22MeterEinleitungAnschlussfrei)
            );
        }

        /// <summary>
        /// End-zone rule for stacks over 22 m: the last segment must be at least 2 m long. The
        /// shorter band uses the same figure, so the two messages differ in the stated length range
        /// and small wording only.
        /// </summary>
        public static DitaText FallleitungenGroesser22MeterEndeAnschlussfrei ()
        {
            return new DitaText(text: "Les colonnes de chute de plus de 22 m nécessitent une 'zone sans raccordement' : dans la colonne de chute, le dernier segment doit mesurer au moins 2 m de long. [DIN 1986-100 | Paragraphe 6.2.2.3]",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Les colonnes de chute de plus de 22 m nécessitent une 'zone sans raccordement' : dans la colonne de chute, le dernier segment doit mesurer au moins 2 m de long."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(FallleitungenGroesser22MeterEndeAnschlussfrei)
            );
        }

        /// <summary>
        /// Inflow-zone rule for the 10 m to 22 m band, with 1 m clearance after the transition
        /// instead of 1.5 m.
        /// </summary>
        public static DitaText FallleitungenKleiner22MeterEinleitungAnschlussfrei()
        {
            return new DitaText(text: "Les conduites de chute de plus de 10 m à 22 m nécessitent une 'zone sans raccordement' : après le passage à la conduite collective, il ne doit pas y avoir de déversement pendant au moins 1 mètre. [DIN 1986-100 | Paragraphe 6.2.2.3]",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Les conduites de chute de plus de 10 m à 22 m nécessitent une 'zone sans raccordement' : après le passage à la conduite collective, il ne doit pas y avoir de déversement pendant au moins 1 mètre."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(FallleitungenKleiner22MeterEinleitungAnschlussfrei)
            );
        }

        /// <summary>
        /// End-zone rule for the 10 m to 22 m band. Apart from the length range and slight wording,
        /// it matches the over-22 m end message.
        /// </summary>
        public static DitaText FallleitungenKleiner22MeterEndeAnschlussfrei()
        {
            return new DitaText(text: "Les colonnes de chute de plus de 10 m à 22 m nécessitent une 'zone sans raccordement' : dans la colonne de chute, le dernier segment doit avoir une longueur d'au moins 2 m. [DIN 1986-100 | Paragraphe 6.2.2.3]",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Les colonnes de chute de plus de 10 m à 22 m nécessitent une 'zone sans raccordement' : dans la colonne de chute, le dernier segment doit avoir une longueur d'au moins 2 m."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(FallleitungenKleiner22MeterEndeAnschlussfrei)
            );
        }

        /// <summary>
        /// The text states that a bypass line is required above 22 m. The paragraph adds that
        /// connection-free zones alone do not cope with the expected pressure variations.
        /// </summary>
        public static DitaText FallleitungenUmgehungsleitungErforderlich()
        {
            return new DitaText(text: "Les conduites de chute de plus de 22 m nécessitent une conduite de dérivation. [DIN 1986-100 | Paragraphe 6.2.2.4]",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Pour une longueur de conduite de chute supérieure à 22m, il faut toujours prévoir une conduite de dérivation. Il ne suffit pas de faire face aux variations de pression attendues uniquement avec des 'zones de conduite sans raccordement'."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(FallleitungenUmgehungsleitungErforderlich)
            );
        }

        /// <summary>
        /// selectedRohrDn follows a fixed "DN " and is set against DN 80 in the wording; for
        /// example, "70" gives "...le diamètre nominal DN 70 du tuyau sélectionné est inférieur à
        /// DN 80.". The kitchen-drain count and the size comparison are stated here, not checked.
        /// </summary>
        public static DitaText FallleitungMehrAls4Küchenabläufe (string selectedRohrDn)
        {
            // The HTML paragraph is a placeholder-free $@ string, so the selected size appears
            // only in the text.
            return new DitaText(text: $@"Il existe plus de 4 écoulements de cuisine et le diamètre nominal DN {selectedRohrDn} du tuyau sélectionné est inférieur à DN 80. [DIN 1986-100 | Paragraphe 14.1.4]",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier que la séquence de produits des tuyaux et le schéma ne comportent pas de diamètres nominaux fixés."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(FallleitungMehrAls4Küchenabläufe)
            );
        }

        /// <summary>
        /// Fixed message: the first section of a stack must connect to a main vent. As with the
        /// chain-end message, the HTML only asks for a drawing change.
        /// </summary>
        public static DitaText FallleitungMussMitHauptLueftungAnfangen()
        {
            return new DitaText(text: "Le premier tronçon d'une colonne de chute doit être raccordé à une ventilation principale.",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Veuillez modifier le dessin en conséquence."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(FallleitungMussMitHauptLueftungAnfangen)
            );
        }

        /// <summary>
        /// mindestRohrGröße is inserted after "diamètre intérieur d'au moins" with no unit of its
        /// own, so the caller's string carries the unit. The text cites DIN EN 12056-3 table 8.
        /// </summary>
        public static DitaText FallleitungRwMindestGroesse(string mindestRohrGröße)
        {
            // The paragraph gives constant advice to check the tube product sequence and the
            // schema for fixed nominal sizes, and it does not show the minimum size.
            return new DitaText(text: $@"Aucun tuyau ayant un diamètre intérieur d'au moins {mindestRohrGröße} n'est disponible. [DIN EN 12056-3 | Tableau 8]",
                htmlDescription: $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Veuillez vérifier la séquence de produits des tubes et le schéma pour les diamètres nominaux fixés."}</p>
    </div>
  </body>
</html>",
                messageId: nameof(FallleitungRwMindestGroesse)
            );
        }
    }
}
