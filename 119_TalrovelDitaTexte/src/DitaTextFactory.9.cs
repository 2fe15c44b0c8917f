/*
 * Builds fixed German user messages about piping networks (heating flow paths, nominal sizes,
 * hydrants, drainage speed, expansion vessels) as DitaText objects. Every method returns a new
 * DitaText from three arguments: a one-line plain message, a small HTML page, and the method's own
 * name taken with nameof as an identifier. Each HTML page comes from the same shell, filled by
 * string.Format with one paragraph of content. That paragraph either repeats the plain message or
 * gives a separate hint for the user. The methods are static, share no state and can be called in
 * any order. They only format the string arguments they are given.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Reports that a component's chosen product is not available in the section's nominal size
        /// and that a larger DN is used instead. Example: Bauteil "Kugelhahn" and Nennweite "32"
        /// give "'Kugelhahn' nicht in Teilstreckennennweite verfügbar. Es wird in DN 32 ausgelegt."
        /// This sentence appears both as the plain text and inside the HTML paragraph.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            // The HTML shell is itself a format string. The doubled braces around the CSS rule
            // come out as single braces, and {0} receives the message that the inner call has
            // already formatted. Turning the doubled braces into single ones would make
            // string.Format throw a FormatException, because the CSS text is not a valid
            // placeholder. A null argument in the inner call renders as an empty string, so the
            // result reads "'' nicht ..." rather than throwing.
            return new DitaText(
                string.Format("'{0}' nicht in Teilstreckennennweite verfügbar. Es wird in DN {1} ausgelegt.",Bauteil,Nennweite),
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
</html>",string.Format("'{0}' nicht in Teilstreckennennweite verfügbar. Es wird in DN {1} ausgelegt.",Bauteil,Nennweite)),
                nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitGroessererNennweiteWeiterGerechnet)
            );
        }

        /// <summary>
        /// Produces exactly the same plain and HTML text as the larger-size variant above. The only
        /// difference in the result is the identifier, which nameof sets to this method's name.
        /// Anything that has to tell larger from smaller must therefore look at that identifier,
        /// not at the text.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            // The message sentence is written out twice, once for the plain part and once as the
            // paragraph content. Any change of wording has to be made in both places, or the two
            // parts will no longer match.
            return new DitaText(
                string.Format("'{0}' nicht in Teilstreckennennweite verfügbar. Es wird in DN {1} ausgelegt.",Bauteil,Nennweite),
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
</html>",string.Format("'{0}' nicht in Teilstreckennennweite verfügbar. Es wird in DN {1} ausgelegt.",Bauteil,Nennweite)),
                nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitKleinererNennweiteWeiterGerechnet)
            );
        }

        /// <summary>
        /// Works like the DN messages above, but the wording adds "produktneutral": the section is
        /// sized with a neutral product at the given DN. Its text matches the smaller-size variant
        /// below word for word.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText(
                string.Format("'{0}' nicht in Teilstreckennennweite verfügbar. Es wird produktneutral in DN {1} ausgelegt.",Bauteil,Nennweite),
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
</html>",string.Format("'{0}' nicht in Teilstreckennennweite verfügbar. Es wird produktneutral in DN {1} ausgelegt.",Bauteil,Nennweite)),
                nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInGroessererNennweiteWeiterGerechnet)
            );
        }

        /// <summary>
        /// Differs from the method above only in its nameof identifier. The sentence has no word
        /// for larger or smaller, so the direction can be known from the identifier alone.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet(string Bauteil, string Nennweite)
        {
            return new DitaText(
                string.Format("'{0}' nicht in Teilstreckennennweite verfügbar. Es wird produktneutral in DN {1} ausgelegt.",Bauteil,Nennweite),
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
</html>",string.Format("'{0}' nicht in Teilstreckennennweite verfügbar. Es wird produktneutral in DN {1} ausgelegt.",Bauteil,Nennweite)),
                nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktInKleinererNennweiteWeiterGerechnet)
            );
        }

        /// <summary>
        /// Takes only the component name and no nominal size. The message says the chosen product
        /// was not found and the calculation went on with the matching neutral product. Both parts
        /// carry the same sentence.
        /// </summary>
        public static DitaText FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet(string Bauteil)
        {
            return new DitaText(
                string.Format("Für das Bauteil '{0}' wurde das ausgewählte Produkt nicht gefunden. Es wurde mit dem entsprechenden neutralen Produkt weitergerechnet.",Bauteil),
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
</html>",string.Format("Für das Bauteil '{0}' wurde das ausgewählte Produkt nicht gefunden. Es wurde mit dem entsprechenden neutralen Produkt weitergerechnet.",Bauteil)),
                nameof(FuerDasBauteilGibtEsDasAusgewaehlteProduktNicht_EsWurdeMitNeutralemProduktWeiterGerechnet)
            );
        }

        /// <summary>
        /// The message states that a zeta value of 0 is used for the component at the given DN;
        /// this method only builds that text and sets no value itself. Example: "Bogen" and "20"
        /// give "Für das Bauteil 'Bogen' in DN 20 ist kein Zetawert hinterlegt. Es wird mit einem
        /// Zetawert von 0 weitergerechnet."
        /// </summary>
        public static DitaText FuerDasBauteilIstKeinZetawertHinterlegt(string Bauteil, string Nennweite)
        {
            return new DitaText(
                string.Format("Für das Bauteil '{0}' in DN {1} ist kein Zetawert hinterlegt. Es wird mit einem Zetawert von 0 weitergerechnet.",Bauteil,Nennweite),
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
</html>",string.Format("Für das Bauteil '{0}' in DN {1} ist kein Zetawert hinterlegt. Es wird mit einem Zetawert von 0 weitergerechnet.",Bauteil,Nennweite)),
                nameof(FuerDasBauteilIstKeinZetawertHinterlegt)
            );
        }

        /// <summary>
        /// The outside diameter is passed as a string and inserted verbatim. Any unit must
        /// therefore already be part of the argument, because the sentence adds nothing after {0}.
        /// </summary>
        public static DitaText FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung(string Aussendurchmesser)
        {
            return new DitaText(
                string.Format("Für den Rohraußendurchmesser von {0} gibt es keine Dämmung.",Aussendurchmesser),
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
</html>",string.Format("Für den Rohraußendurchmesser von {0} gibt es keine Dämmung.",Aussendurchmesser)),
                nameof(FuerDiesenRohraussendurchmesserGibtEsKeineDaemmung)
            );
        }

        /// <summary>
        /// Takes no arguments. The plain message is a literal, and the HTML format call only puts
        /// the same literal into the paragraph.
        /// </summary>
        public static DitaText FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden()
        {
            return new DitaText(
                "Für mindestens eine Armatur konnte kein Produkt ermittelt werden.",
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
</html>","Für mindestens eine Armatur konnte kein Produkt ermittelt werden."),
                nameof(FuerMindestensEineArmaturKonnteKeinProduktErmitteltWerden)
            );
        }

        /// <summary>
        /// Here the two parts differ. The plain text names the floor heating and says no circuit
        /// length is entered, while the HTML paragraph asks for a length to be entered. The hint
        /// has no placeholder, so string.Format ignores the bauteil argument and the name shows
        /// only in the plain text.
        /// </summary>
        public static DitaText FussbodenheizungOhneLaenge(string bauteil)
        {
            return new DitaText(
                string.Format("In der Fußbodenheizung '{0}' ist keine Heizkreislänge eingetragen.", bauteil),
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
</html>", string.Format("Bitte geben Sie eine Heizkreislänge für die Fußbodenheizung ein.", bauteil)),
                nameof(FussbodenheizungOhneLaenge)
            );
        }

        /// <summary>
        /// Follows the same pattern as the circuit-length message. The plain text names the
        /// component that has no R value, and the HTML hint asks for one without using bauteil.
        /// </summary>
        public static DitaText FussbodenheizungOhneRWert(string bauteil)
        {
            return new DitaText(
                string.Format("In der Fußbodenheizung '{0}' ist kein R-Wert eingetragen.", bauteil),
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
</html>", string.Format("Bitte geben Sie einen R-Wert für die Fußbodenheizung ein.", bauteil)),
                nameof(FussbodenheizungOhneRWert)
            );
        }

        /// <summary>
        /// The plain text says each hydraulic network must have a pump. The HTML paragraph carries
        /// a different sentence telling the user to add a pump or check the pipe routing. Apart
        /// from the shell, nothing is formatted.
        /// </summary>
        public static DitaText GenauEinePumpeProHydraulischemKreis()
        {
            return new DitaText(
                "In jedem hydraulischen Netz muss eine Pumpe vorhanden sein.",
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
</html>","Bitte fügen Sie eine Pumpe ein, oder kontrollieren Sie die Leitungsführung."),
                nameof(GenauEinePumpeProHydraulischemKreis)
            );
        }

        /// <summary>
        /// Both speeds are strings placed as given into the plain text, which ends with the DIN
        /// 1986-100 section reference. The HTML hint is a verbatim string without placeholders, so
        /// both arguments are ignored there. The page shows only the advice to choose suitable pipe
        /// series in the options.
        /// </summary>
        public static DitaText GrundleitungFliessgeschwindigkeitMaxÜberschritten(string geschwindigkeitAktuell, string geschwindigkeitMax)
        {
            return new DitaText(
                string.Format("Die Fließgeschwindigkeit {0} in der Teilstrecke ist zu hoch. Sie darf höchstens {1} betragen. [DIN 1986-100 | Abs. 14.1.5.3]", geschwindigkeitAktuell, geschwindigkeitMax),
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
</html>",string.Format(@"Wählen Sie in den Optionen passende Rohrreihen aus.", geschwindigkeitAktuell, geschwindigkeitMax)),
                nameof(GrundleitungFliessgeschwindigkeitMaxÜberschritten)
            );
        }

        /// <summary>
        /// The plain text puts the residual pressure set in the options first and the value found
        /// second, in parentheses. For example, "20 kPa" and "35 kPa" give "Restdruck von 20 kPa
        /// wird überschritten (35 kPa)". The HTML hint is a verbatim string that contains a
        /// two-item &lt;ul&gt; list. It has no placeholders, so the pressures do not reach the
        /// HTML, and the list markup goes into the shell's paragraph unchanged.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten(string restdruck, string vorhandenerRestdruck)
        {
            return new DitaText(
                string.Format("Der in den Optionen eingestellte Restdruck von {0} wird überschritten ({1}).", restdruck, vorhandenerRestdruck),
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
</html>", string.Format(@"Bitte überprüfen Sie den Einsatz weiterer Reguliertechnik.
    <ul>
  <li>Bauen Sie Restdrücke über Rücklaufverschraubung ab.</li>
  <li>Verwenden Sie eine mehrstufige Einregulierung mit vorgeschaltetem Regelorgan.</li>
</ul>", restdruck, vorhandenerRestdruck)),
                nameof(HeizungRestdruckUeberschritten)
            );
        }

        /// <summary>
        /// Although the name ends in _Success, the message reports a finished hydraulic balancing
        /// together with its largest deviation. The same sentence fills both parts, with
        /// maxRestDruck inserted as given.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten_Success(string maxRestDruck)
        {
            return new DitaText(
                string.Format("Der hydraulische Abgleich wurde durchgeführt. Die maximale Abweichung beträgt {0}.", maxRestDruck),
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
</html>", string.Format("Der hydraulische Abgleich wurde durchgeführt. Die maximale Abweichung beträgt {0}.", maxRestDruck)),
                nameof(HeizungRestdruckUeberschritten_Success)
            );
        }

        /// <summary>
        /// Takes no arguments and repeats one literal in both parts. It reports a flow path that
        /// contains no heat generator.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltKeinenWaermeerzeuger()
        {
            return new DitaText(
                "Der Heizungsfließweg enthält keinen Wärmeerzeuger.",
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
</html>","Der Heizungsfließweg enthält keinen Wärmeerzeuger."),
                nameof(HeizungsFliesswegEnthaeltKeinenWaermeerzeuger)
            );
        }

        /// <summary>
        /// Like the other flow-path checks in this group, it is a fixed literal used twice. Because
        /// these messages take no arguments, their identifiers are what tell them apart in code.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung()
        {
            return new DitaText(
                "Der Heizungsfließweg enthält mehr als eine Rücklaufverschraubung.",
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
</html>","Der Heizungsfließweg enthält mehr als eine Rücklaufverschraubung."),
                nameof(HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung)
            );
        }

        /// <summary>
        /// The wording speaks of a section-separating shut-off valve. The nameof identifier says
        /// only "Ventil", so searching by text and searching by identifier find different words.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil()
        {
            return new DitaText(
                "Der Heizungsfließweg enthält mehr als ein teilstreckentrennendes Absperrventil.",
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
</html>","Der Heizungsfließweg enthält mehr als ein teilstreckentrennendes Absperrventil."),
                nameof(HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil)
            );
        }

        /// <summary>
        /// A fixed literal again. The trailing spaces after the HTML argument lie outside the
        /// string and have no effect on the result.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil()
        {
            return new DitaText(
                "Der Heizungsfließweg enthält mehr als ein Thermostatventil.",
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
</html>","Der Heizungsfließweg enthält mehr als ein Thermostatventil."),   
                nameof(HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil)
            );
        }

        /// <summary>
        /// The count is a string and appears only in the plain text: "3" gives "Ein Fließweg mit 3
        /// Erzeugern in Reihe wird nicht unterstützt." The HTML hint asks the user to check whether
        /// the flow direction to the consumers is always clear, and it does not use Anzahl.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(string Anzahl)
        {
            return new DitaText(
                string.Format("Ein Fließweg mit {0} Erzeugern in Reihe wird nicht unterstützt.",Anzahl),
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
</html>",string.Format("Bitte überprüfen Sie, ob die Fließrichtung zu den Verbrauchern immer eindeutig bestimmt ist.",Anzahl)),
                nameof(HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger)
            );
        }

        /// <summary>
        /// The plain text compares the withdrawal flow with the fire water demand and cites DIN
        /// 1988-600. The HTML paragraph gives the remedy, either changing the pipe layout or
        /// supplying the wall hydrants through a separate booster to DIN 14462. It uses neither
        /// argument.
        /// </summary>
        public static DitaText HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(string EntnahmeVolumenstrom, string Löschwasserbedarf)
        {
            return new DitaText(
                string.Format("Der Entnahmevolumenstrom der Trinkwasserinstallation von {0} ist in einer Teilstrecke kleiner als der Löschwasserbedarf von {1}. [DIN 1988-600 | Abs. 4.2]", EntnahmeVolumenstrom, Löschwasserbedarf),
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
</html>", string.Format(@"Die Leitungsanlage muss konstruktiv verändert werden oder die Wandhydranten müssen über eine separate Druckerhöhungsanlage gemäß DIN 14462 versorgt werden.", EntnahmeVolumenstrom, Löschwasserbedarf)),
                nameof(HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf)
            );
        }

        /// <summary>
        /// Three arguments fill the plain text in order: limit, component, excess. Example: "5
        /// bar", "Wandhydrant" and "0,4 bar" give "Der maximal zulässige Fließdruck von 5 bar vom
        /// Wandhydrant wird um 0,4 bar überschritten." The HTML part is a six-item &lt;ul&gt;
        /// checklist whose format call has no placeholders, so the three values do not appear
        /// there.
        /// </summary>
        public static DitaText HydrantFliessdruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            return new DitaText(
                string.Format("Der maximal zulässige Fließdruck von {0} vom {1} wird um {2} überschritten. [DIN 14462 | Abs. 4.1.4]", maximaler_Druck, Bauteil, Druckueberschuss),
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
</html>", string.Format(@"Bitte überprüfen Sie:
    <ul>
  <li>den Mindestversorgungsdruck der Druckstufe</li>
  <li>den maximalen Fließdruck des Hydranten in den Auslegungsoptionen</li>
  <li>die geodätische Höhe des Hydranten</li>
  <li>die Leitungsführung bzw. den Netzaufbau</li>
  <li>den Mindestversorgungsdruck des Hydranten</li>
  <li>die Notwendigkeit eines Druckminderers</li>
</ul>", maximaler_Druck, Bauteil, Druckueberschuss)),
                nameof(HydrantFliessdruckUeberschritten)
            );
        }

        /// <summary>
        /// Mirrors the flow-pressure method, with "Ruhedruck" in place of "Fließdruck" in the plain
        /// text and in the second list item. The rest of the checklist is identical, so a change to
        /// one list normally belongs in both.
        /// </summary>
        public static DitaText HydrantRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            return new DitaText(
                string.Format("Der maximal zulässige Ruhedruck von {0} vom {1} wird um {2} überschritten. [DIN 14462 | Abs. 4.1.4]", maximaler_Druck, Bauteil, Druckueberschuss),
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
</html>", string.Format(@"Bitte überprüfen Sie:
    <ul>
  <li>den Mindestversorgungsdruck der Druckstufe</li>
  <li>den maximalen Ruhedruck des Hydranten in den Auslegungsoptionen</li>
  <li>die geodätische Höhe des Hydranten</li>
  <li>die Leitungsführung bzw. den Netzaufbau</li>
  <li>den Mindestversorgungsdruck des Hydranten</li>
  <li>die Notwendigkeit eines Druckminderers</li>
</ul>", maximaler_Druck, Bauteil, Druckueberschuss)),
                nameof(HydrantRuhedruckUeberschritten)
            );
        }

        /// <summary>
        /// The 1,5 l limit is fixed in the sentence, and only the volume found is a parameter,
        /// inserted in parentheses after the limit. The HTML hint does not use that parameter. It
        /// asks the user to loop in the outlet or to add an automatic flushing group.
        /// </summary>
        public static DitaText HydrantTypSEinzelZuleitungsVolumen(string VorhandenesVolumen)
        {
            return new DitaText(
                string.Format("Das maximal zulässige Volumen der Einzelanschlussleitung zu 'Wandhydrant Typ S' von 1,5 l wurde überschritten. ({0}). [DIN 1988-600 | Abs. 4.1.5]", VorhandenesVolumen),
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
</html>", string.Format(@"Bitte schleifen Sie die Verbrauchsstelle ein oder platzieren Sie eine automatische Spülgruppe in der Zuleitung.", VorhandenesVolumen)),
                nameof(HydrantTypSEinzelZuleitungsVolumen)
            );
        }

        /// <summary>
        /// The inner string.Format gets no arguments. Its verbatim literal keeps the leading
        /// newline, the indentation and the trailing spaces, so whitespace surrounds the paragraph
        /// text. HTML rendering collapses that whitespace, so it does not show.
        /// </summary>
        public static DitaText HydraulischeWeicheSchaltungNichtErkannt()
        {
            return new DitaText(
                "Die hydraulische Weiche wurde nicht korrekt angeschlossen.",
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
</html>", string.Format(@"
    Bitte schließen Sie die hydraulische Weiche korrekt an.    
  ")),
                nameof(HydraulischeWeicheSchaltungNichtErkannt)
            );
        }

        /// <summary>
        /// The nameof argument sits on the same line as the closing parenthesis of the HTML call,
        /// but it is still the third constructor argument. Both parts carry the same literal.
        /// </summary>
        public static DitaText HzMagFehlt()
        {
            return new DitaText(
                "Im hydraulischen Verteilsystem wird ein Membranausdehnungsgefäß benötigt.",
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
</html>","Im hydraulischen Verteilsystem wird ein Membranausdehnungsgefäß benötigt."),                nameof(HzMagFehlt)
            );
        }

        /// <summary>
        /// AnzahlMags appears only in the plain sentence. The HTML paragraph explains how the count
        /// is made up: one expansion vessel per thermal generator, plus one for the rest of the
        /// distribution network.
        /// </summary>
        public static DitaText HzMagsFehlen(string AnzahlMags)
        {
            return new DitaText(
                string.Format("Im hydraulischen Verteilsystem werden insgesamt {0} Membranausdehnungsgefäße benötigt.", AnzahlMags),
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
</html>","Pro thermischer Erzeuger wird ein MAG benötigt. Außerdem wird ein MAG für das restliche Netz des Verteilsystems benötigt."),
                nameof(HzMagsFehlen)
            );
        }

        /// <summary>
        /// Takes no parameters. The 6 bar response pressure is part of the fixed sentence in both
        /// parts, so changing the wording means editing both literals the same way.
        /// </summary>
        public static DitaText HzSicherheitsVentilFehlt()
        {
            return new DitaText(
                "Im hydraulischen Verteilsystem wird ein Sicherheitsventil benötigt. Für die Auslegung eines Membranausdehnungsgefäßes wird ggf. ein Sicherheitsventil mit einem Ansprechdruck von 6 bar angenommen.",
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
</html>","Im hydraulischen Verteilsystem wird ein Sicherheitsventil benötigt. Für die Auslegung eines Membranausdehnungsgefäßes wird ggf. ein Sicherheitsventil mit einem Ansprechdruck von 6 bar angenommen."),
                nameof(HzSicherheitsVentilFehlt)
            );
        }
    }
}
