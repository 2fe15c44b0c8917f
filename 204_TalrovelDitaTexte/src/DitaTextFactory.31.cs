/*
 * Builds DitaText message objects from fixed Czech wording, each one pairing a plain-text sentence
 * with an HTML page that wraps a second sentence. Every factory method first formats its plain
 * text with the caller's string arguments. It then formats the HTML sentence the same way and
 * drops the result into the shared HtmlTextFormat template. Finally it passes nameof of itself as
 * the third constructor argument, so that value always equals the method's own name. The methods
 * share no state beyond the constant template and can be called in any order.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Composite-format template for the HTML variant, whose only placeholder is {0} inside the
        /// paragraph element. The CSS braces are doubled as {{ and }} so that string.Format emits
        /// literal braces instead of reading them as placeholders. Any new single brace added here
        /// would make every call throw FormatException.
        /// </summary>
        private const string HtmlTextFormat = "\r\n<html>\r\n  <head>\r\n    <META http-equiv=\"Content-Type\" content=\"text/html; charset=utf-8\">\r\n    <title></title>\r\n    <link rel=\"stylesheet\" type=\"text/css\" href=\"commonltr.css\">\r\n    <style type=\"text/css\">body {{ font-family: Segoe UI, sans-serif; font-size: 10pt; font-style: normal; }}</style>\r\n  </head>\r\n  <body>\r\n    <div class=\"body taskbody\">\r\n        <p class=\"p\">{0}</p>\r\n    </div>\r\n  </body>\r\n</html>";

        /// <summary>
        /// The plain text puts maxHoehenversprung at {0} and istHoehenversprung at {1}. For
        /// example, "5 m" and "6 m" yield "... {0} je překročena (skutečná: {1}) ..." with 5 m and
        /// 6 m filled in.
        /// </summary>
        public static DitaText AW_VakuumPumpeMaximaleLaengeSteigleitungen(string maxHoehenversprung, string istHoehenversprung)
        {
            // The inner HTML sentence has no placeholder, so string.Format ignores both surplus
            // arguments and the HTML text is the same for every input. The formatted sentence is
            // passed to the outer Format as an argument, not as a format string, so braces inside
            // it are not parsed again.
            return new DitaText(string.Format("Maximální celková výška skoků do výšky {0} je překročena (skutečná: {1}) [SELVEDEX]", maxHoehenversprung, istHoehenversprung), string.Format(HtmlTextFormat, string.Format("Tato výška musí zahrnovat všechny stoupačky na straně sání, svislé potrubí kvůli překážkám, dopravní kapsy a výšku svislého potrubí.", maxHoehenversprung, istHoehenversprung)),
                                                                 nameof(AW_VakuumPumpeMaximaleLaengeSteigleitungen));
        }

        public static DitaText AW_VakuumVentilAusserhalbSammelleitung()
        {
            // Neither text has parameters, so no inner Format is needed. The plain and HTML
            // sentences are worded differently.
            return new DitaText("Podtlakový ventil může být instalován pouze v rozdělovači. [SELVEDEX]", string.Format(HtmlTextFormat, "Vakuový ventil může být naplánován pouze v rozdělovači."),
                                                                 nameof(AW_VakuumVentilAusserhalbSammelleitung));
        }

        /// <summary>
        /// verfuegbarerDruck is placed into the same sentence for both variants. For example, "0,8
        /// bar" appears once in the plain text and once inside the HTML paragraph. A null argument
        /// is formatted as an empty string rather than causing an exception.
        /// </summary>
        public static DitaText AW_VerfuegbarerDruckZuKlein(string verfuegbarerDruck)
        {
            return new DitaText(string.Format("Dostupný geodetický tlak na cestě proudění z {0} není dostatečný.", verfuegbarerDruck), string.Format(HtmlTextFormat, string.Format("Dostupný geodetický tlak na cestě proudění z {0} není dostatečný.", verfuegbarerDruck)),
                                                                 nameof(AW_VerfuegbarerDruckZuKlein));
        }

        /// <summary>
        /// Only the plain text shows both values, as "{0} ({1})". With "2 m" and "3 m" it ends "...
        /// doporučení. 2 m (3 m).".
        /// </summary>
        public static DitaText AW_ZuLangerVersprungInFallleitung(string maxVersprungInMeter, string versprungInMeter)
        {
            // The HTML sentence references only {0}, the maximum, so versprungInMeter is accepted
            // but never appears in the HTML variant.
            return new DitaText(string.Format("Součet vodorovných posunů potrubí downpipe překračuje doporučení. {0} ({1}).", maxVersprungInMeter, versprungInMeter), string.Format(HtmlTextFormat, string.Format("Zkontrolujte typ úseku. V případě vodorovných posunů větších než {0} musí být sklon od vstupu do sekce k výstupu ze sekce menší než 10°.", maxVersprungInMeter, versprungInMeter)),
                                                                 nameof(AW_ZuLangerVersprungInFallleitung));
        }

        /// <summary>
        /// Plain and HTML text are built from the identical format string, with the component name
        /// at {0}.
        /// </summary>
        public static DitaText BauteilAnschlussPositionenSindIdentisch(string Bauteil)
        {
            return new DitaText(string.Format("Složka{0}' nelze zaznamenat, protože pozice připojení komponenty se neliší. To naznačuje problém se škálováním komponenty.", Bauteil), string.Format(HtmlTextFormat, string.Format("Složka{0}' nelze zaznamenat, protože pozice připojení komponenty se neliší. To naznačuje problém se škálováním komponenty.", Bauteil)),
                                                                 nameof(BauteilAnschlussPositionenSindIdentisch));
        }

        /// <summary>
        /// The plain text names the attribute at {0}. The HTML advice has no placeholder, so
        /// PropertyName appears only in the plain text.
        /// </summary>
        public static DitaText BauteilBeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return new DitaText(string.Format("Nastavení označení obsahuje atribut{0}', který není pro označovanou komponentu k dispozici.", PropertyName), string.Format(HtmlTextFormat, string.Format("Upravte prosím nastavení označování.", PropertyName)),
                                                                 nameof(BauteilBeschriftungsAttributNichtBerechenbar));
        }

        /// <summary>
        /// Both variants show the component name at {0} and the error details at {1}. fehlerDetails
        /// is inserted as given, and the format string adds a trailing full stop after it.
        /// </summary>
        public static DitaText BauteilDimensionierungNichtMoeglich(string bauteilName, string fehlerDetails)
        {
            return new DitaText(string.Format("Dimenzování součásti{0}' není možné: {1}.", bauteilName, fehlerDetails), string.Format(HtmlTextFormat, string.Format("Dimenzování součásti{0}' není možné: {1}.", bauteilName, fehlerDetails)),
                                                                 nameof(BauteilDimensionierungNichtMoeglich));
        }

        /// <summary>
        /// Anzahl_Bauteile is taken as a preformatted string, so the caller decides how the count
        /// is written. It appears only in the plain text, because the HTML sentence has no
        /// placeholder.
        /// </summary>
        public static DitaText BauteileSindNichtMitRohrnetzVerbunden(string Anzahl_Bauteile)
        {
            return new DitaText(string.Format("Celkově jsou komponenty {0} komponenty nejsou připojeny k potrubí.", Anzahl_Bauteile), string.Format(HtmlTextFormat, string.Format("Nepřipojené komponenty (spotřebiče) připojte k potrubní síti přesvědčivě.", Anzahl_Bauteile)),
                                                                 nameof(BauteileSindNichtMitRohrnetzVerbunden));
        }

        /// <summary>
        /// Both variants name the component at {0} and the output connection at {1}. Each value is
        /// wrapped in single quotes in both.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangAlsEingang(string Bauteil, string AusgangsAnschluss)
        {
            return new DitaText(string.Format("Složka '{0}' je připojena nesprávně: výstupní připojení '{1}' nemůže být vstupem.", Bauteil, AusgangsAnschluss), string.Format(HtmlTextFormat, string.Format("Složka '{0}' je připojena nesprávně: výstupní připojení '{1}' nemůže být vstupem.", Bauteil, AusgangsAnschluss)),
                                                                 nameof(BauteilFalschAngeschlossen_AusgangAlsEingang));
        }

        /// <summary>
        /// This is the single-argument counterpart of the method above, with the component at {0}
        /// in both variants and no connection name.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein(string Bauteil)
        {
            return new DitaText(string.Format("Složka '{0}' je připojena nesprávně: Výstup do zátěže nemůže být vstupem.", Bauteil), string.Format(HtmlTextFormat, string.Format("Složka '{0}' je připojena nesprávně: Výstup do zátěže nemůže být vstupem.", Bauteil)),
                                                                 nameof(BauteilFalschAngeschlossen_AusgangZumVerbraucherKannKeinEingangSein));
        }

        /// <summary>
        /// This mirrors BauteilFalschAngeschlossen_AusgangAlsEingang with the roles reversed: the
        /// input connection name goes in {1}.
        /// </summary>
        public static DitaText BauteilFalschAngeschlossen_EingangAlsAusgang(string Bauteil, string EingangsAnschluss)
        {
            return new DitaText(string.Format("Složka '{0}' je připojena nesprávně: Vstupní připojení '{1}' nemůže být výstupem.", Bauteil, EingangsAnschluss), string.Format(HtmlTextFormat, string.Format("Složka '{0}' je připojena nesprávně: Vstupní připojení '{1}' nemůže být výstupem.", Bauteil, EingangsAnschluss)),
                                                                 nameof(BauteilFalschAngeschlossen_EingangAlsAusgang));
        }

        /// <summary>
        /// The count comes first and the component type second. For example, "3" and "Ventil"
        /// produce a plain text that starts with "3 Komponenta(y)". The HTML advice uses neither
        /// argument.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut(string Bauteilanzahl, string Bauteil)
        {
            return new DitaText(string.Format("{0} Komponenta(y) typu{1}' jsou instalovány proti směru proudění.", Bauteilanzahl, Bauteil), string.Format(HtmlTextFormat, string.Format("Upravte zarovnání nebo použijte funkci \"Otočit\" ve zprávě.", Bauteilanzahl, Bauteil)),
                                                                 nameof(BauteilIstFalschHerumEingebaut));
        }

        /// <summary>
        /// The success counterpart of BauteilIstFalschHerumEingebaut. It has its own key, taken
        /// from its own method name, so callers can tell the two outcomes apart.
        /// </summary>
        public static DitaText BauteilIstFalschHerumEingebaut_Success()
        {
            return new DitaText("Všechny součásti byly nakresleny podle směru toku.", string.Format(HtmlTextFormat, "Všechny součásti byly nakresleny podle směru toku."),
                                                                 nameof(BauteilIstFalschHerumEingebaut_Success));
        }

        /// <summary>
        /// The component appears only in the plain text. The HTML variant is a generic request to
        /// connect the component.
        /// </summary>
        public static DitaText BauteilIstNichtMitRohrnetzVerbunden(string bauteil)
        {
            return new DitaText(string.Format("Složka{0}' není připojena k potrubní síti.", bauteil), string.Format(HtmlTextFormat, string.Format("Připojte prosím komponentu k potrubní síti.", bauteil)),
                                                                 nameof(BauteilIstNichtMitRohrnetzVerbunden));
        }

        /// <summary>
        /// Both type names are placed in the same sentence in both variants, the first at {0} and
        /// the second at {1}.
        /// </summary>
        public static DitaText BauteilKannNichtSoVerwendetWerden(string Bauteiltyp1, string Bauteiltyp2)
        {
            return new DitaText(string.Format("Typ součásti{0}' nelze použít jako {1} nelze použít.", Bauteiltyp1, Bauteiltyp2), string.Format(HtmlTextFormat, string.Format("Typ součásti{0}' nelze použít jako {1} nelze použít.", Bauteiltyp1, Bauteiltyp2)),
                                                                 nameof(BauteilKannNichtSoVerwendetWerden));
        }

        /// <summary>
        /// This uses the same text for both variants, with the component name at {0}.
        /// </summary>
        public static DitaText BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden(string Bauteil)
        {
            return new DitaText(string.Format("Složka{0}' nemohla být vytvořena knihovnou komponent.", Bauteil), string.Format(HtmlTextFormat, string.Format("Složka{0}' nemohla být vytvořena knihovnou komponent.", Bauteil)),
                                                                 nameof(BauteilKonnteNichtVonDerBauteilbibliothekErstelltWerden));
        }

        /// <summary>
        /// This takes no parameters. The plain text states the problem, while the HTML variant
        /// carries a separate routing instruction.
        /// </summary>
        public static DitaText BauteilKreuzungsPunktWirdNichtUnterstuetzt()
        {
            return new DitaText("Nepodporovaný bod křížení.", string.Format(HtmlTextFormat, "Opravte vedení kabelů tak, aby se snížil počet zásuvek nebo aby přes křížový bod nebyl veden žádný kabel."),
                                                                 nameof(BauteilKreuzungsPunktWirdNichtUnterstuetzt));
        }

        /// <summary>
        /// bauteil leads the sentence at {0}, and both variants are identical.
        /// </summary>
        public static DitaText BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar(string bauteil)
        {
            return new DitaText(string.Format("{0} není k dispozici ve jmenovité šířce úseku. Musel být zvolen menší rozměr.", bauteil), string.Format(HtmlTextFormat, string.Format("{0} není k dispozici ve jmenovité šířce úseku. Musel být zvolen menší rozměr.", bauteil)),
                                                                 nameof(BauteilProduktInTeilstreckenNennweiteNichtVerfuegbar));
        }

        /// <summary>
        /// The plain text shows the component at {0} and the product sequence at {1}. The HTML
        /// advice ignores both arguments.
        /// </summary>
        public static DitaText BauteilProduktNichtVerfuegbar(string bauteil, string produktfolge)
        {
            return new DitaText(string.Format("Posloupnost produktů definovaná v komponentě ({0}) není k dispozici v aktuální konfiguraci materiálu ({1}).", bauteil, produktfolge), string.Format(HtmlTextFormat, string.Format("Zrušte nastavení nebo změňte konfiguraci materiálu.", bauteil, produktfolge)),
                                                                 nameof(BauteilProduktNichtVerfuegbar));
        }

        /// <summary>
        /// Four values fill the placeholders in order: the component at {0}, the actual volume flow
        /// at {1}, and the curve minimum and maximum at {2} and {3}. They are strings, so any units
        /// or rounding must already be applied by the caller.
        /// </summary>
        public static DitaText BauteilWirdAusserhalbSeinerKennlinieBetrieben(string Bauteil, string tatsaechlicher_Volumenstrom, string minimaler_Volumenstrom_nach_Kennlinie, string maximaler_Volumenstrom_nach_Kennlinie)
        {
            // The same four-placeholder format string is used twice, once for the plain text and
            // once inside the HTML template, so changing one copy without the other makes the
            // variants diverge.
            return new DitaText(string.Format("Komponenta oddílu{0}' je provozován mimo svou charakteristickou křivku. Částečný úsekový objemový tok: {1}. Minimum charakteristické křivky: {2}. Maximální hodnota: : {3}.", Bauteil, tatsaechlicher_Volumenstrom, minimaler_Volumenstrom_nach_Kennlinie, maximaler_Volumenstrom_nach_Kennlinie), string.Format(HtmlTextFormat, string.Format("Komponenta oddílu{0}' je provozován mimo svou charakteristickou křivku. Částečný úsekový objemový tok: {1}. Minimum charakteristické křivky: {2}. Maximální hodnota: : {3}.", Bauteil, tatsaechlicher_Volumenstrom, minimaler_Volumenstrom_nach_Kennlinie, maximaler_Volumenstrom_nach_Kennlinie)),
                                                                 nameof(BauteilWirdAusserhalbSeinerKennlinieBetrieben));
        }

        /// <summary>
        /// This mixing-process message has no parameters, and its plain and HTML sentences are
        /// identical.
        /// </summary>
        public static DitaText BeimischverfahrenBittePruefenSieDieSchaltung()
        {
            return new DitaText("Proces míchání: Zkontrolujte obvod. Cirkulační okruh odbočné části nemohl být jednoznačně přiřazen k cirkulačnímu okruhu. Možná špatně nastavený bypass?", string.Format(HtmlTextFormat, "Proces míchání: Zkontrolujte obvod. Cirkulační okruh odbočné části nemohl být jednoznačně přiřazen k cirkulačnímu okruhu. Možná špatně nastavený bypass?"),
                                                                 nameof(BeimischverfahrenBittePruefenSieDieSchaltung));
        }

        /// <summary>
        /// Both variants hold the same fixed sentence about the mixing process allowing only a
        /// single two-way branch.
        /// </summary>
        public static DitaText BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich()
        {
            return new DitaText("Proces přimíchávání: Je možné pouze jedno větvení na 2 cesty. Pokud si to přejete, umístěte prosím několik T-kusů za sebou.", string.Format(HtmlTextFormat, "Proces přimíchávání: Je možné pouze jedno větvení na 2 cesty. Pokud si to přejete, umístěte prosím několik T-kusů za sebou."),
                                                                 nameof(BeimischverfahrenEsIstNurEineEinfacheVerzweigungIn2WegeMoeglich));
        }

        /// <summary>
        /// This is another parameterless mixing-process message that uses the same sentence in both
        /// variants.
        /// </summary>
        public static DitaText BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf()
        {
            return new DitaText("Proces míchání: Dílčí průtoková sekce se větví na dvě 2 proudové cesty. V tomto bodě nelze připojit cirkulační obtok. Připojte obtok v jiném bodě.", string.Format(HtmlTextFormat, "Proces míchání: Dílčí průtoková sekce se větví na dvě 2 proudové cesty. V tomto bodě nelze připojit cirkulační obtok. Připojte obtok v jiném bodě."),
                                                                 nameof(BeimischverfahrenVorlaufTeilstreckeTeiltSichAuf));
        }

        /// <summary>
        /// Nennweite is placed after "DN" in both variants. For example, "50" yields "... v DN
        /// 50.".
        /// </summary>
        public static DitaText BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten(string Nennweite)
        {
            return new DitaText(string.Format("Při přechodu do dalšího tlakového stupně není zachováno konstantní zúžení potrubí. Pokračujte s potrubím v DN {0}.", Nennweite), string.Format(HtmlTextFormat, string.Format("Při přechodu do dalšího tlakového stupně není zachováno konstantní zúžení potrubí. Pokračujte s potrubím v DN {0}.", Nennweite)),
                                                                 nameof(BeimUebergangZurNaechstenDruckstufeWirdDieRohrverjuengungNichtEingehalten));
        }

        /// <summary>
        /// This shares its HTML advice with BauteilBeschriftungsAttributNichtBerechenbar, but its
        /// plain text refers to a labelled object instead of a component.
        /// </summary>
        public static DitaText BeschriftungsAttributNichtBerechenbar(string PropertyName)
        {
            return new DitaText(string.Format("Nastavení označení obsahuje atribut{0}', který není pro označovaný objekt k dispozici.", PropertyName), string.Format(HtmlTextFormat, string.Format("Upravte prosím nastavení označování.", PropertyName)),
                                                                 nameof(BeschriftungsAttributNichtBerechenbar));
        }

        /// <summary>
        /// The template name goes at {0} and the error message at {1}. In the plain text both are
        /// inserted exactly as given.
        /// </summary>
        public static DitaText BeschriftungsVorlageKannNichtGeladenWerden(string Beschriftungsvorlage, string Fehlermeldung)
        {
            // This is the one method here that HTML-encodes its arguments before placing them in
            // the markup. Characters such as < or & in a template name or error message therefore
            // appear as text and do not become tags. The plain-text variant still receives the
            // unencoded values.
            return new DitaText(string.Format("Šablona pro označování{0}' nelze načíst: {1}", Beschriftungsvorlage, Fehlermeldung), string.Format(HtmlTextFormat, string.Format("Šablona pro označování{0}' nelze načíst: {1}", System.Net.WebUtility.HtmlEncode(Beschriftungsvorlage), System.Net.WebUtility.HtmlEncode(Fehlermeldung))),
                                                                 nameof(BeschriftungsVorlageKannNichtGeladenWerden));
        }

        /// <summary>
        /// The plain text lists the component, the maximum temperature and the medium temperature
        /// at {0}, {1} and {2}. For example, "120" and "130" appear as "(max. 120 / médium 130)".
        /// The HTML advice uses none of them.
        /// </summary>
        public static DitaText BetriebstemperaturUeberschritten(string bauteil, string maximaleBetriebstemperaturInGradC, string mediumTemperaturInGradC)
        {
            return new DitaText(string.Format("Teplota média překračuje maximální provozní teplotu součásti '{0}' (max. {1} / médium {2}).", bauteil, maximaleBetriebstemperaturInGradC, mediumTemperaturInGradC), string.Format(HtmlTextFormat, string.Format("Vyměňte výrobek.", bauteil, maximaleBetriebstemperaturInGradC, mediumTemperaturInGradC)),
                                                                 nameof(BetriebstemperaturUeberschritten));
        }

        /// <summary>
        /// anzahl appears only in the plain text, right after its opening phrase. The HTML variant
        /// gives fixed advice about the pipe series or material.
        /// </summary>
        public static DitaText Bogenelement(string anzahl)
        {
            return new DitaText(string.Format("Byly zjištěny tyto skutečnosti {0} Byly nalezeny zakřivené prvky, jejichž trubku nelze ohýbat.", anzahl), string.Format(HtmlTextFormat, string.Format("Zkontrolujte nastavenou řadu trubek nebo vyberte jiný materiál ohýbatelných trubek.", anzahl)),
                                                                 nameof(Bogenelement));
        }

        /// <summary>
        /// This takes no parameters, and the same bypass sentence fills both the plain and HTML
        /// text.
        /// </summary>
        public static DitaText BypassleitungMitFalschemRuecklaufVerbunden()
        {
            return new DitaText("Obtokové potrubí není připojeno ke zpětnému potrubí stejného hydraulického okruhu.", string.Format(HtmlTextFormat, "Obtokové potrubí není připojeno ke zpětnému potrubí stejného hydraulického okruhu."),
                                                                 nameof(BypassleitungMitFalschemRuecklaufVerbunden));
        }
    }
}
