/*
 * Builds Danish user messages about heating, drainage and hydrant checks. Each message is a
 * DitaText made of a plain title, an HTML body and the name of the method that built it. Every
 * method follows the same path: it makes a title from its string arguments, makes a description,
 * puts the description into the shared HTML template, and passes the three values to the DitaText
 * constructor. The template constant is the only state the methods share, and no method depends on
 * another having been called first. Arguments arrive as text, so any number or unit formatting is
 * left to the caller.
 */
using Talrovel.Messages.Contracts;
using System;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Composite format string for string.Format. The doubled braces in the style rule come out
        /// as single braces, and {0}, the only placeholder, takes the description inside the
        /// paragraph of the task body. Any literal brace added here must also be doubled, or
        /// string.Format throws a FormatException. The description is inserted without HTML
        /// encoding, so text placed in it is read as markup and must already be valid HTML.
        /// </summary>
        private const string HtmlVorlage = "\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>";

        /// <summary>
        /// Only the title depends on the argument; the description is fixed text. For example,
        /// bauteil "FH 1" shows as 'FH 1' in single quotes inside the title. A null bauteil is
        /// formatted as an empty string, which gives ''.
        /// </summary>
        public static DitaText FussbodenheizungOhneLaenge(string bauteil)
        {
            string titel = string.Format("I gulvvarmen '{0}' er der ikke angivet nogen varmekredslængde.", bauteil);
            string beschreibung = string.Format("Indtast venligst en varmekredslængde for gulvvarmen.", bauteil);
            string html = string.Format(HtmlVorlage, beschreibung);

            // nameof yields the method's own identifier, "FussbodenheizungOhneLaenge". Renaming
            // the method changes the value handed to DitaText, and the same pattern applies to
            // every method below.
            var ditaText = new DitaText(titel, html, nameof(FussbodenheizungOhneLaenge));
            return ditaText;
        }


        /// <summary>
        /// Same pattern as the length message: the element name goes into {0} of the title, and the
        /// body asks for an R-value.
        /// </summary>
        public static DitaText FussbodenheizungOhneRWert(string bauteil)
        {
            string titel = string.Format("I gulvvarmesystemet '{0}' er der ikke angivet nogen R-værdi.", bauteil);
            string beschreibung = string.Format("Indtast venligst en R-værdi for gulvvarmen.", bauteil);
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(FussbodenheizungOhneRWert));
            return ditaText;
        }


        /// <summary>
        /// Takes no arguments. string.Format on text without placeholders returns that text
        /// unchanged, so both title and description are constants.
        /// </summary>
        public static DitaText GenauEinePumpeProHydraulischemKreis()
        {
            string titel = string.Format("Der skal være en pumpe i ethvert hydraulisk netværk.");
            string beschreibung = string.Format("Tilføj en pumpe, eller tjek rørføringen.");
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(GenauEinePumpeProHydraulischemKreis));
            return ditaText;
        }


        /// <summary>
        /// The title has two placeholders: {0} takes the current velocity and {1} the allowed
        /// maximum, each inserted exactly as the caller formatted it. The description is fixed text
        /// and does not use them.
        /// </summary>
        public static DitaText GrundleitungFliessgeschwindigkeitMaxÜberschritten(string geschwindigkeitAktuell, string geschwindigkeitMax)
        {
            string titel = string.Format("Flowhastigheden {0} i sektionen er for høj. Den må ikke overstige {1} højst. [DIN 1986-100 | Afsnit 14.1.5.3]", geschwindigkeitAktuell, geschwindigkeitMax);
            string beschreibung = string.Format("Vælg passende rørrækker i indstillingerne.", geschwindigkeitAktuell, geschwindigkeitMax);
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(GrundleitungFliessgeschwindigkeitMaxÜberschritten));
            return ditaText;
        }


        public static DitaText HeizungRestdruckUeberschritten(string restdruck, string vorhandenerRestdruck)
        {
            // This description is built by concatenation rather than string.Format, and it ends in
            // an HTML unordered list. The list renders as markup because the template inserts the
            // description unencoded. The \r\n pairs only lay out the HTML source and do not change
            // the rendered text.
            var beschreibung = "Kontroller brugen af yderligere reguleringsteknologi. " +
                "    <ul>\r\n" +
                "  <li>Reducer resttrykket via returskruetilslutningen.</li>\r\n" +
                "  <li>Brug en flertrinsjustering med en opstrøms styreenhed.</li>\r\n" +
                "</ul>";

            // {0} takes restdruck and {1} takes vorhandenerRestdruck. Passing the arguments in the
            // other order swaps the two values in the message.
            string titel = string.Format("Det resttryk, der er indstillet i indstillingerne for {0} der er indstillet i indstillingerne, overskrides ({1}).", restdruck, vorhandenerRestdruck);
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HeizungRestdruckUeberschritten));
            return ditaText;
        }


        /// <summary>
        /// Interpolation puts maxRestDruck into both title and description, so the HTML body
        /// repeats the title sentence with the same value.
        /// </summary>
        public static DitaText HeizungRestdruckUeberschritten_Success(string maxRestDruck)
        {
            string titel = $"Der er udført hydraulisk afbalancering. Den maksimale afvigelse er {maxRestDruck}.";
            string beschreibung = $"Der er udført hydraulisk afbalancering. Den maksimale afvigelse er {maxRestDruck}.";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HeizungRestdruckUeberschritten_Success));
            return ditaText;
        }


        /// <summary>
        /// The $ strings here contain no holes, so they are fixed text. The title and description
        /// are the same sentence, and the body therefore repeats the title.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltKeinenWaermeerzeuger()
        {
            string titel = $"Varmestrømningsvejen indeholder ikke en varmegenerator.";
            string beschreibung = $"Varmestrømningsvejen indeholder ikke en varmegenerator.";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HeizungsFliesswegEnthaeltKeinenWaermeerzeuger));
            return ditaText;
        }


        /// <summary>
        /// Fixed text in the same form as the method above, with the title repeated as the body.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung()
        {
            string titel = $"Varmeflowet indeholder mere end én returkobling.";
            string beschreibung = $"Varmeflowet indeholder mere end én returkobling.";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HeizungsFliesswegEnthaeltMehrAlsEineRücklaufverschraubung));
            return ditaText;
        }


        /// <summary>
        /// Fixed text; the sentence is identical in title and body.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil()
        {
            string titel = $"Varmeflowet indeholder mere end én sektionsadskillende afspærringsventil.";
            string beschreibung = $"Varmeflowet indeholder mere end én sektionsadskillende afspærringsventil.";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HeizungsFliesswegEnthaeltMehrAlsEinTeilstreckentrennendesVentil));
            return ditaText;
        }


        /// <summary>
        /// Fixed text; the sentence is identical in title and body.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil()
        {
            string titel = $"Varmeflowet indeholder mere end én termostatventil.";
            string beschreibung = $"Varmeflowet indeholder mere end én termostatventil.";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HeizungsFliesswegEnthaeltMehrAlsEinThermostatventil));
            return ditaText;
        }


        /// <summary>
        /// Anzahl is a string, so the count appears exactly as passed. For example, "3" gives "med
        /// 3 generatorer". Only the title uses it.
        /// </summary>
        public static DitaText HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger(string Anzahl)
        {
            string titel = string.Format("En flowvej med {0} generatorer i serie understøttes ikke.", Anzahl);
            string beschreibung = string.Format("Kontroller, om flowretningen til forbrugerne altid er klart defineret.", Anzahl);
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HeizungsFliesswegEnthaeltZuVieleWaermeerzeuger));
            return ditaText;
        }


        /// <summary>
        /// {0} takes the drawn-off flow and {1} the extinguishing-water demand, in that order. The
        /// description is constant advice.
        /// </summary>
        public static DitaText HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf(string EntnahmeVolumenstrom, string Löschwasserbedarf)
        {
            string titel = string.Format("Udtagningsvolumenstrømmen for drikkevandsinstallationen i {0} er mindre i en sektion end kravet til slukningsvand i {1}. [DIN 1988-600 | afsnit 4.2]", EntnahmeVolumenstrom, Löschwasserbedarf);
            string beschreibung = string.Format("Rørsystemet skal ændres strukturelt, eller væghydranterne skal forsynes via et separat trykforøgeranlæg i overensstemmelse med DIN 14462.", EntnahmeVolumenstrom, Löschwasserbedarf);
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HydrantEntnahmeVolumenstromKleinerLoeschwasserbedarf));
            return ditaText;
        }

        public static DitaText HydrantFliessdruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            // Six items to check, joined into HTML list markup. This list differs from the one in
            // HydrantRuhedruckUeberschritten only in its second item, which names flow pressure
            // here and static pressure there.
            string beschreibung = "Kontroller venligst " +
                "    <ul>\r\n" +
                "  <li>det minimale forsyningstryk for tryktrinnet</li>\r\n" +
                "  <li>hydrantens maksimale flowtryk i designmulighederne</li>\r\n" +
                "  <li>den geodætiske højde på brandhanen</li>\r\n" +
                "  <li>rørføringen eller netværksstrukturen</li>\r\n" +
                "  <li>brandhanens minimale forsyningstryk</li>\r\n" +
                "  <li>behovet for en trykreduktion</li>\r\n" +
                "</ul>";

            // The three placeholders are filled in parameter order: {0} maximaler_Druck, {1}
            // Bauteil, {2} Druckueberschuss. Callers must pass the values in that order.
            string titel = string.Format("Det maksimalt tilladte flowtryk på {0} fra {1} overskrides af {2} er overskredet. [DIN 14462 | Afsnit 4.1.4]", maximaler_Druck, Bauteil, Druckueberschuss);
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HydrantFliessdruckUeberschritten));
            return ditaText;
        }

        /// <summary>
        /// Same shape as HydrantFliessdruckUeberschritten, but for static pressure instead of flow
        /// pressure. The title and the second list item are the only wording that differs.
        /// </summary>
        public static DitaText HydrantRuhedruckUeberschritten(string maximaler_Druck, string Bauteil, string Druckueberschuss)
        {
            string beschreibung = "Kontroller venligst " +
                "    <ul>\r\n" +
                "  <li>det minimale forsyningstryk for tryktrinnet</li>\r\n" +
                "  <li>det maksimale hviletryk for brandhanen i designmulighederne</li>\r\n" +
                "  <li>den geodætiske højde på brandhanen</li>\r\n" +
                "  <li>rørføringen eller netværksstrukturen</li>\r\n" +
                "  <li>brandhanens minimale forsyningstryk</li>\r\n" +
                "  <li>behovet for en trykreduktion</li>\r\n" +
                "</ul>";

            string titel = string.Format("Det maksimalt tilladte hviletryk på {0} fra {1} overskrides af {2} er overskredet. [DIN 14462 | Afsnit 4.1.4]", maximaler_Druck, Bauteil, Druckueberschuss);
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HydrantRuhedruckUeberschritten));
            return ditaText;
        }

        public static DitaText HydrantTypSEinzelZuleitungsVolumen(string VorhandenesVolumen)
        {
            // The 1,5 litre limit is written into the text itself, not passed in, so a different
            // limit means editing this string. {0} receives the volume present.
            string titel = string.Format("Det maksimalt tilladte volumen på 1,5 liter for den enkelte tilslutningsledning til \"Vægbrandhane type S\" er overskredet. ({0}). [DIN 1988-600 | afsnit 4.1.5]", VorhandenesVolumen);
            string beschreibung = string.Format("Sløjf brugsstedet, eller placer en automatisk skyllegruppe i forsyningsledningen.", VorhandenesVolumen);
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HydrantTypSEinzelZuleitungsVolumen));
            return ditaText;
        }

        public static DitaText HydraulischeWeicheSchaltungNichtErkannt()
        {
            string titel = $"Den hydrauliske kontakt er ikke tilsluttet korrekt.";
            // The leading and trailing spaces stay in the string. Inside the HTML paragraph a
            // browser collapses whitespace, so they do not show when rendered.
            string beschreibung = $"     Tilslut venligst den hydrauliske kontakt korrekt.       ";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HydraulischeWeicheSchaltungNichtErkannt));
            return ditaText;
        }

        /// <summary>
        /// Takes no count, unlike HzMagsFehlen, and repeats its single sentence as title and body.
        /// </summary>
        public static DitaText HzMagFehlt()
        {
            string titel = $"Der kræves en membranekspansionsbeholder i det hydrauliske distributionssystem.";
            string beschreibung = $"Der kræves en membranekspansionsbeholder i det hydrauliske distributionssystem.";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HzMagFehlt));
            return ditaText;
        }

        public static DitaText HzMagsFehlen(string AnzahlMags)
        {
            // {0} is the total number of expansion vessels required. The description gives the
            // rule behind that total: one per heat generator plus one for the rest of the network.
            // By that rule, two generators give a total of 3.
            string titel = string.Format("I det hydrauliske distributionssystem kræves der i alt {0} membranekspansionsbeholdere er påkrævet.", AnzahlMags);
            string beschreibung = string.Format("Der kræves en ekspansionsbeholder til hver varmegenerator. Der kræves også en ekspansionsbeholder til resten af distributionssystemets netværk.", AnzahlMags);
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HzMagsFehlen));
            return ditaText;
        }

        public static DitaText HzSicherheitsVentilFehlt()
        {
            // The 6 bar response pressure is part of the fixed text, not a parameter, and the
            // title and body are the same.
            string titel = $"Der kræves en sikkerhedsventil i det hydrauliske distributionssystem. Til design af en membranekspansionsbeholder antages en sikkerhedsventil med et reaktionstryk på 6 bar, hvis det er nødvendigt.";
            string beschreibung = $"Der kræves en sikkerhedsventil i det hydrauliske distributionssystem. Til design af en membranekspansionsbeholder antages en sikkerhedsventil med et reaktionstryk på 6 bar, hvis det er nødvendigt.";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HzSicherheitsVentilFehlt));
            return ditaText;
        }

        public static DitaText HZ_HydraulischeAbschnitteErfassungsFehler()
        {
            // Fixed text; the message carries no detail about which section was affected.
            string titel = $"Fejl ved registrering af de hydrauliske sektioner.";
            string beschreibung = $"Fejl ved registrering af de hydrauliske sektioner.";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HZ_HydraulischeAbschnitteErfassungsFehler));
            return ditaText;
        }

        public static DitaText HZ_KeinPufferspeicherVerfügbar(string volumenMin)
        {
            // volumenMin fills {0} in both title and description, so both show the same value.
            string titel = string.Format("Ingen buffertank tilgængelig med den krævede minimumsvolumen på {0}.", volumenMin);
            string beschreibung = string.Format("Ingen buffertank tilgængelig med den krævede minimumsvolumen på {0}.", volumenMin);
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HZ_KeinPufferspeicherVerfügbar));
            return ditaText;
        }

        public static DitaText HZ_KT_PrimaerKleinerSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            // {0} takes the primary flow temperature and {1} the secondary one. Only the title
            // uses them; the description is fixed advice.
            string titel = string.Format("Den primære fremløbstemperatur {0} skal være lavere end den sekundære fremløbstemperatur {1} skal være lavere.", primäreVorlaufTemperatur, sekundäreVorlaufTemperatur);
            string beschreibung = string.Format("Kontroller temperaturerne ved varmevekslerens ind- og udløb.", primäreVorlaufTemperatur, sekundäreVorlaufTemperatur);
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HZ_KT_PrimaerKleinerSekundaerTemperatur));
            return ditaText;
        }

        public static DitaText HZ_LizenzFür_MultiKessel_fehlt()
        {
            // Fixed title. The description contains contact details written into the string, so
            // changing them means editing this method.
            string titel = $"Distributionssystemer med mere end én varmegenerator vil kun blive taget i betragtning, hvis der foreligger en tilsvarende licens.";
            string beschreibung = $"Kontakt venligst Talrovel Sales for yderligere information: vertrieb@heizplan.example.";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HZ_LizenzFür_MultiKessel_fehlt));
            return ditaText;
        }

        public static DitaText HZ_Mindestens1ZirkulationsKreis()
        {
            // Fixed text, with the same sentence repeated as title and body.
            string titel = $"Af tekniske årsager kræves der mindst et cirkulationskredsløb pr. varmegenerator.";
            string beschreibung = $"Af tekniske årsager kræves der mindst et cirkulationskredsløb pr. varmegenerator.";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HZ_Mindestens1ZirkulationsKreis));
            return ditaText;
        }


        public static DitaText HZ_Mindest_Leistung_Hinweis(string leistung, string minleistung)
        {
            // {0} takes the required power and {1} the minimum it falls below. The description is
            // a fixed request to check the inputs.
            string titel = string.Format("Den nødvendige effekt af {0} er mindre end {1}.", leistung, minleistung);
            string beschreibung = string.Format("Tjek venligst de indtastninger, du har foretaget.", leistung, minleistung);
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HZ_Mindest_Leistung_Hinweis));
            return ditaText;
        }

        public static DitaText HZ_Mindest_Massenstrom_Hinweis(string massenstrom, string leistung, string minmassenstrm)
        {
            // Three values in order: {0} mass flow, {1} the consumer's power, {2} the minimum mass
            // flow. The title uses var, but its type is still string because string.Format returns
            // string.
            var titel = string.Format("Den nødvendige massestrøm af {0} for forbrugeren med {1} er mindre end {2}.", massenstrom, leistung, minmassenstrm);
            string beschreibung = string.Format("Kontroller venligst de indtastninger, du har foretaget.", massenstrom, leistung, minmassenstrm);
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HZ_Mindest_Massenstrom_Hinweis));
            return ditaText;
        }

        public static DitaText HZ_MischerSchaltungenNichtErkannt()
        {
            // Plural message with fixed wording. Its name differs from
            // HZ_MischerschaltungNichtErkannt only in one letter's case and the plural, and each
            // method passes its own name through nameof.
            string titel = $"Et eller flere blandekredsløb blev ikke genkendt.";
            string beschreibung = $"Et eller flere blandekredsløb blev ikke genkendt.";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HZ_MischerSchaltungenNichtErkannt));
            return ditaText;
        }

        public static DitaText HZ_MischerschaltungNichtErkannt()
        {
            // Singular variant. Its title and description differ, and the description points to
            // consumers supplied through different hydraulic circuits.
            string titel = $"Blanderkredsen kunne ikke genkendes";
            string beschreibung = $"Kontrollér, at forbrugerne ikke forsynes via forskellige hydrauliske kredsløb.";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HZ_MischerschaltungNichtErkannt));

            return ditaText;
        }

        public static DitaText HZ_NachladeLeistungPufferspeicherFehlt()
        {
            // Fixed text; the same sentence serves as title and body.
            string titel = $"Genopladningskapaciteten er ikke specificeret for designet af bufferlagertanken.";
            string beschreibung = $"Genopladningskapaciteten er ikke specificeret for designet af bufferlagertanken.";
            string html = string.Format(HtmlVorlage, beschreibung);

            var ditaText = new DitaText(titel, html, nameof(HZ_NachladeLeistungPufferspeicherFehlt));
            return ditaText;
        }
    }
}
