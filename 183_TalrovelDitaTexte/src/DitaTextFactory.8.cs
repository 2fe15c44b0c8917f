/*
 * Builds the Dutch-language DitaText messages for checks on heating, cooling and inliner pipe
 * networks. Each static method returns a new object made from three parts: a one-line summary, an
 * HTML page, and a key string equal to the method's own name. Every HTML page uses the same
 * template, in which string.Format replaces {0} with a detail paragraph. That paragraph is either
 * the summary again or a separate hint. Arguments arrive as already formatted strings and are
 * inserted as given, and a null argument is formatted as an empty string. The methods share no
 * state, so they can be called in any order, and each call yields a fresh object.
 */
namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Takes the share as text and places it directly before a literal percent sign, so "85"
        /// yields "De warmte-opwekking dekt 85% van de maximale vraag." in both the summary and the
        /// HTML paragraph. A value that already ends in a percent sign would show the sign twice.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_QAbgabeWaermeErzeugerAnteilBedarf(string anteilInProzent)
        {
            // The summary is formatted twice, once as the first constructor argument and once as
            // the {0} value of the HTML template, so both parts always carry the same sentence.
            // The doubled braces in the style rule are escapes that Format turns into single
            // braces; a single brace there would make Format throw a FormatException.
            return new Talrovel.Messages.Contracts.DitaText(string.Format("De warmte-opwekking dekt {0}% van de maximale vraag.", anteilInProzent), string.Format(
@"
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
</html>"
            , string.Format("De warmte-opwekking dekt {0}% van de maximale vraag.", anteilInProzent)), "HZ_QAbgabeWaermeErzeugerAnteilBedarf");
        }
        /// <summary>
        /// Takes no arguments. The summary says no output has been entered for the heat generator.
        /// The HTML paragraph is a different, longer sentence adding that the pipe network is sized
        /// only from the total output of the consumers.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_QAbgabeWaermeErzeugerNichtAngegeben()
        {
            // The outer Format is still needed although the summary is constant, because it fills
            // {0} with the detail sentence and collapses the escaped braces of the template.
            return new Talrovel.Messages.Contracts.DitaText("Voor de warmte-opwekking is nog geen vermogen ingevoerd.", string.Format(
@"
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
</html>"
            , "Het vermogen van de warmte-opwekking is niet gespecificeerd. Het leidingnet is alleen gedimensioneerd op basis van het totale vermogen van de verbruikers."), "HZ_QAbgabeWaermeErzeugerNichtAngegeben");
        }
        /// <summary>
        /// Fills two placeholders in order: generator output first, largest consumer second. The
        /// sentence adds no unit, so "12 kW" and "15 kW" appear exactly as passed, inside the
        /// parentheses. Swapping the arguments would turn the comparison around in the shown text.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_QAbgabeWaermeErzeugerZuKlein(string erzeugerLeistungInkW, string verbraucherLeistungInkW)
        {
            // Summary and detail are built from the same format string and argument pair, so a
            // wording change has to be made in both calls to keep them equal.
            return new Talrovel.Messages.Contracts.DitaText(string.Format("Het vermogen van de warmte-opwekking ({0}) is niet voldoende om de grootste verbruiker ({1}) te voeden.", erzeugerLeistungInkW, verbraucherLeistungInkW), string.Format(
@"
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
</html>"
            , string.Format("Het vermogen van de warmte-opwekking ({0}) is niet voldoende om de grootste verbruiker ({1}) te voeden.", erzeugerLeistungInkW, verbraucherLeistungInkW)), "HZ_QAbgabeWaermeErzeugerZuKlein");
        }
        /// <summary>
        /// The summary puts bauteilName inside quotes. The detail sentence has no placeholder, so
        /// string.Format ignores the extra argument there, and the HTML paragraph is the same for
        /// every component.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_RegulierVentilNichtEinstellbar(string bauteilName)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("De inregelafsluiter '{0}' kan niet worden ingesteld, controleer het component.", bauteilName), string.Format(
@"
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
</html>"
            , string.Format("Aanpassing van dit onderdeel is niet mogelijk.", bauteilName)), "HZ_RegulierVentilNichtEinstellbar");
        }
        /// <summary>
        /// Names the valve in the first quoted slot and the Xp band in the second. Summary and HTML
        /// paragraph are built from the same format string, so an edit to the wording must be made
        /// in both places to keep them equal.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_RegulierVentilXpBandError(string bauteilName, string regelDifferenz)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("De thermostatische afsluiter '{0}' ondersteunt de XP-band van '{1}' niet. Selecteer een andere thermostatische afsluiter of XP-band.", bauteilName, regelDifferenz), string.Format(
@"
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
</html>"
            , string.Format("De thermostatische afsluiter '{0}' ondersteunt de XP-band van '{1}' niet. Selecteer een andere thermostatische afsluiter of XP-band.", bauteilName, regelDifferenz)), "HZ_RegulierVentilXpBandError");
        }
        /// <summary>
        /// Parameterless. The same literal sentence is used as summary and as detail paragraph,
        /// stating that a short pipe section must be planned between the end component and a
        /// distributor.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_RohrstueckZwischenStopfenUndVerteiler()
        {
            return new Talrovel.Messages.Contracts.DitaText("Om softwaretechnische redenen moet er een (korte) pijpsectie worden gepland tussen het eindcomponent en een verdeler.", string.Format(
@"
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
</html>"
            , "Om softwaretechnische redenen moet er een (korte) pijpsectie worden gepland tussen het eindcomponent en een verdeler."), "HZ_RohrstueckZwischenStopfenUndVerteiler");
        }
        /// <summary>
        /// The summary reports that sections cannot be sized because no mass flow can be
        /// determined. The HTML paragraph holds only the short hint to check the drawn network.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_TeilstreckenMassenstromNichtGesetzt()
        {
            return new Talrovel.Messages.Contracts.DitaText("Gedeeltelijke secties kunnen niet worden ontworpen omdat er geen massastroom kan worden bepaald.", string.Format(
@"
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
</html>"
            , "Controleer het getekende netwerk."), "HZ_TeilstreckenMassenstromNichtGesetzt");
        }
        /// <summary>
        /// Summary and detail are the identical literal, so the HTML body repeats the one-line
        /// message word for word.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_TeilstreckeOhneMassenstrom()
        {
            return new Talrovel.Messages.Contracts.DitaText("Doorsnede zonder massastroom: controleer het getekende netwerk.", string.Format(
@"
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
</html>"
            , "Doorsnede zonder massastroom: controleer het getekende netwerk."), "HZ_TeilstreckeOhneMassenstrom");
        }
        /// <summary>
        /// Quotes the valve maker in the first slot and the regulator maker in the second, in the
        /// summary only. The HTML detail has no placeholders, so both arguments are dropped there;
        /// it asks the user to check certification and possible extra accessories.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_ThermostatkopfPasstNichtZumVentil(string ventilhersteller, string reglerhersteller)
        {
            // The inner Format call on the detail text returns that text unchanged, because it has
            // no braces; only the outer template call substitutes anything.
            return new Talrovel.Messages.Contracts.DitaText(string.Format("De fabrikantcombinatie van afsluiter '{0}' en regelaar '{1}' moet worden gecontroleerd.", ventilhersteller, reglerhersteller), string.Format(
@"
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
</html>"
            , string.Format("Controleer of deze combinatie certificaat heeft en of er eventueel extra toebehoren nodig zijn.", ventilhersteller, reglerhersteller)), "HZ_ThermostatkopfPasstNichtZumVentil");
        }
        /// <summary>
        /// Parameterless message for a pipe route that combines hydraulic sections in a way the
        /// text calls not allowed. Its detail paragraph is the short hint to check the network.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_UngueltigeLeitungsfuehrung()
        {
            return new Talrovel.Messages.Contracts.DitaText("Onjuiste leidingtracé met niet-toegestane combinatie van hydraulische secties.", string.Format(
@"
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
</html>"
            , "Controleer het netwerk."), "HZ_UngueltigeLeitungsfuehrung");
        }
        /// <summary>
        /// Appends kvWert after a colon, so "0" yields "De component heeft een ongeldige KV-waarde:
        /// 0.". The detail sentence has no {0}, so the value shows only in the summary.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_UngueltigerKvWert(string kvWert)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("De component heeft een ongeldige KV-waarde: {0}.", kvWert), string.Format(
@"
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
</html>"
            , string.Format("Controleer de KV-waarde die is ingesteld voor de component.", kvWert)), "HZ_UngueltigerKvWert");
        }
        /// <summary>
        /// The summary states that the flow and return of a consumer must connect to the control
        /// equipment of the same hydraulic part. The detail rephrases this as a request to check
        /// that both are on the same control equipment.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten()
        {
            return new Talrovel.Messages.Contracts.DitaText("De voor- en terugloop van de verbruiker moeten worden aangesloten op de regeltechniek van hetzelfde hydraulische deel.", string.Format(
@"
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
</html>"
            , "Controleer of de voor- en terugloop van de verbruiker op dezelfde regeltechniek zijn aangesloten."), "HZ_VerbraucherAnUnterschiedlichenHydraulischenAbschnitten");
        }
        /// <summary>
        /// Inserts bauteilName as the consumer type in quotes, in the summary only. The detail line
        /// has no placeholder and states that a consumer must be either not connected at all or
        /// fully connected. The key keeps the ä of the method name, so any lookup by key must match
        /// that character.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_VerbraucherNichtVollständigAngeschlossen(string bauteilName)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("De verbruiker van het type '{0}' is niet volledig aangesloten.", bauteilName), string.Format(
@"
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
</html>"
            , string.Format("Een verbruiker moet helemaal niet of volledig aangesloten zijn.", bauteilName)), "HZ_VerbraucherNichtVollständigAngeschlossen");
        }
        /// <summary>
        /// Quotes the consumer given in bauteil in the summary. The detail asks the user to adjust
        /// the output at the consumer and ignores the argument, because its format string has no
        /// placeholder.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_VerbraucherOhneLeistung(string bauteil)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("Er is geen vermogen ingevoerd in de verbruiker '{0}'.", bauteil), string.Format(
@"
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
</html>"
            , string.Format("Pas het vermogen aan bij de verbruiker.", bauteil)), "HZ_VerbraucherOhneLeistung");
        }
        /// <summary>
        /// Expects the primary flow temperature first and the secondary second, matching the
        /// sentence that the primary must exceed the secondary. Temperatures are inserted as given
        /// text, so any unit must already be part of them. The detail paragraph ignores both and
        /// points to the temperatures at the heat exchanger inlet and outlet.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText HZ_WT_PrimaerGroesserSekundaerTemperatur(string primäreVorlaufTemperatur, string sekundäreVorlaufTemperatur)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("De primaire aanvoertemperatuur {0} moet groter zijn dan de secundaire aanvoertemperatuur {1}.", primäreVorlaufTemperatur, sekundäreVorlaufTemperatur), string.Format(
@"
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
</html>"
            , string.Format("Controleer de temperaturen bij de inlaat en uitlaat van de warmtewisselaar.", primäreVorlaufTemperatur, sekundäreVorlaufTemperatur)), "HZ_WT_PrimaerGroesserSekundaerTemperatur");
        }
        /// <summary>
        /// Fixed texts: the summary reports that the circulation line has no pump, and the detail
        /// asks the user to add one.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText InDemZirkulationskreisWurdeKeinePumpeGefunden()
        {
            return new Talrovel.Messages.Contracts.DitaText("Er is geen pomp in de circulatieleiding.", string.Format(
@"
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
</html>"
            , "Voeg een pomp toe aan de circulatieleiding."), "InDemZirkulationskreisWurdeKeinePumpeGefunden");
        }
        /// <summary>
        /// Both parts come from one format string with the component in quotes, so a bauteil of "X"
        /// reads "Ongeldige component: 'X' in inliner-sectie." in each. A null argument would leave
        /// empty quotes.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText InlinerBauteilUngueltig(string bauteil)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("Ongeldige component: '{0}' in inliner-sectie.", bauteil), string.Format(
@"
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
</html>"
            , string.Format("Ongeldige component: '{0}' in inliner-sectie.", bauteil)), "InlinerBauteilUngueltig");
        }
        /// <summary>
        /// Covers an inliner head component whose matching base component is absent. Summary and
        /// detail are the same literal.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText InlinerFussbauteilFehlt()
        {
            return new Talrovel.Messages.Contracts.DitaText("Er is een inliner header component zonder overeenkomstige basiscomponent.", string.Format(
@"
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
</html>"
            , "Er is een inliner header component zonder overeenkomstige basiscomponent."), "InlinerFussbauteilFehlt");
        }
        /// <summary>
        /// Rejects insulation on the inner pipe; the one sentence serves as both summary and
        /// detail.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText InlinerInnenRohrGedaemmt()
        {
            return new Talrovel.Messages.Contracts.DitaText("De binnenbuis mag niet geïsoleerd worden.", string.Format(
@"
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
</html>"
            , "De binnenbuis mag niet geïsoleerd worden."), "InlinerInnenRohrGedaemmt");
        }
        /// <summary>
        /// Separate from InlinerInnenRohrGedaemmt: this message covers pre-insulated pipe material
        /// assigned to the inliner inner pipe, not insulation added to it.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText InlinerInnenRohrVorGedaemmt()
        {
            return new Talrovel.Messages.Contracts.DitaText("Er mag geen voorgeïsoleerd leidingmateriaal worden toegewezen aan de inliner binnenleiding.", string.Format(
@"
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
</html>"
            , "Er mag geen voorgeïsoleerd leidingmateriaal worden toegewezen aan de inliner binnenleiding."), "InlinerInnenRohrVorGedaemmt");
        }
        /// <summary>
        /// Counterpart of InlinerFussbauteilFehlt for the reverse case, a base component without
        /// its matching head component. Both texts are identical.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText InlinerKopfbauteilFehlt()
        {
            return new Talrovel.Messages.Contracts.DitaText("Er is een inliner basiscomponent zonder overeenkomstige hoofdcomponent.", string.Format(
@"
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
</html>"
            , "Er is een inliner basiscomponent zonder overeenkomstige hoofdcomponent."), "InlinerKopfbauteilFehlt");
        }
        /// <summary>
        /// Puts the inner pipe length in the first pair of parentheses and the outer length,
        /// described as the sum of the casing pipes, in the second. Both parts use the same format,
        /// so values such as "12.0 m" and "11.5 m" appear in summary and HTML alike.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText InlinerLaengeUngueltig(string innenrohrlaenge, string aussenrohrlaenge)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("De lengte van de inliner-sectie ({0}) komt niet overeen met de som van de bekledingsbuizen ({1}).", innenrohrlaenge, aussenrohrlaenge), string.Format(
@"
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
</html>"
            , string.Format("De lengte van de inliner-sectie ({0}) komt niet overeen met de som van de bekledingsbuizen ({1}).", innenrohrlaenge, aussenrohrlaenge)), "InlinerLaengeUngueltig");
        }
        /// <summary>
        /// Shows the two differing pipes as '{0}' != '{1}' for consecutive inliner sections.
        /// Argument order only decides which side of the != each pipe lands on.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText InlinerRohreMuessenGleichSein(string rohr1, string rohr2)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("Verschillende leidingen voor twee opeenvolgende inliner secties: '{0}' != '{1}'.", rohr1, rohr2), string.Format(
@"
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
</html>"
            , string.Format("Verschillende leidingen voor twee opeenvolgende inliner secties: '{0}' != '{1}'.", rohr1, rohr2)), "InlinerRohreMuessenGleichSein");
        }
        /// <summary>
        /// Reports an internal error in which the component for Symbol could not be created, with
        /// Ursache in parentheses as the cause. Summary and detail share the format string, so the
        /// cause text is repeated in the HTML.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_BauteilFuerSymbolKannNichtErstelltWerden(string Symbol, string Ursache)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("Interne fout: De component {0} kan niet worden aangemaakt. (Oorzaak: {1})", Symbol, Ursache), string.Format(
@"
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
</html>"
            , string.Format("Interne fout: De component {0} kan niet worden aangemaakt. (Oorzaak: {1})", Symbol, Ursache)), "Internal_BauteilFuerSymbolKannNichtErstelltWerden");
        }
        /// <summary>
        /// Parameterless internal error about the computed minimum nominal diameter not being set
        /// in the consumer of the pressure regulation unit. The same literal fills summary and
        /// detail.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit()
        {
            return new Talrovel.Messages.Contracts.DitaText("Interne fout: berekende minimale nominale diameter niet ingesteld in de verbruiker van de drukregeleenheid", string.Format(
@"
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
</html>"
            , "Interne fout: berekende minimale nominale diameter niet ingesteld in de verbruiker van de drukregeleenheid"), "Internal_BerechneteMindestnennweiteNichtGesetztImVerbraucherDerDruckRegulierungseinheit");
        }
        /// <summary>
        /// Places the node ID first and the network second. Summary and detail use the same format,
        /// so both carry the two values.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk(string Knoten, string Netzwerk)
        {
            return new Talrovel.Messages.Contracts.DitaText(string.Format("Een ander knooppunt met de ID {0} bevindt zich al in het netwerk {1}.", Knoten, Netzwerk), string.Format(
@"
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
</html>"
            , string.Format("Een ander knooppunt met de ID {0} bevindt zich al in het netwerk {1}.", Knoten, Netzwerk)), "Internal_EinAndererKnotenBefindetSichBereitsImNetzwerk");
        }
        /// <summary>
        /// The summary says the configuration set for room drawing cannot be loaded. The detail
        /// tells the user to activate the room drawing tool view and check that set. The key is in
        /// English, unlike the German keys around it, and still equals the method name.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText InvalidRoomConfiguration()
        {
            return new Talrovel.Messages.Contracts.DitaText("De ingestelde configuratie voor de kamer voor ruimtetekenen kan niet worden geladen.", string.Format(
@"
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
</html>"
            , "Activeer de toolview 'Ruimtetekening' en controleer de configuratieset voor de ruimte."), "InvalidRoomConfiguration");
        }
        /// <summary>
        /// The one literal, which says every flow path must end at a consumer, is used as both
        /// summary and HTML paragraph.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText JederFliesswegMussGenauEinEndbauteilEnthalten()
        {
            return new Talrovel.Messages.Contracts.DitaText("Elk stromingstraject moet eindigen bij een verbruiker.", string.Format(
@"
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
</html>"
            , "Elk stromingstraject moet eindigen bij een verbruiker."), "JederFliesswegMussGenauEinEndbauteilEnthalten");
        }
        /// <summary>
        /// Companion of JederFliesswegMussGenauEinEndbauteilEnthalten for the start of a path. Its
        /// text requires exactly one start component, and summary and detail match.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText JederFliesswegMussGenauEinStartbauteilEnthalten()
        {
            return new Talrovel.Messages.Contracts.DitaText("Elk stromingstraject moet precies één startcomponent bevatten.", string.Format(
@"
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
</html>"
            , "Elk stromingstraject moet precies één startcomponent bevatten."), "JederFliesswegMussGenauEinStartbauteilEnthalten");
        }
        /// <summary>
        /// Message for a cooling flow path that has no cooling generator; one literal sentence is
        /// both summary and detail.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KaelteFliesswegEnthaeltKeinenKaelteerzeuger()
        {
            return new Talrovel.Messages.Contracts.DitaText("Het stromingstraject bevat geen koelgenerator.", string.Format(
@"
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
</html>"
            , "Het stromingstraject bevat geen koelgenerator."), "KaelteFliesswegEnthaeltKeinenKaelteerzeuger");
        }
        /// <summary>
        /// Inserts Anzahl as the number of generators in series in the summary, so "2" yields "Een
        /// stromingstraject met 2 generatoren in serie wordt niet ondersteund.". The detail has no
        /// placeholder, so it drops the count and asks the user to check that the flow direction to
        /// the consumers is always clearly defined.
        /// </summary>
        public static Talrovel.Messages.Contracts.DitaText KaelteFliesswegEnthaeltZuVieleKaelteerzeuger(string Anzahl)
        {
            // As in the other methods, the third constructor argument repeats the method name
            // exactly, so renaming the method without updating this string would give it a
            // different key.
            return new Talrovel.Messages.Contracts.DitaText(string.Format("Een stromingstraject met {0} generatoren in serie wordt niet ondersteund.", Anzahl), string.Format(
@"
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
</html>"
            , string.Format("Controleer of de stroomrichting naar de verbruikers altijd duidelijk gedefinieerd is.", Anzahl)), "KaelteFliesswegEnthaeltZuVieleKaelteerzeuger");
        }
    }
}
