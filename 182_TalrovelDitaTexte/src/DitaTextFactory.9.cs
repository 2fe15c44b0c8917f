/*
 * Builds Italian user messages about heating and cooling pipe networks as DitaText values. Each
 * method passes three things to the DitaText constructor: a short plain sentence, a small HTML
 * page that wraps one paragraph of text, and a key string equal to the method's own name. Every
 * method is static and keeps no state, so calls can come in any order and each call builds new
 * strings. Arguments are strings the caller has already formatted, and they are spliced into the
 * text unchanged. In some methods the HTML paragraph repeats the plain sentence; in others it
 * holds a different hint or detail sentence.
 */
using System;
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
		/// <summary>
		/// Takes no input, so every call yields equal text: the plain sentence and the HTML
		/// paragraph are the same fixed line about the missing recharge capacity for the buffer
		/// storage design.
		/// </summary>
		public static DitaText HZ_NachladeLeistungPufferspeicherFehlt()
		{
            // The HTML part is an interpolated verbatim literal. Doubled quotes become single
            // quotes in the markup, {{ and }} around the CSS rule become literal braces, and the
            // one interpolation hole holds the paragraph text. The literal opens with a line
            // break, so the HTML string starts with a newline before <html>, and its line breaks
            // are whatever this source file uses. The key is written as its own literal, so
            // renaming the method leaves the key unchanged.
            return new DitaText("Per la progettazione dell'accumulatore tampone, manca la specifica della capacità di ricarica.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Per la progettazione dell'accumulatore tampone, manca la specifica della capacità di ricarica."}</p>
    </div>
  </body>
</html>", "HZ_NachladeLeistungPufferspeicherFehlt");
		}

		/// <summary>
		/// anteilInProzent is inserted as given and the template adds the percent sign itself, so
		/// the caller passes only the number: "75" yields "Il generatore di calore copre 75% della
		/// domanda massima.". A null argument leaves the hole empty, because interpolation writes
		/// nothing for null, giving "copre % della".
		/// </summary>
		public static DitaText HZ_QAbgabeWaermeErzeugerAnteilBedarf(string anteilInProzent)
		{
            // The sentence appears twice, once as the plain text and once inside the paragraph
            // hole, so both copies must be edited together to keep the two parts equal.
            return new DitaText($@"Il generatore di calore copre {anteilInProzent}% della domanda massima.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Il generatore di calore copre {anteilInProzent}% della domanda massima."}</p>
    </div>
  </body>
</html>", "HZ_QAbgabeWaermeErzeugerAnteilBedarf");
		}

		/// <summary>
		/// The two parts differ here. The plain text says only that the generator output is
		/// missing. The HTML paragraph adds that the pipe network is sized from the total consumer
		/// output alone.
		/// </summary>
		public static DitaText HZ_QAbgabeWaermeErzeugerNichtAngegeben()
		{
            return new DitaText("Non è stata ancora inserita la potenza di uscita del generatore di calore.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"La potenza del generatore di calore non è stata specificata. La rete di tubazioni è dimensionata solo sulla base della potenza totale delle utenze."}</p>
    </div>
  </body>
</html>", "HZ_QAbgabeWaermeErzeugerNichtAngegeben");
		}

		/// <summary>
		/// Unlike its neighbours, this method builds both parts with string.Format. {0} is the
		/// generator output and {1} the largest consumer output, both as ready strings: "12 kW" and
		/// "15 kW" give "La potenza del generatore di calore (12 kW) non è sufficiente per
		/// alimentare l'utenza maggiore (15 kW).".
		/// </summary>
		public static DitaText HZ_QAbgabeWaermeErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
		{
            // The HTML format string spells out its line breaks as \r\n. Its CSS braces are
            // doubled because string.Format reads single braces as placeholders; a lone brace
            // would throw FormatException when this runs. The message sentence is formatted a
            // second time and passed as {0} of the outer template, so both copies of the sentence
            // text must stay identical. A null argument prints as an empty string.
            return new DitaText(string.Format("La potenza del generatore di calore ({0}) non è sufficiente per alimentare l'utenza maggiore ({1}).", (object)erzeugerLeistungInkW, (object)verbraucherLeistungInkW), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)string.Format("La potenza del generatore di calore ({0}) non è sufficiente per alimentare l'utenza maggiore ({1}).", (object)erzeugerLeistungInkW, (object)verbraucherLeistungInkW)), "HZ_QAbgabeWaermeErzeugerZuKlein");
		}

		/// <summary>
		/// bauteilName appears only in the plain sentence, in single quotes. The HTML paragraph is
		/// a general note that this component cannot be adjusted, so the name is absent from the
		/// HTML part.
		/// </summary>
		public static DitaText HZ_RegulierVentilNichtEinstellbar(string bauteilName)
		{
            // The $ on the paragraph literal has no holes, so it evaluates to a constant sentence.
            return new DitaText($@"La valvola di regolazione '{bauteilName}' non può essere regolata, controllare il componente.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La regolazione di questo componente non è possibile."}</p>
    </div>
  </body>
</html>", "HZ_RegulierVentilNichtEinstellbar");
		}

		/// <summary>
		/// Both arguments go into both parts, each in single quotes. bauteilName names the valve
		/// and regelDifferenz is the XP band text, so "2 K" gives "non supporta la banda XP di '2
		/// K'".
		/// </summary>
		public static DitaText HZ_RegulierVentilXpBandError(string bauteilName, string regelDifferenz)
		{
            return new DitaText($@"La valvola termostatica '{bauteilName}' non supporta la banda XP di '{regelDifferenz}'. Selezionare una valvola termostatica o una fascia XP diversa.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La valvola termostatica '{bauteilName}' non supporta la banda XP di '{regelDifferenz}'. Selezionare una valvola termostatica o una fascia XP diversa."}</p>
    </div>
  </body>
</html>", "HZ_RegulierVentilXpBandError");
		}

		/// <summary>
		/// No input. The plain text and the paragraph are the same fixed sentence, which asks for a
		/// short pipe piece between the end component and a manifold.
		/// </summary>
		public static DitaText HZ_RohrstueckZwischenStopfenUndVerteiler()
		{
            return new DitaText("Per motivi tecnici di software, è necessario prevedere un tratto di tubo (breve) tra il componente finale e un collettore.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Per motivi tecnici di software, è necessario prevedere un tratto di tubo (breve) tra il componente finale e un collettore."}</p>
    </div>
  </body>
</html>", "HZ_RohrstueckZwischenStopfenUndVerteiler");
		}

		/// <summary>
		/// The plain text says partial sections cannot be designed because the mass flow cannot be
		/// determined. The HTML paragraph holds only the follow-up request to check the drawn
		/// network.
		/// </summary>
		public static DitaText HZ_TeilstreckenMassenstromNichtGesetzt()
		{
            return new DitaText("Non è possibile progettare sezioni parziali perché non è possibile determinare la portata massica.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Controllare la rete disegnata."}</p>
    </div>
  </body>
</html>", "HZ_TeilstreckenMassenstromNichtGesetzt");
		}

		/// <summary>
		/// Fixed message, identical in both parts, for a section that carries no mass flow.
		/// </summary>
		public static DitaText HZ_TeilstreckeOhneMassenstrom()
		{
            return new DitaText("Sezione senza flusso di massa: controllare la rete disegnata.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Sezione senza flusso di massa: controllare la rete disegnata."}</p>
    </div>
  </body>
</html>", "HZ_TeilstreckeOhneMassenstrom");
		}

		/// <summary>
		/// ventilhersteller and reglerhersteller appear only in the plain sentence, in single
		/// quotes, in that order. The HTML paragraph asks in general whether the combination is
		/// allowed and whether extra accessories are needed, so neither name is repeated there.
		/// </summary>
		public static DitaText HZ_ThermostatkopfPasstNichtZumVentil(string ventilhersteller, string reglerhersteller)
		{
            return new DitaText($@"È necessario verificare la combinazione del produttore della valvola '{ventilhersteller}' e del regolatore '{reglerhersteller}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Verificare se questa combinazione è consentita e se sono necessari accessori aggiuntivi."}</p>
    </div>
  </body>
</html>", "HZ_ThermostatkopfPasstNichtZumVentil");
		}

        /// <summary>
        /// Takes no input. The HTML paragraph is a short request to check the network rather than
        /// the plain sentence about the invalid routing.
        /// </summary>
        public static DitaText HZ_UngueltigeLeitungsfuehrung()
        {
            return new DitaText("Percorso errato delle tubazioni con combinazione non autorizzata di sezioni idrauliche.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Controllare la rete."}</p>
    </div>
  </body>
</html>", "HZ_UngueltigeLeitungsfuehrung");
        }

        /// <summary>
        /// kvWert is placed after the colon exactly as passed, so "-1,5" yields "Il componente ha
        /// un valore KV non valido: -1,5.". The HTML paragraph asks the user to check the KV value
        /// and does not show it.
        /// </summary>
        public static DitaText HZ_UngueltigerKvWert(string kvWert)
        {
            return new DitaText($@"Il componente ha un valore KV non valido: {kvWert}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Controllare il valore KV impostato per il componente."}</p>
    </div>
  </body>
</html>", "HZ_UngueltigerKvWert");
        }

		/// <summary>
		/// Fixed text. The plain sentence states the rule that a consumer's supply and return must
		/// connect to control equipment of the same hydraulic section. The paragraph turns that
		/// rule into a check to carry out.
		/// </summary>
		public static DitaText HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten()
		{
            return new DitaText("La mandata e il ritorno dell'utenza devono essere collegati alla tecnologia di regolazione della stessa sezione idraulica.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Verificare se la mandata e il ritorno dell'utenza sono indirizzati alla stessa tecnologia di regolazione."}</p>
    </div>
  </body>
</html>", "HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten");
		}

		/// <summary>
		/// bauteilName is quoted in the plain sentence only. The paragraph states the general rule
		/// that a consumer is either not connected at all or connected completely.
		/// </summary>
		public static DitaText HZ_VerbraucherNichtVollständigAngeschlossen(string bauteilName)
		{
            return new DitaText($@"L'utenza di tipo '{bauteilName}' non è completamente collegata.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Un'unità di consumo non deve essere collegata affatto o deve essere collegata completamente."}</p>
    </div>
  </body>
</html>", "HZ_VerbraucherNichtVollständigAngeschlossen");
		}

		/// <summary>
		/// In this verbatim literal each doubled quote becomes one double quote. A bauteil of
		/// Radiatore 1 therefore appears as: Nell'utenza "Radiatore 1" non è stata inserita alcuna
		/// potenza. The paragraph leaves out the name and asks the user to set the output.
		/// </summary>
		public static DitaText HZ_VerbraucherOhneLeistung(string bauteil)
		{
            return new DitaText($@"Nell'utenza ""{bauteil}"" non è stata inserita alcuna potenza.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Si prega di regolare la potenza nell'utenza."}</p>
    </div>
  </body>
</html>", "HZ_VerbraucherOhneLeistung");
		}

		/// <summary>
		/// The first argument fills the primary supply temperature slot and the second fills the
		/// secondary one. Swapping them still gives a valid sentence but reports the values the
		/// wrong way round. Neither value appears in the HTML paragraph, which asks the user to
		/// check the heat exchanger temperatures.
		/// </summary>
		public static DitaText HZ_WT_PrimaerGroesserSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
		{
            return new DitaText($@"La temperatura di mandata primaria {primäreVorlaufTemperatur} deve essere maggiore della temperatura di mandata secondaria {sekundäreVorlaufTemperatur}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Verificare le temperature all'ingresso e all'uscita dello scambiatore di calore."}</p>
    </div>
  </body>
</html>", "HZ_WT_PrimaerGroesserSekundaerTemperatur");
		}

        /// <summary>
        /// Fixed text. The plain sentence reports that no pump was found, and the paragraph asks
        /// the user to add one to the circulation circuit.
        /// </summary>
        public static DitaText InDemZirkulationskreisWurdeKeinePumpeGefunden()
        {
            return new DitaText("Non c'è una pompa nel circuito di circolazione.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Aggiungere una pompa al circuito di circolazione."}</p>
    </div>
  </body>
</html>", "InDemZirkulationskreisWurdeKeinePumpeGefunden");
        }

        /// <summary>
        /// bauteil is inserted in single quotes in both parts. The paragraph literal uses $@ like
        /// the plain one, so both parts produce the same sentence.
        /// </summary>
        public static DitaText InlinerBauteilUngueltig(string bauteil)
        {
            return new DitaText($@"Componente non valido: '{bauteil}' nella sezione Inliner.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$@"Componente non valido: '{bauteil}' nella sezione Inliner."}</p>
    </div>
  </body>
</html>", "InlinerBauteilUngueltig");
        }

        /// <summary>
        /// This message and InlinerKopfbauteilFehlt cover the two directions of one pairing rule.
        /// This one reports a head component that has no matching base component. The text is fixed
        /// and the same in both parts.
        /// </summary>
        public static DitaText InlinerFussbauteilFehlt()
        {
            return new DitaText("Esiste un componente di testata inliner senza un corrispondente componente di base.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Esiste un componente di testata inliner senza un corrispondente componente di base."}</p>
    </div>
  </body>
</html>", "InlinerFussbauteilFehlt");
        }

        /// <summary>
        /// Fixed text, the same in both parts, for an inner pipe that carries insulation.
        /// </summary>
        public static DitaText InlinerInnenRohrGedaemmt()
        {
            return new DitaText("Il tubo interno di Inliner non deve essere coibentato.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Il tubo interno di Inliner non deve essere coibentato."}</p>
    </div>
  </body>
</html>", "InlinerInnenRohrGedaemmt");
        }

        /// <summary>
        /// Fixed text, the same in both parts, for an inner pipe given a pre-insulated pipe
        /// material.
        /// </summary>
        public static DitaText InlinerInnenRohrVorGedaemmt()
        {
            return new DitaText("Al tubo interno dell'inliner non può essere assegnato alcun materiale per tubi preisolati.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Al tubo interno dell'inliner non può essere assegnato alcun materiale per tubi preisolati."}</p>
    </div>
  </body>
</html>", "InlinerInnenRohrVorGedaemmt");
        }

        /// <summary>
        /// Counterpart of InlinerFussbauteilFehlt, for a base component that has no matching head
        /// component. The text is fixed and the same in both parts.
        /// </summary>
        public static DitaText InlinerKopfbauteilFehlt()
        {
            return new DitaText("Esiste un componente di base inliner senza un corrispondente componente di testa.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Esiste un componente di base inliner senza un corrispondente componente di testa."}</p>
    </div>
  </body>
</html>", "InlinerKopfbauteilFehlt");
        }

        /// <summary>
        /// The first argument fills the first parentheses, the section length. The second fills the
        /// sum of the lining tubes. Both are ready strings, so "12,0 m" and "11,5 m" give "(12,0 m)
        /// non corrisponde alla somma dei tubi di rivestimento (11,5 m)".
        /// </summary>
        public static DitaText InlinerLaengeUngueltig(string innenrohrlaenge, string aussenrohrlaenge)
        {
            return new DitaText($@"La lunghezza della sezione di rivestimento ({innenrohrlaenge}) non corrisponde alla somma dei tubi di rivestimento ({aussenrohrlaenge}).", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"La lunghezza della sezione di rivestimento ({innenrohrlaenge}) non corrisponde alla somma dei tubi di rivestimento ({aussenrohrlaenge})."}</p>
    </div>
  </body>
</html>", "InlinerLaengeUngueltig");
        }

        /// <summary>
        /// The two pipe names are joined by the literal text != with single quotes around each, so
        /// "A" and "B" give 'A' != 'B'. The same sentence goes into both parts.
        /// </summary>
        public static DitaText InlinerRohreMuessenGleichSein(string rohr1, string rohr2)
        {
            return new DitaText($@"Tubi diversi per due sezioni consecutive di una sezione: '{rohr1}' != '{rohr2}'.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Tubi diversi per due sezioni consecutive di una sezione: '{rohr1}' != '{rohr2}'."}</p>
    </div>
  </body>
</html>", "InlinerRohreMuessenGleichSein");
        }

        /// <summary>
        /// Symbol fills the component slot and Ursache fills the cause slot, both without quotes
        /// and in both parts. For example, V1 and a cause text X give "Il componente V1 non può
        /// essere creato. (Causa: X)".
        /// </summary>
        public static DitaText Internal_BauteilFuerSymbolKannNichtErstelltWerden(string Symbol, string Ursache)
        {
            return new DitaText($@"Errore interno: Il componente {Symbol} non può essere creato. (Causa: {Ursache})", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Errore interno: Il componente {Symbol} non può essere creato. (Causa: {Ursache})"}</p>
    </div>
  </body>
</html>", "Internal_BauteilFuerSymbolKannNichtErstelltWerden");
        }

        /// <summary>
        /// Fixed internal-error text, identical in both parts, about the minimum nominal diameter
        /// not being set on the consumer of the pressure control unit.
        /// </summary>
        public static DitaText Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit()
        {
            return new DitaText("Errore interno: diametro nominale minimo calcolato non impostato nell'utenza dell'unità di regolazione della pressione.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Errore interno: diametro nominale minimo calcolato non impostato nell'utenza dell'unità di regolazione della pressione."}</p>
    </div>
  </body>
</html>", "Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit");
        }

        /// <summary>
        /// Knoten fills the ID slot and Netzwerk fills the network slot. Both are inserted without
        /// quotes and appear in both parts.
        /// </summary>
        public static DitaText Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk(string Knoten, string Netzwerk)
        {
            return new DitaText($@"Un altro nodo con l'ID {Knoten} è già presente nella rete {Netzwerk}.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{$"Un altro nodo con l'ID {Knoten} è già presente nella rete {Netzwerk}."}</p>
    </div>
  </body>
</html>", "Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk");
        }

        /// <summary>
        /// The plain text reports that the room configuration cannot be loaded. The paragraph gives
        /// the step to take: open the room-based drawing tool view and check its room configuration
        /// set.
        /// </summary>
        public static DitaText InvalidRoomConfiguration()
        {
            return new DitaText("La configurazione impostata per il locale per il disegno basato sul locale non può essere caricata.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Attivare la vista dello strumento 'Disegno a stanze' e controllare il set di configurazione della stanza."}</p>
    </div>
  </body>
</html>", "InvalidRoomConfiguration");
        }

        /// <summary>
        /// Fixed text, the same in both parts, saying each flow path must end with a consumer.
        /// </summary>
        public static DitaText JederFliesswegMussGenauEinEndbauteilEnthalten()
        {
            return new DitaText("Ogni percorso di flusso deve terminare con un'utenza.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ogni percorso di flusso deve terminare con un'utenza."}</p>
    </div>
  </body>
</html>", "JederFliesswegMussGenauEinEndbauteilEnthalten");
        }

        /// <summary>
        /// Fixed text, the same in both parts, requiring exactly one start component per flow path.
        /// </summary>
        public static DitaText JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            return new DitaText("Ogni percorso di flusso deve contenere esattamente un componente iniziale.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Ogni percorso di flusso deve contenere esattamente un componente iniziale."}</p>
    </div>
  </body>
</html>", "JederFliesswegMussGenauEinStartbauteilEnthalten");
        }

        /// <summary>
        /// Fixed text, the same in both parts, for a flow path that contains no cooling generator.
        /// </summary>
        public static DitaText KaelteFliesswegEnthaeltKeinenKaelteerzeuger()
        {
            return new DitaText("Il percorso di flusso non include un generatore di raffreddamento.", $@"
<html>
  <head>
    <META http-equiv=""Content-Type"" content=""text/html; charset=utf-8"">
    <title></title>
    <link rel=""stylesheet"" type=""text/css"" href=""commonltr.css"">
    <style type=""text/css"">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>
  </head>
  <body>
    <div class=""body taskbody"">
        <p class=""p"">{"Il percorso di flusso non include un generatore di raffreddamento."}</p>
    </div>
  </body>
</html>", "KaelteFliesswegEnthaeltKeinenKaelteerzeuger");
        }
    }
}
