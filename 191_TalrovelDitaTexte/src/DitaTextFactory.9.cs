/*
 * Builds the Norwegian-language messages for heating, drainage and hydrant checks. Each static
 * method returns a new DitaText made of three strings: a one-line summary, an HTML page that wraps
 * a detail text, and the method's own name. The methods share no state and can be called in any
 * order. Every argument is an already-formatted string, so the caller supplies any numbers and
 * units, and the method places them verbatim through String.Format. Every method uses the same
 * HTML template, and that template has exactly one placeholder, {0}, which receives the detail
 * paragraph.
 */
using Talrovel.Messages.Contracts;

using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Builds the message for a floor heating element that has no heating circuit length.
        /// bauteil appears only in the summary, wrapped in single quotes, so "FH-2" gives
        /// "…gulvvarmen 'FH-2'." A null bauteil is formatted by String.Format as an empty string,
        /// which gives ''.
        /// </summary>
        public static DitaText FussbodenheizungOhneLaenge(string bauteil)
        {
            // The CSS rule in the template writes its braces doubled as {{ }} so that
            // String.Format emits single literal braces; single braces there would make the outer
            // String.Format throw a FormatException. The inner format string has no placeholder,
            // so the bauteil passed to it is ignored and the detail text is fixed.
            return new DitaText(
				String.Format("Det er ikke angitt noen varmekretslengde i gulvvarmen \'{0}\'.", bauteil),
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
</html>", String.Format(@"Vennligst legg inn en varmekretslengde for gulvvarmen.", bauteil)),
				nameof(FussbodenheizungOhneLaenge)
            );
        }

        /// <summary>
        /// Builds the message for a floor heating element with no R-value. It has the same shape as
        /// the circuit-length message: the summary quotes bauteil, and the detail sentence is
        /// constant.
        /// </summary>
        public static DitaText FussbodenheizungOhneRWert(string bauteil)
        {
            // nameof is resolved at compile time to the method's name, so renaming this method
            // also changes the identifier string that is handed to DitaText as the third argument.
            return new DitaText(
				String.Format("Ingen R-verdi er angitt i gulvvarmen \'{0}\'.", bauteil),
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
</html>", String.Format(@"Vennligst skriv inn en R-verdi for gulvvarmen.", bauteil)),
				nameof(FussbodenheizungOhneRWert)
            );
        }


		/// <summary>
		/// Takes no arguments, so the summary and the detail are both fixed literals and every call
		/// yields equal text.
		/// </summary>
		public static DitaText GenauEinePumpeProHydraulischemKreis()
		{
			// The detail literal goes straight into the template's {0}; because the literal
			// contains no braces, it needs no escaping.
			return new DitaText(
				"Det må finnes en pumpe i alle hydrauliske nettverk.",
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
</html>", "Legg til en pumpe eller sjekk rørføringen."),
				nameof(GenauEinePumpeProHydraulischemKreis)
			);
		}


		/// <summary>
		/// geschwindigkeitAktuell fills {0} in the summary and geschwindigkeitMax fills {1}, so
		/// swapping them reverses the meaning. For example, "3.0" and "2.5" read
		/// "Strømningshastigheten 3.0 … overstige 2.5."
		/// </summary>
		public static DitaText GrundleitungFliessgeschwindigkeitMaxÜberschritten(string geschwindigkeitAktuell, string geschwindigkeitMax)
		{
			// The bracketed standard reference at the end of the summary is plain literal text,
			// because String.Format only treats braces specially. Both speeds are passed to the
			// inner format as well, but its text has no placeholders, so the detail never shows
			// them.
			return new DitaText(
				String.Format("Strømningshastigheten {0} i seksjonen er for høy. Den må ikke overstige {1}. [DIN 1986-100 | Paragraf 14.1.5.3]", geschwindigkeitAktuell, geschwindigkeitMax),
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
</html>", String.Format(@"Velg passende rørrader i alternativene.", geschwindigkeitAktuell, geschwindigkeitMax)),
				nameof(GrundleitungFliessgeschwindigkeitMaxÜberschritten)
			);
		}

        /// <summary>
        /// restdruck is the limit and fills {0}; vorhandenerRestdruck is the exceeding value and
        /// appears in parentheses as {1}. For example, "150 mbar" and "180 mbar" give "Resttrykket
        /// på 150 mbar … overskredet (180 mbar)."
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten(string restdruck, string vorhandenerRestdruck)
        {
            // The detail format string contains a <ul> list of two remedies. It is placed
            // unescaped into the template's paragraph, so the list renders as HTML. The two
            // pressures passed alongside it have no matching placeholder and do not appear in the
            // detail.
            return new DitaText(
				String.Format("Resttrykket på {0} som er angitt i alternativene, er overskredet ({1}).", restdruck, vorhandenerRestdruck),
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
</html>", String.Format(@"Vennligst sjekk bruken av ekstra reguleringsteknologi.     <ul>
  <li>Reduser resttrykket via returskruetilkoblingen.</li>
  <li>Bruk en flertrinnsregulering med en oppstrøms kontrollenhet.</li>
</ul>", restdruck, vorhandenerRestdruck)),
				nameof(HeizungRestdruckUeberschritten)
            );
        }

        /// <summary>
        /// Builds the success counterpart of the residual-pressure message. The summary and the
        /// detail use the same sentence with {0}, so maxRestDruck shows up twice; for example, "12
        /// mbar" appears in both the summary and the HTML paragraph.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten_Success(string maxRestDruck)
        {
            // Unlike most methods here, the inner format does consume its argument, so a change to
            // one sentence must be copied to the other for the two texts to stay identical.
            return new DitaText(
				string.Format("Hydraulisk balansering ble utført. Det maksimale avviket er {0}.", maxRestDruck),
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
</html>", String.Format(@"Hydraulisk balansering ble utført. Det maksimale avviket er {0}.", maxRestDruck)),
				nameof(HeizungRestdruckUeberschritten_Success)
            );
        }

        /// <summary>
        /// Takes no arguments; the summary and the detail are the same fixed sentence, repeated
        /// literally.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltKeinenWaermeerzeuger()
        {
            // Since the text is duplicated rather than shared, editing only one copy makes the
            // summary and the HTML detail differ.
            return new DitaText(
				"Varmestrømningsbanen inkluderer ikke en varmegenerator.",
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
</html>", "Varmestrømningsbanen inkluderer ikke en varmegenerator."),
				nameof(HeizungsFliesswegEnthaeltKeinenWaermeerzeuger)
            );
        }

        /// <summary>
        /// Built like the message for a missing heat generator, it reports a flow path with more
        /// than one return connection; both texts are the same literal.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung()
        {
            // The outer String.Format still runs even though the detail has no argument of its
            // own. It is needed because the template's doubled CSS braces must be collapsed into
            // single ones.
            return new DitaText(
				"Varmestrømningsveien inneholder mer enn én returkobling.",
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
</html>", "Varmestrømningsveien inneholder mer enn én returkobling."),
				nameof(HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung)
            );
        }

        /// <summary>
        /// Reports more than one section-separating shut-off valve in a flow path. It has no
        /// parameters, and its summary and detail are identical.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil()
        {
            // Both strings are fixed, so the only variable part of the result is nothing; the
            // third argument is the method's name.
            return new DitaText(
				"Varmestrømningsveien inneholder mer enn én seksjonsseparerende stengeventil.",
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
</html>", "Varmestrømningsveien inneholder mer enn én seksjonsseparerende stengeventil."),
				nameof(HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil)
            );
        }

        /// <summary>
        /// Reports more than one thermostatic valve in a flow path, using the same
        /// duplicated-literal pattern as the neighbouring flow-path messages.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil()
        {
            // This sentence says "Varmestrømningsbanen" while two of its neighbours say
            // "Varmestrømningsveien", so searching for the exact wording must allow for both.
            return new DitaText(
				"Varmestrømningsbanen inneholder mer enn én termostatventil.",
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
</html>", "Varmestrømningsbanen inneholder mer enn én termostatventil."),
				nameof(HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil)
            );
        }

        /// <summary>
        /// Anzahl fills {0} in the summary; "3" gives "En strømningsbane med 3 generatorer i serie
        /// støttes ikke."
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(string Anzahl)
        {
            // The inner format receives Anzahl but contains no placeholder, so the detail stays
            // the same whatever the count.
            return new DitaText(
				String.Format("En strømningsbane med {0} generatorer i serie støttes ikke.", Anzahl),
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
</html>", String.Format(@"Kontroller at strømningsretningen til forbrukerne alltid er klart definert.", Anzahl)),
				nameof(HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger)
            );
        }

        /// <summary>
        /// EntnahmeVolumenstrom fills {0} as the smaller available flow and Löschwasserbedarf fills
        /// {1} as the required flow. Arguments given in the wrong order would make the sentence
        /// state the opposite relation.
        /// </summary>
        public static DitaText HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(string EntnahmeVolumenstrom, string Löschwasserbedarf)
        {
            // The detail sentence is constant; both arguments reach the inner String.Format only
            // as unused extra values.
            return new DitaText(
				String.Format("Uttaksvolumstrømmen til drikkevannsinstallasjonen til {0} er mindre i en seksjon enn slokkevannsbehovet til {1}. [DIN 1988-600 | punkt 4.2]", EntnahmeVolumenstrom, Löschwasserbedarf),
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
</html>", String.Format(@"Rørledningssystemet må modifiseres strukturelt, eller vegghydrantene må forsynes via et separat trykkforsterkersystem i samsvar med DIN 14462.", EntnahmeVolumenstrom, Löschwasserbedarf)),
				nameof(HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf)
            );
        }

        /// <summary>
        /// The arguments map in order: maximaler_Druck to {0}, Bauteil to {1}, Druckueberschuss to
        /// {2}. For example, ("8 bar", "WH-1", "0.5 bar") reads "…strømningstrykket på 8 bar fra
        /// WH-1 overskrides av 0.5 bar."
        /// </summary>
        public static DitaText HydrantFliessdruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            // The detail is a lead-in word followed by a six-item <ul> checklist, inserted
            // unescaped into the paragraph. The three arguments have no placeholder in it.
            return new DitaText(
				String.Format("Det maksimalt tillatte strømningstrykket på {0} fra {1} overskrides av {2}. [DIN 14462 | avsnitt 4.1.4]", maximaler_Druck, Bauteil, Druckueberschuss),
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
</html>", String.Format(@"Vennligst sjekk     <ul>
  <li>minimum forsyningstrykk for trykktrinnet</li>
  <li>hydrantens maksimale strømningstrykk i designalternativene</li>
  <li>den geodetiske høyden på hydranten</li>
  <li>rørføringen eller nettverksstrukturen</li>
  <li>minimum forsyningstrykk for hydranten</li>
  <li>behovet for en trykkreduksjon</li>
</ul>", maximaler_Druck, Bauteil, Druckueberschuss)),
				nameof(HydrantFliessdruckUeberschritten)
            );
        }

        /// <summary>
        /// Mirrors the flowing-pressure method for static pressure. The summary wording and the
        /// second checklist item differ; the other five items match, so an edit to the shared items
        /// usually belongs in both methods.
        /// </summary>
        public static DitaText HydrantRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            // It uses the same argument-to-placeholder order as the flowing-pressure method:
            // limit, component, excess.
            return new DitaText(
				String.Format("Det maksimalt tillatte hviletrykket på {0} fra {1} overskrides av {2}. [DIN 14462 | avsnitt 4.1.4]", maximaler_Druck, Bauteil, Druckueberschuss),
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
</html>", String.Format(@"Vennligst sjekk     <ul>
  <li>minimum forsyningstrykk for trykktrinnet</li>
  <li>det maksimale hviletrykket til hydranten i designalternativene</li>
  <li>den geodetiske høyden på hydranten</li>
  <li>rørføringen eller nettverksstrukturen</li>
  <li>minimum forsyningstrykk for hydranten</li>
  <li>behovet for en trykkreduksjon</li>
</ul>", maximaler_Druck, Bauteil, Druckueberschuss)),
				nameof(HydrantRuhedruckUeberschritten)
            );
        }

        /// <summary>
        /// The volume limit is written into the literal summary and is not a parameter; only
        /// VorhandenesVolumen varies, shown in parentheses as {0}.
        /// </summary>
        public static DitaText HydrantTypSEinzelZuleitungsVolumen(string VorhandenesVolumen)
        {
            // The escaped \" sequences put literal double quotes around the hydrant type name in
            // the summary; the detail text ignores the volume argument.
            return new DitaText(
				String.Format("Det maksimalt tillatte volumet på 1,5 liter for det enkelte tilkoblingsrøret for \"vegghydrant type S\" ble overskredet. ({0}). [DIN 1988-600 | avsnitt 4.1.5]", VorhandenesVolumen),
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
</html>", String.Format(@"Koble til en sløyfe på tappestedet eller sett inn en automatisk spylegruppe i tilførselsledningen.", VorhandenesVolumen)),
				nameof(HydrantTypSEinzelZuleitungsVolumen)
            );
        }

		/// <summary>
		/// Takes no arguments and reports a hydraulic separator that was not connected correctly.
		/// </summary>
		public static DitaText HydraulischeWeicheSchaltungNichtErkannt()
		{
			// The detail literal carries leading and trailing spaces into the paragraph. HTML
			// rendering collapses that whitespace, so it does not show on screen, but it is still
			// present in the HTML string.
			return new DitaText(
				"Den hydrauliske utskilleren var ikke riktig tilkoblet.",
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
</html>", "     Vennligst koble den hydrauliske utskilleren riktig.       "),
				nameof(HydraulischeWeicheSchaltungNichtErkannt)
			);
		}

        /// <summary>
        /// Singular form of the missing-expansion-vessel message; it has no count, and its summary
        /// and detail are identical.
        /// </summary>
        public static DitaText HzMagFehlt()
        {
            // When a required count is known, the plural method below carries that number instead.
            return new DitaText(
				"I det hydrauliske distribusjonssystemet er det nødvendig med et membranekspansjonskar.",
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
</html>", "I det hydrauliske distribusjonssystemet er det nødvendig med et membranekspansjonskar."),
				nameof(HzMagFehlt)
            );
        }

        /// <summary>
        /// AnzahlMags fills {0} in the summary as the total number of vessels required, for example
        /// "3" gives "Det kreves totalt 3 membranekspansjonskar…".
        /// </summary>
        public static DitaText HzMagsFehlen(string AnzahlMags)
        {
            // The detail states the rule for each generator plus one for the rest of the system.
            // It does not compute anything, and the count passed to it is unused because the
            // string has no placeholder.
            return new DitaText(
				String.Format("Det kreves totalt {0} membranekspansjonskar i det hydrauliske distribusjonssystemet.", AnzahlMags),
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
</html>", String.Format(@"Det kreves ett ekspansjonskar for hver varmegenerator. Det kreves også ett ekspansjonskar for resten av distribusjonssystemet.", AnzahlMags)),
				nameof(HzMagsFehlen)
            );
        }

        /// <summary>
        /// Takes no arguments; the summary and the detail both repeat one long literal, including
        /// the fixed response-pressure value written into the sentence.
        /// </summary>
        public static DitaText HzSicherheitsVentilFehlt()
        {
            // The pressure figure sits inside the literal, so changing it means editing both
            // copies.
            return new DitaText(
				"Det kreves en sikkerhetsventil i det hydrauliske distribusjonssystemet. Ved dimensjonering av et membranekspansjonskar forutsettes en sikkerhetsventil med et responstrykk på 6 bar ved behov.",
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
</html>", "Det kreves en sikkerhetsventil i det hydrauliske distribusjonssystemet. Ved dimensjonering av et membranekspansjonskar forutsettes en sikkerhetsventil med et responstrykk på 6 bar ved behov."),
				nameof(HzSicherheitsVentilFehlt)
            );
        }

        /// <summary>
        /// Generic failure message for detecting hydraulic sections. It takes no parameters, and
        /// its summary and detail are the same.
        /// </summary>
        public static DitaText HZ_HydraulischeAbschnitteErfassungsFehler()
        {
            // There are no arguments to format, so this result is the same on every call.
            return new DitaText(
				"Feil ved registrering av hydrauliske seksjoner.",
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
</html>", "Feil ved registrering av hydrauliske seksjoner."),
				nameof(HZ_HydraulischeAbschnitteErfassungsFehler)
            );
        }

        /// <summary>
        /// volumenMin is used in both the summary and the detail, because each format string
        /// contains {0}; "500 l" appears twice in the result.
        /// </summary>
        public static DitaText HZ_KeinPufferspeicherVerfügbar(string volumenMin)
        {
            // If only one of the two sentences is edited to drop {0}, the value vanishes from that
            // text alone without raising an error.
            return new DitaText(
				String.Format("Ingen buffertank tilgjengelig med det nødvendige minimumsvolumet på {0}.", volumenMin),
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
</html>", String.Format(@"Ingen buffertank tilgjengelig med det nødvendige minimumsvolumet på {0}.", volumenMin)),
				nameof(HZ_KeinPufferspeicherVerfügbar)
            );
        }

        /// <summary>
        /// primäreVorlaufTemperatur fills {0} and sekundäreVorlaufTemperatur fills {1} in the
        /// summary. The detail is a fixed instruction that ignores both.
        /// </summary>
        public static DitaText HZ_KT_PrimaerKleinerSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            // The method only phrases the message: it receives strings and compares no
            // temperatures, so the caller decides when this text applies.
            return new DitaText(
				String.Format("Den primære fremløpstemperaturen {0} må være lavere enn den sekundære fremløpstemperaturen {1}.", primäreVorlaufTemperatur, sekundäreVorlaufTemperatur),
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
</html>", String.Format(@"Kontroller temperaturene ved innløpet og utløpet av varmeveksleren.", primäreVorlaufTemperatur, sekundäreVorlaufTemperatur)),
				nameof(HZ_KT_PrimaerKleinerSekundaerTemperatur)
            );
        }
        /// <summary>
        /// Takes no arguments and reports that more than one heat generator needs a matching
        /// licence.
        /// </summary>
        public static DitaText HZ_LizenzFür_MultiKessel_fehlt()
        {
            // The detail literal is fixed contact text with no braces, so the outer format leaves
            // it unchanged apart from placing it in the template.
            return new DitaText(
				"Distribusjonssystemer med mer enn én varmegenerator tas kun med i beregningen med en tilsvarende lisens.",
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
</html>", "Ta kontakt med Nordvarme Sales for ytterligere informasjon: salg@nordvarme.example."),
				nameof(HZ_LizenzFür_MultiKessel_fehlt)
            );
        }

        /// <summary>
        /// Takes no arguments; the summary and the detail both repeat the rule of at least one
        /// circulation circuit for each heat generator.
        /// </summary>
        public static DitaText HZ_Mindestens1ZirkulationsKreis()
        {
            // The two copies are separate literals, not one shared variable.
            return new DitaText(
				"Av tekniske årsaker er det nødvendig med minst én sirkulasjonskrets for hver varmegenerator.",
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
</html>", "Av tekniske årsaker er det nødvendig med minst én sirkulasjonskrets for hver varmegenerator."),
				nameof(HZ_Mindestens1ZirkulationsKreis)
            );
        }

        /// <summary>
        /// leistung fills {0} and minleistung fills {1}, for example "0.8 kW" and "1 kW" give
        /// "…resultatet av 0.8 kW er mindre enn 1 kW."
        /// </summary>
        public static DitaText HZ_Mindest_Leistung_Hinweis(string leistung, string minleistung)
        {
            // The detail asks the user to check their entries and does not use either value.
            return new DitaText(
				String.Format("Det nødvendige resultatet av {0} er mindre enn {1}.", leistung, minleistung),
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
</html>", String.Format(@"Vennligst sjekk oppføringene du har gjort.", leistung, minleistung)),
				nameof(HZ_Mindest_Leistung_Hinweis)
            );
        }

        /// <summary>
        /// The arguments map in order: massenstrom to {0}, leistung to {1} as the consumer's
        /// output, and minmassenstrm to {2}.
        /// </summary>
        public static DitaText HZ_Mindest_Massenstrom_Hinweis(string massenstrom, string leistung, string minmassenstrm)
        {
            // The detail has no placeholders, so all three values appear only in the summary.
            return new DitaText(
				String.Format("Den nødvendige massestrømmen for {0} for forbrukeren med {1} er mindre enn {2}.", massenstrom, leistung, minmassenstrm),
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
</html>", String.Format(@"Vennligst sjekk oppføringene du har gjort.", massenstrom, leistung, minmassenstrm)),
				nameof(HZ_Mindest_Massenstrom_Hinweis)
            );
        }
        /// <summary>
        /// Plural form for one or more unrecognised mixing circuits; both texts are the same
        /// literal.
        /// </summary>
        public static DitaText HZ_MischerSchaltungenNichtErkannt()
        {
            // It takes no parameters, and the result depends on nothing outside the method.
            return new DitaText(
				"En eller flere blandekretser ble ikke gjenkjent.",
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
</html>", "En eller flere blandekretser ble ikke gjenkjent."),
				nameof(HZ_MischerSchaltungenNichtErkannt)
            );
        }

        /// <summary>
        /// Singular form for a mixing circuit that was not recognised. Its detail is a distinct
        /// hint about consumers fed through different hydraulic circuits, not a copy of the
        /// summary.
        /// </summary>
        public static DitaText HZ_MischerschaltungNichtErkannt()
        {
            // This summary literal has no closing period, unlike the plural message above.
            return new DitaText(
				"Blandekretsen kunne ikke gjenkjennes",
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
</html>", "Kontroller at forbrukere ikke forsynes via forskjellige hydrauliske kretser."),
				nameof(HZ_MischerschaltungNichtErkannt)
            );
        }

        /// <summary>
        /// Reports that the recharge capacity needed to size the buffer tank is missing. It has no
        /// parameters, and its summary and detail are identical.
        /// </summary>
        public static DitaText HZ_NachladeLeistungPufferspeicherFehlt()
        {
            // As in the other methods, the third argument is the method name, fixed at compile
            // time by nameof.
            return new DitaText(
				"For utformingen av buffertanken mangler spesifikasjonen av påfyllingskapasiteten.",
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
</html>", "For utformingen av buffertanken mangler spesifikasjonen av påfyllingskapasiteten."),
				nameof(HZ_NachladeLeistungPufferspeicherFehlt)
            );
        }
    }
}
