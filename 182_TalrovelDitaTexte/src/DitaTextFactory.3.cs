/*
 * Builds Italian messages for drainage-design validation results, each returned as a new DitaText.
 * Every method passes three strings to the constructor: a one-line message, a complete HTML page
 * whose single paragraph holds a longer hint, and the method's own name obtained through nameof.
 * Some methods take caller-formatted strings, such as names, volumes or angles, and splice them
 * into one or both texts unchanged. No fields or other state are involved, so the methods are
 * independent and can be called in any order, and each call builds fresh strings.
 */
using Talrovel.Messages.Contracts;

// ReSharper disable ArrangeStaticMemberQualifier

namespace Talrovel.DitaTexte
{
	public static partial class DitaTextFactory
	{
		/// <summary>
		/// Takes no parameters, so every call produces the same three strings. The short message
		/// and the HTML paragraph say the same thing in slightly different words.
		/// </summary>
		public static DitaText AW_MehrAlsEinVakuumVentil()
		{
			// The page is a verbatim interpolated string ($@). In it, "" emits one quotation mark
			// and {{ }} emit literal braces for the CSS rule, while the single {...} hole inserts
			// the paragraph text. The line breaks and indentation between the quotes stay in the
			// string, starting with a newline before <html>. The meta tag declares UTF-8 for the
			// accented characters, and the stylesheet href is relative, so it resolves against
			// wherever the page is loaded from. nameof yields the literal method name, so renaming
			// the method changes the third argument.
			return new DitaText("C'è più di una valvola a vuoto nel percorso di flusso. [ACO]",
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
        <p class=""p"">{"C\'è più di una valvola del vuoto nel percorso di flusso."}</p>
    </div>
  </body>
</html>", nameof(AW_MehrAlsEinVakuumVentil));
		}

		/// <summary>
		/// Both parameters appear only in the short message; the HTML hint is fixed. With "0.5" and
		/// "0.2" the message ends "...supera la pressione disponibile di 0.5 di almeno 0.2." The
		/// method does no numeric formatting, so any units must already be part of the strings.
		/// </summary>
		public static DitaText AW_NichtGenuegendDruckInTeilstrecke(string verfügbarerDruck, string fehlenderDruck)
		{
			// The inner $"..." in the paragraph has no holes, so it is constant. Its runs of
			// spaces stay in the string but collapse to one when the page is rendered as HTML.
			return new DitaText(
				$"Pressione disponibile insufficiente: la perdita di pressione nel percorso di flusso supera la pressione disponibile di {verfügbarerDruck} di almeno {fehlenderDruck}.",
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
        <p class=""p"">{
		$"      Non è stata trovata alcuna distribuzione di dimensioni nominali per la quale la perdita di pressione nel percorso di flusso sia sufficientemente bassa.      Controllare la serie di tubi impostata e le opzioni di calcolo.    "}</p>
    </div>
  </body>
</html>",
				nameof(AW_NichtGenuegendDruckInTeilstrecke));
		}

		/// <summary>
		/// The area name is inserted as passed, wrapped in double quotes by the \" escapes, and
		/// only into the short message. AW_Rueckstau_Success uses the same sentence pattern for the
		/// case where the area can be flooded without damage.
		/// </summary>
		public static DitaText AW_NichtSchadloseUeberflutung(string flächenBezeichnung)
		{
			// The \' escapes in the regular, non-verbatim inner string produce ordinary
			// apostrophes, so they do not change the output.
			return new DitaText(
				$"In caso di ristagno, l'acqua emerge dall'area \"{flächenBezeichnung}\" che non può essere allagata senza causare danni.",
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
        <p class=""p"">{$" In caso di ristagno, l\'acqua emerge su un\'area che non può essere allagata senza causare danni.   Proteggere quest\'area contro il riflusso con una valvola antiriflusso o un\'unità di sollevamento delle acque reflue."}</p>
    </div>
  </body>
</html>",
				nameof(AW_NichtSchadloseUeberflutung));
		}

		/// <summary>
		/// Fixed texts with no parameters. The bracketed standard reference is part of the short
		/// message only, not the HTML hint.
		/// </summary>
		public static DitaText AW_NichtSchadlosUeberflutbar()
		{
			return new DitaText(
				"Il punto di scarico della pressione non è stato progettato in un'area che può essere allagata senza danni. [DIN 1986-100 | Paragrafo 14.9.2]",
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
        <p class=""p"">{"Spostare il punto di scarico della pressione in un\'area che può essere allagata senza danni o modificare le proprietà dell\'area."}</p>
    </div>
  </body>
</html>",
				nameof(AW_NichtSchadlosUeberflutbar));
		}

		/// <summary>
		/// Success counterpart to AW_NichtSchadlosUeberflutbar. The short message and the HTML
		/// paragraph carry identical text, and no values are inserted.
		/// </summary>
		public static DitaText AW_NichtSchadlosUeberflutbar_Success()
		{
			return new DitaText(
				"Tutti i punti di espansione sono situati in aree che possono essere allagate senza danni.",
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
        <p class=""p"">{"Tutti i punti di espansione sono situati in aree che possono essere allagate senza danni."}</p>
    </div>
  </body>
</html>",
				nameof(AW_NichtSchadlosUeberflutbar_Success));
		}

		/// <summary>
		/// The outlet name appears in both texts: in double quotes in the short message and in
		/// single quotes in the HTML hint. For "N1" the hint reads "Posizionare la presa di
		/// emergenza 'N1' sopra...".
		/// </summary>
		public static DitaText AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung(string notauslauf)
		{
			return new DitaText(
				$"La presa di emergenza \"{notauslauf}\" non si trova sopra un'area che può essere allagata senza danni.",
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
        <p class=""p"">{$"Posizionare la presa di emergenza \'{notauslauf}\' sopra un\'area che può essere allagata senza danni."}</p>
    </div>
  </body>
</html>",
				nameof(AW_NotentwässerungAufSchadlosÜberflutbareFlächeValidierung));
		}

		/// <summary>
		/// Fixed texts. The HTML hint states the one-chamber-per-flow-path rule that the short
		/// message only implies.
		/// </summary>
		public static DitaText AW_Nur1RegenrueckhalteraumProFliessweg()
		{
			return new DitaText("L'interconnessione dei componenti della camera di ritenzione dell'acqua piovana non è supportata.",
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
        <p class=""p"">{"Può esserci solo una camera di ritenzione dell\'acqua piovana per ogni percorso di flusso. Adattare il disegno di conseguenza."}</p>
    </div>
  </body>
</html>",
				nameof(AW_Nur1RegenrueckhalteraumProFliessweg));
		}

		/// <summary>
		/// The component name goes only into the short message, in double quotes. The inner $"..."
		/// of the hint has no holes and is therefore constant.
		/// </summary>
		public static DitaText AW_OffenerSchachtInnerhalbGebäude(string bauteilName)
		{
			return new DitaText(
				$"\"{bauteilName}\" può essere installato solo all'esterno dell'edificio. [DIN 1986-100 | Paragrafo 5.4.2]",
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
        <p class=""p"">{$"Non devono esserci pozzetti aperti all\'interno dell\'edificio."}</p>
    </div>
  </body>
</html>",
				nameof(AW_OffenerSchachtInnerhalbGebäude));
		}

		/// <summary>
		/// Both values fill only the short message. With qIst "12" and qSoll "15" it reads
		/// "...dello scarico del tetto di 12 è superata (Qsoll = 15)." The hint is fixed.
		/// </summary>
		public static DitaText AW_Produktdaten_MaximalQueberschritten(string qIst, string qSoll)
		{
			return new DitaText(
				$"La capacità massima di drenaggio dello scarico del tetto di {qIst} è superata (Qsoll = {qSoll}).",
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
        <p class=""p"">{$"Adattare l\'area del tetto da drenare o selezionare un altro prodotto."}</p>
    </div>
  </body>
</html>",
				nameof(AW_Produktdaten_MaximalQueberschritten));
		}

		/// <summary>
		/// The short message begins with a space character, and that space is kept in the returned
		/// string. The inner $@"..." of the hint has no holes.
		/// </summary>
		public static DitaText AW_ProdukteigenschaftNichtVorhanden(string produkteigenschaft)
		{
			return new DitaText(
				$" La proprietà \"{produkteigenschaft}\" non è disponibile per il prodotto progettato.",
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
        <p class=""p"">{$@"Regolare la sequenza dei prodotti o modificare le proprietà."}</p>
    </div>
  </body>
</html>",
				nameof(AW_ProdukteigenschaftNichtVorhanden));
		}

		/// <summary>
		/// Fixed texts. The HTML hint defines the usable volume as the pumpable volume between the
		/// switch-on and switch-off levels.
		/// </summary>
		public static DitaText AW_PumpStationNutzvolumen()
		{
			return new DitaText("Il volume utile non è specificato nella stazione di pompaggio. [DIN EN 12056-4 | Paragrafo 3.1.8]",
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
        <p class=""p"">{"Il volume utile è il volume pompabile tra il livello di accensione e il livello di spegnimento."}</p>
    </div>
  </body>
</html>",
				nameof(AW_PumpStationNutzvolumen));
		}

		/// <summary>
		/// Fixed texts with no parameters. The hint names where the missing value is entered.
		/// </summary>
		public static DitaText AW_RegenrueckhalteraumDrosselabflussFehlt()
		{
			return new DitaText("Nel componente del locale di ritenzione dell'acqua piovana, manca lo scarico a farfalla.",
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
        <p class=""p"">{"Inserire lo scarico a farfalla nelle proprietà del componente camera di ritenzione delle acque piovane."}</p>
    </div>
  </body>
</html>",
				nameof(AW_RegenrueckhalteraumDrosselabflussFehlt));
		}

		/// <summary>
		/// Fixed texts with no parameters, parallel to AW_RegenrueckhalteraumDrosselabflussFehlt
		/// but for the missing volume.
		/// </summary>
		public static DitaText AW_RegenrueckhalteraumVolumenFehlt()
		{
			return new DitaText("Nel componente della camera di ritenzione dell'acqua piovana manca il volume associato.",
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
        <p class=""p"">{"Inserire il volume nelle proprietà del componente della camera di ritenzione dell\'acqua piovana."}</p>
    </div>
  </body>
</html>",
				nameof(AW_RegenrueckhalteraumVolumenFehlt));
		}

		/// <summary>
		/// The first argument fills the slot after "è" and the second fills the required volume.
		/// With "10" and "12" the message reads "...è 10 inferiore al volume richiesto di 12." The
		/// inner string is verbatim, so its apostrophe needs no escape.
		/// </summary>
		public static DitaText AW_RegenrueckhalteraumZuKlein(string regenrückhalteraum, string benötigtesVolumen)
		{
			return new DitaText(
				$"Il volume di ritenzione dell'acqua piovana è {regenrückhalteraum} inferiore al volume richiesto di {benötigtesVolumen}.",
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
        <p class=""p"">{$@"Aumentare il volume disponibile nelle proprietà del componente della camera di ritenzione dell'acqua piovana."}</p>
    </div>
  </body>
</html>",
				nameof(AW_RegenrueckhalteraumZuKlein));
		}

		/// <summary>
		/// Fixed texts. The rule compares two rain rates, but neither value is passed in, so the
		/// message cannot show them.
		/// </summary>
		public static DitaText AW_RegenspendeNotentwässerungZuKlein()
		{
			return new DitaText("Il tasso di pioggia per il drenaggio di emergenza deve essere maggiore del tasso di pioggia normale.",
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
        <p class=""p"">{"Correggere il tasso di pioggia nelle opzioni."}</p>
    </div>
  </body>
</html>",
				nameof(AW_RegenspendeNotentwässerungZuKlein));
		}

		/// <summary>
		/// Fixed texts. The hint names the two sources that disagree: the options and the project's
		/// geocoordinates.
		/// </summary>
		public static DitaText AW_RegenspendenUngueltig()
		{
			return new DitaText(
				"I dati pluviometrici nelle opzioni e nei dati di progetto non corrispondono.",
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
        <p class=""p"">{"I dati pluviometrici memorizzati nelle opzioni non corrispondono ai dati pluviometrici per le geocoordinate specificate nei dati di progetto."}</p>
    </div>
  </body>
</html>",
				nameof(AW_RegenspendenUngueltig));
		}

		/// <summary>
		/// Fixed texts. The \" escapes put literal double quotes into both the message and the HTML
		/// paragraph, where quotes are allowed as plain element content.
		/// </summary>
		public static DitaText AW_RegenspendeNur1Eingang()
		{
			return new DitaText(
				"Il componente \"Cambio erogatore pioggia\" può avere una sola sezione in entrata.",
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
        <p class=""p"">{"Il componente \"Cambio erogatore pioggia\" può avere una sola sezione in entrata."}</p>
    </div>
  </body>
</html>",
				nameof(AW_RegenspendeNur1Eingang));
		}

		/// <summary>
		/// Counterpart to AW_NichtSchadloseUeberflutung for the case where the area can be flooded
		/// without damage. The area name goes only into the short message, and the hint is generic.
		/// </summary>
		public static DitaText AW_Rueckstau_Success(string flächenBezeichnung)
		{
			return new DitaText(
				$"In caso di ristagno, l'acqua emerge dall'area \"{flächenBezeichnung}\" che può essere allagata senza danni.",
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
        <p class=""p"">{$" In caso di ristagno, l\'acqua emerge dall\'area che può essere allagata senza danni."}</p>
    </div>
  </body>
</html>",
				nameof(AW_Rueckstau_Success));
		}

		/// <summary>
		/// Fixed texts. The HTML hint is identical to the one in AW_SW_GrundleitungMindestensDN80,
		/// and only the minimum size and the standard paragraph in the short message differ.
		/// </summary>
		public static DitaText AW_RW_GrundleitungMindestensDN100()
		{
			return new DitaText(
				"Una tubazione interrata deve avere un diametro nominale minimo di DN 100. [DIN 1986-100 | Paragrafo 14.2.7.3]",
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
        <p class=""p"">{"Nelle opzioni, selezionare le serie di tubi che contengono le larghezze nominali richieste (o superiori)."}</p>
    </div>
  </body>
</html>",
				nameof(AW_RW_GrundleitungMindestensDN100));
		}

		/// <summary>
		/// Fixed texts. The paragraph string sits on its own line inside the hole, and that layout
		/// adds no characters to the output.
		/// </summary>
		public static DitaText AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten()
		{
			return new DitaText(
				"I limiti di applicazione per i tubi di collegamento collettivi sono stati superati; si tratta di un tubo collettivo. [DIN1986-100 | Paragrafo 14.1.3.3]",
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
        <p class=""p"">{
		"Se uno dei limiti di applicazione non può essere rispettato, si tratta di un tubo collettore che deve essere ventilato e dimensionato in conformità alla norma DIN1986-100 Paragrafo 14.1.5."}</p>
    </div>
  </body>
</html>",
				nameof(AW_SammelanschlussleitungAnwendungsgrenzenUeberschritten));
		}

		/// <summary>
		/// Fixed texts. The 45° limit appears only as text, and no angle is passed in.
		/// </summary>
		public static DitaText AW_SammelhauptlüftungUmlenkung()
		{
			return new DitaText(
				"I sistemi di ventilazione principale collettiva devono essere progettati con deviazioni inferiori o uguali a 45°. [DIN 1986-100 | Paragrafo 6.5.2]",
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
        <p class=""p"">{"Controllare le proprietà della sezione."}</p>
    </div>
  </body>
</html>",
				nameof(AW_SammelhauptlüftungUmlenkung));
		}

		/// <summary>
		/// The template already writes "DN " before the first value, so callers should pass the
		/// bare number. "150" yields "DN 150", while "DN 150" would yield "DN DN 150". The second
		/// value is inserted without any unit being added.
		/// </summary>
		public static DitaText AW_SammelHauptZuKlein(string größteHauptlüftung, string mindestDurchmesser)
		{
			return new DitaText(
				$"Ventilazione principale collettiva troppo piccola: non sono disponibili tubi con diametro nominale superiore a DN {größteHauptlüftung} e diametro interno maggiore o uguale a {mindestDurchmesser}. [DIN 1986-100 | Paragrafo 14.1.6.2]",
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
        <p class=""p"">{"Controllare i tubi disponibili per la sezione."}</p>
    </div>
  </body>
</html>",
				nameof(AW_SammelHauptZuKlein));
		}

		/// <summary>
		/// The parameter order is existing height, area name, then allowed height, and all three
		/// are strings, so swapped arguments still compile but produce a misleading sentence. With
		/// "5 cm", "A1" and "3 cm" the message reads "La prevalenza di 5 cm dell'area aperta 'A1'
		/// supera la prevalenza massima consentita di 3 cm."
		/// </summary>
		public static DitaText AW_StauhoehenAufFreiflaechenValidierung(string stauhöheVorhanden, string freifläche, string maxZulStauhöhe)
		{
			return new DitaText(
				$"La prevalenza di {stauhöheVorhanden} dell'area aperta '{freifläche}' supera la prevalenza massima consentita di {maxZulStauhöhe}.",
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
        <p class=""p"">{$" Ridurre l\'area da drenare."}</p>
    </div>
  </body>
</html>",
				nameof(AW_StauhoehenAufFreiflaechenValidierung));
		}

		/// <summary>
		/// Same argument order and structure as AW_StauhoehenAufFreiflaechenValidierung, but for a
		/// roof area. The hint also suggests changing the product. The hint's leading space
		/// collapses when the page is rendered as HTML.
		/// </summary>
		public static DitaText AW_StauhoehenValidierung(string stauhöheVorhanden, string dachfläche, string maxZulStauhöhe)
		{
			return new DitaText(
				$"Il livello dell'acqua di {stauhöheVorhanden} dell'area del tetto '{dachfläche}' supera il livello massimo consentito di {maxZulStauhöhe}.",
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
        <p class=""p"">{$" Ridurre l\'area da drenare o cambiare il prodotto selezionato."}</p>
    </div>
  </body>
</html>",
				nameof(AW_StauhoehenValidierung));
		}

		/// <summary>
		/// Fixed texts. This is the DN 80 variant that shares its HTML hint with
		/// AW_RW_GrundleitungMindestensDN100.
		/// </summary>
		public static DitaText AW_SW_GrundleitungMindestensDN80()
		{
			return new DitaText(
				"Una tubazione interrata deve avere un diametro nominale minimo di DN 80. [DIN 1986-100 | Paragrafo 14.1.5.3]",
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
        <p class=""p"">{"Nelle opzioni, selezionare le serie di tubi che contengono le larghezze nominali richieste (o superiori)."}</p>
    </div>
  </body>
</html>",
				nameof(AW_SW_GrundleitungMindestensDN80));
		}

		/// <summary>
		/// Fixed texts. No section identifier is passed in, so the hint can only ask the user to
		/// check the affected sections in general.
		/// </summary>
		public static DitaText AW_TeilstreckentypNichtBestimmbar()
		{
			return new DitaText("Non è possibile determinare il tipo di sezione.",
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
        <p class=""p"">{"Non è stato possibile determinare il tipo di sezione dal disegno. Controllare le sezioni interessate."}</p>
    </div>
  </body>
</html>",
				nameof(AW_TeilstreckentypNichtBestimmbar));
		}

		/// <summary>
		/// The nested $"{minWinkel} gradi" is evaluated first and then inserted, so the short
		/// message and the hint end the same way. With "30", "3", "4" and "90" both read "L'angolo
		/// 30 gradi tra la sezione 3 e la sezione 4 deve essere maggiore di 90 gradi."
		/// </summary>
		public static DitaText AW_TeilstreckenWinkelGroesser90Grad(string winkel, string teilstrecke1, string teilstrecke2, string minWinkel)
		{
			return new DitaText(
				$"L\'angolo {winkel} gradi tra la sezione {teilstrecke1} e la sezione {teilstrecke2} deve essere maggiore di {$"{minWinkel} gradi"}.",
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
        <p class=""p"">{
						$"L\'angolo {winkel} gradi tra la sezione {teilstrecke1} e la sezione {teilstrecke2} deve essere maggiore di {minWinkel} gradi."}</p>
    </div>
  </body>
</html>",
				nameof(AW_TeilstreckenWinkelGroesser90Grad));
		}

		/// <summary>
		/// Mirrors AW_TeilstreckenWinkelGroesser90Grad with "minore o uguale a" and a maximum
		/// angle. With maxWinkel "90" the texts end "...minore o uguale a 90 gradi."
		/// </summary>
		public static DitaText AW_TeilstreckenWinkelKleiner90Grad(string winkel, string teilstrecke1, string teilstrecke2, string maxWinkel)
		{
			return new DitaText(
				$"L\'angolo {winkel} gradi tra la sezione {teilstrecke1} e la sezione {teilstrecke2} deve essere minore o uguale a {$"{maxWinkel} gradi"}.",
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
        <p class=""p"">{
						$"L\'angolo {winkel} gradi tra la sezione {teilstrecke1} e la sezione {teilstrecke2} deve essere minore o uguale a {maxWinkel} gradi."}</p>
    </div>
  </body>
</html>",
				nameof(AW_TeilstreckenWinkelKleiner90Grad));
		}

		/// <summary>
		/// The section number appears in both texts, with different wording around it. For "7" the
		/// short message ends "(n. TS: 7)." and the hint ends "(TS n.: 7)."
		/// </summary>
		public static DitaText AW_TsOhneGefaelle(string teilstreckeNr)
		{
			return new DitaText($"Non è stato possibile determinare il gradiente nella sezione. Controllare la pendenza e il tipo di TS (n. TS: {teilstreckeNr}).",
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
        <p class=""p"">{$"Non è stato possibile determinare la pendenza nella sezione. Controllare la pendenza e il tipo di TS (TS n.: {teilstreckeNr})."}</p>
    </div>
  </body>
</html>",
				nameof(AW_TsOhneGefaelle));
		}

		/// <summary>
		/// Fixed texts. The hint only asks the user to check the input, and no affected section is
		/// named.
		/// </summary>
		public static DitaText AW_UebergangInnenAussenInFallleitung()
		{
			return new DitaText(
				"La transizione interno/esterno può essere effettuata solo in tubi orizzontali. [DIN 1986-100 | Paragrafo 1]",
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
        <p class=""p"">{"Controllare i dati inseriti."}</p>
    </div>
  </body>
</html>",
				nameof(AW_UebergangInnenAussenInFallleitung));
		}
	}
}
