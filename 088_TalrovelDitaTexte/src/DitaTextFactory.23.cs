/*
 * Builds the message texts that a checker of water-pipe designs reports, each public static method
 * returning a new DitaText made of a one-line summary, an HTML detail page and a key string. None
 * of the methods reads or writes shared state, so they can be called in any order, and each call
 * creates a fresh object. Parameterised methods take values the caller has already formatted as
 * strings and place them into the summary with string.Format. The HTML detail always comes from
 * the same template, whose single placeholder receives a fixed explanation. Methods ending in
 * _Success word a passed check, and the others word a problem.
 */
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Fixed message with no inputs: the summary ends with a bracketed tag, while the detail
        /// paragraph repeats the same sentence without it.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Spueltechnik_KeinVentilMitLeckageset()
        {
            // The second argument is the shared HTML template. Its doubled braces around the CSS
            // rule are escapes, so string.Format writes single braces, and only {0} is replaced,
            // here by the plain sentence. The text goes in without HTML encoding, which is why
            // other detail texts can carry list markup. The third argument, the key, equals the
            // method name, as it does in every method of this class part.
            return new Talrovel.Messages.Contracts.DitaText("A leakage set has not been assigned to any valve, change the property of the control added to a component to 'Yes'! [TELVIRO]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"A leakage set has not been assigned to any valve, change the property of the control added to a component to 'Yes'!"), "Spueltechnik_KeinVentilMitLeckageset");
        }
        
        /// <summary>
        /// Same shape as the leakage-set message, for a valve without assigned logic; no values are
        /// passed, so only the template is formatted.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Spueltechnik_KeinVentilMitLogic()
        {
            // The detail sentence matches the summary minus its bracketed tag, and the key again
            // repeats the method name.
            return new Talrovel.Messages.Contracts.DitaText("No logic has been assigned to a valve, change the property of the control added to a component to 'Yes'! [TELVIRO]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"No logic has been assigned to a valve, change the property of the control added to a component to 'Yes'!"), "Spueltechnik_KeinVentilMitLogic");
        }
        
        /// <summary>
        /// Variant for a missing timer set; the template, the tag handling and the key follow the
        /// same pattern as the two methods above.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Spueltechnik_KeinVentilMitTimerset()
        {
            return new Talrovel.Messages.Contracts.DitaText("A timer set has not been assigned to any valve, change the property of the control added to a component to 'Yes'! [TELVIRO]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"A timer set has not been assigned to any valve, change the property of the control added to a component to 'Yes'!"), "Spueltechnik_KeinVentilMitTimerset");
        }
        
        /// <summary>
        /// Unlike the valve messages, this summary has no bracketed tag, and the detail gives a
        /// remedy instead of repeating the summary.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten()
        {
            // The detail sentence is a constant, so string.Format here only fills the template
            // placeholder and turns the doubled CSS braces into single ones.
            return new Talrovel.Messages.Contracts.DitaText("The maximum flushing capacity of the HS2 in accordance with the manufacturer's recommendation has been exceeded.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"Please change the DMB or divide the flushing capacity between several flow paths."), "Spueltechnik_MaximaleSpuelleistungHS2Ueberschritten");
        }
        
        /// <summary>
        /// AnzahlTeilstrecken and umgebungstemperaturMax arrive as ready-made strings, so the
        /// caller decides units and rounding; for example "3" and "25 °C" give "3 Section(s) are
        /// not flushed and have an ambient temperature &gt; 25 °C." followed by the bracketed
        /// standard reference.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden(string AnzahlTeilstrecken, string umgebungstemperaturMax)
        {
            // Argument values may contain braces, because string.Format parses only the format
            // string and copies such values in unchanged. A null argument is written as an empty
            // string, which would leave the summary starting with " Section(s)".
            return new Talrovel.Messages.Contracts.DitaText(string.Format("{0} Section(s) are not flushed and have an ambient temperature > {1}. [DIN 1988-200 | Para. 3.6]", AnzahlTeilstrecken, umgebungstemperaturMax), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)string.Format("Flush the sections using terminal flushing devices or check the ambient temperatures.", (object)AnzahlTeilstrecken, (object)umgebungstemperaturMax)), "Spueltechnik_TeilstreckeIstZuWarmUndMussGespueltWerden");
        }
        
        /// <summary>
        /// Fixed notice that a component type is no longer supported; the summary string keeps its
        /// trailing space, which is passed through to the DitaText as is.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Spueltechnik_VeralteteSymbole()
        {
            // The detail points the user to entering the control directly on other components,
            // placed like every detail inside the template's single paragraph.
            return new Talrovel.Messages.Contracts.DitaText("The component for the general connection of the control system is no longer supported. ", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"Please enter the control directly in the LORRIVAN components."), "Spueltechnik_VeralteteSymbole");
        }
        
        /// <summary>
        /// Leitungslaenge is inserted at {0} exactly as given, so the unit and precision come from
        /// the caller: "4.5 m" produces "Sporadically flowing components were connected with a stub
        /// pipe of 4.5 m." plus the standard reference.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil(string Leitungslaenge)
        {
            // The detail text ends with spaces that land inside the HTML paragraph, where a
            // browser collapses them, so they do not change the rendered page.
            return new Talrovel.Messages.Contracts.DitaText(string.Format("Sporadically flowing components were connected with a stub pipe of {0}. [DIN 1988-200 | Para. 10.2.5]", (object)Leitungslaenge), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)string.Format("Please check the length and nominal diameter of the branch line.   ", (object)Leitungslaenge)), "StichleitungZuEinemNurSporadischDurchflossenenBauteil");
        }

        /// <summary>
        /// Positive counterpart of the stub-pipe message; it takes no values, so it cannot name any
        /// particular pipe.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success()
        {
            // The detail explains the rule behind the check: the ratio of connecting-pipe length
            // to internal diameter is compared with a ratio stored in the options. The escaped
            // quotation marks are C# escapes and appear as plain quotes in the HTML.
            return new Talrovel.Messages.Contracts.DitaText("All connecting pipes to sporadically flowing components are not at risk of stagnation. [DIN 1988-200 | Para. 10.2.5]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"Whether a connecting pipe to a component with sporadic flow is at risk of stagnation depends on the ratio of the length of the connecting pipe to the internal pipe diameter. If this ratio is greater than the \"length to diameter\" ratio stored in the options, a corresponding message would have been generated."), "StichleitungZuEinemNurSporadischDurchflossenenBauteil_Success");
        }

        /// <summary>
        /// Fixed message for a flow splitter in a cold-water section that is neither circulated nor
        /// flushed; the detail asks for consumers or flushing equipment that force a flow.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText StroemungsteilerOhneSpuelung()
        {
            return new Talrovel.Messages.Contracts.DitaText("The flow splitter is located in a non-circulating or non-flushed PWC section. [TELVIRO]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"To ensure the function of the flow splitter, a forced flow is necessary. Please supplement the flow path with flushing-relevant consumers or flushing technology."), "StroemungsteilerOhneSpuelung");
        }

        /// <summary>
        /// Hot-water counterpart of the previous method; the summary and the detail share one
        /// sentence, the summary adding the bracketed tag.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText StroemungsteilerOhneZirkulation()
        {
            return new Talrovel.Messages.Contracts.DitaText("Flow splitter in non-circulating PWH section. Section must be connected to circulation. [TELVIRO]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"Flow splitter in non-circulating PWH section. Section must be connected to circulation."), "StroemungsteilerOhneZirkulation");
        }
        
        /// <summary>
        /// maximaleEntnahme, spitzenVolumenstrom, zirkulationsVolumenstrom and geforderteEntnahme
        /// fill {0} to {3} in that order, so swapping arguments swaps the figures in the text. "2.0
        /// l/s", "1.8 l/s", "0.4 l/s" and "2.2 l/s" give "...of (2.0 l/s) is exceeded by the peak
        /// volume flow (1.8 l/s) plus the circulation volume flow (0.4 l/s). Total: (2.2 l/s)." No
        /// sum is computed here, because the caller supplies the total.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermoBoxMaximaleEntnahmeUeberschritten(string maximaleEntnahme, string spitzenVolumenstrom, string zirkulationsVolumenstrom, string geforderteEntnahme)
        {
            // With four values the arguments go in as an explicit object array, the params form of
            // string.Format. The leading and trailing spaces of the detail collapse when the HTML
            // is rendered.
            return new Talrovel.Messages.Contracts.DitaText(string.Format("The maximum withdrawal volume flow of the KTS fresh water station of ({0}) is exceeded by the peak volume flow ({1}) plus the circulation volume flow ({2}). Total: ({3}). [TELVIRO]", new object[] { maximaleEntnahme, spitzenVolumenstrom, zirkulationsVolumenstrom, geforderteEntnahme }), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)string.Format("      The peak volume flow of the pipe network calculation in accordance with DIN 1988-300 (second peak) can deviate greatly from the minute peak, which is used for the dimensioning of the DHW heating in accordance with DIN EN 12831-3, depending on the utilisation and object. However, if the calculated peak flow rate is required over a longer period of time, a suitable product should be selected.   ", new object[] { maximaleEntnahme, spitzenVolumenstrom, zirkulationsVolumenstrom, geforderteEntnahme })), "ThermoBoxMaximaleEntnahmeUeberschritten");
        }
        
        /// <summary>
        /// thermobox fills {0} and auslegungstemp fills {1}; "fresh water station" and "60 °C" give
        /// "The fresh water station was designed using the quick design with a flow temperature of
        /// 60 °C." followed by the bracketed tag.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText ThermoBoxOhneProdukt(string thermobox, string auslegungstemp)
        {
            // The detail asks for a detailed design and then for the product to be fixed. Its
            // surrounding spaces collapse in the rendered paragraph.
            return new Talrovel.Messages.Contracts.DitaText(string.Format("The {0} was designed using the quick design with a flow temperature of {1}. [TELVIRO]", (object)thermobox, (object)auslegungstemp), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)string.Format("   For a detailed calculation of the fresh water station including buffer tank and other system temperatures, please complete the KTS data entry form and send it to KTS@manufacturer.example.   After the detailed design, please fix the product.   ", (object)thermobox, (object)auslegungstemp)), "ThermoBoxOhneProdukt");
        }
        
        /// <summary>
        /// aktuelle_laenge comes first and maximale_laenge second; "42 m" and "30 m" give "Hygienic
        /// flow through the ring main cannot be guaranteed with 42 m pipe lengths (maximum length
        /// 30 m)." No comparison happens here, because the caller has already found the limit
        /// exceeded.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TStueckRingleitungsLaengeIstUeberschrittenPwc(string aktuelle_laenge, string maximale_laenge)
        {
            // The detail carries a ul list with embedded line breaks. Because the template inserts
            // it without encoding, it renders as a list nested in the template's p element.
            return new Talrovel.Messages.Contracts.DitaText(string.Format("Hygienic flow through the ring main cannot be guaranteed with {0} pipe lengths (maximum length {1}). [TELVIRO]", (object)aktuelle_laenge, (object)maximale_laenge), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)string.Format("Please check    <ul>\r\n  <li>the pipe routing</li>\r\n  <li>the true pipe lengths</li>\r\n</ul>", (object)aktuelle_laenge, (object)maximale_laenge)), "TStueckRingleitungsLaengeIstUeberschrittenPwc");
        }
        
        /// <summary>
        /// berechneterDruckVerlustVonBauteil, berechneter_Eingangsdruck, berechneter_Ausgangssdruck
        /// and maximalerAusgangsdruck map to {0} through {3} in that order. For example "1.5 bar",
        /// "3.0 bar", "1.5 bar" and "2.0 bar" read "...in the pressure reducer (1.5 bar) is so
        /// great that at an inlet pressure of 3.0 bar the outlet pressure falls below 1.5 bar.
        /// Maximum possible outlet pressure: 2.0 bar." This summary carries no bracketed tag.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_DruckMindererAusserhalbRegelbereich(string berechneterDruckVerlustVonBauteil, string berechneter_Eingangsdruck, string berechneter_Ausgangssdruck, string maximalerAusgangsdruck)
        {
            // The four values are passed again as an object array; the detail paragraph itself is
            // one constant sentence asking for the data and the need for the reducer to be
            // checked.
            return new Talrovel.Messages.Contracts.DitaText(string.Format("The pressure loss in the pressure reducer ({0}) is so great that at an inlet pressure of {1} the outlet pressure falls below {2}. Maximum possible outlet pressure: {3}.", new object[] { berechneterDruckVerlustVonBauteil, berechneter_Eingangsdruck, berechneter_Ausgangssdruck, maximalerAusgangsdruck }), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)string.Format("Please check the technical data and the necessity of the pressure reducer.", new object[] { berechneterDruckVerlustVonBauteil, berechneter_Eingangsdruck, berechneter_Ausgangssdruck, maximalerAusgangsdruck })), "TW_DruckMindererAusserhalbRegelbereich");
        }
        
        /// <summary>
        /// druckDifferenz fills {0} and minimalDruckDifferenz fills {1}; "0.3 bar" and "0.5 bar"
        /// give "The pressure difference of 0.3 bar across the pressure reducer is less than 0.5
        /// bar."
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_DruckMindererDifferenzZuKlein(string druckDifferenz, string minimalDruckDifferenz)
        {
            // The detail begins with a space, which disappears when the HTML paragraph is
            // rendered.
            return new Talrovel.Messages.Contracts.DitaText(string.Format("The pressure difference of {0} across the pressure reducer is less than {1}.", (object)druckDifferenz, (object)minimalDruckDifferenz), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)string.Format(" A pressure-reducing device can be dispensed with.", (object)druckDifferenz, (object)minimalDruckDifferenz)), "TW_DruckMindererDifferenzZuKlein");
        }
        
        /// <summary>
        /// Fixed message comparing nominal sizes; no values are passed, so neither size is named in
        /// the text.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_DruckMindererGroesserAlsTeilstrecke()
        {
            return new Talrovel.Messages.Contracts.DitaText("The nominal size of the pressure reducer is larger than the nominal section size.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"For optimum operation of a pressure reducer, it should be planned with a maximum nominal section size."), "TW_DruckMindererGroesserAlsTeilstrecke");
        }
        
        /// <summary>
        /// Fixed message for an unsupported control type with the bracketed tag.
        /// TW_RegelungWirdNichtUnterstuetzt returns the same wording without the tag, and only the
        /// key tells the two results apart.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_LORRIVAN_Hygienespuelung_Regelung()
        {
            return new Talrovel.Messages.Contracts.DitaText("The selected control type is not supported. [TELVIRO]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"Please check the settings you have made."), "TW_LORRIVAN_Hygienespuelung_Regelung");
        }
        
        /// <summary>
        /// minimumRuheDruck, fehlenderDruck, medium, bauteil and produktHerstellerName fill {0} to
        /// {4}. The last one sits in the closing square brackets where other messages have a fixed
        /// tag, so "1.0 bar", "0.2 bar", "cold", "shower" and "X" end with "...undercut by 0.2 bar
        /// in the cold connection of shower. [X]", and an empty name leaves "[]".
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_MindestRuhedruckUnterschritten(string minimumRuheDruck, string fehlenderDruck, string medium, string bauteil, string produktHerstellerName)
        {
            // The detail is a fixed lead-in followed by a three-item ul list of things to check,
            // inserted unencoded so that the list markup renders.
            return new Talrovel.Messages.Contracts.DitaText(string.Format("The minimum required resting pressure of {0} is undercut by {1} in the {2} connection of {3}. [{4}]", new object[] { minimumRuheDruck, fehlenderDruck, medium, bauteil, produktHerstellerName }), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)string.Format("Please check     <ul>\r\n  <li>the minimum supply pressure of the pressure stage</li>\r\n  <li>the geodetic height of the consumer</li>\r\n  <li>the pipe routing or the network structure</li>\r\n</ul>", new object[] { minimumRuheDruck, fehlenderDruck, medium, bauteil, produktHerstellerName })), "TW_MindestRuhedruckUnterschritten");
        }
        
        /// <summary>
        /// Same summary as TW_LORRIVAN_Hygienespuelung_Regelung without the bracketed tag, with the
        /// same detail sentence and its own key.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_RegelungWirdNichtUnterstuetzt()
        {
            return new Talrovel.Messages.Contracts.DitaText("The selected control type is not supported.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"Please check the settings you have made."), "TW_RegelungWirdNichtUnterstuetzt");
        }
        
        /// <summary>
        /// Fixed message whose summary and detail are the same sentence. The non-ASCII letters in
        /// the method name are valid in C# identifiers and are carried into the key string as well.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_RückflussverhindererVorHygienespülung()
        {
            return new Talrovel.Messages.Contracts.DitaText("A backflow preventer upstream of a sanitary flush is not permitted.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"A backflow preventer upstream of a sanitary flush is not permitted."), "TW_RückflussverhindererVorHygienespülung");
        }
        
        /// <summary>
        /// mischverbraucherTyp is shown in parentheses; "washbasin" gives "The required scalding
        /// protection is not complied with at the tapping points (washbasin)." followed by the
        /// standard reference. The detail names a thermostatic mixer as the remedy.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_VerbruehSchutzFehlt(string mischverbraucherTyp)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("The required scalding protection is not complied with at the tapping points ({0}). [DIN EN 806-2 | Para. 9.3]", (object)mischverbraucherTyp), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)string.Format("A thermostatic mixer must be used to ensure the required scalding protection.", (object)mischverbraucherTyp)), "TW_VerbruehSchutzFehlt");
        }
        
        /// <summary>
        /// Success counterpart of the scalding message; it takes no values, and its detail drops
        /// the standard reference from the summary.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_VerbruehSchutzFehlt_Success()
        {
            return new Talrovel.Messages.Contracts.DitaText("The required protection against scalding at the tapping points is complied with. [DIN EN 806-2 | Para. 9.3]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"The required scalding protection at the tapping points is complied with."), "TW_VerbruehSchutzFehlt_Success");
        }
        
        /// <summary>
        /// Fixed success message for the water-treatment check; the summary adds a standard
        /// reference, and the key keeps the umlaut of the method name.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText TW_WasserhärteValidierung_Success()
        {
            return new Talrovel.Messages.Contracts.DitaText("Water treatment measures to prevent stone formation have been taken into account. [DIN 1988-200 para. 12.3.2]", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"Water treatment measures to prevent stone formation have been taken into account."), "TW_WasserhärteValidierung_Success");
        }
        
        /// <summary>
        /// Fixed message with identical summary and detail and no bracketed tag, giving the user no
        /// location or remedy beyond the sentence itself.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UengueltigeRingleitungGefunden()
        {
            return new Talrovel.Messages.Contracts.DitaText("Invalid ring pipe found.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"Invalid ring pipe found."), "UengueltigeRingleitungGefunden");
        }
        
        /// <summary>
        /// Fixed message for a ring whose outgoing and incoming pipes meet without any consumer
        /// pipe between them; the long method name is repeated verbatim as the key.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt()
        {
            return new Talrovel.Messages.Contracts.DitaText("Ring short circuit: no outgoing consumer pipe was found between the outgoing and incoming pipes of a ring.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"Please check the pipe routing."), "UengueltigerRing_EineDirekteVerbindungVonAbgangUndZugangEinesStroemungsteilersIstNichtErlaubt");
        }
        
        /// <summary>
        /// Fixed cold-water message about circulation pipes behind a ring; the summary and the
        /// detail use the same sentence.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UngueltigePwcZirkulationHinterRing()
        {
            return new Talrovel.Messages.Contracts.DitaText("Circulation pipes without their own cold water cooler are not permitted behind a ring.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"Circulation pipes without their own cold water cooler are not permitted behind a ring."), "UngueltigePwcZirkulationHinterRing");
        }
        
        /// <summary>
        /// Hot-water counterpart of the previous method, differing only in the heater named and in
        /// the key.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UngueltigePwhZirkulationHinterRing()
        {
            return new Talrovel.Messages.Contracts.DitaText("Circulation pipes without their own DHW heater are not permitted behind a ring.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"Circulation pipes without their own DHW heater are not permitted behind a ring."), "UngueltigePwhZirkulationHinterRing");
        }
        
        /// <summary>
        /// The summary is terse, while the detail states where ring mains are supported and lists
        /// three checks in a ul element.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText UngueltigeRingleitungErkannt()
        {
            return new Talrovel.Messages.Contracts.DitaText("Invalid ring circuit or short circuit recognised.", string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)"Ring mains are only supported in the outlet of flow splitters or ring main T-pieces. Please check <ul>\r\n  <li>the cable routing for short circuits and insert overbends if necessary</li>\r\n  <li>whether there is a ring line T-piece in the ring lines without flow splitters</li>\r\n  <li>in the event of short circuits in the AB flushing technology, that an A-valve is installed before the flushing flow paths overlap</li>\r\n</ul>"), "UngueltigeRingleitungErkannt");
        }
        
        /// <summary>
        /// bauteilname, sollentnahme, sollausstosszeit, istentnahme and istausstosszeit fill {0} to
        /// {4}, the required pair and the current pair each joined by " | ". For example "shower",
        /// "0.1 l/s", "10 s", "0.05 l/s" and "20 s" give "Minimum requirement for shower: (0.1 l/s
        /// | 10 s) - Current: (0.05 l/s | 20 s)" before the bracketed reference.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText VerbraucherHatKomfortKlasseNull(string bauteilname, string sollentnahme, string sollausstosszeit, string istentnahme, string istausstosszeit)
        {
            // The detail holds two ul lists joined by plain text. Both are nested inside the
            // template's p element, and the leading spaces collapse when the page is rendered.
            return new Talrovel.Messages.Contracts.DitaText(string.Format("It is not possible to achieve a comfort class in accordance with VDI6003. Minimum requirement for {0}: ({1} | {2}) - Current: ({3} | {4}) [VDI 6003]", new object[] { bauteilname, sollentnahme, sollausstosszeit, istentnahme, istausstosszeit }), string.Format("\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>", (object)string.Format("       Please increase the extraction flow rate by:       <ul>\r\n  <li>Increasing the calculation flow rate</li>\r\n  <li>Increasing the available extraction pressure</li>\r\n</ul>       or reduce the non-circulating volume by       <ul>\r\n  <li>Reducing the nominal widths</li>\r\n  <li>Shortening the sections or connecting them more closely to the circulation system</li>\r\n</ul>", new object[] { bauteilname, sollentnahme, sollausstosszeit, istentnahme, istausstosszeit })), "VerbraucherHatKomfortKlasseNull");
        }
    }
}
