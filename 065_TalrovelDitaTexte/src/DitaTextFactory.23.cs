/*
 * Builds French user messages as DitaText values, with one static factory method per message. Each
 * method makes a single constructor call with three arguments: a one-line text, a complete HTML
 * page, and the method's own name taken with nameof, so renaming a method also changes the string
 * it passes. Every HTML page shares one fixed head (UTF-8 content type, the commonltr.css
 * stylesheet and an inline body font rule), and the pages differ only in the paragraph inside the
 * taskbody div. String parameters are spliced into the texts through interpolation. No method
 * keeps state, reads shared data or depends on call order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte;

public static partial class DitaTextFactory
{
    /// <summary>
    /// Builds the message for a direction change into a section whose type is teilstreckenTyp. The
    /// type appears only in the short text, while the HTML advice paragraph stays the same for
    /// every call.
    /// </summary>
    public static DitaText AW_SammelleitungsDruckrohrValidierung(string teilstreckenTyp)
    {
        // The CSS rule uses doubled braces because the HTML is a verbatim interpolated string,
        // where {{ and }} emit single braces. A single brace there would be read as an
        // interpolation hole and the code would not compile, and the same escaping recurs in every
        // method below.
        return new DitaText($"Les changements de direction vers un tronçon de type '{teilstreckenTyp}' ne peuvent être réalisés qu'avec des coudes ≤ 45°.",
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
        <p class=""p"">{$"Veuillez utiliser uniquement des coudes et des tés avec des angles de 45°."}</p>
    </div>
  </body>
</html>",
 nameof(AW_SammelleitungsDruckrohrValidierung));
    }

    /// <summary>
    /// AnzahlTeilstrecken is a string, so the caller formats the count, and it opens the short
    /// text. For example, "3" yields "3 Le(s) tronçon(s) partiel(s) ...". A null value interpolates
    /// as an empty string, which leaves the text starting with a space.
    /// </summary>
    public static DitaText AW_SWFTLeitungenOhneAbflussvolumenstrom(string AnzahlTeilstrecken)
    {
        // The HTML paragraph gives a separate, longer explanation and does not repeat the count,
        // so the number is visible only in the short text.
        return new DitaText($"{AnzahlTeilstrecken} Le(s) tronçon(s) partiel(s) doivent être dessinés sur la couche LT.",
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
        <p class=""p"">{$"Des tronçons de ventilation se trouvent dans un autre fluide. Veuillez adapter le fluide du tronçon partiel à la ventilation (LT)."}</p>
    </div>
  </body>
</html>",
 nameof(AW_SWFTLeitungenOhneAbflussvolumenstrom));
    }

    /// <summary>
    /// Takes no input, so both texts are constant. The short text ends with a bracketed standard
    /// reference, while the HTML drops it and adds the cause and a request to check the section
    /// types.
    /// </summary>
    public static DitaText AW_UmgehungslueftungOhneFallleitung()
    {
        // The $ prefix on this short text has no holes, so the result is the literal unchanged,
        // the same as a plain string.
        return new DitaText($"Le tronçon avec ventilation de dérivation entrante ne peut pas être dimensionné. [DIN 1986-100 | Paragraphe 14.1.6.3]",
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
        <p class=""p"">{$"Le tronçon avec ventilation de dérivation entrante ne peut pas être dimensionné, car aucune conduite de chute raccordée n'a été trouvée. Veuillez vérifier les types de tronçons et procéder à des modifications si nécessaire."}</p>
    </div>
  </body>
</html>",
 nameof(AW_UmgehungslueftungOhneFallleitung));
    }

    /// <summary>
    /// Medium1 and Medium2 fill the "de" and "à" positions of the short text in that order, so
    /// swapping the arguments reverses the reported change. The HTML only asks for the components
    /// involved to be checked.
    /// </summary>
    public static DitaText AW_UnzulässigerMediumsWechselInFließweg(string Medium1, string Medium2)
    {
        return new DitaText($"Changement non autorisé du fluide de '{Medium1}' à '{Medium2}' dans le chemin d'écoulement.",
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
        <p class=""p"">{$"Veuillez vérifier les composants impliqués."}</p>
    </div>
  </body>
</html>",
 nameof(AW_UnzulässigerMediumsWechselInFließweg));
    }

    /// <summary>
    /// The short text here is a plain literal rather than an interpolated one. The resulting
    /// constant string is the same either way.
    /// </summary>
    public static DitaText AW_ZeichnungSenkeInLeitungssystem()
    {
        return new DitaText("Un creux a été trouvé.",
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
        <p class=""p"">{$"Il faut éviter que les tuyaux soient entièrement remplis par des dépressions."}</p>
    </div>
  </body>
</html>",
 nameof(AW_ZeichnungSenkeInLeitungssystem));
    }

    /// <summary>
    /// Constant message about the entry angle into a downpipe. The figure the user sees is the
    /// 88,5° in the literal, whatever the method name says, and the name still goes out as the
    /// third argument.
    /// </summary>
    public static DitaText FallleitungBenoetigt90GradEinleitung()
    {
        return new DitaText($"L'introduction dans une conduite de chute doit se faire à 88,5°. [DIN 1986-100 | Paragraphe 6.2.2.1]",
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
        <p class=""p"">{$"Veuillez adapter l'angle de la conduite de raccordement à la conduite de chute en conséquence."}</p>
    </div>
  </body>
</html>",
 nameof(FallleitungBenoetigt90GradEinleitung));
    }

    /// <summary>
    /// The short text and the HTML paragraph carry the same sentence, except that only the short
    /// text keeps the bracketed standard reference.
    /// </summary>
    public static DitaText LueftungsVentilInHauptLueftung()
    {
        return new DitaText($"Les ventilations principales doivent être raccordées par un point final de ventilation et non par une vanne de ventilation (exception : maison individuelle). [DIN 1986-100 | Paragraphe 6.5.5]",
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
        <p class=""p"">{$"Les ventilations principales doivent être raccordées par un point final de ventilation et non par une vanne de ventilation (exception : maison individuelle)."}</p>
    </div>
  </body>
</html>",
 nameof(LueftungsVentilInHauptLueftung));
    }

    /// <summary>
    /// The HTML paragraph holds a nested verbatim interpolated string, so its line breaks and the
    /// two-item ul list are copied into the page exactly as written.
    /// </summary>
    public static DitaText NichtNachTab7Din1986Dimensionierbar()
    {
        // The inner @ is what lets that nested literal span several lines, because a regular
        // string literal cannot contain a raw line break.
        return new DitaText($"La conduite de raccordement collective dépasse les limites d'application pour les conduites de raccordement collectives non ventilées. [DIN 1986-100 | Paragraphe 14.1.3.3]",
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
        <p class=""p"">{$@"Veuillez vérifier : <ul>
  <li>la ventilation de la conduite de raccordement collectif</li>
  <li>l'attribution du type de tronçon</li>
</ul>"}</p>
    </div>
  </body>
</html>",
 nameof(NichtNachTab7Din1986Dimensionierbar));
    }

    /// <summary>
    /// Constant message. The short text states the requirement with its bracketed reference, and
    /// the HTML only asks for the insulation to be checked.
    /// </summary>
    public static DitaText RW_DaemmungInnenliegend()
    {
        return new DitaText($"Les conduites d'eau de pluie intérieures doivent être protégées contre l'eau de condensation. [DIN 1986-100 | Paragraphe 6.3.2]",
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
        <p class=""p"">{$"Veuillez vérifier l'isolation."}</p>
    </div>
  </body>
</html>",
 nameof(RW_DaemmungInnenliegend));
    }

    /// <summary>
    /// Four strings fill the short text in order. herstellerVerweis follows the closing period with
    /// nothing in between: with maximaleGeodätischeHöhe "10 m", rohrSystem "X",
    /// maxRealeGeodätischeHöhe "12 m" and an empty herstellerVerweis, the text ends "...tuyauterie
    /// X est dépassée : 12 m.". Any space before a non-empty reference must come from the caller.
    /// </summary>
    public static DitaText RW_EinsatzRohrsystemStauhoehe(string maximaleGeodätischeHöhe, string rohrSystem, string maxRealeGeodätischeHöhe, string herstellerVerweis)
    {
        // None of the four values reaches the HTML, whose advice is fixed text.
        return new DitaText($"La hauteur géodésique maximale de {maximaleGeodätischeHöhe} pour le système de tuyauterie {rohrSystem} est dépassée : {maxRealeGeodätischeHöhe}.{herstellerVerweis}",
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
        <p class=""p"">{$"Veuillez vérifier le système de tuyaux sélectionné et la hauteur géodésique maximale ou consulter le fabricant du système de tuyaux."}</p>
    </div>
  </body>
</html>",
 nameof(RW_EinsatzRohrsystemStauhoehe));
    }

    /// <summary>
    /// Constant message. Whatever the name suggests, the short text only states that the mixer is
    /// unsuitable, and the HTML suggests restructuring the circuit or replacing the mixer.
    /// </summary>
    public static DitaText HzPumpeVorMischer()
    {
        return new DitaText($"Le mélangeur n'est pas adapté à l'utilisation prévue.",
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
        <p class=""p"">{$"Veuillez modifier la structure du circuit ou remplacer le mélangeur par un Robinet."}</p>
    </div>
  </body>
</html>",
 nameof(HzPumpeVorMischer));
    }

    /// <summary>
    /// The two pressures arrive as preformatted strings, so units and decimals are up to the
    /// caller. They appear only in the short text, and the HTML lists two checks in a ul built the
    /// same way as in NichtNachTab7Din1986Dimensionierbar.
    /// </summary>
    public static DitaText HZ_MAG_paMaxkleinerpaMin(string maximalerFülldruckInBar, string minimalerFülldruckInBar)
    {
        return new DitaText($"La pression de remplissage maximale {maximalerFülldruckInBar} du MAG doit être supérieure à la pression de remplissage minimale {minimalerFülldruckInBar}.",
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
        <p class=""p"">{$@"Veuillez vérifier les points suivants :<ul>
  <li>Sélection d'un produit MAG avec un volume nominal plus important.</li>
  <li>Contrôle si le contenu en eau du système a été édité correctement</li>
</ul>"}</p>
    </div>
  </body>
</html>",
 nameof(HZ_MAG_paMaxkleinerpaMin));
    }

    /// <summary>
    /// Three strings fill the short text in this order: the maximum fill pressure, the required
    /// difference and the inlet pressure. The short text ends with a bracketed source tag that the
    /// HTML paragraph omits.
    /// </summary>
    public static DitaText HZ_MAG_Reflex_Empfehlung(string maximalerFülldruckInBar, string druckdifferenz, string vordruckInBar)
    {
        return new DitaText($"La pression de remplissage maximale {maximalerFülldruckInBar} du MAG doit être {druckdifferenz} supérieure à la pression d'admission de {vordruckInBar} afin de garantir une alimentation en eau plus sûre. [Reflex]",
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
        <p class=""p"">{$"Veuillez vérifier s'il existe un produit MAG avec un volume nominal supérieur."}</p>
    </div>
  </body>
</html>",
 nameof(HZ_MAG_Reflex_Empfehlung));
    }

    /// <summary>
    /// Both temperatures appear only in the short text. The HTML paragraph string keeps its leading
    /// and trailing spaces verbatim, and HTML rendering collapses such whitespace in normal text
    /// flow.
    /// </summary>
    public static DitaText PrimaerRLtemperaturKleinerErrechneterRLtemperatur(string festgelegteRücklaufTemperatur, string errechneteSekundärRücklaufTemperatur)
    {
        return new DitaText($"La température de retour primaire réglée à {festgelegteRücklaufTemperatur} ne doit pas être inférieure à la température de retour secondaire calculée à {errechneteSekundärRücklaufTemperatur}.",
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
        <p class=""p"">{$"     Veuillez adapter la température de retour primaire en conséquence.   "}</p>
    </div>
  </body>
</html>",
 nameof(PrimaerRLtemperaturKleinerErrechneterRLtemperatur));
    }

    /// <summary>
    /// From here to the end of the class, each HTML paragraph repeats its short text word for word,
    /// holes included. Each parameter is therefore spliced into both strings, and both occurrences
    /// must be edited together. For example, maximale_erlaubte_Fehleranzahl "50" gives "...plus de
    /// 50 erreurs." in each.
    /// </summary>
    public static DitaText AbbruchBauteilMerkmaleLaden(string maximale_erlaubte_Fehleranzahl)
    {
        return new DitaText($"Abandon Charger les caractéristiques des éléments de construction, car il y avait plus de {maximale_erlaubte_Fehleranzahl} erreurs.",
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
        <p class=""p"">{$"Abandon Charger les caractéristiques des éléments de construction, car il y avait plus de {maximale_erlaubte_Fehleranzahl} erreurs."}</p>
    </div>
  </body>
</html>",
 nameof(AbbruchBauteilMerkmaleLaden));
    }

    /// <summary>
    /// FehlerAnzahl fills the same "plus de ... erreurs" slot as the previous method. The sentence
    /// therefore presents whatever number the caller passes as the count that was exceeded.
    /// </summary>
    public static DitaText AbbruchDesLadensVonTeilstreckenmerkmalen(string FehlerAnzahl)
    {
        return new DitaText($"Interruption du chargement des caractéristiques de tronçons, car il y avait plus de {FehlerAnzahl} erreurs.",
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
        <p class=""p"">{$"Interruption du chargement des caractéristiques de tronçons, car il y avait plus de {FehlerAnzahl} erreurs."}</p>
    </div>
  </body>
</html>",
 nameof(AbbruchDesLadensVonTeilstreckenmerkmalen));
    }

    /// <summary>
    /// Constant message, identical in the short text and the HTML paragraph. The long method name
    /// is passed whole through nameof.
    /// </summary>
    public static DitaText BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers()
    {
        return new DitaText($"Pour au moins une Coque isolante pour la série d'isolation, il manque l'indication du diamètre intérieur.",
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
        <p class=""p"">{$"Pour au moins une Coque isolante pour la série d'isolation, il manque l'indication du diamètre intérieur."}</p>
    </div>
  </body>
</html>",
 nameof(BeiMindestensEinerDaemmschaleFuerDieDaemmreiheFehltDieAngabeDesInnendurchmessers));
    }

    /// <summary>
    /// Bauteil is wrapped in single quotes in both texts, so an empty value still shows as ''.
    /// </summary>
    public static DitaText DasBauteilIstBereitsImNetzwerkEnthalten(string Bauteil)
    {
        return new DitaText($"L'élément de construction '{Bauteil}' est déjà inclus dans le réseau.",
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
        <p class=""p"">{$"L'élément de construction '{Bauteil}' est déjà inclus dans le réseau."}</p>
    </div>
  </body>
</html>",
 nameof(DasBauteilIstBereitsImNetzwerkEnthalten));
    }

    /// <summary>
    /// details follows the colon directly in both texts: "disk full" gives "...dimensionnement:disk
    /// full". A separating space, if wanted, has to come from the caller.
    /// </summary>
    public static DitaText ErgebnisKonnteNichtGespeichertWerden(string details)
    {
        return new DitaText($"Une erreur est survenue lors de l'enregistrement des résultats de dimensionnement:{details}",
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
        <p class=""p"">{$"Une erreur est survenue lors de l'enregistrement des résultats de dimensionnement:{details}"}</p>
    </div>
  </body>
</html>",
 nameof(ErgebnisKonnteNichtGespeichertWerden));
    }

    /// <summary>
    /// Wraps another error text. Bauteil is quoted, and Fehlermeldung is appended after " : "
    /// unchanged, in both the short text and the HTML.
    /// </summary>
    public static DitaText FehlerFuerBauteil(string Bauteil, string Fehlermeldung)
    {
        return new DitaText($"Erreur pour le composant '{Bauteil}' : {Fehlermeldung}",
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
        <p class=""p"">{$"Erreur pour le composant '{Bauteil}' : {Fehlermeldung}"}</p>
    </div>
  </body>
</html>",
 nameof(FehlerFuerBauteil));
    }

    /// <summary>
    /// Bauteil and Id are both quoted. The number of sections, 2, is part of the literal rather
    /// than a parameter, so the message always speaks of exactly two.
    /// </summary>
    public static DitaText Internal_BauteilHatZweiTeilstreckenMitIdentischerId(string Bauteil, string Id)
    {
        return new DitaText($"Erreur interne : L'élément de construction '{Bauteil}' a 2 tronçons avec l'ID identique '{Id}'. Il faut probablement adapter le fluide des éléments de montage impliqués.",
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
        <p class=""p"">{$"Erreur interne : L'élément de construction '{Bauteil}' a 2 tronçons avec l'ID identique '{Id}'. Il faut probablement adapter le fluide des éléments de montage impliqués."}</p>
    </div>
  </body>
</html>",
 nameof(Internal_BauteilHatZweiTeilstreckenMitIdentischerId));
    }

    /// <summary>
    /// Same shape as Internal_BauteilNichtKorrektInTeilstreckeEnthalten. The two methods differ
    /// only in the word "correctement" and in the name passed through nameof.
    /// </summary>
    public static DitaText Internal_BauteilNichtInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
    {
        return new DitaText($"Erreur interne : Le composant '{Bauteil}' n'est pas contenu dans le tronçon '{Teilstrecke}'.",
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
        <p class=""p"">{$"Erreur interne : Le composant '{Bauteil}' n'est pas contenu dans le tronçon '{Teilstrecke}'."}</p>
    </div>
  </body>
</html>",
 nameof(Internal_BauteilNichtInTeilstreckeEnthalten));
    }

    /// <summary>
    /// Bauteil and Teilstrecke are quoted in the order component first, then section, matching the
    /// parameter order.
    /// </summary>
    public static DitaText Internal_BauteilNichtKorrektInTeilstreckeEnthalten(string Bauteil, string Teilstrecke)
    {
        return new DitaText($"Erreur interne : Le composant '{Bauteil}' n'est pas correctement inclus dans le tronçon '{Teilstrecke}'.",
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
        <p class=""p"">{$"Erreur interne : Le composant '{Bauteil}' n'est pas correctement inclus dans le tronçon '{Teilstrecke}'."}</p>
    </div>
  </body>
</html>",
 nameof(Internal_BauteilNichtKorrektInTeilstreckeEnthalten));
    }

    /// <summary>
    /// Id is named first, followed by Teilstrecke1 and Teilstrecke2 as the two sections that share
    /// it. Swapping the last two arguments only swaps their positions in the sentence.
    /// </summary>
    public static DitaText Internal_DoppelteTeilstreckenId(string Id, string Teilstrecke1, string Teilstrecke2)
    {
        return new DitaText($"Erreur interne : double ID de tronçon '{Id}' : Le tronçon '{Teilstrecke1}' a le même ID que le tronçon '{Teilstrecke2}'.",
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
        <p class=""p"">{$"Erreur interne : double ID de tronçon '{Id}' : Le tronçon '{Teilstrecke1}' a le même ID que le tronçon '{Teilstrecke2}'."}</p>
    </div>
  </body>
</html>",
 nameof(Internal_DoppelteTeilstreckenId));
    }

    /// <summary>
    /// Constant message taking no arguments. The short text is a plain literal, and the HTML
    /// repeats it.
    /// </summary>
    public static DitaText Internal_MediumDerTeilstreckeNichtErkannt()
    {
        return new DitaText("Erreur interne : Fluide du tronçon non reconnu.",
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
        <p class=""p"">{$"Erreur interne : Fluide du tronçon non reconnu."}</p>
    </div>
  </body>
</html>",
 nameof(Internal_MediumDerTeilstreckeNichtErkannt));
    }

    /// <summary>
    /// Constant message taking no arguments. The same sentence appears in the short text and in the
    /// HTML paragraph.
    /// </summary>
    public static DitaText Internal_UnbalancedDisposeOfDatabaseContainer()
    {
        return new DitaText("Disposition non équilibrée du conteneur de base de données.",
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
        <p class=""p"">{$"Disposition non équilibrée du conteneur de base de données."}</p>
    </div>
  </body>
</html>",
 nameof(Internal_UnbalancedDisposeOfDatabaseContainer));
    }

    /// <summary>
    /// Unlike the other messages in this class, this text is in English. Value is quoted in both
    /// strings, so an empty value shows as ''.
    /// </summary>
    public static DitaText Internal_UnknownEnumValue(string Value)
    {
        return new DitaText($"Unknown enum value in converter, value is '{Value}'.",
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
        <p class=""p"">{$"Unknown enum value in converter, value is '{Value}'."}</p>
    </div>
  </body>
</html>",
 nameof(Internal_UnknownEnumValue));
    }

    /// <summary>
    /// datensatz and propertyName are each quoted, and the parameter order matches their order in
    /// the sentence: data set first, then property.
    /// </summary>
    public static DitaText MissingDataMessage(string datensatz, string propertyName)
    {
        return new DitaText($"Pour le jeu de données '{datensatz}', aucune valeur n'est indiquée pour la propriété '{propertyName}'.",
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
        <p class=""p"">{$"Pour le jeu de données '{datensatz}', aucune valeur n'est indiquée pour la propriété '{propertyName}'."}</p>
    </div>
  </body>
</html>",
 nameof(MissingDataMessage));
    }

    /// <summary>
    /// Constant message. Its very long method name is the third constructor argument through
    /// nameof, so shortening the name changes that value as well.
    /// </summary>
    public static DitaText TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde()
    {
        return new DitaText("Les caractéristiques du tronçon partiel ne peuvent pas être transférées, car le processus de copie a modifié la structure du tronçon partiel.",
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
        <p class=""p"">{$"Les caractéristiques du tronçon partiel ne peuvent pas être transférées, car le processus de copie a modifié la structure du tronçon partiel."}</p>
    </div>
  </body>
</html>",
 nameof(TeilstreckenMerkmaleKoennenNichtUebertragenWerdenWeilDerTeilstreckenaufbauVeraendertWurde));
    }
}
