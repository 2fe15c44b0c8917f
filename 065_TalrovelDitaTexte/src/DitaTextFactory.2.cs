/*
 * Builds French message objects about drainage planning checks: pipe sizing, pressure drainage,
 * vents, lifting stations, grease separators and missing component data. Each public static method
 * returns a new DitaText from three arguments: a one-line summary, a complete HTML page whose
 * single paragraph holds the follow-up text, and a key string equal to the method's own name. The
 * class keeps no fields or shared state, so the methods can be called in any order, and each call
 * builds a new object. String parameters are inserted by C# interpolation exactly as given, and a
 * null argument becomes empty text. Every HTML page has the same head: it declares UTF-8, links
 * commonltr.css and sets the body font inline.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
	public static partial class DitaTextFactory
	{
		/// <summary>
		/// Takes a component name and a free-area id and puts each, in single quotes, only into the
		/// summary. The HTML paragraph takes no parameter and offers three remedies: move the
		/// component, change the area property, or plan a non-return flap or a lifting station in
		/// the flow path.
		/// </summary>
		public static DitaText AW_DeckelKleinerRse(string bauteil, string freiflächenId)
		{
			// The paragraph hole joins two interpolated strings with +, and the three leading
			// spaces of the second string are the only separator between its two sentences.
			// Tracing bauteil "S1" and freiflächenId "F2" gives a summary with "'S1'" after
			// "construction" and "'F2'" after "sans dommage".
			return new DitaText(
				$"L'élément de construction '{bauteil}' a été planifié dans la zone non inondable sans dommage '{freiflächenId}' et se trouve en dessous du niveau de refoulement.",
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
        <p class=""p"">{$"Veuillez déplacer l'élément de construction dans une surface inondable sans dommage ou adapter la propriété de la surface."+
        $"   Une autre solution consisterait à planifier un clapet anti-retour ou une station de relevage des eaux usées dans le chemin d'écoulement."}</p>
    </div>
  </body>
</html>", "AW_DeckelKleinerRse");
		}

		/// <summary>
		/// All three values arrive as ready-made strings and appear only in the summary, so number
		/// and unit formatting is up to the caller. For example, ("150", "12 l/s", "9 l/s") gives
		/// "…en DN 150 n'est pas assez grand … l'écoulement de 12 l/s … 9 l/s est possible."
		/// </summary>
		public static DitaText AW_DimensionierungKeinRohrGrossGenug(string rohrNennweite, string abflussQtot, string rohrAbflussQmax)
		{
			// In the outer verbatim string, doubled quotes ("") produce one quote in the output
			// and doubled braces ({{ }}) produce one literal brace. This is how the inline CSS
			// rule comes out as "body { … }" while the hole in the paragraph is still evaluated.
			return new DitaText(
				$"Le plus grand tuyau disponible en DN {rohrNennweite} n'est pas assez grand pour faire face à l'écoulement de {abflussQtot}. Au maximum, avec ce tuyau et la pente réglée, {rohrAbflussQmax} est possible.",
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
        <p class=""p"">{$"Veuillez vérifier si la séquence de tuyaux du tronçon contient des tuyaux suffisamment grands. En outre, le problème peut également être causé par des diamètres nominaux fixés."}</p>
    </div>
  </body>
</html>", "AW_DimensionierungKeinRohrGrossGenug");
		}

		/// <summary>
		/// Has no parameters, so both texts are constants and each call returns a new object with
		/// the same content. The summary states that only one main vent or one fall line is
		/// allowed.
		/// </summary>
		public static DitaText AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken()
		{
			// The paragraph hole holds a plain string literal rather than an interpolated one,
			// which gives the same output as writing the sentence inline. The same sentence
			// appears in AW_DirekteNebenLueftungOhneHauptLueftung.
			return new DitaText(
				$"Il ne peut y avoir qu'une seule ventilation principale ou une seule conduite de chute.",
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
        <p class=""p"">{"Veuillez vérifier les tronçons concernés."}</p>
    </div>
  </body>
</html>", "AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken");
		}

		/// <summary>
		/// Differs from AW_DirekteNebenlueftungFehlerhafteAbgehendenTeilstrecken only in its
		/// summary and key: here a direct secondary vent must end in a main vent. The paragraph
		/// asking to check the affected sections is the same in both.
		/// </summary>
		public static DitaText AW_DirekteNebenLueftungOhneHauptLueftung()
		{
			// The key literal repeats the method name letter for letter, including the capital L
			// in "NebenLueftung", which the previous method writes in lower case.
			return new DitaText(
				$"Une ventilation secondaire directe doit aboutir à une ventilation principale.",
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
        <p class=""p"">{"Veuillez vérifier les tronçons concernés."}</p>
    </div>
  </body>
</html>", "AW_DirekteNebenLueftungOhneHauptLueftung");
		}

		/// <summary>
		/// The summary and the paragraph carry the same two sentences: the nominal-diameter
		/// optimisation was stopped, and the best distribution found so far was kept as the result.
		/// A wording change has to be made in both literals.
		/// </summary>
		public static DitaText AW_DruckEntwaesserungDimensionierungAbgebrochen()
		{
			// Both copies are interpolated strings without holes, so the leading $ has no effect
			// on the text produced.
			return new DitaText(
				$"L'optimisation des diamètres nominaux a été interrompue. La meilleure répartition des diamètres nominaux jusqu'alors a été reprise comme résultat.",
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
        <p class=""p"">{$"L'optimisation des diamètres nominaux a été interrompue. La meilleure répartition des diamètres nominaux jusqu'alors a été reprise comme résultat."}</p>
    </div>
  </body>
</html>", "AW_DruckEntwaesserungDimensionierungAbgebrochen");
		}

		/// <summary>
		/// Same pattern as the previous method. The summary, about an incomplete pressure drainage
		/// that lacks a fall line in the flow path, is repeated word for word as the paragraph.
		/// </summary>
		public static DitaText AW_DruckEntwaesserungFallleitungFehlt()
		{
			return new DitaText(
				$"Système de drainage sous pression incomplet. Il manque une conduite de chute dans le chemin d'écoulement.",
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
        <p class=""p"">{$"Système de drainage sous pression incomplet. Il manque une conduite de chute dans le chemin d'écoulement."}</p>
    </div>
  </body>
</html>", "AW_DruckEntwaesserungFallleitungFehlt");
		}

		/// <summary>
		/// verfügbarerDruck and fließDruck fill the two pressure figures in the summary, and
		/// maxDruckÜberschreitung follows the label "Maximum interne". The paragraph uses none of
		/// the three.
		/// </summary>
		public static DitaText AW_DruckEntwaesserungMaxAbweichungInternUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
		{
			// The paragraph literal starts, ends and separates its sentences with runs of spaces,
			// which pass into the HTML unchanged and are collapsed to single spaces when the HTML
			// is rendered. Unlike AW_DruckEntwaesserungMaxAbweichungUeberschritten, it has no
			// sentence with the pressure limit, and it says "débit volumétrique" instead of "débit
			// volumique".
			return new DitaText(
				$"Pression disponible trop élevée : la pression géodésique de {verfügbarerDruck} dans le chemin d'écoulement est supérieure de {fließDruck} à la perte de pression à débit théorique. Maximum interne : {maxDruckÜberschreitung}.",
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
        <p class=""p"">{$"       Aucune répartition des diamètres nominaux n'a été trouvée, de sorte que la pression disponible dans le chemin d'écoulement est suffisamment réduite par la perte de pression résultante au débit volumétrique de consigne.       Veuillez vérifier les séries de tubes et les options de calcul réglées.     "}</p>
    </div>
  </body>
</html>", "AW_DruckEntwaesserungMaxAbweichungInternUeberschritten");
		}

		/// <summary>
		/// Takes the same parameters and builds the same summary as the internal variant above,
		/// except the label is "Maximum". Here maxDruckÜberschreitung is used twice, once in the
		/// summary and once in the paragraph.
		/// </summary>
		public static DitaText AW_DruckEntwaesserungMaxAbweichungUeberschritten(string verfügbarerDruck, string fließDruck, string maxDruckÜberschreitung)
		{
			// In the paragraph the value is followed by the fixed text " hPa", but the summary
			// shows it bare. With maxDruckÜberschreitung "50", the paragraph reads "supérieure de
			// plus de 50 hPa" and the summary ends "Maximum : 50."
			return new DitaText(
				$"Pression disponible trop élevée : la pression géodésique de {verfügbarerDruck} dans le chemin d'écoulement est supérieure de {fließDruck} à la perte de pression à débit théorique. Maximum : {maxDruckÜberschreitung}.",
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
        <p class=""p"">{$"       Aucune répartition des diamètres nominaux n'a été trouvée, de sorte que la pression disponible dans le chemin d'écoulement est suffisamment réduite par la perte de pression résultante au débit volumique de consigne.       La pression disponible ne doit pas être supérieure de plus de {maxDruckÜberschreitung} hPa à la perte de pression du chemin d'écoulement.       Veuillez vérifier les séries de tuyaux et les options de calcul réglées.     "}</p>
    </div>
  </body>
</html>", "AW_DruckEntwaesserungMaxAbweichungUeberschritten");
		}

		/// <summary>
		/// The summary uses only the first two arguments. The paragraph repeats that text and adds
		/// the allowed and actual fall-line lengths from maximalZulässigeFallleitungshöhe and
		/// aktuelleHöhe, so those two values appear only in the HTML.
		/// </summary>
		public static DitaText AW_DruckEntwaesserungMaxUnterdruckUeberschritten(string maxunterdruck, string vorhandenerDruck, string maximalZulässigeFallleitungshöhe, string aktuelleHöhe)
		{
			// The hole holds a regular interpolated string, not a verbatim one, so the \t\t after
			// the leading space become two tab characters. In the outer verbatim string, by
			// contrast, a backslash stays a backslash. For ("-90 hPa", "-120 hPa", "6 m", "8 m")
			// the paragraph ends "ne doit pas dépasser 6 m. Actuellement, la longueur de la ligne
			// de chute est de 8 m."
			return new DitaText(
				$"La dépression maximale autorisée de {maxunterdruck} a été dépassée. La pression interne actuelle est de : {vorhandenerDruck}.",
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
        <p class=""p"">{$" \t\tLa dépression maximale autorisée de {maxunterdruck} a été dépassée. La pression interne actuelle est de : {vorhandenerDruck}. La longueur de la ligne de chute jusqu'au point de détente ne doit pas dépasser {maximalZulässigeFallleitungshöhe}. Actuellement, la longueur de la ligne de chute est de {aktuelleHöhe}."}</p>
    </div>
  </body>
</html>", "AW_DruckEntwaesserungMaxUnterdruckUeberschritten");
		}

		/// <summary>
		/// Both values go into the summary, the available pressure first and the shortfall second.
		/// For ("300 hPa", "40 hPa") the summary ends "la pression disponible de 300 hPa de 40
		/// hPa."
		/// </summary>
		public static DitaText AW_DruckEntwaesserungMinAbweichungUnterschritten(string verfügbarerDruck, string fehlenderDruck)
		{
			// The paragraph is fixed text with padding spaces. It says no diameter distribution
			// had a low enough pressure loss and asks the user to check the pipe series and the
			// calculation options.
			return new DitaText(
				$"Pression disponible insuffisante : la perte de pression dans le chemin d'écoulement dépasse la pression disponible de {verfügbarerDruck} de {fehlenderDruck}.",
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
        <p class=""p"">{$"       Aucune répartition des diamètres nominaux n'a été trouvée pour laquelle la perte de pression dans le chemin d'écoulement était suffisamment faible.       Veuillez vérifier les séries de tuyaux et les options de calcul configurées.     "}</p>
    </div>
  </body>
</html>", "AW_DruckEntwaesserungMinAbweichungUnterschritten");
		}

		/// <summary>
		/// mindestFliessGeschw and sollVolumenstrom fill the summary in that order. The fixed
		/// paragraph asks the user to review the velocity options and pick suitable pipe series.
		/// </summary>
		public static DitaText AW_DruckEntwaesserungMinFliessgUnterschritten(string mindestFliessGeschw, string sollVolumenstrom)
		{
			return new DitaText(
				$"La vitesse d'écoulement minimale {mindestFliessGeschw} n'est respectée par aucun des tuyaux disponibles pour le débit volumétrique théorique {sollVolumenstrom}.",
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
        <p class=""p"">{$"Veuillez vérifier les vitesses d'écoulement paramétrées dans les options et, le cas échéant, sélectionner les séries de tubes appropriées."}</p>
    </div>
  </body>
</html>", "AW_DruckEntwaesserungMinFliessgUnterschritten");
		}

		/// <summary>
		/// Both texts are fixed: the summary says a pressure drainage flow path must begin with a
		/// roof drain, and the paragraph asks the user to check the section concerned.
		/// </summary>
		public static DitaText AW_DruckentwaesserungsFliesswegOhneDachablauf()
		{
			return new DitaText(
				$"Une voie d'écoulement de drainage sous pression doit toujours commencer par une évacuation de toit.",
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
</html>", "AW_DruckentwaesserungsFliesswegOhneDachablauf");
		}

		/// <summary>
		/// The summary is a short title with no full stop. The rule itself, that a pressure line
		/// must start with a lifting station, appears only in the paragraph.
		/// </summary>
		public static DitaText AW_DruckleitungOhneHebeanlage()
		{
			return new DitaText(
				$"Conduite forcée sans station de relevage",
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
        <p class=""p"">{"Une conduite forcée doit commencer par une station de relevage des eaux usées."}</p>
    </div>
  </body>
</html>", "AW_DruckleitungOhneHebeanlage");
		}

		/// <summary>
		/// The summary and the paragraph repeat one sentence: the pressure pipe is invalid because
		/// no wastewater section flows into it. The paragraph hole holds a plain literal.
		/// </summary>
		public static DitaText AW_DruckrohrLeitungOhneEingehendeTS()
		{
			return new DitaText(
				$"Conduite sous pression non valide : il n'y a pas de tronçon d'eaux usées entrant.",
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
        <p class=""p"">{"Conduite sous pression non valide : il n'y a pas de tronçon d'eaux usées entrant."}</p>
    </div>
  </body>
</html>", "AW_DruckrohrLeitungOhneEingehendeTS");
		}

		/// <summary>
		/// teilstreckenTyp appears in quotes only in the summary, as the type found where a fall
		/// line was expected. For example, "X" gives "Type de tronçon non valide 'X' au lieu de
		/// ligne de chute."
		/// </summary>
		public static DitaText AW_DR_EndetNichtMitFallleitung(string teilstreckenTyp)
		{
			return new DitaText(
				$"Type de tronçon non valide '{teilstreckenTyp}' au lieu de ligne de chute.",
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
        <p class=""p"">{$"Une voie d'écoulement de drainage sous pression doit se terminer par une conduite de chute."}</p>
    </div>
  </body>
</html>", "AW_DR_EndetNichtMitFallleitung");
		}

		/// <summary>
		/// Takes no parameters. The summary names a widening of the nominal diameter in a fall
		/// line, and the paragraph explains that such a widening usually breaks the flow under
		/// pressure.
		/// </summary>
		public static DitaText AW_DR_FallNennweitenVergroesserung()
		{
			return new DitaText(
				$"Augmentation du diamètre nominal dans une conduite de chute [DIN 1986-100 | Paragraphe 14.3.2]",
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
        <p class=""p"">{"Une augmentation du diamètre sur le parcours de la conduite de chute doit être évitée, car elle entraîne généralement une rupture de l'écoulement sous pression."}</p>
    </div>
  </body>
</html>", "AW_DR_FallNennweitenVergroesserung");
		}

		/// <summary>
		/// The summary says transport pockets may only be planned horizontally, and the paragraph
		/// gives the reason: keeping condensate from flowing back.
		/// </summary>
		public static DitaText AW_DuekerNichtWaagerecht()
		{
			return new DitaText(
				$"Les poches de transport ne doivent être planifiées qu'horizontalement.",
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
        <p class=""p"">{"Pour éviter le retour de l'eau de condensation, les poches de transport doivent être installées horizontalement."}</p>
    </div>
  </body>
</html>", "AW_DuekerNichtWaagerecht");
		}

		/// <summary>
		/// Reports more than one lifting station in one flow path, and the paragraph asks the user
		/// to check the network's structure. The method name starts with lower-case "eine" and
		/// contains ß, and the key literal copies both exactly.
		/// </summary>
		public static DitaText AW_eineHebeanlageimFließweg()
		{
			return new DitaText(
				$"Il n'est pas permis de planifier plusieurs stations de relevage dans une voie d'écoulement.",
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
        <p class=""p"">{"Veuillez vérifier la structure constructive du réseau de canalisations."}</p>
    </div>
  </body>
</html>", "AW_eineHebeanlageimFließweg");
		}

		/// <summary>
		/// Both heights are inserted in single quotes, entry first and exit second. For example,
		/// ("12.40", "12.55") gives "La hauteur d'entrée '12.40' doit être supérieure ou égale à la
		/// hauteur de sortie '12.55'."
		/// </summary>
		public static DitaText AW_EingangsHöheGrößerGleichAusgangsHöhe(string eingangshöhe, string ausgangshöhe)
		{
			return new DitaText(
				$"La hauteur d'entrée '{eingangshöhe}' doit être supérieure ou égale à la hauteur de sortie '{ausgangshöhe}'.",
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
        <p class=""p"">{$"Veuillez vérifier les valeurs relatives à la hauteur d'entrée et de sortie."}</p>
    </div>
  </body>
</html>", "AW_EingangsHöheGrößerGleichAusgangsHöhe");
		}

		/// <summary>
		/// The area name goes in quotes into the summary, which reports that the area is not
		/// drained. The paragraph states the general rule that all drainage areas must be drained.
		/// </summary>
		public static DitaText AW_Entwaesserungsflaechen_Abflusswirksam(string entwässerungsflächenName)
		{
			return new DitaText(
				$"La surface de drainage '{entwässerungsflächenName}' n'est pas drainée.",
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
        <p class=""p"">{$"Toutes les surfaces de drainage doivent être drainées."}</p>
    </div>
  </body>
</html>", "AW_Entwaesserungsflaechen_Abflusswirksam");
		}

		/// <summary>
		/// ns sits between the fixed "NS" and "l/s" in two otherwise identical texts. A value of
		/// "4" gives "taille nominale NS 4 l/s" in both the summary and the paragraph.
		/// </summary>
		public static DitaText AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden(string ns)
		{
			return new DitaText(
				$"Aucun séparateur de graisse adapté à la taille nominale NS {ns} l/s n'a pu être déterminé.",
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
        <p class=""p"">{$"Aucun séparateur de graisse adapté à la taille nominale NS {ns} l/s n'a pu être déterminé."}</p>
    </div>
  </body>
</html>", "AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden");
		}

		/// <summary>
		/// Both texts are fixed: the chosen product is not suitable for wastewater with faecal
		/// matter, and the user should pick another product with matching properties.
		/// </summary>
		public static DitaText AW_FaekalienHebeanlage()
		{
			return new DitaText(
				$"Le produit sélectionné ne convient pas aux eaux usées contenant des matières fécales.",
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
        <p class=""p"">{"Veuillez choisir un autre produit avec les propriétés correspondantes."}</p>
    </div>
  </body>
</html>", "AW_FaekalienHebeanlage");
		}

		/// <summary>
		/// anzahlBauteile is the count passed as text and is followed by the fixed "élément(s)". A
		/// value of "3" reads "pour 3 élément(s) de construction". The paragraph says the cover
		/// height belongs in the component properties.
		/// </summary>
		public static DitaText AW_FehlendeDeckelhoehe(string anzahlBauteile)
		{
			return new DitaText(
				$"La saisie de la 'hauteur du couvercle' est nécessaire pour {anzahlBauteile} élément(s) de construction pour la validation de la hauteur.",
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
        <p class=""p"">{$"Veuillez compléter la 'hauteur du couvercle' dans les propriétés de l'élément de construction."}</p>
    </div>
  </body>
</html>", "AW_FehlendeDeckelhoehe");
		}

		/// <summary>
		/// The paragraph's inner regular string writes the quotes around BackFlip as \" escapes.
		/// That form is valid there but not in the outer verbatim string, where a quote has to be
		/// doubled.
		/// </summary>
		public static DitaText AW_FehlenderBackFlip()
		{
			return new DitaText(
				$"Il n'y a pas de BackFlip au début de la colonne de chute après la déformation de la colonne de chute. [Geberit]",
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
        <p class=""p"">{$"Pour garantir une capacité d'écoulement accrue, l'élément de construction \"BackFlip\" est nécessaire au début de la ligne de chute."}</p>
    </div>
  </body>
</html>", "AW_FehlenderBackFlip");
		}

		/// <summary>
		/// Same shape as AW_FehlenderBackFlip, but for a missing BottomTurn at the end of the
		/// stack. Here the paragraph writes the part name without quotes.
		/// </summary>
		public static DitaText AW_FehlenderBottomTurn()
		{
			return new DitaText(
				$"Il n'y a pas de BottomTurn à l'extrémité de la colonne de chute. [Geberit]",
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
        <p class=""p"">{$"Pour garantir une capacité d'écoulement accrue, l'élément BottomTurn est nécessaire à l'extrémité de la colonne de chute."}</p>
    </div>
  </body>
</html>", "AW_FehlenderBottomTurn");
		}

		/// <summary>
		/// The summary asks for the pipe-invert value needed for the height calculation. The
		/// paragraph names the same field with a different French term ("semelle de tuyau" rather
		/// than "base du tuyau"), so a rewording has to keep both in mind.
		/// </summary>
		public static DitaText AW_FehlendeRohrSohle()
		{
			return new DitaText(
				$"La saisie de la 'base du tuyau' est nécessaire pour le calcul de la hauteur.",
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
        <p class=""p"">{$"Veuillez ajouter la 'semelle de tuyau' dans les propriétés de l'élément de construction si un calcul de la hauteur est souhaité."}</p>
    </div>
  </body>
</html>", "AW_FehlendeRohrSohle");
		}

		/// <summary>
		/// The summary and the paragraph carry the same sentence about a missing vacuum valve in
		/// the flow path. Only the summary ends with a bracketed tag.
		/// </summary>
		public static DitaText AW_FehlendesVakuumVentil()
		{
			return new DitaText(
				$"Il n'y a pas de vanne à vide sur le chemin d'écoulement. [ACO]",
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
        <p class=""p"">{$"Il n'y a pas de vanne à vide sur le chemin d'écoulement."}</p>
    </div>
  </body>
</html>", "AW_FehlendesVakuumVentil");
		}

		/// <summary>
		/// maxDuekerAbstand goes into the summary bare but is followed directly by "m" in the
		/// paragraph. A value of "6" gives "au moins tous les 6 dans les conduites collectives" in
		/// the summary and "tous les 6m" in the paragraph.
		/// </summary>
		public static DitaText AW_FehlendeTransportTasche(string maxDuekerAbstand)
		{
			return new DitaText(
				$"Les poches de transport doivent être prévues au moins tous les {maxDuekerAbstand} dans les conduites collectives. [ACO]",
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
        <p class=""p"">{$"Afin d'éviter le retour de l'eau de condensation, il faut prévoir des poches de transport tous les {maxDuekerAbstand}m."}</p>
    </div>
  </body>
</html>", "AW_FehlendeTransportTasche");
		}

		/// <summary>
		/// Both texts are fixed and ask for the NS nominal size needed to size the grease
		/// separator. AW_EsKonnteKeinPassenderFettabscheiderErmitteltWerden covers the other case,
		/// where an NS value is given but no separator matches.
		/// </summary>
		public static DitaText AW_FettabscheiderNenngroesseNsFehlt()
		{
			// The paragraph points to the component's properties as the place where NS is entered,
			// and the key literal again equals the method name.
			return new DitaText(
				$"Pour le dimensionnement du séparateur de graisse, il est nécessaire d'indiquer la taille nominale NS.",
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
        <p class=""p"">{$"Veuillez indiquer la taille nominale NS dans les propriétés de l'élément de construction."}</p>
    </div>
  </body>
</html>", "AW_FettabscheiderNenngroesseNsFehlt");
		}
	}
}
